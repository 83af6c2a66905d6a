<%@ Page Language="C#" AutoEventWireup="true" Inherits="exchangeNorneniaOwaNet.Post2k7" %>
<%@ Register TagPrefix="ep" TagName="Post2k7" Src="Controls/Post2k7.ascx" %>
<!DOCTYPE html>
<html>
<head>
	<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
	<title>Post</title>
</head>
<body>
	<ep:Post2k7 id="MyPost2k7" runat="server" Visible="false" />
</body>
</html>
