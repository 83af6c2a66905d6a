using System;
using System.Diagnostics;

namespace exchangeNorneniaOwaNetMvc.Models
{
	/// <summary>
	/// Summary description for ConfigReader.
	/// </summary>
	public class ConfigReader
	{
		/// <summary>
		/// Get the key value from WebConfig
		/// </summary>
		/// <param name="keyName">Key Name</param>
		/// <returns>Value</returns>
		public static string GetKey(string keyName)
		{
			try
			{
				string strKey = System.Configuration.ConfigurationManager.AppSettings.Get(keyName);
				// Empty values in AppSettings are treated like missing ones and looked up again in
				// the raw web.config through XmlConfig.
				if(string.IsNullOrEmpty(strKey))
				{
					strKey = XmlConfig.Instance.GetValue(keyName);
					if(string.IsNullOrEmpty(strKey))
					{
						Trace.WriteLine(string.Format("ConfigReader >> value is null or empty for key '{0}'",keyName));
					}
				}
				return strKey;
			}
			catch(Exception)
			{
				// Any failure, including one building XmlConfig, returns null rather than
				// throwing.
				return null;
			}
		}
	}
}
