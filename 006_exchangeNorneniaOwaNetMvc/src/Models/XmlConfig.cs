using System;
using System.Collections.Specialized;
using System.Linq;
using System.Resources;
using System.Web;
using System.Web.Caching;
using System.Xml;

namespace exchangeNorneniaOwaNetMvc.Models
{
	public class XmlConfig
	{
		/// <summary>
		/// c'tor
		/// </summary>
		public XmlConfig()
		{
		   resources = new NameValueCollection();

		   // load fills a static collection, so the data is shared by every instance, and a second
		   // instance reloads into the same collection.
		   load();
		}

		/// <summary>
		/// Return an instance of the resource manager for thread-safe access
		/// </summary>
		public static XmlConfig Instance
		{
			get
			{
				// Double-checked locking; the field is volatile so another thread never sees a
				// half-built instance.
				if (_resourceManager == null)
				{
					lock (syncLock)
					{
						if (_resourceManager == null)
						{
							_resourceManager = new XmlConfig();
						}
					}
				}

				return _resourceManager;
			}
		}

		/// <summary>
		/// Load resources from the web.config file
		/// </summary>
		private static void load()
		{
			try
			{
				XmlDocument webConfig = new XmlDocument();
				webConfig.Load(HttpContext.Current.Server.MapPath("~/web.config")); 

				foreach (XmlNode value in webConfig.SelectSingleNode("configuration/appSettings"))
				{
					// Comment nodes are skipped; any other child without a "key" or "value"
					// attribute throws. The failure is passed on, so no instance is kept and
					// the next access loads again.
					if (value.NodeType != XmlNodeType.Comment)
					{
						resources[value.Attributes["key"].Value] = value.Attributes["value"].Value;
					}
				}
			}
			catch(Exception e)
			{
				TraceWriter.Error(null,"XmlConfig.XmlConfig", "Failed to load configuration",e);
				throw;
			}
		}

		/// <summary>
		/// Return the value for the given key (if present)
		/// </summary>
		/// <param name="key">The key to find</param>
		/// <returns>The corresponding value, or string.Empty</returns>
		public string GetValue(string key)
		{
			// An unknown key returns null from NameValueCollection, not string.Empty.
			if (string.IsNullOrEmpty(key) || resources == null) return string.Empty;
			return resources[key];
		}

		#region Private & protected members
		private static volatile XmlConfig _resourceManager = null;
		private static readonly object syncLock = new object();
		private static NameValueCollection resources = null;
		#endregion
	}
}
