using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using MsgKit;
using MsgKit.Enums;

namespace exchangeNorneniaOwaNet.Tests
{
    /// <summary>
    /// The EWS and archive stand-ins and 004's forms at /owa/forms/EPClasses/, each under stubs/xsp4, over a temporary
    /// folder: alice's mailbox holds shortcuts whose DOCID names an archived .msg (one an encrypted S/MIME message), and a
    /// message that is no shortcut.
    /// 004 runs from a copy of its web root whose web.config points at the stand-ins.
    /// </summary>
    public sealed class OwaFormsHost : IDisposable
    {
        public const string Mailbox = "alice@contoso.test";
        /// <summary>
        /// A fresh temp folder per host, deleted on Dispose.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "owa-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each shortcut's DOCID names docId.msg and docId.xml in the archive store.
        /// </summary>
        public readonly string NoteDocId = Guid.NewGuid().ToString().ToUpper();
        public readonly string PostDocId = Guid.NewGuid().ToString().ToUpper();
        public readonly string SmimeDocId = Guid.NewGuid().ToString().ToUpper();
        public readonly string TextDocId = Guid.NewGuid().ToString().ToUpper();
        // A made-up self-signed certificate (CN=Wendy Darling, RSA 1024), the recipient of the encrypted S/MIME message.
        const string Certificate = "MIICDjCCAXegAwIBAgIUBuatW+BQh0bhMi3oFo7eV9Bnr1owDQYJKoZIhvcNAQELBQAwGDEWMBQGA1UEAwwNV2VuZHkgRGFybGluZzAgFw0yNjEyMTMxNTE3MTlaGA8yMTI2MTExOTE1MTcxOVowGDEWMBQGA1UEAwwNV2VuZHkgRGFybGluZzCBnzANBgkqhkiG9w0BAQEFAAOBjQAwgYkCgYEAvjxXjn0t8x1eeWL6kKOX5Zb0uHu4eHkSCP7YS1S8pJShPUFmbRoLtK9pCrjgHS97vwvTuxXSzV2pyEpiwlyMzeY3TsoeaWpzRWOliuYLXVCIOUkyJhxwOe+RnASfbQyvwAaNQ2A1jd08UkdBT6UyUc4WxIQmylBgPGedmXlsly8CAwEAAaNTMFEwHQYDVR0OBBYEFHWq5kkBSizPk9adiDYuA+X54mWBMB8GA1UdIwQYMBaAFHWq5kkBSizPk9adiDYuA+X54mWBMA8GA1UdEwEB/wQFMAMBAf8wDQYJKoZIhvcNAQELBQADgYEApALYF3kkdrX5hXM0KtPPg8kVu6ySRzB4thC3CWioIWYi+a6M5c7OYu7m0wvTBValC6CTKJxDBWgDSPdwuufDy8VzOnFKDtnqgRGFTSaQLZqqL24uNHNldMp94XBLsmDUl0Wl7ZWQ+z01bmrZoPgopLSncdyz0a/HXFDm/YLP/ZU=";
        private readonly List<XspHost> _hosts = new List<XspHost>();

        public OwaFormsHost()
        {
            // The mailboxes folder comes from the MailboxPath directories below. Cache is assigned
            // and created in one step.
            string mailboxes = Path.Combine(Folder, "mailboxes"), archive = Path.Combine(Folder, "archive"), web = Path.Combine(Folder, "web");
            Directory.CreateDirectory(Cache = Path.Combine(Folder, "cache"));
            Directory.CreateDirectory(archive);
            Directory.CreateDirectory(MailboxPath("Drafts"));
            Directory.CreateDirectory(MailboxPath("Team"));
            Shortcut("Inbox", "shortcut.xml", "IPM.Note.NorneniaMessage", NoteDocId, "Quarterly report");
            Shortcut("Team", "post.xml", "IPM.Post.NorneniaMessage", PostDocId, "Team news");
            Shortcut("Inbox", "smime.xml", "IPM.Note.NorneniaMessage", SmimeDocId, "Sealed");
            Shortcut("Inbox", "text.xml", "IPM.Note.NorneniaMessage", TextDocId, "Tags");
            // No DOCID property: this is the message that is no shortcut.
            File.WriteAllText(MailboxPath("Inbox", "plain.xml"), "<Item Class='IPM.Note'><Subject>Lunch</Subject><From Address='carol@contoso.test'/></Item>");
            File.WriteAllText(Path.Combine(archive, "mailboxes.xml"), "<Mailboxes><Mailbox MBXID='1' EMAIL='" + Mailbox + "' DISPLAYNAME='Alice' ALIAS='alice' SID='S-1-5-21-1' /></Mailboxes>");
            Archive(archive, NoteDocId, "IPM.Note", "Quarterly report");
            Archive(archive, PostDocId, "IPM.Post", "Team news");
            Archive(archive, SmimeDocId, "IPM.Note.SMIME", "Sealed");
            // Sender, recipient, attachment name and text body each carry a literal "<b>".
            Archive(archive, TextDocId, "IPM.Note", "Tags", "Bob <b>Baker", "Alice <b>Adams", "Q1 <b>report.txt", "From Bob <b>Baker to Alice <b>Adams");

            Dictionary<string, string> environment = new Dictionary<string, string> { { "EWS_MAILBOXES", mailboxes }, { "ARCHIVE_STORE", archive } };
            XspHost ews = Start("/:" + XspHost.RepositoryPath("stubs/ExchangeServer"), "/EWS/Exchange.asmx", environment);
            XspHost archiveServer = Start("/:" + XspHost.RepositoryPath("stubs/ArchiveServer"), "/exchangePAMWS/exchangePAMWS.asmx", environment);
            // A copy, so editing web.config leaves the repository untouched.
            CopyWebRoot(XspHost.RepositoryPath("004_exchangeNorneniaOwaNet/src"), web);
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(web, "web.config"));
            Set(config, "SERVERNAME", "owa.contoso.test");
            Set(config, "OWACACHELOCAL", Cache);
            Set(config, "EXCHANGEWS", ews.Url + "/EWS/Exchange.asmx");
            Set(config, "exchangeNorneniaOwaNet.exchangePAMWS.exchangeNORNENIAService", archiveServer.Url + "/exchangePAMWS/exchangePAMWS.asmx");
            Set(config, "KEEPMSGINDRAFTTIME", "1");
            config.Save(Path.Combine(web, "web.config"));
            // Started last because the application reads the saved web.config when the probe first
            // compiles it.
            Forms = Start("/owa/forms/EPClasses:" + web, "/owa/forms/EPClasses/Message2k7.aspx", null);
        }

        public XspHost Forms { get; private set; }
        public string Cache { get; private set; }

        public string MailboxPath(params string[] parts)
        {
            return Path.Combine(Folder, "mailboxes", Mailbox, Path.Combine(parts));
        }

        /// <summary>OWA's id of an item in alice's mailbox, in the EWS stand-in's id rule.</summary>
        public static string OwaId(string folder, string file)
        {
            return "Rg." + Convert.ToBase64String(Encoding.UTF8.GetBytes(Mailbox + "/" + folder + "/" + file));
        }

        private XspHost Start(string applications, string probe, IDictionary<string, string> environment)
        {
            XspHost host = new XspHost(applications, probe, environment);
            _hosts.Add(host);
            return host;
        }

        private void Shortcut(string folder, string file, string messageClass, string docId, string subject)
        {
            Directory.CreateDirectory(MailboxPath(folder));
            // The subject goes into the XML unescaped, so it must hold no markup characters.
            File.WriteAllText(MailboxPath(folder, file), "<Item Class='" + messageClass + "'><Subject>" + subject + "</Subject><Category>Finance</Category>" +
                "<Property Name='DOCID' Type='String'>" + docId + "</Property><Property Name='NorneniaSaveType' Type='Integer'>1</Property></Item>");
        }

        /// <summary>The archived message: from Bob to Alice, Cc Carol, high importance, an HTML body and report.txt (an
        /// S/MIME one: an enveloped smime.p7m instead); given a text body, that instead of the HTML one.</summary>
        private static void Archive(string archive, string docId, string messageClass, string subject,
            string sender = "Bob Baker", string to = "Alice Adams", string attachment = "report.txt", string textBody = null)
        {
            using (Email e = new Email(new Sender("bob@contoso.test", sender), subject, false, false, false))
            {
                e.Recipients.AddTo(Mailbox, to, AddressType.Smtp, MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                e.Recipients.AddCc("carol@contoso.test", "Carol Clark", AddressType.Smtp, MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                if (textBody == null)
                    e.BodyHtml = "<html><body><p>Figures for the first quarter</p></body></html>";
                else
                    e.BodyText = textBody;
                // A fixed send time keeps the archived message the same on every run.
                e.SentOn = new DateTime(2024, 3, 4, 10, 0, 0, DateTimeKind.Utc);
                e.Importance = MessageImportance.IMPORTANCE_HIGH;
                if (messageClass == "IPM.Note.SMIME")
                {
                    // Encrypted to the certificate's public key only; the certificate carries no
                    // private key, so nothing here can decrypt it.
                    EnvelopedCms cms = new EnvelopedCms(new ContentInfo(Encoding.ASCII.GetBytes("Content-Type: text/plain\r\n\r\nSecret")));
                    cms.Encrypt(new CmsRecipient(new X509Certificate2(Convert.FromBase64String(Certificate))));
                    e.Attachments.Add(new MemoryStream(cms.Encode()), "smime.p7m", -1, false, null);
                    // Without this the saved class stays MsgKit's Email default instead of
                    // IPM.Note.SMIME.
                    typeof(Message).GetField("Class", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(e, MessageClass.IPM_Note_SMIME); // internal in MsgKit
                }
                else
                    e.Attachments.Add(new MemoryStream(Encoding.ASCII.GetBytes("revenue 42")), attachment, -1, false, null);
                e.Save(Path.Combine(archive, docId + ".msg"));
            }
            // DOCSEQID counts the .msg files present after this Save, so the four calls get 1 to 4
            // in call order.
            File.WriteAllText(Path.Combine(archive, docId + ".xml"), "<Document DOCSEQID='" + Directory.GetFiles(archive, "*.msg").Length + "' DOCGUID='" + docId +
                "' DOCVERSION='1' MBXID='1' MSGCLASS='" + messageClass + "' SUBJECT='" + subject + "' />");
        }

        private static void CopyWebRoot(string from, string to)
        {
            // Directories are created first so each file copy has its target. Paths keep what
            // follows "from", so "from" must not end in a separator.
            foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(to + dir.Substring(from.Length));
            // Creates the root even when the source has no subfolders.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                if (!file.EndsWith(".cs"))
                    File.Copy(file, to + file.Substring(from.Length));
        }

        /// <summary>
        /// Only overwrites an existing add element: a key missing from web.config throws
        /// NullReferenceException.
        /// </summary>
        private static void Set(XmlDocument config, string key, string value)
        {
            ((XmlElement)config.SelectSingleNode("configuration/appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
        }

        public void Dispose()
        {
            // Stops every server started, the forms included. The folder delete ignores
            // IOException, such as a file still held open.
            foreach (XspHost host in _hosts) host.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
