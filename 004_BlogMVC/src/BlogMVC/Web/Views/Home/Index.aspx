<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Home.Index" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(ViewData["PageCaption"]) %></h2>
    <p><%= Html.Encode(ViewData["Message"]) %></p>
    <p>
        <%= Html.ActionLink("The blogs", "Index", "Blog") %> |
        <%= Html.ActionLink("The latest posts", "Index", "Post") %>
    </p>
</asp:Content>
