using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using ArchiveServer.Tests;
using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;
using exchangeNorneniaOwaNetMvc.Models;
using Xunit;
using exchangePAMWS = exchangeNorneniaOwaNetMvc.Models.WebServices.exchangePAMWS;

namespace exchangeNorneniaOwaNetMvc.Tests
{
    /// <summary>
    /// 006's archive jobs as its pages run them (ServiceFactory's service over the exchangePAMWS facade and the
    /// exchangeNORNENIAService proxy, MessageRetrieval's download), against the archive-server and EWS stand-ins.
    /// Calls that convert OWA ids need a web request: ServiceBase.Delete's call of the facade is made as it makes it.
    /// </summary>
    public class ArchiveServiceTests : IClassFixture<ArchiveServerHost>
    {
        private readonly ArchiveServerHost _host;

        public ArchiveServiceTests(ArchiveServerHost host)
        {
            _host = host;
        }

        /// <summary>
        /// Runs the static method(mailboxes) of this class in an application domain whose configuration, like the
        /// add-ons' web.config, names this archive server and the EWS stand-in (the add-ons read it once per domain).
        /// </summary>
        private void InConfiguredDomain(string method, string settings = "")
        {
            string config = Path.Combine(_host.Folder, method + ".config");
            File.WriteAllText(config, "<configuration><appSettings><add key='exchangeNorneniaOwaNet.exchangePAMWS.exchangeNORNENIAService' value='" + _host.Url + "' />" +
                "<add key='EXCHANGEWS' value='http://" + _host.ServerName + "/exchange/EWS/Exchange.asmx' />" + settings + "</appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain(method, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                string failure = ((Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName)).Run(method, _host.Mailboxes);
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
            public string Run(string method, string mailboxes)
            {
                try
                {
                    typeof(ArchiveServiceTests).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { mailboxes });
                    return null;
                }
                catch (TargetInvocationException ex)
                {
                    return ex.InnerException.ToString();
                }
            }
        }

        private static string EwsId(string key)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes("EWS:" + key));
        }

        [Fact]
        public void ArchiveSearchDownloadOpenRestoreAndDelete()
        {
            InConfiguredDomain("ArchiveJob", "<add key='USESIMPLEDOWNLOAD' value='1' />");
        }

        private static void ArchiveJob(string mailboxes)
        {
            IService service = ServiceFactory.Instance;
            const string alice = ArchiveServerHost.Alice;
            string inbox = EwsId(alice + "/Inbox"), report = EwsId(alice + "/Inbox/report.xml"), memo = EwsId(alice + "/Inbox/memo.xml");
            string reportFile = Path.Combine(mailboxes, alice, "Inbox", "report.xml"), msg = Path.Combine(Path.GetDirectoryName(mailboxes), "report.msg");
            Assert.Equal(1, service.ResolveUser(alice).MBXID);
            Assert.Null(service.ResolveUser("nobody@contoso.test"));

            ArchiveResultEx archived = service.ArchiveEx(alice, inbox, report, 2);
            Assert.Equal(0, archived.ErrorCode);
            XElement shortcut = XElement.Load(reportFile);
            Assert.Equal("IPM.Note.NorneniaMessage", (string)shortcut.Attribute("Class"));
            Assert.Equal(archived.DOCID, shortcut.Elements("Property").Single(p => (string)p.Attribute("Name") == "DOCID").Value);
            Assert.Empty(shortcut.Elements("Attachment"));
            Assert.Equal(-101, service.ArchiveEx(alice, null, memo, 3).ErrorCode);
            string memoDoc = service.ArchiveEx(alice, inbox, memo, 3).DOCID;

            // The search page reads the hit's attributes by position (FTSearchResults, SearchController).
            XmlDocument hits = new XmlDocument();
            hits.LoadXml(service.FulltextSearch(1, "quarterly figures", string.Empty, 1000));
            XmlAttributeCollection hit = hits.SelectNodes("results/item").Cast<XmlNode>().Single().Attributes;
            Assert.Equal(new[] { archived.DOCID, "Quarterly report", "20240131100100" }, new[] { hit[7].Value, hit[11].Value, hit[4].Value });

            // Opening a search hit copies it to Drafts on the location's archive server; its OWA id needs a web request.
            service.GetOwaId(alice, archived.DOCID);
            XElement draft = XElement.Load(Directory.GetFiles(Path.Combine(mailboxes, alice, "Drafts")).Single());
            Assert.Equal("figures.txt", (string)draft.Element("Attachment").Attribute("Name"));

            Assert.Contains("0 success", service.Restore(alice, inbox, report, null, false).ToLowerInvariant());
            XElement item = XElement.Load(reportFile);
            Assert.Equal("IPM.Note", (string)item.Attribute("Class"));
            Assert.Equal("revenue 42", Encoding.UTF8.GetString(Convert.FromBase64String(item.Element("Attachment").Value)));

            // As ServiceBase.Delete sends it (after reading the DOCID through OWA ids), with MBXID 2: the user is CurrentUser.
            Assert.Contains("0 success", exchangePAMWS.DeleteFromArchive(new DeleteInfo { CurrentUser = alice, DOCID = memoDoc, MBXID = 2, DeleteFromArchive = true }).ToLowerInvariant());
            Assert.False(File.Exists(Path.Combine(mailboxes, alice, "Inbox", "memo.xml")));
            // The memo's document has left the archive: each caller gets its error.
            Assert.DoesNotContain("0 success", service.Restore(alice, 1, ArchiveServerHost.HexEntryId(alice + "/Inbox"), memoDoc, string.Empty, true).ToLowerInvariant());

            // Last, in a web request (from here on this domain reads the web's configuration, which the SOAP calls
            // can't): the downloads, in the two-step form with DOCVERSION and MESSAGETYPE, and (USESIMPLEDOWNLOAD) in
            // the older PARAM form.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            MessageRetrieval retrieval = new MessageRetrieval(alice);
            Assert.True(retrieval.DownloadArchivedMail(archived.DOCID, 1, 0, msg, "MSG"));
            Assert.Equal(new byte[] { 0xD0, 0xCF }, File.ReadAllBytes(msg).Take(2).ToArray());
            Assert.True(retrieval.GetFileFromArchive(archived.DOCID, 1, msg));
            Assert.False(retrieval.DownloadArchivedMail(memoDoc, 1, 0, msg, "MSG") || retrieval.GetFileFromArchive(memoDoc, 1, msg));
        }

        [Fact]
        public void OpeningASearchHitFindsTheArchiveServerThroughTheAlternativeServiceWhenThePrimaryFails()
        {
            // Nothing listens on port 1 of this machine.
            InConfiguredDomain("FailoverJob", "<add key='exchangeNorneniaOwaNet.exchangePAMWS.exchangeNORNENIAService' value='http://127.0.0.1:1/exchangePAMWS/exchangePAMWS.asmx' />" +
                "<add key='ALTERNATIVEWEBSERVICE' value='" + _host.Url + "' />");
        }

        private static void FailoverJob(string mailboxes)
        {
            string store = Path.Combine(Path.GetDirectoryName(mailboxes), "store"), doc = Guid.NewGuid().ToString().ToUpper();
            string drafts = Directory.CreateDirectory(Path.Combine(mailboxes, "bob@contoso.test", "Drafts")).FullName;
            File.WriteAllText(Path.Combine(store, doc + ".xml"), "<Document DOCSEQID='200' DOCVERSION='1' MBXID='2' MSGCLASS='IPM.Note' DOCGUID='" + doc + "' SUBJECT='Memo' />");
            using (MsgKit.Email memo = new MsgKit.Email(new MsgKit.Sender("carol@contoso.test", "Carol"), "Memo"))
                memo.Save(Path.Combine(store, doc + ".msg"));

            ServiceFactory.Instance.GetOwaId("bob@contoso.test", doc);
            Assert.Equal("Memo", XElement.Load(Directory.GetFiles(drafts).Single()).Element("Subject").Value);
        }

        [Fact]
        public void SettingsLocationsAndSearchPageLookupsAndRestoreToFolder()
        {
            InConfiguredDomain("LookupsJob");
        }

        private static void LookupsJob(string mailboxes)
        {
            IService service = ServiceFactory.Instance;
            Assert.Equal(new[] { "1 Default", "2 Short term", "3 Permanent" }, service.GetRetentionCategories().Select(c => c.RetCatId + " " + c.Name));
            Assert.Equal(new[] { true, false }, new[] { service.HasSelectRetentionPermission(1), service.HasSelectRetentionPermission(2) });
            Assert.Equal(new[] { true, false }, new[] { service.HasFulltextSearchPermission(ArchiveServerHost.Alice), service.HasRestorePermission("bob@contoso.test") });
            Assert.Equal(2, service.GetDefaultRetentionEx(false, ArchiveServerHost.Alice));
            // The basic fill reads the item's own properties, without the archive's.
            MailProps basic = service.FillBasicMailProps(ArchiveServerHost.Alice, EwsId(ArchiveServerHost.Alice + "/Inbox/report.xml"), false, "http", "localhost", true);
            Assert.Equal(new[] { "Quarterly report", "Bob" }, new[] { basic.Subject, basic.Sender.Name });
            Assert.Equal(1, service.GetDefaultRetentionIdFromRegistry());
            XmlDocument locations = new XmlDocument();
            locations.LoadXml(service.GetAllLocationServers());
            Assert.Equal(new Uri(Config.GetInstance.PrimaryWebService).Authority, locations.SelectSingleNode("LOCATIONSERVERS/LocationServer/@NAME").Value);

            List<ExpMBXFolderInfo> folders = service.GetMailboxFolders(1);
            ExpMBXFolderInfo inbox = folders.Single(f => f.Name == "Inbox");
            Assert.Equal(-1, inbox.Parent);
            Assert.True(inbox.HasChild);
            Assert.Equal(folders.IndexOf(inbox), folders.Single(f => f.Name == "Projects").Parent);

            List<string> guids = service.FindDOCGUIDToDOCIDOptimized(new List<long> { 100, 999 });
            Assert.Equal(new[] { ArchiveServerHost.OldDocGuid }, guids);
            using (DataTable info = service.GetItemsInfo(guids, new List<string> { "DOCSEQID", "LOCKDOCUMENT", "DOCGUID", "EntryID", "D.MBXID" }))
                Assert.Equal(new object[] { "100", "0", ArchiveServerHost.OldDocGuid, "00AB", "1" }, info.Rows.Cast<DataRow>().Single().ItemArray);

            // The search page's restore into a chosen folder, by DOCSEQID; it takes the document out of the archive.
            Assert.Contains("0 success", service.RestoreTo(1, inbox.EntryID, 100, true).ToLowerInvariant());
            Assert.Single(Directory.GetFiles(Path.Combine(mailboxes, ArchiveServerHost.Alice, "Inbox")), f => XElement.Load(f).Element("Subject").Value == "Old invoice");
            Assert.Empty(service.FindDOCGUIDToDOCIDOptimized(new List<long> { 100 }));
        }
    }
}
