/*
 * Reads appSettings values from a web.config found relative to the executing assembly. GetKey asks
 * configfilename for the path, which takes AssemblyDir, steps up to its parent and appends a fixed
 * subfolder and file name, then scans configuration/appSettings for a matching key.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;

namespace exchangeNorneniaOwaNetMvc.Models
{
	public class ConfigurationFileManager
	{
		public ConfigurationFileManager()
		{
		}
		private static string _configfilename;

		// get a key value from the configuration file
		public static string GetKey(string key)
		{
			// The file is parsed again on every call, so edits to it show up on the next lookup.
			XmlDocument cfg = new XmlDocument();
			cfg.Load(configfilename());
			
			XmlNode appsnode = cfg.SelectSingleNode("configuration/appSettings");
			if (appsnode != null) 
			{
				XmlNode keynode = null;
				foreach (XmlNode node in appsnode.ChildNodes)
				{
					// Matching is ordinal and case-sensitive, and the first match wins, so a later
					// duplicate key is ignored.
					if (node.Attributes != null && node.Attributes["key"] != null && node.Attributes["key"].Value == key)
					{
						keynode = node;
						break;
					}
				}

				if (keynode != null) 
				{
					return keynode.Attributes["value"].Value;
				}
			}
			
			// Thrown both when appSettings is absent and when no element carries the key.
			throw new ApplicationException("could not read key ["+key+"] in " + configfilename());
		}

		// determine location of exchangePAMOWANet web.config
		private static string configfilename()
		{
			try
			{
				if (_configfilename != null) return _configfilename;
				// get exe location
				string exeloc = AssemblyDir;
				Trace.WriteLine("ConfigurationFileManager >> configfilename >> EntryAssembly = " + exeloc);
				//strip off bin part
				const string PATH = "exchangeNorneniaOwaNetPath";
				string dir = Path.GetDirectoryName(exeloc);
				Trace.WriteLine("ConfigurationFileManager >> configfilename >> path = " + dir);
				const string CONFIGFILE = "web.config";
				// Resolves to a fixed subfolder beside the assembly's folder, e.g. assembly dir
				// "C:\App\bin" gives "C:\App\exchangeNorneniaOwaNetPath\web.config".
				return Path.Combine(Path.Combine(dir,PATH),CONFIGFILE);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("ConfigurationFileManager >> configfilename >> Exception >> " + ex.ToString());
				// Hardcode as the last resort
				return @"C:\Program Files\NORNENIA\Web\exchangePAMOWANet\web.config";
			}
		}

		public static string AssemblyDir
		{
			get
			{
				// CodeBase is a file URI; unescaping its path turns sequences such as %20 back
				// into spaces before the directory is taken.
				UriBuilder UriExecutingAssembly = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
				return Path.GetDirectoryName(Uri.UnescapeDataString(UriExecutingAssembly.Path));
			}
		}
	}
}
