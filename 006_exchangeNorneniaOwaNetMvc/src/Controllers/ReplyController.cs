/*
 * Handles the reply form of a mail view: it renders the reply page, takes attachment uploads,
 * serves and deletes cached attachment files, builds a preview that quotes the original message,
 * and sends the reply. Each action that works on the message takes an IRenderer from
 * RenderFactory.Instance and fills its RendererContext with an action name plus the message id
 * (id0) and mailbox (ea) from the request. It then calls RenderMessage and reads results back from
 * the same context. File paths from query strings are decoded with EncodeUtil.UnHideString and
 * checked with IsInsideFolder against a configured cache folder before use.
 */
namespace exchangeNorneniaOwaNetMvc.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Mvc;
    using exchangeNorneniaOwaNetMvc.Helpers;
    using exchangeNorneniaOwaNetMvc.Models;
    using exchangeNorneniaOwaNetMvc.Models.ExchangeProperties;
    using exchangeNorneniaOwaNetMvc.Resources;

    public class ReplyController : Controller
    {
        /// <summary>
        /// Each action assigns this from RenderFactory.Instance just before use, so it holds
        /// whatever the last action set.
        /// </summary>
        public IRenderer Renderer { get; set; }

        //
        // GET: /Reply/

        [ValidateInput(false)]
        public ActionResult Index(HttpPostedFileBase file, string id0, string ea, string l, string To, string CC, string Subject, string Body)
        {
            // The message id, mailbox and l go to the ViewBag as received, before any upload
            // handling changes the model.
            this.ViewBag.id0 = id0;
            this.ViewBag.ea = ea;
            this.ViewBag.l = l;

            // s is only tested for presence: any value, even an empty string, sets the flag to
            // "1", and only its absence gives "0".
            if (base.Request["s"] != null)
            { 
                this.ViewBag.s = "1";
            }
            else
            {
                this.ViewBag.s = "0";
            }

            // The session cache is cleared on every call, including posts that upload a file,
            // before the model is built.
            SessionHelper.ClearPreviousCache();
            List<AttLink> removableAttachmentList = new List<AttLink>();
            // The model starts from the bound form values and is only refilled below when a
            // non-empty file was posted.
            MailRender model = new MailRender
            {
                Body = Body,
                CC = CC,
                ea = ea,
                id0 = id0,
                l = l,
                Subject = Subject,
                To = To
            };

            try
            {
                // A missing file or a zero-length upload skips the attachment step, and the view
                // gets the model as bound.
                if ((file != null) && (file.ContentLength > 0))
                {
                    // GetFileName drops any directory part sent by the client, so "C:\docs\a.pdf"
                    // becomes "a.pdf".
                    string uploadFileName = System.IO.Path.GetFileName(file.FileName);

                    this.Renderer = RenderFactory.Instance;
                    // The context is filled before RenderMessage, and SaveAs then writes to the
                    // SaveAttachmentFullPath the context holds after that call, so this order has
                    // to be kept.
                    this.Renderer.RendererContext.Action = "SaveAttach";
                    this.Renderer.RendererContext.Id = Request["id0"];
                    this.Renderer.RendererContext.Mailbox = Request["ea"];
                    this.Renderer.RendererContext.UploadFileName = uploadFileName;
                    this.Renderer.RenderMessage();

                    file.SaveAs(this.Renderer.RendererContext.SaveAttachmentFullPath);

                    // After the save, the removable attachments are read back, and the model is
                    // refilled from the raw request and from the context's id and mailbox.
                    removableAttachmentList = this.Renderer.RenderRemovableAttachmentListArray();
                    model.ea = this.Renderer.RendererContext.Mailbox;
                    model.Body = this.Request["Body"];
                    model.CC = this.Request["CC"];
                    model.id0 = this.Renderer.RendererContext.Id;
                    model.l = this.Request["l"];
                    model.Subject = this.Request["Subject"];
                    model.To = this.Request["To"];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            return this.View(model);
        }

        public ActionResult Open()
        {
            // Additional carries the encoded path of the cached file and DN the encoded name
            // offered for download; both are decoded with UnHideString.
            var currRequest = System.Web.HttpContext.Current.Request;
            var additional = currRequest.QueryString["Additional"];
            var uploadName = currRequest.QueryString["DN"];

            var addParam = EncodeUtil.UnHideString(additional, System.Web.HttpContext.Current.Server);
            var downloadName = EncodeUtil.UnHideString(uploadName, System.Web.HttpContext.Current.Server);

            Config cfg = Config.GetInstance;           

            // The folder is chosen by the file-name part alone: a name starting with "att" in any
            // case, such as "Att12.pdf", is served from OWACacheLocal, anything else from
            // UploadCacheLocal.
            var folder = System.IO.Path.GetFileName(addParam).ToLowerInvariant().StartsWith("att") ? cfg.OWACacheLocal : cfg.UploadCacheLocal;
            var file = folder + addParam;
            // A path that resolves outside the chosen folder, for example one climbing out with
            // "..", gets a 404 instead of a file.
            if (!IsInsideFolder(folder, file))
            {
                return this.HttpNotFound();
            }

            // The MIME type is looked up by extension and prefixed with "inline=true;" before
            // being used as the content type.
            string contentType = "inline=true;" + cfg.FindContentType(System.IO.Path.GetExtension(file));
            return this.File(file, contentType, downloadName);
        }

        public JsonResult DeleteAttach()
        {            
            string result = string.Empty;
            var currRequest = System.Web.HttpContext.Current.Request;
            var additional = currRequest.QueryString["Additional"];
            var uploadName = currRequest.QueryString["DN"];

            var addParam = EncodeUtil.UnHideString(additional, System.Web.HttpContext.Current.Server);
            var downloadName = EncodeUtil.UnHideString(uploadName, System.Web.HttpContext.Current.Server);
            // Only an existing file under UploadCacheLocal can be deleted; otherwise the empty
            // result is returned without touching the renderer.
            string file = Config.GetInstance.UploadCacheLocal + addParam;
            if (IsInsideFolder(Config.GetInstance.UploadCacheLocal, file) && System.IO.File.Exists(file))
            {
                try
                {
                    this.Renderer = RenderFactory.Instance;
                    this.Renderer.RendererContext.Action = "DeleteAttach";
                    this.Renderer.RendererContext.Id = Request["id0"];
                    this.Renderer.RendererContext.Mailbox = Request["ea"];
                    // The checked path is handed to the renderer as SaveAttachmentFullPath for the
                    // DeleteAttach action.
                    this.Renderer.RendererContext.SaveAttachmentFullPath = file;
                    this.Renderer.RenderMessage();
                    // On success the JSON carries the refreshed removable-attachment list; on
                    // failure the error is traced and the empty string is returned.
                    result = this.Renderer.RenderRemovableAttachmentList();
                }
                catch (Exception ex)
                {
                    TraceWriter.Error(this, "DeleteAttach", ex);
                }
            }

            return this.Json(result, JsonRequestBehavior.AllowGet);
        }

        [ValidateInput(false)]
        public JsonResult Send()
        {
            string result = string.Empty;
            try
            {
                this.Renderer = RenderFactory.Instance;
                this.Renderer.RendererContext.Action = "Reply";
                this.Renderer.RendererContext.Id = Request["id0"];
                this.Renderer.RendererContext.Mailbox = Request["ea"];
                string body = Request["Body"];
                string to = Request["To"];
                string cc = Request["CC"];
                string subject = Request["Subject"];

                this.Renderer.RendererContext.Mail = new MailProps();                               
                
                // Without a To value nothing is sent and the missing-recipient text is returned;
                // CC is only read when To is set.
                if (!String.IsNullOrEmpty(to))
                {
                    this.Renderer.RendererContext.Mail.ToAddress = new List<string>(to.Split(';'));
                    if (!String.IsNullOrEmpty(cc))
                    {
                        this.Renderer.RendererContext.Mail.CcAddress = new List<string>(cc.Split(';'));
                    }
                    
                    this.Renderer.RendererContext.Mail.Subject = subject;
                    this.Renderer.RendererContext.Mail.HTMLBody = body;
                    this.Renderer.RenderMessage();

                    // The session cache is only cleared once RenderMessage returns, so a send that
                    // throws leaves it in place.
                    SessionHelper.ClearPreviousCache();
                    result = OWAResource.messageSent;
                }
                else
                {
                    result = OWAResource.messageMissingRecipient;
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Send", ex);
                // The exception text itself is returned to the client as the result.
                result = ex.Message;
            }

            // Json is called without AllowGet, so MVC refuses a GET request to this action when
            // the result executes.
            return this.Json(result);
        }

        /// <summary>
        /// Both paths go through GetFullPath, which resolves "." and ".." segments, and are
        /// compared ignoring case; the file path must be strictly longer than the root, so the
        /// folder itself is refused. Example: root C:\cache\ with file C:\cache\..\web.config
        /// resolves to C:\web.config and fails. An empty folder means the current directory, and an
        /// empty file always fails.
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }

            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            string fullPath = System.IO.Path.GetFullPath(file);
            return fullPath.Length > root.Length && fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        public JsonResult ClearCache()
        {
            // Clears the session cache on request and answers with an empty JSON object.
            SessionHelper.ClearPreviousCache();
            return this.Json(new {});
        }

        [ValidateInput(false)]
        public JsonResult Preview()
        {
            try
            {
                // The original message is loaded first with the Open action, and the MailProps
                // from the context replaces the new instance.
                MailProps mail = new MailProps();
                this.Renderer = RenderFactory.Instance;
                this.Renderer.RendererContext.Action = "Open";               
                this.Renderer.RendererContext.Id = Request["id0"];
                this.Renderer.RendererContext.Mailbox = Request["ea"];
                this.Renderer.RenderMessage();
                mail = this.Renderer.RendererContext.Mail;                

                // Missing form values become empty strings, so a null and an empty field are
                // treated alike below.
                string body = String.IsNullOrEmpty(Request["Body"]) ? String.Empty : Request["Body"];
                string to = String.IsNullOrEmpty(Request["To"]) ? String.Empty : Request["To"];
                string cc = String.IsNullOrEmpty(Request["CC"]) ? String.Empty : Request["CC"];
                string subject = String.IsNullOrEmpty(Request["Subject"]) ? String.Empty : Request["Subject"];
                
                // If any non-empty field differs from the original (body and subject exactly, To
                // against the sender address and CC against DisplayCc ignoring case), the posted
                // body, To and subject all overwrite the original's, so a field left empty comes
                // back empty.
                if ((!String.IsNullOrEmpty(body) && String.Compare(body, mail.HTMLBody) != 0) ||
                    (!String.IsNullOrEmpty(to) && String.Compare(to, mail.Sender.Address, true) != 0) ||
                    (!String.IsNullOrEmpty(cc) && String.Compare(cc, mail.DisplayCc, true) != 0) ||
                    (!String.IsNullOrEmpty(subject) && String.Compare(subject, mail.Subject) != 0))
                {
                    mail.HTMLBody = body;                    
                    mail.Sender.Address = to;                    
                    mail.Subject = subject;
                }
                else
                {
                    // Otherwise the form counts as unedited: the renderer's info message, or a
                    // generic error text, goes into ErrorMessage and the original is quoted under
                    // a separator line.
                    mail.ErrorMessage = String.IsNullOrEmpty(this.Renderer.RendererContext.InfoMessage)
                                            ? OWAResource.messageError
                                            : this.Renderer.RendererContext.InfoMessage;
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.AppendLine(String.Format("<br/><br/>-----{0}-----<br />",
                                                OWAResource.message_OriginalMsg));
                    // Placeholders 3 to 6 hold the sender name, sender address, sent date and To
                    // list; these text values are HTML-encoded, while the original body appended
                    // after them is not.
                    sb.AppendFormat("{0}: {3} [mailto:{4}]<br />{1}: {5}<br />{2}: {6}",
                                    OWAResource.lblSent,
                                    OWAResource.lblSentDate,
                                    OWAResource.lblTo,
                                    HttpUtility.HtmlEncode(mail.Sender.Name),
                                    HttpUtility.HtmlEncode(mail.Sender.Address),
                                    mail.SentDate,
                                    HttpUtility.HtmlEncode(mail.DisplayTo));

                    // The CC line is only added when the original had a CC.
                    if (!String.IsNullOrEmpty(mail.DisplayCc))
                    {
                        sb.AppendFormat("<br />{0}: {1}", OWAResource.lblCC, HttpUtility.HtmlEncode(mail.DisplayCc));
                    }

                    sb.AppendFormat("<br />{0}: {1}", OWAResource.lblSubject, HttpUtility.HtmlEncode(mail.Subject));
                    sb.AppendLine("<br /><br />");
                    sb.Append(mail.HTMLBody);
                    mail.HTMLBody = sb.ToString();
                }

                // The reply reports the sender address, possibly replaced above, as DisplayTo and
                // the posted cc string rather than the original's as DisplayCC.
                string removableAttachmentList = this.Renderer.RenderRemovableAttachmentList();                

                return new JsonResult()
                {
                    Data = new PreviewType()
                    {
                        Attachments = removableAttachmentList,
                        Body = mail.HTMLBody,
                        DisplayCC = cc,
                        DisplayTo = mail.Sender.Address,
                        Subject = mail.Subject
                    },
                };
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Preview", ex);
                // On failure the client gets the exception text as ErrorMessage in place of a
                // PreviewType.
                return this.Json(new { ErrorMessage = ex.Message, OriginalMessage = string.Empty });
            }
        }
    }
}
