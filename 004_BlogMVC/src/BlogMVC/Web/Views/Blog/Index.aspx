<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Blog.Index" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Blogs</h2>
    <%= BlogMVC.Web.AppHelper.RenderBlogControl(Html, null, "BlogList.ascx", Model.Blogs) %>
    <p><%= Html.ActionLink("New blog", "New", "Blog") %></p>
</asp:Content>
