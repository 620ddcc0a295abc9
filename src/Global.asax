<%@ Application Codebehind="Global.asax.cs" Inherits="TwoGridsDemo.MvcApplication" Language="C#" %>
