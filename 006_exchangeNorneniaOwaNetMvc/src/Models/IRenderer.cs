/*
 * Contract for rendering a message and its parts. Attachment lists come back as strings or AttLink
 * lists, or are written to a TextWriter. The sender, address lists, categories and info bars are
 * written to a TextWriter as well. RendererContext is the only settable member.
 */
using System.Collections.Generic;
using System.IO;
using exchangeNorneniaOwaNetMvc.Models.ExchangeProperties;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public interface IRenderer
    {
        void RenderMessage();
        string RenderAttachmentList();
        string RenderRemovableAttachmentList();
        List<AttLink> RenderRemovableAttachmentListArray();
        void DeleteUploadedAttachments(string mailbox, string docGuid);
        string CopyMailboxAttachments();
        void RenderAttachmentList(TextWriter writer);
        void RenderCategoriesJavascriptArray(TextWriter writer);
        void RenderErrorInfobar(TextWriter writer);
        void RenderInfoBar(TextWriter writer);
        void RenderSender(TextWriter writer);
        /// <summary>
        /// The address list to write is chosen by an int type argument, not by an enum.
        /// </summary>
        void RenderAddressList(TextWriter writer, int type);
        void RenderCategories(TextWriter writer);
        RendererContext RendererContext { get; set; }
    }
   
}
