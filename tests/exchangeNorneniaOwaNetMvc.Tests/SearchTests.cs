using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using OWAResource = exchangeNorneniaOwaNetMvc.Resources.OWAResource;

namespace exchangeNorneniaOwaNetMvc.Tests
{
    /// <summary>
    /// /Search as its page calls it (SearchPar, then the grid; preview, open, download, export, restore, folder tree),
    /// against the archive and EWS stand-ins.
    /// </summary>
    public class SearchTests : IClassFixture<OwaMvcHost>
    {
        private readonly OwaMvcHost _host;
        /// <summary>
        /// Not URL-encoded: the '@' of the address passes in a query as it is.
        /// </summary>
        private static readonly string Ea = "ea=" + OwaMvcHost.Mailbox;

        public SearchTests(OwaMvcHost host)
        {
            _host = host;
        }

        private Dictionary<string, string> Form(params string[] pairs)
        {
            // Every form carries the mailbox and language, and later pairs replace them. Pairs
            // come as key, value; an odd count throws.
            Dictionary<string, string> form = new Dictionary<string, string> { { "ea", OwaMvcHost.Mailbox }, { "l", "en" } };
            for (int i = 0; i < pairs.Length; i += 2)
                form[pairs[i]] = pairs[i + 1];
            return form;
        }

        private string Search(string query)
        {
            // Posted first and the grid fetched after, as the page does. The GET finds the query
            // only through the shared session cookie.
            _host.Post("/Search/SearchPar", Form("q", query));
            return _host.Get("/Search/SearchPartialView?" + Ea);
        }

        /// <summary>The grid's row id (docseqid and version combined) of the row with the subject given.</summary>
        private string RowId(string grid, string subject)
        {
            // Matches a preview link whose text is exactly the subject. If no row matches, the
            // result is an empty string.
            return Regex.Match(grid, @"preview\('(\d+)'\);return false;"">" + subject + "<").Groups[1].Value;
        }

        private static string Link(string html, string action, int index = 0)
        {
            // index picks among several links to the same action, e.g. 1 for the second Download
            // link. An index past the matches throws.
            return HttpUtility.HtmlDecode(Regex.Matches(html, "href=\"([^\"]*/Search/" + action + "[^\"]*)\"")[index].Groups[1].Value);
        }

        [Fact]
        public void SearchFillsTheGridAndAnEmptySearchGivesItsMessage()
        {
            // The fixture is shared by the whole class, so archived items pile up. Each test uses
            // its own subject words so its searches skip the others' items.
            _host.AddArchived("Inbox", "budget.xml", "Budget alpha");
            _host.AddArchived("Inbox", "budget2.xml", "Budget beta");

            Assert.Contains(OWAResource.lblSearch, _host.Get("/Search?" + Ea + "&l=en"));
            string grid = Search("budget");
            Assert.Contains("Budget alpha", grid);
            Assert.Contains("Budget beta", grid);
            // the advanced form "subject:" becomes a filter of the archive's search
            grid = Search("subject: beta");
            Assert.DoesNotContain("Budget alpha", grid);
            Assert.Contains("Budget beta", grid);
            Assert.Contains(HttpUtility.HtmlEncode(OWAResource.errNoSearchResult), Search("nosuchword"));
            // "received:" with a date (l's short date format) and then "from:": that day's items of that sender only
            foreach (string[] other in new[] { new[] { "budget3.xml", "Budget other day", "RECDATE='20240304", "RECDATE='20240305" }, new[] { "budget4.xml", "Budget other sender", "FROM='Bob Baker &lt;bob@", "FROM='Dave &lt;dave@" } })
            {
                // AddArchived always writes the same date and sender. The Replace moves one copy
                // to another day and the other to another sender, so each filter has a row to
                // drop.
                string document = Path.Combine(_host.Archive, _host.AddArchived("Inbox", other[0], other[1]) + ".xml");
                File.WriteAllText(document, File.ReadAllText(document).Replace(other[2], other[3]));
            }
            // The date is in l=en's short date format and matches the day of the RECDATE that
            // AddArchived writes.
            grid = Search("received: 3/4/2024 from: Bob");
            Assert.Contains("Budget alpha", grid);
            Assert.DoesNotContain("Budget other", grid);
            // a user without the search right gets the page's message instead of the search box
            Assert.Contains(HttpUtility.HtmlEncode(OWAResource.permissionSearch), _host.Get("/Search?ea=bob@contoso.test&l=en"));
        }

        [Fact]
        public void SearchFindsAWordOfThePlainTextBodyOfAnItemArchivedHere()
        {
            File.WriteAllText(_host.MailboxPath("Inbox", "plain.xml"), "<Item Class='IPM.Note'><Subject>Plain memo</Subject>" +
                "<From Name='Bob' Address='bob@contoso.test'/><Body Type='Text'>Lunch with the wombats</Body></Item>");
            string query = OwaMvcHost.Query("Inbox", "plain.xml");
            // Archived through the app in the page's order rather than by AddArchived, so the
            // search depends on what the app stored.
            _host.Get("/Archive/LoadBasicMsgInfo?a=1&" + query);
            _host.Get("/Archive/Archive?" + query + "&Retentions=1");
            Assert.Contains("Plain memo", Search("wombats"));
        }

        [Fact]
        public void PreviewOpensTheAttachmentAndDownloadsTheItem()
        {
            // the archive keeps the entry id of the item's shortcut
            string document = Path.Combine(_host.Archive, _host.AddArchived("Inbox", "figures.xml", "Figures gamma") + ".xml");
            // ENTRYID is the hex of the UTF-8 bytes of "<mailbox>/Inbox/figures.xml", two digits
            // per byte, e.g. 'a' becomes 61.
            File.WriteAllText(document, File.ReadAllText(document).Replace("ENTRYID=''", "ENTRYID='" +
                string.Concat(Encoding.UTF8.GetBytes(OwaMvcHost.Mailbox + "/Inbox/figures.xml").Select(b => b.ToString("X2"))) + "'"));
            string preview = _host.Get("/Search/GetPreview?u=" + RowId(Search("gamma"), "Figures gamma") + "&" + Ea + "&l=en");

            Assert.Contains("Figures for the first quarter", preview);
            // reply, reply all and forward open the item by its EWS id, which they read as id0
            Assert.Equal(Uri.UnescapeDataString(OwaMvcHost.Id0("Inbox", "figures.xml")), HttpUtility.UrlDecode(Regex.Match(preview, "/Reply\\?[^\"]*id0=([^&\"]+)").Groups[1].Value));
            // A separate WebClient without the session cookie, so the Open and Download links are
            // tested on their own.
            using (WebClient client = new WebClient())
            {
                Assert.Equal("revenue 42", client.DownloadString(Link(preview, "Open")));
                byte[] msg = client.DownloadData(Link(preview, "Download"));
                Assert.Equal(new byte[] { 0xD0, 0xCF }, msg.Take(2));
                // The second Download link gives the message as text with its headers.
                Assert.Contains("Subject: Figures gamma", client.DownloadString(Link(preview, "Download", 1)));
            }
        }

        /// <summary>
        /// The preview of a task without a due date, and of a plain-text body, whose text shows as written.
        /// </summary>
        [Fact]
        public void PreviewShowsATaskWithoutADueDateAndAPlainTextBodyAsText()
        {
            string docId = _host.AddArchived("Inbox", "task.xml", "Task theta");
            using (MsgKit.Task task = new MsgKit.Task(new MsgKit.Sender("bob@contoso.test", "Bob Baker"), "Task theta", false))
            {
                task.BodyText = "Use <b> for bold";
                // Replaces the .msg that AddArchived saved. The record's MSGCLASS is changed to
                // match just below.
                task.Save(Path.Combine(_host.Archive, docId + ".msg"));
            }
            string document = Path.Combine(_host.Archive, docId + ".xml");
            File.WriteAllText(document, File.ReadAllText(document).Replace("MSGCLASS='IPM.Note'", "MSGCLASS='IPM.Task'"));

            string preview = _host.Get("/Search/GetPreview?u=" + RowId(Search("theta"), "Task theta") + "&" + Ea + "&l=en");
            Assert.True(preview.Contains("<h3>Task theta</h3>"), preview);
            // The tags typed into the body must come back HTML-encoded inside pre.
            Assert.True(preview.Contains("<pre>Use &lt;b&gt; for bold"), preview);
        }

        [Fact]
        public void ExportZipHoldsTheSelectedItemsAndTheirExcelIndex()
        {
            _host.AddArchived("Inbox", "export1.xml", "Export delta");
            _host.AddArchived("Inbox", "export2.xml", "Export epsilon");
            string grid = Search("export");

            // sel is a comma-separated list of grid row ids; zipp is the ZIP password.
            string answer = _host.Post("/Search/ExportZIP", Form("sel", RowId(grid, "Export delta") + "," + RowId(grid, "Export epsilon"), "zipp", "secret"));
            byte[] zip;
            using (WebClient client = new WebClient())
                zip = client.DownloadData(HttpUtility.HtmlDecode(Regex.Match(Regex.Unescape(answer), "href=\"([^\"]*)\"").Groups[1].Value));
            using (ZipFile file = new ZipFile(new MemoryStream(zip)) { Password = "secret" })
            {
                MemoryStream index = new MemoryStream();
                file.GetInputStream(file.GetEntry("export.xls")).CopyTo(index);
                index.Position = 0;
                ISheet sheet = new HSSFWorkbook(index).GetSheetAt(0);
                // Row 0 is the header and rows 1..LastRowNum are the items. They are sorted so the
                // check does not depend on the sheet's order.
                List<ICell> links = Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r).GetCell(0)).OrderBy(c => c.StringCellValue).ToList();
                Assert.Equal(new[] { "Export delta", "Export epsilon" }, links.Select(c => c.StringCellValue));
                foreach (ICell link in links)
                    Assert.True(file.GetEntry(link.Hyperlink.Address).Size > 0);
            }
            // nothing selected: nothing to export
            Assert.Contains(OWAResource.err_export_failed, Regex.Unescape(_host.Post("/Search/ExportZIP", Form("sel", ""))));
        }

        [Fact]
        public void RestoreAndRestoreToAFolderOfTheTreePutTheItemsBack()
        {
            _host.AddArchived("Inbox", "restore1.xml", "Restore zeta");
            _host.AddArchived("Inbox", "restore2.xml", "Restore eta");
            // Kept has to exist before the folder tree is read.
            Directory.CreateDirectory(_host.MailboxPath("Inbox", "Kept"));
            string grid = Search("restore");
            string zeta = RowId(grid, "Restore zeta"), eta = RowId(grid, "Restore eta");

            // one item from its preview: the shortcut becomes the message again
            string single = Regex.Match(_host.Get("/Search/GetPreview?u=" + zeta + "&" + Ea + "&l=en"), @"restore\('(\d+)'\)").Groups[1].Value;
            Assert.Contains("\"Processed\":1", _host.Post("/Search/Restore", Form("s", single)));
            Assert.Contains("<Attachment Name=\"report.txt\"", File.ReadAllText(_host.MailboxPath("Inbox", "restore1.xml")));

            // the selection, into a subfolder picked in the tree
            Assert.Contains(HttpUtility.HtmlEncode(OWAResource.mnuRestoreTo), _host.Get("/Search/MultiSelect?" + Ea));
            // The tree loads a level at a time: the root lists Inbox with its node id, and
            // node=<that id> lists its subfolders.
            string inbox = Regex.Match(_host.Get("/Search/FolderTreeView?" + Ea), @"folders\('([^']+)'[^\n]*\n[^\n]*>Inbox<").Groups[1].Value;
            string kept = Regex.Match(_host.Get("/Search/FolderTreeView?" + Ea + "&node=" + inbox), @"restoreTo\('(\w+)'\);return false;"">Kept<").Groups[1].Value;
            Assert.Contains("\"Processed\":1", _host.Post("/Search/RestoreTo", Form("eid", kept, "sel", eta)));
            // Kept started empty, so exactly one file must appear there.
            Assert.Contains("Restore eta", File.ReadAllText(Directory.GetFiles(_host.MailboxPath("Inbox", "Kept")).Single()));
        }
    }
}
