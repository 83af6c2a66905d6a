<%-- Stand-in for the archive server's download page; the code is ArchiveServer.GetFile in bin/ArchiveServer.dll --%>
<%@ Page Language="C#" Inherits="ArchiveServer.GetFile" EnableSessionState="True" %>
