<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Post.Show" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(Model.Post.Caption) %></h2>
    <p><%= Model.Post.PostTime %>, in <%= Html.ActionLink(Model.Blog.BlogName, "Show", "Blog", new { id = Model.Blog.BlogId }, null) %></p>
    <div><%= Html.Encode(Model.Post.PostText) %></div>
    <p><%= Html.ActionLink("All posts of the blog", "Index", "Post", new { id = Model.Blog.BlogId }, null) %></p>
</asp:Content>
