<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Post.Create" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Post saved</h2>
    <p>
        <%= Html.RouteLink(Model.Post.Caption, "PostShow", new { year = Model.Post.PostTime.Year, month = Model.Post.PostTime.Month, day = Model.Post.PostTime.Day, friendlyUrl = Model.Post.FriendlyUrl }) %> |
        <%= Html.ActionLink("All posts of the blog", "Index", "Post", new { id = Model.Post.BlogId }, null) %>
    </p>
</asp:Content>
