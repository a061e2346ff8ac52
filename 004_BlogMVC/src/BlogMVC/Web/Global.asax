<%@ Application Language="C#" Inherits="BlogMVC.Web.GlobalApplication" %>
