using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace EPEventSink.Tests
{
    /// <summary>
    /// A mailbox of the store stand-in whose Inbox is registered for direct archiving, and the
    /// direct-archive stand-in the sink sends to, pointed at by the registry values the sink reads.
    /// </summary>
    public sealed class DirectArchiveFixture : IDisposable
    {
        public readonly ArchiveHost Archive = new ArchiveHost();
        public readonly string Store = Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N"));
        public const string Inbox = "file://./backofficestorage/corp.example/MBX/jdoe/Inbox";

        public DirectArchiveFixture()
        {
            // The store root gets the mailbox's Inbox folder before any item is saved into it.
            Directory.CreateDirectory(Path.Combine(Store, "jdoe", "Inbox"));
            // The variable applies to the whole test process.
            Environment.SetEnvironmentVariable("EXOLEDB_STORE_ROOT", Store);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Brabefen\exchangeNORNENIA"))
            {
                // The sink reads these values. The host and port point it at the archive host, and
                // body 1 with HTML 0 come back as "True" and "False" in each request.
                key.SetValue("exchangeNORNENIAServer", "127.0.0.1:" + Archive.Port);
                key.SetValue("DAWebServiceProtocol", "http://");
                key.SetValue("DirectArchiveSaveBody", 1);
                key.SetValue("DirectArchiveSaveHTML", 0);
            }
            // The folder is registered as the Exchange service (003) does it.
            EvleTo.DARegistration registration = new EvleTo.DARegistration();
            // Mailbox id 7 and this folder URL reappear as fields of every request sent for the
            // folder.
            if (!registration.RegisterDirectArchiveForFolder("exsrv", "jdoe", "jdoe@corp.example", 7, "http://exsrv/exchange/jdoe/Inbox"))
                throw new InvalidOperationException(registration.LastError);
        }

        /// <summary>Saves an item into the Inbox, which raises the store's OnSave event; gives its entry id.</summary>
        public string SaveItem(string name, string messageClass, string docId = null)
        {
            ADODB.Connection conn = new ADODB.Connection();
            conn.Provider = "ExOLEDB.DataSource";
            conn.Open(Inbox, null, null, 0);
            ADODB.Record item = new ADODB.Record();
            item.Open(Inbox + "/" + name, conn, ADODB.ConnectModeEnum.adModeReadWrite, ADODB.RecordCreateOptionsEnum.adCreateOverwrite, ADODB.RecordOpenOptionsEnum.adOpenSource, null, null);
            item.Fields["DAV:contentclass"].Value = "urn:content-class:message";
            item.Fields["http://schemas.microsoft.com/exchange/outlookmessageclass"].Value = messageClass;
            // A DOCID marks an item as a shortcut, which the sink skips; ordinary notes leave it
            // null.
            item.Fields["http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/DOCID"].Value = docId;
            item.Fields.Update();
            // The entry id's bytes as uppercase hex end the item URL in the request, so the
            // request line can be found by it.
            string entryId = string.Concat(((byte[])item.Fields["http://schemas.microsoft.com/mapi/proptag/x0FFF0102"].Value).Select(b => b.ToString("X2")));
            item.Close();
            return entryId;
        }

        /// <summary>The request the archive received for the entry id, waiting for the sink's thread.</summary>
        public string[] WaitForRequest(string entryId)
        {
            // The sink sends from its own thread, so this polls for up to 100 × 200 ms, about 20
            // seconds, then gives null.
            for (int i = 0; i < 100; i++)
            {
                string line = Archive.Requests.FirstOrDefault(l => l.Contains(entryId));
                if (line != null) return line.Split('\t');
                Thread.Sleep(200);
            }
            return null;
        }

        public void Dispose()
        {
            Archive.Dispose();
            Directory.Delete(Store, true);
        }
    }

    /// <summary>
    /// Both tests share one fixture, registration and archive log, so requests are told apart only
    /// by entry id.
    /// </summary>
    public class ManagedEventSinkTests : IClassFixture<DirectArchiveFixture>
    {
        private readonly DirectArchiveFixture _f;

        public ManagedEventSinkTests(DirectArchiveFixture f)
        {
            _f = f;
        }

        [Fact]
        public void OnSave_SendsNoteSavedInRegisteredFolderToDirectArchive()
        {
            string entryId = _f.SaveItem("Hello.EML", "IPM.Note");

            string[] request = _f.WaitForRequest(entryId);

            // The first field is left out of the comparison.
            Assert.NotNull(request);
            // action, mailbox id, item URL, other parameters, archive method, body, HTML, user
            Assert.Equal(new[] { "0", "7", "http://exsrv/exchange/jdoe/Inbox/" + entryId, "", "0", "True", "False", "jdoe" }, request.Skip(1));
        }

        [Fact]
        public void OnSave_SkipsOtherMessageClassesAndShortcuts()
        {
            string appointment = _f.SaveItem("Meeting.EML", "IPM.Appointment");
            string shortcut = _f.SaveItem("Shortcut.EML", "IPM.Note", "4711");
            string pamMessage = _f.SaveItem("Archived.EML", "IPM.Note.PamMessage");
            string post = _f.SaveItem("Post.EML", "IPM.Post");

            // Post is saved last, so once its request has arrived, and a second more has passed,
            // the skipped items have had time to be sent.
            Assert.NotNull(_f.WaitForRequest(post));
            Thread.Sleep(1000);
            Assert.DoesNotContain(_f.Archive.Requests, l => l.Contains(appointment) || l.Contains(shortcut) || l.Contains(pamMessage));
        }
    }
}
