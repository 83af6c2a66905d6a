using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;

using exchangeNorneniaOwaNetMvc.Models.ExchangeProperties;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Renders a message of the context: RenderMessage fills the mail (unless the caller set one)
    /// and runs the context's action; the attachment lists cover the message's attachments and
    /// the files uploaded for a reply or forward.
    /// </summary>
    public abstract class RendererBase : IRenderer
    {
        public RendererContext RendererContext { get; set; }

        public virtual void RenderMessage()
        {
            if (RendererContext.Mail == null)
            {
                RendererContext.Mail = ServiceFactory.Instance.FillMailProps(RendererContext.Mailbox, RendererContext.Id, RendererContext.IsPost,
                    RendererContext.TargetProtocol, RendererContext.TargetServer, RendererContext.GetBasicInfo, RendererContext.Smime);
                RendererContext.ErrorInRedering = RendererContext.Mail.ErrorInRedering;
                RendererContext.ErrorMessage = RendererContext.Mail.ErrorMessage;
            }

            new ActionService().ProcessAction(RendererContext);
        }

        /// <summary>
        /// The message's attachments as download links.
        /// </summary>
        public string RenderAttachmentList()
        {
            StringBuilder list = new StringBuilder();
            foreach (ExpAttachmentInfo attachment in RendererContext.Mail.Attachments)
            {
                if (string.IsNullOrEmpty(attachment.SavedPath))
                    continue;
                list.AppendFormat("<a href=\"{0}{1}\" target=\"_blank\">{2}</a> ({3}) ", ControllerUrl,
                    ServiceFactory.Instance.GenerateDownloadLink(attachment.SavedPath, attachment.DisplayName),
                    HttpUtility.HtmlEncode(attachment.DisplayName), FormatSize(attachment.Size));
            }
            return list.ToString();
        }

        /// <summary>
        /// The attachments the user may remove, each with its open link and remove link.
        /// </summary>
        public string RenderRemovableAttachmentList()
        {
            StringBuilder list = new StringBuilder();
            foreach (AttLink link in RenderRemovableAttachmentListArray())
            {
                list.AppendFormat("<span class=\"att\"><a href=\"{0}\" target=\"_blank\">{1}</a> <a href=\"#\" onclick=\"da('{2}','{3}');return false;\">[x]</a></span> ",
                    link.OpenUrl, HttpUtility.HtmlEncode(link.DisplayName), link.DA, link.Additional);
            }
            return list.ToString();
        }

        public List<AttLink> RenderRemovableAttachmentListArray()
        {
            List<AttLink> links = new List<AttLink>();
            string folder = RemovableAttachmentFolder();
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return links;

            IService service = ServiceFactory.Instance;
            foreach (string file in Directory.GetFiles(folder))
            {
                string displayName = UploadedDisplayName(file);
                AttLink link = new AttLink();
                link.DisplayName = displayName;
                link.OpenUrl = ControllerUrl + service.GenerateDownloadLink(file, displayName);
                service.GetDaAdditional(file, displayName, out link.DA, out link.Additional);
                links.Add(link);
            }
            return links;
        }

        public void DeleteUploadedAttachments(string mailbox, string docGuid)
        {
            ServiceFactory.Instance.DeleteUploadedAttachments(mailbox, docGuid);
        }

        /// <summary>
        /// Copies the message's attachments into its upload folder, named as uploads are
        /// ("C_" + hidden name + extension), so that they go with the forward; returns the folder.
        /// </summary>
        public string CopyMailboxAttachments()
        {
            string folder = new MessageRetrieval(RendererContext.Mailbox).PrepareUploadedAttachmentStructure(RendererContext.Mail.DOCGUID, RendererContext.Mailbox);
            foreach (ExpAttachmentInfo attachment in RendererContext.Mail.Attachments)
            {
                if (string.IsNullOrEmpty(attachment.SavedPath) || !File.Exists(attachment.SavedPath))
                    continue;
                string target = folder + "C_" + EncodeUtil.HideString(Path.GetFileNameWithoutExtension(attachment.DisplayName), HttpContext.Current.Server) + Path.GetExtension(attachment.DisplayName);
                if (!File.Exists(target))
                    File.Copy(attachment.SavedPath, target);
            }
            return folder;
        }

        public abstract void RenderAttachmentList(TextWriter writer);

        public virtual void RenderCategoriesJavascriptArray(TextWriter writer)
        {
            List<string> categories = new List<string>();
            foreach (string category in RendererContext.Mail.Categories)
                categories.Add("\"" + HttpUtility.JavaScriptStringEncode(category) + "\"");
            writer.Write("var a_rgCat = [" + string.Join(",", categories.ToArray()) + "];");
        }

        public virtual void RenderErrorInfobar(TextWriter writer)
        {
            if (RendererContext.ErrorInRedering || !string.IsNullOrEmpty(RendererContext.ErrorMessage))
                writer.Write("<div id=\"divErr\">{0}</div>", HttpUtility.HtmlEncode(RendererContext.ErrorMessage));
        }

        public abstract void RenderInfoBar(TextWriter writer);

        public abstract void RenderSender(TextWriter writer);

        public abstract void RenderAddressList(TextWriter writer, int type);

        public abstract void RenderCategories(TextWriter writer);

        /// <summary>
        /// A size in bytes as B, KB or MB.
        /// </summary>
        public static string FormatSize(long size)
        {
            if (size < 1024)
                return size + " B";
            if (size < 1024 * 1024)
                return Math.Round(size / 1024.0) + " KB";
            return Math.Round(size / (1024.0 * 1024.0), 1) + " MB";
        }

        /// <summary>
        /// The folder set by the last upload, removal or copy; else the message's upload folder.
        /// </summary>
        private string RemovableAttachmentFolder()
        {
            if (!string.IsNullOrEmpty(RendererContext.AttachmentTempPath))
                return RendererContext.AttachmentTempPath;
            if (RendererContext.Mail == null || string.IsNullOrEmpty(RendererContext.Mail.DOCGUID))
                return null;
            return new MessageRetrieval(RendererContext.Mailbox).PrepareUploadedAttachmentStructure(RendererContext.Mail.DOCGUID, RendererContext.Mailbox);
        }

        /// <summary>
        /// The name an uploaded file was given: "C_" + hidden name + extension, as SaveAttachmentPath writes it.
        /// </summary>
        private static string UploadedDisplayName(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            if (name.StartsWith("C_"))
                name = EncodeUtil.UnHideString(name.Substring(2), HttpContext.Current.Server);
            return name + Path.GetExtension(file);
        }

        /// <summary>
        /// The current controller's URL (application path + first path segment), before its "/Open?..." links.
        /// </summary>
        private static string ControllerUrl
        {
            get
            {
                HttpRequest request = HttpContext.Current.Request;
                string appPath = request.ApplicationPath.TrimEnd('/');
                string rest = request.Path.Substring(appPath.Length).Trim('/');
                int slash = rest.IndexOf('/');
                return appPath + "/" + (slash < 0 ? rest : rest.Substring(0, slash));
            }
        }
    }
}
