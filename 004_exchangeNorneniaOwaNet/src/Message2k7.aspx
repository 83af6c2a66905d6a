<%@ Page Language="C#" AutoEventWireup="true" Inherits="exchangeNorneniaOwaNet.Message2k7" %>
<%@ Register TagPrefix="ep" TagName="Note2k7" Src="Controls/Note2k7.ascx" %>
<!DOCTYPE html>
<html>
<head>
	<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
	<title>Message</title>
</head>
<body>
	<% if (_renderer != null) _renderer.RenderErrorInfobar(Response.Output); %>
	<ep:Note2k7 id="MyNote2k7" runat="server" />
</body>
</html>
