using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using Xunit;
using OWAResource = exchangeNorneniaOwaNetMvc.Resources.OWAResource;

namespace exchangeNorneniaOwaNetMvc.Tests
{
    /// <summary>
    /// 006's pages as OWA 2013 opens them (ea, id0, l) and the calls their scripts make, against the archive and EWS
    /// stand-ins: archive, restore, preview, reply / reply all / forward, session end, the placeholder page.
    /// </summary>
    public class WebAppTests : IClassFixture<OwaMvcHost>
    {
        private readonly OwaMvcHost _host;

        public WebAppTests(OwaMvcHost host)
        {
            _host = host;
        }

        private static string Json(string answer)
        {
            // Answers here are JSON strings; this returns the text without quotes and escapes.
            return new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<string>(answer);
        }

        private static Dictionary<string, object> JsonObject(string answer)
        {
            // MaxJsonLength is raised because the default of 2,097,152 characters is below the
            // 3,145,728-character body of the long-body test.
            return new System.Web.Script.Serialization.JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Deserialize<Dictionary<string, object>>(answer);
        }

        private XElement Item(params string[] path)
        {
            return XElement.Load(_host.MailboxPath(path));
        }

        [Fact]
        public void ArchiveKeepsTheItemWithTheChosenRetentionAndLeavesAShortcut()
        {
            string query = OwaMvcHost.Query("Inbox", "report.xml");
            // alice's default retention category (2) is the one selected
            Assert.Contains("<option value=\"2\" selected=\"selected\">Short term</option>", _host.Get("/Archive?" + query));
            // Called before Archive, in the page's order.
            Assert.Contains("\"Subject\":\"Quarterly report\"", _host.Get("/Archive/LoadBasicMsgInfo?a=1&" + query));

            // Retentions=3 differs from the default 2, so the record shows that the choice was
            // used.
            Assert.Equal(OWAResource.messageArchived, Json(_host.Get("/Archive/Archive?" + query + "&Retentions=3")));
            string docId = Item("Inbox", "report.xml").Elements("Property").Single(p => (string)p.Attribute("Name") == "DOCID").Value;
            XElement document = XElement.Load(Path.Combine(_host.Archive, docId + ".xml"));
            Assert.Equal("3", (string)document.Attribute("RETCATID"));
            // The item's attachment name is carried into the archive record.
            Assert.Equal("figures.txt", (string)document.Attribute("ATTACHMENTNAME"));
        }

        [Fact]
        public void ArchiveWithoutTheRightToChooseKeepsTheMailboxDefaultRetention()
        {
            string archive = Path.Combine(_host.Archive, "mailboxes.xml"), inbox = Path.Combine(_host.Folder, "mailboxes", "carol@contoso.test", "Inbox");
            // A second mailbox record with RETCATID='3' and without SELECTRETENTION.
            File.WriteAllText(archive, File.ReadAllText(archive).Replace("</Mailboxes>", "<Mailbox MBXID='2' EMAIL='carol@contoso.test' DISPLAYNAME='Carol' ALIAS='carol' RETCATID='3' /></Mailboxes>"));
            Directory.CreateDirectory(inbox);
            File.WriteAllText(Path.Combine(inbox, "memo.xml"), "<Item Class='IPM.Note'><Subject>Memo</Subject><From Name='Bob' Address='bob@contoso.test'/><Body Type='Text'>Lunch at noon</Body></Item>");
            // Built by the same rule as Id0, but for another mailbox.
            string query = "ea=carol%40contoso.test&id0=" + Uri.EscapeDataString(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("EWS:carol@contoso.test/Inbox/memo.xml")));

            string page = _host.Get("/Archive?" + query);
            Assert.DoesNotContain("<select", page);
            Assert.Contains("<span>Permanent</span>", page);
            _host.Get("/Archive/LoadBasicMsgInfo?a=1&" + query);
            // Retentions=1 is sent anyway; the record must still keep the mailbox's 3.
            Assert.Equal(OWAResource.messageArchived, Json(_host.Get("/Archive/Archive?" + query + "&Retentions=1")));
            string docId = XElement.Load(Path.Combine(inbox, "memo.xml")).Elements("Property").Single(p => (string)p.Attribute("Name") == "DOCID").Value;
            Assert.Equal("3", (string)XElement.Load(Path.Combine(_host.Archive, docId + ".xml")).Attribute("RETCATID"));
        }

        [Fact]
        public void RestorePutsTheArchivedMessageBackInPlaceOfTheShortcut()
        {
            string docId = _host.AddArchived("Inbox", "restore.xml", "Old invoice");
            string query = OwaMvcHost.Query("Inbox", "restore.xml");
            Assert.Contains("open(\"POST\", \"/exchangeNorneniaOwaNetMvc/Restore/Restore?\"", _host.Get("/Restore?" + query));
            Assert.Contains("\"Subject\":\"Old invoice\"", _host.Get("/Restore/LoadBasicMsgInfo?" + query));

            // the page posts; a plain link (GET) restores nothing
            _host.Get("/Restore/Restore?" + query);
            // The .msg still being there shows the GET restored nothing.
            Assert.True(File.Exists(Path.Combine(_host.Archive, docId + ".msg")));
            Assert.Equal(OWAResource.messageRestored, Json(_host.Post("/Restore/Restore?" + query, new Dictionary<string, string>())));
            XElement item = Item("Inbox", "restore.xml");
            Assert.Equal("IPM.Note", (string)item.Attribute("Class"));
            Assert.Equal("report.txt", (string)item.Element("Attachment").Attribute("Name"));
            // Once restored, the archived .msg is gone.
            Assert.False(File.Exists(Path.Combine(_host.Archive, docId + ".msg")));
        }

        [Fact]
        public void PreviewShowsTheArchivedMessageOpensItsAttachmentAndShowsTheEditView()
        {
            _host.AddArchived("Inbox", "preview.xml", "Figures Q1");
            string query = OwaMvcHost.Query("Inbox", "preview.xml");
            Assert.Contains("/Preview/Preview?", _host.Get("/Preview?" + query));

            Dictionary<string, object> mail = JsonObject(_host.Post("/Preview/Preview?" + query, new Dictionary<string, string>()));
            Assert.Equal("Figures Q1", mail["Subject"]);
            Assert.Equal("Bob Baker", mail["Sender"]);
            Assert.Contains("Carol Clark", (string)mail["DisplayCC"]);
            Assert.Contains("Figures for the first quarter", (string)mail["Body"]);
            string open = HttpUtility.HtmlDecode(Regex.Match((string)mail["Attachments"], "href=\"([^\"]+)\"[^>]*>report.txt<").Groups[1].Value);
            // The link is absolute. Only the part from /Preview/ on is kept, because Get prefixes
            // Url.
            Assert.Equal("revenue 42", _host.Get(open.Substring(open.IndexOf("/Preview/"))));

            string edit = _host.Get("/Preview/Edit?" + query);
            Assert.Contains("<h3>Figures Q1</h3>", edit);
            Assert.Contains("<p>Figures for the first quarter</p>", edit);
            Assert.Contains(">report.txt</a>", edit);
        }

        [Fact]
        public void PreviewAnswersABodyLongerThanTheSerializersDefaultLimit()
        {
            // 3 * 1024 * 1024 = 3,145,728 characters, above the serializer's default limit of
            // 2,097,152.
            string body = new string('x', 3 * 1024 * 1024);
            _host.AddArchived("Inbox", "long.xml", "Long", body);
            Dictionary<string, object> mail = JsonObject(_host.Post("/Preview/Preview?" + OwaMvcHost.Query("Inbox", "long.xml"), new Dictionary<string, string>()));
            Assert.Contains(body, (string)mail["Body"]);
        }

        [Fact]
        public void ReplyAndReplyAllOfAnItemArchivedHereProposeItsSenderAndOtherRecipients()
        {
            File.WriteAllText(_host.MailboxPath("Inbox", "invite.xml"), "<Item Class='IPM.Note'><Subject>Invite</Subject><From Name='Bob Baker' Address='bob@contoso.test'/>" +
                "<To Name='Alice' Address='" + OwaMvcHost.Mailbox + "'/><To Name='Dave' Address='dave@contoso.test'/><Cc Name='Carol' Address='carol@contoso.test'/>" +
                "<Sent>2024-03-04T10:00:00Z</Sent><Body Type='Text'>Dinner at eight</Body></Item>");
            string query = OwaMvcHost.Query("Inbox", "invite.xml");
            _host.Get("/Archive/LoadBasicMsgInfo?a=1&" + query);
            // Archived through the app, so reply and reply all read recipients that the app
            // stored.
            Assert.Equal(OWAResource.messageArchived, Json(_host.Get("/Archive/Archive?" + query + "&Retentions=1")));

            Assert.Equal("bob@contoso.test", JsonObject(_host.Post("/Reply/Preview?" + query, new Dictionary<string, string>()))["DisplayTo"]);
            Dictionary<string, object> all = JsonObject(_host.Post("/ReplyAll/Preview?" + query, new Dictionary<string, string>()));
            // Reply all lists the sender and the other To address, joined by ';', without the
            // mailbox's own address. Cc stays separate in DisplayCC.
            Assert.Equal("bob@contoso.test;dave@contoso.test", all["Sender"]);
            Assert.Equal("carol@contoso.test", all["DisplayCC"]);
        }

        /// <summary>
        /// The original's header that the preview of each quotes above its body shows the sender's subject as written.
        /// </summary>
        [Theory]
        [InlineData("Reply")]
        [InlineData("ReplyAll")]
        [InlineData("Forward")]
        public void PreviewQuotesTheOriginalSubjectAsText(string controller)
        {
            File.WriteAllText(_host.MailboxPath("Inbox", controller + "-tag.xml"), "<Item Class='IPM.Note'><Subject>Use &lt;b&gt; for bold</Subject>" +
                "<From Name='Bob Baker' Address='bob@contoso.test'/><To Name='Alice' Address='" + OwaMvcHost.Mailbox + "'/>" +
                "<Sent>2024-03-04T10:00:00Z</Sent><Body Type='Text'>Noted</Body></Item>");
            string query = OwaMvcHost.Query("Inbox", controller + "-tag.xml");
            _host.Get("/Archive/LoadBasicMsgInfo?a=1&" + query);
            Assert.Equal(OWAResource.messageArchived, Json(_host.Get("/Archive/Archive?" + query + "&Retentions=1")));

            string body = (string)JsonObject(_host.Post("/" + controller + "/Preview?" + query, new Dictionary<string, string>()))["Body"];
            // The '<b>' of the subject stays encoded, so it shows as text.
            Assert.Contains(OWAResource.lblSubject + ": Use &lt;b&gt; for bold<br />", body);
        }

        /// <summary>
        /// The compose page of each: upload two files, remove one, preview, send without and with a recipient; the sent
        /// message, with the file kept, lands in alice's Sent Items; the cache is cleared.
        /// </summary>
        [Theory]
        [InlineData("Reply")]
        [InlineData("ReplyAll")]
        [InlineData("Forward")]
        public void ComposeWithAnUploadedAttachmentAndSend(string controller)
        {
            _host.AddArchived("Inbox", controller + ".xml", "Plan " + controller);
            string query = OwaMvcHost.Query("Inbox", controller + ".xml");
            Assert.Contains("<form id=\"compose\"", _host.Get("/" + controller + "?" + query));
            Dictionary<string, string> form = new Dictionary<string, string>
            {
                { "id0", Uri.UnescapeDataString(OwaMvcHost.Id0("Inbox", controller + ".xml")) }, { "ea", OwaMvcHost.Mailbox }, { "l", "en" },
                { "To", "bob@contoso.test" }, { "CC", "" }, { "Subject", "Re plan " + controller }, { "Body", "<p>Agreed</p>" }
            };
            // Each upload answers with the compose page, its fields filled from the form.
            Assert.Contains("value=\"Re plan " + controller + "\"", _host.Upload("/" + controller + "?" + query + "&s=1", form, "notes.txt", "my notes"));
            _host.Upload("/" + controller + "?" + query + "&s=1", form, "drop.txt", "dropped");

            string attachments = (string)JsonObject(_host.Post("/" + controller + "/Preview?" + query, form))["Attachments"];
            // da's two arguments are the values DeleteAttach takes as DN and Additional.
            Match drop = Regex.Match(attachments, @">drop.txt</a> <a href=""#"" onclick=""da\('([^']*)','([^']*)'\)");
            Assert.True(drop.Success, attachments);
            string remaining = Json(_host.Get("/" + controller + "/DeleteAttach?DN=" + drop.Groups[1].Value + "&Additional=" + drop.Groups[2].Value + "&" + query));
            Assert.Contains(">notes.txt</a>", remaining);
            Assert.DoesNotContain(">drop.txt</a>", remaining);

            Dictionary<string, object> preview = JsonObject(_host.Post("/" + controller + "/Preview?" + query, form));
            Assert.Equal("<p>Agreed</p>", preview["Body"]);

            // An empty To must be refused before the real send.
            form["To"] = "";
            Assert.Equal(OWAResource.messageMissingRecipient, Json(_host.Post("/" + controller + "/Send?" + query, form)));
            form["To"] = "bob@contoso.test";
            Assert.Equal(OWAResource.messageSent, Json(_host.Post("/" + controller + "/Send?" + query, form)));
            // Sent Items is shared by all three cases, so the sent message is picked by its
            // per-controller subject.
            XElement sent = Directory.GetFiles(_host.MailboxPath("Sent Items")).Select(XElement.Load)
                .Single(i => (string)i.Element("Subject") == "Re plan " + controller);
            Assert.Equal("bob@contoso.test", (string)sent.Element("To").Attribute("Address"));
            Assert.Contains("Agreed", (string)sent.Element("Body"));
            Assert.Contains("notes.txt", sent.Elements("Attachment").Select(a => (string)a.Attribute("Name")));
            Assert.DoesNotContain("drop.txt", sent.Elements("Attachment").Select(a => (string)a.Attribute("Name")));
            // ClearCache answers with an empty JSON object.
            Assert.Equal("{}", _host.Post("/" + controller + "/ClearCache", new Dictionary<string, string>()));
        }

        /// <summary>
        /// Mono's session state misses its timeouts, so the session is ended as ASP.NET does on Session.Abandon, by a
        /// page the test puts beside the app's; Session_End removes the session's cache folder and old cache folders.
        /// </summary>
        [Fact]
        public void SessionEndCleansTheOwaCache()
        {
            string docId = _host.AddArchived("Inbox", "session.xml", "Session");
            _host.Post("/Preview/Preview?" + OwaMvcHost.Query("Inbox", "session.xml"), new Dictionary<string, string>());
            // The cache holds a folder named by the DOCID, and its parent is the session's folder.
            string sessionFolder = Path.GetDirectoryName(Directory.GetDirectories(_host.Cache, docId, SearchOption.AllDirectories).Single());
            string old = Path.Combine(_host.Cache, "bob@contoso.test", Guid.NewGuid().ToString());
            Directory.CreateDirectory(old);
            // Its last write is set far in the past so Session_End treats it as old.
            Directory.SetLastWriteTime(old, new DateTime(2020, 1, 1));
            // Session.Abandon ends the session when this request finishes, which runs Session_End
            // in Global.asax.
            File.WriteAllText(Path.Combine(_host.Folder, "web", "end.aspx"), "<%@ Page Language=\"C#\" %><% Session.Abandon(); %>");

            _host.Get("/end.aspx");
            Assert.False(Directory.Exists(sessionFolder));
            // The whole mailbox folder above the old session folder must be gone, not only the
            // session folder inside it.
            Assert.False(Directory.Exists(Path.GetDirectoryName(old)));
        }

        [Fact]
        public void NoActionShowsThePlaceholderPage()
        {
            Assert.Contains(HttpUtility.HtmlEncode(OWAResource.previewSelectMessage), _host.Get("/NoAction"));
        }
    }
}
