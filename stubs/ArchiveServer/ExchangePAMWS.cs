// Stand-in for the archive server's SOAP web service exchangePAMWS/exchangePAMWS.asmx: the operations the
// add-ons (004's ArchiveWebService/SimpleWebService, 006's exchangeNORNENIAService) call, answered from the
// archived-documents folder (ArchiveStore) and the EWS stand-in's mailboxes (MailboxBridge).
// Results of restore/delete are "<code> <name>" strings, code 0 for success (callers test "0 success").
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using System.Xml;

using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;

namespace ArchiveServer
{
    [WebService(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [WebServiceBinding(Name = "exchangeNORNENIAServiceSoap", Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    public class ExchangePAMWS : WebService
    {
        private static string Result(expErrorCodes code, string text = null)
        {
            return string.Format("{0} {1}{2}", (int)code, code, string.IsNullOrEmpty(text) ? "" : ": " + text);
        }

        /// <summary>
        /// The requesting user must own the document; -102 is the access-denied answer the
        /// add-ons show as a missing permission.
        /// </summary>
        private static string CheckDocument(ArchiveDocument doc, string docId, int mbxId)
        {
            if (doc == null)
                return Result(expErrorCodes.WrongDOCID, "document '" + docId + "' is not in the archive");
            if (doc.MbxId != mbxId)
                return "-102 Access denied: the document belongs to another mailbox";
            return null;
        }

        [WebMethod]
        public MailboxIdentitification ResolveUserEx(string info)
        {
            XmlElement m = ArchiveStore.ResolveMailbox(info);
            if (m == null)
                return null;
            return new MailboxIdentitification
            {
                MBXID = int.Parse(m.GetAttribute("MBXID")),
                RDN = m.GetAttribute("ALIAS"),
                DISPLAYNAME = m.GetAttribute("DISPLAYNAME"),
                EMAILADDRESS = m.GetAttribute("EMAIL"),
                ALIAS = m.GetAttribute("ALIAS"),
                EXCHANGESERVER = ArchiveStore.Setting("EXCHANGESERVER", "localhost")
            };
        }

        [WebMethod]
        public ExpMailboxInfo FindMailboxInfoBySID(string sid)
        {
            XmlElement m = ArchiveStore.FindMailbox(x => string.Equals(x.GetAttribute("SID"), sid, StringComparison.OrdinalIgnoreCase));
            if (m == null)
                return null;
            return new ExpMailboxInfo { MBXID = int.Parse(m.GetAttribute("MBXID")), Alias = m.GetAttribute("ALIAS"), DisplayName = m.GetAttribute("DISPLAYNAME"), Email = m.GetAttribute("EMAIL"), SID = sid, Activated = 1, ServerName = ArchiveStore.Setting("EXCHANGESERVER", "localhost") };
        }

        /// <summary>
        /// Takes the item out of the mailbox into the archive and leaves a shortcut with DOCID in
        /// its place. Retention category 0 means the default one.
        /// </summary>
        [WebMethod]
        public ArchiveResultEx ArchiveEx(ArchiveInfoEx archInfo)
        {
            ArchiveResultEx result = new ArchiveResultEx { ErrorCode = (int)expErrorCodes.Failed };
            XmlElement m = ArchiveStore.MailboxById(archInfo.MBXID);
            int retCatId = archInfo.HSMINFO == null || archInfo.HSMINFO.RetentionCategoryID == 0 ? GetDefaultRetentionCategoryIdFromRegistry() : archInfo.HSMINFO.RetentionCategoryID;
            if (m == null)
            {
                result.ErrorCode = (int)expErrorCodes.UserIdentifyFailed;
                result.ErrorText = "Unknown mailbox id " + archInfo.MBXID;
            }
            else if (!RetentionCategories().Any(c => c[0] == retCatId.ToString()))
            {
                result.ErrorCode = (int)expErrorCodes.RetentionCategoryUnknown;
                result.ErrorText = "Unknown retention category " + retCatId;
            }
            else
            {
                MailboxItem item = MailboxBridge.Open(m.GetAttribute("EMAIL"), archInfo.ENTRYID);
                if (item == null || item.IsShortcut)
                {
                    result.ErrorCode = item == null ? (int)expErrorCodes.MessageNotExist : (int)expErrorCodes.ShortcutError;
                    result.ErrorText = item == null ? "The item is not in the mailbox" : "The item is already a shortcut";
                    return result;
                }
                Dictionary<string, string> meta = item.Metadata();
                meta["MBXID"] = archInfo.MBXID.ToString();
                meta["FOLDER"] = string.IsNullOrEmpty(archInfo.ParentFolder) ? item.FolderName : archInfo.ParentFolder;
                meta["RETCATID"] = retCatId.ToString();
                ArchiveDocument doc = ArchiveStore.Add(item.Content, meta);
                item.MakeShortcut(doc.Guid, ArchiveStore.Setting("LOCATIONID", "1"));
                result.ErrorCode = (int)expErrorCodes.Success;
                result.DOCID = doc.Guid;
            }
            return result;
        }

        /// <summary>
        /// Puts the archived item back in place of its shortcut (found by EntryId or by DOCID in
        /// FolderId); DeleteFromArchive also removes the document from the archive.
        /// </summary>
        [WebMethod]
        public string Restore(RestoreInfo restInfo)
        {
            ArchiveDocument doc = ArchiveStore.Find(restInfo.DOCID);
            string error = CheckDocument(doc, restInfo.DOCID, restInfo.MBXID);
            if (error != null)
                return error;
            string mailbox = ArchiveStore.MailboxById(restInfo.MBXID).GetAttribute("EMAIL");
            byte[] msg = System.IO.File.ReadAllBytes(doc.MsgPath);
            MailboxItem shortcut = MailboxBridge.Open(mailbox, restInfo.EntryId) ?? MailboxBridge.FindShortcut(mailbox, restInfo.FolderId, doc.Guid);
            string entryId = shortcut != null ? shortcut.Replace(msg, doc["MSGCLASS"], restInfo.DeleteShortcut) : MailboxBridge.Put(mailbox, restInfo.FolderId, msg, doc["MSGCLASS"]);
            if (string.IsNullOrEmpty(entryId))
                return Result(expErrorCodes.MessageNotExist, "neither the shortcut nor the folder is in the mailbox");
            if (restInfo.DeleteFromArchive)
                ArchiveStore.Delete(doc);
            return Result(expErrorCodes.Success);
        }

        /// <summary>
        /// Restores a document, addressed by DOCSEQID or DOCGUID, into the folder FolderID.
        /// </summary>
        [WebMethod]
        public string RestoreAW(ExpRestoreStruct restInfo)
        {
            ArchiveDocument doc = ArchiveStore.Find(restInfo.DOCID);
            string error = CheckDocument(doc, restInfo.DOCID, restInfo.MBXID);
            if (error != null)
                return error;
            if (string.IsNullOrEmpty(MailboxBridge.Put(ArchiveStore.MailboxById(restInfo.MBXID).GetAttribute("EMAIL"), restInfo.FolderID, System.IO.File.ReadAllBytes(doc.MsgPath), doc["MSGCLASS"])))
                return Result(expErrorCodes.MessageNotExist, "the folder is not in the mailbox");
            if (restInfo.DeleteFromArchive == 1)
                ArchiveStore.Delete(doc);
            return Result(expErrorCodes.Success);
        }

        /// <summary>
        /// Removes the document's shortcut from the user's mailbox and, with DeleteFromArchive,
        /// the document itself. The user is CurrentUser, else MBXID.
        /// </summary>
        [WebMethod]
        public string DeleteFromArchive(DeleteInfo delInfo)
        {
            XmlElement m = ArchiveStore.ResolveMailbox(delInfo.CurrentUser) ?? ArchiveStore.MailboxById(delInfo.MBXID);
            ArchiveDocument doc = ArchiveStore.Find(delInfo.DOCID);
            string error = CheckDocument(doc, delInfo.DOCID, m == null ? delInfo.MBXID : int.Parse(m.GetAttribute("MBXID")));
            if (error != null)
                return error;
            MailboxItem shortcut = MailboxBridge.FindShortcut(m.GetAttribute("EMAIL"), null, doc.Guid);
            if (shortcut != null)
                shortcut.Delete();
            if (delInfo.DeleteFromArchive)
                ArchiveStore.Delete(doc);
            return Result(expErrorCodes.Success);
        }

        /// <summary>
        /// Every word of the query must occur in the document (its metadata or its text), and every
        /// filter of AdditionalSearchParams must match it; the documents searched are those of MBXID
        /// and AdditionalMBXIDs. Each hit has the 18 attributes
        /// in the order 006's FTSearchResults reads them, then the item's ENTRYID.
        /// </summary>
        [WebMethod]
        public string AWFulltextSearch(FulltextSearchInfoEx searchInfoEx)
        {
            HashSet<int> mbxIds = new HashSet<int> { searchInfoEx.MBXID };
            foreach (MailboxToSearch extra in searchInfoEx.AdditionalMBXIDs ?? new MailboxToSearch[0])
                mbxIds.Add(extra.MbxId);
            string[] words = (searchInfoEx.Query ?? "").Split(new[] { ' ', '"', '*' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(w => w != "AND" && w != "and").ToArray();
            XmlDocument filters = new XmlDocument();
            if (!string.IsNullOrEmpty(searchInfoEx.AdditionalSearchParams))
                filters.LoadXml(searchInfoEx.AdditionalSearchParams);
            List<XmlElement> conditions = filters.DocumentElement == null ? new List<XmlElement>() : filters.DocumentElement.ChildNodes.OfType<XmlElement>().ToList();
            XmlDocument xml = new XmlDocument();
            XmlElement results = xml.CreateElement("results");
            xml.AppendChild(results);
            if (words.Length == 0 && conditions.Count == 0)
            {
                XmlElement error = xml.CreateElement("result");
                error.SetAttribute("error", "Empty query");
                xml.ReplaceChild(error, results);
                return xml.OuterXml;
            }
            int max = searchInfoEx.ResultCount > 0 ? searchInfoEx.ResultCount : int.MaxValue;
            foreach (ArchiveDocument doc in ArchiveStore.Documents().Where(d => mbxIds.Contains(d.MbxId)))
            {
                string text;
                using (MsgReader.Outlook.Storage.Message msg = MailboxBridge.Read(System.IO.File.ReadAllBytes(doc.MsgPath)))
                    text = string.Join(" ", ArchiveStore.Attributes.Select(a => doc[a])) + " " + msg.BodyText + " " + msg.BodyHtml;
                int hits = words.Sum(w => CountOf(text, w));
                if (words.Any(w => CountOf(text, w) == 0) || !conditions.All(f => Matches(doc, f)) || results.ChildNodes.Count >= max)
                    continue;
                XmlElement item = xml.CreateElement("item");
                foreach (string a in ArchiveStore.Attributes)
                    item.SetAttribute(a, a == "RANK" ? Math.Min(100, 20 * hits).ToString() : doc[a]);
                item.SetAttribute("ENTRYID", doc["ENTRYID"]);
                results.AppendChild(item);
            }
            return xml.OuterXml;
        }

        /// <summary>
        /// One filter of the advanced search (subject:, from:, to:, received:): SUBJECT, MESSAGE_FROM and
        /// RECIPIENTS contain the value; RECEIVED is on the day MM/dd/yyyy, RECEIVED_FROM/_TO on or after/before it.
        /// </summary>
        private static bool Matches(ArchiveDocument doc, XmlElement filter)
        {
            string field = filter.GetAttribute("fieldname"), value = filter.GetAttribute("value");
            DateTime day;
            if (!field.StartsWith("RECEIVED"))
                return CountOf(field == "SUBJECT" ? doc["SUBJECT"] : field == "MESSAGE_FROM" ? doc["FROM"] : doc["TO"] + " " + doc["CC"], value) > 0;
            if (!DateTime.TryParseExact(value, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out day) || doc["RECDATE"].Length < 8)
                return false;
            int order = string.CompareOrdinal(doc["RECDATE"].Substring(0, 8), day.ToString("yyyyMMdd"));
            return field.EndsWith("_FROM") ? order >= 0 : field.EndsWith("_TO") ? order <= 0 : order == 0;
        }

        private static int CountOf(string text, string word)
        {
            int count = 0;
            for (int i = text.IndexOf(word, StringComparison.OrdinalIgnoreCase); i >= 0; i = text.IndexOf(word, i + word.Length, StringComparison.OrdinalIgnoreCase))
                count++;
            return count;
        }

        /// <summary>
        /// Copies the archived document into the user's Drafts and answers the copy's hex entry
        /// id; empty when the document or the mailbox is unknown.
        /// </summary>
        [WebMethod]
        public string CopyMailToDraft(string docId, string mailbox)
        {
            ArchiveDocument doc = ArchiveStore.Find(docId);
            XmlElement m = ArchiveStore.ResolveMailbox(mailbox);
            if (doc == null || m == null)
                return string.Empty;
            return MailboxBridge.Put(m.GetAttribute("EMAIL"), "Drafts", System.IO.File.ReadAllBytes(doc.MsgPath), doc["MSGCLASS"]);
        }

        /// <summary>
        /// RETENTIONCATEGORIES in web.config: "id|name|description" entries separated by ';'.
        /// </summary>
        private static List<string[]> RetentionCategories()
        {
            return ArchiveStore.Setting("RETENTIONCATEGORIES", "1|Default|Default retention").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Split('|')).ToList();
        }

        [WebMethod]
        public string ReadServerConfiguration()
        {
            XmlDocument xml = new XmlDocument();
            XmlElement retentions = xml.CreateElement("Retentions");
            xml.AppendChild(xml.CreateElement("ServerConfiguration")).AppendChild(retentions);
            foreach (string[] c in RetentionCategories())
            {
                XmlElement r = (XmlElement)retentions.AppendChild(xml.CreateElement("Retention"));
                r.AppendChild(xml.CreateElement("RETCATID")).InnerText = c[0];
                r.AppendChild(xml.CreateElement("NAME")).InnerText = c.Length > 1 ? c[1] : c[0];
                r.AppendChild(xml.CreateElement("DESCRIPTION")).InnerText = c.Length > 2 ? c[2] : string.Empty;
            }
            return xml.OuterXml;
        }

        /// <summary>
        /// A user's rights are attributes of its mailboxes.xml entry (SELECTRETENTION="1",
        /// FULLTEXTSEARCH="true", RESTORING="true"); unknown users have none.
        /// </summary>
        [WebMethod]
        public int HasSelectRetentionRight(int mbxId)
        {
            XmlElement m = ArchiveStore.MailboxById(mbxId);
            return m != null && m.GetAttribute("SELECTRETENTION") == "1" ? 1 : 0;
        }

        [WebMethod]
        public string GetAddinSettingForMailboxUser(int mbxId, string settingName)
        {
            XmlElement m = ArchiveStore.MailboxById(mbxId);
            string value = m == null ? null : m.GetAttribute((settingName ?? "").Replace(" ", "").ToUpperInvariant());
            return string.IsNullOrEmpty(value) ? "false" : value;
        }

        /// <summary>
        /// The user's own RETCATID in mailboxes.xml, else the server's default.
        /// </summary>
        [WebMethod]
        public int GetDefaultRetentionEx(bool isGroup, string email)
        {
            XmlElement m = ArchiveStore.ResolveMailbox(email);
            int id;
            return m != null && int.TryParse(m.GetAttribute("RETCATID"), out id) ? id : GetDefaultRetentionCategoryIdFromRegistry();
        }

        [WebMethod]
        public int GetDefaultRetentionCategoryIdFromRegistry()
        {
            return int.Parse(ArchiveStore.Setting("DEFAULTRETENTION", RetentionCategories()[0][0]));
        }

        /// <summary>
        /// This server, named as the clients reach it (host:port), in location LOCATIONID with
        /// SERVERTYPE from web.config.
        /// </summary>
        private string LocationServers(string element, int locationid)
        {
            string location = ArchiveStore.Setting("LOCATIONID", "1");
            XmlDocument xml = new XmlDocument();
            XmlElement servers = (XmlElement)xml.AppendChild(xml.CreateElement("LOCATIONSERVERS"));
            if (locationid <= 0 || locationid.ToString() == location)
            {
                XmlElement s = (XmlElement)servers.AppendChild(xml.CreateElement(element));
                s.SetAttribute("LOCATIONID", location);
                s.SetAttribute("NAME", Context.Request.Url.Authority);
                s.SetAttribute("SERVERTYPE", ArchiveStore.Setting("SERVERTYPE", "1"));
                s.SetAttribute("SERVERID", "1");
            }
            return xml.OuterXml;
        }

        [WebMethod]
        public string GetLocationServers(int locationid)
        {
            return LocationServers("LocationServer", locationid);
        }

        [WebMethod]
        public string GetAllLocationServers()
        {
            return LocationServers("LocationServer", -1);
        }

        [WebMethod]
        public string[] FindDOCGUIDToDOCIDOptimized(long[] docSeqIds)
        {
            List<ArchiveDocument> docs = ArchiveStore.Documents();
            return (docSeqIds ?? new long[0]).Select(id => docs.FirstOrDefault(d => d.SeqId == id)).Where(d => d != null).Select(d => d.Guid).ToArray();
        }

        /// <summary>
        /// One row per known document, one column per asked property (the archive's column names
        /// as the add-ons ask for them).
        /// </summary>
        [WebMethod]
        public DataTable GetItemsInfo(string[] docGUIDs, string[] properties)
        {
            Dictionary<string, string> columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "LOCKDOCUMENT", "LOCKED" }, { "RECEIVED", "RECDATE" }, { "MESSAGE_FROM", "FROM" }, { "MESSAGE_TO", "TO" },
                { "FULLPATH", "FOLDER" }, { "MESSAGE_SIZE", "SIZE" }
            };
            DataTable table = new DataTable("ItemsInfo");
            foreach (string p in properties)
                table.Columns.Add(p);
            foreach (string guid in docGUIDs)
            {
                ArchiveDocument doc = ArchiveStore.Find(guid);
                if (doc == null)
                    continue;
                DataRow row = table.NewRow();
                foreach (string p in properties)
                {
                    string name = p.StartsWith("D.") ? p.Substring(2) : p;
                    if (string.Equals(name, "DISPLAYNAME", StringComparison.OrdinalIgnoreCase))
                        row[p] = (ArchiveStore.MailboxById(doc.MbxId) ?? doc.Meta).GetAttribute("DISPLAYNAME");
                    else
                        row[p] = doc[columns.ContainsKey(name) ? columns[name] : name.ToUpperInvariant()];
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// The mailbox's folder tree: Parent is the index of the parent folder in the list (-1 at
        /// the top), EntryID the folder's hex entry id; IsArchiveFolder marks folders with archived
        /// documents.
        /// </summary>
        [WebMethod]
        public ExpMBXFolderInfo[] GetMailboxFolders(int mbxId)
        {
            XmlElement m = ArchiveStore.MailboxById(mbxId);
            List<ExpMBXFolderInfo> folders = new List<ExpMBXFolderInfo>();
            if (m != null)
                MailboxBridge.AddFolders(m.GetAttribute("EMAIL"), mbxId, folders, new HashSet<string>(ArchiveStore.Documents().Where(d => d.MbxId == mbxId).Select(d => d["FOLDER"])));
            return folders.ToArray();
        }
    }
}
