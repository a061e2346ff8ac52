<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Post.New" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>New post in <%= Html.Encode(Model.Blog.BlogName) %></h2>
    <% foreach (var error in (TempData["errors"] as string[]) ?? new string[0]) { %>
        <p class="error"><%= Html.Encode(error) %></p>
    <% } %>
    <form method="post" action="<%= Url.Action("Create", "Post") %>">
        <%= Html.Hidden("BlogId", Model.Post.BlogId) %>
        <p>Caption: <%= Html.TextBox("Caption", Model.Post.Caption) %></p>
        <p>Friendly url: <%= Html.TextBox("FriendlyUrl", Model.Post.FriendlyUrl) %></p>
        <p><%= Html.TextArea("PostText", Model.Post.PostText) %></p>
        <p><input type="submit" value="Save" /></p>
    </form>
</asp:Content>
