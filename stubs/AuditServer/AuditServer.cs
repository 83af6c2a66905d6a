// Stand-in for the auditing server, which is not in this repository: publishes INorneniaLog over
// .NET remoting at tcp://127.0.0.1:<port>/NorneniaLog and appends each entry to a text file.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using Brabefen.Auditing;

namespace AuditServer
{
    public class NorneniaLog : MarshalByRefObject, INorneniaLog
    {
        internal static string FileName;
        private static readonly object _fileLock = new object();

        public override object InitializeLifetimeService() { return null; }

        /// <summary>
        /// One tab-separated line per entry: time, level, category, user, computer, message,
        /// method, data (line breaks in values are written as spaces).
        /// </summary>
        private void Append(string level, LogContext context, object message, string method, object data)
        {
            string[] fields = { DateTime.Now.ToString("s"), level, context.Category, context.User, context.Computer,
                Convert.ToString(message), method, Convert.ToString(data) };
            for (int i = 0; i < fields.Length; i++)
                fields[i] = (fields[i] ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            lock (_fileLock)
                File.AppendAllText(FileName, string.Join("\t", fields) + Environment.NewLine);
        }

        public void Debug(LogContext context, object message) { Append("DEBUG", context, message, null, null); }
        public void Debug(LogContext context, object message, string method) { Append("DEBUG", context, message, method, null); }
        public void Debug(LogContext context, object message, string method, object data) { Append("DEBUG", context, message, method, data); }
        public void Info(LogContext context, object message) { Append("INFO", context, message, null, null); }
        public void Info(LogContext context, object message, string method) { Append("INFO", context, message, method, null); }
        public void Info(LogContext context, object message, string method, object data) { Append("INFO", context, message, method, data); }
        public void Warn(LogContext context, object message) { Append("WARN", context, message, null, null); }
        public void Warn(LogContext context, object message, string method) { Append("WARN", context, message, method, null); }
        public void Warn(LogContext context, object message, string method, object data) { Append("WARN", context, message, method, data); }
        public void Error(LogContext context, object message) { Append("ERROR", context, message, null, null); }
        public void Error(LogContext context, object message, string method) { Append("ERROR", context, message, method, null); }
        public void Error(LogContext context, object message, string method, object data) { Append("ERROR", context, message, method, data); }
        public void Fatal(LogContext context, object message) { Append("FATAL", context, message, null, null); }
        public void Fatal(LogContext context, object message, string method) { Append("FATAL", context, message, method, null); }
        public void Fatal(LogContext context, object message, string method, object data) { Append("FATAL", context, message, method, data); }
    }

    public static class Program
    {
        /// <summary>
        /// Usage: AuditServer.exe PORT LOGFILE. Runs until the process is ended.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: AuditServer.exe PORT LOGFILE");
                return 2;
            }
            NorneniaLog.FileName = Path.GetFullPath(args[1]);
            IDictionary props = new Hashtable();
            props["port"] = int.Parse(args[0]);
            props["bindTo"] = "127.0.0.1";
            ChannelServices.RegisterChannel(new TcpServerChannel(props, null), false);
            RemotingServices.Marshal(new NorneniaLog(), "NorneniaLog", typeof(INorneniaLog));
            Console.WriteLine("AuditServer listening on tcp://127.0.0.1:" + args[0] + "/NorneniaLog, writing " + NorneniaLog.FileName);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
