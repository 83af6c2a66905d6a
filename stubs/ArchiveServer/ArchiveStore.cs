// Stand-in for the archive server's document store: a folder of archived documents (the environment variable
// ARCHIVE_STORE, else ARCHIVESTORE in web.config) that a test or a user fills. Each document is <DOCGUID>.msg (the item as archived) with
// <DOCGUID>.xml beside it, one <Document .../> element whose attributes hold the metadata (DOCSEQID,
// DOCGUID, DOCVERSION, MBXID, FOLDER, RETCATID, RECDATE, CREATIONDATE (yyyyMMddHHmmss), MSGCLASS, FROM,
// TO, CC, SUBJECT, SIZE, HASATTACHMENT, ATTACHMENTNAME, LOCKED, ENTRYID). mailboxes.xml lists the users:
// <Mailboxes><Mailbox MBXID="1" EMAIL=".." DISPLAYNAME=".." ALIAS=".." SID=".." /></Mailboxes>.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Xml;

namespace ArchiveServer
{
    public class ArchiveDocument
    {
        public XmlElement Meta;
        public string MetaPath;

        public string this[string name]
        {
            get { return Meta.GetAttribute(name); }
            set { Meta.SetAttribute(name, value ?? string.Empty); }
        }

        public string Guid { get { return this["DOCGUID"]; } }
        public long SeqId { get { return long.Parse(this["DOCSEQID"]); } }
        public int MbxId { get { int id; int.TryParse(this["MBXID"], out id); return id; } }
        public string MsgPath { get { return Path.ChangeExtension(MetaPath, ".msg"); } }

        public void Save()
        {
            Meta.OwnerDocument.Save(MetaPath);
        }
    }

    public static class ArchiveStore
    {
        public static readonly string[] Attributes = { "TABLEID", "DOCSEQID", "DOCVERSION", "MBXID", "RECDATE", "CREATIONDATE", "MSGCLASS", "DOCGUID", "FOLDER", "FROM", "SIZE", "SUBJECT", "TO", "CC", "HASATTACHMENT", "LOCKED", "ATTACHMENTNAME", "RANK" };

        private static readonly object _lock = new object();

        /// <summary>
        /// An environment variable of the same name takes the place of the web.config setting.
        /// </summary>
        public static string Setting(string key, string defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(key);
            if (string.IsNullOrEmpty(value))
                value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// A relative setting is taken from the application's folder.
        /// </summary>
        public static string FolderSetting(string key, string defaultValue)
        {
            string folder = Environment.ExpandEnvironmentVariables(Setting(key, defaultValue));
            if (!Path.IsPathRooted(folder))
                folder = Path.Combine(HostingEnvironment.ApplicationPhysicalPath ?? AppDomain.CurrentDomain.BaseDirectory, folder);
            return folder;
        }

        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("ARCHIVE_STORE");
                root = string.IsNullOrEmpty(root) ? FolderSetting("ARCHIVESTORE", "App_Data/archive") : Path.GetFullPath(root);
                Directory.CreateDirectory(root);
                return root;
            }
        }

        public static XmlElement FindMailbox(Func<XmlElement, bool> match)
        {
            string path = Path.Combine(Root, "mailboxes.xml");
            if (!File.Exists(path))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(match);
        }

        /// <summary>
        /// Finds a user by e-mail address (with or without "smtp:"), alias, display name, SID or
        /// legacy DN ending in /cn=alias.
        /// </summary>
        public static XmlElement ResolveMailbox(string info)
        {
            if (string.IsNullOrEmpty(info))
                return null;
            string key = info.StartsWith("smtp:", StringComparison.OrdinalIgnoreCase) ? info.Substring(5) : info;
            string cn = key.Contains("/cn=") ? key.Substring(key.LastIndexOf("/cn=", StringComparison.OrdinalIgnoreCase) + 4) : key;
            return FindMailbox(m => new[] { "EMAIL", "ALIAS", "DISPLAYNAME", "SID" }.Any(a =>
                string.Equals(m.GetAttribute(a), key, StringComparison.OrdinalIgnoreCase) ||
                (a == "ALIAS" && string.Equals(m.GetAttribute(a), cn, StringComparison.OrdinalIgnoreCase))));
        }

        public static XmlElement MailboxById(int mbxId)
        {
            return FindMailbox(m => m.GetAttribute("MBXID") == mbxId.ToString());
        }

        public static List<ArchiveDocument> Documents()
        {
            List<ArchiveDocument> docs = new List<ArchiveDocument>();
            foreach (string path in Directory.GetFiles(Root, "*.xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                if (doc.DocumentElement.Name == "Document")
                    docs.Add(new ArchiveDocument { Meta = doc.DocumentElement, MetaPath = path });
            }
            return docs.OrderBy(d => d.SeqId).ToList();
        }

        /// <summary>
        /// By DOCGUID (with or without dashes, any case) or by DOCSEQID; null when unknown.
        /// </summary>
        public static ArchiveDocument Find(string docId)
        {
            if (string.IsNullOrEmpty(docId))
                return null;
            string key = docId.Replace("-", "").Trim('{', '}');
            return Documents().FirstOrDefault(d => string.Equals(d.Guid.Replace("-", "").Trim('{', '}'), key, StringComparison.OrdinalIgnoreCase) || d["DOCSEQID"] == docId);
        }

        /// <summary>
        /// Stores a new document with the next DOCSEQID and a new DOCGUID, version 1.
        /// </summary>
        public static ArchiveDocument Add(byte[] content, IDictionary<string, string> meta)
        {
            lock (_lock)
            {
                long seq = Documents().Select(d => d.SeqId).DefaultIfEmpty(0).Max() + 1;
                string guid = System.Guid.NewGuid().ToString().ToUpperInvariant();
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("Document"));
                ArchiveDocument ad = new ArchiveDocument { Meta = doc.DocumentElement, MetaPath = Path.Combine(Root, guid + ".xml") };
                foreach (string a in Attributes)
                    ad[a] = string.Empty;
                foreach (KeyValuePair<string, string> kv in meta)
                    ad[kv.Key] = kv.Value;
                ad["TABLEID"] = "1";
                ad["DOCSEQID"] = seq.ToString();
                ad["DOCGUID"] = guid;
                ad["DOCVERSION"] = "1";
                ad["LOCKED"] = "0";
                ad["SIZE"] = content.Length.ToString();
                if (string.IsNullOrEmpty(ad["CREATIONDATE"]))
                    ad["CREATIONDATE"] = DateTime.Now.ToString("yyyyMMddHHmmss");
                File.WriteAllBytes(ad.MsgPath, content);
                ad.Save();
                return ad;
            }
        }

        public static void Delete(ArchiveDocument doc)
        {
            File.Delete(doc.MsgPath);
            File.Delete(doc.MetaPath);
        }
    }
}
