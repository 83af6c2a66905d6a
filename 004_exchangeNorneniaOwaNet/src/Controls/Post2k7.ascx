<%@ Control Language="C#" AutoEventWireup="true" Inherits="exchangeNorneniaOwaNet.Controls.Post2k7" %>
<%@ Import Namespace="exchangeNorneniaOwaNet" %>
<div id="divTb">
	<a id="lnkPostReply" href="<%= X.PostReplyLink %>"><%= Render2k7.S_PostReply %></a>
	<a id="lnkReply" href="<%= X.ReplyLink %>"><%= Render2k7.S_Reply %></a>
	<a id="lnkForward" href="<%= X.ForwardLink %>"><%= Render2k7.S_Forward %></a>
</div>
<% X.RenderInfoBar(Response.Output); %>
<div id="divConv"><%= Render2k7.S_ConversationColon %> <%= HttpUtility.HtmlEncode(X.Mail.ConversationTopic) %></div>
<div id="divSubj"><%= HttpUtility.HtmlEncode(X.Mail.Subject) %></div>
<div id="divFrom"><% X.RenderSender(Response.Output); %></div></div>
<div id="divSent"><%= Render2k7.S_PostedColon %> <%= X.Mail.SentDate %></div>
<div id="divPstTo"><%= Render2k7.S_PostedToColon %> <%= HttpUtility.HtmlEncode(X.Mail.ParentFolder) %></div>
<% if (X.HasAttachment) { %><div id="divAtchLn"><%= Render2k7.S_AttachmentsColon %> <% X.RenderAttachmentList(Response.Output); %></div><% } %>
<% if (X.Mail.HasCategories) { %><div id="divCatLn"><%= Render2k7.S_CategoriesColon %> <% X.RenderCategories(Response.Output); %></div><% } %>
<div id="divBdy"><%= X.Mail.HTMLBody %></div>
