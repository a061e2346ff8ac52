<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Post.Index" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% var blog = ((BlogViewData)Model).Blog; %>
    <h2><%= Html.ActionLink(blog.BlogName, "Show", "Blog", new { id = blog.BlogId }, null) %></h2>
    <%= BlogMVC.Web.AppHelper.RenderBlogControl(Html, null, "PostList.ascx", blog.Posts) %>
    <p><%= Html.ActionLink("New post", "New", "Post", new { id = blog.BlogId }, null) %></p>
</asp:Content>
