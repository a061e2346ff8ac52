<%@ Page Language="C#" Inherits="BlogMVC.Web._Default" %>
