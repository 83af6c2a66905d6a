/*
 * Writes the HTML pieces of a read-only message view in the markup and CSS class names of an OWA
 * 2010 page, taking all data from RendererContext.Mail. Each override builds its fragment in a
 * StringBuilder or writes straight to the given writer. Each also catches and logs any exception,
 * so a failure part-way leaves whatever was already written and the page moves on to its next
 * part. Addresses, names, categories and flag text are HTML-encoded before they enter the markup.
 * The attachment list gets icons from IconFinder and download links from ServiceFactory.
 */
#region References
using System;
using System.Web;
using System.IO;
using System.Text;
using System.Collections.Generic;
#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class Renderer2k10 : RendererBase
    {
        /// <summary>
        /// A type of 0 renders the To list and a type of 1 the Cc list. Both go inside an opening
        /// div that the method closes itself after the loop.
        /// </summary>
        public override void RenderAddressList(TextWriter writer, int type)
        {
            try
            {
                StringBuilder strBuf = new StringBuilder();
                strBuf.Append("<div id='divFH'>M</div>");
                strBuf.Append("<div id='divTo' class='rwW rwWRO'>");
                writer.Write(strBuf.ToString());

                List<string> addr = null;
                if (type == 0)
                    addr = this.RendererContext.Mail.ToAddress;
                else if(type == 1)
                    addr = this.RendererContext.Mail.CcAddress;

                int counter = 0;

                foreach(string item in addr)
                {
                    // The repeated {0} placeholder puts the encoded address into both the tooltip
                    // and the visible text.
                    string currentAddr = String.Format("<span id='spnR' class='rwRRO' _ao=\"2\" _rf=\"0\" title=\"{0}\">{0}</span>", HttpUtility.HtmlEncode(item));
                    writer.Write(currentAddr);
                    // The separator goes only between entries. For three addresses, counter
                    // reaches 1 and 2 while still below Count and writes two separators, with none
                    // after the last.
                    counter ++;
                    //In OWA2010 the addresses are delimited with &#x200E;
                    if (counter < addr.Count)
                        writer.Write("&#x200E;; ");
                }

                writer.Write("</div>");
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "RenderAddressList10", ex);
            }
        }

        public override void RenderCategories(TextWriter writer)
        {
            try
            {
                StringBuilder strBuf = new StringBuilder();
                // Each category becomes its own span followed by a wbr line-break opportunity, and
                // an empty list writes nothing at all.
                foreach (string category in this.RendererContext.Mail.Categories)
                {
                    strBuf.Append("<span class=\"spanCatContainer\" dir=\"ltr\">");
                    strBuf.AppendFormat("<img class=\"catB cat0\"/>&nbsp;{0}; </span><wbr>", HttpUtility.HtmlEncode(category));
                }
                writer.Write(strBuf.ToString());
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "RenderCategories10", ex);
            }
        }
        public override void RenderAttachmentList(TextWriter writer)
        {
            try
            {
                StringBuilder strBuf = new StringBuilder();
                strBuf.Append("<div id='divAtch' class='awRO' >");
                writer.Write(strBuf.ToString());
                
                // The raw URL of the current request is passed to the link generator for every
                // attachment.
                string currentUrl = HttpContext.Current.Request.RawUrl;

                for (int i = 0; i < this.RendererContext.Mail.Attachments.Count; i++)
                {
                    ExpAttachmentInfo attachment = this.RendererContext.Mail.Attachments[i];
                    // FindIconForAttachment falls back to a default icon name, so icon is a
                    // non-empty string for the Replace calls below.
                    string icon = IconFinder.FindIconForAttachment(attachment.FileName);
                    TraceWriter.Info(this, "RenderAttachmentList", "Icon file = " + icon);

                    // The link is generated even when attachments are disabled, although that
                    // branch does not use it.
                    string href = ServiceFactory.Instance.GenerateExtraLinkToFile(currentUrl, attachment.SavedPath, attachment.DisplayName, this.RendererContext.Id, this.RendererContext.Mailbox, this.RendererContext.TargetProtocol, this.RendererContext.TargetServer);

                    strBuf = new StringBuilder(300);
                    strBuf.Append("<span id='spnAtmt' tabindex='-1'>");

                    StringBuilder strAttLink = new StringBuilder();

                    // With attachments disabled, each entry is a plain span showing icon, name and
                    // size, with no link to follow.
                    if (Config.GetInstance.AttachmentsDisabled)
                    {
                        strAttLink.Append("<span _fAllwCM='1' class='lnkClickAtmt' style='text-decoration:none'");
                        strAttLink.AppendFormat("title='{0}'>", HttpUtility.HtmlEncode(attachment.BestFileName));
                        if (Config.GetInstance.IsAnySPInstalled)
                        {
                            // The icon file name is turned into a sprite class: "dc-docx.gif"
                            // becomes "sprites-dc-docx-gif", which is drawn over the 1x1 image
                            // from the SP theme resources.
                            strAttLink.AppendFormat("<img class='csimg csimgbg sprites-{0}' src='{1}clear1x1.gif'/>", icon.Replace(".", "-"), OWALinks.OwaPathThemeResourcesSP1);
                        }
                        else
                        {
                            // Without the SP setting, the icon file itself is loaded from the
                            // theme folder.
                            strAttLink.AppendFormat("<img class='sI' src='{0}{1}'/>", OWALinks.OwaPathTheme, icon);
                        }
                        // The title shows BestFileName, while the visible text shows DisplayName
                        // followed by the size from RendererBase.FormatSize.
                        strAttLink.AppendFormat("{0} ({1})</span>", HttpUtility.HtmlEncode(attachment.DisplayName), RendererBase.FormatSize(attachment.Size));
                    }
                    else
                    {
                        // When attachments are enabled, the entry is an anchor. Its href, the
                        // generated link, is HTML-encoded before it goes into the attribute.
                        strAttLink.Append("<a _fAllwCM='1' class='lnkClickAtmt' style='text-decoration:none'");
                        //target=_blank lets the client/server handle what to do with the file.
                        strAttLink.AppendFormat("href='{0}' target='_blank' ", HttpUtility.HtmlEncode(href));
                        strAttLink.AppendFormat("title='{0}'>", HttpUtility.HtmlEncode(attachment.BestFileName));
                        if (Config.GetInstance.IsAnySPInstalled)
                        {
                            strAttLink.AppendFormat("<img class='csimg csimgbg sprites-{0}' src='{1}clear1x1.gif'/>", icon.Replace(".", "-"), OWALinks.OwaPathThemeResourcesSP1);
                        }
                        else
                        {
                            strAttLink.AppendFormat("<img class='sI' src='{0}{1}'/>", OWALinks.OwaPathTheme, icon);
                        }
                        strAttLink.AppendFormat("{0} ({1})</a>", HttpUtility.HtmlEncode(attachment.DisplayName), RendererBase.FormatSize(attachment.Size));
                    }

                    strBuf.Append(strAttLink);
                    // AppendLine puts each attachment's span on its own line of the output.
                    strBuf.AppendLine("</span>");

                    writer.Write(strBuf.ToString());
                }

                writer.Write("</div>");
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "RenderAttachmentList", ex);
            }
        }
        
        public override void RenderInfoBar(TextWriter writer)
        {
            try
            {
                // Messages are collected here first, and the outer divIB wrapper is written only
                // if at least one was added.
                StringBuilder strInfoBarContent = new StringBuilder();
                if (this.RendererContext.ErrorInRedering)
                {
                    strInfoBarContent.Append("There were some errors rendering the message");
                    strInfoBarContent.Append("<br/>");
                }
                // Only low and high importance add a line; any other importance value adds none.
                switch (this.RendererContext.Mail.Importance)
                {
                    case (int)ImportanceFlag.Low:
                        strInfoBarContent.AppendFormat("<div id=\"divInfobarMessage\" iType=\"1\" class=\"infobarMessageItem\" isVisible=\"1\">{0}</div>", ExchPropertyFactory.Instance.GetResourceString("MessageSentWithLowImportance"));
                        break;
                    case (int)ImportanceFlag.High:
                        strInfoBarContent.AppendFormat("<div id=\"divInfobarMessage\" iType=\"1\" class=\"infobarMessageItem\" isVisible=\"1\">{0}</div>", ExchPropertyFactory.Instance.GetResourceString("MessageSentWithHighImportance"));
                        break;
                    default:
                        break;
                }

                StringBuilder flagExpression = new StringBuilder();
                // Status 1 adds the follow-up text, the flag text if any, the Completed text and
                // the completion date. Status 2 adds the follow-up text, the flag text and the due
                // date. Any other status leaves flagExpression empty, so no flag line appears.
                switch (this.RendererContext.Mail.FlagStatus)
                {
                    case 1:
                        flagExpression.Append(ExchPropertyFactory.Instance.GetResourceString("FlagFollowUp"));
                        flagExpression.Append(". ");
                        if (!String.IsNullOrEmpty(this.RendererContext.Mail.FlagText))
                        {
                            flagExpression.Append(HttpUtility.HtmlEncode(this.RendererContext.Mail.FlagText));
                            flagExpression.Append(". ");
                        }
                        flagExpression.Append(ExchPropertyFactory.Instance.GetResourceString("Completed"));
                        flagExpression.Append(". ");
                        // The date is shown only for years 1900 to 3999, which leaves out
                        // DateTime.MinValue and any date from year 4000 on.
                        if (this.RendererContext.Mail.FlagDueBy.Year > 1899)
                        {
                            if (this.RendererContext.Mail.FlagDueBy.Year < 4000)
                            {
                                flagExpression.Append(ExchPropertyFactory.Instance.GetResourceString("FlagDateComplete"));
                                flagExpression.Append(" ");
                                flagExpression.Append(this.RendererContext.Mail.FlagDueBy.ToLocalTime().ToString());
                                flagExpression.Append(" ");
                            }
                        }
                        break;
                    case 2:
                        flagExpression.Append(ExchPropertyFactory.Instance.GetResourceString("FlagFollowUp"));
                        flagExpression.Append(". ");
                        if (!String.IsNullOrEmpty(this.RendererContext.Mail.FlagText))
                        {
                            flagExpression.Append(HttpUtility.HtmlEncode(this.RendererContext.Mail.FlagText));
                            flagExpression.Append(". ");
                        }
                        if (this.RendererContext.Mail.FlagDueBy.Year > 1899)
                        {
                            if (this.RendererContext.Mail.FlagDueBy.Year < 4000)
                            {
                                // If the FlagDue resource does not fit the arguments given below,
                                // String.Format throws FormatException, and the empty catch drops
                                // only the due-date sentence.
                                try
                                {
                                    string strFlagMessage = ExchPropertyFactory.Instance.GetResourceString("FlagDue");
                                    string strFlagTemplate = String.Empty;
                                    // The resource receives an empty string as {0} and the due
                                    // date in local time as {1}.
                                    string strMessage = String.Format(strFlagMessage, strFlagTemplate, this.RendererContext.Mail.FlagDueBy.ToLocalTime().ToString());
                                    flagExpression.Append(strMessage);
                                    flagExpression.Append(" ");
                                }
                                catch
                                {
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
                
                if (flagExpression.Length > 0)
                {
                    strInfoBarContent.AppendFormat("<div id=\"divInfobarMessage\" iType=\"1\" class=\"infobarMessageItem\" isVisible=\"1\">{0}</div>", flagExpression.ToString());
                }

                // Replied and forwarded messages get a status line whose resource string takes the
                // short date as {0} and the short time as {1}.
                switch (this.RendererContext.Mail.MessageAction)
                {
                    case (int)MAPIACTION.REPLIED:
                        strInfoBarContent.AppendFormat("<div id=\"divInfobarMessage\" iType=\"1\" class=\"infobarMessageItem\" isVisible=\"1\">{0}</div>", String.Format(ExchPropertyFactory.Instance.GetResourceString("MessageReplyStatus"),
                            this.RendererContext.Mail.MessageActionDate.ToShortDateString(), this.RendererContext.Mail.MessageActionDate.ToShortTimeString()));
                        break;
                    case (int)MAPIACTION.FORWARDED:
                        strInfoBarContent.AppendFormat("<div id=\"divInfobarMessage\" iType=\"1\" class=\"infobarMessageItem\" isVisible=\"1\">{0}</div>", String.Format(ExchPropertyFactory.Instance.GetResourceString("MessageForwardStatus"),
                            this.RendererContext.Mail.MessageActionDate.ToShortDateString(), this.RendererContext.Mail.MessageActionDate.ToShortTimeString()));
                        break;
                    default:
                        break;
                }

                // Personal, private and confidential each add their own line, and other
                // sensitivity values add nothing.
                switch (this.RendererContext.Mail.Sensitivity)
                {
                    case (int)SensitivityFlag.Personal:
                        strInfoBarContent.AppendFormat("<div id=\"divInfobarMessage\" iType=\"1\" class=\"infobarMessageItem\" isVisible=\"1\">{0}</div>", ExchPropertyFactory.Instance.GetResourceString("MessageIsPersonal"));
                        break;
                    case (int)SensitivityFlag.Private:
                        strInfoBarContent.AppendFormat("<div id=\"divInfobarMessage\" iType=\"1\" class=\"infobarMessageItem\" isVisible=\"1\">{0}</div>", ExchPropertyFactory.Instance.GetResourceString("MessageIsPrivate"));
                        break;
                    case (int)SensitivityFlag.Confidential:
                        strInfoBarContent.AppendFormat("<div id=\"divInfobarMessage\" iType=\"1\" class=\"infobarMessageItem\" isVisible=\"1\">{0}</div>", ExchPropertyFactory.Instance.GetResourceString("MessageIsConfidential"));
                        break;
                    default:
                        break;
                }

                StringBuilder strBuf = new StringBuilder();
                if (strInfoBarContent.Length > 0)
                {
                    // The divErr block is written inside the bar whenever there is content, but it
                    // is visible only when ErrorMessage is non-empty. ErrorMessage is placed into
                    // its cell as it stands.
                    string strErr = (String.IsNullOrEmpty(this.RendererContext.ErrorMessage) == true ? "none" : "inline");
                    strBuf.Append("<div id=\"divIB\">");
                    strBuf.AppendFormat("<div id=\"divErr\" style=\"display:{0}\" iType=\"10\">", strErr);
                    strBuf.Append("	<div id=\"divEIB\">");
                    strBuf.Append("		<table cellpadding=\"0\" cellspacing=\"0\">");
                    strBuf.Append("			<tr>");
                    strBuf.Append("				<td id=\"tdIcon\" valign=\"top\">");
                    strBuf.AppendFormat("					<img src=\"{0}clear1x1.gif\" class=\"csimg csimgbg sprites-warn-png\" ></td>", OWALinks.OwaPathTheme);
                    strBuf.AppendFormat("				<td id=\"tdMsg\" style=\"width:100%;\">{0}</td>", this.RendererContext.ErrorMessage);
                    strBuf.Append("			</tr>");
                    strBuf.Append("		</table>");
                    strBuf.Append("	</div>");
                    strBuf.Append("</div>");
                    strBuf.Append(strInfoBarContent);
                    strBuf.Append("</div>");
                }
                else
                {
                    // With no messages, an empty hidden divIB is written, so the page still has a
                    // divIB element.
                    strBuf.Append("<div id='divIB' style='display:none'></div>");
                }
                writer.Write(strBuf.ToString());
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "RenderInfoBar10", ex);
            }
        }
        

        public override void RenderSender(TextWriter writer)
        {
            try
            {
                StringBuilder strBuf = new StringBuilder(200);
                strBuf.Append("<span id=\"spnFrom\" class=\"rwRRO\"");
                // The encoded sender name goes into both the _dn attribute and the visible text,
                // while address type and address go into _rt and _em.
                strBuf.AppendFormat("_fJnk=1 _dn=\"{0}\"", HttpUtility.HtmlEncode(this.RendererContext.Mail.Sender.Name));
                strBuf.AppendFormat("_rt=\"{0}\" _em=\"{1}\"", HttpUtility.HtmlEncode(this.RendererContext.Mail.Sender.AddressType), HttpUtility.HtmlEncode(this.RendererContext.Mail.Sender.Address));
                strBuf.AppendFormat("_ao=\"2\">{0}</span>", HttpUtility.HtmlEncode(this.RendererContext.Mail.Sender.Name));
                writer.Write(strBuf.ToString());
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "RenderSender", ex);
            }
        }
    }

}
