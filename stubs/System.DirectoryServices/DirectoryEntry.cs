// Stands in for Active Directory as System.DirectoryServices reaches it over LDAP, with the members that
// 003_EvleTo calls: a directory whose RootDSE and entries are those of one XML data file, named by the
// environment variable ACTIVE_DIRECTORY_DATA (no file: no domain controller answers). An entry's XML
// attributes are its single values, its child elements one value each of a (multi-valued) attribute; an
// entry's DN is its distinguishedName:
//
// <Directory>
//   <RootDSE defaultNamingContext="DC=corp,DC=example" configurationNamingContext="CN=Configuration,DC=corp,DC=example"
//            dnsHostName="dc1.corp.example" />
//   <Entry distinguishedName="CN=EXSRV,CN=Servers,CN=Configuration,DC=corp,DC=example" cn="EXSRV"
//          legacyExchangeDN="/o=Corp/cn=Servers/cn=EXSRV" serialNumber="Version 15.0 (Build 847.32)">
//     <objectClass>top</objectClass> <objectClass>msExchExchangeServer</objectClass>
//   </Entry>
// </Directory>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace System.DirectoryServices
{
	public class DirectoryEntry
	{
		internal const string DataFileSetting = "ACTIVE_DIRECTORY_DATA";

		private readonly string _path;

		public DirectoryEntry(string path)
		{
			_path = path;
		}

		public string Path
		{
			get { return _path; }
		}

		/// <summary>The DN the path names: "LDAP://[server/]DN".</summary>
		internal string DN
		{
			get
			{
				string dn = _path.Substring(_path.IndexOf("//") + 2);
				int slash = dn.IndexOf('/');
				return slash < 0 ? dn : dn.Substring(slash + 1);
			}
		}

		public PropertyCollection Properties
		{
			get
			{
				XElement entry = Entries().FirstOrDefault(e => string.Equals(new PropertyCollection(e)["distinguishedName"].Value as string, DN, StringComparison.OrdinalIgnoreCase));
				if (entry == null)
				{
					throw new COMException("There is no such object on the server.");
				}
				return new PropertyCollection(entry);
			}
		}

		/// <summary>RootDSE's "GET" of one attribute.</summary>
		public object Invoke(string methodName, params object[] args)
		{
			XAttribute value = Load().Element("RootDSE").Attribute((string)args[0]);
			if (value == null)
			{
				throw new COMException("The directory property cannot be found in the cache.");
			}
			return value.Value;
		}

		internal static IEnumerable<XElement> Entries()
		{
			return Load().Elements("Entry");
		}

		private static XElement Load()
		{
			string path = Environment.GetEnvironmentVariable(DataFileSetting);
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				throw new COMException("The server is not operational.");
			}
			return XDocument.Load(path).Root;
		}
	}

	/// <summary>An entry's attributes by name, ignoring case.</summary>
	public class PropertyCollection
	{
		private readonly XElement _entry;

		internal PropertyCollection(XElement entry)
		{
			_entry = entry;
		}

		public bool Contains(string propertyName)
		{
			return this[propertyName].Count > 0;
		}

		public PropertyValueCollection this[string propertyName]
		{
			get
			{
				PropertyValueCollection values = new PropertyValueCollection();
				values.AddRange(_entry.Attributes().Where(a => string.Equals(a.Name.LocalName, propertyName, StringComparison.OrdinalIgnoreCase)).Select(a => a.Value));
				values.AddRange(_entry.Elements().Where(e => string.Equals(e.Name.LocalName, propertyName, StringComparison.OrdinalIgnoreCase)).Select(e => e.Value));
				return values;
			}
		}
	}

	public class PropertyValueCollection : List<object>
	{
		/// <summary>Null for no value, the value for one, all of them for several.</summary>
		public object Value
		{
			get { return Count == 0 ? null : Count == 1 ? this[0] : ToArray(); }
		}
	}
}
