using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Runs web applications for a test the way the README starts them: stubs/xsp4/xsp4 on 127.0.0.1 and a free port,
/// with the environment given; waits until <c>probe</c> answers and stops the server on Dispose.
/// </summary>
public sealed class XspHost : IDisposable
{
	public readonly int Port = FreePort();
	private readonly Process _server;

	/// <param name="applications">xsp4's <c>--applications</c>: <c>/vpath:folder,...</c></param>
	public XspHost(string applications, string probe, IDictionary<string, string> environment = null)
	{
		ProcessStartInfo info = new ProcessStartInfo(RepositoryPath("stubs/xsp4/xsp4"), "--port " + Port + " --applications " + applications + " --nonstop")
			{ UseShellExecute = false, RedirectStandardOutput = true };
		info.EnvironmentVariables["MONO_IOMAP"] = "all";
		if (environment != null)
			foreach (KeyValuePair<string, string> pair in environment) info.EnvironmentVariables[pair.Key] = pair.Value;
		_server = Process.Start(info);
		_server.OutputDataReceived += delegate { };
		_server.BeginOutputReadLine();
		// nginx answers 502 until the ASP.NET back end is up; the first request compiles the application.
		for (int i = 0; ; i++)
		{
			try
			{
				using ((HttpWebResponse)WebRequest.Create(Url + probe).GetResponse()) return;
			}
			catch (WebException ex) when (ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode != HttpStatusCode.BadGateway) { return; }
			catch (WebException) when (i < 240) { Thread.Sleep(500); }
		}
	}

	public string Url
	{
		get { return "http://127.0.0.1:" + Port; }
	}

	public static string RepositoryPath(string relative)
	{
		string dir = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "Nornenia.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
		return Path.Combine(dir, relative);
	}

	public static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	public void Dispose()
	{
		using (Process kill = Process.Start("kill", "-TERM " + _server.Id)) kill.WaitForExit();
		_server.WaitForExit(10000);
	}
}
