<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.BlogPost.Index" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Blog posts</h2>
    <p>
        <%= Html.ActionLink("The latest posts", "Index", "Post") %> |
        <%= Html.ActionLink("The blogs", "Index", "Blog") %>
    </p>
</asp:Content>
