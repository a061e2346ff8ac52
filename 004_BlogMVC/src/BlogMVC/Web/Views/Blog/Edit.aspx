<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Blog.Edit" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Edit <%= Html.Encode(Model.Blog.BlogName) %></h2>
    <% foreach (var error in (TempData["errors"] as string[]) ?? new string[0]) { %>
        <p class="error"><%= Html.Encode(error) %></p>
    <% } %>
    <form method="post" action="<%= Url.Action("Update", "Blog", new { id = Model.Blog.BlogId }) %>">
        <p>Name: <%= Html.TextBox("BlogName", Model.Blog.BlogName) %></p>
        <p><input type="submit" value="Save" /></p>
    </form>
    <p><%= Html.ActionLink("Back to the blog", "Show", "Blog", new { id = Model.Blog.BlogId }, null) %></p>
</asp:Content>
