<%@ Application Inherits="exchangeNorneniaOwaNet.Global" Language="C#" %>
