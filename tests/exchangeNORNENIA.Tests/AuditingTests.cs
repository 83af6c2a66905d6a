using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Brabefen.Auditing;
using exchangeNORNENIA.Auditing;
using Xunit;

namespace exchangeNORNENIA.Tests
{
    public class AuditingTests : IDisposable
    {
        private readonly Process _server;
        private readonly string _file = Path.GetTempFileName();
        private readonly int _port;

        public AuditingTests()
        {
            // Same free-port step as XspHost.FreePort: the port is released so AuditServer can
            // bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            _port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AuditServer.exe");
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + _port + " \"" + _file + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, so nothing is logged before it
            // listens.
            Assert.StartsWith("AuditServer listening", _server.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
            File.Delete(_file);
        }

        private string[] Entries(int count)
        {
            // Polls up to 50 × 100 ms (5 s) for the server to append lines. It then returns
            // whatever is there, so a short file fails the length assert instead of hanging.
            for (int i = 0; i < 50 && File.ReadAllLines(_file).Length < count; i++)
                Thread.Sleep(100);
            return File.ReadAllLines(_file);
        }

        [Fact]
        public void LogAndRecordsReachTheAuditServer()
        {
            Log.Init(new LogSettings("127.0.0.1", _port, true));
            Assert.True(Log.Enabled);
            Log.Write(LogLevel.Warn, "Email Archive.Test", "alice", "disk almost full", "Check", null);

            LogRecord record = LogRecord.Create("bob", LogCategory.Archive_Archived, MethodBase.GetCurrentMethod());
            LogRecord.AddData(record, "Mailbox Name", "bob@example.org");
            LogRecord.Commit(record, "archived 3 items");

            LogRecord failed = LogRecord.Create("bob", LogCategory.Restore_Restored, MethodBase.GetCurrentMethod());
            LogRecord.SetError(failed, "restore failed", new IOException("no space"));
            Assert.True(LogRecord.HasErrors(failed));
            LogRecord.Commit(failed, "restored");

            string[] lines = Entries(3);
            Assert.Equal(3, lines.Length);
            string[] warn = lines[0].Split('\t');
            // Lines are tab-separated. Field 0 is not checked; fields 1 to 6 must match in this
            // order, with the machine name as field 4.
            Assert.Equal(new[] { "WARN", "Email Archive.Test", "alice", Environment.MachineName, "disk almost full", "Check" }, new[] { warn[1], warn[2], warn[3], warn[4], warn[5], warn[6] });
            string[] info = lines[1].Split('\t');
            Assert.Equal("INFO", info[1]);
            Assert.Equal("Email Archive.Archive.Archived", info[2]);
            Assert.Equal("archived 3 items", info[5]);
            // The method is recorded as class name and method name, taken from MethodBase.
            Assert.Equal("AuditingTests.LogAndRecordsReachTheAuditServer", info[6]);
            // A data key with a space becomes an element name with an underscore: "Mailbox Name" →
            // Mailbox_Name.
            Assert.Equal("<AuditingInfo><Mailbox_Name>bob@example.org</Mailbox_Name></AuditingInfo>", info[7]);
            string[] error = lines[2].Split('\t');
            Assert.Equal("ERROR", error[1]);
            // The message is the SetError text and the exception message joined by one space.
            Assert.Equal("restore failed no space", error[5]);

            // With the last setting false, Create returns null, so callers must handle a null
            // record.
            Log.Init(new LogSettings("127.0.0.1", _port, false));
            Assert.Null(LogRecord.Create("bob", LogCategory.Search, MethodBase.GetCurrentMethod()));
        }
    }
}
