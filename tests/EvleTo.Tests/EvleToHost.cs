using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using exchangeNORNENIA.Extensions;

namespace EvleTo.Tests
{
    /// <summary>
    /// EvleTo.exe started as its README says, with its .config (a free port, tcp) next to it in a
    /// temporary folder, over a store folder tree that the tests create.
    /// </summary>
    public sealed class EvleToHost : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "evleto-" + Guid.NewGuid().ToString("N"));
        public readonly string Store;
        public readonly int Port;
        public readonly Process Process;
        public readonly StringWriter Output = new StringWriter();

        public EvleToHost() : this(null)
        {
        }

        /// <summary>With the directory stand-in's data file (ACTIVE_DIRECTORY_DATA) holding the given XML.</summary>
        internal EvleToHost(string directory)
        {
            Store = Path.Combine(Folder, "store");
            Directory.CreateDirectory(Store);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                if (file.EndsWith(".dll") || file.EndsWith(".exe")) File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            File.WriteAllText(Path.Combine(Folder, "EvleTo.exe.config"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvleTo.exe.config"))
                .Replace("\"serverPort\" value=\"9185\"", "\"serverPort\" value=\"" + Port + "\"")
                .Replace("\"ExOLEDBStoreRoot\" value=\"\"", "\"ExOLEDBStoreRoot\" value=\"" + Store + "\""));

            ProcessStartInfo info = new ProcessStartInfo("mono", "EvleTo.exe") { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (directory != null)
            {
                File.WriteAllText(Path.Combine(Folder, "directory.xml"), directory);
                info.EnvironmentVariables["ACTIVE_DIRECTORY_DATA"] = Path.Combine(Folder, "directory.xml");
            }
            Process = Process.Start(info);
            Process.OutputDataReceived += (s, e) => { lock (Output) Output.WriteLine(e.Data); };
            Process.BeginOutputReadLine();
            for (int i = 0; !Output.ToString().Contains("server published on port " + Port); i++)
            {
                if (i == 200) throw new TimeoutException("EvleTo did not start: " + Output);
                Thread.Sleep(100);
            }

            lock (typeof(EvleToHost))
            {
                if (ChannelServices.GetChannel("tcp") == null) ChannelServices.RegisterChannel(new TcpClientChannel(), false);
            }
        }

        public T Get<T>(string uri)
        {
            return (T)Activator.GetObject(typeof(T), "tcp://127.0.0.1:" + Port + "/" + uri);
        }

        public IDirectArchiveConfig DAConfig
        {
            get { return Get<IDirectArchiveConfig>("exchangeNORNENIAExchangeSv_DAConfig"); }
        }

        /// <summary>Stops the host the way its README says: a line on its standard input.</summary>
        public bool Stop()
        {
            Process.StandardInput.WriteLine();
            if (!Process.WaitForExit(20000)) return false;
            // Only the wait without a timeout also waits for the last lines of the read output.
            Process.WaitForExit();
            return true;
        }

        public void Dispose()
        {
            if (!Process.HasExited && !Stop()) Process.Kill();
            Directory.Delete(Folder, true);
        }
    }
}
