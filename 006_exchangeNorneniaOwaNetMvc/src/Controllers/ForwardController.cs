/*
 * Serves the forward-mail window. It loads the original message, keeps or quotes its fields,
 * uploads and removes attachments, and sends the edited message. Actions that reach the mail store
 * take the renderer from RenderFactory.Instance, fill its RendererContext with an Action string
 * plus the message Id and mailbox from the request, call RenderMessage, and then read results back
 * from that context. Attachment files sit in two Config folders: names starting with "att" are
 * read from the OWA cache and all others from the upload cache. IsUnderFolder checks the paths
 * that Open and DeleteAttach build from query values. SessionHelper.ClearPreviousCache runs on
 * page load, after a successful send, and in ClearCache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;

using exchangeNorneniaOwaNetMvc.Models;
using exchangeNorneniaOwaNetMvc.Models.ExchangeProperties;
using exchangeNorneniaOwaNetMvc.Resources;
using exchangeNorneniaOwaNetMvc.Helpers;

namespace exchangeNorneniaOwaNetMvc.Controllers
{
    public class ForwardController : Controller
    {
        /// <summary>
        /// Mail renderer.
        /// </summary>
        public IRenderer Renderer { get; set; }

        /// <summary>
        /// Renders main page.
        /// </summary>
        /// <param name="file">Posted file.</param>
        /// <param name="id0">Original mail Id.</param>
        /// <param name="ea">Mailbox</param>
        /// <param name="l">Attachment list with a hidden DN (distinguished name).</param>
        /// <param name="To">Mail recepient</param>
        /// <param name="CC">Cc recepient</param>
        /// <param name="Subject">Mail subject</param>
        /// <param name="Body">Mail Body</param>
        /// <returns>Action result.</returns>
        /// <remarks>This method is used for uploading files on Forward action</remarks>
        [ValidateInput(false)]
        public ActionResult Index(HttpPostedFileBase file, string id0, string ea, string l,
            string To, string CC, string Subject, string Body)
        {
            // These values reach the view through ViewBag whether or not a file was posted.
            ViewBag.id0 = id0;
            ViewBag.ea = ea;
            ViewBag.l = l;

            // Request["s"] is non-null whenever the key appears in the query, form, cookies or
            // server variables, even with an empty value, so "?s=" still sets "1".
            if (Request["s"] != null)
                ViewBag.s = "1";
            else
                ViewBag.s = "0";

            // Runs on every load of this page, before any upload in this request is saved.
            SessionHelper.ClearPreviousCache();

            // The model starts from the bound action parameters; when a file is uploaded, its
            // fields are reassigned further down.
            MailRender mr = new MailRender();
            mr.Body = Body;
            mr.CC = CC;
            mr.ea = ea;
            mr.id0 = id0;
            mr.l = l;
            mr.Subject = Subject;
            mr.To = To;

            try
            {
                // A missing or zero-length upload skips the renderer entirely, and the view gets
                // the parameter values.
                if (file != null && file.ContentLength > 0)
                {
                    // Path.GetFileName drops any directory part a browser sends with the name, so
                    // "C:\docs\a.txt" becomes "a.txt".
                    string fileName = Path.GetFileName(file.FileName);

                    // The context is filled before RenderMessage, and SaveAttachmentFullPath is
                    // read only after that call, so this order is kept. Id and Mailbox come from
                    // Request rather than from the id0 and ea parameters.
                    Renderer = RenderFactory.Instance;
                    Renderer.RendererContext.Action = "SaveAttach";
                    Renderer.RendererContext.Id = Request["id0"];
                    Renderer.RendererContext.Mailbox = Request["ea"];
                    Renderer.RendererContext.UploadFileName = fileName;
                    Renderer.RenderMessage();

                    // save the file
                    file.SaveAs(Renderer.RendererContext.SaveAttachmentFullPath);

                    // prepare a return list
                    Renderer.RenderRemovableAttachmentListArray();

                    // After an upload, Id and Mailbox come back from the renderer context and the
                    // other fields come straight from Request, replacing the bound parameters.
                    mr.ea = Renderer.RendererContext.Mailbox;
                    mr.Body = Request["Body"];
                    mr.CC = Request["CC"];
                    mr.id0 = Renderer.RendererContext.Id;
                    mr.l = Request["l"];
                    mr.Subject = Request["Subject"];
                    mr.To = Request["To"];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return View(mr);
        }

        /// <summary>
        /// Opens the current attachment file.
        /// </summary>
        /// <returns>Action result.</returns>
        public ActionResult Open()
        {
            // Additional carries the file path below the cache folder and DN the name offered to
            // the browser; both pass through EncodeUtil.UnHideString before use.
            string p = System.Web.HttpContext.Current.Request.QueryString["Additional"];
            string p1 = System.Web.HttpContext.Current.Request.QueryString["DN"];
            string val = EncodeUtil.UnHideString(p, System.Web.HttpContext.Current.Server);
            string val1 = EncodeUtil.UnHideString(p1, System.Web.HttpContext.Current.Server);

            Config c = Config.GetInstance;
            // Only the file-name part of the decoded value is tested, ignoring case:
            // "sub\ATT1.pdf" gives "att1.pdf" and so uses the OWA cache, while "report.pdf" uses
            // the upload cache.
            string folder = Path.GetFileName(val).ToLowerInvariant().StartsWith("att") ? c.OWACacheLocal : c.UploadCacheLocal;
            // Plain concatenation adds no separator, so the configured folder value has to end
            // with one for the two parts to join.
            string path = folder + val;

            // A value that resolves outside the chosen folder, such as "..\..\x", returns 404
            // instead of a file.
            if (!IsUnderFolder(folder, path))
                return HttpNotFound();

            // The content type gets an "inline=true;" prefix ahead of the type found for the
            // extension. Passing val1 as the download name makes MVC send a Content-Disposition
            // header with that name.
            string cntype = "inline=true;" + c.FindContentType(Path.GetExtension(path));
            return File(path, cntype, val1);
        }

        /// <summary>
        /// Deletes the current attachment from the disk only.
        /// </summary>
        /// <returns>Result Json.</returns>
        /// <remarks>A file, being forwarded is always uploaded, so it's always removable.</remarks>
        public JsonResult DeleteAttach()
        {
            // ret stays empty when the path check fails, the file is missing or the renderer
            // throws, so the client then receives an empty JSON string.
            string ret = string.Empty;
            string p = System.Web.HttpContext.Current.Request.QueryString["Additional"];
            string p0 = System.Web.HttpContext.Current.Request.QueryString["DN"];
            string val = EncodeUtil.UnHideString(p, System.Web.HttpContext.Current.Server);
            string val0 = EncodeUtil.UnHideString(p0, System.Web.HttpContext.Current.Server);
            // Only the upload cache is considered here, never the OWA cache that Open can also
            // read.
            string path = Config.GetInstance.UploadCacheLocal + val;

            if (IsUnderFolder(Config.GetInstance.UploadCacheLocal, path) && System.IO.File.Exists(path))
            {
                try
                {
                    // The resolved path goes into SaveAttachmentFullPath before RenderMessage runs
                    // with Action "DeleteAttach". RenderRemovableAttachmentList is called only
                    // after that, and its string is what the client receives.
                    Renderer = RenderFactory.Instance;
                    Renderer.RendererContext.Action = "DeleteAttach";
                    Renderer.RendererContext.Id = Request["id0"];
                    Renderer.RendererContext.Mailbox = Request["ea"];
                    Renderer.RendererContext.SaveAttachmentFullPath = path;
                    Renderer.RenderMessage();
                    
                    ret = Renderer.RenderRemovableAttachmentList();
                }
                catch (Exception ex)
                {
                    // The error is logged and swallowed, and the response is still the empty
                    // string.
                    TraceWriter.Error(this, "DeleteAttach", ex);
                }
            }
            // AllowGet lets the page call this action with GET; without it, MVC refuses to return
            // JSON to a GET request.
            return Json(ret, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Creates the preview page.
        /// </summary>
        /// <returns>Result Json.</returns>
        [ValidateInput(false)]
        public JsonResult Send()
        {
            // ret ends as one of three strings: the sent message, the missing-recipient message,
            // or the text of any exception thrown along the way.
            string ret = string.Empty;
            try
            {
                Renderer = RenderFactory.Instance;
                Renderer.RendererContext.Action = "Forward";
                Renderer.RendererContext.Id = Request["id0"];
                Renderer.RendererContext.Mailbox = Request["ea"];


                string Body = Request["Body"];
                string To = Request["To"];
                string CC = Request["CC"];
                string Subject = Request["Subject"];

                // The context's Mail starts as a new object for this send and receives only the
                // fields set below.
                Renderer.RendererContext.Mail = new MailProps();

                // Without a To value nothing is rendered, and CC, subject and body are ignored.
                if (!string.IsNullOrEmpty(To))
                {                    

                    Renderer.RendererContext.Mail.ToAddress = new List<string>(To.Split(';'));

                    if (!string.IsNullOrEmpty(CC))
                    {                        
                        Renderer.RendererContext.Mail.CcAddress = new List<string>(CC.Split(';'));
                    }

                    Renderer.RendererContext.Mail.Subject = Subject;
                    Renderer.RendererContext.Mail.HTMLBody = Body;

                    Renderer.RenderMessage();
                    
                    // The cache is cleared only after RenderMessage returns; if RenderMessage
                    // throws, control jumps to the catch and the cache is left as it was.
                    SessionHelper.ClearPreviousCache();
                    ret = OWAResource.messageSent;
                }
                else
                {
                    ret = OWAResource.messageMissingRecipient;
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Send", ex);
                ret = ex.Message;
            }            
            // Json without AllowGet answers only non-GET requests; a GET request makes the result
            // throw instead of returning data.
            return Json(ret);
        }
        
        /// <summary>
        /// Resolves both paths to absolute form and tests whether the path begins with the folder,
        /// ignoring case. An empty folder means the current directory. A folder ending in a slash
        /// or backslash yields a root with exactly one trailing separator. Any exception from
        /// GetFullPath, such as a null path or invalid characters, gives false.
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
        /// Clears all uploaded and downloaded attachment files.
        /// </summary>
        /// <returns>Json notification.</returns>
        public JsonResult ClearCache()
        {
            // The empty object only tells the caller that the call completed.
            SessionHelper.ClearPreviousCache();
            return Json(new { });
        }

        /// <summary>
        /// Collects the mail on the server side to fill in the window.
        /// </summary>
        /// <returns>Ensued Mail</returns>
        [ValidateInput(false)]
        public JsonResult Preview()
        {
            // The original message is opened first; the posted form values then decide whether the
            // user's edits are kept or a quoted copy of the original is built.
            try
            {
                MailProps m = new MailProps();

                Renderer= RenderFactory.Instance;
                Renderer.RendererContext.Action = "Open";
                Renderer.RendererContext.Id = Request["id0"];
                Renderer.RendererContext.Mailbox = Request["ea"];

                Renderer.RenderMessage();
                // m now refers to the context's Mail, so later changes to m also change
                // RendererContext.Mail, and the MailProps created above is dropped.
                m=Renderer.RendererContext.Mail;
                // Missing form fields become empty strings, so the checks below treat an absent
                // field and an empty one alike.
                string comeBody = string.IsNullOrEmpty(Request["Body"]) ? string.Empty : Request["Body"];
                string comeTo = string.IsNullOrEmpty(Request["To"]) ? string.Empty : Request["To"];
                string comeCC = string.IsNullOrEmpty(Request["CC"]) ? string.Empty : Request["CC"];
                string comeSubj = string.IsNullOrEmpty(Request["Subject"]) ? string.Empty : Request["Subject"];

                // Edits are kept when any posted field is non-empty and differs from the original.
                // Body and subject are compared case-sensitively; To is compared with the sender
                // address and CC with DisplayCc, both ignoring case. On a first load with no
                // posted fields, the else branch quotes the original instead.
                if ((!string.IsNullOrEmpty(comeBody) && string.Compare(comeBody,m.HTMLBody)!=0) || 
                    (!string.IsNullOrEmpty(comeTo) && string.Compare(comeTo,m.Sender.Address,true)!=0) ||
                    (!string.IsNullOrEmpty(comeCC) && string.Compare(comeCC,m.DisplayCc,true)!=0) ||
                    (!string.IsNullOrEmpty(comeSubj) && string.Compare(comeSubj,m.Subject)!=0))
                {
                    // CC is not copied into m, because the result takes DisplayCC from comeCC in
                    // both branches. Sender.Address carries the To value back to the page.
                    m.HTMLBody = comeBody;
                    m.Sender.Address = comeTo;
                    m.Subject = comeSubj;
                }
                else
                {
                    m.ErrorMessage = string.IsNullOrEmpty(Renderer.RendererContext.InfoMessage) ? OWAResource.messageError : Renderer.RendererContext.InfoMessage;

                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    // The header values are HTML-encoded because they land inside the HTML body;
                    // SentDate and the original HTMLBody are appended as they are.
                    sb.AppendLine(string.Format("<br/><br/>-----{0}-----<br />", OWAResource.message_OriginalMsg));                    
                    sb.AppendFormat(
                        "{0}: {3} [mailto:{4}]<br />{1}: {5}<br />{2}: {6}",
                        OWAResource.lblSent,
                        OWAResource.lblSentDate,
                        OWAResource.lblTo,
                        HttpUtility.HtmlEncode(m.Sender.Name),
                        HttpUtility.HtmlEncode(m.Sender.Address),
                        m.SentDate,
                        HttpUtility.HtmlEncode(m.DisplayTo));
                    
                    if (!string.IsNullOrEmpty(m.DisplayCc))
                    {

                        sb.AppendFormat(
                            "<br />{0}: {1}",
                            OWAResource.lblCC,
                            HttpUtility.HtmlEncode(m.DisplayCc));
                    }

                    sb.AppendFormat(
                        "<br />{0}: {1}",
                        OWAResource.lblSubject,
                        HttpUtility.HtmlEncode(m.Subject));


                    sb.AppendLine("<br /><br />");
                    sb.Append(m.HTMLBody);

                    m.HTMLBody = sb.ToString();
                    // Sender.Address is returned as the page's To value, so clearing it starts a
                    // quoted forward with no recipient.
                    m.Sender.Address = string.Empty;
                }

                // Runs in both branches and replaces only the exact upper-case "RE:" anywhere in
                // the subject: "RE: Plan" becomes "FW: Plan", while "Re: Plan" stays as it is.
                m.Subject = m.Subject.Replace("RE:", "FW:");

                // CopyMailboxAttachments runs first, and the path it returns is stored in the
                // context before the removable list is rendered.
                Renderer.RendererContext.AttachmentTempPath = Renderer.CopyMailboxAttachments();
                string attachs =Renderer.RenderRemovableAttachmentList();

                return
                        new JsonResult
                        {
                            Data = new PreviewType
                            {
                                Attachments = attachs,
                                Body = m.HTMLBody,
                                DisplayCC = comeCC,
                                Sender = m.Sender.Address,
                                Subject = m.Subject
                            },
                        };
            }
            catch (Exception ex)
            {
                // On failure the client gets ErrorMessage and an empty OriginalMessage instead of
                // a PreviewType.
                TraceWriter.Error(this, "Preview", ex);
                return
                        Json(new { ErrorMessage = ex.Message, OriginalMessage = string.Empty });
            }

        }
    }
}
