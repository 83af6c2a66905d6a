<%-- Stand-in for the archive server's web service; the code is ArchiveServer.ExchangePAMWS in bin/ArchiveServer.dll --%>
<%@ WebService Language="C#" Class="ArchiveServer.ExchangePAMWS" %>
