using System;
using System.Collections.Generic;
using System.IO;

namespace ExchangeWebServices.Tests
{
    /// <summary>
    /// Hosts stubs/ExchangeServer (EWS/Exchange.asmx) on 127.0.0.1 under stubs/xsp4 over a temporary folder of
    /// mailboxes that the tests fill.
    /// </summary>
    public sealed class EwsHost : IDisposable
    {
        /// <summary>
        /// A unique folder per host, so parallel test classes never share mailboxes.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ews-" + Guid.NewGuid().ToString("N"));
        public readonly string Mailboxes;
        private readonly XspHost _host;

        public EwsHost()
        {
            Mailboxes = Path.Combine(Folder, "mailboxes");
            // Filled before the server starts, since the server receives the mailbox root through
            // EWS_MAILBOXES at start.
            Fill();
            _host = new XspHost("/:" + XspHost.RepositoryPath("stubs/ExchangeServer"), "/EWS/Exchange.asmx",
                new Dictionary<string, string> { { "EWS_MAILBOXES", Mailboxes } });
        }

        public string Url
        {
            get { return _host.Url + "/EWS/Exchange.asmx"; }
        }

        /// <summary>Two mailboxes and a public folder in the stand-in's folder format.</summary>
        private void Fill()
        {
            string alice = Path.Combine(Mailboxes, "alice@contoso.test");
            // Nested folders give the folder-tree tests depth: Inbox/Projects/Alpha beside
            // Inbox/Archive.
            Directory.CreateDirectory(Path.Combine(alice, "Inbox", "Projects", "Alpha"));
            Directory.CreateDirectory(Path.Combine(alice, "Inbox", "Archive"));
            Directory.CreateDirectory(Path.Combine(alice, "Drafts"));
            Directory.CreateDirectory(Path.Combine(Mailboxes, "bob@contoso.test", "Inbox"));
            Directory.CreateDirectory(Path.Combine(Mailboxes, "Public Folders", "Team"));
            // Item XML in the folder format. The body is HTML escaped inside the XML, named
            // properties are given by Name, and tagged ones by hex Tag with base64 binary values.
            File.WriteAllText(Path.Combine(alice, "Inbox", "shortcut.xml"),
                "<Item Class='IPM.Note.NorneniaMessage'><Subject>Quarterly report</Subject><From Name='Bob' Address='bob@contoso.test'/>" +
                "<To Name='Alice' Address='alice@contoso.test'/><Sent>2024-01-31T10:00:00Z</Sent><Body Type='HTML'>&lt;p&gt;Figures&lt;/p&gt;</Body>" +
                "<Category>Finance</Category><Property Name='DOCID' Type='String'>DOC-0001</Property><Property Name='NorneniaSaveType' Type='Integer'>2</Property>" +
                "<Property Tag='0x300B' Type='Binary'>AQIDBA==</Property></Item>");
            // Of class IPM.Note and without a DOCID, unlike shortcut.xml in the same folder.
            File.WriteAllText(Path.Combine(alice, "Inbox", "other.xml"),
                "<Item Class='IPM.Note'><Subject>Lunch</Subject><From Address='carol@contoso.test'/><Property Tag='0x300B' Type='Binary'>BQYHCA==</Property></Item>");
            File.WriteAllText(Path.Combine(Mailboxes, "Public Folders", "Team", "post.xml"),
                "<Item Class='IPM.Post.NorneniaMessage'><Subject>Team news</Subject><Property Name='DOCID' Type='String'>DOC-0002</Property></Item>");
        }

        public string StorePath(params string[] parts)
        {
            return System.IO.Path.Combine(Mailboxes, System.IO.Path.Combine(parts));
        }

        public void Dispose()
        {
            _host.Dispose();
            // Deletion is best effort, and an IOException while deleting is ignored so that
            // Dispose never fails.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
