// Stand-in for an Exchange server's mailbox store, as Exchange Web Services sees it: a folder of mailboxes on disk.
//
// Layout (see the README):
//   <root>/<primary SMTP address>/            one folder per mailbox (its top of information store)
//   <root>/<mailbox>/Inbox/, Drafts/, Sent Items/, Deleted Items/, ... and any subfolders: folders are directories
//   <root>/Public Folders/...                  the public folder tree, same layout
//   <folder>/<name>.xml                        one item per file:
//     <Item Class="IPM.Note">
//       <Subject/> <From Name="" Address=""/> <To Name="" Address=""/>* <Cc Name="" Address=""/>*
//       <Sent>2024-01-31T10:00:00Z</Sent> <Received>...</Received> <Body Type="HTML|Text">...</Body> <Category/>*
//       <Property Name="DOCID" Type="String">value</Property>*      named property (PublicStrings)
//       <Property Tag="0x300B" Type="Binary">base64</Property>*      tagged property
//       <Attachment Name="a.txt" ContentType="text/plain">base64 content</Attachment>*
//     </Item>
//
// Ids: the key of a folder or item is its path below <root> with '/' (e.g. "a@x.test/Inbox/m1.xml").
//   EntryId = StoreId = base64(UTF-8(key)); HexEntryId = upper-case hex of UTF-8(key);
//   EwsId = EwsLegacyId = base64(UTF-8("EWS:" + key));
//   OwaId = URL-encoded ("PSI." for public folders, "Rg." otherwise) + base64(UTF-8(key)).
namespace ExchangeServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Xml.Linq;

    public class MailboxStore
    {
        public const string PublicFolders = "Public Folders";

        private static readonly Dictionary<string, string> WellKnown = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "inbox", "Inbox" }, { "drafts", "Drafts" }, { "sentitems", "Sent Items" }, { "deleteditems", "Deleted Items" },
            { "outbox", "Outbox" }, { "calendar", "Calendar" }, { "contacts", "Contacts" }, { "tasks", "Tasks" },
            { "notes", "Notes" }, { "journal", "Journal" }, { "junkemail", "Junk E-mail" },
        };

        public readonly string Root;

        public MailboxStore(string root)
        {
            Root = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar);
        }

        /// <summary>The mailbox folder for an SMTP address or principal name (case-insensitive), or null.</summary>
        public string MailboxDir(string mailbox)
        {
            if (string.IsNullOrEmpty(mailbox) || !Directory.Exists(Root)) return null;
            return Directory.GetDirectories(Root).FirstOrDefault(d =>
                string.Equals(Path.GetFileName(d), mailbox.Trim(), StringComparison.OrdinalIgnoreCase) && Path.GetFileName(d) != PublicFolders);
        }

        /// <summary>A distinguished folder (inbox, drafts, msgfolderroot, publicfoldersroot, ...) of a mailbox.</summary>
        public string DistinguishedFolder(string mailboxDir, string name, bool create)
        {
            string dir;
            if (name == "publicfoldersroot") dir = Path.Combine(Root, PublicFolders);
            else if (mailboxDir == null) throw new EwsException("ErrorNonExistentMailbox", "The mailbox does not exist in the store.");
            else if (name == "msgfolderroot" || name == "root") dir = mailboxDir;
            else if (WellKnown.ContainsKey(name)) dir = Path.Combine(mailboxDir, WellKnown[name]);
            else throw new EwsException("ErrorFolderNotFound", "Unknown distinguished folder: " + name);
            if (create) Directory.CreateDirectory(dir);
            if (!Directory.Exists(dir)) throw new EwsException("ErrorFolderNotFound", "The folder does not exist: " + name);
            return dir;
        }

        public string Key(string path)
        {
            return Path.GetFullPath(path).Substring(Root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        /// <summary>The file or folder of a key; throws ErrorInvalidIdMalformed for a key outside the store.</summary>
        public string PathOf(string key)
        {
            if (string.IsNullOrEmpty(key) || key.Split('/').Any(p => p == ".." || p == "." || p.Length == 0))
                throw new EwsException("ErrorInvalidIdMalformed", "Id is malformed.");
            return Path.Combine(Root, key.Replace('/', Path.DirectorySeparatorChar));
        }

        public string ItemFile(string key)
        {
            string path = PathOf(key);
            if (!File.Exists(path)) throw new EwsException("ErrorItemNotFound", "The specified object was not found in the store.");
            return path;
        }

        public string FolderDir(string key)
        {
            string path = PathOf(key);
            if (!Directory.Exists(path)) throw new EwsException("ErrorFolderNotFound", "The specified folder could not be found in the store.");
            return path;
        }

        /// <summary>The mailbox (SMTP address) a key belongs to; null for public folders.</summary>
        public static string MailboxOf(string key)
        {
            string first = key.Split('/')[0];
            return first == PublicFolders ? null : first;
        }

        public static string Encode(string key, string format)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(key);
            switch (format)
            {
                case "EntryId":
                case "StoreId":
                    return Convert.ToBase64String(bytes);
                case "HexEntryId":
                    return string.Concat(bytes.Select(b => b.ToString("X2")));
                case "EwsId":
                case "EwsLegacyId":
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes("EWS:" + key));
                case "OwaId":
                    return HttpUtility.UrlEncode((MailboxOf(key) == null ? "PSI." : "Rg.") + Convert.ToBase64String(bytes));
            }
            throw new EwsException("ErrorInvalidRequest", "Unknown id format: " + format);
        }

        /// <summary>The key of an id in a format; throws ErrorInvalidIdMalformed when it does not decode.</summary>
        public static string Decode(string id, string format)
        {
            try
            {
                switch (format)
                {
                    case "EntryId":
                    case "StoreId":
                        return Encoding.UTF8.GetString(Convert.FromBase64String(id));
                    case "HexEntryId":
                        if (id.Length % 2 != 0) break;
                        return Encoding.UTF8.GetString(Enumerable.Range(0, id.Length / 2).Select(i => Convert.ToByte(id.Substring(i * 2, 2), 16)).ToArray());
                    case "EwsId":
                    case "EwsLegacyId":
                        string s = Encoding.UTF8.GetString(Convert.FromBase64String(id));
                        if (s.StartsWith("EWS:")) return s.Substring(4);
                        break;
                    case "OwaId":
                        // OWA ids travel URL-encoded; a '+' that was decoded to a space is put back.
                        string owa = HttpUtility.UrlDecode(id).Replace(' ', '+');
                        int dot = owa.IndexOf('.');
                        if (dot > 0 && (owa.StartsWith("PSI.") || owa.StartsWith("Rg.")))
                            return Encoding.UTF8.GetString(Convert.FromBase64String(owa.Substring(dot + 1)));
                        break;
                }
            }
            catch (FormatException)
            {
            }
            catch (ArgumentException)
            {
            }
            throw new EwsException("ErrorInvalidIdMalformed", "Id is malformed.");
        }

        public static string ChangeKey(string path)
        {
            return "CK" + (File.Exists(path) ? File.GetLastWriteTimeUtc(path) : Directory.GetLastWriteTimeUtc(path)).Ticks.ToString("x");
        }

        /// <summary>Writes an item into a folder under a new name and returns its path.</summary>
        public static string SaveNew(string folder, XElement item)
        {
            string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xml");
            item.Save(path);
            return path;
        }
    }

    /// <summary>An EWS error that is answered as a response message with ResponseClass="Error".</summary>
    public class EwsException : Exception
    {
        public readonly string Code;

        public EwsException(string code, string message) : base(message)
        {
            Code = code;
        }
    }
}
