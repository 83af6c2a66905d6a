<%@ Application Codebehind="src/Global.asax.cs" Inherits="exchangeNorneniaOwaNetMvc.MvcApplication" Language="C#" %>
