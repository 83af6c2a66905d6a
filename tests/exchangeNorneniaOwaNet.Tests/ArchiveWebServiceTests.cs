using System;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using ArchiveServer.Tests;
using exchangeNorneniaOwaNet.exchangePAMWS;
using Xunit;

namespace exchangeNorneniaOwaNet.Tests
{
    /// <summary>
    /// 004's archive web service proxies (ArchiveWebService, SimpleWebService) against the archive-server stand-in. 004's
    /// download through GetFile.aspx runs in its forms (OwaFormsTests); the PARAM form, with the same parameters, in 006's.
    /// </summary>
    public class ArchiveWebServiceTests : IClassFixture<ArchiveServerHost>
    {
        private readonly ArchiveServerHost _host;

        public ArchiveWebServiceTests(ArchiveServerHost host)
        {
            _host = host;
        }

        [Fact]
        public void ArchiveSearchCopyToDraftsRestoreAndDelete()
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

            // Item ids are the hex form of the item's path in the mailbox store.
            string itemId = ArchiveServerHost.HexEntryId(ArchiveServerHost.Alice + "/Inbox/report.xml");
            ArchiveResultEx archived = archive.ArchiveEx(new ArchiveInfoEx { MBXID = 1, ENTRYID = itemId, ParentFolder = "Inbox", HSMINFO = new HSMInfoEx { RetentionCategoryID = 1 }, ExtraInfo = new ExtraArchiveInfoEx() });
            Assert.Equal(0, archived.ErrorCode);

            XmlDocument hits = new XmlDocument();
            hits.LoadXml(archive.AWFulltextSearch(new FulltextSearchInfoEx { MBXID = 1, Query = "figures.txt", ResultCount = 10, ExtraParams = new ExtraParam[0], AdditionalMBXIDs = new MailboxToSearch[0] }));
            // The search hit must be the document ArchiveEx just created.
            Assert.Equal(archived.DOCID, hits.SelectSingleNode("results/item/@DOCGUID").Value);

            // The draft is a new mailbox item whose subject comes from the archived message.
            string draftId = simple.CopyMailToDraft(archived.DOCID, ArchiveServerHost.Alice);
            Assert.Equal("Quarterly report", (string)XElement.Load(ArchiveServerHost.MailboxPath(_host.Mailboxes, draftId)).Element("Subject"));

            // With DeleteShortcut, the item comes back as a plain IPM.Note under the same entry
            // id.
            string restored = archive.Restore(new RestoreInfo { CurrentUser = ArchiveServerHost.Alice, MBXID = 1, DOCID = archived.DOCID, EntryId = itemId, DeleteShortcut = true });
            Assert.Contains("0 success", restored.ToLowerInvariant());
            Assert.Equal("IPM.Note", (string)XElement.Load(ArchiveServerHost.MailboxPath(_host.Mailboxes, itemId)).Attribute("Class"));

            Assert.Contains("0 success", archive.DeleteFromArchive(new DeleteInfo { CurrentUser = ArchiveServerHost.Alice, MBXID = 1, DOCID = archived.DOCID, DeleteFromArchive = true }).ToLowerInvariant());
            // The document is gone: the answers 004's callers test for.
            Assert.DoesNotContain("0 success", archive.DeleteFromArchive(new DeleteInfo { CurrentUser = ArchiveServerHost.Alice, MBXID = 1, DOCID = archived.DOCID, DeleteFromArchive = true }).ToLowerInvariant());
            // After deletion, copying to Drafts returns an empty string instead of throwing.
            Assert.Equal(string.Empty, simple.CopyMailToDraft(archived.DOCID, ArchiveServerHost.Alice));
        }
    }
}
