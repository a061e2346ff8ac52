<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Blog.Show" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(Model.Blog.BlogName) %></h2>
    <%= BlogMVC.Web.AppHelper.RenderBlogControl(Html, null, "PostList.ascx", Model.Blog.Posts) %>
    <p>
        <%= Html.ActionLink("Its posts", "Index", "Post", new { id = Model.Blog.BlogId }, null) %> |
        <%= Html.RouteLink("Newest first", "MultiPostIndex", new { blogName = Model.Blog.BlogName }) %> |
        <%= Html.ActionLink("New post", "New", "Post", new { id = Model.Blog.BlogId }, null) %> |
        <%= Html.ActionLink("Edit", "Edit", "Blog", new { id = Model.Blog.BlogId }, null) %>
    </p>
</asp:Content>
