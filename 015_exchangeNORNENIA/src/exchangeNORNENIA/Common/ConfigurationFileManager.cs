/*
 * Reads and writes key/value entries under configuration/appSettings in an XML file, by default
 * the entry assembly's path plus ".config", for example "Tool.exe.config". The static
 * configfilename(string) override stays in force until SetDefaultConfig clears it. Each call
 * reloads the file, and each successful set saves it at once.
 */
using System;
using System.Xml;
using System.Diagnostics;
using System.Reflection;

namespace EvleTo
{
	public class ConfigurationFileManager
	{
		
		/// <summary>
		/// Matches any direct child of appSettings that has the given key attribute and returns its
		/// value attribute; a missing section or key throws ApplicationException.
		/// </summary>
		public static string getNorneniaSetting(string key)
		{
			XmlDocument doc=new XmlDocument();
			doc.Load(configfilename());
			XmlNode n1 = doc.SelectSingleNode("configuration/appSettings");
			if (n1 != null) {
				XmlNode n2 = n1.SelectSingleNode("*[@key='" + key + "']");
				if (n2 != null) {
					return n2.Attributes["value"].Value;
				}
			}
			throw new ApplicationException("could not read pamsetting [" + key + "] in " + configfilename());
		}
		
		/// <summary>
		/// Any failure, including a missing file or missing key, yields defaultvalue.
		/// </summary>
		public static string getNorneniaSetting(string key, string defaultvalue)
		{
			try {
				return getNorneniaSetting(key);
			} catch
            {
				return defaultvalue;
			}
		}
		
		public static void setNorneniaSetting(string key, string value)
		{
			XmlDocument doc=new XmlDocument();
			doc.Load(configfilename());
			XmlNode n1 = doc.SelectSingleNode("configuration/appSettings");
			if (n1 != null) {
				// The "//" path searches the whole document, so an element anywhere with this key
				// has its value updated; a new add element is appended only when there is no such
				// element.
				XmlNode n2 = n1.SelectSingleNode("//*[@key='" + key + "']");
				if (n2 == null) {
					n2 = doc.CreateNode(XmlNodeType.Element, "add", null);
					XmlAttribute aKey = doc.CreateAttribute("key");
					aKey.Value = key;
					XmlAttribute aValue = doc.CreateAttribute("value");
					aValue.Value = value;
					n2.Attributes.Append(aKey);
					n2.Attributes.Append(aValue);
					n1.AppendChild(n2);
				} else {
					n2.Attributes["value"].Value = value;
				}
				doc.Save(configfilename());
			} else {
				Trace.WriteLine("ConfigurationFileManager::setNorneniaSettings >> could not get pamsettings node");
			}
		}
		
		private static string _configfilename;
		
		private static string configfilename()
		{
			if (_configfilename != null) {
				return _configfilename;
			}
			return Assembly.GetEntryAssembly().Location + ".config";
		}
		
		public static void configfilename(string filename)
		{
			_configfilename = filename;
		}
		
		public static void SetDefaultConfig()
		{
			_configfilename = null;
		}

	}
	
}
