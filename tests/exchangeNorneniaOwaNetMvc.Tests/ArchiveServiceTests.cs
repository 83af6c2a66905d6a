using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using ArchiveServer.Tests;
using Cryptography;
using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;
using exchangeNorneniaOwaNetMvc.Models;
using Xunit;
using exchangePAMWS = exchangeNorneniaOwaNetMvc.Models.WebServices.exchangePAMWS;

namespace exchangeNorneniaOwaNetMvc.Tests
{
    /// <summary>
    /// 006's archive web service calls (the exchangePAMWS facade over the exchangeNORNENIAService proxy), against the
    /// archive-server stand-in, with the primary web service set in the configuration as web.config sets it.
    /// </summary>
    public class ArchiveServiceTests : IClassFixture<ArchiveServerHost>
    {
        private readonly ArchiveServerHost _host;

        public ArchiveServiceTests(ArchiveServerHost host)
        {
            _host = host;
        }

        private static string Data(string name)
        {
            return XElement.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Descendants("add").Single(a => (string)a.Attribute("key") == name).Attribute("value").Value;
        }

        /// <summary>
        /// Runs a test in an application domain whose configuration, like 006's web.config, names the archive
        /// server as the primary web service (Config reads it once per domain).
        /// </summary>
        private void InConfiguredDomain(string test)
        {
            string config = Path.Combine(_host.Folder, "006.config");
            File.WriteAllText(config, "<configuration><appSettings><add key='exchangeNorneniaOwaNet.exchangePAMWS.exchangeNORNENIAService' value='" + _host.Url + "' />" +
                "<add key='EXCHANGEWS' value='" + _host.EwsUrl + "' /><add key='ServerName' value='" + _host.ServerName + "' /><add key='Mailboxes' value='" + _host.Mailboxes + "' /></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("006", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                Runner runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                string failure = runner.Run(test);
                if (failure != null)
                    throw new Xunit.Sdk.XunitException(failure);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public class Runner : MarshalByRefObject
        {
            public string Run(string test)
            {
                try
                {
                    typeof(ArchiveServiceTests).GetMethod(test, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    return ex.InnerException.ToString();
                }
            }
        }

        private static string MailboxPath(string hexEntryId)
        {
            return ArchiveServerHost.MailboxPath(Data("Mailboxes"), hexEntryId);
        }

        /// <summary>
        /// The download as MessageRetrieval.GetFileFromArchiveServerEx makes it: a key for the session, then the
        /// parameters XOR-encoded with it, at the upper-cased primary web service address.
        /// </summary>
        private static byte[] Download(string docguid)
        {
            Uri uri = new Uri(Config.GetInstance.PrimaryWebService.ToUpperInvariant().Replace("EXCHANGEPAMWS.ASMX", "GetFile.aspx"));
            string baseUri = string.Format("{0}://{1}:{2}{3}", uri.Scheme, "127.0.0.1", uri.Port, uri.LocalPath);
            CookieContainer cookies = new CookieContainer();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(baseUri);
            request.CookieContainer = cookies;
            request.Headers.Add("REQUESTSESSION", Crypter.Encode6bit("YOUR-APP-GUID"));
            string key;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                key = reader.ReadToEnd();
            string parameters = string.Format("DOCID={0}&DOCVERSION={1}&TIMESTAMP={2}&APPGUID={3}&UID={4}", docguid.Replace("-", ""), 0, DateTime.Now.ToShortTimeString(), "YOUR-APP-GUID", "");
            request = (HttpWebRequest)WebRequest.Create(baseUri + "?02BB015A_" + Crypter.EncodeXOR(parameters, key));
            request.CookieContainer = cookies;
            request.Headers.Add("MESSAGETYPE", "MSG");
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (MemoryStream body = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(body);
                return body.ToArray();
            }
        }

        [Fact]
        public void ArchiveSearchDownloadCopyToDraftsRestoreAndDelete()
        {
            InConfiguredDomain("ArchiveSearchDownloadCopyToDraftsRestoreAndDeleteTest");
        }

        private static void ArchiveSearchDownloadCopyToDraftsRestoreAndDeleteTest()
        {
            MailboxIdentitification user = exchangePAMWS.ResolveUserEx(ArchiveServerHost.Alice);
            Assert.Equal(1, user.MBXID);
            Assert.Null(exchangePAMWS.ResolveUserEx("nobody@contoso.test"));

            string itemId = ArchiveServerHost.HexEntryId(ArchiveServerHost.Alice + "/Inbox/report.xml");
            ArchiveResultEx archived = exchangePAMWS.ArchiveEx(new ArchiveInfoEx
            {
                MBXID = user.MBXID, ENTRYID = itemId, ParentFolder = "Inbox", STOREID = string.Empty,
                HSMINFO = new HSMInfoEx { RetentionCategoryID = 2 }, ExtraInfo = new ExtraArchiveInfoEx { StringValue = string.Empty }
            });
            Assert.Equal(0, archived.ErrorCode);
            XElement shortcut = XElement.Load(MailboxPath(itemId));
            Assert.Equal("IPM.Note.NorneniaMessage", (string)shortcut.Attribute("Class"));
            Assert.Equal(archived.DOCID, shortcut.Elements("Property").Single(p => (string)p.Attribute("Name") == "DOCID").Value);
            Assert.Empty(shortcut.Elements("Attachment"));

            XmlDocument hits = new XmlDocument();
            hits.LoadXml(exchangePAMWS.AWFulltextSearch(new FulltextSearchInfoEx
            {
                MBXID = user.MBXID, Query = "quarterly figures", ResultCount = 1000, AdditionalMBXIDs = new MailboxToSearch[0], ExtraParams = new ExtraParam[0], AdditionalSearchParams = string.Empty
            }));
            XmlNode hit = hits.SelectSingleNode("results/item");
            Assert.Equal("RANK", hit.Attributes[17].Name);
            Assert.Equal(archived.DOCID, hit.Attributes[7].Value);
            Assert.Equal("Quarterly report", hit.Attributes[11].Value);
            Assert.Equal("20240131100100", hit.Attributes[4].Value);

            byte[] msg = Download(archived.DOCID);
            Assert.Equal(new byte[] { 0xD0, 0xCF }, msg.Take(2).ToArray());

            string draftId = exchangePAMWS.CopyMailToDraft(archived.DOCID, ArchiveServerHost.Alice, Data("ServerName"));
            XElement draft = XElement.Load(MailboxPath(draftId));
            Assert.Equal(Path.Combine(Data("Mailboxes"), ArchiveServerHost.Alice, "Drafts"), Path.GetDirectoryName(MailboxPath(draftId)));
            Assert.Equal("Quarterly report", (string)draft.Element("Subject"));
            Assert.Equal("figures.txt", (string)draft.Element("Attachment").Attribute("Name"));

            string restored = exchangePAMWS.Restore(new RestoreInfo
            {
                CurrentUser = ArchiveServerHost.Alice, MBXID = user.MBXID, DOCID = archived.DOCID, EntryId = string.Empty,
                FolderId = ArchiveServerHost.HexEntryId(ArchiveServerHost.Alice + "/Inbox"), DeleteShortcut = true, DeleteOldVersions = true
            });
            Assert.Contains("0 success", restored.ToLowerInvariant());
            XElement item = XElement.Load(MailboxPath(itemId));
            Assert.Equal("IPM.Note", (string)item.Attribute("Class"));
            Assert.Equal("revenue 42", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(item.Element("Attachment").Value)));

            // 006 sends MBXID 2 here (ServiceBase.Delete); the archive identifies the user by CurrentUser.
            string deleted = exchangePAMWS.DeleteFromArchive(new DeleteInfo { CurrentUser = ArchiveServerHost.Alice, MBXID = 2, DOCID = archived.DOCID, DeleteFromArchive = true });
            Assert.Contains("0 success", deleted.ToLowerInvariant());

            // The document is gone: each call answers as its callers expect for an unknown document.
            Assert.DoesNotContain("0 success", exchangePAMWS.Restore(new RestoreInfo { CurrentUser = ArchiveServerHost.Alice, MBXID = 1, DOCID = archived.DOCID }).ToLowerInvariant());
            Assert.Equal(string.Empty, exchangePAMWS.CopyMailToDraft(archived.DOCID, ArchiveServerHost.Alice, Data("ServerName")));
            Assert.Throws<WebException>(() => Download(archived.DOCID));
        }

        /// <summary>
        /// The archive and restore of 006's service (ArchiveAction, RestoreAction): EWS ids are converted by the EWS
        /// stand-in, the archive server works on the same mailbox.
        /// </summary>
        [Fact]
        public void ArchiveAndRestoreThroughTheService()
        {
            InConfiguredDomain("ArchiveAndRestoreThroughTheServiceTest");
        }

        private static string EwsId(string key)
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("EWS:" + key));
        }

        private static void ArchiveAndRestoreThroughTheServiceTest()
        {
            IService service = ServiceFactory.Instance;
            string memo = ArchiveServerHost.HexEntryId(ArchiveServerHost.Alice + "/Inbox/memo.xml");
            string folderId = EwsId(ArchiveServerHost.Alice + "/Inbox"), id = EwsId(ArchiveServerHost.Alice + "/Inbox/memo.xml");

            ArchiveResultEx archived = service.ArchiveEx(ArchiveServerHost.Alice, folderId, id, 3);
            Assert.Equal(0, archived.ErrorCode);
            Assert.Equal("IPM.Note.NorneniaMessage", (string)XElement.Load(MailboxPath(memo)).Attribute("Class"));
            Assert.Equal(-101, service.ArchiveEx(ArchiveServerHost.Alice, null, id, 3).ErrorCode);

            Assert.Contains("0 success", service.Restore(ArchiveServerHost.Alice, folderId, id, null, true).ToLowerInvariant());
            XElement item = XElement.Load(MailboxPath(memo));
            Assert.Equal("IPM.Note", (string)item.Attribute("Class"));
            Assert.Contains("Meeting at ten", (string)item.Element("Body"));
            Assert.Equal(string.Empty, exchangePAMWS.CopyMailToDraft(archived.DOCID, ArchiveServerHost.Alice, Data("ServerName")));
        }

        [Fact]
        public void SettingsLocationsAndSearchPageLookups()
        {
            InConfiguredDomain("SettingsLocationsAndSearchPageLookupsTest");
        }

        private static void SettingsLocationsAndSearchPageLookupsTest()
        {
            XmlDocument config = new XmlDocument();
            config.LoadXml(exchangePAMWS.ReadServerConfiguration());
            Assert.Equal(new[] { "1", "2", "3" }, config.SelectNodes("//Retentions/*/RETCATID").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal(1, exchangePAMWS.HasSelectRetentionRight(1));
            Assert.Equal(0, exchangePAMWS.HasSelectRetentionRight(2));
            Assert.Equal("true", exchangePAMWS.GetAddinSettingForMailboxUser(1, "fulltext search"));
            Assert.Equal("false", exchangePAMWS.GetAddinSettingForMailboxUser(2, "restoring"));
            Assert.Equal(2, exchangePAMWS.GetDefaultRetentionEx(false, ArchiveServerHost.Alice));
            Assert.Equal(1, exchangePAMWS.GetDefaultRetentionCategoryIdFromRegistry());

            XmlDocument locations = new XmlDocument();
            locations.LoadXml(exchangePAMWS.GetLocationServers(-1));
            Assert.Equal(Data("ServerName"), locations.SelectSingleNode("LOCATIONSERVERS/LocationServer/@NAME").Value);
            Assert.Contains(Data("ServerName"), exchangePAMWS.GetAllLocationServers());

            List<ExpMBXFolderInfo> folders = exchangePAMWS.GetMailboxFolders(1);
            ExpMBXFolderInfo inbox = folders.Single(f => f.Name == "Inbox");
            Assert.Equal(-1, inbox.Parent);
            Assert.True(inbox.HasChild);
            Assert.Equal(folders.IndexOf(inbox), folders.Single(f => f.Name == "Projects").Parent);

            List<string> guids = exchangePAMWS.FindDOCGUIDToDOCIDOptimized(new List<long> { 100, 999 });
            Assert.Equal(new[] { ArchiveServerHost.OldDocGuid }, guids);
            using (DataTable info = exchangePAMWS.GetItemsInfo(guids, new List<string> { "DOCSEQID", "LOCKDOCUMENT", "DOCGUID", "EntryID", "D.MBXID" }))
                Assert.Equal(new object[] { "100", "0", ArchiveServerHost.OldDocGuid, "00AB", "1" }, info.Rows.Cast<DataRow>().Single().ItemArray);
        }
    }
}
