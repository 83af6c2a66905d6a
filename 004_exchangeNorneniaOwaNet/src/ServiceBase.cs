/*
 * Connects an OWA front end to an archive web service and to Exchange Web Services, working on one
 * mailbox at a time: it archives, restores, deletes and searches archived mail, and it opens
 * archived messages either by copying them back into the mailbox as a temporary draft or by
 * rendering the stored .msg file on this server. Most calls start with CreateESB, which builds an
 * EWS binding that impersonates the mailbox. They then translate the OWA item id through
 * ConvertOWAID and read the item's DOCID and location extended properties through the private
 * OpenMessage. Archive-side calls go either to the configured primary web service or to servers
 * picked from LocationHandling.Locations by location id and server type. CopyMessage returns or
 * redirects to an OWA URL for the draft copy, and it starts a foreground thread that hard-deletes
 * that draft after a configured delay. Most errors are traced and turned into null, empty or
 * flagged results rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web.Services.Protocols;
using exchangeNorneniaOwaNet.exchangePAMWS;
using exchangeNorneniaOwaNet.ExchangeWebServices2k10;
using EXCHANGEPAMATTACHMENTLib;
using System.Net;
using System.Net.Security;
using System.Web;
using System.Xml;
using Cryptography;
using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Subclasses must supply SetConnectingSIDType. The archive, restore, delete, search, rendering
    /// and message-opening flows are all implemented in this class.
    /// </summary>
    public abstract class ServiceBase : IService
    {
        /// <summary>
        /// These four values are read from Config once, when each instance is constructed.
        /// CreateESB reads Config again on every call instead of using the user, password and
        /// domain fields.
        /// </summary>
        protected string ExchangePAMWSUrl = Config.GetInstance.PrimaryWebService;
        protected string EwsUser = Config.GetInstance.EWSUser;
        protected string EwsPasswd = Config.GetInstance.EWSPassword;
        protected string EwsDomain = Config.GetInstance.EWSDomain;
        protected abstract void SetConnectingSIDType(string mailbox, SoapHttpClientProtocol esb);

        protected ServiceBase()
        {
            // The callback is assigned to the static ServicePointManager, so each construction
            // replaces it for every HTTPS request in the application domain, not only for this
            // instance. It accepts a server certificate only when the TLS policy check reported no
            // errors.
            ServicePointManager.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            };
        }

        #region IService Members
        /// <summary>
        /// Forward, reply and reply-all all go through the four-argument CopyMessage with no S/MIME
        /// value. That overload redirects the current HTTP response to the OWA form for a draft
        /// copy instead of returning a URL.
        /// </summary>
        public virtual void ForwardMessage(string mailbox, string id)
        {
            CopyMessage(mailbox, id, "Forward", null);
        }

        public virtual void ReplyMessage(string mailbox, string id)
        {
            CopyMessage(mailbox, id, "Reply", null);
        }

        public virtual void ReplyAllMessage(string mailbox, string id)
        {
            CopyMessage(mailbox, id, "ReplyAll", null);
        }

        /// <summary>
        /// Unlike the three actions above, this passes doNotRedirect as true. The caller therefore
        /// receives the OWA URL for the draft copy, or null when any step of the copy fails.
        /// </summary>
        public virtual string OpenMessage(string mailbox, string id)
        {
            return CopyMessage(mailbox, id, "Open", null, true);
        }



        /// <summary>
        /// Both factories authenticate with CredentialCache.DefaultCredentials, which is the
        /// identity the process or the impersonated request runs as.
        /// </summary>
        protected SimpleWebService CreateSimpleWebService(string url)
        {
            return new SimpleWebService(url, CredentialCache.DefaultCredentials, true);
        }

        protected ArchiveWebService CreateArchiveWebService(string url)
        {
            return new ArchiveWebService(url, CredentialCache.DefaultCredentials, true);
        }

        /// <summary>
        /// Returns only the query part of a URL. "Message.aspx?id=5&amp;x=1" yields "id=5&amp;x=1",
        /// a URL without '?' is returned whole, and a URL ending in '?' yields an empty string.
        /// </summary>
        protected virtual string SnapDataURL(string url)
        {
            int p = url.IndexOf("?");
            if(p < 0)
            {
                return url;
            }
            return url.Substring(p+1);
        }

        /// <summary>
        /// Builds an EWS binding that impersonates the given mailbox, with the server version and
        /// endpoint taken from Config. The methods below use it for ConvertId, GetItem, GetFolder,
        /// DeleteItem, CopyItem and FindItem calls.
        /// </summary>
        public ExchangeServiceBinding CreateESB(string mailbox)
        {
            ExchangeServiceBinding esb = new ExchangeServiceBinding();
            esb.RequestServerVersionValue = new RequestServerVersion();
            esb.RequestServerVersionValue.Version = Config.GetInstance.ExchangeSPVersion;
            esb.Url = Config.GetInstance.ExchangeWS;

            // A non-null EWSDomain switches to an explicit service account built from the
            // configured user, password and domain. Otherwise the binding uses the process's
            // default network credentials.
            if (Config.GetInstance.EWSDomain != null)
            {
                esb.Credentials = new NetworkCredential(Config.GetInstance.EWSUser, Config.GetInstance.EWSPassword, Config.GetInstance.EWSDomain);
                TraceWriter.Info(this, "CreateESB", "Using explicit credentials");
            }
            else
            {
                esb.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;
                esb.UseDefaultCredentials = true;
                TraceWriter.Info(this, "CreateESB", "Using implicit credentials");
            }

            // The same mailbox string is sent either as a user principal name or as a primary SMTP
            // address, depending on Config.UsePrincipalName. Callers must therefore pass the form
            // that matches that setting.
            ConnectingSIDType connectingSID = new ConnectingSIDType();
            if (Config.GetInstance.UsePrincipalName == true)
            {
                connectingSID.ItemElementName = ItemChoiceType.PrincipalName;
                connectingSID.Item = mailbox;
                TraceWriter.Info(this, "CreateESB", "Prinicipal name: " + mailbox);
            }
            else
            {
                connectingSID.ItemElementName = ItemChoiceType.PrimarySmtpAddress;
                connectingSID.Item = mailbox;
                TraceWriter.Info(this, "CreateESB", "Primary SMTP address: " + mailbox);
            }

            // With ExchangeImpersonation set, every EWS request through this binding acts on the
            // given mailbox rather than on the credential's own mailbox. The account therefore
            // needs impersonation rights on the server.
            esb.ExchangeImpersonation = new ExchangeImpersonationType();
            esb.ExchangeImpersonation.ConnectingSID = connectingSID;
            TraceWriter.Error(this, "CreateESB", "MailBox = " + mailbox);

            return esb;
        }

        /// <summary>
        /// Looks up the archive's mailbox identity, whose MBXID goes into every archive request.
        /// Any failure is traced and turned into null, which ArchiveEx, Restore and Search treat as
        /// a reason to exit early.
        /// </summary>
        protected MailboxIdentitification ResolveUser(string mailbox)
        {
			try
			{
				ArchiveWebService norneniaWS = CreateArchiveWebService(ExchangePAMWSUrl);
				return norneniaWS.ResolveUserEx(mailbox);
			}
			catch (Exception x)
			{
				TraceWriter.Error(this, "Archive", x);
				return null;
			}
        }

        /// <summary>
        /// Archives one item. It resolves the mailbox in the archive, turns the OWA id into an
        /// entry id, names the parent folder, and submits the item with the retention category.
        /// Returns null when the mailbox cannot be resolved or when any step throws.
        /// </summary>
        public ArchiveResultEx ArchiveEx(string mailbox, string folderId, string id, int retentionCategoryId)
        {
            ArchiveResultEx retVal = null;

            try
            {
                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    // The archive mailbox lookup comes before any EWS call, so an unknown mailbox
                    // ends the method without an EWS round trip.
                    MailboxIdentitification MailboxId = ResolveUser(mailbox);
                    if (MailboxId == null)
                    {
                        return retVal;
                    }

                    // ConvertOWAIDToEntryID asks EWS for the EntryId format as text, or returns
                    // null when conversion fails. EncodeUtil.ConvertFromBase64 converts that text
                    // before it goes into ENTRYID.
                    string entryId = EncodeUtil.ConvertFromBase64(ConvertOWAIDToEntryID(esb, id, mailbox));

                    ArchiveWebService norneniaWS = CreateArchiveWebService(ExchangePAMWSUrl);
                    try
                    {
                        ArchiveInfoEx archiveInfo = new ArchiveInfoEx();
                        // Action, flags, value and STOREID are fixed at zero or empty. Only the
                        // entry id, mailbox id, parent folder name and retention category change
                        // from call to call.
                        archiveInfo.Action = 0;
                        archiveInfo.ENTRYID = entryId;

                        archiveInfo.ExtraInfo = new ExtraArchiveInfoEx();
                        archiveInfo.ExtraInfo.Flags = 0;
                        archiveInfo.ExtraInfo.Value = 0;
                        archiveInfo.ExtraInfo.StringValue = string.Empty;

                        archiveInfo.MBXID = MailboxId.MBXID;

                        archiveInfo.ParentFolder = string.Empty;
						// An empty folderId leaves ParentFolder empty and skips the extra
						// GetFolder round trip. A folder that the server cannot return yields null
						// from getParentFolderName.
						if (!String.IsNullOrEmpty(folderId))
						{
							archiveInfo.ParentFolder = getParentFolderName(esb, mailbox, folderId);
						}

                        archiveInfo.STOREID = string.Empty;

                        HSMInfoEx hsmInfo = new HSMInfoEx();
                        hsmInfo.RetentionCategoryID = retentionCategoryId;
                        archiveInfo.HSMINFO = hsmInfo;

                        retVal = norneniaWS.ArchiveEx(archiveInfo);
                    }
                    finally
                    {
                        // The archive proxy is disposed even when ArchiveEx throws. The exception
                        // then reaches the outer catch, which traces it and returns null.
                        if (norneniaWS != null)
                        {
                            norneniaWS.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Archive", ex);
            }
            return retVal;
        }

        /// <summary>
        /// Restores an archived item. The result is the archive service's reply string, an empty
        /// string when the item or mailbox cannot be found, or the literal "Error" when any step
        /// throws, so callers must tell these three cases apart.
        /// </summary>
        public string Restore(string mailbox, string folderId, string id, string docguid, bool deleteFromArchive)
        {
            string retVal = string.Empty;
            string entryId = string.Empty;

            try
            {
                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    // Without a docguid, the item is opened from its OWA id to read the DOCID from
                    // its first extended property, and its entry id is converted as well. When the
                    // caller supplies a docguid, entryId stays empty and the item itself is never
                    // looked up.
                    if (string.IsNullOrEmpty(docguid))
                    {
                        entryId = EncodeUtil.ConvertFromBase64(ConvertOWAIDToEntryID(esb, id, mailbox));
                        // This private overload requests the extended properties. A failed id
                        // conversion throws here, and the catch below turns it into "Error".
                        ItemType item = OpenMessage(mailbox, id, false);
                        if (item == null)
                        {
                            return retVal;
                        }
                        docguid = (string) item.ExtendedProperty[0].Item;
                    }

                    MailboxIdentitification MailboxId = ResolveUser(mailbox);
                    if (MailboxId == null)
                    {
                        return retVal;
                    }

                    ArchiveWebService norneniaWS = CreateArchiveWebService(ExchangePAMWSUrl);
                    try
                    {
                        RestoreInfo restoreInfo = new RestoreInfo();
                        // DeleteOldVersions false, DeleteShortcut true, and StoreType and Version
                        // zero are the same for every restore. Only the user, the archive flag,
                        // the ids and the folder change.
                        restoreInfo.CurrentUser = mailbox;
                        restoreInfo.DeleteFromArchive = deleteFromArchive;
                        restoreInfo.DeleteOldVersions = false;
                        restoreInfo.DeleteShortcut = true;
                        restoreInfo.DOCID = docguid;
                        restoreInfo.EntryId = entryId;
                        restoreInfo.FolderId = folderId;
                        restoreInfo.MBXID = MailboxId.MBXID;
                        restoreInfo.StoreType = 0;
                        restoreInfo.Version = 0;
                        restoreInfo.URL = "http://localhost/exchange/" + MailboxUtil.GetUserNameFromMailbox(mailbox) + "/" + getParentFolderName(esb, mailbox, folderId) + "/" + entryId;

                        retVal = norneniaWS.Restore(restoreInfo);
                    }
                    finally
                    {
                        if (norneniaWS != null)
                        {
                            norneniaWS.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Restore", ex);
                retVal = "Error";
            }
            return retVal;
        }

        /// <summary>
        /// Deletes either the mailbox item alone or the archived copy. ErrorText is empty on
        /// success and holds the message on failure. A missing item returns a fresh ArchiveResultEx
        /// with none of its fields set here.
        /// </summary>
        public ArchiveResultEx Delete(string mailbox, string folderId, string id, bool deleteFromArchive)
        {
            ArchiveResultEx retVal = new ArchiveResultEx();
            string errorMessage = string.Empty;

            try
            {
                using (ExchangeServiceBinding esb = CreateESB(mailbox))
                {
                    // Both branches need the item opened with its extended properties. A reply
                    // with no success gives the null return above. A failed id conversion throws
                    // into the outer catch.
                    ItemType item = OpenMessage(mailbox, id, false);
                    if (item == null)
                    {
                        return retVal;
                    }

                    // With deleteFromArchive false, only the item in the mailbox is deleted
                    // through EWS, and the archive is never contacted. DeleteType is left unset
                    // here, unlike in DeleteMailFromDraft, which asks for a hard delete.
                    if (!deleteFromArchive)
                    {
                        try
                        {
                            DeleteItemType deleteRequest = new DeleteItemType();
                            deleteRequest.ItemIds = new BaseItemIdType[1];

                            ItemIdType itemId = new ItemIdType();
                            itemId.Id = item.ItemId.Id;

                            deleteRequest.ItemIds[0] = itemId;

                            DeleteItemResponseType response = esb.DeleteItem(deleteRequest);
                            // An EWS failure reply or an empty reply list is turned into an
                            // exception so that the catch below formats it, for example "Delete
                            // (deleteFromArchive: False) failed with error: <message>".
                            if (response.ResponseMessages.Items.Length > 0)
                            {
                                if (response.ResponseMessages.Items[0].ResponseClass == ResponseClassType.Success)
                                {
                                    retVal.ErrorText = string.Empty;
                                }
                                else
                                {
                                    throw new Exception(response.ResponseMessages.Items[0].MessageText);
                                }
                            }
                            else
                            {
                                throw new Exception("DeleteItem returned with no ResponseMessages");
                            }
                        }
                        catch (Exception ex)
                        {
                            retVal.ErrorText = string.Format("Delete (deleteFromArchive: {0}) failed with error: {1}", deleteFromArchive.ToString(), ex.Message);
                            TraceWriter.Error(this, retVal.ErrorText, ex);
                        }

                        return retVal;
                    }

                    // From here on, the archived copy is deleted. The DOCID comes from the item's
                    // first extended property and the entry id comes from EWS, as in Restore.
                    string docguid = (string)item.ExtendedProperty[0].Item;
                    string entryId = EncodeUtil.ConvertFromBase64(ConvertOWAIDToEntryID(esb, id, mailbox));

                    ArchiveWebService norneniaWS = CreateArchiveWebService(ExchangePAMWSUrl);
                    try
                    {
                        DeleteInfo deleteInfo = new DeleteInfo();
                        MailboxIdentitification MailboxId = ResolveUser(mailbox);

                        deleteInfo.CurrentUser = mailbox;
                        deleteInfo.DeleteFromArchive = deleteFromArchive;
                        deleteInfo.DeleteOldVersions = false;
                        deleteInfo.DOCID = docguid;
                        deleteInfo.EntryId = entryId;
                        deleteInfo.FolderId = folderId;
                        deleteInfo.MBXID = MailboxId.MBXID;
                        deleteInfo.StoreType = 0;
                        // Unlike Restore, this URL always uses the fixed folder segment "Inbox",
                        // whatever folderId holds.
                        deleteInfo.URL = "http://localhost/exchange/" + MailboxUtil.GetUserNameFromMailbox(mailbox) + "/Inbox/" + entryId;

                        errorMessage = norneniaWS.DeleteFromArchive(deleteInfo);
                        // A reply containing "0 success" in any letter case counts as success and
                        // is cleared, so ErrorText ends up empty. Any other text is passed back as
                        // the error.
                        if (errorMessage.ToLowerInvariant().Contains("0 success"))
                        {
                            errorMessage = string.Empty;
                        }
                    }
                    finally
                    {
                        if (norneniaWS != null)
                        {
                            norneniaWS.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Delete", ex);
                retVal.ErrorText = ex.Message;
                return retVal;
            }

            retVal.ErrorText = errorMessage;
            // A reply starting with "-102" also sets ErrorCode to -102. Every other reply leaves
            // ErrorCode at its default.
            if (errorMessage.StartsWith("-102", StringComparison.InvariantCultureIgnoreCase))
            {
                retVal.ErrorCode = -102;
            }
            return retVal;
        }

        /// <summary>
        /// Runs a full-text archive search over this mailbox only, with no extra mailboxes or
        /// parameters and at most 1000 results. Returns the service's reply string, or an empty
        /// string when the mailbox is unknown or the call throws.
        /// </summary>
        public string Search(string mailbox, string searchedText)
        {
            string retVal = string.Empty;

            try
            {
                exchangePAMWS.MailboxIdentitification MailboxId = ResolveUser(mailbox);
                if (MailboxId == null)
                {
                    return retVal;
                }

                FulltextSearchInfoEx searchInfo = new FulltextSearchInfoEx();
                searchInfo.AdditionalMBXIDs = new MailboxToSearch[0];
                searchInfo.ExtraParams = new ExtraParam[0];
                searchInfo.ResultCount = 1000;
                searchInfo.AdditionalSearchParams = string.Empty;
                searchInfo.MBXID = MailboxId.MBXID;
                searchInfo.Query = searchedText;

                exchangeNorneniaOwaNet.exchangePAMWS.ArchiveWebService norneniaWS = CreateArchiveWebService(ExchangePAMWSUrl);
                retVal = norneniaWS.AWFulltextSearch(searchInfo);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Search", ex);
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// These wrappers fix the source and target id formats for ConvertOWAID: OWA to EWS for
        /// GetItem, OWA to EntryId for archive requests, and hex entry id to OWA for the draft
        /// copies that CopyMessage and GetOwaId create.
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

        /// <summary>
        /// Converts one item id with an EWS ConvertId call and returns the first converted id in
        /// the reply. It returns null when nothing was converted or anything throws, so every
        /// caller must handle null.
        /// </summary>
        protected string ConvertOWAID(ExchangeServiceBinding esb, string id, string mailbox, IdFormatType srcFormat, IdFormatType destFormat)
        {
            int pos;

            try
            {
                // An id starting with "OUM." is cut down to the part between that prefix and the
                // next dot, so "OUM.AAA.BBB" becomes "AAA". Replace removes every "OUM." in the
                // string. An id with no dot after the prefix makes Substring throw, which ends in
                // a null result.
                if (id.StartsWith("OUM."))
                {
                    id = id.Replace("OUM.", string.Empty);
                    pos = id.IndexOf(".");
                    TraceWriter.Info(this, "ConvertOWAID", "Index of the first dot is = " + pos);
                    id = id.Substring(0, pos);
                }

                TraceWriter.Info(this, "ConvertOWAID", "Converting ID " + id);

                // A "PSI." prefix marks a public-folder item, which is sent as an
                // AlternatePublicFolderItemId. Every other id is sent as a mailbox AlternateId
                // tied to the mailbox argument.
                bool isPublicFolder = id.StartsWith("PSI.");

                ConvertIdType request = new ConvertIdType();
                if (isPublicFolder)
                {
                    request.SourceIds = new AlternatePublicFolderItemIdType[1];
                    AlternatePublicFolderItemIdType itemId = new AlternatePublicFolderItemIdType();
                    // The id is URL-encoded before sending. This step reads HttpContext.Current,
                    // so the conversion needs an active web request.
                    itemId.ItemId = HttpContext.Current.Server.UrlEncode(id);
                    itemId.FolderId = "aaaaa";
                    request.SourceIds[0] = itemId;
                }
                else
                {
                    request.SourceIds = new AlternateIdType[1];
                    AlternateIdType itemId = new AlternateIdType();
                    itemId.Id = HttpContext.Current.Server.UrlEncode(id);
                    itemId.Mailbox = mailbox;
                    request.SourceIds[0] = itemId;
                }
                request.SourceIds[0].Format = srcFormat;
                request.DestinationFormat = destFormat;

                ConvertIdResponseType response = null;
                response = esb.ConvertId(request);

                ResponseMessageType[] responseMessages = response.ResponseMessages.Items;
                // Replies are checked in order, and the first message whose AlternateId has the
                // expected type wins. Response codes and texts are only traced, not checked.
                foreach (ResponseMessageType rm in responseMessages)
                {
                    TraceWriter.Info(this, "ConvertOWAID", "ResponseCode = " + rm.ResponseCode);
                    TraceWriter.Info(this, "ConvertOWAID", "Response = " + rm.MessageText);
                    ConvertIdResponseMessageType cmt = rm as ConvertIdResponseMessageType;
                    if (isPublicFolder)
                    {
                        AlternatePublicFolderItemIdType altId = cmt.AlternateId as AlternatePublicFolderItemIdType;
                        if (altId != null)
                        {
                            return altId.ItemId;
                        }
                    }
                    else
                    {
                        AlternateIdType altId = cmt.AlternateId as AlternateIdType;
                        TraceWriter.Info(this, "ConvertOWAID", "Converted ID " + altId.Id);
                        if (altId != null)
                        {
                            return altId.Id;
                        }
                    }
                }
                TraceWriter.Info(this, "ConvertOWAID", "ID not converted");
            }
            catch (Exception e)
            {
                TraceWriter.Error(this, "ConvertOWAID", e);
            }

            return null;
        }

        /// <summary>
        /// Fetches one item by its OWA id through GetItem. A failed id conversion or an EWS
        /// exception is traced and rethrown, while a reply with no successful message returns null.
        /// </summary>
        private ItemType OpenMessage(string mailbox, string id, bool getBasicInfo)
        {
            try
            {
                ExchangeServiceBinding esb = CreateESB(mailbox);

                TraceWriter.Info(this, "OpenMessage", "mailbox = " + mailbox);

                string ewsItemId = ConvertOWAIDToWebServiceID(esb, id, mailbox);
                if (ewsItemId == null)
                {
                    throw new Exception("Failed to convert OWA identifier to EWS identifier");
                }

                GetItemType getItemType = new GetItemType();
                ItemIdType[] itemIds = new ItemIdType[1];
                itemIds[0] = new ItemIdType();
                itemIds[0].Id = ewsItemId;
                getItemType.ItemIds = itemIds;

                ItemResponseShapeType irShape = new ItemResponseShapeType();
                irShape.BaseShape = DefaultShapeNamesType.IdOnly;
                // The full shape requests only the id plus the listed fields, with DOCID first and
                // the integer location property second. Callers read ExtendedProperty[0] as the
                // DOCID and ExtendedProperty[1] as the location, so they rely on this order.
                if (!getBasicInfo)
                {
                    PathToExtendedFieldType DOCID = new PathToExtendedFieldType();
                    PathToExtendedFieldType locationID = new PathToExtendedFieldType();
                    PathToUnindexedFieldType messageFrom = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType messageSender = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType subject = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType parentFolderID = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType dateSent = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType itemClass = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType categories = new PathToUnindexedFieldType();
                    PathToUnindexedFieldType body = new PathToUnindexedFieldType();

                    DOCID.DistinguishedPropertySetIdSpecified = true;
                    DOCID.DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings;
                    DOCID.PropertyType = MapiPropertyTypeType.String;
                    DOCID.PropertyName = "DOCID";

                    locationID.DistinguishedPropertySetIdSpecified = true;
                    locationID.DistinguishedPropertySetId = DistinguishedPropertySetType.PublicStrings;
                    locationID.PropertyType = MapiPropertyTypeType.Integer;
                    locationID.PropertyName = "NorneniaSaveType";

                    messageFrom.FieldURI = UnindexedFieldURIType.messageFrom;
                    messageSender.FieldURI = UnindexedFieldURIType.messageSender;
                    subject.FieldURI = UnindexedFieldURIType.itemSubject;
                    parentFolderID.FieldURI = UnindexedFieldURIType.itemParentFolderId;
                    dateSent.FieldURI = UnindexedFieldURIType.itemDateTimeSent;
                    itemClass.FieldURI = UnindexedFieldURIType.itemItemClass;
                    categories.FieldURI = UnindexedFieldURIType.itemCategories;
                    body.FieldURI = UnindexedFieldURIType.itemBody;

                    // Specify the additional properties that you want to be returned 
                    // in the response, in this case the extended properties

                    irShape.AdditionalProperties = new BasePathToElementType[] {DOCID, locationID,
                                                                                messageFrom, messageSender, subject, parentFolderID,
                                                                                dateSent, itemClass, categories, body };
                }
                else
                {
                    // Basic info: the item's own properties (subject, folder, body, ...), without the
                    // archive's extended properties.
                    irShape.BaseShape = DefaultShapeNamesType.AllProperties;
                }
                getItemType.ItemShape = irShape;

                try
                {
                    GetItemResponseType response = null;
                    response = esb.GetItem(getItemType);

                    ResponseMessageType[] responseMessages = response.ResponseMessages.Items;
                    // Every message in the reply is cast to ItemInfoResponseMessageType, and the
                    // first successful one supplies its first item. Failures are only traced, and
                    // the loop moves on.
                    foreach (ResponseMessageType rm in responseMessages)
                    {
                        ItemInfoResponseMessageType firmt =
                             (ItemInfoResponseMessageType)rm;
                        if (firmt.ResponseClass == ResponseClassType.Success)
                        {
                            TraceWriter.Info(this, "OpenMessage", "Item found");

                            ItemType item = firmt.Items.Items[0];

                            TraceWriter.Info(this, "OpenMessage", "Item found: " + item.Subject); 
                            
                            return item;
                        }
                        else
                        {
                            TraceWriter.Info(this, "OpenMessage", "Error received: " + firmt.MessageText);                        
                        }
                    }
                
                    return null;
                    }
                catch (Exception eewx)
                {
                    TraceWriter.Error(this, "OpenMessage >> GetItem", eewx);
                    throw new Exception("EWS failed", eewx);
                }
            }
            catch (Exception e)
            {
                TraceWriter.Error(this, "OpenMessage" , e);
                throw;
            }
        }

        /// <summary>
        /// Returns the display name of a folder given as a FolderIdType, using its own new binding.
        /// Returns null when the GetFolder reply is not a success, and lets exceptions from
        /// GetFolder reach the caller.
        /// </summary>
        private string GetParentFolderName(string mailbox, FolderIdType folderId)
        {
            TraceWriter.Info(this, "GetParentFolderName", "folderId >> " + folderId.Id);
            ExchangeServiceBinding esb = CreateESB(mailbox);

            // Specify the property set that you want to return in the response.
            FolderResponseShapeType shape = new FolderResponseShapeType();
            shape.BaseShape = DefaultShapeNamesType.AllProperties;

            GetFolderType request = new GetFolderType();

            request.FolderIds = new FolderIdType[1];
            request.FolderIds[0] = folderId;

            // Set the return shape
            request.FolderShape = shape;

            GetFolderResponseType response = null;
            response = esb.GetFolder(request);
            FolderInfoResponseMessageType firmt = (FolderInfoResponseMessageType)response.ResponseMessages.Items[0];
            TraceWriter.Info(this, "GetParentFolderName", "firmt.ResponseClass >> " + firmt.ResponseClass);
            TraceWriter.Info(this, "GetParentFolderName", "firmt.MessageText >> " + firmt.MessageText);
            TraceWriter.Info(this, "GetParentFolderName", "firmt.ResponseCode >> " + firmt.ResponseCode);
            if (firmt.ResponseClass == ResponseClassType.Success)
            {
                return ((FolderInfoResponseMessageType)response.ResponseMessages.Items[0]).Folders[0].DisplayName;
            }
            return null;
        }

        /// <summary>
        /// Does the same lookup as GetParentFolderName, but wraps a raw folder id string and reuses
        /// the caller's impersonated binding. Exceptions from GetFolder propagate to the caller's
        /// catch.
        /// </summary>
        private string getParentFolderName(ExchangeServiceBinding esb, string mailbox, string folderId)
        {
            // Specify the property set that you want to return in the response.
            FolderResponseShapeType shape = new FolderResponseShapeType();
            shape.BaseShape = DefaultShapeNamesType.AllProperties;


            FolderIdType fid = new FolderIdType();
            fid.Id = folderId;

            GetFolderType request = new GetFolderType();

            request.FolderIds = new FolderIdType[1];
            request.FolderIds[0] = fid;

            // Set the return shape
            request.FolderShape = shape;

            GetFolderResponseType response = null;
            response = esb.GetFolder(request);
            FolderInfoResponseMessageType firmt = (FolderInfoResponseMessageType)response.ResponseMessages.Items[0];
            TraceWriter.Info(this, "getParentFolderName", "firmt.ResponseClass >> " + firmt.ResponseClass);
            TraceWriter.Info(this, "getParentFolderName", "firmt.MessageText >> " + firmt.MessageText);
            TraceWriter.Info(this, "getParentFolderName", "firmt.ResponseCode >> " + firmt.ResponseCode);
            if (firmt.ResponseClass == ResponseClassType.Success)
            {
                return ((FolderInfoResponseMessageType)response.ResponseMessages.Items[0]).Folders[0].DisplayName;
            }
            return null;
        }

        /// <summary>
        /// Asks the location-1 servers of type 0 or 1, in list order, to copy the archived message
        /// with this docguid into the mailbox's drafts. It stops at the first non-empty entry id
        /// and converts that hex entry id to an OWA id. Unlike in CopyMessage, a server that throws
        /// ends this method with that exception.
        /// </summary>
        public string GetOwaId(string mailbox, string docguid)
        {
            List<LocationServerInfo> servInfo = LocationHandling.Locations;

            List<LocationServerInfo> tmp = new List<LocationServerInfo>();
            foreach (LocationServerInfo si in servInfo)
            {
                if (si.LocationID == 1)
                {
                    if (si.ServerType == 0 || si.ServerType == 1)
                    {
                        tmp.Add(si);
                    }
                }
            }
            string entryID = string.Empty;
            foreach (LocationServerInfo si in tmp)
            {
                TraceWriter.Info(this, "GetOwaId", "trying server >> '" + si.ServerName + "'");
                string wsURL = string.Format("{0}{1}/exchangePAMWS/exchangePAMWS.asmx", Config.GetInstance.WebServiceProtocol, si.ServerName);

                entryID = this.CreateSimpleWebService(wsURL).CopyMailToDraft(docguid, mailbox);
                if (!string.IsNullOrEmpty(entryID))
                {
                    break;
                }
            }
            ExchangeServiceBinding esb = CreateESB(mailbox);
            string owaId = ConvertHexEntryIDToOWAID(esb, entryID, mailbox);

            TraceWriter.Info(this, "GetOwaId", "OWAID >> '" + owaId + "'");
            return owaId;
        }

        /// <summary>
        /// Opens an archived item by copying it back into the mailbox. It reads the DOCID and
        /// location from the shortcut item, asks that location's archive servers to copy the mail
        /// to drafts, converts the new entry id, schedules the draft's deletion, and builds an OWA
        /// URL for the action. Returns the URL when doNotRedirect is true; otherwise it redirects
        /// and returns null.
        /// </summary>
        public string CopyMessage(string mailbox, string id, string action, string smime, bool doNotRedirect)
        {
            try
            {
                ItemType item = OpenMessage(mailbox, id, false);
                if (item == null)
                {
                    throw new Exception("Failed to open message");
                }

                try
                {
                    string DOCID = (string)item.ExtendedProperty[0].Item;

                    // The location defaults to 1 when the item has no second extended property or
                    // its value does not parse as an integer. For example, "3" gives location 3
                    // and "x" gives 1.
                    int locationID = 1;
                    if (item.ExtendedProperty.Length < 2 || !int.TryParse((string)item.ExtendedProperty[1].Item, out locationID))
                    {
                        locationID = 1;
                    }


                    TraceWriter.Info(this, "CopyMessage", "docguid >> '" + DOCID + "' >> locationID >> " + locationID);

                    // Candidate servers are those at this location with ServerType 0 or 1, kept in
                    // list order. Each is tried until one returns a non-empty entry id, and a
                    // server that throws is traced and skipped.
                    List<LocationServerInfo> servInfo = LocationHandling.Locations;

                    List<LocationServerInfo> tmp = new List<LocationServerInfo>();
                    foreach (LocationServerInfo si in servInfo)
                    {
                        if (si.LocationID == locationID)
                        {
                            if (si.ServerType == 0 || si.ServerType == 1)
                            {
                                tmp.Add(si);
                            }
                        }
                    }
                    string entryID = string.Empty;
                    foreach (LocationServerInfo si in tmp)
                    {
                        TraceWriter.Info(this, "CopyMessage", "trying server >> '" + si.ServerName + "'");
                        string wsURL = string.Format("{0}{1}/exchangePAMWS/exchangePAMWS.asmx", Config.GetInstance.WebServiceProtocol, si.ServerName);

                        try
                        {
                            entryID = this.CreateSimpleWebService(wsURL).CopyMailToDraft(DOCID, mailbox);
                            if (!string.IsNullOrEmpty(entryID))
                            {
                                break;
                            }

                        }
                        catch (Exception x)
                        {
                            TraceWriter.Error(this, "CopyMessage >> Failed to copy the message to draft", x.Message);
                        }
                    }
                    TraceWriter.Info(this, "CopyMessage", "newEntryId >> " + entryID);
                    // When no server produces an entry id, the attempt ends with an exception.
                    // That exception is wrapped below and finally turned into a null result.
                    if (string.IsNullOrEmpty(entryID))
                    {
                        throw new Exception("Failed to copy message on server.");
                    }

                    ExchangeServiceBinding esb = CreateESB(mailbox);
                    string tempId = ConvertHexEntryIDToOWAID(esb, entryID, mailbox);
                    TraceWriter.Info(this, "CopyMessage", "owaid >> " + tempId);
                    // "IPM.Note" is kept as the class when the new draft cannot be opened.
                    // Otherwise the draft's own class goes into the URL's t parameter.
                    string newMessageClass = "IPM.Note";

                    // The id is URL-decoded here and then URL-encoded again inside ConvertOWAID
                    // before EWS receives it.
                    ItemType newMessage = OpenMessage(mailbox, HttpUtility.UrlDecode(tempId), false);
                    if (newMessage != null)
                    {
                        newMessageClass = newMessage.ItemClass;
                        TraceWriter.Info(this, "CopyMessage", "newMessage.ItemClass >> " + newMessage.ItemClass);
                    }

                    if (newMessage != null)
                    {
                        // A separate thread deletes the draft after Config.KeepMsgInDraftTime
                        // seconds, so the copy stays in the mailbox only for that window. Because
                        // IsBackground is false, the process cannot end before the thread
                        // finishes.
                        Thread th = new Thread(DeleteMailFromDraft);
                        th.IsBackground = false;
                        th.Start(new DelItem(mailbox, newMessage.ItemId, WindowsIdentity.GetCurrent()));
                    }

                    // A non-empty smime value adds "&smime=<value>" to the URL. A null or empty
                    // value adds nothing.
                    string addSmime = string.IsNullOrEmpty(smime) ? string.Empty : string.Format("&smime={0}", smime);

                    // Forward, ReplyAll and Reply, matched in any letter case, open OWA's
                    // PreFormAction. Any other action, including "Open", uses ae=Item.
                    string ae = "Item";
                    if (!string.IsNullOrEmpty(action))
                    {
                        if (action.ToLower().Equals("forward") ||
                            action.ToLower().Equals("replyall") ||
                            action.ToLower().Equals("reply"))
                        {
                            ae = "PreFormAction";
                        }
                        if (newMessageClass.ToLower().Equals("imp.post") &&
                            action.ToLower().Equals("reply"))
                        {
                            ae = "PreFormAction";
                        }
                    }

                    // With OwaPath "/owa/", ae "Item", action "Open", class "IPM.Note" and id X,
                    // the result is "/owa/?ae=Item&a=Open&t=IPM.Note&id=X". The id is inserted
                    // exactly as ConvertHexEntryIDToOWAID returned it.
                    string url = string.Format("{0}?ae={1}&a={2}&t={3}&id={4}{5}",OWALinks.OwaPath, ae, action, newMessageClass, tempId, addSmime);

                    TraceWriter.Info(this, "CopyMessage", "Redirecting to >> " + url);
                    if(doNotRedirect)
                    {
                        return url;
                    }

                    // Response.Redirect ends the response by aborting the thread. The catch below
                    // resets that abort, so the method finishes normally and returns null.
                    HttpContext.Current.Response.Redirect(url);
                }
                catch (ThreadAbortException)
                {
                    TraceWriter.Error(this, "CopyMessage", "Thread aborted");
                    Thread.ResetAbort();
                }
                catch (Exception ex)
                {
                    // Other failures are wrapped and rethrown to the outer catch, which traces
                    // them again and returns null, so callers only ever see a null result.
                    TraceWriter.Error(this, "CopyMessage >> Failed to copy message on server", ex);
                    throw new Exception("Failed to copy message",ex);
                }

            }
            catch (Exception e)
            {
                TraceWriter.Error(this, "CopyMessage", e);
                return null;
            }

            return null;
        }

        /// <summary>
        /// This is the redirecting form, used by forward, reply, reply-all and the S/MIME path of
        /// FillMailProps.
        /// </summary>
        public void CopyMessage(string mailbox, string id, string action, string smime)
        {
            CopyMessage(mailbox, id, action, smime, false);
        }

        /// <summary>
        /// Carries the mailbox, the draft's item id and the current Windows identity to the
        /// deletion thread as its single object argument.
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
                this._mailbox = mailbox;
                this._item = item;
                this._identity = identity;
            }
        }

        /// <summary>
        /// Thread entry point started by CopyMessage. It sleeps for KeepMsgInDraftTime seconds (30
        /// gives 30000 ms), then hard-deletes the draft through a fresh impersonating binding and
        /// traces each reply message. Any failure, including an argument that is not a DelItem, is
        /// traced and swallowed.
        /// </summary>
        public void DeleteMailFromDraft(object delitem)
        {
            try
            {
                TraceWriter.Info(typeof (ServiceBase), "DeleteMailFromDraft", "waiting");
                Thread.Sleep(Config.GetInstance.KeepMsgInDraftTime*1000);
                TraceWriter.Info(typeof (ServiceBase), "DeleteMailFromDraft", "deleting");

            DeleteItemType request = new DeleteItemType();
            request.DeleteType = DisposalType.HardDelete;
            
            ItemIdType iid = (delitem as DelItem).Item;

            request.ItemIds = new BaseItemIdType[] { iid };

            ExchangeServiceBinding esb = CreateESB((delitem as DelItem).Mailbox);
            DeleteItemResponseType response = null;
            response = esb.DeleteItem(request);

            ResponseMessageType[] responseMessages = response.ResponseMessages.Items;
            foreach (ResponseMessageType rm in responseMessages)
            {
                TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "rmt.ResponseClass >> " + rm.ResponseClass);
                TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "rmt.ResponseCode >> " + rm.ResponseCode);
                TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "rmt.MessageText >> " + rm.MessageText);
            }
            TraceWriter.Info(typeof(ServiceBase), "DeleteMailFromDraft", "deleted");
            }
            catch (Exception e)
            {
                TraceWriter.Error(typeof (ServiceBase), "DeleteMailFromDraft", e);
            }
        }

        /// <summary>
        /// The values follow the Windows LogonUser logon types. Members without a value count on
        /// from the previous one, so Network is 3, Batch 4, Service 5 and NewCredentials 9.
        /// </summary>
        private enum LogonSessionType : uint
        {
            Interactive = 2,
            Network,
            Batch,
            Service,
            NetworkCleartext = 8,
            NewCredentials
        }

        /// <summary>
        /// Provider ids count up from 0, so WinNT35 is 1, WinNT40 is 2 and WinNT50 is 3.
        /// </summary>
        private enum LogonProvider : uint
        {
            Default = 0, // default for platform (use this!)
            WinNT35,
            WinNT40,     // uses NTLM
            WinNT50      // negotiates Kerb or NTLM
        }

        /// <summary>
        /// Copies items into a folder and returns the ids of the copies by matching search keys. It
        /// reads each source item's search key, runs CopyItem, then runs FindItem on the
        /// destination's top level for items whose search key equals any of those keys. An empty
        /// list throws when searchKeys[0] is read.
        /// </summary>
        private List<ItemIdType> CopyItemEx(ExchangeServiceBinding binding, BaseFolderIdType destinationFolderId, List<BaseItemIdType> itemsToCopy)
        {
            const string SearchKeyPropTag = "0x300B";

            // build a request to retrieve the search keys
            GetItemType getItemType = new GetItemType();

            // set up the path for the search keys
            PathToExtendedFieldType searchKeyPath = new PathToExtendedFieldType();
            searchKeyPath.PropertyTag = SearchKeyPropTag;
            searchKeyPath.PropertyType = MapiPropertyTypeType.Binary;

            ItemResponseShapeType itemResponseShape = new ItemResponseShapeType();
            itemResponseShape.BaseShape = DefaultShapeNamesType.IdOnly;
            itemResponseShape.AdditionalProperties = new BasePathToElementType[] { searchKeyPath };

            getItemType.ItemShape = itemResponseShape;
            getItemType.ItemIds = itemsToCopy.ToArray();

            // get the search keys
            GetItemResponseType getItemResponse = null;
            getItemResponse = binding.GetItem(getItemType);

            List<string> searchKeys = new List<string>(getItemResponse.ResponseMessages.Items.Length);
            foreach (ResponseMessageType rmt in getItemResponse.ResponseMessages.Items)
            {
                ItemInfoResponseMessageType iirmt = (ItemInfoResponseMessageType)rmt;
                // Each reply's first item supplies its first extended property, which is the
                // requested search key, delivered as the text form of the binary value.
                ExtendedPropertyType ept = iirmt.Items.Items[0].ExtendedProperty[0];
                searchKeys.Add((string)ept.Item);
            }
            // build the copy request
            CopyItemType copyItemType = new CopyItemType();
            
            // specify the destination
            copyItemType.ToFolderId = new TargetFolderIdType();
            copyItemType.ToFolderId.Item = destinationFolderId;

            // specify the items to copy
            copyItemType.ItemIds = getItemType.ItemIds;

            // copy the items
            CopyItemResponseType copyItemResponse = null;
            copyItemResponse = binding.CopyItem(copyItemType);

            // build the search request
            FindItemType findItemType = new FindItemType();

            // specify the item properties to return
            findItemType.ItemShape = itemResponseShape;

            findItemType.ParentFolderIds = new BaseFolderIdType[] { destinationFolderId };
            findItemType.Traversal = ItemQueryTraversalType.Shallow;

            findItemType.Restriction = new RestrictionType();
            // Several keys become an Or of IsEqualTo tests, and a single key becomes a plain
            // IsEqualTo. For example, three copied items give one OrType holding three tests.
            if (searchKeys.Count > 1)
            {
                OrType ort = new OrType();
                List<IsEqualToType> isEqualToTypeList = new List<IsEqualToType>();
                foreach (string searchKey in searchKeys)
                {
                    IsEqualToType ietSk = CreateIsEqualToSearchKey(searchKeyPath, searchKey);
                    isEqualToTypeList.Add(ietSk);
                }
                ort.Items = isEqualToTypeList.ToArray();
                findItemType.Restriction.Item = ort;
            }
            else
            {
                // only 1 was copied and use IsEqualTo
                IsEqualToType isEqualToType = CreateIsEqualToSearchKey(searchKeyPath, searchKeys[0]);
                findItemType.Restriction.Item = isEqualToType;
            }

            // make the FindItem request
            FindItemResponseType responseItemsList = null;
            responseItemsList = binding.FindItem(findItemType);

            // get the responses and grab the ids
            FindItemResponseMessageType findResponse = (FindItemResponseMessageType)(responseItemsList.ResponseMessages.Items[0]);
            // Only the first FindItem reply message is read. The ids of its items form the result,
            // in the order the server returned them.
            ItemType[] items = ((ArrayOfRealItemsType)findResponse.RootFolder.Item).Items;

            List<ItemIdType> copiedItemIds = new List<ItemIdType>();
            foreach (ItemType it in items)
            {
                copiedItemIds.Add(it.ItemId);
            }

            // pass the new ItemIds as input
            return copiedItemIds;
        }

        /// <summary>
        /// Builds an IsEqualTo restriction that compares the given extended property path with a
        /// constant string value.
        /// </summary>
        private IsEqualToType CreateIsEqualToSearchKey(PathToExtendedFieldType searchKeyPath , string value)
        {
            IsEqualToType isEqualToType = new IsEqualToType();
            isEqualToType.Item = searchKeyPath;
            isEqualToType.FieldURIOrConstant = new FieldURIOrConstantType();
            ConstantValueType constantValueType = new ConstantValueType();
            constantValueType.Value = value;
            isEqualToType.FieldURIOrConstant.Item = constantValueType;
            return isEqualToType;
        } 
        #region NotUsed
        /// <summary>
        /// Searches the whole tree under a distinguished folder for folders with this display name
        /// and returns the id of the last match. No match, or a failed call, returns a new
        /// FolderIdType with no Id set.
        /// </summary>
        private FolderIdType FindFolder(ExchangeServiceBinding esb, DistinguishedFolderIdType fiFolderID, string fnFldName)
        {
            FolderIdType fldId = new FolderIdType();

            // Form the FindFolder request
            FindFolderType findFolderRequest = new FindFolderType();
            findFolderRequest.Traversal = FolderQueryTraversalType.Deep;

            // Define the FolderResponseShape to return the DisplayName property
            FolderResponseShapeType folderShape = new FolderResponseShapeType();
            folderShape.BaseShape = DefaultShapeNamesType.Default;
            findFolderRequest.FolderShape = folderShape;

            // Configure the ParentFolderIds element with a distinguished folder ID
            DistinguishedFolderIdType[] folderIDArray = new DistinguishedFolderIdType[1];
            // A new DistinguishedFolderIdType is built that copies only the Id, so any mailbox set
            // on fiFolderID is not carried into the request.
            folderIDArray[0] = new DistinguishedFolderIdType();
            folderIDArray[0].Id = fiFolderID.Id;

            // Define the restriction as a string compare
            RestrictionType restriction = new RestrictionType();
            IsEqualToType isEqualToType = new IsEqualToType();
            PathToUnindexedFieldType fieldURI = new PathToUnindexedFieldType();
            fieldURI.FieldURI = UnindexedFieldURIType.folderDisplayName;
            FieldURIOrConstantType constant = new FieldURIOrConstantType();
            ConstantValueType constantValueType = new ConstantValueType();
            constantValueType.Value = fnFldName;
            constant.Item = constantValueType;
            isEqualToType.Item = fieldURI;
            isEqualToType.FieldURIOrConstant = constant;
            restriction.Item = isEqualToType;
            findFolderRequest.Restriction = restriction;
            findFolderRequest.ParentFolderIds = folderIDArray;

            try
            {
                // Make the FindFolder request
                FindFolderResponseType findFolderResponse = null;
                findFolderResponse = esb.FindFolder(findFolderRequest);
                ResponseMessageType[] frmArr = findFolderResponse.ResponseMessages.Items;
                foreach (ResponseMessageType rm in frmArr)
                {
                    FindFolderResponseMessageType ffirm = (FindFolderResponseMessageType)rm;
                    foreach (BaseFolderType bft in ffirm.RootFolder.Folders)
                    {
                        FolderType ft = (FolderType)bft;
                        fldId = ft.FolderId;
                    }
                }
            }
            catch (Exception e)
            {
                TraceWriter.Error(this, "FindFolder", e);
            }
            return fldId;
        }

        #endregion

        /// <summary>
        /// Builds the link that replaces an attachment reference in a rendered body. Returns an
        /// empty string when absolutePath is empty or when anything throws, for example a path
        /// shorter than Config.OWACacheLocal.
        /// </summary>
        public string GenerateExtraLinkToFile(string dataURL, string absolutePath, string displayName, string id, string mailbox, string targetProtocol, string targetServer)
        {
            try
            {
                TraceWriter.Info(this, "GenerateExtraLinkToFile", "URL = " + dataURL);
                TraceWriter.Info(this, "GenerateExtraLinkToFile", "Path = " + absolutePath);
                if(string.IsNullOrEmpty(absolutePath))
                {
                    return string.Empty;
                }
                // pathToFile is whatever follows the configured cache root, cut by length only.
                // With OWACacheLocal "C:\cache\" and path "C:\cache\G1\a.doc" it is "G1\a.doc".
                // The prefix itself is never compared.
                Config cfg = Config.GetInstance;
                // PATH to useful info starts here
                string pathToFile = absolutePath.Substring(cfg.OWACacheLocal.Length);

                string retUrl = dataURL;
                if(retUrl.StartsWith("/"))
                {
                    retUrl = targetProtocol + "://" + targetServer + "/" + Config.GetInstance.OWAVirtDir + "/forms/EPClasses/Message2k10.aspx?" + SnapDataURL(dataURL);
                    TraceWriter.Info(this, "GenerateExtraLinkToFile", "URL = " + retUrl);
                }

                // When dataURL has a '?' after its first character, retUrl is rebuilt from
                // dataURL's own part up to the '?', which replaces the absolute form above, and
                // the OpenAttach parameters are added. The file path and display name pass through
                // EncodeUtil.HideString, which needs the current HttpContext.
                int p = dataURL.IndexOf("?");
                if (p > 0)
                {
                    retUrl = dataURL.Substring(0, p + 1);
                    retUrl += "ae=Item&a=OpenAttach&t=IPM.Note.NorneniaMessage&";
                    retUrl += "id=" + id;
                    retUrl += "&ea=" + mailbox;
                    retUrl += "&Additional=" + EncodeUtil.HideString(pathToFile, System.Web.HttpContext.Current.Server);
                    retUrl += "&DN=" + EncodeUtil.HideString(displayName, System.Web.HttpContext.Current.Server);
                }

                return retUrl;
            }
            catch(Exception x)
            {
                TraceWriter.Error(this, "GenerateExtraLinkToFile", x);
                return string.Empty;
            }
        }

        /// <summary>
        /// Fills MailProps straight from the EWS item without touching the archive. Failures are
        /// traced and return whatever was filled so far, and a missing item returns an empty
        /// MailProps.
        /// </summary>
        public MailProps FillBasicMailProps(string mailbox, string id, bool isPost, string targetProtocol, string targetServer, bool getBasicInfo)
        {
            MailProps mp = new MailProps();

            try
            {
                ItemType item = OpenMessage(mailbox, id, getBasicInfo);
                if (item == null)
                {
                    return mp;
                }

                mp.Subject = item.Subject;
                mp.ID = id;
                // FolderID and ParentFolderId receive the same value, and the body is taken as EWS
                // returns it.
                mp.FolderID = item.ParentFolderId.Id;
                mp.HTMLBody = item.Body.Value;
                mp.DateTimeSent = item.DateTimeSent;

                mp.DisplayTo = item.DisplayTo;
                mp.DisplayCc = item.DisplayCc;
                mp.ParentFolderId = item.ParentFolderId.Id;

                if (item.Categories != null)
                {
                    mp.Categories.AddRange(item.Categories);
                }
            }
            catch (Exception e)
            {
                TraceWriter.Error(this, "FillBasicMailProps", e);
            }
            return mp;
        }
        /// <summary>
        /// Builds the full view of an archived message. It checks the shortcut item, downloads the
        /// archived .msg file into a temporary folder, analyses it with the COM renderer, copies
        /// header, flag and body data, and turns attachment references in the body into links.
        /// Failures set ErrorInRedering and ErrorMessage rather than throw.
        /// </summary>
        public MailProps FillMailProps(string mailbox, string id, bool isPost, string targetProtocol, string targetServer, bool getBasicInfo, string smime)
        {
            OWARenderer renderer = null;
            MailProps mp = new MailProps();
            try
            {
                ItemType item = OpenMessage(mailbox, id, getBasicInfo);
                if (item == null)
                {
                    return mp;
                }

                mp.Subject = item.Subject;
                mp.ID = id;
                mp.FolderID = item.ParentFolderId.Id;
                mp.DateTimeSent = item.DateTimeSent;

                if (item.Categories != null)
                {
                    mp.Categories.AddRange(item.Categories);
                }

                // An item without extended properties has no DOCID, so it cannot be fetched from
                // the archive. It is rejected before any download starts.
                if (item.ExtendedProperty == null || item.ExtendedProperty.Length < 1)
                {
                    throw new Exception("The shortcut is invalid");
                }

                // DOCGUID and LocationID are filled only when getBasicInfo is false. With a single
                // extended property the location defaults to 1, and Convert.ToInt32 throws on a
                // non-numeric second value, which ends in the catch below.
                if (!getBasicInfo)
                {
                    mp.DOCGUID = (string)item.ExtendedProperty[0].Item;
                    mp.LocationID = item.ExtendedProperty.Length > 1 ? Convert.ToInt32(item.ExtendedProperty[1].Item) : 1;
                }

                MessageRetrieval msgRetr = new MessageRetrieval(mailbox);
                // The returned folder path is used by plain concatenation, both here and when
                // attachments are renamed, so the file is saved at tempDir + DOCGUID + ".msg".
                string tempDir = msgRetr.PrepareDirectoryStructure(mp.DOCGUID, mailbox);
                if (string.IsNullOrEmpty(tempDir))
                {
                    throw new Exception("Failed to create temporary folder on the server.");
                }

                string localPath = tempDir + mp.DOCGUID + ".msg";
                bool RetrieveResult = msgRetr.GetFileFromArchive(mp.DOCGUID, mp.LocationID, localPath);
                if (RetrieveResult)
                {
                    TraceWriter.Info(this, "FillMailProps", "Document downloaded: " + localPath);

                    renderer = new OWARendererClass();

                    // recurseMode and the extra property tag are passed to the renderer unchanged.
                    // The tag is registered only for posts and is read back after analysis as the
                    // conversation topic.
                    int recurseMode = 1;
                    string extraRendering = "0070001E";

                    if (isPost)
                    {
                        renderer.AddExtraProperty(extraRendering);
                    }

                    int analyzeResult = renderer.AnalyseMSG(localPath, tempDir, recurseMode);
                    // An S/MIME class, matched by prefix in any letter case, is not rendered here.
                    // Instead, CopyMessage with "Open" redirects the response to a draft copy, and
                    // mp is returned as filled so far.
                    if(renderer.MessageClass.StartsWith("ipm.note.smime", true, System.Globalization.CultureInfo.InvariantCulture))
                    {
                        TraceWriter.Info(this, "FillMailProps", "Message class is SMIME. Copy message to the draft is starting. " );
                        CopyMessage(mailbox, id, "Open", smime);
                        return mp;
                    }

                    TraceWriter.Info(this, "FillMailProps", "analyze result = . " + analyzeResult);
                    // Only an analysis result of 1 fills the fields below. Any other value leaves
                    // them unset and falls through to the EWS body fallback.
                    if (analyzeResult == 1)
                    {
                        mp.Sender.AddressType = renderer.SenderAddressType;
                        mp.Sender.Address = renderer.SenderAddress;
                        mp.Sender.Name = renderer.SenderName;

                        mp.DisplayTo = renderer.To;
                        mp.DisplayCc = renderer.Cc;

                        if (!string.IsNullOrEmpty(renderer.To))
                        {
                            // To and Cc are split on ';' with empty entries dropped, so "a@x;b@x;"
                            // yields two addresses.
                            mp.ToAddress.AddRange(renderer.To.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
                        }

                        if (!string.IsNullOrEmpty(renderer.Cc))
                        {
                            mp.CcAddress.AddRange(renderer.Cc.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
                        }

                        mp.Importance = renderer.Importance;
                        mp.Security = renderer.Security;
                        mp.Sensitivity = renderer.Sensitivity;

                        mp.FlagStatus = renderer.FlagStatus;
                        mp.FlagText = renderer.FlagText;
                        mp.FlagComplete = renderer.FlagComplete.GetDateTimeFromVariant();
                        mp.FlagDueBy = renderer.FlagDueBy.GetDateTimeFromVariant();
                        mp.FlagDueByNext = renderer.FlagDueByNext.GetDateTimeFromVariant();

                        mp.MessageAction = renderer.Action;
                        mp.MessageActionFlag = renderer.ActionFlag;
                        mp.MessageActionDate = renderer.ActionDate.GetDateTimeFromVariant();

                        mp.MessageClass = renderer.MessageClass;

                        // The text body is HTML-encoded before use, so "<b>" in plain text shows
                        // literally, and its newlines later become <br/>.
                        string sTextBody = renderer.TextBody;
                        if (string.IsNullOrEmpty(sTextBody))
                        {
                            sTextBody = string.Empty;
                        }
                        sTextBody = HttpUtility.HtmlEncode(sTextBody);

                        // The configured preferred body is tried first. Any empty result is then
                        // filled from the RTF body, then the plain text, then an empty string, so
                        // mp.HTMLBody may hold RTF text despite its name.
                        switch (Config.GetInstance.PreferredBody)
                        {
                            case BodyType.HTML:
                                mp.HTMLBody = renderer.HTMLBody;
                                break;
                            case BodyType.RTF:
                                mp.HTMLBody = renderer.RTFBody;
                                break;
                            case BodyType.Text:
                                mp.HTMLBody = sTextBody.Replace(Environment.NewLine, "<br/>");
                                break;
                            default:
                                mp.HTMLBody = renderer.HTMLBody;
                                break;
                        }

                        if(string.IsNullOrEmpty(mp.HTMLBody))
                        {
                            mp.HTMLBody = renderer.RTFBody;
                        }
                        if(string.IsNullOrEmpty(mp.HTMLBody))
                        {
                            mp.HTMLBody = sTextBody.Replace(Environment.NewLine, "<br/>");
                        }
                        if(string.IsNullOrEmpty(mp.HTMLBody))
                        {
                            mp.HTMLBody = string.Empty;
                        }
                        // For posts, the conversation topic comes from the extra property
                        // registered before analysis, and the parent folder's display name comes
                        // from EWS.
                        if (isPost)
                        {
                            object o = renderer.GetExtraProperty(extraRendering);
                            if (o != null)
                            {
                                mp.ConversationTopic = o.ToString();
                            }

                            mp.ParentFolder = GetParentFolderName(mailbox, item.ParentFolderId);
                        }

                        int attCount = renderer.AttachmentCount;

                        if (attCount > 0)
                        {
                            for (int i = 0; i < attCount; i++)
                            {
                                // An attachment is skipped only when its position is -1 and its
                                // method is -2 at the same time. Either value on its own keeps the
                                // attachment.
                                if (renderer.get_AttachmentPosition(i) != -1 || renderer.get_AttachmentMethod(i) != -2)
                                {
                                    ExpAttachmentInfo ai = new ExpAttachmentInfo();
                                    ai.FileName = renderer.get_AttachmentFileName(i);
                                    ai.LongFileName = renderer.get_AttachmentLongFileName(i);
                                    ai.SavedPath = renderer.get_AttachmentSavedPath(i);
                                    ai.Extension = renderer.get_AttachmentExtension(i);
                                    ai.CID = renderer.get_AttachmentContentID(i);
                                    ai.ContentLocation = renderer.get_AttachmentContentLocation(i);
                                    ai.Rendering = renderer.get_AttachmentRendering(i);
                                    ai.Number = renderer.get_AttachmentNumber(i);
                                    ai.Method = renderer.get_AttachmentMethod(i);
                                    ai.Position = renderer.get_AttachmentPosition(i);
                                    ai.Size = renderer.get_AttachmentSize(i);
                                    ai.LinkPath = renderer.get_AttachmentPathName(i);
                                    ai.LinkPathLong = renderer.get_AttachmentLongPathName(i);
                                    mp.Attachments.Add(ai);
                                }
                            }

                            // OLEIndex counts the earlier attachments with the same long file
                            // name. For example, names a, b, a, a give 0, 0, 1, 2.
                            for (int i = 0; i < mp.Attachments.Count; i++)
                            {
                                int count = 0;
                                for (int j = 0; j < i; j++)
                                {
                                    if (mp.Attachments[i].LongFileName == mp.Attachments[j].LongFileName)
                                    {
                                        count++;
                                    }
                                }
                                mp.Attachments[i].OLEIndex = count;
                            }

                            // The raw request URL is the base for every attachment link, so the
                            // links point back to the page that called this method.
                            string url = HttpContext.Current.Request.RawUrl;
                            int counter = 0;
                            foreach (ExpAttachmentInfo at in mp.Attachments)
                            {
                                string dn = at.LongFileName;
                                string ln = at.LongFileName;
                                string pn = at.SavedPath;
                                int at_method = at.Method;

                                if (string.IsNullOrEmpty(dn))
                                {
                                    dn = at.FileName;
                                }
                                // The saved file is renamed when FileUtils.CheckFilename changes
                                // its name. An empty result gets a new uppercase 32-hex-digit GUID
                                // name with the old extension. A failed move is traced, and the
                                // old path is kept.
                                string fn = Path.GetFileName(pn);
                                string tryfn = FileUtils.CheckFilename(fn);
                                if (string.IsNullOrEmpty(tryfn))
                                {
                                    tryfn = Guid.NewGuid().ToString("N").ToUpper() + Path.GetExtension(fn);
                                }
                                if (at_method == 5) // Outlook MSG format
                                {
                                    if (!tryfn.ToLower().EndsWith(".msg"))
                                    {
                                        tryfn += ".msg";
                                    }
                                }
                                if (tryfn != fn)
                                {
                                    string tfn = tempDir + tryfn;
                                    try
                                    {
                                        File.Move(pn, tfn);
                                        pn = tfn;
                                    }
                                    catch (Exception e)
                                    {
                                        TraceWriter.Error(this, "RenderMessage >> Failed to rename file", e);
                                    }
                                }

                                // A missing long name falls back to the short name, then to
                                // "attachment 0", "attachment 1" and so on. The counter advances
                                // only when this last fallback is used.
                                if (string.IsNullOrEmpty(ln))
                                {
                                    ln = dn;
                                    if (string.IsNullOrEmpty(ln))
                                    {
                                        ln = "attachment " + (counter++);
                                    }
                                }

                                if (at_method == 5 && !ln.EndsWith(".msg")) // Outlook MSG format
                                {
                                    ln += ".msg";
                                }

                                if (string.IsNullOrEmpty(at.DisplayName))
                                {
                                    at.DisplayName = ln;
                                }

                                TraceWriter.Info(this, "FillMailProps", "## DisplayName = '" + ln + "'");
                                TraceWriter.Info(this, "FillMailProps", "## Saved to = '" + pn + "'");
                                TraceWriter.Info(this, "FillMailProps", "## Attach method = " + at_method);
                                TraceWriter.Info(this, "FillMailProps", "## CID = " + at.CID);
                                TraceWriter.Info(this, "FillMailProps", "## Content location = " + at.ContentLocation);

                                if (string.IsNullOrEmpty(pn))
                                {
                                    TraceWriter.Info(this, "FillMailProps", "File was not saved? Error? " + at_method);
                                }

                                // renderer.AttachmentMethod  0 is ATTACH_BY_VALUE and all attachments which are extracted from MSG 
                                // renderer.AttachmentMethod  5 is ATTACH_EMBEDDED_MSG  and for embedded Word/XLS documents embedded into HTML.
                                if (!string.IsNullOrEmpty(mp.HTMLBody))
                                {
                                    // Each attachment's link comes from GenerateExtraLinkToFile,
                                    // built from the request URL, the attachment's SavedPath and
                                    // its display name.
                                    string targetUrl = GenerateExtraLinkToFile(url, at.SavedPath, at.DisplayName, id, mailbox, targetProtocol, targetServer);

                                    // We are using cid: CustomContentID if specified. Otherwise, we're using AttachFilename.
                                    List<string> cidvalues = new List<string>();

                                    // Candidate references are tried in order: the cid forms, then
                                    // the short file name, then the content location. The first
                                    // one found in the body is replaced everywhere it occurs, and
                                    // the search stops.
                                    if (!string.IsNullOrEmpty(at.CID))
                                    {
                                        cidvalues.Add("\\htmlbase cid:" + at.CID);
                                        cidvalues.Add("cid:" + at.CID);
                                    }

                                    cidvalues.Add("\\htmlbase " + at.FileName);

                                    if (!string.IsNullOrEmpty(at.ContentLocation))
                                    {
                                        cidvalues.Add("\\htmlbase " + at.ContentLocation);
                                        cidvalues.Add(at.ContentLocation);
                                    }

                                    bool found = false;
                                    foreach (string cidvalue in cidvalues)
                                    {
                                        if (!string.IsNullOrEmpty(cidvalue))
                                        {
                                            int p = mp.HTMLBody.IndexOf(cidvalue);
                                            if (p != -1)
                                            {
                                                // With attachments disabled, only jpg, jpeg, gif and
                                                // png references are rewritten. A match still counts
                                                // as found, so the OLE fallback below is not tried
                                                // for that attachment.
                                                if (Config.GetInstance.AttachmentsDisabled)
                                                {
                                                    if (IsImageFile(at.Extension))
                                                    {
                                                        mp.HTMLBody = mp.HTMLBody.Replace(cidvalue, targetUrl);
                                                    }
                                                }
                                                else
                                                {
                                                    mp.HTMLBody = mp.HTMLBody.Replace(cidvalue, targetUrl);
                                                }
                                                found = true;
                                                break;
                                            }
                                        }
                                    }

                                    // When no reference is found, the code looks for an IMG tag
                                    // built from OleObjectName and DisplayName. If present, that
                                    // tag is replaced by an anchor to the link, which opens in a
                                    // new window and has HTML-encoded attribute values.
                                    if (!found)
                                    {
                                        // Embedded Excel document has replaced by Active-X icon and the link has been lost.
                                        string cstr = "<IMG SRC=\"" + at.OleObjectName + "\" alt=\"" + at.DisplayName + "\">";
                                        int p = mp.HTMLBody.IndexOf(cstr);
                                        if (p != -1)
                                        {
                                            TraceWriter.Info(this, string.Empty,
                                                "ReplaceAttachmentsInBody >> Replacing embedded OLE object '" + at.DisplayName + "' with '" + targetUrl + "'");
                                            string targetcstr = "<A HREF=\"" + HttpUtility.HtmlAttributeEncode(targetUrl) + "\" target=\"_new\" title=\"" + HttpUtility.HtmlAttributeEncode(at.DisplayName + ".msg") + "\">" + HttpUtility.HtmlEncode(at.DisplayName) + "</a>";
                                            mp.HTMLBody = mp.HTMLBody.Replace(cstr, targetcstr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    TraceWriter.Info(this, "FillMailProps", "Error in downloading file from archive server: " );
                    // A failed download flags the result as a rendering error and leaves the body
                    // empty unless EWS supplies one below.
                    mp.ErrorInRedering = true;
                }
    
                // The EWS body is the last fallback whenever rendering produced no body, including
                // after a failed download.
                if (string.IsNullOrEmpty(mp.HTMLBody) && item.Body != null)
                {
                    mp.HTMLBody = item.Body.Value;
                    TraceWriter.Info(this, "FillMailProps", "set body from ews..." + mp.HTMLBody);
                }

                TraceWriter.Info(this, "FillMailProps", "Message size: " + item.Size.ToString());
            }
            catch (Exception e)
            {
                TraceWriter.Error(this, "FillMailProps", e);
                mp.ErrorMessage = e.Message;
                mp.ErrorInRedering = true;
            }
            finally
            {
                // The renderer is a COM object, so it is released here on every path, including
                // the S/MIME early return and any thrown exception.
                if (renderer != null)
                {
                    Marshal.ReleaseComObject(renderer);
                    renderer = null;
                }
            }

            return mp;
        }

        /// <summary>
        /// Returns the service URL of the first location-1 server of type 0 or 1 that has a
        /// non-empty name. With no candidates it returns an empty string. When every candidate's
        /// name is empty, it returns the URL built from the last one.
        /// </summary>
        private string GetExchangePAMWSUrl()
        {
            List<LocationServerInfo> servInfo = LocationHandling.Locations;

            List<LocationServerInfo> tmp = new List<LocationServerInfo>();
            string ret = string.Empty;
            foreach (LocationServerInfo si in servInfo)
            {
                if (si.LocationID == 1)
                {
                    if (si.ServerType == 0 || si.ServerType == 1)
                    {
                        tmp.Add(si);
                    }
                }
            }
            foreach (LocationServerInfo si in tmp)
            {
                ret = string.Format("{0}{1}/exchangePAMWS/exchangePAMWS.asmx", Config.GetInstance.WebServiceProtocol, si.ServerName);
                if (!string.IsNullOrEmpty(si.ServerName))
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Looks for an activated mailbox with this SID, first on every ServerType 1 server and
        /// then on every ServerType 0 server. It returns the cleanup URL of the first hit, with the
        /// encoded address in the ea parameter. Errors on one server are traced and the search
        /// moves on; when nothing matches, it returns an empty string.
        /// </summary>
        public string GetRedirectDeletedItemsUrl(string sid)
        {
            List<LocationServerInfo> servInfo = LocationHandling.Locations;

            foreach (LocationServerInfo si in servInfo)
            {
                try
                {
                    if (si.ServerType == 1)
                    {
                        string wsURL = string.Format("{0}{1}/exchangePAMWS/exchangePAMWS.asmx", Config.GetInstance.WebServiceProtocol, si.ServerName);
                        SimpleWebService sws = new SimpleWebService(wsURL, CredentialCache.DefaultCredentials, true);
                        object o = sws.FindMailboxInfoBySID(sid);
                        if (o != null)
                        {
                            SimpleWebService.ExpMailboxInfo emi = (SimpleWebService.ExpMailboxInfo)o;
                            // Only Activated equal to 1 counts as a match. A mailbox that is found
                            // but not activated makes the loop try the next server.
                            if (emi.Activated == 1)
                            {
                                return "http://" + si.ServerName + "/ArchiveWeb7/ArchiveCleanUp?ea=" + EncodeEA(emi.Email);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    TraceWriter.Error(this, string.Format("ServiceBase >> GetRedirectDeletedItemsUrl on Retrieve server: '{0}'", si.ServerName), e.Message, e);
                }
            }

            foreach (LocationServerInfo si in servInfo)
            {
                try
                {
                    if (si.ServerType == 0)
                    {
                        string wsURL = string.Format("{0}{1}/exchangePAMWS/exchangePAMWS.asmx", Config.GetInstance.WebServiceProtocol, si.ServerName);
                        SimpleWebService sws = new SimpleWebService(wsURL, CredentialCache.DefaultCredentials, true);
                        object o = sws.FindMailboxInfoBySID(sid);
                        if (o != null)
                        {
                            SimpleWebService.ExpMailboxInfo emi = (SimpleWebService.ExpMailboxInfo)o;
                            if (emi.Activated == 1)
                            {
                                return "http://" + si.ServerName + "/ArchiveWeb7/ArchiveCleanUp?ea=" + EncodeEA(emi.Email);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    TraceWriter.Error(this, string.Format("ServiceBase >> GetRedirectDeletedItemsUrl on Archive server: '{0}'", si.ServerName), e.Message, e);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Encodes the address for the ea parameter. A random number below the last six digits of
        /// the current tick count is encoded with EncodeUtils and XORed with "ea" to form a key,
        /// the address is XORed with that key, and the key is appended after it. Ticks ending in
        /// "123456" draw from 0 to 123455. Failures return an empty string.
        /// </summary>
        private string EncodeEA(string ea)
        {
            string ret = string.Empty;

            try
            {
                string ticks = System.DateTime.Now.Ticks.ToString();
                int mcrndx = System.Convert.ToInt32(ticks.Substring(ticks.Length - 6));
                string s2 = EncodeUtils.EncodeXOR(EncodeUtils.Encode6bit(new Random().Next(mcrndx).ToString()), "ea");
                string s3 = EncodeUtils.EncodeXOR(ea, s2);
                ret = string.Format("{0}{1}", s3, s2);
            }
            catch (Exception x)
            {
                TraceWriter.Error(this, "EncodeEA", string.Format("ServiceBase >> EncodeEA failed for email: {0} with error: {1}", ea, x.Message), x);
            }

            return ret;
        }

        /// <summary>
        /// Reads the retention categories from the server configuration. An empty reply yields one
        /// category (1, "Default", empty description); otherwise each child of the first Retentions
        /// element yields one category from its RETCATID, NAME and DESCRIPTION. Errors are traced
        /// and rethrown.
        /// </summary>
        public List<RetentionCategory> GetRetentionCategories()
        {
            List<RetentionCategory> retentionCategories = new List<RetentionCategory>();
            
            SimpleWebService sws = new SimpleWebService(this.GetExchangePAMWSUrl(), CredentialCache.DefaultCredentials, true);
            try
            {
                string retVal = sws.ReadServerConfiguration();
                if (string.IsNullOrEmpty(retVal))
                {
                    retentionCategories.Add(new RetentionCategory(1, "Default", string.Empty));
                }
                else
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml(retVal);

                    // Child element names are not checked, so every child node must carry these
                    // three elements and a numeric RETCATID. Otherwise int.Parse throws, or
                    // reading a missing node throws.
                    foreach (XmlNode xNode in xDoc.SelectSingleNode("//Retentions").ChildNodes)
                    {
                        retentionCategories.Add(new RetentionCategory(int.Parse(xNode.SelectSingleNode("RETCATID").InnerText), xNode.SelectSingleNode("NAME").InnerText, xNode.SelectSingleNode("DESCRIPTION").InnerText));
                    }
                }

                return retentionCategories;
            }
            catch (WebException we)
            {
                TraceWriter.Error(this, "GetRetentionCategories >> ", we);
                throw;
            }
            catch (Exception x)
            {
                TraceWriter.Error(this, "GetRetentionCategories >> ", x);
                throw;
            }
        }

        /// <summary>
        /// Extension matching ignores letter case and leading dots, so ".JPG" and "png" both count
        /// as images. A null extension throws.
        /// </summary>
        private bool IsImageFile(string extension)
        {
            string ext = extension.ToLower().TrimStart('.');
            switch (ext)
            {
                // images
                case "jpg":
                case "jpeg":
                case "gif":
                case "png":
                    return(true);
            }
            return(false);
        }
    }
}
