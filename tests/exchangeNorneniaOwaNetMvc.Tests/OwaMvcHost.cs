using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml;
using MsgKit;
using MsgKit.Enums;

namespace exchangeNorneniaOwaNetMvc.Tests
{
    /// <summary>
    /// 006 at /exchangeNorneniaOwaNetMvc under stubs/xsp4, with the archive stand-in (at /) and the EWS stand-in (at
    /// /exchange) on a second xsp4, over a temporary folder: alice's mailbox holds a plain message (Inbox/report.xml,
    /// with figures.txt) and the shortcuts that <see cref="AddArchived"/> leaves. 006 runs from a copy of its web root
    /// whose web.config points at the stand-ins. Get/Post/Upload share one session cookie.
    /// </summary>
    public sealed class OwaMvcHost : IDisposable
    {
        public const string Mailbox = "alice@contoso.test";
        /// <summary>
        /// A fresh folder for each fixture instance, so test classes using this host never share
        /// archive, cache or mailbox files.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "owamvc-" + Guid.NewGuid().ToString("N"));
        public readonly string Archive, Cache;
        private readonly List<XspHost> _hosts = new List<XspHost>();
        /// <summary>
        /// One handler with one CookieContainer serves every request, so the session cookie from
        /// the first answer goes with every later Get, Post and Upload.
        /// </summary>
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(3) };
        /// <summary>
        /// Counts the documents AddArchived writes, so each DOCSEQID is distinct: 101 for the first
        /// call, 102 for the next.
        /// </summary>
        private int _docSeqId;

        public OwaMvcHost()
        {
            Archive = Path.Combine(Folder, "archive");
            Cache = Path.Combine(Folder, "cache");
            string web = Path.Combine(Folder, "web"), app = XspHost.RepositoryPath("006_exchangeNorneniaOwaNetMvc");
            Directory.CreateDirectory(Archive);
            Directory.CreateDirectory(Cache);
            // These folders exist before any test runs, so a test can list Sent Items after a send
            // even if nothing else created it.
            foreach (string folder in new[] { "Inbox", "Drafts", "Sent Items", "Deleted Items" })
                Directory.CreateDirectory(MailboxPath(folder));
            File.WriteAllText(MailboxPath("Inbox", "report.xml"), "<Item Class='IPM.Note'><Subject>Quarterly report</Subject><From Name='Bob' Address='bob@contoso.test'/>" +
                "<To Name='Alice' Address='" + Mailbox + "'/><Sent>2024-01-31T10:00:00Z</Sent><Received>2024-01-31T10:01:00Z</Received>" +
                "<Body Type='HTML'>&lt;p&gt;The figures of the fourth quarter.&lt;/p&gt;</Body>" +
                "<Attachment Name='figures.txt' ContentType='text/plain'>cmV2ZW51ZSA0Mg==</Attachment></Item>");
            // The mailbox record: RETCATID='2' is the default retention the Archive page
            // preselects, and SELECTRETENTION lets the user pick another.
            File.WriteAllText(Path.Combine(Archive, "mailboxes.xml"), "<Mailboxes><Mailbox MBXID='1' EMAIL='" + Mailbox + "' DISPLAYNAME='Alice' ALIAS='alice' " +
                "SID='S-1-5-21-1001' SELECTRETENTION='1' FULLTEXTSEARCH='true' RESTORING='true' RETCATID='2' /></Mailboxes>");

            // Started first, because its Url is written into the app's web.config below.
            // ARCHIVE_STORE and EWS_MAILBOXES point the two services at this fixture's folders.
            XspHost standIns = Start("/:" + XspHost.RepositoryPath("stubs/ArchiveServer") + ",/exchange:" + XspHost.RepositoryPath("stubs/ExchangeServer"),
                "/exchangePAMWS/exchangePAMWS.asmx?wsdl", new Dictionary<string, string> { { "ARCHIVE_STORE", Archive }, { "EWS_MAILBOXES", Path.Combine(Folder, "mailboxes") } });
            Directory.CreateDirectory(web);
            // Only these files are copied. web.config is rewritten below, and the repository's own
            // copy must stay untouched.
            foreach (string file in new[] { "Global.asax", "mime.txt", "web.config" })
                File.Copy(Path.Combine(app, file), Path.Combine(web, file));
            // bin and Views are linked rather than copied, so the web root uses the built app as
            // it is. This needs the ln command.
            foreach (string dir in new[] { "bin", "Views" })
                using (System.Diagnostics.Process ln = System.Diagnostics.Process.Start("ln", "-s " + Path.Combine(app, dir) + " " + Path.Combine(web, dir))) ln.WaitForExit();
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(web, "web.config"));
            // Points the app's SOAP client, its EWS calls and its local cache at this fixture.
            Set(config, "exchangeNorneniaOwaNet.exchangePAMWS.exchangeNORNENIAService", standIns.Url + "/exchangePAMWS/exchangePAMWS.asmx");
            Set(config, "EXCHANGEWS", standIns.Url + "/exchange/EWS/Exchange.asmx");
            Set(config, "OWACACHELOCAL", Cache);
            config.Save(Path.Combine(web, "web.config"));
            // Started only after web.config is saved, so the app reads the rewritten settings.
            XspHost mvc = Start("/exchangeNorneniaOwaNetMvc:" + web, "/exchangeNorneniaOwaNetMvc/NoAction", null);
            Url = mvc.Url + "/exchangeNorneniaOwaNetMvc";
        }

        /// <summary>The web app's root, http://127.0.0.1:port/exchangeNorneniaOwaNetMvc.</summary>
        public string Url { get; private set; }

        public string MailboxPath(params string[] parts)
        {
            return Path.Combine(Folder, "mailboxes", Mailbox, Path.Combine(parts));
        }

        /// <summary>The EWS id (OWA's id0) of an item of alice's mailbox, in the EWS stand-in's id rule, URL-encoded.</summary>
        public static string Id0(string folder, string file)
        {
            // Example: for ("Inbox", "report.xml") this is the Base64 of "EWS:" + Mailbox +
            // "/Inbox/report.xml", with '+', '/' and '=' percent-encoded.
            return Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes("EWS:" + Mailbox + "/" + folder + "/" + file)));
        }

        /// <summary>The query OWA opens the app with for an item: ea, id0, l.</summary>
        public static string Query(string folder, string file)
        {
            return "ea=" + Uri.EscapeDataString(Mailbox) + "&id0=" + Id0(folder, file) + "&l=en";
        }

        /// <summary>
        /// A message archived earlier (from Bob to Alice, Cc Carol, an HTML body and report.txt) as the archive stand-in
        /// keeps it, and its shortcut at <c>folder/file</c> in alice's mailbox; returns its DOCGUID.
        /// </summary>
        public string AddArchived(string folder, string file, string subject, string body = "Figures for the first quarter")
        {
            // Upper-case GUID with hyphens. The same string names the .msg, the .xml record and
            // the shortcut's DOCID.
            string docId = Guid.NewGuid().ToString().ToUpper();
            using (Email e = new Email(new Sender("bob@contoso.test", "Bob Baker"), subject, false, false, false))
            {
                e.Recipients.AddTo(Mailbox, "Alice Adams", AddressType.Smtp, MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                e.Recipients.AddCc("carol@contoso.test", "Carol Clark", AddressType.Smtp, MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                e.BodyHtml = "<html><body><p>" + body + "</p></body></html>";
                e.SentOn = new DateTime(2024, 3, 4, 10, 0, 0, DateTimeKind.Utc);
                e.Attachments.Add(new MemoryStream(Encoding.ASCII.GetBytes("revenue 42")), "report.txt", -1, false, null);
                // Saved before the record is written, because the record's SIZE is read from this
                // file's length.
                e.Save(Path.Combine(Archive, docId + ".msg"));
            }
            // DOCSEQID is the counter plus 100. The grid builds its row ids from it (see RowId in
            // SearchTests).
            File.WriteAllText(Path.Combine(Archive, docId + ".xml"), "<Document TABLEID='1' DOCSEQID='" + (++_docSeqId + 100) + "' DOCVERSION='1' MBXID='1' " +
                "RECDATE='20240304100000' CREATIONDATE='20240304100000' MSGCLASS='IPM.Note' DOCGUID='" + docId + "' FOLDER='" + folder + "' " +
                "FROM='Bob Baker &lt;bob@contoso.test&gt;' SIZE='" + new FileInfo(Path.Combine(Archive, docId + ".msg")).Length + "' SUBJECT='" + subject + "' TO='" + Mailbox +
                "' CC='carol@contoso.test' HASATTACHMENT='1' LOCKED='0' ATTACHMENTNAME='report.txt' RANK='' RETCATID='1' ENTRYID='' />");
            // Callers may name a folder the constructor did not create.
            Directory.CreateDirectory(MailboxPath(folder));
            // The shortcut has class IPM.Note.NorneniaMessage. Its DOCID property is what ties it
            // to the archive record.
            File.WriteAllText(MailboxPath(folder, file), "<Item Class='IPM.Note.NorneniaMessage'><Subject>" + subject + "</Subject>" +
                "<From Name='Bob Baker' Address='bob@contoso.test'/><To Name='Alice Adams' Address='" + Mailbox + "'/>" +
                "<Property Name='DOCID' Type='String'>" + docId + "</Property><Property Name='NorneniaSaveType' Type='Integer'>1</Property></Item>");
            return docId;
        }

        /// <summary>GET of a path below <see cref="Url"/> ("/Archive?..."); the body of the answer, whatever its status.</summary>
        public string Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, Url + path));
        }

        public string Post(string path, IDictionary<string, string> form)
        {
            return Send(new HttpRequestMessage(HttpMethod.Post, Url + path) { Content = new FormUrlEncodedContent(form) });
        }

        /// <summary>A multipart POST of the form with one file in the field <c>file</c>.</summary>
        public string Upload(string path, IDictionary<string, string> form, string fileName, string content)
        {
            MultipartFormDataContent data = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> pair in form)
                data.Add(new StringContent(pair.Value), pair.Key);
            data.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(content)), "file", fileName);
            return Send(new HttpRequestMessage(HttpMethod.Post, Url + path) { Content = data });
        }

        private string Send(HttpRequestMessage request)
        {
            // Blocks on the async calls. SendAsync does not throw on an error status, so the body
            // comes back for any status.
            using (HttpResponseMessage response = _client.SendAsync(request).Result)
                return response.Content.ReadAsStringAsync().Result;
        }

        private XspHost Start(string applications, string probe, IDictionary<string, string> environment)
        {
            XspHost host = new XspHost(applications, probe, environment);
            // Recorded so Dispose stops every host this fixture started.
            _hosts.Add(host);
            return host;
        }

        private static void Set(XmlDocument config, string key, string value)
        {
            ((XmlElement)config.SelectSingleNode("configuration/appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
        }

        public void Dispose()
        {
            // The client goes first, then the hosts, then the folder. An IOException while
            // deleting is ignored so disposal still finishes.
            _client.Dispose();
            foreach (XspHost host in _hosts) host.Dispose();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
