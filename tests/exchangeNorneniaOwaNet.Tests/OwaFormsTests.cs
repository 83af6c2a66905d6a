using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Cryptography;
using Xunit;

namespace exchangeNorneniaOwaNet.Tests
{
    /// <summary>
    /// One OwaFormsHost serves every test of this class, so files a test leaves in the mailbox's
    /// Drafts folder are seen by the tests after it.
    /// </summary>
    public class OwaFormsTests : IClassFixture<OwaFormsHost>
    {
        private readonly OwaFormsHost _host;

        public OwaFormsTests(OwaFormsHost host)
        {
            _host = host;
        }

        /// <summary>
        /// The id and mailbox are URL-encoded because either may hold characters that are reserved
        /// in a query string. The item class goes in as given.
        /// </summary>
        private string FormUrl(string page, string folder, string file, string itemClass)
        {
            return _host.Forms.Url + "/owa/forms/EPClasses/" + page + "?id=" + HttpUtility.UrlEncode(OwaFormsHost.OwaId(folder, file)) +
                "&ea=" + HttpUtility.UrlEncode(OwaFormsHost.Mailbox) + "&t=" + itemClass;
        }

        private static HttpWebResponse Get(string url, CookieContainer session = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Redirects are not followed, so the reply and S/MIME tests can read the 302 status
            // and its Location header themselves.
            request.AllowAutoRedirect = false;
            // Without a container each request starts a new ASP.NET session. Passing the same
            // container keeps one session across requests.
            request.CookieContainer = session ?? new CookieContainer();
            request.Timeout = 120000;
            return (HttpWebResponse)request.GetResponse();
        }

        /// <summary>
        /// The response is disposed here, so callers must not use it after reading.
        /// </summary>
        private static string Read(HttpWebResponse response)
        {
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }

        [Fact]
        public void ShowsTheArchivedMessageOfAShortcut()
        {
            string page = Read(Get(FormUrl("Message2k7.aspx", "Inbox", "shortcut.xml", "IPM.Note.NorneniaMessage")));

            Assert.Contains("Quarterly report", page);
            Assert.Contains("title='Bob Baker'>Bob Baker</span>", page);
            Assert.Contains("Alice Adams", page);
            Assert.Contains("Cc: <div id='divFH'>", page);
            Assert.Contains("Carol Clark", page);
            Assert.Contains("This message was sent with High importance.", page);
            Assert.Contains("<p>Figures for the first quarter</p>", page);
            Assert.Contains("report.txt (10B)</a>", page);
            Assert.Contains("<SPAN class='cat noClr'></SPAN>Finance</SPAN>", page);
            Assert.DoesNotContain("There were some errors", page);
        }

        [Fact]
        public void ShowsAnArchivedPostWithItsFolderAndConversation()
        {
            string page = Read(Get(FormUrl("Post2k7.aspx", "Team", "post.xml", "IPM.Post.NorneniaMessage")));

            Assert.Contains("Posted To: Team", page);
            Assert.Contains("Conversation: Team news", page);
            Assert.Contains("title='Bob Baker'>Bob Baker</span>", page);
            Assert.Contains("<p>Figures for the first quarter</p>", page);
        }

        [Fact]
        public void DownloadsAnAttachmentWithItsContentType()
        {
            string page = Read(Get(FormUrl("Message2k7.aspx", "Inbox", "shortcut.xml", "IPM.Note.NorneniaMessage")));
            // The link is taken from the page's markup rather than built, so the test downloads
            // exactly what the page offers.
            string link = Regex.Match(page, "<a id='lnkAtmt' href='([^']*)'").Groups[1].Value;
            Assert.Contains("a=OpenAttach", link);

            using (HttpWebResponse response = Get(_host.Forms.Url + link))
            {
                Assert.Equal("text/plain", response.ContentType.Split(';')[0]);
                Assert.Equal("attachment; filename=\"report.txt\"", response.Headers["Content-Disposition"]);
                // Mono's Response.End() at times completes the request without ending the page (a race in its
                // pipeline), which then writes its markup after the file: the file is what is checked.
                Assert.StartsWith("revenue 42", Read(response));
            }
        }

        /// <summary>A message from "Bob &lt;b&gt;Baker" to "Alice &lt;b&gt;Adams" with a text body naming both and the attachment
        /// "Q1 &lt;b&gt;report.txt": the names and the text are shown as text.</summary>
        [Fact]
        public void ShowsNamesAndATextBodyAsText()
        {
            string page = Read(Get(FormUrl("Message2k7.aspx", "Inbox", "text.xml", "IPM.Note.NorneniaMessage")));

            Assert.Contains("title='Bob &lt;b&gt;Baker'>Bob &lt;b&gt;Baker</span>", page);
            Assert.Contains("'>Alice &lt;b&gt;Adams &lt;" + OwaFormsHost.Mailbox + "&gt;</span>", page);
            Assert.Contains("Q1 &lt;b&gt;report.txt (10B)</a>", page);
            Assert.Contains("From Bob &lt;b&gt;Baker to Alice &lt;b&gt;Adams", page);
            Assert.DoesNotContain("<b>", page);
        }

        /// <summary>The cache file of "Q1 &lt;b&gt;report.txt" is renamed to a name without space and brackets; the link
        /// downloads it.</summary>
        [Fact]
        public void DownloadsAnAttachmentWhoseFileIsRenamed()
        {
            string page = Read(Get(FormUrl("Message2k7.aspx", "Inbox", "text.xml", "IPM.Note.NorneniaMessage")));
            // The href sits in an HTML attribute and may hold entities such as &amp;. It is
            // decoded before being requested.
            string link = HttpUtility.HtmlDecode(Regex.Match(page, "<a id='lnkAtmt' href='([^']*)'").Groups[1].Value);

            Assert.StartsWith("revenue 42", Read(Get(_host.Forms.Url + link)));
        }

        [Fact]
        public void RefusesAnAttachmentOutsideTheCache()
        {
            // Additional and DN carry a path and a file name in the 6-bit encoding the page reads.
            // A path that climbs out of the cache must give the not-found text.
            string url = FormUrl("Message2k7.aspx", "Inbox", "shortcut.xml", "IPM.Note.NorneniaMessage") + "&a=OpenAttach&Additional=" +
                HttpUtility.UrlEncode(EncodeUtils.Encode6bit("../../../etc/passwd")) + "&DN=" + HttpUtility.UrlEncode(EncodeUtils.Encode6bit("passwd"));

            Assert.StartsWith("File not found", Read(Get(url)));
        }

        [Theory]
        [InlineData("Message2k7.aspx", "Inbox", "shortcut.xml", "Reply", "IPM.Note")]
        [InlineData("Post2k7.aspx", "Team", "post.xml", "PostReply", "IPM.Post")]
        public void ReplyCopiesTheMessageToDraftsAndRedirectsToOwa(string page, string folder, string file, string action, string itemClass)
        {
            // The action is inserted as the first query parameter, ahead of id.
            string url = FormUrl(page, folder, file, itemClass + ".NorneniaMessage").Replace("?id=", "?a=" + action + "&id=");
            using (HttpWebResponse response = Get(url))
            {
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                // Single only holds when Drafts was empty before this request, which relies on
                // earlier tests waiting until their copies were deleted.
                string draft = Assert.Single(Directory.GetFiles(_host.MailboxPath("Drafts")));
                Assert.Equal("http://owa.contoso.test/owa/?ae=PreFormAction&a=" + action + "&t=" + itemClass + "&id=" +
                    HttpUtility.UrlEncode(OwaFormsHost.OwaId("Drafts", Path.GetFileName(draft))), response.Headers["Location"]);
            }
            // The copy is deleted from Drafts after KEEPMSGINDRAFTTIME seconds.
            for (int i = 0; i < 50 && Directory.GetFiles(_host.MailboxPath("Drafts")).Length > 0; i++) Thread.Sleep(200);
            // The loop polls at most 50 × 200 ms = 10 s, so a copy that outlives that fails here.
            Assert.Empty(Directory.GetFiles(_host.MailboxPath("Drafts")));
        }

        [Fact]
        public void OpensAnEncryptedSmimeMessageInOwaFromACopyInDrafts()
        {
            // An S/MIME shortcut is not rendered: the page answers with a redirect to a copy in
            // Drafts.
            using (HttpWebResponse response = Get(FormUrl("Message2k7.aspx", "Inbox", "smime.xml", "IPM.Note.NorneniaMessage")))
            {
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                string draft = Assert.Single(Directory.GetFiles(_host.MailboxPath("Drafts")));
                Assert.Equal("http://owa.contoso.test/owa/?ae=Item&a=Open&t=IPM.Note.SMIME&id=" +
                    HttpUtility.UrlEncode(OwaFormsHost.OwaId("Drafts", Path.GetFileName(draft))), response.Headers["Location"]);
            }
            // Drafts is empty again for the other tests once the copy is deleted (KEEPMSGINDRAFTTIME).
            for (int i = 0; i < 50 && Directory.GetFiles(_host.MailboxPath("Drafts")).Length > 0; i++) Thread.Sleep(200);
        }

        [Fact]
        public void ShowsTheErrorInfoBarForAnItemThatIsNoShortcut()
        {
            // plain.xml is requested with the bare IPM.Note class, not the shortcut class.
            string page = Read(Get(FormUrl("Message2k7.aspx", "Inbox", "plain.xml", "IPM.Note")));

            Assert.Contains("There were some errors rendering the message", page);
        }

        /// <summary>
        /// Mono raises no Session_End for a timed-out InProc session (its cache timer stops short of the expiry), so the
        /// session is ended as ASP.NET does on Session.Abandon, by a page the test writes into its copy of the web root.
        /// </summary>
        [Fact]
        public void SessionEndDeletesTheSessionsCacheFolder()
        {
            // The folder is created first so it can be listed before any session has used it.
            string userFolder = Path.Combine(_host.Cache, OwaFormsHost.Mailbox);
            Directory.CreateDirectory(userFolder);
            // Sessions of other tests leave folders here, so the snapshot lets the test pick out
            // the one its own request creates.
            string[] before = Directory.GetDirectories(userFolder);
            CookieContainer session = new CookieContainer();
            // The shared container carries the session cookie, so end.aspx later abandons this
            // same session.
            Read(Get(FormUrl("Message2k7.aspx", "Inbox", "shortcut.xml", "IPM.Note.NorneniaMessage"), session));
            string sessionFolder = Assert.Single(Directory.GetDirectories(userFolder), d => Array.IndexOf(before, d) < 0);
            Assert.True(File.Exists(Path.Combine(sessionFolder, _host.NoteDocId, _host.NoteDocId + ".msg")));
            // The page goes into the copy of the web root, which is served under
            // /owa/forms/EPClasses/.
            File.WriteAllText(Path.Combine(_host.Folder, "web", "end.aspx"), "<%@ Page Language=\"C#\" %><% Session.Abandon(); %>");

            Read(Get(_host.Forms.Url + "/owa/forms/EPClasses/end.aspx", session));
            Assert.False(Directory.Exists(sessionFolder));
        }
    }
}
