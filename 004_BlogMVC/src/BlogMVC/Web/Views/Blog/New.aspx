<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Blog.New" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>New blog</h2>
    <% foreach (var error in (TempData["errors"] as string[]) ?? new string[0]) { %>
        <p class="error"><%= Html.Encode(error) %></p>
    <% } %>
    <form method="post" action="<%= Url.Action("Create", "Blog") %>">
        <p>Name: <%= Html.TextBox("BlogName", Model.Blog.BlogName) %></p>
        <p><input type="submit" value="Create" /></p>
    </form>
</asp:Content>
