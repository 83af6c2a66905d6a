// Stand-in for the archive server's access to the Exchange mailboxes: it works directly on the EWS stand-in's
// folder of mailboxes (stubs/ExchangeServer's layout: <root>/<mailbox>/<folder>/<name>.xml, one <Item> per file,
// HexEntryId = upper-case hex of the UTF-8 path below <root>). MAILBOXROOT in web.config names that folder; the
// environment variable EWS_MAILBOXES, when set, takes its place, as it does for the EWS stand-in.
// Archiving turns the item into a .msg (MsgKit; for an item with a sender with the transport headers a received
// item carries) and leaves a shortcut (class IPM.Note.NorneniaMessage with the named properties DOCID and
// NorneniaSaveType); restoring turns the .msg back into an item (MsgReader).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ExchangeServer;

namespace ArchiveServer
{
    public class MailboxItem
    {
        public const string ShortcutClass = "IPM.Note.NorneniaMessage";

        public string Path;
        public XElement Item;

        public string FolderName { get { return System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Path)); } }

        public string Property(string name)
        {
            XElement p = Item.Elements("Property").FirstOrDefault(e => (string)e.Attribute("Name") == name);
            return p == null ? null : p.Value;
        }

        public bool IsShortcut { get { return !string.IsNullOrEmpty(Property("DOCID")); } }

        /// <summary>
        /// The item as a .msg file.
        /// </summary>
        public byte[] Content
        {
            get
            {
                XElement from = Item.Element("From");
                using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender(Attr(from, "Address"), Attr(from, "Name")), (string)Item.Element("Subject") ?? string.Empty))
                {
                    foreach (XElement to in Item.Elements("To"))
                        email.Recipients.AddTo(Attr(to, "Address"), Attr(to, "Name"));
                    foreach (XElement cc in Item.Elements("Cc"))
                        email.Recipients.AddCc(Attr(cc, "Address"), Attr(cc, "Name"));
                    XElement body = Item.Element("Body");
                    if (body != null && (string)body.Attribute("Type") == "HTML")
                        email.BodyHtml = body.Value;
                    else
                        email.BodyText = body == null ? string.Empty : body.Value;
                    DateTime date;
                    if (DateTime.TryParse((string)Item.Element("Sent"), out date))
                        email.SentOn = date.ToUniversalTime();
                    if (DateTime.TryParse((string)Item.Element("Received"), out date))
                        email.ReceivedOn = date.ToUniversalTime();
                    foreach (XElement a in Item.Elements("Attachment"))
                        email.Attachments.Add(new MemoryStream(Convert.FromBase64String(a.Value)), (string)a.Attribute("Name"));
                    // the transport headers a received item carries (006 takes the reply addresses from them)
                    if (from != null)
                        email.AddProperty(MsgKit.PropertyTags.PR_TRANSPORT_MESSAGE_HEADERS_W, string.Concat(new[] { "From", "To", "Cc" }.Where(h => Item.Elements(h).Any())
                            .Select(h => h + ": " + string.Join(", ", Item.Elements(h).Select(e => new MimeKit.MailboxAddress(Attr(e, "Name"), Attr(e, "Address")))) + "\r\n"))
                            + "Subject: " + email.Subject + "\r\n" + (email.SentOn.HasValue ? "Date: " + MimeKit.Utils.DateUtils.FormatDate(new DateTimeOffset(email.SentOn.Value)) + "\r\n" : ""));
                    MemoryStream msg = new MemoryStream();
                    email.Save(msg);
                    return msg.ToArray();
                }
            }
        }

        internal static string Attr(XElement e, string name)
        {
            return e == null ? string.Empty : (string)e.Attribute(name) ?? string.Empty;
        }

        private static string Date(XElement e)
        {
            DateTime date;
            return e != null && DateTime.TryParse(e.Value, out date) ? date.ToUniversalTime().ToString("yyyyMMddHHmmss") : string.Empty;
        }

        /// <summary>
        /// The archive's metadata of the item (the search's attributes).
        /// </summary>
        public Dictionary<string, string> Metadata()
        {
            List<string> attachments = Item.Elements("Attachment").Select(a => (string)a.Attribute("Name")).ToList();
            return new Dictionary<string, string>
            {
                { "MSGCLASS", (string)Item.Attribute("Class") ?? "IPM.Note" },
                { "FROM", Attr(Item.Element("From"), "Name") + " <" + Attr(Item.Element("From"), "Address") + ">" },
                { "TO", string.Join("; ", Item.Elements("To").Select(t => Attr(t, "Address"))) },
                { "CC", string.Join("; ", Item.Elements("Cc").Select(t => Attr(t, "Address"))) },
                { "SUBJECT", (string)Item.Element("Subject") ?? string.Empty },
                { "RECDATE", Date(Item.Element("Received")) },
                { "CREATIONDATE", Date(Item.Element("Sent")) },
                { "HASATTACHMENT", attachments.Count > 0 ? "1" : "0" },
                { "ATTACHMENTNAME", string.Join("; ", attachments) },
                { "ENTRYID", MailboxBridge.HexEntryId(Path) }
            };
        }

        /// <summary>
        /// Keeps the item's header, drops its attachments, shortens its body and marks it with the
        /// archived document's id.
        /// </summary>
        public void MakeShortcut(string docGuid, string locationId)
        {
            XElement body = Item.Element("Body");
            if (body != null && body.Value.Length > 255)
                body.Value = body.Value.Substring(0, 255);
            Item.Elements("Attachment").Remove();
            Item.SetAttributeValue("Class", ShortcutClass);
            Item.Add(new XElement("Property", new XAttribute("Name", "DOCID"), new XAttribute("Type", "String"), docGuid),
                new XElement("Property", new XAttribute("Name", "NorneniaSaveType"), new XAttribute("Type", "Integer"), locationId));
            Item.Save(Path);
        }

        /// <summary>
        /// Writes the archived message in place of this item, keeping its id; with deleteShortcut
        /// false a new item is written beside the shortcut instead.
        /// </summary>
        public string Replace(byte[] msg, string messageClass, bool deleteShortcut)
        {
            XElement item = MailboxBridge.ToItem(msg, messageClass);
            string path = deleteShortcut ? Path : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), Guid.NewGuid().ToString("N") + ".xml");
            item.Save(path);
            return MailboxBridge.HexEntryId(path);
        }

        public void Delete()
        {
            File.Delete(Path);
        }
    }

    public static class MailboxBridge
    {
        public static string Root
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("EWS_MAILBOXES");
                return System.IO.Path.GetFullPath(string.IsNullOrEmpty(env) ? ArchiveStore.FolderSetting("MAILBOXROOT", "../ExchangeServer/App_Data/Mailboxes") : env).TrimEnd(System.IO.Path.DirectorySeparatorChar);
            }
        }

        public static string HexEntryId(string path)
        {
            return MailboxStore.Encode(path.Substring(Root.Length + 1).Replace(System.IO.Path.DirectorySeparatorChar, '/'), "HexEntryId");
        }

        /// <summary>
        /// The file or folder of a hex entry id inside the mailbox; null when it is not one.
        /// </summary>
        private static string PathOf(string mailbox, string hexEntryId)
        {
            if (string.IsNullOrEmpty(hexEntryId) || !hexEntryId.All(Uri.IsHexDigit))
                return null;
            string key;
            try { key = MailboxStore.Decode(hexEntryId, "HexEntryId"); }
            catch (EwsException) { return null; }
            string[] parts = key.Split('/');
            if (!string.Equals(parts[0], mailbox, StringComparison.OrdinalIgnoreCase) || parts.Any(p => p == ".." || p == "." || p.Length == 0))
                return null;
            return System.IO.Path.Combine(Root, key.Replace('/', System.IO.Path.DirectorySeparatorChar));
        }

        private static string MailboxDir(string mailbox)
        {
            return Directory.Exists(Root) ? Directory.GetDirectories(Root).FirstOrDefault(d => string.Equals(System.IO.Path.GetFileName(d), mailbox, StringComparison.OrdinalIgnoreCase)) : null;
        }

        public static MailboxItem Open(string mailbox, string hexEntryId)
        {
            string path = PathOf(mailbox, hexEntryId);
            if (path == null || !File.Exists(path))
                return null;
            return new MailboxItem { Path = path, Item = XElement.Load(path) };
        }

        /// <summary>
        /// The shortcut of a document in a folder (hex entry id) or, without one, anywhere in the
        /// mailbox.
        /// </summary>
        public static MailboxItem FindShortcut(string mailbox, string hexFolderId, string docGuid)
        {
            string dir = PathOf(mailbox, hexFolderId) ?? MailboxDir(mailbox);
            if (dir == null || !Directory.Exists(dir))
                return null;
            return Directory.GetFiles(dir, "*.xml", SearchOption.AllDirectories)
                .Select(f => new MailboxItem { Path = f, Item = XElement.Load(f) })
                .FirstOrDefault(i => string.Equals(i.Property("DOCID"), docGuid, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Writes the message as a new item into a folder (hex entry id, or a folder name such as
        /// "Drafts") and answers its hex entry id; empty when the mailbox or folder is unknown.
        /// </summary>
        public static string Put(string mailbox, string folder, byte[] msg, string messageClass)
        {
            string dir = PathOf(mailbox, folder);
            if (dir == null && MailboxDir(mailbox) != null && !string.IsNullOrEmpty(folder))
            {
                dir = Directory.GetDirectories(MailboxDir(mailbox)).FirstOrDefault(d => string.Equals(System.IO.Path.GetFileName(d), folder, StringComparison.OrdinalIgnoreCase))
                    ?? System.IO.Path.Combine(MailboxDir(mailbox), folder);
                Directory.CreateDirectory(dir);
            }
            if (dir == null || !Directory.Exists(dir))
                return string.Empty;
            string path = System.IO.Path.Combine(dir, Guid.NewGuid().ToString("N") + ".xml");
            ToItem(msg, messageClass).Save(path);
            return HexEntryId(path);
        }

        /// <summary>
        /// A .msg file as an item of the EWS stand-in.
        /// </summary>
        public static XElement ToItem(byte[] msg, string messageClass)
        {
            using (MsgReader.Outlook.Storage.Message m = Read(msg))
            {
                XElement item = new XElement("Item", new XAttribute("Class", string.IsNullOrEmpty(messageClass) ? "IPM.Note" : messageClass),
                    new XElement("Subject", m.Subject ?? string.Empty),
                    new XElement("From", new XAttribute("Name", m.Sender == null ? "" : m.Sender.DisplayName ?? ""), new XAttribute("Address", m.Sender == null ? "" : m.Sender.Email ?? "")));
                foreach (MsgReader.Outlook.Storage.Recipient r in m.Recipients)
                    item.Add(new XElement(r.Type == MsgReader.Outlook.RecipientType.Cc ? "Cc" : "To", new XAttribute("Name", r.DisplayName ?? ""), new XAttribute("Address", r.Email ?? "")));
                if (m.SentOn.HasValue)
                    item.Add(new XElement("Sent", m.SentOn.Value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ")));
                if (m.ReceivedOn.HasValue)
                    item.Add(new XElement("Received", m.ReceivedOn.Value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ")));
                bool html = !string.IsNullOrEmpty(m.BodyHtml);
                item.Add(new XElement("Body", new XAttribute("Type", html ? "HTML" : "Text"), html ? m.BodyHtml : m.BodyText ?? string.Empty));
                foreach (MsgReader.Outlook.Storage.Attachment a in m.Attachments.OfType<MsgReader.Outlook.Storage.Attachment>())
                    item.Add(new XElement("Attachment", new XAttribute("Name", a.FileName ?? ""), new XAttribute("ContentType", a.MimeType ?? "application/octet-stream"), Convert.ToBase64String(a.Data)));
                return item;
            }
        }

        // MsgReader opens an S/MIME message's smime.p7m as signed data, which an encrypted one is not: that one
        // is read as a plain note, smime.p7m as its attachment (the item takes the archived class).
        internal static MsgReader.Outlook.Storage.Message Read(byte[] msg)
        {
            try
            {
                return new MsgReader.Outlook.Storage.Message(new MemoryStream(msg));
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                MemoryStream copy = new MemoryStream();
                copy.Write(msg, 0, msg.Length);
                byte[] note = System.Text.Encoding.Unicode.GetBytes("IPM.Note");
                using (OpenMcdf.RootStorage root = OpenMcdf.RootStorage.Open(copy, OpenMcdf.StorageModeFlags.LeaveOpen))
                using (OpenMcdf.CfbStream messageClass = root.OpenStream("__substg1.0_001A001F"))
                {
                    messageClass.SetLength(0);
                    messageClass.Write(note, 0, note.Length);
                }
                copy.Position = 0;
                return new MsgReader.Outlook.Storage.Message(copy);
            }
        }

        /// <summary>
        /// The .msg as an RFC 822 message (MimeKit): sender, recipients, subject, date, body and attachments.
        /// </summary>
        public static MimeKit.MimeMessage ToEml(byte[] msg)
        {
            XElement item = ToItem(msg, null);
            MimeKit.MimeMessage eml = new MimeKit.MimeMessage { Subject = (string)item.Element("Subject") };
            eml.From.Add(new MimeKit.MailboxAddress(MailboxItem.Attr(item.Element("From"), "Name"), MailboxItem.Attr(item.Element("From"), "Address")));
            foreach (XElement r in item.Elements("To").Concat(item.Elements("Cc")))
                (r.Name == "To" ? eml.To : eml.Cc).Add(new MimeKit.MailboxAddress(MailboxItem.Attr(r, "Name"), MailboxItem.Attr(r, "Address")));
            if (item.Element("Sent") != null)
                eml.Date = DateTimeOffset.Parse((string)item.Element("Sent"));
            MimeKit.BodyBuilder body = new MimeKit.BodyBuilder();
            if ((string)item.Element("Body").Attribute("Type") == "HTML")
                body.HtmlBody = item.Element("Body").Value;
            else
                body.TextBody = item.Element("Body").Value;
            foreach (XElement a in item.Elements("Attachment"))
                body.Attachments.Add((string)a.Attribute("Name"), Convert.FromBase64String(a.Value), MimeKit.ContentType.Parse((string)a.Attribute("ContentType")));
            eml.Body = body.ToMessageBody();
            return eml;
        }

        public static void AddFolders(string mailbox, int mbxId, List<exchangeNorneniaOwaNetMvc.ExchangeNORNENIA.ExpMBXFolderInfo> folders, HashSet<string> archived)
        {
            string dir = MailboxDir(mailbox);
            if (dir != null)
                AddFolders(dir, -1, "", mbxId, folders, archived);
        }

        private static void AddFolders(string dir, int parent, string parentPath, int mbxId, List<exchangeNorneniaOwaNetMvc.ExchangeNORNENIA.ExpMBXFolderInfo> folders, HashSet<string> archived)
        {
            foreach (string sub in Directory.GetDirectories(dir).OrderBy(d => d))
            {
                string name = System.IO.Path.GetFileName(sub);
                folders.Add(new exchangeNorneniaOwaNetMvc.ExchangeNORNENIA.ExpMBXFolderInfo
                {
                    FolderID = folders.Count + 1, Id = folders.Count, MBXID = mbxId, Name = name, Parent = parent, EntryID = HexEntryId(sub),
                    HasChild = Directory.GetDirectories(sub).Length > 0, HasFolders = Directory.GetDirectories(sub).Length > 0,
                    ItemCount = Directory.GetFiles(sub, "*.xml").Length, FolderPath = parentPath + "/" + name, Path = parentPath + "/" + name,
                    IsMailboxFolder = true, IsArchiveFolder = archived.Contains(name)
                });
                AddFolders(sub, folders.Count - 1, parentPath + "/" + name, mbxId, folders, archived);
            }
        }
    }
}
