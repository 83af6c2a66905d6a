/*
 * Builds absolute URLs into the OWA virtual directory on a target server, and relative action
 * links back to the current page. SetTarget stores server and protocol in static fields shared
 * across all requests in the application domain, so it must run before the path properties are
 * read; until then the server is empty and the protocol http. Theme and script paths embed the
 * configured script version, while the forms and premium theme paths do not.
 */
using System.Web;

namespace exchangeNorneniaOwaNetMvc.Models
{
	/// <summary>
	/// For creating more objects
	/// </summary>
	public sealed class OWALinks
	{
		private static readonly Config _config = Config.GetInstance;
		private static string _targetServer=string.Empty;
		private static string _targetProtocol="http";		
		/// <summary>
		/// This should be set right at the beginning.
		/// </summary>
		/// <param name="targetServer"></param>
		/// <param name="targetProtocol"></param>
		public static void SetTarget(string targetServer, string targetProtocol)
		{
			_targetServer = targetServer;
			_targetProtocol = targetProtocol;	
		}
				
		public static string OwaPath
		{
			get{return _targetProtocol+"://"+_targetServer+"/"+_config.OWAVirtDir+"/";}
		}

		public static string OwaPathTheme{
			get{return _targetProtocol + "://"+_targetServer+"/"+_config.OWAVirtDir+"/"+ScriptVersion+"/themes/base/";}
		}

		public static string OwaPathThemeSP1
		{
			get{return _targetProtocol + "://"+_targetServer+"/"+_config.OWAVirtDir+"/"+ScriptVersion+"/themes/";}
		}

		public static string OwaPathThemeResourcesSP1
		{
			get{return _targetProtocol + "://"+_targetServer+"/"+_config.OWAVirtDir+"/"+ScriptVersion+"/themes/resources/";}
		}

		public static string OwaPathForms
		{
			get{return _targetProtocol + "://"+_targetServer+"/"+_config.OWAVirtDir+"/forms/premium/";}
		}

		public static string OwaPathScripts
		{
			get{ return _targetProtocol + "://"+_targetServer+"/"+_config.OWAVirtDir+"/"+ScriptVersion+"/scripts/premium/";}
		}
		
		public static string OwaPathThemes
		{
			get {return _targetProtocol + "://"+_targetServer+"/"+_config.OWAVirtDir+"/themes/premium/";}
		}

		public static string ScriptVersion
		{
			get {return Config.GetInstance.ExchangeScriptVersion;}
		}
				
		public static string ForwardLink
		{
			get{return createuri("Forward");}
		}

		public static string ReplyLink
		{
			get{return createuri("Reply"); }
		}

		public static string PostReplyLink
		{
			get{return createuri("PostReply"); }
		}

		public static string ReplyAllLink
		{
			get{return createuri("ReplyAll"); }
		}

		public static string PrintLink
		{
			get{return createuri("Print"); }
		}
		public static string DeleteLink
		{
			get{return createuri("Delete"); }
		}
		public static string FlagLink
		{
			get{return createuri("Flag"); }
		}
		public static Layouts Layout
		{
			get{return Config.GetInstance.Layout;}
		}
		/// <summary>
		/// Keeps the current path and copies only the id, t and ea request values; a missing value
		/// encodes to empty, so Reply on /Mail with only id=5 gives
		/// "/Mail?a=Reply&amp;id=5&amp;t=&amp;ea=".
		/// </summary>
		private static string createuri(string action)
		{
			HttpRequest request = HttpContext.Current.Request;
			// id, t and ea are URL-encoded, so a value containing '&' or '='
			// cannot split the query string.
			return request.Url.AbsolutePath + "?a=" + action + 
				"&id=" + HttpUtility.UrlEncode(request["id"]) + 
				"&t=" + HttpUtility.UrlEncode(request["t"]) + "&ea=" + HttpUtility.UrlEncode(request["ea"]);
		}
	}
}
