/*
 * Helpers for an OWA-hosted MVC site that work out the current user, mailbox, domain and culture
 * from the request, the thread principal and the process-wide SessionManager store, and that build
 * encrypted or hidden download links. GetItem is the main path: it prepares a temporary folder
 * through MessageRetrieval and downloads an archived message as EML or MSG from the first
 * configured location. It then hands the file to the COM OWARendererClass and copies the
 * renderer's fields into a Mail object, rewriting inline cid references in the bodies to download
 * links. CurrentUserMailbox caches the mailbox under a key built from CurrentUserName, so both
 * read the same request.
 */
#region Require Namespace

using System;
using System.Web;
using System.Globalization;
using System.Windows.Forms;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO;
using System.Security.Principal;

using exchangeNorneniaOwaNetMvc.Models.Util;
using Cryptography;
using EXCHANGEPAMATTACHMENTLib;

#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
    #region public class MailboxUtil

    /// <summary>
    /// Static helpers only; members read their state from HttpContext.Current, the current thread
    /// or SessionManager.Current rather than from fields of their own.
    /// </summary>
    public class MailboxUtil
    {
        #region For Parsing Mailbox/User

        /* *** Note  *** */
        /* For mailbox property, the mailbox could be shared mailbox, so would be different from current login user */

        public static string EXCHANGE_PROVIDER { get { return "DEFAULTeNORNENIADataProvider"; } }

        /// <summary>
        /// To get the user name from a email address, i.e. the part before '@'
        /// </summary>
        /// <param name="mailbox"></param>
        /// <returns></returns>
        public static string GetUserNameFromMailbox(string mailbox)
        {
            // Null or empty input gives an empty string rather than an exception.
            if (string.IsNullOrEmpty(mailbox))
                return string.Empty;

            int i = mailbox.IndexOf("@");
            // Substring(0, Length - (Length - i)) is just the first i characters, so a value of
            // a@b gives a; a value with no '@' comes back unchanged.
            if (i != -1)
                return mailbox.Substring(0, mailbox.Length - (mailbox.Length - i));
            else
                return mailbox;
        }

        /// <summary>
        /// Get current Windows user UI culture
        /// </summary>
        public static string CurrentUserUICulture
        {
            // Name of the request thread's UI culture, for example en-US; the invariant culture
            // has an empty name.
            get { return Thread.CurrentThread.CurrentUICulture.Name; }
        }

        public static string CurrentUserSid
        {
            get
            {
                // Reads the X-OWA-ProxySid request header, which IIS exposes as an HTTP_ server
                // variable; a missing header gives an empty string, never null.
                string strProxySid = HttpContext.Current.Request.ServerVariables["HTTP_X_OWA_ProxySid"];
                if (!string.IsNullOrEmpty(strProxySid))
                    return strProxySid;
                else
                    return string.Empty;
            }
        }

        public static string CurrentMailboxFromRequest
        {
            get
            {
                // The Request indexer searches query string, form, cookies and server variables;
                // if no source has "ea" the result is null.
                string mailbox = HttpContext.Current.Request["ea"];
                if (!string.IsNullOrEmpty(mailbox))
                    return mailbox;

                return HttpContext.Current.Request.QueryString["ea"];
            }
        }

        public static string CurrentUserName
        {
            get
            {
                string mailbox = CurrentMailboxFromRequest;
                // A mailbox on the request takes precedence over the Windows identity, so a shared
                // mailbox passed as "ea" makes its part before '@' the user name; the value is
                // expected to contain '@'.
                if (!string.IsNullOrEmpty(mailbox))
                {
                    TraceWriter.Info(null, "CurrentUserName", "user from mailbox = " + mailbox.Substring(0, mailbox.IndexOf("@")));
                    return mailbox.Substring(0, mailbox.IndexOf("@"));
                }

                string name = Thread.CurrentPrincipal.Identity.Name;
                if (string.IsNullOrEmpty(name))
                    return string.Empty;
                // Strips a DOMAIN\ prefix: DOM\abc gives abc. With no backslash IndexOf gives -1,
                // so +1 makes the start 0 and the whole name is kept.
                return name.Substring(name.IndexOf("\\") + 1);
            }
        }

        public static string CurrentDomain
        {
            get
            {
                // Unlike CurrentUserName this ignores "ea" and reads only the thread principal.
                string name = Thread.CurrentPrincipal.Identity.Name;
                if (name.IndexOf("\\") == -1)
                    return string.Empty;
                // Keeps the text before the first backslash, so DOM\abc gives DOM; a name without
                // a backslash returned empty above.
                return name.Substring(0, name.Length - (name.Length - name.IndexOf("\\"))); ;
            }
        }


        /// <summary>
        /// Get current login user's email address. this mailbox is from currentUser and is not shared mailbox. 
        /// </summary>
        public static string CurrentUserMailbox
        {
            get
            {
                // CurrentUserName is evaluated again on each use in this getter; every evaluation
                // reads the same request and principal.
                if (!string.IsNullOrEmpty(CurrentUserName))
                {
                    // The key carries the user name, for example ssn_abc, because SessionManager
                    // is one table for the whole process.
                    string sessionKey = string.Format("ssn_{0}", CurrentUserName);
                    TraceWriter.Info(null, "CurrentUserMailbox", "sessionKey = " + sessionKey);

                    // A mailbox on the request overwrites the cached one on every call, so the
                    // latest "ea" always wins.
                    if (!string.IsNullOrEmpty(CurrentMailboxFromRequest))
                        SessionManager.Current.Add(sessionKey, CurrentMailboxFromRequest);

                    // The directory is queried only when nothing usable is cached; a null Mail
                    // from the lookup is stored as null, so the next call queries again.
                    if (SessionManager.Current.Get(sessionKey) == null)
                    {
                        //Session.Mailbox sometimes is null, CurrentMailboxFromRequest can be empty or wrong
                        ADUserInfo user = DirectoryServicesUtil.GetADUserInfo(CurrentUserName);
                        SessionManager.Current.Add(sessionKey, user.Mail);
                    }

                    return (string)SessionManager.Current.Get(sessionKey);
                }

                // Without a user name from either source the mailbox is empty and nothing is
                // cached.
                return string.Empty;
            }
        }


        #endregion

        #region Mail related functions
        /// <summary>Set mail in to session, as HttpPost (EmailAssembler.Compose) gets data sent via form</summary>
        public static void SetEmailToArchive(MailProps mail)
        {
            //store into session
            string sessionkey = string.Format("ssnEmailToArchive_{0}", CurrentUserName);
            // Stored in the process-wide SessionManager under ssnEmailToArchive_ plus the user
            // name, replacing any earlier mail for that user; GetEmailToArchive reads the same
            // key.
            SessionManager.Current.Add(sessionkey, mail);
        }

        /// <summary>Retrieve email from session</summary>
        public static object GetEmailToArchive()
        {
            string sessionkey = string.Format("ssnEmailToArchive_{0}", CurrentUserName);
            // Null when nothing has been stored under this user's key.
            return SessionManager.Current.Get(sessionkey);
        }

        #endregion



        #region exchUserCulture

        public static string GetSingleExchUserCulture(string exchUserCulture)
        {
            // Null or empty input falls back to en-US.
            if (string.IsNullOrEmpty(exchUserCulture))
                return DefaultExchUserCulture;

            int i = exchUserCulture.IndexOf(",");
            // Keeps only the first entry of a comma list, so de-DE,en-US gives de-DE; spaces are
            // not trimmed.
            if (i != -1)
                return exchUserCulture.Substring(0, exchUserCulture.Length - (exchUserCulture.Length - i));
            else
                return exchUserCulture;
        }

        public static string DefaultExchUserCulture
        {
            //Default en-US culture is set
            get { return "en-US"; }
        }



        #endregion

        #region Utils

        public static string ShowSize(decimal num)
        {
            // Rounds to a whole number.
            return ShowSize(num, 0);
        }

        public static string ShowSize(decimal num, int digits)
        {
            // Converted to double so repeated division by 1024 keeps the fraction.
            double result = (double)num;
            string measure = "B";

            // Each step divides once only while the value is still above 1023, so at most three
            // steps run and larger values stay in GB. Example: 1536000 becomes 1500 KB, then about
            // 1.4648 MB; exactly 1024 becomes 1 KB.
            if (result > 1023)
            {
                result /= 1024;
                measure = "KB";
            }

            if (result > 1023)
            {
                result /= 1024;
                measure = "MB";
            }

            if (result > 1023)
            {
                result /= 1024;
                measure = "GB";
            }

            // Math.Round uses round-half-to-even by default, so 2.5 with zero digits gives 2; the
            // example above gives 1 MB with zero digits and 1.46 MB with two.
            result = Math.Round(result, digits);

            // Convert.ToDecimal trims the double to 15 significant digits before formatting; the
            // decimal separator follows the current culture.
            return string.Format("{0} {1}", Convert.ToDecimal(result), measure);
        }

        #endregion

        #region Link Generate

        /// <summary>
        /// Generate Download Link
        /// </summary>
        /// <param name="ea">The encoded mailbox</param>
        /// <param name="docGuid">The guid of the document</param>
        /// <param name="itemFormat">Eml/Msg</param>
        /// <returns></returns>
        public static string GenerateDownloadLink(string ea, string docGuid, string itemFormat, int version)
        {
            // Each value is URL-encoded before joining so an '&' or '=' inside it cannot split the
            // fields; the whole F/G/I/V string is encrypted with Crypter.CryptoVectors and the
            // cipher text is URL-encoded again so it fits in a URL.
            return HttpUtility.UrlEncode(Crypter.Encrypt(string.Format("F={0}&G={1}&I={2}&V={3}", HttpUtility.UrlEncode(ea), HttpUtility.UrlEncode(docGuid), itemFormat, version.ToString()), Crypter.CryptoVectors));
        }

        /// <summary>
        /// Generate ZIP download link
        /// </summary>
        /// <param name="savePath">Save path</param>
        /// <returns></returns>
        public static string GenerateZIPDownloadLink(string savePath)
        {
            // Same scheme with a single P field holding the encoded save path.
            return HttpUtility.UrlEncode(Crypter.Encrypt(string.Format("P={0}", HttpUtility.UrlEncode(savePath)), Crypter.CryptoVectors));
        }

        /// <summary>
        /// Generate attachment inline link
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="displayName"></param>
        /// <returns></returns>
        public static string GenerateInlineLink(string savePath, string displayName)
        {
            Config config = Config.GetInstance;
            // savePath must begin with Config.OWACacheLocal: that many characters are cut off, so
            // only the cache-relative part is encrypted as P, with the display name as D.
            return HttpUtility.UrlEncode(Crypter.Encrypt(string.Format("D={0}&P={1}", HttpUtility.UrlEncode(displayName), HttpUtility.UrlEncode(savePath.Substring(config.OWACacheLocal.Length))), Crypter.CryptoVectors));
        }

        /// <summary>
        /// Create attachment download link parameters
        /// </summary>
        /// <param name="absolutePath"></param>
        /// <param name="displayName"></param>
        /// <returns></returns>
        public static string GenerateAttachmentDownloadLink(string absolutePath, string displayName)
        {
            Config config = Config.GetInstance;
            // A case-insensitive containment test chooses which cache root length to cut off; any
            // path not containing OWACacheLocal is treated as starting with UploadCacheLocal.
            int nStartIndex = (absolutePath.ToLowerInvariant().Contains(config.OWACacheLocal.ToLowerInvariant()))
                                       ? config.OWACacheLocal.Length
                                       : config.UploadCacheLocal.Length;
            string subPath = absolutePath.Substring(nStartIndex);

            // Note the index order: {1} is the display name and becomes DN, {0} is the relative
            // path and becomes Additional. Both are hidden with EncodeUtil.HideString instead of
            // Crypter, and no further UrlEncode is applied here.
            return string.Format("DN={1}&Additional={0}",
                                 EncodeUtil.HideString(subPath, HttpContext.Current.Server),
                                 EncodeUtil.HideString(displayName, HttpContext.Current.Server));
        }

        #endregion

        #region Get Email Item/MSG

        /// <summary>
        /// Get item from archive and convert into Mail Object, contains target attachments info.
        /// </summary>
        /// <param name="docGUID"></param>
        /// <param name="version"></param>
        /// <param name="docSeqId"></param>
        /// <param name="ea"></param>
        /// <param name="itemFormat"></param>
        /// <returns></returns>
        public static Mail GetItem(string docGUID, int version, long docSeqId, string ea, string itemFormat)
        {
            // Declared outside the try so finally can release the COM renderer on every path; mail
            // stays null if preparation fails and is returned partly filled if a later step
            // throws.
            OWARendererClass renderer = null;
            Mail mail = null;

            try
            {
                IService svc = ServiceFactory.Instance;
                // Retrieval is bound to the mailbox passed as ea, which may differ from the
                // logged-in user.
                MessageRetrieval msgRetrieval = new MessageRetrieval(ea);
                // An empty folder path means the temporary folder could not be made; the method
                // then logs and returns null.
                string folderPath = msgRetrieval.PrepareDirectoryStructure(docGUID, ea);
                // This attachment folder prefix is later stripped from each attachment's saved
                // path to make it relative.
                string attachmentFolderPath = msgRetrieval.PrepareAttachmentDirectoryStructure(folderPath);

                if (!string.IsNullOrEmpty(folderPath))
                {
                    mail = new Mail();
                    mail.GUID = docGUID;
                    mail.Id = docGUID;
                    mail.Version = version;
                    mail.DocSeqId = docSeqId;
                    mail.Provider = EXCHANGE_PROVIDER;

                    string savePath;
                    // Only EML, in any case, selects <folder><guid>.eml; any other value yields
                    // .msg. The folder and file name are joined without a separator.
                    string ExtFormatUp = itemFormat.ToUpperInvariant();
                    if (ExtFormatUp == "EML")
                    {
                        savePath = string.Format("{0}{1}.eml", folderPath, docGUID);
                        mail.EMLPath = savePath;
                    }
                    else //default "MSG"
                    {
                        savePath = string.Format("{0}{1}.msg", folderPath, docGUID);
                        mail.MSGPath = savePath;
                    }
                    // Only the first configured location is used; with none, location 0 and an
                    // empty name go to the download.
                    List<LocationServerInfo> locations = LocationHandling.Locations;
                    int locationID = 0;
                    string locationName = string.Empty;
                    if (locations.Count > 0)
                    {
                        locationID = locations[0].LocationID;
                        locationName = locations[0].ServerName;
                    }

                    // On download failure the Mail is still returned, carrying its ids and file
                    // path but no content.
                    if (msgRetrieval.DownloadArchivedMail(docGUID, locationID, version, savePath, itemFormat))
                    {
                        TraceWriter.Info(null, "MailboxUtil.GetItem", string.Format("Document GUID: {0} downloaded as: {1}", docGUID, savePath));

                        renderer = new EXCHANGEPAMATTACHMENTLib.OWARendererClass();

                        int nFormat = 1;

                        // Analyses the downloaded file, with folderPath as the second argument and
                        // nFormat fixed at 1.
                        int status = renderer.AnalyseMSG(savePath, folderPath, nFormat);
                        TraceWriter.Info(null, "MailboxUtil.GetItem", string.Format("OWARenderer.AnalyseMSG = {0}", status.ToString()));

                        // Fields are copied only when AnalyseMSG returns 1; any other status
                        // leaves the Mail with identity fields only.
                        if (status == 1)
                        {
                            string serverName = new UrlHelper(HttpContext.Current.Request.RequestContext).Action("Open", "Search", HttpContext.Current.Request.Url.Scheme);

                            mail.Name = GetValidString(renderer.Subject);
                            mail.Class = GetValidString(renderer.MessageClass);
                            // Renderer dates are text in _owadateformat, parsed with the invariant
                            // culture; a string that does not match exactly throws, the outer
                            // catch logs it, and the Mail keeps only the fields set before that
                            // point.
                            mail.RecDate = DateTime.ParseExact(renderer.Received, _owadateformat, DateTimeFormatInfo.InvariantInfo);
                            mail.Importance = (ImportanceFlag)renderer.Importance;
                            mail.LocationId = locationID;
                            mail.LocationName = GetValidString(locationName);

                            mail.Properties["From"] = GetValidString(renderer.From);
                            mail.Properties["To"] = GetValidString(renderer.To);
                            mail.Properties["Cc"] = GetValidString(renderer.Cc);
                            mail.Properties["Bcc"] = GetValidString(renderer.Bcc);
                            mail.Properties["TextBody"] = GetValidString(renderer.TextBody);

                            string rtfBody = renderer.RTFBody;
                            string htmlBody = renderer.HTMLBody;

                            // An RTF body, recognised by its leading {\rtf, is replaced by its
                            // plain text, HTML-encoded inside a pre element.
                            if (!string.IsNullOrEmpty(rtfBody) && rtfBody.StartsWith(@"{\rtf"))
                            {
                                rtfBody = GetValidString(ConvertRtfToPlainText(rtfBody));
                            }

                            // When neither body is present, RTFOriginal is converted instead so
                            // the Mail still has a readable body.
                            if (string.IsNullOrEmpty(rtfBody) && string.IsNullOrEmpty(htmlBody)
                                && !string.IsNullOrEmpty(renderer.RTFOriginal))
                            {
                                rtfBody = GetValidString(ConvertRtfToPlainText(renderer.RTFOriginal));
                            }

                            MailProperties extProp = new MailProperties();
                            extProp.Importance = renderer.Importance;
                            extProp.Sensitivity = (SensitivityFlag)renderer.Sensitivity;
                            extProp.Security = renderer.Security;
                            extProp.Priority = renderer.Priority;
                            extProp.Action = renderer.Action;
                            extProp.ActionFlag = renderer.ActionFlag;
                            extProp.ActionDate = EncodeUtil.GetDateTimeFromVariant(renderer.ActionDate);
                            mail.ExtraProperties = extProp;

                            mail.Properties["SenderName"] = GetValidString(renderer.SenderName);
                            mail.Properties["SenderAddress"] = GetValidString(renderer.SenderAddress);
                            mail.Properties["SenderAddressType"] = GetValidString(renderer.SenderAddressType);

                            mail.Properties["CreationDate"] = DateTime.ParseExact(renderer.CreationDate, _owadateformat, DateTimeFormatInfo.InvariantInfo);
                            mail.Properties["SentDate"] = DateTime.ParseExact(renderer.Sent, _owadateformat, DateTimeFormatInfo.InvariantInfo);
                            mail.Properties["ModificationDate"] = DateTime.ParseExact(renderer.LastModification, _owadateformat, DateTimeFormatInfo.InvariantInfo);

                            mail.Properties["FlagStatus"] = renderer.FlagStatus;
                            mail.Properties["FlagText"] = GetValidString(renderer.FlagText);
                            // Flag dates are added only when EncodeUtil reports them as set, so a
                            // missing key means no date.
                            if (EncodeUtil.IsDateSpecified(renderer.FlagComplete))
                            {
                                mail.Properties["FlagComplete"] = EncodeUtil.GetDateTimeFromVariant(renderer.FlagComplete);
                            }
                            if (EncodeUtil.IsDateSpecified(renderer.FlagDueBy))
                            {
                                mail.Properties["FlagDueBy"] = EncodeUtil.GetDateTimeFromVariant(renderer.FlagDueBy);
                            }
                            if (EncodeUtil.IsDateSpecified(renderer.FlagDueByNext))
                            {
                                mail.Properties["FlagDueByNext"] = EncodeUtil.GetDateTimeFromVariant(renderer.FlagDueByNext);
                            }
                            mail.Properties["Location"] = GetValidString(renderer.AppointmentLocation);
                            // A value equal to the fixed sentinel date in this check is treated as
                            // unset and left out of Properties; the end date follows the same
                            // rule.
                            if (renderer.AppointmentStartDate != null && renderer.AppointmentStartDate != new DateTime(1899, 12, 30))
                            {
                                mail.Properties["AppointmentStartDate"] = renderer.AppointmentStartDate;
                            }
                            if (renderer.AppointmentEndDate != null && renderer.AppointmentEndDate != new DateTime(1899, 12, 30))
                            {
                                mail.Properties["AppointmentEndDate"] = renderer.AppointmentEndDate;
                            }
                            mail.Properties["PercentComplete"] = renderer.PercentComplete;
                            mail.Properties["TaskStatus"] = renderer.TaskStatus;

                            mail.Properties["Email1"] = GetValidString(renderer.Email1);
                            mail.Properties["Email2"] = GetValidString(renderer.Email2);
                            mail.Properties["Email3"] = GetValidString(renderer.Email3);
                            mail.Properties["HomeAddress"] = GetValidString(renderer.HomeAddress);
                            mail.Properties["WorkAddress"] = GetValidString(renderer.WorkAddress);
                            mail.Properties["OtherAddress"] = GetValidString(renderer.OtherAddress);

                            // Attachment links are needed only when the renderer reports
                            // attachments.
                            int nAtCount = renderer.AttachmentCount;
                            if (nAtCount > 0)
                            {
                                StringBuilder builder = new StringBuilder();
                                // The referring page URL without its query string is the base for
                                // inline links: with '?' at index n the builder is cut to n
                                // characters. A missing referer leaves the base empty.
                                builder.Append(HttpContext.Current.Request.ServerVariables["HTTP_REFERER"]);
                                int nParamStart = builder.ToString().IndexOf('?');
                                if (nParamStart > 0)
                                {
                                    builder.Length = nParamStart;
                                }
                                for (int i = 0; i < nAtCount; i++)
                                {
                                    // An attachment is skipped only when the position is -1 and
                                    // the method is -2 together; either value alone keeps it.
                                    if (renderer.get_AttachmentPosition(i) != -1 || renderer.get_AttachmentMethod(i) != -2)
                                    {
                                        string fullFileName = GetValidString(renderer.get_AttachmentSavedPath(i));
                                        string ext = GetValidString(Path.GetExtension(fullFileName));
                                        string longFileName = GetValidString(renderer.get_AttachmentLongFileName(i));
                                        // Name fallback order: long name, then short name, then
                                        // attachment<i><ext>, for example attachment2.pdf.
                                        if (string.IsNullOrEmpty(longFileName))
                                            longFileName = renderer.get_AttachmentFileName(i);
                                        if (string.IsNullOrEmpty(longFileName))
                                            longFileName = string.Format("attachment{0}{1}", i, ext);
                                        // Appends the saved file's extension when the chosen name
                                        // does not already end with it, compared
                                        // case-insensitively: report plus .pdf gives report.pdf.
                                        // An empty extension matches every name, so nothing is
                                        // added.
                                        if (!string.IsNullOrEmpty(longFileName) && !string.IsNullOrEmpty(fullFileName)
                                            && !longFileName.EndsWith(ext, StringComparison.InvariantCultureIgnoreCase))
                                            longFileName += ext;

                                        int size = renderer.get_AttachmentSize(i);
                                        // A negative size from the renderer is replaced by the
                                        // file length on disk when the file exists.
                                        if (size < 0 && !string.IsNullOrEmpty(fullFileName) && File.Exists(fullFileName))
                                        {
                                            FileInfo fInfo = new FileInfo(fullFileName);
                                            size = (int)fInfo.Length;
                                        }
                                        if (!string.IsNullOrEmpty(fullFileName))
                                        {
                                            // Removing the attachment folder prefix makes
                                            // SavedPath relative; the download link and
                                            // AbsolutePath below rely on that.
                                            fullFileName = fullFileName.Replace(attachmentFolderPath, string.Empty);
                                        }
                                        Attachment at = new Attachment(longFileName, size);
                                        at.SavedPath = fullFileName;
                                        // Rebuilt as the folder of savePath, then att, then the
                                        // relative path.
                                        at.AbsolutePath = Path.Combine(Path.Combine(Path.GetDirectoryName(savePath), "att"), fullFileName);
                                        mail.Attachments.Add(at);

                                        string inlineLink = string.Empty;
                                        // A link is built only when there is a body to put it in;
                                        // it joins the referer base and the service's download
                                        // parameters.
                                        if (!string.IsNullOrEmpty(htmlBody) || !string.IsNullOrEmpty(rtfBody))
                                        {
                                            inlineLink = string.Format("{0}{1}", builder.ToString(), svc.GenerateDownloadLink(at.SavedPath, longFileName));
                                        }

                                        if (!string.IsNullOrEmpty(htmlBody))
                                        {
                                            // Replaces the quoted cid:<content id> reference, as
                                            // used in an src attribute, with the download link.
                                            string repl = string.Format("\"cid:{0}\"", renderer.get_AttachmentContentID(i));
                                            if (htmlBody.IndexOf(repl) >= 0)
                                            {
                                                htmlBody = htmlBody.Replace(repl, inlineLink);
                                            }
                                        }

                                        if (!string.IsNullOrEmpty(rtfBody))
                                        {
                                            // RTF-derived text may refer to an attachment by
                                            // \htmlbase with its long file name or by cid; both
                                            // quoted forms are replaced.
                                            string repl1 = string.Format("\"\\htmlbase {0}\"", renderer.get_AttachmentLongFileName(i));
                                            if (rtfBody.IndexOf(repl1) >= 0)
                                            {
                                                rtfBody = rtfBody.Replace(repl1, inlineLink);
                                            }
                                            string repl2 = string.Format("\"cid:{0}\"", renderer.get_AttachmentContentID(i));
                                            if (rtfBody.IndexOf(repl2) >= 0)
                                            {
                                                rtfBody = rtfBody.Replace(repl2, inlineLink);
                                            }
                                        }
                                    }//end if (renderer.get_AttachmentPosition(i) != -1)
                                }//end for (int i = 0; i < nAtCount; i++)
                            }

                            // Bodies are stored after all rewrites, so inline references already
                            // point at download links.
                            mail.Properties["HTMLBody"] = GetValidString(htmlBody);
                            mail.Properties["RTFBody"] = GetValidString(rtfBody);
                        }
                    }
                    else
                    {
                        TraceWriter.Error(null, "MailboxUtil.GetItem", string.Format("Error in downloading file (guid: {0}) from archive server", docGUID));
                    }
                }
                else
                {
                    TraceWriter.Error(null, "MailboxUtil.GetItem", "Failed to create temporary folder on the server.");
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(null, "MailboxUtil.GetItem", ex);
            }
            finally
            {
                if (renderer != null)
                {
                    // Releasing the runtime callable wrapper frees the COM renderer now instead of
                    // at garbage collection; IsComObject guards the call.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(renderer))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(renderer);
                    renderer = null;
                }
            }

            return mail;
        }

        /// <summary>
        /// Converts RTF text to plain text wrapped in a pre element
        /// </summary>
        /// <param name="rtftext"></param>
        /// <returns></returns>
        public static string ConvertRtfToPlainText(string rtftext)
        {
            try
            {
                // RichTextBox parses the RTF and its Text gives the plain text; using disposes the
                // control. Example: RTF containing a<b yields <pre>a&lt;b</pre>.
                using (RichTextBox richtext = new RichTextBox())
                {
                    // Assign the contents to the rich text via a property.
                    richtext.Rtf = rtftext;
                    // Display the converted text.
                    return string.Format("<pre>{0}</pre>", HttpUtility.HtmlEncode(richtext.Text));
                }
            }
            catch ( Exception ex  )
            {
                TraceWriter.Error(null, "MailboxUtil.ConvertRtfToPlainText", ex);
                // On a parse failure the original RTF is returned unchanged and unwrapped.
                return rtftext;
            }
        }

        #endregion


        public static List<long> GetSelectedItemsDOCSEQID()
        {
            List<long> arr = new List<long>();
            // "sel" holds comma-separated numbers, possibly quoted; quotes are removed before
            // splitting.
            object sel = HttpContext.Current.Request["sel"];
            if (sel != null)
            {
                string DOCSEQIdsValuesAsString = sel.ToString().Replace("\"", "");
                try
                {
                    string[] docIdStrings = DOCSEQIdsValuesAsString.Split(",".ToCharArray());
                    long docrootid1 = 0;
                    long datafield32 = 0;
                    long long1;
                    foreach (string s in docIdStrings)
                    {
                        // A token that fails to parse leaves long1 at 0.
                        long.TryParse(s, out long1);
                        EncodeUtil.UncombineNumber(long1, out docrootid1, out datafield32);
                        // Only the first number from UncombineNumber is kept, and only when
                        // positive and not yet listed, so the result keeps first-seen order
                        // without duplicates.
                        if (docrootid1 > 0 && !arr.Contains(docrootid1))
                        {
                            arr.Add(docrootid1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure is logged and the ids gathered so far are still returned.
                    TraceWriter.Error(null, "MailboxUtil.GetSelectedItemsDOCSEQID", ex);
                }
            }

            return arr;
        }

        public static string DecodeFolderName(string folderName)
        {
            // Turns the numeric entities for backslash and slash back into characters: a&#47;b
            // gives a/b; other entities stay as they are.
            return folderName.Replace(@"&#92;", @"\").Replace("&#47;", "/");
        }

        /// <summary>
        /// Day.month.year then 24-hour time; GetItem needs every renderer date string in exactly
        /// this form.
        /// </summary>
        private static string _owadateformat = "dd.MM.yyyy HH:mm:ss";

        public static string GetValidString(object s)
        {
            // Null becomes an empty string so text properties are never null; any other object
            // uses its own ToString.
            if (s == null)
                return string.Empty;

            return s.ToString();
        }

    }

    #endregion
}
