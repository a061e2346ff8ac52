<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Blog.Create" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Blog created</h2>
    <p>
        <%= Html.ActionLink(Model.Blog.BlogName, "Show", "Blog", new { id = Model.Blog.BlogId }, null) %> |
        <%= Html.ActionLink("New post", "New", "Post", new { id = Model.Blog.BlogId }, null) %>
    </p>
</asp:Content>
