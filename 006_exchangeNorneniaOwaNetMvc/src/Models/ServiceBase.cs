/*
 * Serves the IService operations on archived message shortcuts in Exchange mailboxes. Each call
 * builds an impersonated EWS binding with CreateESB, converts ids between OWA, EWS and entry-id
 * formats, and passes archive, restore, delete, search and permission requests to exchangePAMWS.
 * The private OpenMessage requests the DOCID property first, so callers read ExtendedProperty[0]
 * as the document GUID. CopyMessage has an archive server copy the original into Drafts, then
 * returns or redirects to an OWA link and deletes the copy later on a separate thread.
 * FillMailProps renders the downloaded .msg through a COM renderer. Reply and forward save a
 * draft, attach uploaded files, then send, all on one binding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Threading;

using System.Xml;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Data;
using System.Security.Cryptography.X509Certificates;

using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;
using exchangeNorneniaOwaNetMvc.ExchangeWebServices2k13;
using exchangeNorneniaOwaNetMvc.Resources;
using System.Web.Services.Protocols;
using exchangePAMWS = exchangeNorneniaOwaNetMvc.Models.WebServices.exchangePAMWS;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Abstract base for the mailbox services. Its members reach Exchange through bindings made by
    /// CreateESB and reach the archive through the static exchangePAMWS calls. No method stores
    /// per-call state in fields.
    /// </summary>
    public abstract class ServiceBase : IService
    {
        /// <summary>
        /// Every concrete service must implement this hook, which receives a mailbox and a SOAP
        /// client proxy. CreateESB below does not call it; it sets the impersonated identity itself
        /// from Config.UsePrincipalName.
        /// </summary>
        protected abstract void SetConnectingSIDType(string mailbox, SoapHttpClientProtocol esb);

        /// <summary>
        /// These four values are copied from the Config singleton when an instance is created, so
        /// later changes to Config do not show through them. CreateESB reads Config directly and
        /// does not use them.
        /// </summary>
        protected string ExchangePAMWSUrl = Config.GetInstance.PrimaryWebService;
        protected string EwsUser = Config.GetInstance.EWSUser;
        protected string EwsPasswd = Config.GetInstance.EWSPassword;
        protected string EwsDomain = Config.GetInstance.EWSDomain;

        /// <summary>
        /// Every construction assigns ServicePointManager.ServerCertificateValidationCallback,
        /// which applies to the whole process. Once any ServiceBase subclass is created, every
        /// HTTPS request in the application domain goes through this callback, not only the EWS
        /// calls, and each new instance replaces it with an equal one.
        /// </summary>
        protected ServiceBase()
        {
            // The lambda accepts a server certificate only when SslPolicyErrors is None, meaning
            // the default chain and name checks all passed. A name mismatch, a missing certificate
            // or a chain error rejects the connection.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((sender, certificate, chain, errors) => errors == SslPolicyErrors.None);
        }

        #region IService Members

        /// <summary>
        /// Delegates to CopyMessage with doNotRedirect false, so the current HTTP response is
        /// redirected to OWA's compose form for the restored copy. Nothing is returned, and
        /// CopyMessage only logs its failures.
        /// </summary>
        public virtual void ForwardMessage(string mailbox, string id)
        {
            CopyMessage(mailbox, id, "Forward", null);
        }

        /// <summary>
        /// Sends directly through EWS without going through OWA. It reads the original shortcut,
        /// builds a ReplyToItemType that references it and saves it as a draft with action "reply".
        /// It then attaches each file found in the upload folder for the original's DOCGUID and
        /// sends the draft. All steps share one binding, so the same mailbox is impersonated
        /// throughout.
        /// </summary>
        public virtual void ForwardMessage(string mailbox, string id, string body, List<string> To, List<string> CC, string subject)
        {
            try
            {
                // The private FillMailProps logs and swallows errors and returns an empty
                // MailProps. In that case ItemId and DOCGUID are null, and the failure surfaces in
                // the later EWS or directory calls.
                MailProps originalMessage = FillMailProps(mailbox, id);

                using (ExchangeServiceBinding binding = CreateESB(mailbox))
                {
                    ReplyToItemType replyItem = new ReplyToItemType();
                    replyItem.ReferenceItemId = originalMessage.ItemId;

                    // SetRecipients turns a null list into an empty array, so passing null for CC
                    // sends with no CC recipients instead of failing.
                    replyItem.CcRecipients = SetRecipients(CC);
                    replyItem.ToRecipients = SetRecipients(To);

                    replyItem.Body = new ExchangeWebServices2k13.BodyType();
                    replyItem.Body.BodyType1 = BodyTypeType.HTML;
                    replyItem.Body.Value = body;
                    replyItem.Subject = subject;

                    ItemIdType replyItemId = new ItemIdType();

                    // CreateDraftMessage saves the item in Drafts without sending it. It returns
                    // the draft's id together with its change key, and CreateAttachment needs
                    // both.
                    replyItemId = CreateDraftMessage(binding, replyItem, "reply");

                    MessageRetrieval mr = new MessageRetrieval(mailbox);
                    // This is the folder SaveAttachment writes to for the same DOCGUID and
                    // mailbox. Files uploaded earlier in the compose session therefore become the
                    // outgoing attachments.
                    string shortcutFolder = mr.PrepareUploadedAttachmentStructure(originalMessage.DOCGUID, mailbox);
                    // Only files directly in that folder are attached. Subfolders are ignored, and
                    // the order follows the file system's enumeration.
                    foreach (string attFile in Directory.EnumerateFiles(shortcutFolder, "*.*", SearchOption.TopDirectoryOnly))
                    {
                        // Each CreateAttachment call returns the root item id with its new change
                        // key. Carrying the latest pair forward keeps the next attachment and
                        // SendMessage pointed at the current version of the draft. A file that no
                        // longer exists yields an empty ItemIdType here.
                        replyItemId = CreateAttachment(binding, attFile, replyItemId);
                    }

                    // SendItem sends the draft and keeps a copy in Sent Items. An error response
                    // becomes an exception, which the catch below passes on.
                    SendMessage(binding, replyItemId);
                }
            }
            catch (Exception ex)
            {
                // Every failure in the sequence reaches the caller. A draft created before the
                // failure stays in Drafts.
                throw ex;
            }
        }

        /// <summary>
        /// Works like the no-body ForwardMessage but passes action "Reply", which CopyMessage maps
        /// to OWA's PreFormAction form.
        /// </summary>
        public virtual void ReplyMessage(string mailbox, string id)
        {
            CopyMessage(mailbox, id, "Reply", null);
        }

        /// <summary>
        /// Runs the same sequence as the six-argument ForwardMessage. The original is read, a reply
        /// draft is saved with the caller's recipients, HTML body and subject, the uploaded files
        /// are attached, and the draft is sent.
        /// </summary>
        public virtual void ReplyMessage(string mailbox, string id, string body, List<string> To, List<string> CC, string subject)
        {
            try
            {
                MailProps originalMessage = FillMailProps(mailbox, id);

                using (ExchangeServiceBinding binding = CreateESB(mailbox))
                {
                    ReplyToItemType replyItem = new ReplyToItemType();
                    replyItem.ReferenceItemId = originalMessage.ItemId;

                    replyItem.CcRecipients = SetRecipients(CC);
                    replyItem.ToRecipients = SetRecipients(To);

                    replyItem.Body = new ExchangeWebServices2k13.BodyType();
                    replyItem.Body.BodyType1 = BodyTypeType.HTML;
                    replyItem.Body.Value = body;
                    replyItem.Subject = subject;

                    ItemIdType replyItemId = new ItemIdType();
                    replyItemId = CreateDraftMessage(binding, replyItem, "reply");

                    MessageRetrieval mr = new MessageRetrieval(mailbox);
                    string shortcutFolder = mr.PrepareUploadedAttachmentStructure(originalMessage.DOCGUID, mailbox);
                    foreach (string attFile in Directory.EnumerateFiles(shortcutFolder, "*.*", SearchOption.TopDirectoryOnly))
                    {
                        replyItemId = CreateAttachment(binding, attFile, replyItemId);
                    }

                    SendMessage(binding, replyItemId);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Redirects to OWA with action "ReplyAll" for the restored copy of the archived message.
        /// </summary>
        public virtual void ReplyAllMessage(string mailbox, string id)
        {
            CopyMessage(mailbox, id, "ReplyAll", null);
        }

        /// <summary>
        /// Differs from ReplyMessage only in building a ReplyAllToItemType and passing "replyall".
        /// CreateDraftMessage casts by that action string, so the type and the string must match or
        /// the draft's item slot becomes null.
        /// </summary>
        public virtual void ReplyAllMessage(string mailbox, string id, string body, List<string> To, List<string> CC, string subject)
        {
            try
            {
                MailProps originalMessage = FillMailProps(mailbox, id);

                using (ExchangeServiceBinding binding = CreateESB(mailbox))
                {
                    ReplyAllToItemType replyItem = new ReplyAllToItemType();
                    replyItem.ReferenceItemId = originalMessage.ItemId;

                    replyItem.CcRecipients = SetRecipients(CC);
                    replyItem.ToRecipients = SetRecipients(To);

                    replyItem.Body = new ExchangeWebServices2k13.BodyType();
                    replyItem.Body.BodyType1 = BodyTypeType.HTML;
                    replyItem.Body.Value = body;
                    replyItem.Subject = subject;

                    ItemIdType replyItemId = new ItemIdType();
                    replyItemId = CreateDraftMessage(binding, replyItem, "replyall");

                    MessageRetrieval mr = new MessageRetrieval(mailbox);
                    string shortcutFolder = mr.PrepareUploadedAttachmentStructure(originalMessage.DOCGUID, mailbox);
                    foreach (string attFile in Directory.EnumerateFiles(shortcutFolder, "*.*", SearchOption.TopDirectoryOnly))
                    {
                        replyItemId = CreateAttachment(binding, attFile, replyItemId);
                    }

                    SendMessage(binding, replyItemId);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs CopyMessage with doNotRedirect true. Instead of redirecting, it returns the OWA URL
        /// for the restored draft copy, or null when any step failed.
        /// </summary>
        public virtual string OpenMessage(string mailbox, string id)
        {
            return CopyMessage(mailbox, id, "Open", null, true);
        }

        /// <summary>
        /// Returns the query part of a URL: everything after the first "?", or the whole string
        /// when there is none. For example, "page.aspx?a=1&amp;b=2" gives "a=1&amp;b=2", and
        /// "page.aspx?" gives an empty string.
        /// </summary>
        protected virtual string SnapDataURL(string url)
        {
            int pos = url.IndexOf("?");
            if (pos < 0) 
                return url;

            return url.Substring(pos + 1);
        }

        /// <summary>
        /// Builds a new binding for one mailbox; the caller owns it, and the callers here wrap it
        /// in using. Version, endpoint and credentials are read from Config on every call.
        /// Impersonation makes each request on the binding act as the given mailbox.
        /// </summary>
        public ExchangeServiceBinding CreateESB(string mailbox)
        {
            ExchangeServiceBinding esb = new ExchangeServiceBinding();
            esb.RequestServerVersionValue = new RequestServerVersion();
            esb.RequestServerVersionValue.Version = Config.GetInstance.ExchangeSPVersion;
            TraceWriter.Info(this, "CreateESB", "ExchangeSPVersion: " + esb.RequestServerVersionValue.Version);

            esb.Url = Config.GetInstance.ExchangeWS;

            // Only null selects the default credentials. An empty EWSDomain still takes the
            // explicit-credential branch, with an empty domain.
            if (Config.GetInstance.EWSDomain != null)
            {
                esb.Credentials = new NetworkCredential(Config.GetInstance.EWSUser,
                    Config.GetInstance.EWSPassword,
                    Config.GetInstance.EWSDomain);

                TraceWriter.Info(this, "CreateESB", "Using explicit credentials");
            }
            else
            {
                // Uses the Windows identity that the current thread runs under.
                esb.Credentials = CredentialCache.DefaultNetworkCredentials;
                esb.UseDefaultCredentials = true;
                TraceWriter.Info(this, "CreateESB", "Using implicit credentials");
            }

            ConnectingSIDType csd = new ConnectingSIDType();

            // The same mailbox string is sent either as a user principal name or as a primary SMTP
            // address. It must already be in the form the configuration expects, because no
            // conversion between the two happens here.
            if (Config.GetInstance.UsePrincipalName)
            {
                PrincipalNameType pnt = new PrincipalNameType();
                pnt.Value = mailbox;

                csd.Item = pnt;
                TraceWriter.Info(this, "CreateESB", "Prinicipal name: " + mailbox);
            }
            else
            {
                PrimarySmtpAddressType smtp = new PrimarySmtpAddressType();
                smtp.Value = mailbox;

                csd.Item = smtp;
                TraceWriter.Info(this, "CreateESB", "Primary SMTP address: " + mailbox);
            }

            // Setting ExchangeImpersonation adds the impersonation header to every request sent
            // through this binding.
            esb.ExchangeImpersonation = new ExchangeImpersonationType();
            esb.ExchangeImpersonation.ConnectingSID = csd;

            TraceWriter.Error(this, "CreateESB", "MailBox = " + mailbox);

            return esb;
        }

        /// <summary>
        /// Passes straight through to the archive service. Callers treat a null result as an
        /// unknown user.
        /// </summary>
        public MailboxIdentitification ResolveUser(string mailbox)
        {
            MailboxIdentitification x = exchangePAMWS.ResolveUserEx(mailbox);

            return x;
        }

        /// <summary>
        /// Archives one item. It resolves the mailbox, reads the parent folder's display name and
        /// the item's hex entry id, fills ArchiveInfoEx and calls exchangePAMWS.ArchiveEx. An empty
        /// or blank folderId returns ErrorCode -101 at once. An unresolved mailbox returns only
        /// ErrorText, with ErrorCode left unset. Exceptions are logged and the partly filled ret is
        /// returned.
        /// </summary>
        public ArchiveResultEx ArchiveEx(string mailbox, string folderId, string id, int retentionCategoryId)
        {
            ArchiveResultEx ret = new ArchiveResultEx();
            string entryId = string.Empty;
            string parentFolderName = string.Empty;

            if (folderId == null || folderId.Trim().Length == 0)
            {
                ret.ErrorCode = -101;
                ret.ErrorText = "Incorrect folder id, archive method can not continue";
                return ret;
            }

            try
            {
                MailboxIdentitification mi = ResolveUser(mailbox);
                if (mi == null)
                {
                    TraceWriter.Error(this, "ServiceBase.ArchiveEx", string.Format("Unable to identify user: '{0}'", mailbox));
                    ret.ErrorText = string.Format("Unable to identify user: '{0}'", mailbox);
                    return ret;
                }

                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    // getParentFolderName takes the EWS folder id and returns the folder's display
                    // name, or null on an error response.
                    parentFolderName = getParentFolderName(esb, mailbox, folderId);
                    // ConvertFormatToFormat returns an empty string when the conversion fails, and
                    // that empty value sends the code into the public-folder branch below.
                    entryId = ConvertFormatToFormat(IdFormatType.EwsId, IdFormatType.HexEntryId, id, mailbox, esb);
                }

                // fill parameters
                ArchiveInfoEx params1 = new ArchiveInfoEx();
                // Action, ExtraInfo and STOREID are fixed defaults. MBXID comes from the resolved
                // mailbox, and ParentFolder is the display name, which the public-folder branch
                // may replace with a path.
                params1.Action = 0;
                params1.ENTRYID = entryId;

                ExtraArchiveInfoEx extraInfo = new ExtraArchiveInfoEx();
                extraInfo.Flags = 0;
                extraInfo.Value = 0;
                extraInfo.StringValue = string.Empty;
                params1.ExtraInfo = extraInfo;
                params1.MBXID = mi.MBXID;
                params1.ParentFolder = parentFolderName;

                params1.STOREID = string.Empty;

                HSMInfoEx hsmInfo = new HSMInfoEx();
                hsmInfo.RetentionCategoryID = retentionCategoryId;
                params1.HSMINFO = hsmInfo;

                // An empty entry id means the mailbox conversion did not find the item, so it is
                // handled as a public-folder item. Its folder is looked up in the full
                // public-folder tree. The entry id then becomes the folder's source key, followed
                // by the "===<DELIM>" marker and the item's source key.
                if (entryId == null || entryId.Trim().Length == 0)
                {
                    using (ExchangeServiceBinding esb = CreateESB(mailbox))
                    {
                        // GetPathForPublicFolder rebuilds the whole public-folder tree with one
                        // FindFolder per folder. It returns null when no folder has this EWS id; a
                        // null here throws on the next line, and the outer catch logs it.
                        EWSFolder pfFolder = GetPathForPublicFolder(esb, mailbox, folderId);
                        string sKey = GetSourceKeyForItem(esb, id);
                        // Paths from RecursivePathSolver start with "/", which Substring(1)
                        // removes. For example, "/Projects/Archive" becomes "Projects/Archive".
                        if (pfFolder.FolderPath != null) params1.ParentFolder = pfFolder.FolderPath.Substring(1);
                        // ENTRYID is replaced only when both source keys are known. Otherwise it
                        // stays empty and only the flags change.
                        if (sKey != null && pfFolder.sourceKey != null)
                            params1.ENTRYID = pfFolder.sourceKey + "===<DELIM>" + sKey;
                    }

                    // The flag bits are added as 32 + 16 + 128 + 1, giving 177. They are set for
                    // every item that takes this branch.
                    params1.Flags = 32 + 16 + 128 + 1;
                }

                // The service result replaces ret entirely, so any ErrorCode or ErrorText now
                // comes from the archive side.
                ret = exchangePAMWS.ArchiveEx(params1);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Archive", ex);
            }
            return ret;
        }

        /// <summary>
        /// Lowest-level restore, where the other Restore overloads end. It fills RestoreInfo and
        /// calls exchangePAMWS.Restore, returning its string. Old versions and the shortcut are
        /// always flagged for deletion. Any exception is logged with the document, mailbox and
        /// mailbox id, and becomes the string "Error".
        /// </summary>
        public string Restore(string mailbox, int mbxId, string hexEntryId, string docGUID, string itemEntryId, bool deleteFromArchive)
        {
            string result = string.Empty;

            try
            {
                RestoreInfo ri = new RestoreInfo();
                ri.CurrentUser = mailbox;
                ri.DeleteFromArchive = deleteFromArchive;
                ri.DeleteOldVersions = true;
                ri.DeleteShortcut = true;
                ri.DOCID = docGUID;
                ri.EntryId = itemEntryId;
                ri.FolderId = hexEntryId;
                ri.MBXID = mbxId;
                // Negative mailbox ids select store type 1 and all other ids select 0. For
                // example, -3 gives 1, while 0 or 42 give 0. The folder-id overload below passes a
                // row's negative D.MBXID through unchanged to reach the first case.
                ri.StoreType = mbxId < 0 ? 1 : 0;
                ri.Version = 0;

                result = exchangePAMWS.Restore(ri);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Restore",
                    string.Format("Restore failed for docGUID: {0} in mailbox: {1} [MbxId: {2}] with error: {3}",
                    docGUID, mailbox, mbxId.ToString(), ex));

                result = "Error";
            }

            return result;
        }

        /// <summary>
        /// Restores by document GUID. When docguid is empty, it is read from the shortcut's DOCID
        /// property together with the parent folder. Each matching row from GetItemsInfo is then
        /// restored unless its LOCKDOCUMENT value is nonzero. Returns the last row's outcome, or an
        /// empty string when no row matched or the item could not be opened. Returns "Error" for an
        /// unresolved user, a legal hold or an exception.
        /// </summary>
        public string Restore(string mailbox, string folderId, string id, string docguid, bool deleteFromArchive)
        {
            string result = string.Empty;

            string prFolder = string.Empty;
            string entryIdValue = string.Empty;

            try
            {
                MailboxIdentitification mi = ResolveUser(mailbox);
                if (mi == null)
                {
                    TraceWriter.Error(this, "ServiceBase.Restore", string.Format("Unable to identify user: '{0}'", mailbox));
                    result = "Error";
                    return result;
                }

                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    if (String.IsNullOrEmpty(docguid))
                    {
                        ItemType mail = OpenMessage(mailbox, id, false);
                        if (mail == null)
                        {
                            return result;
                        }
                        // Index 0 is DOCID because OpenMessage requests that property first. A
                        // shortcut without it throws here, and the method returns "Error".
                        docguid = (string)mail.ExtendedProperty[0].Item;
                        prFolder = mail.ParentFolderId.Id;
                    }

                    // The parent folder's EWS id becomes a hex entry id for the restore target. A
                    // failed conversion gives an empty string.
                    entryIdValue = ConvertFormatToFormat(IdFormatType.EwsId, IdFormatType.HexEntryId, prFolder, mailbox, esb);

                    // select item type from IndexDatabase and 
                    // select mbx type from MBX table
                    List<string> lstDocId = new List<string>();
                    // The lookup uses the single GUID and asks for four columns. The code below
                    // reads them back by the same strings, including "D.MBXID".
                    lstDocId.Add(docguid);
                    List<string> columns = new List<string>();
                    columns.Add("LOCKDOCUMENT");
                    columns.Add("DOCGUID");
                    columns.Add("D.MBXID");
                    columns.Add("ENTRYID");

                    // Each returned row is restored in turn and overwrites result, so with several
                    // rows only the last outcome is returned.
                    using (DataTable tbl = ServiceFactory.Instance.GetItemsInfo(lstDocId, columns))
                    {
                        foreach (DataRow dr in tbl.Rows)
                        {
                            int LOCKDOCUMENT = 0;
                            // A missing or non-numeric LOCKDOCUMENT parses as 0 and is treated as
                            // unlocked.
                            int.TryParse(dr["LOCKDOCUMENT"].ToString(), out LOCKDOCUMENT);

                            string sDocGUID = dr["DOCGUID"].ToString();

                            int mbxType = 0;
                            int.TryParse(dr["D.MBXID"].ToString(), out mbxType);

                            if (LOCKDOCUMENT == 0)
                            {
                                string folderEntryID = string.Empty;

                                // A negative mailbox id marks a public-folder document. The target
                                // folder is converted with the public-folder variant, and the
                                // row's own ENTRYID is passed as the item entry id. For mailbox
                                // rows folderEntryID stays empty.
                                if (mbxType < 0)
                                {
                                    entryIdValue = ConvertFormatToFormatFolderPublic(IdFormatType.EwsId, IdFormatType.HexEntryId, prFolder, esb);
                                    folderEntryID = dr["ENTRYID"].ToString();
                                }

                                // The row's negative id is kept so that the core Restore picks
                                // store type 1. For mailbox rows the resolved user's MBXID is
                                // passed, not the row's value.
                                result = Restore(mailbox, ((mbxType < 0) ? mbxType : mi.MBXID), entryIdValue, sDocGUID, folderEntryID, deleteFromArchive);
                            }
                            else
                            {
                                TraceWriter.Error(this, "Restore", "Item has Legal hold flag set. Restore is not possible.");
                                result = "Error";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Restore", ex);
                result = "Error";
            }

            return result;
        }

        /// <summary>
        /// Restores an item given by hex entry id. It converts the id to an EWS id, opens the item
        /// to find its parent folder, converts that folder to a hex entry id, and calls the core
        /// Restore with the resolved mailbox id and no item entry id. An item that cannot be
        /// opened, an empty folder id or an unresolved user ends with an empty string or "Error",
        /// without calling the archive.
        /// </summary>
        public string Restore(string mailbox, string itemEntryId, string docGUID, bool deleteFromArchive)
        {
            string result = string.Empty;

            string prFolder = string.Empty;
            string entryIdValue = string.Empty;

            try
            {
                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    string ewsItemId = ConvertFormatToFormat(IdFormatType.HexEntryId, IdFormatType.EwsId, itemEntryId, mailbox, esb);
                    ItemType mail = OpenMessage(mailbox, ewsItemId, false);
                    if (mail == null)
                    {
                        return result;
                    }
                    prFolder = mail.ParentFolderId.Id;
                    if (!string.IsNullOrEmpty(prFolder))
                        entryIdValue = ConvertFormatToFormat(IdFormatType.EwsId, IdFormatType.HexEntryId, prFolder, mailbox, esb);
                    else
                    {
                        TraceWriter.Error(this, "Restore", "Unable to determine folderId for item docGUID: " + docGUID);
                        result = "Error";
                    }
                }

                // Skipped whenever the folder id could not be found, so result keeps the "Error"
                // or empty string set above.
                if (!string.IsNullOrEmpty(entryIdValue))
                {
                    MailboxIdentitification mi = ResolveUser(mailbox);
                    if (mi != null)
                    {
                        result = Restore(mailbox, mi.MBXID, entryIdValue, docGUID, string.Empty, deleteFromArchive);
                    }
                    else
                    {
                        TraceWriter.Error(this, "Restore", string.Format("Unable to identify user: {0}", mailbox));
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Restore", ex);
                result = "Error";
            }

            return result;
        }

        /// <summary>
        /// Restores a document by its sequence id into a folder of a mailbox through RestoreAW.
        /// Action 1, no shortcut and no public store are fixed values. The sequence id is sent as
        /// its decimal string, so 1234567 becomes "1234567". Exceptions become "Error".
        /// </summary>
        public string RestoreTo(int mbxId, string folderId, long docSEQId, bool deleteFromArchive)
        {
            string result = string.Empty;

            try
            {
                ExpRestoreStruct res = new ExpRestoreStruct();
                res.Action = 1;
                res.DeleteFromArchive = deleteFromArchive ? 1 : 0;
                res.DOCID = docSEQId.ToString();
                res.EntryID = "";
                res.ExtraInfo = new ArchiveExtraInfo();
                res.ExtraInfo.TemplateID = 0;
                res.FolderID = folderId;
                res.IsPublic = 0;
                res.LeaveShortcut = 0;

                res.MBXID = mbxId;
                res.RetentionTime = 0;
                res.Version = 0;

                result = exchangePAMWS.RestoreAW(res);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "RestoreAW", ex);
                result = "Error";
            }
            return result;
        }

        /// <summary>
        /// Converts one public-folder id between formats, with one source id per request. A success
        /// sets the result. An error response is only written to the console, and an exception is
        /// logged; both leave an empty string as the failure value.
        /// </summary>
        public string ConvertFormatToFormatFolderPublic(IdFormatType sourceFormat, IdFormatType destinationFormat, string idPublicFolder, ExchangeServiceBinding esb)
        {
            string result = string.Empty;

            ConvertIdType request = new ConvertIdType();
            request.SourceIds = new AlternatePublicFolderIdType[1];
            request.SourceIds[0] = new AlternatePublicFolderIdType();
            request.SourceIds[0].Format = sourceFormat;
            ((AlternatePublicFolderIdType)request.SourceIds[0]).FolderId = idPublicFolder;
            request.DestinationFormat = destinationFormat;

            try
            {
                foreach (ConvertIdResponseMessageType rti in esb.ConvertId(request).ResponseMessages.Items)
                {
                    if (rti.ResponseClass == ResponseClassType.Success)
                        result = ((AlternatePublicFolderIdType)rti.AlternateId).FolderId.ToString();
                    else if (rti.ResponseClass == ResponseClassType.Error)
                        Console.WriteLine("Error: " + rti.MessageText);
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Archive", ex);
            }
            return result;
        }

        /// <summary>
        /// Mailbox version of the public-folder conversion, with the id tied to the given mailbox.
        /// Callers check for an empty-string result to detect failure; ArchiveEx uses that check to
        /// choose its public-folder branch.
        /// </summary>
        public string ConvertFormatToFormat(IdFormatType sourceFormat, IdFormatType destinationFormat, string idToConvert, string mailbox, ExchangeServiceBinding esb)
        {
            string result = string.Empty;

            ConvertIdType request = new ConvertIdType();
            request.SourceIds = new AlternateIdType[1];
            request.SourceIds[0] = new AlternateIdType();
            request.SourceIds[0].Format = sourceFormat;
            ((AlternateIdType)request.SourceIds[0]).Id = idToConvert;
            ((AlternateIdType)request.SourceIds[0]).Mailbox = mailbox;
            request.DestinationFormat = destinationFormat;

            try
            {
                foreach (ConvertIdResponseMessageType rti in esb.ConvertId(request).ResponseMessages.Items)
                {
                    if (rti.ResponseClass == ResponseClassType.Success)
                        result = ((AlternateIdType)rti.AlternateId).Id.ToString();
                    else if (rti.ResponseClass == ResponseClassType.Error)
                        Console.WriteLine("Error: " + rti.MessageText);
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Archive", ex);
            }
            return result;
        }

        /// <summary>
        /// Stores an uploaded stream in the upload folder for the shortcut's DOCGUID, so that later
        /// reply or forward calls attach it, and returns the full path. Early failures are returned
        /// as message text instead of being thrown, so a caller must tell a path apart from these
        /// messages. Exceptions are logged and rethrown.
        /// </summary>
        public string SaveAttachment(string mailbox, string id, string attachmentFullPath, Stream attStream)
        {
            StringBuilder attachmentPath1 = new StringBuilder();
            try
            {
                ItemType mail = OpenMessage(mailbox, id, false);
                if (mail == null)
                {
                    return "Cannot read message";
                }
                // DOCID is read by position from index 0, so an item without extended properties
                // is refused as an invalid shortcut.
                if (mail.ExtendedProperty == null || mail.ExtendedProperty.Length < 1)
                {
                    return "The shortcut is invalid";
                }
                MailProps mailprops = new MailProps();
                mailprops.DOCGUID = (string)mail.ExtendedProperty[0].Item;

                MessageRetrieval messageRecall = new MessageRetrieval(mailbox);
                string messageDownloadDirectory = messageRecall.PrepareUploadedAttachmentStructure(mailprops.DOCGUID,mailbox);
                if (string.IsNullOrEmpty(messageDownloadDirectory))
                {
                    return "Failed to create temporary folder on the server.";
                }

                attachmentPath1.Append(messageDownloadDirectory);
                // The two-character "C_" prefix is part of the contract with CreateAttachment,
                // which drops exactly two characters with Substring(2) before decoding the name.
                attachmentPath1.Append("C_");

                // Only the base name is encoded with EncodeUtil.HideString, and the extension is
                // appended unchanged. The stored file keeps its type, and CreateAttachment can
                // reverse the name with UnHideString.
                attachmentPath1.Append(EncodeUtil.HideString(Path.GetFileNameWithoutExtension(attachmentFullPath), HttpContext.Current.Server));
                attachmentPath1.Append(Path.GetExtension(attachmentFullPath));

                // Disposing the BinaryReader also closes attStream, so the caller cannot reuse the
                // stream afterwards. FileMode.Create overwrites an earlier upload with the same
                // encoded name.
                using (var oReader = new BinaryReader(attStream))
                using (var oWriter = new BinaryWriter(File.Open(attachmentPath1.ToString(), FileMode.Create, FileAccess.Write)))
                {
                    long iLength = 0;
                    byte[] buf;

                    // Copies in 32768-byte blocks until a read returns fewer bytes. A 70000-byte
                    // stream reads 32768, 32768 and 4464 bytes. A stream of exactly 65536 bytes
                    // needs a third read that returns 0 bytes and writes nothing.
                    do
                    {
                        buf = oReader.ReadBytes(32768);
                        oWriter.Write(buf);
                        iLength += buf.Length;
                    } while (buf.Length == 32768);
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "SaveAttachment", ex);
                throw ex;
            }
            return attachmentPath1.ToString();
        }

        /// <summary>
        /// Computes the same path as SaveAttachment but writes no file. Failures throw inside the
        /// try and are logged, and the method then returns whatever was appended so far. That is an
        /// empty string for every check made before the directory is added.
        /// </summary>
        public string SaveAttachmentPath(string mailbox, string id, string fileName)
        {
            StringBuilder ret1 = new StringBuilder();
            try
            {
                ItemType mail = OpenMessage(mailbox, id, false);
                if (mail == null)
                {
                    throw new Exception("Cannot read message");
                }
                if (mail.ExtendedProperty == null || mail.ExtendedProperty.Length < 1)
                {
                    throw new Exception("The shortcut is invalid");
                }
                MailProps mailprops = new MailProps();
                mailprops.DOCGUID = (string)mail.ExtendedProperty[0].Item;

                MessageRetrieval messageRecall = new MessageRetrieval(mailbox);
                string messageDownloadDirectory = messageRecall.PrepareUploadedAttachmentStructure(mailprops.DOCGUID, mailbox);
                if (string.IsNullOrEmpty(messageDownloadDirectory))
                {
                    throw new Exception("Failed to create temporary upload folder on the server");
                }

                ret1.Append(messageDownloadDirectory);
                ret1.Append("C_");

                ret1.Append(EncodeUtil.HideString(Path.GetFileNameWithoutExtension(fileName), HttpContext.Current.Server));
                ret1.Append(Path.GetExtension(fileName));
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "SaveAttachmentPath", ex);
            }
            return ret1.ToString();
        }

        /// <summary>
        /// Deletes one file by full path and returns that path. A missing file is not an error; I/O
        /// or permission errors are logged and rethrown.
        /// </summary>
        public string DeleteAttachment(string attachmentFullPath)
        {
            try
            {
                if (File.Exists(attachmentFullPath))
                {
                    File.Delete(attachmentFullPath);
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "DeleteAttachment", ex);
                throw ex;
            }
            return attachmentFullPath;
        }

        /// <summary>
        /// Removes the whole upload folder for a document, including every file saved for it.
        /// Errors are only logged, so the caller does not learn that the cleanup failed.
        /// </summary>
        public void DeleteUploadedAttachments(string mailbox, string docGuid)
        {
            try
            {
                MessageRetrieval messageRecall = new MessageRetrieval(mailbox);
                string messageDownloadDirectory = messageRecall.PrepareUploadedAttachmentStructure(docGuid, mailbox);
                if (Directory.Exists(messageDownloadDirectory))
                {
                    Directory.Delete(messageDownloadDirectory, true);
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "DeleteAttachments", ex);
            }
        }

        /// <summary>
        /// Removes an archived document. It converts the OWA id to an entry id, reads DOCID from
        /// the shortcut and calls DeleteFromArchive. MBXID is passed as 2 and StoreType as 0, and
        /// the URL is built from the mailbox's user name, an Inbox path segment and the entry id.
        /// Returns the service string, an empty string when the item could not be opened, or
        /// "Error".
        /// </summary>
        public string Delete(string mailbox, string folderId, string id, bool deleteFromArchive)
        {
            string deleteStringResult = string.Empty;

            try
            {
                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    // ConvertOWAIDToEntryID returns null when no id came back, and
                    // EncodeUtil.ConvertFromBase64 receives that value as it is.
                    string entryId = EncodeUtil.ConvertFromBase64(ConvertOWAIDToEntryID(esb, id, mailbox));

                    ItemType mail = OpenMessage(mailbox, id, false);
                    if (mail == null)
                    {
                        return deleteStringResult;
                    }
                    // Index 0 is the DOCID property, which OpenMessage requests first.
                    string docID = (string)mail.ExtendedProperty[0].Item;

                    deleteStringResult = exchangePAMWS.DeleteFromArchive(new DeleteInfo()
                    {
                        CurrentUser = mailbox,
                        DeleteFromArchive = deleteFromArchive,
                        DeleteOldVersions = false,
                        DOCID = docID,
                        EntryId = entryId,
                        FolderId = folderId,
                        MBXID = 2,
                        StoreType = 0,
                        URL = "http://localhost/exchange/" + MailboxUtil.GetUserNameFromMailbox(mailbox) + "/Inbox/" + entryId
                    });
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Archive", ex);
                deleteStringResult = "Error";
            }
            return deleteStringResult;
        }

        /// <summary>
        /// Runs a full-text search over the resolved mailbox only, capped at 1000 results. Returns
        /// the service's XML, an empty string when the mailbox cannot be resolved, and "Error" on
        /// an exception. FulltextSearch below returns an empty string on failure instead.
        /// </summary>
        public string Search(string mailbox, string searchedText)
        {
            string xml = string.Empty;

            try
            {
                MailboxIdentitification mi = ResolveUser(mailbox);
                if (mi == null)
                    return xml;

                FulltextSearchInfoEx fti = new FulltextSearchInfoEx()
                {
                    AdditionalMBXIDs = new MailboxToSearch[0],
                    ExtraParams = new ExtraParam[0],
                    ResultCount = 1000,
                    AdditionalSearchParams = string.Empty,
                    MBXID = mi.MBXID,
                    Query = searchedText
                };

                xml = exchangePAMWS.AWFulltextSearch(fti);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Search", ex);
                xml = "Error";
            }
            return xml;
        }

        /// <summary>
        /// These wrappers fix the source and target formats for ConvertOWAID and share its rules.
        /// OUM-prefixed ids are trimmed, PSI-prefixed ids use the public-folder request, and null
        /// means the id was not converted.
        /// </summary>
        protected string ConvertOWAIDToWebServiceID(ExchangeServiceBinding esb, string id, string mailbox)
        {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.OwaId, IdFormatType.EwsId);
        }

        protected string ConvertOWAIDToEntryID(ExchangeServiceBinding esb, string id, string mailbox)
        {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.OwaId, IdFormatType.EntryId);
        }

        private string ConvertOWAIDToHexEntryID(ExchangeServiceBinding esb, string id, string mailbox)
        {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.OwaId, IdFormatType.HexEntryId);
        }

        protected string ConvertHexEntryIDToOWAID(ExchangeServiceBinding esb, string id, string mailbox)
        {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.HexEntryId, IdFormatType.OwaId);
        }

        protected string ConvertHexEntryIDToEWSID(ExchangeServiceBinding esb, string id, string mailbox)
        {
            return ConvertOWAID(esb, id, mailbox, IdFormatType.HexEntryId, IdFormatType.EwsId);
        }

        /// <summary>
        /// Converts one id through EWS ConvertId and returns the first converted value. It returns
        /// null when nothing converted or when any step threw; the exception is logged.
        /// </summary>
        protected string ConvertOWAID(ExchangeServiceBinding esb, string id, string mailbox, IdFormatType srcFormat, IdFormatType destFormat)
        {
            try
            {
                // if OUM = true we have the string 'OUM.' at the beginning of the message's id. 
                // If we remove this part of the id and convert the id to EntryId, Hex or EWS Id
                // there is succefull conversion. Otherwise if we leave 'OUM.' at the beggining there is a format mismatch
                if (id.StartsWith("OUM."))
                {
                    // Replace removes every "OUM." occurrence, then the id is cut at the first
                    // remaining dot. For example, "OUM.ABC123.456" becomes "ABC123.456" and then
                    // "ABC123". An id with no dot after the prefix makes Substring throw, and the
                    // catch turns that into a null result.
                    id = id.Replace("OUM.", string.Empty);
                    var indexOfFirsrDot = id.IndexOf(".");
                    TraceWriter.Info(this, "ConvertOWAID", "Index of the first dot is = " + indexOfFirsrDot);
                    id = id.Substring(0, indexOfFirsrDot);
                }

                TraceWriter.Info(this, "ConvertOWAID", "Converting ID " + id);
                // Ids starting with "PSI." are sent as public-folder item ids instead of mailbox
                // ids.
                bool bPublicFolder = id.StartsWith("PSI.");

                ConvertIdType request = new ConvertIdType();
                if (bPublicFolder)
                {
                    request.SourceIds = new AlternatePublicFolderItemIdType[1];
                    request.SourceIds[0] = new AlternatePublicFolderItemIdType()
                    {
                        ItemId = HttpContext.Current.Server.UrlEncode(id),
                        FolderId = "aaaaa"
                    };
                }
                else
                {
                    request.SourceIds = new AlternateIdType[1];
                    request.SourceIds[0] = new AlternateIdType()
                    {
                        Id = HttpContext.Current.Server.UrlEncode(id),
                        Mailbox = mailbox
                    };
                }
                // The id is URL-encoded through the current HttpContext before it is sent, so this
                // method needs a live HTTP request.
                request.SourceIds[0].Format = srcFormat;
                request.DestinationFormat = destFormat;
                // Each response's code and text are traced, and the first usable converted id is
                // returned.
                foreach (ResponseMessageType rti in esb.ConvertId(request).ResponseMessages.Items)
                {
                    TraceWriter.Info(this, "ConvertOWAID", "ResponseCode = " + rti.ResponseCode);
                    TraceWriter.Info(this, "ConvertOWAID", "Response = " + rti.MessageText);

                    var converted = rti as ConvertIdResponseMessageType;
                    // For public-folder ids, a response without a public-folder item id is skipped
                    // and the next one is tried.
                    if (bPublicFolder)
                    {
                        var newVal = converted.AlternateId as AlternatePublicFolderItemIdType;
                        if (newVal != null)
                        {
                            return newVal.ItemId;
                        }
                        continue;
                    }

                    var newValN = converted.AlternateId as AlternateIdType;
                    TraceWriter.Info(this, "ConvertOWAID", "Converted ID " + newValN.Id);
                    if (newValN != null)
                    {
                        return newValN.Id;
                    }
                }
                TraceWriter.Info(this, "ConvertOWAID", "ID not converted");
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "ConvertOWAID", ex);
            }

            return null;
        }

        // This method throws an exception if EWS fails
        private ItemType OpenMessage(string mailbox, string id, bool getBasicInfo)
        {
            // Fetches one item by EWS id through a new binding and returns the first successful
            // item. With getBasicInfo false, the shape adds the two extended properties plus
            // sender, from, subject, parent folder, sent date, class, categories and body; with
            // true, it asks for AllProperties. A null id, an error response or an EWS fault
            // throws. Null is returned only when the response holds no messages.
            try
            {
                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    TraceWriter.Info(this, "OpenMessage", "mailbox = " + mailbox);

                    var ewsId = id;
                    // The id is used as given, without conversion, so callers must pass an EWS id.
                    // Only null is rejected.
                    if (ewsId == null)
                    {
                        throw new Exception("Failed to convert OWA identifier to EWS identifier");    
                    }

                    GetItemType request = new GetItemType();
                    ItemIdType[] itemIdArray = new ItemIdType[1];
                    itemIdArray[0] = new ItemIdType();
                    itemIdArray[0].Id = ewsId;
                    request.ItemIds = itemIdArray;

                    ItemResponseShapeType irst = new ItemResponseShapeType();
                    // IdOnly plus the listed fields keeps the response small. With getBasicInfo
                    // true, the item's own properties are fetched without the extended properties,
                    // so callers must not read those.
                    irst.BaseShape = DefaultShapeNamesType.IdOnly;
                    if (!getBasicInfo)
                    {
                        PathToExtendedFieldType extPropDocid = new PathToExtendedFieldType();
                        PathToExtendedFieldType EXTPROPMessageType = new PathToExtendedFieldType();
                        PathToUnindexedFieldType messageSender = new PathToUnindexedFieldType();
                        PathToUnindexedFieldType messageFrom = new PathToUnindexedFieldType();
                        PathToUnindexedFieldType subject = new PathToUnindexedFieldType();
                        PathToUnindexedFieldType parentFolderID = new PathToUnindexedFieldType();
                        PathToUnindexedFieldType dateSent = new PathToUnindexedFieldType();
                        PathToUnindexedFieldType itemClass = new PathToUnindexedFieldType();
                        PathToUnindexedFieldType categories = new PathToUnindexedFieldType();
                        PathToUnindexedFieldType body = new PathToUnindexedFieldType();

                        extPropDocid.DistinguishedPropertySetIdSpecified = true;
                        extPropDocid.DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings;
                        extPropDocid.PropertyType = MapiPropertyTypeType.String;
                        extPropDocid.PropertyName = "DOCID";

                        EXTPROPMessageType.DistinguishedPropertySetIdSpecified = true;
                        EXTPROPMessageType.DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings;
                        EXTPROPMessageType.PropertyType = MapiPropertyTypeType.Integer;
                        EXTPROPMessageType.PropertyName = "NorneniaSaveType";

                        messageFrom.FieldURI = UnindexedFieldURIType.messageFrom;
                        messageSender.FieldURI = UnindexedFieldURIType.messageSender;
                        subject.FieldURI = UnindexedFieldURIType.itemSubject;
                        parentFolderID.FieldURI = UnindexedFieldURIType.itemParentFolderId;
                        dateSent.FieldURI = UnindexedFieldURIType.itemDateTimeSent;
                        itemClass.FieldURI = UnindexedFieldURIType.itemItemClass;
                        categories.FieldURI = UnindexedFieldURIType.itemCategories;
                        body.FieldURI = UnindexedFieldURIType.itemBody;

                        // The DOCID property must stay first and NorneniaSaveType second. Callers index
                        // ExtendedProperty[0] and [1] positionally, and EWS returns only the
                        // properties the item actually has, so a shortcut lacking DOCID shifts or
                        // empties the array.
                        irst.AdditionalProperties = new BasePathToElementType[] { extPropDocid, EXTPROPMessageType,
                            messageFrom, messageSender, subject, parentFolderID, dateSent, itemClass, categories, body };
                    }
                    else
                    {
                        // Replaces the IdOnly shape set above, so the basic request returns the
                        // item's standard property set.
                        irst.BaseShape = DefaultShapeNamesType.AllProperties;
                    }
                    request.ItemShape = irst;

                    try
                    {
                        // The loop returns or throws on its first response, so with one requested
                        // id only that response matters.
                        var allResponses = esb.GetItem(request).ResponseMessages.Items;
                        foreach (ItemInfoResponseMessageType irmt in allResponses)
                        {
                            if (irmt.ResponseClass == ResponseClassType.Success)
                            {
                                TraceWriter.Info(this, "OpenMessage", "Item found");
                                ItemType it = irmt.Items.Items[0];
                                TraceWriter.Info(this, "OpenMessage", "Item found: " + it.Subject);
                                return it;
                            }
                            TraceWriter.Info(this, "OpenMessage", "Error received: " + irmt.MessageText);
                            throw new Exception(irmt.MessageText);
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceWriter.Error(this, "OpenMessage >> GetItem", ex);
                        // The failure is logged here and again by the outer catch. It is then
                        // rethrown wrapped as "EWS failed", with the original as the inner
                        // exception.
                        throw new Exception("EWS failed", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "OpenMessage", ex);
                throw;
            }

            // Reached only when GetItem returns an empty response list.
            return null;
        }

        /// <summary>
        /// Reads the 0x65E0 extended property of an item through the caller's binding. Returns the
        /// first extended property value as text, or an empty string when the item has none. An
        /// error response throws with the EWS message.
        /// </summary>
        public string GetSourceKeyForItem(ExchangeServiceBinding esb, string mailId)
        {
            string srcKey = "";

            GetItemType request = new GetItemType();
            request.ItemIds = new ItemIdType[1];
            request.ItemIds[0] = new ItemIdType() { Id = mailId };

            ItemResponseShapeType irst = new ItemResponseShapeType() { BaseShape = DefaultShapeNamesType.AllProperties };
            irst.AdditionalProperties = new BasePathToElementType[1] { 
                new PathToExtendedFieldType() { PropertyTag = "0x65E0", PropertyType = MapiPropertyTypeType.Binary } 
            };

            request.ItemShape = irst;

            GetItemResponseType allResponses = esb.GetItem(request);

            // Only the first response is checked, which matches the single requested id.
            if (allResponses.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Error)
            {
                throw new Exception("Error: " + allResponses.ResponseMessages.Items[0].MessageText);
            }

            ItemInfoResponseMessageType irmt = allResponses.ResponseMessages.Items[0] as ItemInfoResponseMessageType;

            if (irmt != null && irmt.Items.Items[0].ExtendedProperty != null)
            {
                if (irmt.Items.Items[0].HasAttachments)
                {
                    irmt.Items.Items[0].Attachments.Count();
                }

                ExtendedPropertyType[] extProps = irmt.Items.Items[0].ExtendedProperty;

                string ss = irmt.Items.Items[0].ItemId.Id;
                if (extProps.Count() > 0)
                {
                    srcKey = extProps[0].Item.ToString();
                }
            }

            return srcKey;
        }

        /// <summary>
        /// One public folder as read by the FindFolder calls below. EntryId and ParentEntryId hold
        /// the string form of the 0x0FFF and 0x0E09 values and are compared as strings to link a
        /// folder to its parent. FolderPath stays null until GetPublicFolders runs
        /// RecursivePathSolver.
        /// </summary>
        public class EWSFolder
        {
            public string EwsId; // for tree building
            public string FolderType;
            public string FolderName;
            public string FolderPath; // for folder handling
            public string EntryId; // for EWS indexing
            public string ParentEntryId; // for tree building
            public string sourceKey;
        }

        /// <summary>
        /// Searches by EWS id through the full tree, which GetPublicFolders rebuilds on every call.
        /// Each lookup therefore costs one FindFolder request per folder. Returns null when no
        /// folder matches.
        /// </summary>
        public EWSFolder GetPathForPublicFolder(ExchangeServiceBinding esb, string mailbox, string ewsId)
        {
            List<EWSFolder> lstEWSFolders = GetPublicFolders(esb, mailbox);

            foreach (var folder in lstEWSFolders)
            {
                if (folder.EwsId == ewsId)
                {
                    return folder;  
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a path by prepending "/" and the folder's name, then moving to the parent whose
        /// EntryId equals ParentEntryId. For folder B under A, where A's parent is not in the list,
        /// path goes from "/B" to "/A/B" and stops. The caller must start with an empty path.
        /// </summary>
        public void RecursivePathSolver(EWSFolder it, ref List<EWSFolder> folders, ref string path)
        {
            path = "/" + it.FolderName + path;

            if (it.ParentEntryId != null)
            {
                var parentFolder = folders.Where(t => t.EntryId == it.ParentEntryId).FirstOrDefault();
                if (parentFolder != null)
                {
                    RecursivePathSolver(parentFolder, ref folders, ref path);
                }
            }
        }

        /// <summary>
        /// Walks the tree depth-first below one folder. A shallow FindFolder lists the children
        /// with five extended properties. Each child's subtree is added before the children
        /// themselves, so a branch appears with its deepest folders first. Results are collected in
        /// folders, and nothing is returned.
        /// </summary>
        private void GetPublicFoldersRecursive(ref List<EWSFolder> folders, EWSFolder parentFolder, ref ExchangeServiceBinding esb)
        {
            List<EWSFolder> theFolders = new List<EWSFolder>();

            var request = new FindFolderType()
            {
                Traversal = FolderQueryTraversalType.Shallow,
                FolderShape = new FolderResponseShapeType()
                {
                    BaseShape = DefaultShapeNamesType.IdOnly,
                    AdditionalProperties = new BasePathToElementType[5] 
                    {
                        new PathToExtendedFieldType() { PropertyTag = "0x3001", PropertyType = MapiPropertyTypeType.String },
                        new PathToExtendedFieldType() { PropertyTag = "0x0FFF", PropertyType = MapiPropertyTypeType.Binary },
                        new PathToExtendedFieldType() { PropertyTag = "0x3601", PropertyType = MapiPropertyTypeType.Integer },
                        new PathToExtendedFieldType() { PropertyTag = "0x0E09", PropertyType = MapiPropertyTypeType.Binary },
                        new PathToExtendedFieldType() { PropertyTag = "0x65E0", PropertyType = MapiPropertyTypeType.Binary }
                    }
                },
            };
            var parentFolderId = new FolderIdType();
            parentFolderId.Id = parentFolder.EwsId;
            request.ParentFolderIds = new BaseFolderIdType[1] { parentFolderId };

            var frt = esb.FindFolder(request);

            // Error responses are skipped without logging, so a folder that cannot be listed
            // contributes no children.
            foreach (ResponseMessageType rmt in frt.ResponseMessages.Items)
            {
                if (rmt.ResponseClass == ResponseClassType.Success)
                {
                    FindFolderResponseMessageType folderMessage = (FindFolderResponseMessageType)rmt;
                    foreach (BaseFolderType folder in folderMessage.RootFolder.Folders)
                    {
                        EWSFolder fld = new EWSFolder();
                        fld.EwsId = folder.FolderId.Id;
                        foreach (ExtendedPropertyType epf in folder.ExtendedProperty)
                        {
                            if (epf.ExtendedFieldURI.PropertyTag == "0x3001")
                            {
                                fld.FolderName = epf.Item.ToString();
                            }
                            // Each tag is compared in several spellings, with and without the
                            // leading zero and in either case. The match therefore does not depend
                            // on how the response formats a tag that the request wrote as
                            // "0x0FFF".
                            if ((epf.ExtendedFieldURI.PropertyTag == "0xfff") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0xFFF") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x0FFF") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x0fff"))
                            {
                                fld.EntryId = epf.Item.ToString();
                            }
                            if (epf.ExtendedFieldURI.PropertyTag == "0x3601")
                            {
                                fld.FolderType = epf.Item.ToString();
                            }
                            if ((epf.ExtendedFieldURI.PropertyTag == "0xe09") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0xE09") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x0E09") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x0e09"))
                            {
                                fld.ParentEntryId = epf.Item.ToString();
                            }
                            if ((epf.ExtendedFieldURI.PropertyTag == "0x65e0") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x65E0"))
                            {
                                fld.sourceKey = epf.Item.ToString();
                            }
                        }
                        theFolders.Add(fld);
                    }
                }
            }

            foreach (EWSFolder sfl in theFolders)
                GetPublicFoldersRecursive(ref folders, sfl, ref esb);

            // Children are added after their subtrees. RecursivePathSolver searches the whole
            // list, so this order does not change the computed paths.
            folders.AddRange(theFolders);
        }

        /// <summary>
        /// Lists every public folder below the public folders root and gives each one a
        /// slash-separated path. The first FindFolder returns the top level. The recursive helper
        /// adds all deeper folders to the same list, and a final pass computes FolderPath for each
        /// folder.
        /// </summary>
        public List<EWSFolder> GetPublicFolders(ExchangeServiceBinding esb, string mailbox)
        {
            List<EWSFolder> theFolders = new List<EWSFolder>();

            var request = new FindFolderType
            {
                Traversal = FolderQueryTraversalType.Shallow,
                FolderShape = new FolderResponseShapeType()
                {
                    BaseShape = DefaultShapeNamesType.IdOnly,
                    AdditionalProperties = new BasePathToElementType[5] 
                    {
                        new PathToExtendedFieldType() { PropertyTag = "0x3001", PropertyType = MapiPropertyTypeType.String },
                        new PathToExtendedFieldType() { PropertyTag = "0x0FFF", PropertyType = MapiPropertyTypeType.Binary },
                        new PathToExtendedFieldType() { PropertyTag = "0x3601", PropertyType = MapiPropertyTypeType.Integer },
                        new PathToExtendedFieldType() { PropertyTag = "0x0E09", PropertyType = MapiPropertyTypeType.Binary },
                        new PathToExtendedFieldType() { PropertyTag = "0x65E0", PropertyType = MapiPropertyTypeType.Binary }
                    }
                },
                ParentFolderIds = new BaseFolderIdType[1]
            };

            var parentFolderId = new DistinguishedFolderIdType() { Id = DistinguishedFolderIdNameType.publicfoldersroot };
            request.ParentFolderIds[0] = parentFolderId;

            var frt = esb.FindFolder(request);

            foreach (ResponseMessageType rmt in frt.ResponseMessages.Items)
            {
                if (rmt.ResponseClass == ResponseClassType.Success)
                {
                    FindFolderResponseMessageType folderMessage = (FindFolderResponseMessageType)rmt;
                    foreach (BaseFolderType folder in folderMessage.RootFolder.Folders)
                    {
                        EWSFolder fld = new EWSFolder();
                        fld.EwsId = folder.FolderId.Id;
                        foreach (ExtendedPropertyType epf in folder.ExtendedProperty)
                        {
                            if (epf.ExtendedFieldURI.PropertyTag == "0x3001")
                            {
                                fld.FolderName = epf.Item.ToString();
                            }
                            if ((epf.ExtendedFieldURI.PropertyTag == "0xfff") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0xFFF") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x0FFF") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x0fff"))
                            {
                                fld.EntryId = epf.Item.ToString();
                            }
                            if (epf.ExtendedFieldURI.PropertyTag == "0x3601")
                            {
                                fld.FolderType = epf.Item.ToString();
                            }
                            if ((epf.ExtendedFieldURI.PropertyTag == "0xe09") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0xE09") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x0E09") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x0e09"))
                            {
                                fld.ParentEntryId = epf.Item.ToString();
                            }
                            if ((epf.ExtendedFieldURI.PropertyTag == "0x65e0") ||
                                (epf.ExtendedFieldURI.PropertyTag == "0x65E0"))
                            {
                                fld.sourceKey = epf.Item.ToString();
                            }
                        }
                        theFolders.Add(fld);
                    }
                }
            }

            // The loop runs over a copy because the recursive calls add to theFolders. Enumerating
            // a List while it is modified would throw InvalidOperationException.
            List<EWSFolder> folders = new List<EWSFolder>();
            folders.AddRange(theFolders);

            foreach (EWSFolder fld in folders)       // handle subfolders recursively
            {
                GetPublicFoldersRecursive(ref theFolders, fld, ref esb);
            }

            // Paths are computed only after the whole tree is loaded, so every parent can be
            // found. A top-level folder gets "/Name".
            foreach (EWSFolder folder in theFolders)
            {
                string path = "";

                RecursivePathSolver(folder, ref theFolders, ref path);

                folder.FolderPath = path;
            }

            return theFolders;
        }

        /// <summary>
        /// Returns the display name of the folder given by id, or null when the response is not a
        /// success. It creates and disposes its own binding. FillMailProps passes an item's
        /// ParentFolderId, so the result there is the name of the item's parent folder.
        /// </summary>
        private string GetParentFolderName(string mailbox, FolderIdType folderId)
        {
            TraceWriter.Info(this, "GetParentFolderName", "folderId >> " + folderId.Id);

            using (ExchangeServiceBinding esb = CreateESB(mailbox))
            {
                FolderResponseShapeType frst = new FolderResponseShapeType();
                frst.BaseShape = DefaultShapeNamesType.AllProperties;
                GetFolderType request = new GetFolderType
                {
                    FolderIds = new FolderIdType[] { folderId },
                    FolderShape = frst
                };

                GetFolderResponseType gfrp = null;

                gfrp = (GetFolderResponseType)esb.GetFolder(request);

                // Only the first response is read, because one folder id is sent.
                var firmt = (FolderInfoResponseMessageType)gfrp.ResponseMessages.Items[0];
                TraceWriter.Info(this, "GetParentFolderName", "firmt.ResponseClass >> " + firmt.ResponseClass);
                TraceWriter.Info(this, "GetParentFolderName", "firmt.MessageText >> " + firmt.MessageText);
                TraceWriter.Info(this, "GetParentFolderName", "firmt.ResponseCode >> " + firmt.ResponseCode);

                if (firmt.ResponseClass == ResponseClassType.Success)
                    return ((FolderInfoResponseMessageType)gfrp.ResponseMessages.Items[0]).Folders[0].DisplayName;
                return null;
            }
        }

        // different folderId format (EWS instead of HEX entry)
        private string getParentFolderName(ExchangeServiceBinding esb, string mailbox, string folderId)
        {
            // Performs the same lookup as GetParentFolderName, but takes a string EWS id and the
            // caller's binding. ArchiveEx shares that binding with the id conversion.
            FolderResponseShapeType frst = new FolderResponseShapeType();
            frst.BaseShape = DefaultShapeNamesType.AllProperties;

            FolderIdType ft = new FolderIdType();
            ft.Id = folderId;

            GetFolderType request = new GetFolderType
            {
                FolderIds = new FolderIdType[] { ft },
                FolderShape = frst
            };

            GetFolderResponseType gfrp = null;

            gfrp = (GetFolderResponseType)esb.GetFolder(request);

            var firmt = (FolderInfoResponseMessageType)gfrp.ResponseMessages.Items[0];
            TraceWriter.Info(this, "getParentFolderName", "firmt.ResponseClass >> " + firmt.ResponseClass);
            TraceWriter.Info(this, "getParentFolderName", "firmt.MessageText >> " + firmt.MessageText);
            TraceWriter.Info(this, "getParentFolderName", "firmt.ResponseCode >> " + firmt.ResponseCode);

            if (firmt.ResponseClass == ResponseClassType.Success)
                return ((FolderInfoResponseMessageType)gfrp.ResponseMessages.Items[0]).Folders[0].DisplayName;
            return null;
        }

        /// <summary>
        /// Turns a slash-separated folder path into a hex entry id. GetFolderByPath finds the
        /// folder, and ConvertId changes its EWS id. An empty path, an unknown folder or a failed
        /// conversion gives an empty string; conversion errors are logged.
        /// </summary>
        public string GetFolderIdByName(string mailbox, string folderPath)
        {
            string folderIdConverted = string.Empty;

            if (!string.IsNullOrEmpty(folderPath))
            {
                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    string folderId = string.Empty;
                    BaseFolderType bft = GetFolderByPath(esb, folderPath);

                    if (bft != null)
                        folderId = bft.FolderId.Id;

                    if (!string.IsNullOrEmpty(folderId))
                    {
                        ConvertIdType request = new ConvertIdType();
                        request.SourceIds = new AlternateIdType[1];
                        request.SourceIds[0] = new AlternateIdType();
                        request.SourceIds[0].Format = IdFormatType.EwsId;
                        ((AlternateIdType)request.SourceIds[0]).Id = folderId;
                        ((AlternateIdType)request.SourceIds[0]).Mailbox = mailbox;
                        request.DestinationFormat = IdFormatType.HexEntryId;

                        foreach (ConvertIdResponseMessageType rti in esb.ConvertId(request).ResponseMessages.Items)
                        {
                            if (rti.ResponseClass == ResponseClassType.Success)
                                folderIdConverted = ((AlternateIdType)rti.AlternateId).Id;
                            else if (rti.ResponseClass == ResponseClassType.Error)
                                TraceWriter.Error(this, "ServiceBase.GetFolderIdByName", rti.MessageText);
                        }
                    }
                }
            }

            return folderIdConverted;
        }

        /// <summary>
        /// Walks the path one segment at a time from the mailbox root, each step a search below the
        /// previous folder. For "/Inbox/Projects", the leading slash is dropped and the walk goes
        /// root, Inbox, Projects. A path with no "/" at all, such as "Inbox", returns null. A
        /// trailing slash adds an empty segment, which makes GetFolder return null.
        /// </summary>
        public BaseFolderType GetFolderByPath(ExchangeServiceBinding esb, string folderPath)
        {
            BaseFolderType bft = null;

            // should not have / at the beginning
            if (!string.IsNullOrEmpty(folderPath) &&
                folderPath.IndexOf("/") > -1)
            {
                if (String.Compare(folderPath.Substring(0, 1), "/") == 0)
                    folderPath = folderPath.Substring(1);

                string[] folders = folderPath.Split('/');

                string folderId = null;
                for (int i = 0; i < folders.GetLength(0); i++)
                {
                    if (folderId == null)
                        folderId = GetRootFolderId(esb);

                    // The search below each parent is deep, so a segment can match a folder at any
                    // depth under the previous one. The first match returned wins.
                    bft = GetFolder(esb, folderId, folders[i]);
                    if (bft == null)
                        return null;
                    else
                        folderId = bft.FolderId.Id;
                }
            }

            return bft;
        }

        /// <summary>
        /// Finds a folder below parentFolderId whose display name equals folderName, ignoring case
        /// and searching all depths. Returns the first result. Returns null when nothing matches,
        /// when the name is empty or the binding is null, and after logging when the response is an
        /// error.
        /// </summary>
        public BaseFolderType GetFolder(ExchangeServiceBinding esb, string parentFolderId, string folderName)
        {
            if (esb == null || string.IsNullOrEmpty(folderName))
                return null;

            FolderIdType[] folderIds = new FolderIdType[1];
            folderIds[0] = new FolderIdType();
            folderIds[0].Id = parentFolderId;

            FolderResponseShapeType frst = new FolderResponseShapeType();
            frst.BaseShape = DefaultShapeNamesType.AllProperties;

            PathToUnindexedFieldType path = new PathToUnindexedFieldType();
            path.FieldURI = UnindexedFieldURIType.folderDisplayName;

            ConstantValueType constant = new ConstantValueType();
            constant.Value = folderName;

            FieldURIOrConstantType item = new FieldURIOrConstantType();
            item.Item = constant;

            ContainsExpressionType cet = new ContainsExpressionType();
            cet.Constant = constant;
            cet.Item = path;
            cet.ContainmentComparison = ContainmentComparisonType.IgnoreCase;
            cet.ContainmentComparisonSpecified = true;
            // FullString mode makes this an exact, case-insensitive name match, not a substring
            // match.
            cet.ContainmentMode = ContainmentModeType.FullString;
            cet.ContainmentModeSpecified = true;

            RestrictionType rt = new RestrictionType();
            rt.Item = cet;

            FindFolderType ffindft = new FindFolderType();
            ffindft.Traversal = FolderQueryTraversalType.Deep;
            ffindft.ParentFolderIds = folderIds;
            ffindft.FolderShape = frst;
            ffindft.Restriction = rt;

            FindFolderResponseType ffrStuff = esb.FindFolder(ffindft);
            ResponseMessageType rmtStuff = ffrStuff.ResponseMessages.Items[0];

            if (rmtStuff.ResponseClass == ResponseClassType.Success)
            {
                BaseFolderType[] fStuff = ((FindFolderResponseMessageType)ffrStuff.ResponseMessages.Items[0]).RootFolder.Folders;
                if (fStuff.GetLength(0) > 0)
                    return fStuff[0];
                else
                    return null;
            }

            TraceWriter.Error(this, "ServiceBase.GetFolder", rmtStuff.MessageText);
            return null;
        }

        /// <summary>
        /// Returns the EWS id of the mailbox root folder through the caller's binding. Returns null
        /// for a null binding or an error response; the error is logged.
        /// </summary>
        public string GetRootFolderId(ExchangeServiceBinding esb)
        {
            if (esb == null)
                return null;

            DistinguishedFolderIdType[] folderIds = new DistinguishedFolderIdType[1];
            folderIds[0] = new DistinguishedFolderIdType();
            folderIds[0].Id = DistinguishedFolderIdNameType.root;

            FolderResponseShapeType frst = new FolderResponseShapeType();
            frst.BaseShape = DefaultShapeNamesType.AllProperties;

            GetFolderType request = new GetFolderType()
            {
                FolderIds = folderIds,
                FolderShape = frst
            };

            GetFolderResponseType ws = esb.GetFolder(request);
            var firmt = ((FolderInfoResponseMessageType)ws.ResponseMessages.Items[0]);
            if (firmt.ResponseClass == ResponseClassType.Success)
                return ((FolderInfoResponseMessageType)ws.ResponseMessages.Items[0]).Folders[0].FolderId.Id;

            TraceWriter.Error(this, "ServiceBase.GetRootFolderId", firmt.MessageText);
            return null;
        }

        /// <summary>
        /// Asks each location-1 archive server of type AW or BOTH to copy the document into the
        /// mailbox's Drafts, stopping at the first one that returns an entry id. That hex entry id
        /// is then converted to an OWA id. An exception from a server call ends the method. When
        /// every server returns empty, the conversion runs on an empty id.
        /// </summary>
        public string GetOwaId(string mailbox, string docguid)
        {
            var locations = LocationHandling.Locations;
            var serversTmp = new List<LocationServerInfo>();

            foreach (LocationServerInfo locSrvInfo in locations)
            {
                if (locSrvInfo.LocationID == 1)
                {
                    if ((SrvType)locSrvInfo.ServerType == SrvType.AW || (SrvType)locSrvInfo.ServerType == SrvType.BOTH)
                    {
                        serversTmp.Add(locSrvInfo);
                    }
                }
            }

            string draftEntryId = string.Empty;

            foreach (LocationServerInfo lsi in serversTmp)
            {
                TraceWriter.Info(this, "GetOwaId", "trying server >> '" + lsi.ServerName + "'");

                draftEntryId = exchangePAMWS.CopyMailToDraft(docguid, mailbox, lsi.ServerName);
                if (!string.IsNullOrEmpty(draftEntryId))
                    break;
            }

            var esb = CreateESB(mailbox);
            var OWAID = ConvertHexEntryIDToOWAID(esb, draftEntryId, mailbox);
            TraceWriter.Info(this, "GetOwaId", "OWAID >> '" + OWAID + "'");

            return OWAID;
        }

        /// <summary>
        /// Restores an archived message as a draft and opens it in OWA. It reads DOCID and the
        /// location from the shortcut, asks the matching archive servers to copy the message into
        /// Drafts, converts the new entry id, builds the OWA URL, and either returns it or
        /// redirects. A separate thread hard-deletes the draft copy later. Every failure is logged
        /// and null is returned, so callers get null both on errors and after a redirect.
        /// </summary>
        public string CopyMessage(string mailbox, string id, string action, string smime, bool doNotRedirect)
        {
            try
            {
                // OpenMessage throws on EWS failure. That exception reaches the outer catch, and
                // the method returns null.
                ItemType mail = OpenMessage(mailbox, id, false);

                try
                {
                    // Index 0 is DOCID, which OpenMessage requests first. A missing property
                    // throws and is wrapped by the catch below.
                    string docguid = (string)mail.ExtendedProperty[0].Item;

                    int locationId = 1;
                    // ExtendedProperty[1] is NorneniaSaveType, requested second in OpenMessage. If
                    // it is missing or does not parse, locationId stays the default 1.
                    if (mail.ExtendedProperty.Length < 2 || !Int32.TryParse((string)mail.ExtendedProperty[1].Item, out locationId))
                    {
                        // If the second property holds "2", location 2 is used. A missing or
                        // unparsable value falls back to 1.
                        locationId = 1;
                    }

                    TraceWriter.Info(this, "CopyMessage", "docguid >> '" + docguid + "' >> locationID >> " + locationId);

                    // Only servers of that location with type AW or BOTH are tried, in the order
                    // LocationHandling lists them.
                    var locations = LocationHandling.Locations;
                    List<LocationServerInfo> servers = new List<LocationServerInfo>();

                    foreach (var locSrvInfo in locations)
                    {
                        if (locSrvInfo.LocationID == locationId)
                        {
                            if ((SrvType)locSrvInfo.ServerType == SrvType.AW || (SrvType)locSrvInfo.ServerType == SrvType.BOTH)
                            {
                                servers.Add(locSrvInfo);
                            }
                        }
                    }

                    string newEntryId = string.Empty;

                    foreach (var lsi in servers)
                    {
                        TraceWriter.Info(this, "CopyMessage", "trying server >> '" + lsi.ServerName + "'");

                        // A server that throws is logged and the next one is tried. The first
                        // non-empty entry id stops the loop.
                        try
                        {
                            newEntryId = exchangePAMWS.CopyMailToDraft(docguid, mailbox, lsi.ServerName);
                            if (!string.IsNullOrEmpty(newEntryId))
                                break;
                        }
                        catch (Exception ex)
                        {
                            TraceWriter.Error(this, "CopyMessage >> Failed to copy the message to draft", ex.Message);
                        }
                    }

                    TraceWriter.Info(this, "CopyMessage", "newEntryId >> " + newEntryId);

                    // No server produced a copy, so the method ends through the generic catches
                    // and returns null.
                    if (string.IsNullOrEmpty(newEntryId))
                        throw new Exception("Failed to copy message on server.");

                    using (ExchangeServiceBinding esb = CreateESB(mailbox))
                    {
                        // The copy's hex entry id is converted to an EWS id. OpenMessage needs
                        // that id, and it also goes into the OWA URL.
                        string ewsItemId = ConvertFormatToFormat(IdFormatType.HexEntryId, IdFormatType.EwsId, newEntryId, mailbox, esb);
                        // for fulltext index purpose
                        string mClass = "IPM.Note";
                        // Reopening the copy reads its actual message class. If this call returns
                        // null, mClass keeps "IPM.Note".
                        ItemType newMail = OpenMessage(mailbox, ewsItemId, false);
                        if (newMail != null)
                        {
                            mClass = newMail.ItemClass;
                            TraceWriter.Info(this, "CopyMessage", "newMessage.ItemClass >> " + newMail.ItemClass);
                        }

                        // A foreground thread (IsBackground false) keeps the process running until
                        // the delayed delete finishes. The current Windows identity is captured
                        // into DelItem here, on the request thread.
                        Thread deleteMsgFromDraftTask = new Thread(DeleteMailFromDraft);
                        deleteMsgFromDraftTask.IsBackground = false;
                        // A null newMail (GetItem returned no messages) leaves nothing to delete.
                        if (newMail != null)
                        {
                            deleteMsgFromDraftTask.Start(new DelItem(mailbox, newMail.ItemId, System.Security.Principal.WindowsIdentity.GetCurrent()));
                        }

                        // A non-empty smime value adds "&smime=" and the value to the URL.
                        string encryptedOn = string.IsNullOrEmpty(smime) ? string.Empty : string.Format("&smime={0}", smime);

                        // OWA's ae parameter is "Item" unless the action is forward, reply or
                        // replyall in any letter case, which gives "PreFormAction". The a
                        // parameter keeps the caller's spelling, for example "Reply".
                        string ae = "Item";
                        if (!string.IsNullOrEmpty(action))
                        {
                            if (action.ToLower().Equals("forward") || action.ToLower().Equals("replyall") || action.ToLower().Equals("reply"))
                                ae = "PreFormAction";

                            if (mClass.ToLower().Equals("imp.post") && action.ToLower().Equals("reply"))
                                ae = "PreFormAction";
                        }

                        // For action "Reply" on an IPM.Note copy, the URL is OwaPath +
                        // "?ae=PreFormAction&a=Reply&t=IPM.Note&id=" followed by the EWS id.
                        string owaRedirectUrl = OWALinks.OwaPath + "?ae=" + ae + "&a=" + action +
                            "&t=" + mClass + "&id=" + ewsItemId + encryptedOn;

                        TraceWriter.Info(this, "CopyMessage", "Redirecting to >> " + owaRedirectUrl);

                        // OpenMessage passes true and receives the URL. The other callers redirect
                        // instead.
                        if (doNotRedirect)
                        {
                            return owaRedirectUrl;
                        }

                        // Response.Redirect with its default endResponse ends the request by
                        // raising ThreadAbortException, which the next catch handles.
                        HttpContext.Current.Response.Redirect(owaRedirectUrl);
                    }
                }
                catch (ThreadAbortException)
                {
                    // Thread.ResetAbort cancels the pending abort so this thread keeps running.
                    // The method then returns null.
                    TraceWriter.Error(this, "CopyMessage", "Thread aborted");
                    Thread.ResetAbort();
                }
                catch (Exception ex)
                {
                    TraceWriter.Error(this, "CopyMessage >> Failed to copy message on server", ex);
                    // The outer handler catches this wrapped exception, logs it a second time and
                    // returns null.
                    throw new Exception("Failed to copy message", ex);
                }

                return null;
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "CopyMessage", ex);
                return null;
            }
        }

        // This variant is special for ViewMime and viewing NORNENIA message without OWA
        public string CopyMimeMessage(string mailbox, string id)
        {
            // Runs the same copy-to-Drafts sequence as CopyMessage, but returns the copy's EWS id
            // instead of building an OWA URL. It schedules no delete and throws a wrapped
            // exception on any failure instead of returning null.
            string itemId = String.Empty;

            try
            {
                ItemType mail = OpenMessage(mailbox, id, false);

                // Like CopyMessage, this assumes the DOCID property exists at index 0. A shortcut
                // without it throws and is rethrown wrapped.
                String docguid = (string)mail.ExtendedProperty[0].Item;

                int locationId = 1;
                if (mail.ExtendedProperty.Length < 2 || !Int32.TryParse((string)mail.ExtendedProperty[1].Item, out locationId))
                {
                    locationId = 1;
                }

                TraceWriter.Info(this, "CopyMimeMessage", "docguid= " + docguid + ", locationId= " + locationId.ToString());

                var locations = LocationHandling.Locations;
                List<LocationServerInfo> servers = new List<LocationServerInfo>();

                foreach (var locSrvInfo in locations)
                {
                    if (locSrvInfo.LocationID == locationId)
                    {
                        if ((SrvType)locSrvInfo.ServerType == SrvType.AW || (SrvType)locSrvInfo.ServerType == SrvType.BOTH)
                        {
                            servers.Add(locSrvInfo);
                        }
                    }
                }

                string newEntryId = string.Empty;

                foreach (var lsi in servers)
                {
                    TraceWriter.Info(this, "CopyMimeMessage", "trying server: " + lsi.ServerName);

                    try
                    {
                        newEntryId = exchangePAMWS.CopyMailToDraft(docguid, mailbox, lsi.ServerName);
                        if (!string.IsNullOrEmpty(newEntryId))
                            break;
                    }
                    catch (Exception ex)
                    {
                        TraceWriter.Error(this, "CopyMimeMessage >> Failed to copy message to draft on server: " + lsi.ServerName, ex.Message);
                    }
                }

                if (string.IsNullOrEmpty(newEntryId))
                    throw new Exception("Failed to copy message to draft");

                TraceWriter.Info(this, "CopyMimeMessage", "newEntryId: " + newEntryId.ToString());

                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    // itemId holds the copy's EWS id. The OpenMessage call after it throws on EWS
                    // failure, which turns the whole call into an exception even though the copy
                    // exists.
                    itemId = ConvertFormatToFormat(IdFormatType.HexEntryId, IdFormatType.EwsId, newEntryId, mailbox, esb);
                    // for fulltext index purpose
                    ItemType newMail = OpenMessage(mailbox, itemId, false);
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "CopyMimeMessage >> Failed to copy message on server", ex);
                throw new Exception("Failed to copy message", ex);
            }

            return itemId;
        }

        /// <summary>
        /// Redirecting form of CopyMessage. Any URL it builds is discarded, because the redirect
        /// has already been sent.
        /// </summary>
        public void CopyMessage(string mailbox, string id, string action, string smime)
        {
            CopyMessage(mailbox, id, action, smime, false);
        }

        /// <summary>
        /// Thread body started by CopyMessage. It waits KeepMsgInDraftTime seconds, then
        /// hard-deletes the draft copy, so the copy never goes to Deleted Items. A setting of 30
        /// sleeps 30000 ms. The argument must be a DelItem, whose mailbox is impersonated on a new
        /// binding. Every failure, including a bad cast, is only logged.
        /// </summary>
        public void DeleteMailFromDraft(object delitem)
        {
            try
            {
                TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "waiting");

                // The seconds are multiplied by 1000 in int arithmetic, so a setting above 2147483
                // overflows to a negative value. Thread.Sleep rejects a negative timeout other
                // than -1; the catch logs that exception, and nothing is deleted.
                Thread.Sleep(Config.GetInstance.KeepMsgInDraftTime * 1000);

                TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "deleting");

                DeleteItemType delRequest = new DeleteItemType();
                delRequest.DeleteType = DisposalType.HardDelete;

                ItemIdType item = ((DelItem)delitem).Item;
                delRequest.ItemIds = new BaseItemIdType[] { item };

                using (ExchangeServiceBinding bind = CreateESB(((DelItem)delitem).Mailbox))
                {
                    // Each response is only traced. An error response is not treated as a failure.
                    foreach (ResponseMessageType rmt in bind.DeleteItem(delRequest).ResponseMessages.Items)
                    {
                        TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "rmt.ResponseClass >> " + rmt.ResponseClass);
                        TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "rmt.ResponseCode >> " + rmt.ResponseCode);
                        TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "rmt.MessageText >> " + rmt.MessageText);
                    }

                    TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "deleted");
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(typeof(ServiceBase), "DeleteMailFromDraft", ex);
            }
        }

        // for batch
        private List<ItemIdType> CopyItemEx(ExchangeServiceBinding binding, BaseFolderIdType destinationFolderId,
                    List<BaseItemIdType> itemsToCopy)
        {
            // Copies several items into a folder and returns the ids of the copies. First it reads
            // each source item's 0x300B binary value; then CopyItem runs, and the copies are found
            // in the destination by searching for those values. The CopyItem response itself is
            // not read. An empty input list throws at pr_outlook_ids[0], and results follow
            // FindItem's order, not the input order.
            GetItemType request = new GetItemType();
            var extPropPR_OUTLOOK_ID = new PathToExtendedFieldType();
            extPropPR_OUTLOOK_ID.PropertyTag = "0x300B";
            extPropPR_OUTLOOK_ID.PropertyType = MapiPropertyTypeType.Binary;

            var irst = new ItemResponseShapeType();
            irst.BaseShape = DefaultShapeNamesType.IdOnly;
            irst.AdditionalProperties = new BasePathToElementType[1] { extPropPR_OUTLOOK_ID };

            request.ItemShape = irst;
            request.ItemIds = itemsToCopy.ToArray();
            GetItemResponseType response = binding.GetItem(request);

            List<string> pr_outlook_ids = new List<string>(response.ResponseMessages.Items.Length);
            foreach (ItemInfoResponseMessageType itemResp in response.ResponseMessages.Items)
            {
                // Each item must return the 0x300B property as its first extended property, or
                // this line throws.
                ExtendedPropertyType extPropPR_OUTLOOK_ID_VAL = itemResp.Items.Items[0].ExtendedProperty[0];
                pr_outlook_ids.Add((string)extPropPR_OUTLOOK_ID_VAL.Item);
            }

            CopyItemType operation = new CopyItemType();
            operation.ToFolderId = new TargetFolderIdType();
            operation.ToFolderId.Item = destinationFolderId;
            operation.ItemIds = request.ItemIds;
            CopyItemResponseType copies = binding.CopyItem(operation);

            FindItemType copyStateRequest = new FindItemType();
            copyStateRequest.ItemShape = irst;
            copyStateRequest.ParentFolderIds = new BaseFolderIdType[] { destinationFolderId };
            copyStateRequest.Traversal = ItemQueryTraversalType.Shallow;
            copyStateRequest.Restriction = new RestrictionType();
            // A single value is matched with one IsEqualTo; two or more values are combined under
            // an OrType.
            if (pr_outlook_ids.Count > 1)
            {
                OrType orOne = new OrType();
                List<IsEqualToType> eqOneItems = new List<IsEqualToType>();
                foreach (string pr_outlook_id in pr_outlook_ids)
                {
                    var isOutlookIDEqualsTo = CreateIsEqualToSearchKey(extPropPR_OUTLOOK_ID, pr_outlook_id);
                    eqOneItems.Add(isOutlookIDEqualsTo);
                }
                orOne.Items = eqOneItems.ToArray();
                copyStateRequest.Restriction.Item = orOne;
            }
            else
            {
                IsEqualToType isOutlookIDEqualsTo = CreateIsEqualToSearchKey(extPropPR_OUTLOOK_ID, pr_outlook_ids[0]);
                copyStateRequest.Restriction.Item = isOutlookIDEqualsTo;
            }

            FindItemResponseType copyState = binding.FindItem(copyStateRequest);

            // The search is shallow, so only copies directly in the destination folder are found.
            ItemType[] copiedMessages = (((copyState.ResponseMessages.Items[0] as FindItemResponseMessageType)
                    .RootFolder.Item) as ArrayOfRealItemsType).Items;

            List<ItemIdType> res = new List<ItemIdType>();

            foreach (var copiedMails in copiedMessages)
            {
                res.Add(copiedMails.ItemId);
            }

            return res;
        }

        /// <summary>
        /// Builds an IsEqualTo restriction that compares the given extended property with a
        /// constant string. Every restriction built from the same path object shares it.
        /// </summary>
        private IsEqualToType CreateIsEqualToSearchKey(PathToExtendedFieldType searchKeyPath, string value)
        {
            var isOutlookIDEqualsTo = new IsEqualToType()
            {
                Item = searchKeyPath, // item path
                FieldURIOrConstant = new FieldURIOrConstantType()
            };
            var constantValueOutlookId = new ConstantValueType();
            constantValueOutlookId.Value = value;
            isOutlookIDEqualsTo.FieldURIOrConstant.Item = constantValueOutlookId;
            return isOutlookIDEqualsTo;
        }

        // Obtains Exchange folder ID for a given folder name and logged user Id
        private FolderIdType FindFolder(ExchangeServiceBinding esb, DistinguishedFolderIdType fiFolderID, string fnFldName)
        {
            // Searches all depths below a distinguished folder for a folder whose display name
            // equals fnFldName exactly (IsEqualTo). Each match overwrites the result, so the last
            // one returned wins. With no match, or after a logged failure, the result is an empty
            // FolderIdType with a null Id.
            FolderIdType fiRetFolderID = new FolderIdType();
            FindFolderType request = new FindFolderType();

            request.Traversal = FolderQueryTraversalType.Deep;

            FolderResponseShapeType folderShape = new FolderResponseShapeType();
            folderShape.BaseShape = DefaultShapeNamesType.Default;
            request.FolderShape = folderShape;

            DistinguishedFolderIdType[] folderIDArray = new DistinguishedFolderIdType[1];
            folderIDArray[0] = new DistinguishedFolderIdType();
            folderIDArray[0].Id = fiFolderID.Id;

            RestrictionType restriction = new RestrictionType();
            IsEqualToType iet = new IsEqualToType();
            PathToUnindexedFieldType fieldURI = new PathToUnindexedFieldType();
            fieldURI.FieldURI = UnindexedFieldURIType.folderDisplayName;
            FieldURIOrConstantType constant = new FieldURIOrConstantType();
            ConstantValueType cvt = new ConstantValueType();
            cvt.Value = fnFldName;
            constant.Item = cvt;

            iet.Item = fieldURI;
            iet.FieldURIOrConstant = constant;

            restriction.Item = iet;
            request.Restriction = restriction;

            request.ParentFolderIds = folderIDArray;

            try
            {
                FindFolderResponseType response = esb.FindFolder(request);

                foreach (ResponseMessageType rmtFolder in response.ResponseMessages.Items)
                {
                    foreach (BaseFolderType ft in ((FindFolderResponseMessageType)rmtFolder).RootFolder.Folders)
                    {
                        fiRetFolderID = ((FolderType)ft).FolderId;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "FindFolder", ex);
            }
            return fiRetFolderID;
        }

        /// <summary>
        /// Builds an OWA link that opens a cached file as an attachment of the shortcut. The
        /// cache-relative part of absolutePath is everything after the first OWACacheLocal.Length
        /// characters. Returns an empty string for an empty path or any exception, including a path
        /// shorter than the cache root.
        /// </summary>
        public string GenerateExtraLinkToFile(string dataURL, string absolutePath, string displayName, string id, string mailbox, string targetProtocol, string targetServer)
        {
            try
            {
                TraceWriter.Info(this, "GenerateExtraLinkToFile", "URL = " + dataURL);
                TraceWriter.Info(this, "GenerateExtraLinkToFile", "Path = " + absolutePath);

                if (string.IsNullOrEmpty(absolutePath))
                {
                    return string.Empty;
                }

                Config config = Config.GetInstance;
                string fileEndUrlRelative = absolutePath.Substring(config.OWACacheLocal.Length);

                string newUrl = dataURL;
                // A dataURL starting with "/" is first turned into an absolute URL for the target
                // server's Message2k10.aspx page, keeping the original query string.
                if (newUrl.StartsWith("/"))
                {
                    newUrl = targetProtocol + "://" + targetServer + "/" + Config.GetInstance.OWAVirtDir + "/forms/EPClasses/Message2k10.aspx?" + SnapDataURL(dataURL);
                    TraceWriter.Info(this, "GenerateExtraLinkToFile", "URL = " + newUrl);
                }

                // Whenever "?" appears after the first character, the URL is rebuilt from
                // dataURL's part before "?", replacing the absolute form above. For
                // "/owa/page.aspx?x=1", "?" is at index 14, so newUrl becomes "/owa/page.aspx?"
                // followed by the fixed OpenAttach parameters, id, ea, and the encoded relative
                // path and display name.
                int pos = dataURL.IndexOf("?");
                if (pos > 0)
                {
                    newUrl = dataURL.Substring(0, pos + 1);

                    newUrl += "ae=Item&a=OpenAttach&t=IPM.Note.NorneniaMessage&";
                    newUrl += "id=" + id;
                    newUrl += "&ea=" + mailbox;
                    newUrl += "&Additional=" + EncodeUtil.HideString(fileEndUrlRelative, HttpContext.Current.Server);
                    newUrl += "&DN=" + EncodeUtil.HideString(displayName, HttpContext.Current.Server);
                }

                return newUrl;
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "GenerateExtraLinkToFile", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Makes a site-relative download link. If absolutePath contains OWACacheLocal, ignoring
        /// case, that many leading characters are removed; otherwise UploadCacheLocal's length is
        /// removed. The check uses Contains but cuts from the start, so the path must begin with
        /// the matching root. For example, with root "D:\cache\" (9 characters),
        /// "D:\cache\AB\f.doc" gives "AB\f.doc". DN receives the encoded display name ({1}) and
        /// Additional the encoded relative path ({0}).
        /// </summary>
        public string GenerateDownloadLink(string absolutePath, string displayName)
        {
            Config config = Config.GetInstance;
            int indexProperCacheLocal = absolutePath.ToLowerInvariant().Contains(config.OWACacheLocal.ToLowerInvariant()) ? 
                            config.OWACacheLocal.Length : config.UploadCacheLocal.Length;
            string fileEndUrlRelative = absolutePath.Substring(indexProperCacheLocal);

            return string.Format("/Open?DN={1}&Additional={0}",
                            EncodeUtil.HideString(fileEndUrlRelative, HttpContext.Current.Server),
                            EncodeUtil.HideString(displayName, HttpContext.Current.Server));
        }

        /// <summary>
        /// Uses the same relative-path rule as GenerateDownloadLink. The result is a JavaScript
        /// call string: the encoded display name is the first argument, the encoded relative path
        /// the second, and "return false;" follows.
        /// </summary>
        public string GenerateDeleteAttachmentLink(string absolutePath, string displayName)
        {
            Config config = Config.GetInstance;
            int indexProperCacheLocal = absolutePath.ToLowerInvariant().Contains(config.OWACacheLocal.ToLowerInvariant()) ? 
                            config.OWACacheLocal.Length : config.UploadCacheLocal.Length;
            string fileEndUrlRelative = absolutePath.Substring(indexProperCacheLocal);

            return string.Format("da('{1}','{0}');return false;",
                            EncodeUtil.HideString(fileEndUrlRelative, HttpContext.Current.Server),
                            EncodeUtil.HideString(displayName, HttpContext.Current.Server));
        }

        /// <summary>
        /// Returns the two encoded values that GenerateDownloadLink puts into DN and Additional: Da
        /// is the display name and Additional is the cache-relative path.
        /// </summary>
        public void GetDaAdditional(string absolutePath, string displayName, out string Da, out string Additional)
        {
            Config config = Config.GetInstance;
            int indexProperCacheLocal = absolutePath.ToLowerInvariant().Contains(config.OWACacheLocal.ToLowerInvariant()) ?
                            config.OWACacheLocal.Length : config.UploadCacheLocal.Length;
            string fileEndUrlRelative = absolutePath.Substring(indexProperCacheLocal);
            Da = EncodeUtil.HideString(displayName, HttpContext.Current.Server);
            Additional = EncodeUtil.HideString(fileEndUrlRelative, HttpContext.Current.Server);
        }

        /// <summary>
        /// Fills MailProps from the EWS item alone, without downloading the archived copy. The
        /// sender name is read through a cast to MessageType, so an item of any other type throws.
        /// Every exception is logged, and the partly filled MailProps is returned.
        /// </summary>
        public MailProps FillBasicMailProps(string mailbox, string id, bool isPost, string targetProtocol, string targetServer, bool getBasicInfo)
        {
            MailProps mail = new MailProps();
            try
            {
                ItemType it = OpenMessage(mailbox, id, getBasicInfo);
                if (it == null)
                    return mail;

                mail.Subject = it.Subject;
                mail.ID = id;
                mail.FolderID = it.ParentFolderId.Id;
                // Body is read without a null check; both shapes of OpenMessage request it.
                mail.HTMLBody = it.Body.Value;
                mail.DateTimeSent = it.DateTimeSent;
                mail.DisplayTo = it.DisplayTo;
                mail.DisplayCc = it.DisplayCc;
                mail.ParentFolderId = it.ParentFolderId.Id;
                mail.Sender = new ExpRecipientInfo()
                {
                    Address = string.Empty,
                    AddressType = string.Empty,
                    Name = ((MessageType)it).From.Item.Name
                };
                if (it.Categories != null)
                    mail.Categories.AddRange(it.Categories);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "FillBasicMailProps", ex);
            }
            return mail;
        }

        /// <summary>
        /// Fills MailProps for display. It reads the shortcut through EWS, downloads the archived
        /// .msg by DOCGUID and location, analyses it with the COM OWARenderer, and copies headers,
        /// flags, body and attachment data. Attachment references in the HTML body are rewritten
        /// into download links. Errors go into ErrorMessage and ErrorInRedering instead of being
        /// thrown. The COM object is released in finally.
        /// </summary>
        public MailProps FillMailProps(string mailbox, string id, bool isPost, string targetProtocol, string targetServer, bool getBasicInfo, string smime)
        {
            EXCHANGEPAMATTACHMENTLib.OWARenderer OWAR = null;
            MailProps mail = new MailProps();

            try
            {
                ItemType it = OpenMessage(mailbox, id, getBasicInfo);
                if (it == null)
                    return mail;

                mail.Subject = it.Subject;
                mail.ID = id;
                mail.FolderID = it.ParentFolderId.Id;
                mail.DateTimeSent = it.DateTimeSent;
                mail.ItemId = it.ItemId;

                if (it.Categories != null)
                    mail.Categories.AddRange(it.Categories);

                // A shortcut without extended properties is rejected. The exception lands in the
                // catch below, which sets ErrorMessage and ErrorInRedering.
                if (it.ExtendedProperty == null || it.ExtendedProperty.Length < 1)
                {
                    throw new Exception("The shortcut is invalid");
                }

                if(!getBasicInfo)
                {
                    mail.DOCGUID = (string)it.ExtendedProperty[0].Item;
                    // LocationID comes from NorneniaSaveType. When getBasicInfo is true neither value
                    // is set and the download below runs with a null DOCGUID.
                    mail.LocationID = it.ExtendedProperty.Length > 1 ? Convert.ToInt32(it.ExtendedProperty[1].Item) : 1;
                }

                MessageRetrieval messageRecall = new MessageRetrieval(mailbox);
                // PrepareDirectoryStructure returns the download folder for this DOCGUID, which is
                // separate from the upload folder SaveAttachment uses.
                string messageDownloadDirectory = messageRecall.PrepareDirectoryStructure(mail.DOCGUID, mailbox);
                if (string.IsNullOrEmpty(messageDownloadDirectory))
                {
                    throw new Exception("Failed to create temporary folder on the server.");
                }

                // The archived message is saved as <DOCGUID>.msg in that folder, and the renderer
                // reads it from there.
                String msgFile = Path.Combine(messageDownloadDirectory, mail.DOCGUID + ".msg");
                if (messageRecall.GetFileFromArchive(mail.DOCGUID, mail.LocationID, msgFile))
                {
                    TraceWriter.Info(this, "FillMailProps", "Document downloaded: " + msgFile);

                    OWAR = new EXCHANGEPAMATTACHMENTLib.OWARendererClass();
                    int bodyFlags = 1;

                    string key = "0070001E";

                    // For posts, the key is registered before AnalyseMSG so that GetExtraProperty
                    // can return its value afterwards. That value becomes ConversationTopic.
                    if (isPost)
                        OWAR.AddExtraProperty(key);

                    int result = OWAR.AnalyseMSG(msgFile, messageDownloadDirectory, bodyFlags);

                    // An S/MIME class is only logged. Processing continues with whatever the
                    // renderer produced.
                    if (OWAR.MessageClass.StartsWith("ipm.note.smime", true, System.Globalization.CultureInfo.InvariantCulture))
                    {
                        TraceWriter.Error(this, "FillMailProps", "Mesaage class IPM.NOTE.SMIME is not supported for preview.");
                    }

                    TraceWriter.Info(this, "FillMailProps", "analyze result = . " + result);

                    // Only a result of 1 fills the message fields. Any other result leaves them
                    // unset, but the EWS body fallback near the end still applies.
                    if (result == 1)
                    {
                        mail.Sender.Address = string.Empty;

                        // Addresses come from the raw transport headers when those are present.
                        // From yields only its first address, while To and CC give whole lists.
                        if (!String.IsNullOrEmpty(OWAR.TransportMessageHeaders))
                        {
                            var headers = GetHeadersFromTransportMessage(OWAR.TransportMessageHeaders);
                            List<string> senderAddress = GetRecipient(headers, "From");
                            if (senderAddress.Count > 0)
                                mail.Sender.Address = senderAddress[0];

                            mail.ToAddress = GetRecipient(headers, "To");
                            mail.CcAddress = GetRecipient(headers, "CC");
                        }

                        mail.Sender.AddressType = OWAR.SenderAddressType;
                        mail.Sender.Name = OWAR.SenderName;
                        mail.DisplayTo = OWAR.To;
                        mail.DisplayCc = OWAR.Cc;
                        mail.Importance = OWAR.Importance;
                        mail.Security = OWAR.Security;
                        mail.Sensitivity = OWAR.Sensitivity;
                        mail.FlagStatus = OWAR.FlagStatus;
                        mail.FlagText = OWAR.FlagText;

                        mail.FlagComplete = FileUtils.GetDateTimeFromVariant(OWAR.FlagComplete);
                        mail.FlagDueBy = FileUtils.GetDateTimeFromVariant(OWAR.FlagDueBy);
                        mail.FlagDueByNext = FileUtils.GetDateTimeFromVariant(OWAR.FlagDueByNext);
                        mail.MessageAction = OWAR.Action;
                        mail.MessageActionFlag = OWAR.ActionFlag;
                        mail.MessageActionDate = FileUtils.GetDateTimeFromVariant(OWAR.ActionDate);
                        mail.MessageClass = OWAR.MessageClass;

                        string textBody = OWAR.TextBody;
                        if (textBody == null)
                            textBody = string.Empty;

                        // The configured body type is tried first, then RTF, then the text body
                        // with line breaks turned into <br/>, and finally an empty string. For
                        // example, with HTML preferred, empty HTML and RTF bodies, and text
                        // "a\r\nb", the body becomes "a<br/>b".
                        switch (Config.GetInstance.PreferredBody)
                        {
                            case BodyType.HTML:
                                mail.HTMLBody = OWAR.HTMLBody;
                                break;
                            case BodyType.RTF:
                                mail.HTMLBody = OWAR.RTFBody;
                                break;
                            case BodyType.Text:
                                mail.HTMLBody = textBody.Replace(Environment.NewLine, "<br/>");
                                break;
                            default:
                                mail.HTMLBody = OWAR.HTMLBody;
                                break;
                        }

                        if (string.IsNullOrEmpty(mail.HTMLBody))
                            mail.HTMLBody = OWAR.RTFBody;

                        if (string.IsNullOrEmpty(mail.HTMLBody))
                            mail.HTMLBody = textBody.Replace(Environment.NewLine, "<br/>");

                        // The IndexOf and Replace calls in the attachment loop need a non-null
                        // body.
                        if (string.IsNullOrEmpty(mail.HTMLBody))
                            mail.HTMLBody = string.Empty;

                        if (isPost)
                        {
                            object keyValue = OWAR.GetExtraProperty(key);
                            if (keyValue != null)
                                mail.ConversationTopic = keyValue.ToString();

                            // Uses its own binding through GetParentFolderName, and gets null when
                            // the lookup fails.
                            mail.ParentFolder = GetParentFolderName(mailbox, it.ParentFolderId);
                        }

                        int attachmentCount = OWAR.AttachmentCount;
                        if (attachmentCount > 0)
                        {
                            StringBuilder sbOwaPath = new StringBuilder();
                            // The referring page's URL without its query is the base for every
                            // attachment link. For example, "page.aspx?id=1" becomes "page.aspx".
                            // Without a referrer the base is empty, and the links are
                            // site-relative.
                            sbOwaPath.Append(HttpContext.Current.Request.ServerVariables["HTTP_REFERER"]);
                            int qPos = sbOwaPath.ToString().IndexOf('?');
                            if (qPos > 0)
                                sbOwaPath.Length = qPos;

                            for (int i = 0; i < attachmentCount; i++)
                            {
                                // An attachment is left out only when its position is -1 and its
                                // method is -2 at the same time. Either value alone keeps it.
                                if (OWAR.get_AttachmentPosition(i) != -1 || OWAR.get_AttachmentMethod(i) != -2)
                                {
                                    ExpAttachmentInfo att = new ExpAttachmentInfo();
                                    att.FileName = OWAR.get_AttachmentFileName(i);
                                    att.LongFileName = OWAR.get_AttachmentLongFileName(i);
                                    att.SavedPath = OWAR.get_AttachmentSavedPath(i);
                                    att.Extension = OWAR.get_AttachmentExtension(i);
                                    att.CID = OWAR.get_AttachmentContentID(i);
                                    att.ContentLocation = OWAR.get_AttachmentContentLocation(i);
                                    att.Rendering = OWAR.get_AttachmentRendering(i);
                                    att.Number = OWAR.get_AttachmentNumber(i);
                                    att.Method = OWAR.get_AttachmentMethod(i);
                                    att.Position = OWAR.get_AttachmentPosition(i);
                                    att.Size = OWAR.get_AttachmentSize(i);
                                    att.LinkPath = OWAR.get_AttachmentPathName(i);
                                    att.LinkPathLong = OWAR.get_AttachmentLongPathName(i);

                                    mail.Attachments.Add(att);
                                }
                            }
                            // OLEIndex counts the earlier attachments that have the same long file
                            // name. For names a, b, a, a the values are 0, 0, 1, 2.
                            for (int i = 0; i < mail.Attachments.Count; i++)
                            {
                                int nameCounter = 0;
                                for (int n = 0; n < i; n++)
                                {
                                    if (mail.Attachments[i].LongFileName == mail.Attachments[n].LongFileName)
                                        nameCounter++;
                                }
                                mail.Attachments[i].OLEIndex = nameCounter;
                            }

                            string currentUrl = HttpContext.Current.Request.RawUrl;

                            int attCounter = 0;
                            foreach (ExpAttachmentInfo att in mail.Attachments)
                            {
                                string name = att.LongFileName;
                                string longName = att.LongFileName;
                                string path = att.SavedPath;
                                int method = att.Method;
                                int size = att.Size;

                                if (string.IsNullOrEmpty(name))
                                    name = att.FileName;

                                string oldFileName = Path.GetFileName(path);
                                // FileUtils.CheckFilename gives the name to store on disk. When it
                                // returns empty, a new GUID of 32 uppercase hex digits plus the
                                // original extension is used.
                                string newFileName = FileUtils.CheckFilename(oldFileName);

                                if (string.IsNullOrEmpty(newFileName))
                                    newFileName = Guid.NewGuid().ToString("N").ToUpper() + Path.GetExtension(oldFileName);

                                // For method 5 the stored file must end in .msg. This check
                                // ignores case, while the display-name check further down is
                                // case-sensitive.
                                if (method == 5 &&
                                    !newFileName.ToLower().EndsWith(".msg"))
                                    newFileName += ".msg";

                                // The file is renamed on disk only when the name changed. A failed
                                // move is logged, and path keeps the old location.
                                if (newFileName != oldFileName)
                                {
                                    string dstPath = messageDownloadDirectory + newFileName;
                                    try
                                    {
                                        File.Move(path, dstPath);
                                        path = dstPath;
                                    }
                                    catch (Exception ex)
                                    {
                                        TraceWriter.Error(this, "RenderMessage >> Failed to rename file", ex);
                                    }
                                }

                                // Display-name fallbacks run from the long name to the short name,
                                // then to "attachment 0", "attachment 1" and so on. The counter
                                // grows only when this last fallback is used.
                                if (string.IsNullOrEmpty(longName))
                                {
                                    longName = name;
                                    if (string.IsNullOrEmpty(longName))
                                        longName = "attachment " + attCounter++;
                                }

                                if (method == 5 && !longName.EndsWith(".msg"))
                                {
                                    longName += ".msg";
                                }
                                // A display name that is already set is kept.
                                if (string.IsNullOrEmpty(att.DisplayName))
                                    att.DisplayName = longName;

                                TraceWriter.Info(this, "FillMailProps", "## DisplayName = '" + longName + "'");
                                TraceWriter.Info(this, "FillMailProps", "## Saved to = '" + path + "'");
                                TraceWriter.Info(this, "FillMailProps", "## Attach method = " + method.ToString() ?? string.Empty);
                                TraceWriter.Info(this, "FillMailProps", "## CID = " + att.CID);
                                TraceWriter.Info(this, "FillMailProps", "## Content location = " + att.ContentLocation);

                                if (string.IsNullOrEmpty(path))
                                {
                                    TraceWriter.Info(this, "FillMailProps", "File was not saved? Error? " + method);
                                }

                                if (!string.IsNullOrEmpty(mail.HTMLBody))
                                {
                                    // Each link is the referrer base plus GenerateDownloadLink for
                                    // the saved path, so SavedPath must lie under one of the cache
                                    // roots.
                                    string attNewPath = string.Format("{0}{1}", sbOwaPath.ToString(),
                                        GenerateDownloadLink(att.SavedPath, att.DisplayName));

                                    var locationsToReplace = new List<string>();

                                    // Candidates are tried in this order: "\htmlbase cid:" plus
                                    // the content id, "cid:" plus the content id, "\htmlbase "
                                    // plus the file name, "\htmlbase " plus the content location,
                                    // and the bare content location. The first one found in the
                                    // body is replaced everywhere it occurs, and the rest are not
                                    // tried.
                                    if (!string.IsNullOrEmpty(att.CID))
                                    {
                                        locationsToReplace.Add("\\htmlbase cid:" + att.CID);
                                        locationsToReplace.Add("cid:" + att.CID);
                                    }

                                    locationsToReplace.Add("\\htmlbase " + att.FileName);

                                    if (!string.IsNullOrEmpty(att.ContentLocation))
                                    {
                                        locationsToReplace.Add("\\htmlbase " + att.ContentLocation);
                                        locationsToReplace.Add(att.ContentLocation);
                                    }

                                    bool replaced = false;

                                    foreach (string locationToReplace in locationsToReplace)
                                    {
                                        if (!string.IsNullOrEmpty(locationToReplace) && mail.HTMLBody.IndexOf(locationToReplace) != -1)
                                        {
                                            // With attachments disabled, only jpg, jpeg, gif and
                                            // png references are rewritten. Any candidate that was
                                            // found still counts as replaced, so the OLE fallback
                                            // below is skipped for that attachment.
                                            if (Config.GetInstance.AttachmentsDisabled)
                                            {
                                                if (IsImageFile(att.Extension))
                                                {
                                                    mail.HTMLBody = mail.HTMLBody.Replace(locationToReplace, attNewPath);
                                                }
                                            }
                                            else
                                            {
                                                mail.HTMLBody = mail.HTMLBody.Replace(locationToReplace, attNewPath);
                                            }

                                            replaced = true;
                                            break;
                                        }
                                    }

                                    // Fallback for embedded OLE objects. The exact IMG tag built
                                    // from OleObjectName and the display name is replaced with a
                                    // link that opens in a new window, titled with the display
                                    // name plus ".msg".
                                    if (!replaced)
                                    {
                                        string attachmentEmbed =
                                            string.Concat("<IMG SRC=\"", att.OleObjectName, "\" alt=\"", att.DisplayName, "\">");

                                        // Check if message contains this embeded item
                                        if (mail.HTMLBody.IndexOf(attachmentEmbed) != -1)
                                        {
                                            TraceWriter.Info(this, string.Empty,
                                                "ReplaceAttachmentsInBody >> Replacing embedded OLE object '" + att.DisplayName + "' with '" + attNewPath + "'");

                                            string attachmentReplace =
                                                string.Concat("<A HREF=\"", attNewPath, "\" target=\"_new\" title=\"", att.DisplayName, ".msg\">", att.DisplayName, "</a>");

                                            // replace it with file name
                                            mail.HTMLBody = mail.HTMLBody.Replace(attachmentEmbed, attachmentReplace);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The download failed, so no renderer runs. The EWS body below can still fill
                    // HTMLBody.
                    TraceWriter.Info(this, "FillMailProps", "Error in downloading file from archive server: ");

                    mail.ErrorInRedering = true;
                }

                // Last fallback for any path that left the body empty.
                if (String.IsNullOrEmpty(mail.HTMLBody) && it.Body != null)
                {
                    mail.HTMLBody = it.Body.Value;
                    TraceWriter.Info(this, "FillMailProps", "set body from ews..." + mail.HTMLBody);
                }

                TraceWriter.Info(this, "FillMailProps", "Message size: " + it.Size);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "FillMailProps", ex);
                mail.ErrorMessage = ex.Message;
                mail.ErrorInRedering = true;
            }
            finally
            {
                // Releases the COM renderer on every path, including early returns and exceptions.
                if (OWAR != null)
                {
                    if (Marshal.IsComObject(OWAR))
                        Marshal.ReleaseComObject(OWAR);
                    OWAR = null;
                }
            }
            return mail;
        }

        /// <summary>
        /// Minimal read for reply and forward: the id, folder, EWS item id, and DOCGUID from index
        /// 0. Any failure, including a shortcut without DOCID, is logged and yields a MailProps
        /// with those fields unset.
        /// </summary>
        private MailProps FillMailProps(string mailbox, string id)
        {
            MailProps mp = new MailProps();

            try
            {
                ItemType it = OpenMessage(mailbox, id, false);
                if (it != null)
                {
                    mp.ID = id;
                    mp.FolderID = it.ParentFolderId.Id;
                    mp.ItemId = it.ItemId;
                    mp.DOCGUID = (string)it.ExtendedProperty[0].Item;
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "FillMailProps", ex);
            }

            return mp;
        }

        private ILookup<string, string> GetHeadersFromTransportMessage(string msgHeaderString)
        {
            // Each header must end in CRLF. Folded continuation lines (CRLF followed by space or
            // tab) stay in the value. Keys match whatever their case, so "CC" finds a "Cc" header.
            string pattern = @"^(?<header_key>[-A-Za-z0-9]+)(?<seperator>:[ \t]*)(?<header_value>([^\r\n]|\r\n[ \t]+)*)(?<terminator>\r\n)";

            // ToLookup keeps every occurrence of a header, so repeated To lines each add a value.
            // A missing header gives an empty sequence instead of an error. For example, "To: Ann
            // <a1>\r\n" yields key "To" with value "Ann <a1>".
            ILookup<string, string> myDic = 
                (from Match h in Regex.Matches(msgHeaderString, pattern, RegexOptions.Multiline)
                 select new
                 {
                     header_key = h.Groups["header_key"].Value,
                     header_value = h.Groups["header_value"].Value
                 }).ToLookup(g => g.header_key, g => g.header_value, StringComparer.OrdinalIgnoreCase);

            return myDic;
        }

        /// <summary>
        /// Splits each value of the named header on commas and keeps the text from "&lt;" onward,
        /// or the whole piece when there is no "&lt;". It then removes angle brackets and drops
        /// repeats. For example, "Ann &lt;a1&gt;, a2" gives "a1" and " a2"; pieces are not trimmed,
        /// so the second keeps its leading space.
        /// </summary>
        private List<string> GetRecipient(ILookup<string, string> headers, string name)
        {
            List<string> recipientList = new List<string>();

            // A null or empty lookup returns an empty list.
            if (headers != null && headers.Count > 0)
            {
                List<string> recipients = headers[name].ToList(); 

                string recAddress;
                int pos;
                foreach (string recStr in recipients)
                {
                    string[] strRecips = recStr.Split(',');
                    foreach (string strRec in strRecips)
                    {
                        pos = strRec.IndexOf("<");
                        recAddress = strRec.Substring(pos > -1 ? pos : 0);
                        recAddress = recAddress.Replace("<", "").Replace(">", "");

                        if (!recipientList.Contains(recAddress))
                            recipientList.Add(recAddress);
                    }
                }
            }

            return recipientList;
        }

        /// <summary>
        /// Get only part of the email (HTML/text body and subject) with added line '-----Original Message-----'
        /// Neccessary for this method is that message has been reopen.
        /// </summary>
        private string GetOrigHeaderAndBody(MailProps mail)
        {
            // Format arguments 0 to 2 are the localized labels; 3 to 6 are the sender name, sender
            // address, SentDate and DisplayTo. The CC line appears only when DisplayCc is not
            // empty, and the body is appended unchanged.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("-----Original Message-----<br />");
            sb.AppendFormat("{0}: {3} [mailto:{4}]<br />{1}: {5}<br />{2}: {6}",
                            OWAResource.lblSent/*Sent by*/, OWAResource.lblSentDate,
                            OWAResource.lblTo, mail.Sender.Name,
                            mail.Sender.Address, mail.SentDate,mail.DisplayTo);

            if (!string.IsNullOrEmpty(mail.DisplayCc))
            {
                sb.AppendFormat("<br />{0}: {1}", OWAResource.lblCC, mail.DisplayCc);
            }

            sb.AppendFormat("<br />{0}: {1}", OWAResource.lblSubject, mail.Subject);
            sb.AppendLine("<br /><br />");

            sb.Append(mail.HTMLBody);

            return sb.ToString();
        }

        // action = reply | replyall | forward
        private ItemIdType CreateDraftMessage(ExchangeServiceBinding esb, object msg, string action)
        {
            // Saves a reply, reply-all or forward item into Drafts with SaveOnly, so nothing is
            // sent yet, and returns the new item's id and change key. The item is cast with as
            // according to action, so an unknown action or a mismatched type leaves the item slot
            // null. An error response is thrown with the EWS message.
            ItemIdType itemId = new ItemIdType();
            CreateItemType request = new CreateItemType();

            DistinguishedFolderIdType folderId = new DistinguishedFolderIdType();
            ItemType[] msgItem = new ItemType[1];

            CreateItemResponseType response = new CreateItemResponseType();
            ItemInfoResponseMessageType respMessage = new ItemInfoResponseMessageType();

            try
            {
                // Fill request parameters
                request.MessageDisposition = MessageDispositionType.SaveOnly;
                request.MessageDispositionSpecified = true;

                request.SavedItemFolderId = new TargetFolderIdType();
                folderId.Id = DistinguishedFolderIdNameType.drafts;

                request.SavedItemFolderId.Item = folderId;

                request.Items = new NonEmptyArrayOfAllItemsType();
                request.Items.Items = msgItem;

                switch (action)
                {
                    case "reply":
                        request.Items.Items[0] = msg as ReplyToItemType;
                        break;
                    case "replyall":
                        request.Items.Items[0] = msg as ReplyAllToItemType;
                        break;
                    case "forward":
                        request.Items.Items[0] = msg as ForwardItemType;
                        break;
                }

                // Sent out attachments separately 
                // because OWA may remove attachments while composing with sent.
                // So create attachments for the message in IPM.Draft folder.
                // Send.

                response = esb.CreateItem(request);

                // Only the first response is checked, because each call creates one item.
                if (response.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Error)
                {
                    throw new Exception("Error: " + response.ResponseMessages.Items[0].MessageText);
                }

                respMessage = (ItemInfoResponseMessageType)response.ResponseMessages.Items[0];
                itemId.Id = respMessage.Items.Items[0].ItemId.Id.ToString();
                itemId.ChangeKey = respMessage.Items.Items[0].ItemId.ChangeKey.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return itemId;
        }

        /// <summary>
        /// Attaches one file from the upload folder to the draft. The stored name loses its
        /// two-character "C_" prefix, is decoded with UnHideString, and gets the file's extension
        /// back if the decoded name has none. Returns the draft's root item id and change key from
        /// the response. A missing file returns an empty ItemIdType, and an error response throws.
        /// </summary>
        private ItemIdType CreateAttachment(ExchangeServiceBinding esb, string attFile, ItemIdType createdItemId)
        {
            ItemIdType attId = new ItemIdType();
            FileAttachmentType fat = new FileAttachmentType();
            CreateAttachmentType request = new CreateAttachmentType();
            CreateAttachmentResponseType response = new CreateAttachmentResponseType();
            AttachmentInfoResponseMessageType respMessage = new AttachmentInfoResponseMessageType();

            if (File.Exists(attFile))
            {
                // The whole file is read into memory and sent inline in the request.
                byte[] inputFile = File.ReadAllBytes(attFile);
                fat.Content = inputFile;
                fat.Name = EncodeUtil.UnHideString(Path.GetFileNameWithoutExtension(attFile).Substring(2),HttpContext.Current.Server);
                if (!Path.HasExtension(fat.Name))
                    fat.Name += Path.GetExtension(attFile);

                AttachmentType[] attTypeArray = new AttachmentType[1];
                attTypeArray[0] = fat;

                request.Attachments = attTypeArray;
                request.ParentItemId = createdItemId;

                response = esb.CreateAttachment(request);

                if (response.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Error)
                {
                    throw new Exception("Error: " + response.ResponseMessages.Items[0].MessageText);
                }

                respMessage = (AttachmentInfoResponseMessageType)response.ResponseMessages.Items[0];

                attId.Id = respMessage.Attachments[0].AttachmentId.RootItemId.ToString();
                attId.ChangeKey = respMessage.Attachments[0].AttachmentId.RootItemChangeKey.ToString();
            }

            return attId;
        }

        /// <summary>
        /// Sends an existing draft by id and saves the sent copy to Sent Items. The reply and
        /// forward methods pass the id returned by the last CreateAttachment call. An error
        /// response throws.
        /// </summary>
        private void SendMessage(ExchangeServiceBinding esb, ItemIdType iiCreatedItemId)
        {
            SendItemType st = new SendItemType();
            BaseItemIdType[] iEmailIdArray = new BaseItemIdType[1];
            DistinguishedFolderIdType toSentItems = new DistinguishedFolderIdType();
            SendItemResponseType resp = new SendItemResponseType();

            try
            {
                st.ItemIds = iEmailIdArray;

                st.SavedItemFolderId = new TargetFolderIdType();
                toSentItems.Id = DistinguishedFolderIdNameType.sentitems;

                st.SavedItemFolderId.Item = toSentItems;

                st.SaveItemToFolder = true;

                st.ItemIds[0] = iiCreatedItemId;

                resp = esb.SendItem(st);

                if (resp.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Error)
                {
                    throw new Exception("Error: " + resp.ResponseMessages.Items[0].MessageText);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps each address string, in list order, to an EmailAddressType of mailbox type.
        /// Duplicates and empty strings pass through unchanged, and null gives an empty array.
        /// </summary>
        private EmailAddressType[] SetRecipients(List<string> recipientList)
        {
            EmailAddressType[] recipients = new EmailAddressType[0];

            if (recipientList != null)
            {
                recipients = new EmailAddressType[recipientList.Count];
                int i = 0;
                foreach (string recip in recipientList)
                {
                    recipients[i] = new EmailAddressType();
                    recipients[i].MailboxType = MailboxTypeType.Mailbox;
                    recipients[i].EmailAddress = recip;
                    i++;
                }
            }

            return recipients;
        } 

        /// <summary>
        /// Returns "{WebServiceProtocol}{server}/exchangePAMWS/exchangePAMWS.asmx" for the first
        /// location-1 server of type AW or BOTH that has a non-empty name. Nothing is inserted
        /// between the protocol and the server name. With no candidates the result is empty. When
        /// every candidate has an empty name, the last URL built, which has no host, is returned.
        /// </summary>
        private string getExchangePAMWSUrl()
        {
            var locations = LocationHandling.Locations;
            var serversTmp = new List<LocationServerInfo>();

            foreach (LocationServerInfo locSrvInfo in locations)
            {
                if (locSrvInfo.LocationID == 1)
                {
                    if ((SrvType)locSrvInfo.ServerType == SrvType.AW || (SrvType)locSrvInfo.ServerType == SrvType.BOTH)
                    {
                        serversTmp.Add(locSrvInfo);
                    }
                }
            }

            string URL = string.Empty;

            foreach (LocationServerInfo lsi in serversTmp)
            {
                URL = string.Format("{0}{1}/exchangePAMWS/exchangePAMWS.asmx", Config.GetInstance.WebServiceProtocol, lsi.ServerName);
                if (!string.IsNullOrEmpty(lsi.ServerName))
                    return URL;
            }

            return URL;
        }

        /// <summary>
        /// Reads retention categories from the archive's server configuration XML. An empty reply
        /// gives one category with id 1, name "Default" and no description. Otherwise each child of
        /// the first Retentions element needs RETCATID, NAME and DESCRIPTION. A missing node or a
        /// non-numeric id throws to the caller, because nothing here catches it.
        /// </summary>
        public List<RetentionCategory> GetRetentionCategories()
        {
            List<RetentionCategory> cats = new List<RetentionCategory>();

            string categoriesXml = exchangePAMWS.ReadServerConfiguration();
            if (String.IsNullOrEmpty(categoriesXml))
            {
                cats.Add(new RetentionCategory(1, "Default", string.Empty));
            }
            else
            {
                XmlDocument xDoc = new XmlDocument();
                // A null XmlResolver keeps the document from loading external entities or DTDs.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(categoriesXml);
                foreach (XmlNode retNode in xDoc.SelectSingleNode("//Retentions").ChildNodes)
                {
                    RetentionCategory cat = new RetentionCategory(Int32.Parse(retNode.SelectSingleNode("RETCATID").InnerText),
                        retNode.SelectSingleNode("NAME").InnerText, retNode.SelectSingleNode("DESCRIPTION").InnerText);
                    cats.Add(cat);
                }
            }
            return cats;
        }

        /// <summary>
        /// Resolves the mailbox to its id and checks the right. An unknown mailbox or any exception
        /// is logged and gives false.
        /// </summary>
        public bool HasSelectRetentionPermission(string mailbox)
        {
            bool retVal = false;

            try
            {
                MailboxIdentitification mi = ResolveUser(mailbox);

                if (mi == null)
                {
                    throw new Exception(string.Format("Unable to identify user: '{0}'", mailbox));
                }

                retVal = HasSelectRetentionPermission(mi.MBXID);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, string.Format("HasSelectRetentionPermission for '{0}' >> ", mailbox), ex);
            }
            return retVal;
        }

        public bool HasSelectRetentionPermission(int mbxId)
        {
            int result = 0;
            // The service value is compared through its string form, so only a value whose text
            // parses to exactly 1 grants the right.
            int.TryParse(exchangePAMWS.HasSelectRetentionRight(mbxId).ToString(), out result);
            return result == 1;
        }

        public bool HasFulltextSearchPermission(string mailbox)
        {
            bool hasFulltextSearchPermission = false;

            try
            {
                MailboxIdentitification mi = ResolveUser(mailbox);

                if (mi == null)
                {
                    throw new Exception(string.Format("Unable to identify user: '{0}'", mailbox));
                }

                hasFulltextSearchPermission = HasFulltextSearchPermission(mi.MBXID);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, string.Format("HasFulltextSearchPermission for '{0}' >> ", mailbox), ex);
            }
            return hasFulltextSearchPermission;
        }

        public bool HasFulltextSearchPermission(int mbxId)
        {
            bool result = false;
            // bool.TryParse accepts "True" or "false" in any letter case, with surrounding
            // whitespace. Any other setting, including "1", gives false.
            bool.TryParse(exchangePAMWS.GetAddinSettingForMailboxUser(mbxId, "fulltext search"), out result);
            return result;
        }

        public bool HasRestorePermission(string mailbox)
        {
            bool retVal = false;

            try
            {
                MailboxIdentitification mi = ResolveUser(mailbox);

                if (mi == null)
                {
                    throw new Exception(string.Format("Unable to identify user: '{0}'", mailbox));
                }

                retVal = HasRestorePermission(mi.MBXID);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "HasRestorePermission >> ", ex);
            }
            return retVal;
        }

        public bool HasRestorePermission(int mbxId)
        {
            bool result = false;
            // Applies the full-text setting's parsing rule to the "restoring" setting.
            bool.TryParse(exchangePAMWS.GetAddinSettingForMailboxUser(mbxId, "restoring"), out result);
            return result;
        }
        #endregion


        /// <summary>
        /// This call and the two below pass straight through to the archive service, with no error
        /// handling.
        /// </summary>
        public int GetDefaultRetentionEx(bool isGroup, string email)
        {
            return exchangePAMWS.GetDefaultRetentionEx(isGroup, email);
        }

        public int GetDefaultRetentionIdFromRegistry()
        {
            return exchangePAMWS.GetDefaultRetentionCategoryIdFromRegistry();
        }

        public string GetAllLocationServers()
        {
            return exchangePAMWS.GetAllLocationServers();
        }

        /// <summary>
        /// Parses the archive's location server list into LocationServer objects. serverName
        /// appears only in the error log and defaults to this host's name. Each child of
        /// LOCATIONSERVERS needs NAME, LOCATIONID and SERVERTYPE attributes. Entries with a
        /// location id of 0 or less, or with no name, are skipped, and repeats are dropped as
        /// LocationServer equality defines them. An empty reply or any error is logged, and the
        /// servers collected so far are returned.
        /// </summary>
        public List<LocationServer> GetLocationServersFromWS(string serverName)
        {
            var lLocationServers = new List<LocationServer>();

            if (string.IsNullOrEmpty(serverName))
                serverName = Dns.GetHostName();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                string locationStr = GetAllLocationServers();
                if (!string.IsNullOrEmpty(locationStr))
                {
                    doc.LoadXml(locationStr);
                }
                else
                {
                    throw new Exception("ServiceBase.GetAllLocationServers returned empty XML document.");
                }

                if (doc.HasChildNodes)
                {
                    foreach (XmlNode locSrv in doc.SelectSingleNode("//LOCATIONSERVERS").ChildNodes)
                    {
                        string locSrvName = locSrv.Attributes["NAME"].Value;

                        int locationId = 0;
                        int serverType = (int)SrvType.NONE;
                        // TryParse writes 0 when it fails, so a non-numeric LOCATIONID leaves 0
                        // and the entry is skipped.
                        int.TryParse(locSrv.Attributes["LOCATIONID"].Value, out locationId);
                        int.TryParse(locSrv.Attributes["SERVERTYPE"].Value, out serverType);

                        if (locationId > 0 &&
                            !string.IsNullOrEmpty(locSrvName))
                        {
                            var newTempLocationServer = new LocationServer() { LocationID = locationId, Name = locSrvName, ServerType = (SrvType)(serverType) };

                            if (!lLocationServers.Contains(newTempLocationServer))
                                lLocationServers.Add(newTempLocationServer);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                TraceWriter.Error(this, "ServiceBase.GetLocationServersFromWS", string.Format("GetLocationServersFromWS failed on server: '{0}' with error: {1}",
                    serverName, exc.Message), exc);
            }

            return lLocationServers;
        }

        /// <summary>
        /// Runs a full-text search for one mailbox id, requesting fourteen named result fields, and
        /// returns the service's result string. On failure it logs and returns an empty string, not
        /// "Error".
        /// </summary>
        public string FulltextSearch(int mbxId, string query, string additionalSearchParams, int resCount)
        {
            string result = string.Empty;

            try
            {
                FulltextSearchInfoEx searchParams = new FulltextSearchInfoEx();
                searchParams.AdditionalMBXIDs = new MailboxToSearch[0];
                searchParams.AdditionalSearchParams = additionalSearchParams;
                searchParams.ExtraParams = new ExtraParam[0];

                searchParams.Fields = new Field[16];
                searchParams.Fields[0] = new Field() { Value = "MessageFrom" };
                searchParams.Fields[1] = new Field() { Value = "Subject" };
                searchParams.Fields[2] = new Field() { Value = "Rank" };
                searchParams.Fields[3] = new Field() { Value = "MessageSize" };
                searchParams.Fields[4] = new Field() { Value = "DocVersion" };
                searchParams.Fields[5] = new Field() { Value = "CreationDate" };
                searchParams.Fields[6] = new Field() { Value = "MessageClass" };
                searchParams.Fields[7] = new Field() { Value = "DOCSEQID" };
                searchParams.Fields[8] = new Field() { Value = "TABLEID" };
                searchParams.Fields[9] = new Field() { Value = "Received" };
                searchParams.Fields[10] = new Field() { Value = "PARENTFOLDER" };
                searchParams.Fields[11] = new Field() { Value = "DOCGUID" };
                searchParams.Fields[12] = new Field() { Value = "MBXID" };
                searchParams.Fields[13] = new Field() { Value = "AttachmentName" };
                searchParams.MBXID = mbxId;
                searchParams.Query = query;
                searchParams.ResultCount = resCount;

                TraceWriter.Info(this, "ServiceBase.FulltextSearch", string.Format("FulltextSearch on mailboxId: {0}, Query: {1}, " +
                        "AdditionalSearchParams: {2}", searchParams.MBXID, searchParams.Query, searchParams.AdditionalSearchParams));

                result = exchangePAMWS.AWFulltextSearch(searchParams);
            }
            catch (Exception exc)
            {
                TraceWriter.Error(this, "ServiceBase.FulltextSearch", exc);
            }

            return result;
        }

        public List<string> FindDOCGUIDToDOCIDOptimized(List<long> docSeqIds)
        {
            return exchangePAMWS.FindDOCGUIDToDOCIDOptimized(docSeqIds);
        }

        public DataTable GetItemsInfo(List<string> itemIds, List<string> properties)
        {
            return exchangePAMWS.GetItemsInfo(itemIds, properties);
        }

        public List<ExpMBXFolderInfo> GetMailboxFolders(int mbxId)
        {
            return exchangePAMWS.GetMailboxFolders(mbxId);
        }

        /// <summary>
        /// Returns null for every input.
        /// </summary>
        public string GetEntryIDForItem(string ewsId, string mailbox)
        {
            return null;
        }

        /// <summary>
        /// Converts a hex entry id in the mailbox to an EWS id on its own binding. An error
        /// response is thrown inside the try, so every failure ends as a logged error and an empty
        /// string.
        /// </summary>
        public string ConvertHexEntryIdToEWSId(string mailbox, string entryId)
        {
            string result = string.Empty;

            try
            {
                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    ConvertIdType request = new ConvertIdType();
                    request.SourceIds = new AlternateIdType[1];
                    request.SourceIds[0] = new AlternateIdType();
                    request.SourceIds[0].Format = IdFormatType.HexEntryId;
                    ((AlternateIdType)request.SourceIds[0]).Id = entryId;
                    ((AlternateIdType)request.SourceIds[0]).Mailbox = mailbox;
                    request.DestinationFormat = IdFormatType.EwsId;

                    foreach (ConvertIdResponseMessageType rti in esb.ConvertId(request).ResponseMessages.Items)
                    {
                        if (rti.ResponseClass == ResponseClassType.Success)
                            result = ((AlternateIdType)rti.AlternateId).Id;
                        else if (rti.ResponseClass == ResponseClassType.Error)
                            throw new Exception(rti.MessageText);
                    }
                }
            }
            catch (Exception exc)
            {
                TraceWriter.Error(this, "ServiceBase.ConvertHexEntryIdToEWSId", exc);
            }
            return result;
        }

        /// <summary>
        /// Case-insensitive check after leading dots are removed: ".PNG" and "png" both give true,
        /// while ".tiff" gives false. A null extension throws.
        /// </summary>
        private bool IsImageFile(string extension)
        {
            string extensionReplaced = extension.ToLower().TrimStart(new char[] { '.' });

            if (extensionReplaced == "jpg" || extensionReplaced == "jpeg" || extensionReplaced == "gif" || extensionReplaced == "png")
                return true;

            return false;
        }

        /// <summary>
        /// Read-only bundle passed to DeleteMailFromDraft through Thread.Start's object parameter.
        /// The mailbox selects the impersonated binding, and Item is the draft copy to delete.
        /// </summary>
        internal class DelItem
        {
            private string _mailbox;
            private ItemIdType _item;
            private IIdentity _identity;

            public string Mailbox
            {
                get { return _mailbox; }
            }

            public ItemIdType Item
            {
                get { return _item; }
            }

            public IIdentity Identity
            {
                get { return _identity; }
            }

            public DelItem(string mailbox, ItemIdType item, IIdentity identity)
            {
                _mailbox = mailbox;
                _item = item;
                _identity = identity;
            }
        }

        /// <summary>
        /// Private enum with explicit uint values; a changed number changes what any user of the
        /// enum passes.
        /// </summary>
        private enum LogonProvider : uint
        {
            Default = 0,
            WinNT35 = 1,
            WinNT40 = 2,
            WinNT50 = 3
        }

        private enum LogonSessionType : uint
        {
            Interactive = 2,
            Network = 3,
            Batch = 4,
            Service = 5,
            NetworkCleartext = 8,
            NewCredentials = 9
        }
    }
}
