<%@ Control Language="C#" AutoEventWireup="true" Inherits="exchangeNorneniaOwaNet.Controls.Note2k7" %>
<%@ Import Namespace="exchangeNorneniaOwaNet" %>
<div id="divTb">
	<a id="lnkReply" href="<%= X.ReplyLink %>"><%= Render2k7.S_Reply %></a>
	<a id="lnkReplyAll" href="<%= X.ReplyAllLink %>"><%= Render2k7.S_ReplyAll %></a>
	<a id="lnkForward" href="<%= X.ForwardLink %>"><%= Render2k7.S_Forward %></a>
</div>
<% X.RenderInfoBar(Response.Output); %>
<div id="divSubj"><%= HttpUtility.HtmlEncode(X.Mail.Subject) %></div>
<div id="divFrom"><% X.RenderSender(Response.Output); %></div></div>
<div id="divSent"><%= Render2k7.S_SentColon %> <%= X.Mail.SentDate %></div>
<div id="divToLn"><%= Render2k7.S_ToColon %> <% X.RenderAddressList(Response.Output, 0); %></div>
<% if (X.Mail.HasCcAddress) { %><div id="divCcLn"><%= Render2k7.S_CcColon %> <% X.RenderAddressList(Response.Output, 1); %></div><% } %>
<% if (X.HasAttachment) { %><div id="divAtchLn"><%= Render2k7.S_AttachmentsColon %> <% X.RenderAttachmentList(Response.Output); %></div><% } %>
<% if (X.Mail.HasCategories) { %><div id="divCatLn"><%= Render2k7.S_CategoriesColon %> <% X.RenderCategories(Response.Output); %></div><% } %>
<div id="divBdy"><%= X.Mail.HTMLBody %></div>
