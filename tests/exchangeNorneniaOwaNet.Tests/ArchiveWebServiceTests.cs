using System;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using ArchiveServer.Tests;
using Cryptography;
using exchangeNorneniaOwaNet.exchangePAMWS;
using Xunit;

namespace exchangeNorneniaOwaNet.Tests
{
    /// <summary>
    /// 004's archive web service proxies (ArchiveWebService, SimpleWebService) against the archive-server stand-in.
    /// </summary>
    public class ArchiveWebServiceTests : IClassFixture<ArchiveServerHost>
    {
        private readonly ArchiveServerHost _host;

        public ArchiveWebServiceTests(ArchiveServerHost host)
        {
            _host = host;
        }

        /// <summary>The older one-request download of MessageRetrieval.GetFileFromArchiveServer (PARAM=Encode6bit).</summary>
        private byte[] Download(string docguid)
        {
            string parameters = string.Format("DOCID={0}&TIMESTAMP={1}&APPGUID={2}&UID={3}", docguid, Guid.NewGuid(), "00000000-0000-0000-0000-000000000000", "alice");
            using (WebClient web = new WebClient())
                return web.DownloadData("http://" + _host.ServerName + "/exchangePAMWS/GetFile.aspx?PARAM=" + EncodeUtils.Encode6bit(parameters));
        }

        [Fact]
        public void ArchiveSearchDownloadCopyToDraftsRestoreAndDelete()
        {
            ArchiveWebService archive = new ArchiveWebService(_host.Url, CredentialCache.DefaultCredentials, true);
            SimpleWebService simple = new SimpleWebService(_host.Url, CredentialCache.DefaultCredentials, true);

            MailboxIdentitification user = archive.ResolveUserEx(ArchiveServerHost.Alice);
            Assert.Equal(1, user.MBXID);
            Assert.Equal(1, simple.FindMailboxInfoBySID("S-1-5-21-1001").MBXID);
            XmlDocument locations = new XmlDocument();
            locations.LoadXml(simple.GetLocationServers(-1));
            Assert.Equal(_host.ServerName, locations.SelectSingleNode("LOCATIONSERVERS/LocationServer/@NAME").Value);
            Assert.Contains("<RETCATID>3</RETCATID>", simple.ReadServerConfiguration());

            string itemId = ArchiveServerHost.HexEntryId(ArchiveServerHost.Alice + "/Inbox/report.xml");
            ArchiveResultEx archived = archive.ArchiveEx(new ArchiveInfoEx { MBXID = 1, ENTRYID = itemId, ParentFolder = "Inbox", HSMINFO = new HSMInfoEx { RetentionCategoryID = 1 }, ExtraInfo = new ExtraArchiveInfoEx() });
            Assert.Equal(0, archived.ErrorCode);
            // An item that is already a shortcut is not archived again.
            Assert.NotEqual(0, archive.ArchiveEx(new ArchiveInfoEx { MBXID = 1, ENTRYID = itemId, HSMINFO = new HSMInfoEx() }).ErrorCode);

            XmlDocument hits = new XmlDocument();
            hits.LoadXml(archive.AWFulltextSearch(new FulltextSearchInfoEx { MBXID = 1, Query = "figures.txt", ResultCount = 10, ExtraParams = new ExtraParam[0], AdditionalMBXIDs = new MailboxToSearch[0] }));
            Assert.Equal(archived.DOCID, hits.SelectSingleNode("results/item/@DOCGUID").Value);

            Assert.Equal(new byte[] { 208, 207 }, Download(archived.DOCID).Take(2).ToArray());

            string draftId = simple.CopyMailToDraft(archived.DOCID, ArchiveServerHost.Alice);
            Assert.Equal("Quarterly report", (string)XElement.Load(ArchiveServerHost.MailboxPath(_host.Mailboxes, draftId)).Element("Subject"));

            string restored = archive.Restore(new RestoreInfo { CurrentUser = ArchiveServerHost.Alice, MBXID = 1, DOCID = archived.DOCID, EntryId = itemId, DeleteShortcut = true });
            Assert.Contains("0 success", restored.ToLowerInvariant());
            Assert.Equal("IPM.Note", (string)XElement.Load(ArchiveServerHost.MailboxPath(_host.Mailboxes, itemId)).Attribute("Class"));

            Assert.Contains("0 success", archive.DeleteFromArchive(new DeleteInfo { CurrentUser = ArchiveServerHost.Alice, MBXID = 1, DOCID = archived.DOCID, DeleteFromArchive = true }).ToLowerInvariant());
            Assert.DoesNotContain("0 success", archive.DeleteFromArchive(new DeleteInfo { CurrentUser = ArchiveServerHost.Alice, MBXID = 1, DOCID = archived.DOCID, DeleteFromArchive = true }).ToLowerInvariant());
            WebException missing = Assert.Throws<WebException>(() => Download(archived.DOCID));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)missing.Response).StatusCode);
        }
    }
}
