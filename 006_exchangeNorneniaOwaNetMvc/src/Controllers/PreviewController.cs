/*
 * Serves the read-only preview window for a single message. Index passes id0, ea and l to the
 * view. Preview returns the message fields and attachment list as JSON, Open streams a cached
 * attachment file, and Edit renders the message in an edit view. Preview and Edit take the
 * renderer from RenderFactory.Instance, set Action "Open" and call RenderMessage before reading
 * RendererContext.Mail. Open serves files only from the OWA cache folder and turns away paths that
 * resolve outside it. The OutputCache attribute switches off caching for every response.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNetMvc.Controllers
{
    /// <summary>
    /// Preview controller.
    /// </summary>
    [OutputCache(Duration = 0, NoStore = true, VaryByParam = "*")]
    public class PreviewController : Controller
    {
        /// <summary>
        /// Mail renderer.
        /// </summary>
        public IRenderer Renderer { get; set; }
        
        /// <summary>
        /// Renders main page.
        /// </summary>
        /// <returns>Action result.</returns>
        public ActionResult Index()
        {
            // Each value is read from the query string only and passed on unchanged; a missing key
            // gives null.
            ViewBag.id0 = Request.QueryString["id0"];
            ViewBag.ea = Request.QueryString["ea"];
            ViewBag.l = Request.QueryString["l"];

            return View();
        }

        /// <summary>
        /// Collects the mail on the server side to fill in the window.
        /// </summary>
        /// <returns>Ensued Mail</returns>
        public JsonResult Preview()
        {
            try
            {
                MailProps m = new MailProps();
                
                // Only Action is set before RenderMessage, and Id and Mailbox are not assigned
                // anywhere in this controller.
                Renderer= RenderFactory.Instance;
                Renderer.RendererContext.Action = "Open";
                Renderer.RenderMessage();
                // m refers to the context's Mail, so the MailProps created above is dropped.
                m=Renderer.RendererContext.Mail;

                // After the message is opened, DeleteUploadedAttachments is called with its
                // mailbox and DOCGUID, and only then is the attachment list rendered.
                Renderer.DeleteUploadedAttachments(Renderer.RendererContext.Mailbox, Renderer.RendererContext.Mail.DOCGUID);

                m.ErrorMessage = string.IsNullOrEmpty(Renderer.RendererContext.InfoMessage)? Resources.OWAResource.messageError : Renderer.RendererContext.InfoMessage;
                // The plain RenderAttachmentList is used here, not the removable variant used by
                // the forward window.
                string attachs = Renderer.RenderAttachmentList();

                // Unlike the forward preview, Sender carries the sender's display name, and
                // SentDate and DisplayTo are included.
                return
                        new JsonResult
                        {
                            Data = new PreviewType
                            {
                                Subject = m.Subject,
                                Sender = m.Sender.Name,
                                SentDate = m.SentDate,
                                Body = m.HTMLBody,
                                Attachments = attachs,
                                DisplayTo = m.DisplayTo,
                                DisplayCC = m.DisplayCc
                            },
                        };
            }
            catch (Exception ex)
            {
                // The error is logged and returned as ErrorMessage with an empty OriginalMessage.
                TraceWriter.Error(this, "Preview", ex);
                return
                        Json(new { ErrorMessage = ex.Message, OriginalMessage = string.Empty });
            }

        }

        /// <summary>
        /// Opens the current attachment file.
        /// </summary>
        /// <returns>Action result.</returns>
        public ActionResult Open()
        {
            string p = System.Web.HttpContext.Current.Request.QueryString["Additional"];
            string p1 = System.Web.HttpContext.Current.Request.QueryString["DN"];
            string val = EncodeUtil.UnHideString(p, System.Web.HttpContext.Current.Server);
            string val1 = EncodeUtil.UnHideString(p1, System.Web.HttpContext.Current.Server);

            Config c = Config.GetInstance;
            // Unlike the forward window, this action never falls back to the upload cache.
            string path = c.OWACacheLocal + val;

            // A decoded value that resolves outside OWACacheLocal, such as "..\..\x", gets 404.
            if (!IsUnderFolder(c.OWACacheLocal, path))
                return HttpNotFound();

            string cntype = "inline=true;" + c.FindContentType(Path.GetExtension(path));
            return File(path, cntype, val1);
        }

        /// <summary>
        /// Applies the same check as in ForwardController: both paths are made absolute and
        /// compared as a case-insensitive prefix, with false on any exception.
        /// </summary>
        private static bool IsUnderFolder(string folder, string path)
        {
            try
            {
                string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
                if (string.IsNullOrEmpty(folder) || folder.EndsWith("\\") || folder.EndsWith("/"))
                    root = root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Renders the message edit view.
        /// </summary>
        /// <returns>Action result.</returns>
        public ActionResult Edit()
        {
            // Opens the message the same way as Preview but passes RendererContext.Mail to the
            // view; any exception is logged and becomes a 404.
            try
            {
                MailProps m = new MailProps();
               
                Renderer = RenderFactory.Instance;
                Renderer.RendererContext.Action = "Open";
                Renderer.RenderMessage();
                m = Renderer.RendererContext.Mail;

                // The generic error text is used when the renderer left no info message.
                m.ErrorMessage = string.IsNullOrEmpty(Renderer.RendererContext.InfoMessage) ? Resources.OWAResource.messageError : Renderer.RendererContext.InfoMessage;

                m.HTMLBody = m.HTMLBody;
                string attachs = Renderer.RenderAttachmentList();

                return View(Renderer.RendererContext.Mail);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Reply", ex);
                return HttpNotFound();
            }
        }
    }
}
