<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Home.ShowMessage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Message</h2>
    <p><%= Html.Encode(TempData["Message"]) %></p>
    <p><%= Html.ActionLink("Back to the blogs", "Index", "Blog") %></p>
</asp:Content>
