// Stands in for System.DirectoryServices' LDAP search over the directory of the data file (see DirectoryEntry.cs):
// the entries at or below the search root that match the filter's forms 003_EvleTo sends, "(attribute=value)"
// and "(&(...)(...))", ignoring case.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.DirectoryServices
{
	public class DirectorySearcher
	{
		public DirectorySearcher()
		{
		}

		public DirectorySearcher(DirectoryEntry searchRoot, string filter, string[] propertiesToLoad)
		{
			SearchRoot = searchRoot;
			Filter = filter;
		}

		public DirectoryEntry SearchRoot { get; set; }

		public string Filter { get; set; }

		public SearchResultCollection FindAll()
		{
			string root = "," + SearchRoot.DN;
			SearchResultCollection results = new SearchResultCollection();
			foreach (XElement entry in DirectoryEntry.Entries())
			{
				PropertyCollection properties = new PropertyCollection(entry);
				if (("," + properties["distinguishedName"].Value).EndsWith(root, StringComparison.OrdinalIgnoreCase) && Matches(properties, Filter))
				{
					results.Add(new SearchResult(properties));
				}
			}
			return results;
		}

		public SearchResult FindOne()
		{
			return FindAll().FirstOrDefault();
		}

		private static bool Matches(PropertyCollection properties, string filter)
		{
			string inner = filter.Substring(1, filter.Length - 2);
			if (!inner.StartsWith("&"))
			{
				string[] test = inner.Split(new[] { '=' }, 2);
				return properties[test[0]].Any(v => string.Equals(v.ToString(), test[1], StringComparison.OrdinalIgnoreCase));
			}
			// The terms of "&(a=b)(c=d)", split at their brackets.
			return inner.Substring(1).Split(new[] { ")(" }, StringSplitOptions.None)
				.All(term => Matches(properties, "(" + term.Trim('(', ')') + ")"));
		}
	}

	public class SearchResult
	{
		private readonly PropertyCollection _properties;

		internal SearchResult(PropertyCollection properties)
		{
			_properties = properties;
		}

		public PropertyCollection Properties
		{
			get { return _properties; }
		}

		public DirectoryEntry GetDirectoryEntry()
		{
			return new DirectoryEntry("LDAP://" + _properties["distinguishedName"].Value);
		}
	}

	public class SearchResultCollection : List<SearchResult>
	{
	}
}
