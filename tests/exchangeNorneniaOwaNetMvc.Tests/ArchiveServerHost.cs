using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ArchiveServer.Tests
{
    /// <summary>
    /// Hosts stubs/ArchiveServer, and the EWS stand-in at /exchange, with XspHost over a temporary archive store (two
    /// users, one document archived earlier) and a temporary folder of mailboxes in the EWS stand-in's format (two
    /// messages in alice's Inbox, one with an attachment).
    /// </summary>
    public sealed class ArchiveServerHost : IDisposable
    {
        public const string Alice = "alice@contoso.test";
        /// <summary>
        /// The DOCGUID of the document seeded below. Its DOCSEQID 100 is what LookupsJob looks up
        /// and restores.
        /// </summary>
        public const string OldDocGuid = "5E1D2C3B-4A59-4868-9776-A5B4C3D2E1F0";
        /// <summary>
        /// A fresh folder for each fixture instance, so parallel or repeated runs do not share a
        /// store.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "arch-" + Guid.NewGuid().ToString("N"));
        public readonly string Store, Mailboxes;
        private readonly XspHost _host;

        public ArchiveServerHost()
        {
            Store = Path.Combine(Folder, "store");
            Mailboxes = Path.Combine(Folder, "mailboxes");
            Directory.CreateDirectory(Store);
            // Only alice (MBXID 1) holds the retention, full-text and restore permissions and
            // default category 2. bob holds none, and LookupsJob asserts both.
            File.WriteAllText(Path.Combine(Store, "mailboxes.xml"), "<Mailboxes>" +
                "<Mailbox MBXID='1' EMAIL='" + Alice + "' DISPLAYNAME='Alice' ALIAS='alice' SID='S-1-5-21-1001' SELECTRETENTION='1' FULLTEXTSEARCH='true' RESTORING='true' RETCATID='2' />" +
                "<Mailbox MBXID='2' EMAIL='bob@contoso.test' DISPLAYNAME='Bob' ALIAS='bob' /></Mailboxes>");
            // A document archived earlier, as the archive store keeps it.
            File.WriteAllText(Path.Combine(Store, OldDocGuid + ".xml"), "<Document TABLEID='1' DOCSEQID='100' DOCVERSION='1' MBXID='1' RECDATE='20230105080000' " +
                "CREATIONDATE='20230105080000' MSGCLASS='IPM.Note' DOCGUID='" + OldDocGuid + "' FOLDER='Inbox' FROM='Carol &lt;carol@contoso.test&gt;' SIZE='1' " +
                "SUBJECT='Old invoice' TO='" + Alice + "' CC='' HASATTACHMENT='0' LOCKED='0' ATTACHMENTNAME='' RANK='' RETCATID='1' ENTRYID='00AB' />");
            // The .msg beside the .xml is the archived content that restore and download hand out.
            using (MsgKit.Email old = new MsgKit.Email(new MsgKit.Sender("carol@contoso.test", "Carol"), "Old invoice"))
            {
                old.Recipients.AddTo(Alice, "Alice");
                old.BodyText = "Invoice 7 of January";
                old.Save(Path.Combine(Store, OldDocGuid + ".msg"));
            }
            // Drafts starts empty for the copies GetOwaId makes. Projects gives Inbox a child
            // folder.
            Directory.CreateDirectory(Path.Combine(Mailboxes, Alice, "Drafts"));
            Directory.CreateDirectory(Path.Combine(Mailboxes, Alice, "Inbox", "Projects"));
            // The attachment text "revenue 42" is stored base64 and is checked again after
            // restore.
            File.WriteAllText(Path.Combine(Mailboxes, Alice, "Inbox", "report.xml"),
                "<Item Class='IPM.Note'><Subject>Quarterly report</Subject><From Name='Bob' Address='bob@contoso.test'/>" +
                "<To Name='Alice' Address='" + Alice + "'/><Sent>2024-01-31T10:00:00Z</Sent><Received>2024-01-31T10:01:00Z</Received>" +
                "<Body Type='Text'>The figures of the fourth quarter.</Body><Attachment Name='figures.txt' ContentType='text/plain'>" +
                Convert.ToBase64String(Encoding.UTF8.GetBytes("revenue 42")) + "</Attachment></Item>");
            File.WriteAllText(Path.Combine(Mailboxes, Alice, "Inbox", "memo.xml"),
                "<Item Class='IPM.Note'><Subject>Team memo</Subject><From Name='Bob' Address='bob@contoso.test'/><To Name='Alice' Address='" + Alice + "'/>" +
                "<Sent>2024-02-01T09:00:00Z</Sent><Body Type='HTML'>&lt;p&gt;Meeting at ten&lt;/p&gt;</Body></Item>");

            // ARCHIVE_STORE and EWS_MAILBOXES pass the two folders to the stubs.
            _host = new XspHost("/:" + XspHost.RepositoryPath("stubs/ArchiveServer") + ",/exchange:" + XspHost.RepositoryPath("stubs/ExchangeServer"),
                "/exchangePAMWS/exchangePAMWS.asmx?wsdl", new Dictionary<string, string> { { "ARCHIVE_STORE", Store }, { "EWS_MAILBOXES", Mailboxes } });
        }

        public string ServerName
        {
            get { return "127.0.0.1:" + _host.Port; }
        }

        public string Url
        {
            get { return "http://" + ServerName + "/exchangePAMWS/exchangePAMWS.asmx"; }
        }

        /// <summary>The hex entry id of a file or folder of the mailboxes, as the EWS stand-in gives it.</summary>
        public static string HexEntryId(string key)
        {
            // Each UTF-8 byte becomes two uppercase hex digits. For example, "ab" gives "6162".
            return string.Concat(Encoding.UTF8.GetBytes(key).Select(b => b.ToString("X2")));
        }

        /// <summary>The file or folder of a hex entry id in a folder of mailboxes.</summary>
        public static string MailboxPath(string mailboxes, string hexEntryId)
        {
            // This is the inverse of HexEntryId: "6162" gives "ab", which is combined with the
            // mailboxes folder. A trailing odd digit is dropped by the integer division.
            byte[] key = Enumerable.Range(0, hexEntryId.Length / 2).Select(i => Convert.ToByte(hexEntryId.Substring(i * 2, 2), 16)).ToArray();
            return Path.Combine(mailboxes, Encoding.UTF8.GetString(key));
        }

        public void Dispose()
        {
            _host.Dispose();
            // An IOException is swallowed, so a file still held open does not fail disposal. The
            // folder may then be left behind.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
