<%@ Control Language="C#" Inherits="BlogMVC.Web.Views.Shared.BlogList" %>
<ul>
<% foreach (var blog in Model) { %>
    <li>
        <%= Html.ActionLink(blog.BlogName, "Show", "Blog", new { id = blog.BlogId }, null) %>:
        <%= Html.ActionLink("posts", "Index", "Post", new { id = blog.BlogId }, null) %>,
        <%= Html.RouteLink("by name", "MultiPostIndex", new { blogName = blog.BlogName }) %>,
        <%= Html.ActionLink("new post", "New", "Post", new { id = blog.BlogId }, null) %>,
        <%= Html.ActionLink("edit", "Edit", "Blog", new { id = blog.BlogId }, null) %>
    </li>
<% } %>
</ul>
