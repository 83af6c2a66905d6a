using System;
using System.Collections.Generic;
using System.IO;

namespace EPEventSink.Tests
{
    /// <summary>
    /// Hosts stubs/ArchiveServer/exchangeNORNENIADirectArchiveWS on 127.0.0.1 under stubs/xsp4, its requests
    /// recorded in a temporary archive store.
    /// </summary>
    public sealed class ArchiveHost : IDisposable
    {
        /// <summary>
        /// Each host has its own folder, so hosts never share a request log.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "da-" + Guid.NewGuid().ToString("N"));
        private readonly XspHost _host;

        public ArchiveHost()
        {
            Directory.CreateDirectory(Folder);
            // ARCHIVE_STORE tells the hosted service where to write DirectArchive.log, which
            // Requests reads.
            _host = new XspHost("/exchangeNORNENIADirectArchiveWS:" + XspHost.RepositoryPath("stubs/ArchiveServer/exchangeNORNENIADirectArchiveWS"),
                "/exchangeNORNENIADirectArchiveWS/DirectArchive.asmx", new Dictionary<string, string> { { "ARCHIVE_STORE", Folder } });
        }

        public int Port
        {
            get { return _host.Port; }
        }

        /// <summary>The requests HandleMsg received, one tab-separated line each.</summary>
        public string[] Requests
        {
            get
            {
                string log = Path.Combine(Folder, "DirectArchive.log");
                // No log exists before the first request.
                return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
            }
        }

        public void Dispose()
        {
            _host.Dispose();
            // The host is stopped first, since it writes into the folder being deleted.
            Directory.Delete(Folder, true);
        }
    }
}
