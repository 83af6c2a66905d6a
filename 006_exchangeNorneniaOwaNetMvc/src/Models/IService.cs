/*
 * Contract for archiving, restoring and deleting items, plain and full-text search, forwarding and
 * replying, and saving and deleting attachments and building links to them. It also covers loading
 * mail properties, retention categories and defaults, permission checks, user resolution, and
 * folder or ID lookups. Depending on the member, callers name a mailbox either with a mailbox
 * string or with an int MbxId.
 */
using System.Collections.Generic;
namespace exchangeNorneniaOwaNetMvc.Models
{
    using ExchangeNORNENIA;
    using exchangeNorneniaOwaNetMvc.ExchangeWebServices2k13;
    using exchangeNorneniaOwaNetMvc.Models.ExchangeProperties;
    public interface IService
	{
		ArchiveResultEx ArchiveEx(string mailbox, string folderId, string id, int retentionCategoryId);
        /// <summary>
        /// The three Restore overloads locate the item differently: by folder id and item id, by
        /// MbxId with hex and item entry ids, or by item entry id alone. Each takes a docguid and a
        /// deleteFromArchive flag.
        /// </summary>
        string Restore(string mailbox, string folderId, string id, string docguid, bool deleteFromArchive);
        string Restore(string mailbox, int mbxId, string hexEntryId, string docGUID, string itemEntryId, bool deleteFromArchive);
        string Restore(string mailbox, string itemEntryId, string docGUID, bool deleteFromArchive);
        /// <summary>
        /// Unlike Restore, RestoreTo picks the item by a long docSEQId and names the destination
        /// through MbxId and folderId.
        /// </summary>
        string RestoreTo(int mbxId, string folderId, long docSEQId, bool deleteFromArchive);
        string Delete(string mailbox, string folderId, string id, bool deleteFromArchive);
        string Search(string mailbox, string searchedText);      
        void CopyMessage(string mailbox, string id, string action, string smime);
        string GetOwaId(string mailbox, string docguid);

        /// <summary>
        /// SaveAttachment receives the content as a Stream, while SaveAttachmentPath takes only a
        /// file name.
        /// </summary>
        string SaveAttachment(string mailbox, string id, string attachmentFullPath, System.IO.Stream attStream);
        string SaveAttachmentPath(string mailbox,string id, string fileName);
        string DeleteAttachment(string attachmentFullPath);
        void DeleteUploadedAttachments(string mailbox, string docGuid);
        void DeleteMailFromDraft(object delitem);
        /// <summary>
        /// Forward, Reply and ReplyAll each have a bare overload taking mailbox and id, plus one
        /// that also passes a body, a subject, and To and CC address lists.
        /// </summary>
        void ForwardMessage(string mailbox, string id);
        void ForwardMessage(string mailbox, string id, string body, List<string> To, List<string> CC, string subject);
        void ReplyMessage(string mailbox, string id);
        void ReplyMessage(string mailbox, string id, string body, List<string> To, List<string> CC, string subject);
        void ReplyAllMessage(string mailbox, string id);
        void ReplyAllMessage(string mailbox, string id, string body, List<string> To, List<string> CC, string subject);
    /// <summary>
    /// FillMailProps and FillBasicMailProps take the same parameters, except that only
    /// FillMailProps also takes smime.
    /// </summary>
    MailProps FillMailProps(string mailbox, string id, bool isPost, string targetProtocol, string targetServer, bool getBasicInfo, string smime);
        MailProps FillBasicMailProps(string mailbox, string id, bool isPost, string targetProtocol, string targetServer, bool getBasicInfo);
        string GenerateExtraLinkToFile(string dataURL, string absolutePath, string displayName, string id,string mailbox, string targetProtocol, string targetServer);
        /// <summary>
        /// Returns its two strings through out parameters instead of a return value.
        /// </summary>
        void GetDaAdditional(string absolutePath, string displayName, out string Da, out string Additional);
        string GenerateDownloadLink(string absolutePath, string displayName);
        string GenerateDeleteAttachmentLink(string absolutePath, string displayName);
        List<RetentionCategory> GetRetentionCategories();
        string OpenMessage(string mailbox, string id);
        /// <summary>
        /// HasSelectRetentionPermission accepts either an int MbxId or a mailbox string. The other
        /// permission checks take only the string.
        /// </summary>
        bool HasSelectRetentionPermission(int mbxId);
        bool HasSelectRetentionPermission(string mailbox);
        bool HasFulltextSearchPermission(string mailbox);
        bool HasRestorePermission(string mailbox);

		MailboxIdentitification ResolveUser(string ea);
        string GetAllLocationServers();
        int GetDefaultRetentionEx(bool isGroup, string email);
		/// <summary>
		/// Takes no arguments, unlike GetDefaultRetentionEx, which depends on isGroup and an email.
		/// </summary>
		int GetDefaultRetentionIdFromRegistry();
        string FulltextSearch(int mbxId, string query, string additionalSearchParams, int resCount);
        List<string> FindDOCGUIDToDOCIDOptimized(List<long> docSeqIds);
        /// <summary>
        /// Takes item ids and property names as two string lists and returns a
        /// System.Data.DataTable.
        /// </summary>
        System.Data.DataTable GetItemsInfo(List<string> itemIds,List<string> properties);
        string ConvertHexEntryIdToEWSId(string mailbox, string entryId);
        string GetFolderIdByName(string mailbox, string folderPath);
        List<ExpMBXFolderInfo> GetMailboxFolders(int mbxId);
     }
}
