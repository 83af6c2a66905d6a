<%@ WebService Language="C#" Class="ArchiveServer.DirectArchive" %>
// Stand-in for the archive server's direct-archive service (exchangeNORNENIADirectArchiveWS/DirectArchive.asmx),
// hosted with the rest of stubs/ArchiveServer or as its own application. HandleMsg records each request it
// receives as one tab-separated line (time, action, mailbox id, item URL, other parameters, archive method, body
// flag, HTML flag, user) in DirectArchive.log of the archive store: the folder of the environment variable
// ARCHIVE_STORE, else of the appSetting ARCHIVESTORE (relative to the application's folder, as in
// stubs/ArchiveServer/web.config), else App_Data/archive.
using System;
using System.Configuration;
using System.IO;
using System.Web.Hosting;
using System.Web.Services;

namespace ArchiveServer
{
	[WebService(Namespace = "http://www.lormezo.com/exchangeNORNENIADirectArchiveWS/")]
	[WebServiceBinding(Name = "DirectArchiveWSSoap", Namespace = "http://www.lormezo.com/exchangeNORNENIADirectArchiveWS/")]
	public class DirectArchive : WebService
	{
		private static readonly object _lock = new object();

		[WebMethod]
		public bool HandleMsg(int action, int MBXID, string url, string otherParameters, int archiveMethod, bool bodyAsContent, bool useHTMLBody, string currentUser)
		{
			string store = Environment.GetEnvironmentVariable("ARCHIVE_STORE");
			if (string.IsNullOrEmpty(store)) store = ConfigurationManager.AppSettings["ARCHIVESTORE"];
			store = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, string.IsNullOrEmpty(store) ? "App_Data/archive" : store);
			Directory.CreateDirectory(store);
			string line = string.Join("\t", new string[] { DateTime.UtcNow.ToString("o"), action.ToString(), MBXID.ToString(), url, otherParameters, archiveMethod.ToString(), bodyAsContent.ToString(), useHTMLBody.ToString(), currentUser });
			lock (_lock) {
				File.AppendAllText(Path.Combine(store, "DirectArchive.log"), line + Environment.NewLine);
			}
			return true;
		}
	}
}
