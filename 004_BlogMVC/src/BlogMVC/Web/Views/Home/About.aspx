<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="BlogMVC.Web.Views.Home.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>Blog MVC: blogs and their posts, on ASP.NET MVC and LINQ to SQL.</p>
</asp:Content>
