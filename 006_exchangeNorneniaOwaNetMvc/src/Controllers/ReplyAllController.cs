/*
 * Handles the reply-all screen of a web mail client: showing the compose form, uploading, opening
 * and deleting attachments, previewing the reply and sending it. Every action that talks to the
 * mail store gets a renderer from RenderFactory.Instance and sets RendererContext.Action, Id and
 * Mailbox from the "id0" and "ea" request values. It then calls RenderMessage and reads results
 * back from the same context. Attachment paths arrive through the "Additional" and "DN" query
 * values, are passed through EncodeUtil.UnHideString, and are checked with IsInsideFolder before
 * any file is served or deleted.
 */
namespace exchangeNorneniaOwaNetMvc.Controllers
{
    using exchangeNorneniaOwaNetMvc.Helpers;
    using exchangeNorneniaOwaNetMvc.Models;
    using exchangeNorneniaOwaNetMvc.Resources;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Web.Mvc;

    public class ReplyAllController : Controller
    {
        /// <summary>
        /// Set from RenderFactory.Instance at the start of each action that uses it; the value from
        /// an earlier request is never reused.
        /// </summary>
        public IRenderer Renderer
        {
            get;
            set;
        }

        /// <summary>
        /// ValidateInput(false) turns off request validation, so HTML posted in Body and the other
        /// fields reaches the action.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Index(HttpPostedFileBase file, string id0, string ea, string l, string To, string CC, string Subject, string Body)
        {
            ViewBag.id0 = id0;
            ViewBag.ea = ea;
            ViewBag.l = l;
            // Only the presence of "s" in the request matters: any value, even an empty one, gives
            // "1", and absence gives "0".
            if (Request["s"] != null)
            {
                ViewBag.s = "1";
            }
            else
            {
                ViewBag.s = "0";
            }
            SessionHelper.ClearPreviousCache();
            MailRender mailRender = new MailRender()
            {
                Body = Body,
                CC = CC,
                ea = ea,
                id0 = id0,
                l = l,
                Subject = Subject,
                To = To
            };

            // An upload takes this branch; a plain form load skips it and returns the view with
            // the bound parameters.
            try
            {
                if ((file != null) && (file.ContentLength > 0))
                {
                    string fileName = Path.GetFileName(file.FileName);
                    // The context's SaveAttachmentFullPath is read only after RenderMessage runs
                    // with Action "SaveAttach", so the file is saved after that call and not
                    // before.
                    Renderer = RenderFactory.Instance;
                    Renderer.RendererContext.Action = "SaveAttach";
                    Renderer.RendererContext.Id = Request["id0"];
                    Renderer.RendererContext.Mailbox = Request["ea"];
                    Renderer.RendererContext.UploadFileName = fileName;
                    Renderer.RenderMessage();

                    file.SaveAs(Renderer.RendererContext.SaveAttachmentFullPath);

                    // Called after SaveAs, so the newly saved file is on disk when the attachment
                    // list is built.
                    Renderer.RenderRemovableAttachmentListArray();

                    // The model is refilled from Request and the renderer context rather than from
                    // the bound parameters, so id0 and ea come from what the renderer holds after
                    // saving.
                    mailRender.ea = Renderer.RendererContext.Mailbox;
                    mailRender.Body = Request["Body"];
                    mailRender.CC = Request["CC"];
                    mailRender.id0 = Renderer.RendererContext.Id;
                    mailRender.l = Request["l"];
                    mailRender.Subject = Request["Subject"];
                    mailRender.To = Request["To"];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return View(mailRender);
        }

        public ActionResult Open()
        {
            string tattooHid = System.Web.HttpContext.Current.Request.QueryString["Additional"];
            string tattooFileDisplayName = System.Web.HttpContext.Current.Request.QueryString["DN"];
            string fileName = EncodeUtil.UnHideString(tattooHid, System.Web.HttpContext.Current.Server);
            string displayName = EncodeUtil.UnHideString(tattooFileDisplayName, System.Web.HttpContext.Current.Server);
            Config config = Config.GetInstance;
            // A file name starting with "att", in any case, is looked for in the OWA cache; every
            // other name is looked for in the upload cache. The folder and the name are
            // concatenated directly, so the folder setting is expected to end with a separator.
            string baseFolder = Path.GetFileName(fileName).ToLowerInvariant().StartsWith("att") ? config.OWACacheLocal : config.UploadCacheLocal;
            string filePath = baseFolder + fileName;
            if (!IsInsideFolder(baseFolder, filePath))
            {
                return HttpNotFound();
            }
            // "inline=true;" is put in front of the type that config.FindContentType returns for
            // the file's extension.
            string contentType = "inline=true;" + config.FindContentType(Path.GetExtension(filePath));
            return File(filePath, contentType, displayName);
        }

        public JsonResult DeleteAttach()
        {
            // Stays empty when the path check fails, the file is missing or rendering throws, so
            // the caller receives an empty JSON string in those cases.
            string removableAttach = string.Empty;
            string tattooHid = System.Web.HttpContext.Current.Request.QueryString["Additional"];
            string tattooFileDisplayName = System.Web.HttpContext.Current.Request.QueryString["DN"];
            string attachmentName = EncodeUtil.UnHideString(tattooHid, System.Web.HttpContext.Current.Server);
            string attachmentDisplayName = EncodeUtil.UnHideString(tattooFileDisplayName, System.Web.HttpContext.Current.Server);
            // Deletion is limited to the upload cache; the name is never matched against the OWA
            // cache used by Open.
            string uploadFolder = Config.GetInstance.UploadCacheLocal;
            string fullPath = uploadFolder + attachmentName;

            if (IsInsideFolder(uploadFolder, fullPath) && System.IO.File.Exists(fullPath))
            {
                try
                {
                    Renderer = RenderFactory.Instance;
                    Renderer.RendererContext.Action = "DeleteAttach";
                    Renderer.RendererContext.Id = Request["id0"];
                    Renderer.RendererContext.Mailbox = Request["ea"];
                    Renderer.RendererContext.SaveAttachmentFullPath = fullPath;

                    Renderer.RenderMessage();

                    // The returned list reflects the state after the delete that RenderMessage ran
                    // with Action "DeleteAttach".
                    removableAttach = Renderer.RenderRemovableAttachmentList();
                }
                catch (Exception exp)
                {
                    TraceWriter.Error(this, "DeleteAttach", exp);
                }
            }

            // AllowGet is needed because this action is reached through query-string values;
            // without it MVC rejects JSON responses to GET requests.
            return Json(removableAttach, JsonRequestBehavior.AllowGet);
        }

        [ValidateInput(false)]
        public JsonResult Send()
        {
            var msg = string.Empty;

            try
            {
                Renderer = RenderFactory.Instance;
                Renderer.RendererContext.Action = "ReplyAll";
                Renderer.RendererContext.Id = Request["id0"];
                Renderer.RendererContext.Mailbox = Request["ea"];

                string _body = Request["Body"];
                string _to = Request["To"];
                string _cc = Request["CC"];
                string _subject = Request["Subject"];

                Renderer.RendererContext.Mail = new MailProps();

                // Without a To value nothing is rendered or sent, and the missing-recipient
                // message is returned.
                if (!string.IsNullOrEmpty(_to))
                {
                    // Split keeps empty entries, so "a@x;b@x;" gives three items, the last one
                    // empty.
                    Renderer.RendererContext.Mail.ToAddress = new List<string>(_to.Split(';'));

                    if (!string.IsNullOrEmpty(_cc))
                    {
                        Renderer.RendererContext.Mail.CcAddress = new List<string>(_cc.Split(';'));
                    }
                    Renderer.RendererContext.Mail.Subject = _subject;
                    Renderer.RendererContext.Mail.HTMLBody = _body;

                    Renderer.RenderMessage();

                    // The previous cache is cleared only after RenderMessage returns without
                    // throwing.
                    SessionHelper.ClearPreviousCache();

                    msg = OWAResource.messageSent;
                }
                else
                {
                    msg = OWAResource.messageMissingRecipient;
                }
            }
            catch (Exception exp)
            {
                TraceWriter.Error(this, "Send", exp);

                // On failure the exception message itself becomes the JSON reply. Json(msg) does
                // not allow GET here, so only POST requests get a response.
                msg = exp.Message;
            }

            return Json(msg);
        }

        public JsonResult ClearCache()
        {
            SessionHelper.ClearPreviousCache();

            return Json(new { });
        }

        /// <summary>
        /// Returns true only when the full form of path starts with the folder, followed by a
        /// separator and compared without regard to case. Appending "_" before GetDirectoryName
        /// makes a folder with a trailing separator resolve to itself: "C:\cache\" becomes
        /// "C:\cache\_", whose directory is "C:\cache". A path such as "C:\cache\..\web.config"
        /// resolves to "C:\web.config" and is rejected. Invalid path characters make GetFullPath
        /// throw, and that also returns false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            try
            {
                string root = Path.GetDirectoryName(Path.GetFullPath((folder ?? string.Empty) + "_"));
                if (root == null)
                {
                    return false;
                }
                root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        [ValidateInput(false)]
        public JsonResult Preview()
        {
            try
            {
                MailProps mail = new MailProps();

                Renderer = RenderFactory.Instance;
                Renderer.RendererContext.Action = "Open";
                Renderer.RendererContext.Id = Request["id0"];
                Renderer.RendererContext.Mailbox = Request["ea"];
                Renderer.RenderMessage();
                mail = Renderer.RendererContext.Mail;

                string body = string.IsNullOrEmpty(Request["Body"]) ? string.Empty : Request["Body"];
                string to = string.IsNullOrEmpty(Request["To"]) ? string.Empty : Request["To"];
                string cc = string.IsNullOrEmpty(Request["CC"]) ? string.Empty : Request["CC"];
                string subject = string.IsNullOrEmpty(Request["Subject"]) ? string.Empty : Request["Subject"];

                // If any posted field is non-empty and differs from the stored message, the user's
                // draft is kept. To and CC are compared without regard to case, and Body and
                // Subject with it. The posted cc is passed through unchanged in that case.
                if (!string.IsNullOrEmpty(body) && (string.Compare(body, mail.HTMLBody) != 0)
                    || !string.IsNullOrEmpty(to) && (string.Compare(to, mail.Sender.Address, true) != 0)
                    || !string.IsNullOrEmpty(cc) && (string.Compare(cc, mail.DisplayCc, true) != 0)
                    || !string.IsNullOrEmpty(subject) && (string.Compare(subject, mail.Subject) != 0))
                {
                    mail.HTMLBody = body;
                    mail.Sender.Address = to;
                    mail.Subject = subject;
                }
                else
                {
                    // With no edits, a quoted reply is built instead: the renderer's InfoMessage,
                    // or a generic error text if it is empty, goes into ErrorMessage. The header
                    // fields are HTML-encoded, while the original body is appended as it is.
                    mail.ErrorMessage = string.IsNullOrEmpty(Renderer.RendererContext.InfoMessage) ? OWAResource.messageError : Renderer.RendererContext.InfoMessage;
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(string.Format("<br/><br/>-----{0}-----<br />", OWAResource.message_OriginalMsg));
                    sb.AppendFormat("{0}: {3} [mailto:{4}]<br />{1}: {5}<br />{2}: {6}", OWAResource.lblSent, OWAResource.lblSentDate, OWAResource.lblTo, HttpUtility.HtmlEncode(mail.Sender.Name), HttpUtility.HtmlEncode(mail.Sender.Address), mail.SentDate, HttpUtility.HtmlEncode(mail.DisplayTo));
                    if (!string.IsNullOrEmpty(mail.DisplayCc))
                    {
                        sb.AppendFormat("<br />{0}: {1}", OWAResource.lblCC, HttpUtility.HtmlEncode(mail.DisplayCc));
                    }
                    sb.AppendFormat("<br />{0}: {1}", OWAResource.lblSubject, HttpUtility.HtmlEncode(mail.Subject));
                    sb.AppendLine("<br /><br />");
                    sb.Append(mail.HTMLBody);
                    mail.HTMLBody = sb.ToString();


                    // The recipient list is built from the sender followed by the original To
                    // addresses, dropping exact duplicates and then the user's own mailbox. For
                    // example, sender a@x, To [b@x, a@x, me@x] and mailbox me@x give "a@x;b@x".
                    // List.Contains compares case-sensitively, so "Me@x" would not be removed.
                    List<string> toAddress = new List<string>();
                    toAddress.Add(mail.Sender.Address);
                    foreach (string _toAdd in mail.ToAddress)
                    {
                        if (!toAddress.Contains(_toAdd))
                        {
                            toAddress.Add(_toAdd);
                        }
                    }
                    if (toAddress.Contains(Renderer.RendererContext.Mailbox))
                    {
                        toAddress.Remove(Renderer.RendererContext.Mailbox);
                    }
                    to = string.Join(";", toAddress.ToArray());

                    // Only the first occurrence of the user's mailbox is removed from the CC list
                    // before it is joined with ";".
                    if (mail.CcAddress.Contains(Renderer.RendererContext.Mailbox))
                    {
                        mail.CcAddress.Remove(Renderer.RendererContext.Mailbox);
                    }
                    cc = string.Join(";", mail.CcAddress.ToArray());
                }

                string attachmentList = Renderer.RenderRemovableAttachmentList();

                // Sender carries the computed reply-to list, and DisplayCC carries the computed CC
                // list.
                return new JsonResult
                {
                    Data = new PreviewType
                    {
                        Attachments = attachmentList,
                        Body = mail.HTMLBody,
                        Sender = to,
                        DisplayCC = cc,
                        Subject = mail.Subject
                    },
                };
            }
            catch (Exception exp)
            {
                TraceWriter.Error(this, "Preview", exp);

                // Errors come back as an object with error and iframe members instead of the
                // PreviewType shape, so the client has to tell the two apart.
                return Json(new { error = exp.Message, iframe = string.Empty });
            }
        }
    }
}
