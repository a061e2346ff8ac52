<%@ Control Language="C#" Inherits="BlogMVC.Web.Views.Shared.PostList" %>
<ul>
<% foreach (var post in Model) { %>
    <li>
        <%= Html.RouteLink(post.Caption, "PostShow", new { year = post.PostTime.Year, month = post.PostTime.Month, day = post.PostTime.Day, friendlyUrl = post.FriendlyUrl }) %>
        (<%= post.PostTime %>)
    </li>
<% } %>
</ul>
