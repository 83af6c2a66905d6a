using System;
using System.IO;
using System.Linq;
using exchangeNORNENIA.Extensions;
using Xunit;

namespace EvleTo.Tests
{
    /// <summary>
    /// The direct-archive configuration jobs through the published remoting object, on mailboxes of
    /// the store stand-in that the tests create.
    /// </summary>
    public class DirectArchiveConfigTests : IClassFixture<EvleToHost>
    {
        /// <summary>
        /// Mailbox URL as the configuration object builds it, with the server and alias under
        /// /exchange.
        /// </summary>
        private const string Jdoe = "http://exsrv/exchange/jdoe";
        private readonly EvleToHost _host;
        private readonly IDirectArchiveConfig _da;

        public DirectArchiveConfigTests(EvleToHost host)
        {
            _host = host;
            // The host is shared by every test in the class through the fixture, so each test
            // registers on its own folder or mailbox.
            _da = host.DAConfig;
            // Each mailbox is a directory under the store root, named by its alias, and each
            // folder is a subdirectory. Creating them again for every test instance is harmless,
            // since CreateDirectory leaves an existing directory as it is.
            foreach (string folder in new[] { "Archive", "Calendar", "Contacts", "Deleted Items", "Drafts", "Inbox", "Projects", "Sent Items", "Tasks" })
                Directory.CreateDirectory(Path.Combine(host.Store, "jdoe", folder));
            foreach (string folder in new[] { "Inbox", "Projects" })
                Directory.CreateDirectory(Path.Combine(host.Store, "asmith", folder));
            // Points this test process at the same store root that the host received through its
            // .config, before the ADODB calls below.
            Environment.SetEnvironmentVariable("EXOLEDB_STORE_ROOT", host.Store);
        }

        [Fact]
        public void GetMailboxFolders_ListsTheFoldersOfTheMailbox()
        {
            // Folders come back ordered by name, with spaces escaped as %20, each prefixed by the
            // mailbox URL.
            Assert.Equal(new[] { "Archive", "Calendar", "Contacts", "Deleted%20Items", "Drafts", "Inbox", "Projects", "Sent%20Items", "Tasks" }.Select(f => Jdoe + "/" + f),
                _da.GetMailboxFolders("exsrv", "jdoe", "jdoe@corp.example").Cast<string>());
        }

        [Fact]
        public void FindInboxFolder_GivesTheInboxOfTheMailbox()
        {
            Assert.Equal(Jdoe + "/Inbox", _da.FindInboxFolder("exsrv", "jdoe", "jdoe@corp.example"));
        }

        [Fact]
        public void FindUserFolders_LeavesOutTheSpecialFolders()
        {
            // The special folders are left out, so only Archive and Projects remain, in name
            // order.
            Assert.Equal(new[] { Jdoe + "/Archive", Jdoe + "/Projects" }, _da.FindUserFolders("exsrv", "jdoe", "jdoe@corp.example").Cast<string>());
        }

        [Fact]
        public void RegisterDirectArchive_WritesTheSinkRegistrationThatGetAllRegistrationsLists()
        {
            // The folder URL ends in a slash here, yet the registration lands at
            // Projects/EPDirectArchive without a double slash.
            Assert.True(_da.RegisterDirectArchive("exsrv", "jdoe", "jdoe@corp.example", 7, Jdoe + "/Projects/"), _da.LastError);

            Assert.Contains(Jdoe + "/Projects/EPDirectArchive", _da.GetAllRegistrations("exsrv", "jdoe", "jdoe@corp.example").Cast<string>());
            ADODB.Connection conn = new ADODB.Connection();
            conn.Open(Jdoe, null, null, 0);
            ADODB.Record reg = new ADODB.Record();
            reg.Open(Jdoe + "/Projects/EPDirectArchive", conn, ADODB.ConnectModeEnum.adModeRead, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenSource, null, null);
            // The registration item carries the sink class plus the mailbox id and alias that were
            // passed to RegisterDirectArchive.
            Assert.Equal("EPEventSink.ManagedEventSink", reg.Fields["http://schemas.microsoft.com/exchange/events/SinkClass"].Value);
            Assert.Equal(7, reg.Fields["http://www.lormezo.com/NorneniaExchange/MailboxID"].Value);
            Assert.Equal("jdoe", reg.Fields["http://www.lormezo.com/NorneniaExchange/MailboxAlias"].Value);
        }

        [Fact]
        public void UnregisterDirectArchive_RemovesTheFoldersRegistration()
        {
            // Archive here and Projects in the other test keep the two registrations distinct,
            // even though both live in the shared jdoe mailbox.
            Assert.True(_da.RegisterDirectArchive("exsrv", "jdoe", "jdoe@corp.example", 7, Jdoe + "/Archive"), _da.LastError);

            Assert.True(_da.UnregisterDirectArchive(Jdoe + "/Archive"), _da.LastError);

            Assert.DoesNotContain(Jdoe + "/Archive/EPDirectArchive", _da.GetAllRegistrations("exsrv", "jdoe", "jdoe@corp.example").Cast<string>());
        }

        [Fact]
        public void DeleteAllRegistrations_RemovesEveryRegistrationOfTheMailbox()
        {
            // A separate mailbox, so deleting every registration cannot remove the ones that the
            // jdoe tests check.
            const string asmith = "http://exsrv/exchange/asmith";
            Assert.True(_da.RegisterDirectArchive("exsrv", "asmith", "asmith@corp.example", 8, asmith + "/Inbox"), _da.LastError);
            Assert.True(_da.RegisterDirectArchive("exsrv", "asmith", "asmith@corp.example", 8, asmith + "/Projects"), _da.LastError);
            Assert.Equal(2, _da.GetAllRegistrations("exsrv", "asmith", "asmith@corp.example").Count);

            Assert.True(_da.DeleteAllRegistrations("exsrv", "asmith", "asmith@corp.example"), _da.LastError);

            Assert.Empty(_da.GetAllRegistrations("exsrv", "asmith", "asmith@corp.example"));
        }

        [Fact]
        public void DeleteAllRegistrations_LeavesTheUsersFolderAndItemNamedEPDirectArchive()
        {
            // A folder and an item named EPDirectArchive that are not registrations.
            // DeleteAllRegistrations must tell them apart from the real registration, not match on
            // the name alone.
            const string cmiller = "http://exsrv/exchange/cmiller";
            foreach (string folder in new[] { "Inbox", "Projects", "EPDirectArchive" })
                Directory.CreateDirectory(Path.Combine(_host.Store, "cmiller", folder));
            ADODB.Connection conn = new ADODB.Connection();
            conn.Open(cmiller, null, null, 0);
            foreach (string url in new[] { cmiller + "/Projects/EPDirectArchive", cmiller + "/EPDirectArchive/note.eml" })
            {
                ADODB.Record item = new ADODB.Record();
                item.Open(url, conn, ADODB.ConnectModeEnum.adModeReadWrite, ADODB.RecordCreateOptionsEnum.adCreateOverwrite, ADODB.RecordOpenOptionsEnum.adOpenSource, null, null);
                item.Fields["DAV:contentclass"].Value = "urn:content-class:message";
                item.Fields.Update();
                item.Close();
            }
            Assert.True(_da.RegisterDirectArchive("exsrv", "cmiller", "cmiller@corp.example", 9, cmiller + "/Inbox"), _da.LastError);

            Assert.True(_da.DeleteAllRegistrations("exsrv", "cmiller", "cmiller@corp.example"), _da.LastError);

            // The store keeps items as files and folders as directories.
            Assert.True(File.Exists(Path.Combine(_host.Store, "cmiller", "Projects", "EPDirectArchive")));
            Assert.True(File.Exists(Path.Combine(_host.Store, "cmiller", "EPDirectArchive", "note.eml")));
            Assert.Empty(_da.GetAllRegistrations("exsrv", "cmiller", "cmiller@corp.example"));
        }

        [Fact]
        public void Failures_GiveNullOrFalseAndTheReasonInLastError()
        {
            // An unknown mailbox gives null, not an empty list, and LastError names the address.
            Assert.Null(_da.GetMailboxFolders("exsrv", "nobody", "nobody@corp.example"));
            Assert.Contains("nobody@corp.example", _da.LastError);

            // Tasks has no registration, so unregistering fails and LastError names the missing
            // item.
            Assert.False(_da.UnregisterDirectArchive(Jdoe + "/Tasks"));
            Assert.Contains("Tasks/EPDirectArchive", _da.LastError);
        }
    }
}
