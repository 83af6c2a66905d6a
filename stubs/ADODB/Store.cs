// Stand-in for the Exchange store behind the ExOLEDB provider. The store root is a folder on disk, set by the
// appSetting "ExOLEDBStoreRoot" of the host's .config or else by the environment variable EXOLEDB_STORE_ROOT.
// http://server/exchange/<mailbox>/... and file://./backofficestorage/<domain>/MBX/<mailbox>/... both name
// <root>/<mailbox>/...: a folder is a directory (its own properties in the file ".properties"), an item is a file
// holding its properties. Saving an item calls the OnSave sinks registered (storeeventreg items) in its folder.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using Interop.Exoledb;

namespace ADODB
{
	/// <summary>One item or folder of the store, addressed by a URL.</summary>
	internal class StoreItem
	{
		public string Prefix;
		public string FilePrefix;
		public string MailboxPath;
		public string[] Segments;

		public string FullPath { get { return Path.Combine(new[] { MailboxPath }.Concat(Segments).ToArray()); } }
		public bool IsFolder { get { return Directory.Exists(FullPath); } }
		public bool Exists { get { return IsFolder || File.Exists(FullPath); } }
		public string Name { get { return Segments.Length == 0 ? Path.GetFileName(MailboxPath) : Segments[Segments.Length - 1]; } }
		public string Url { get { return Prefix + Escaped(); } }
		public string FileUrl { get { return FilePrefix + Escaped(); } }
		public string PropertyFile { get { return IsFolder ? Path.Combine(FullPath, Store.FolderProperties) : FullPath; } }

		public StoreItem Child(string name)
		{
			return new StoreItem { Prefix = Prefix, FilePrefix = FilePrefix, MailboxPath = MailboxPath, Segments = Segments.Concat(new[] { name }).ToArray() };
		}

		public StoreItem Parent
		{
			get { return new StoreItem { Prefix = Prefix, FilePrefix = FilePrefix, MailboxPath = MailboxPath, Segments = Segments.Take(Segments.Length - 1).ToArray() }; }
		}

		private string Escaped()
		{
			return string.Concat(Segments.Select(s => "/" + Uri.EscapeDataString(s)));
		}
	}

	internal class StoreEventInfo : IExStoreEventInfo
	{
	}

	internal static class Store
	{
		public const string FolderProperties = ".properties";
		private const string EntryId = "http://schemas.microsoft.com/mapi/proptag/x0FFF0102";
		private const string EventsNamespace = "http://schemas.microsoft.com/exchange/events/";
		// The event flags the sinks test: a new item, a replaced item.
		private const int cFlagNewItem = 8;
		private const int cFlagReplaceItem = 256;

		private static readonly Dictionary<string, string> SpecialFolders = new Dictionary<string, string> {
			{ "calendar", "Calendar" }, { "contacts", "Contacts" }, { "deleteditems", "Deleted Items" }, { "drafts", "Drafts" },
			{ "inbox", "Inbox" }, { "journal", "Journal" }, { "notes", "Notes" }, { "outbox", "Outbox" },
			{ "sentitems", "Sent Items" }, { "tasks", "Tasks" }, { "sendmsg", "##DavMailSubmissionURI##" } };

		private static readonly Regex QueryShape = new Regex(@"^\s*SELECT\s+.+?\s+FROM\s+(?:SCOPE\s*\(\s*'\s*(shallow|deep)\s+traversal\s+of\s+""([^""]+)""\s*'\s*\)|""([^""]+)"")\s*(?:WHERE\s+(.*?))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex Condition = new Regex(@"^\s*""([^""]+)""\s*=\s*(?:'([^']*)'|(\w+))\s*$");

		private static string Root
		{
			get {
				string root = ConfigurationManager.AppSettings["ExOLEDBStoreRoot"];
				if (string.IsNullOrEmpty(root)) root = Environment.GetEnvironmentVariable("EXOLEDB_STORE_ROOT");
				if (string.IsNullOrEmpty(root)) throw new InvalidOperationException("No store root: set ExOLEDBStoreRoot or EXOLEDB_STORE_ROOT");
				return root;
			}
		}

		public static StoreItem Resolve(string url)
		{
			string[] parts = url.TrimEnd('/').Split('/');
			bool file = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase);
			int mailbox = file ? 6 : 4;
			if (parts.Length <= mailbox || (!file && !parts[3].Equals("exchange", StringComparison.OrdinalIgnoreCase)) || (file && !parts[5].Equals("MBX", StringComparison.OrdinalIgnoreCase)))
				throw new ArgumentException("Not a mailbox URL of the store: " + url);
			string prefix = string.Join("/", parts, 0, mailbox + 1);
			return new StoreItem {
				Prefix = prefix,
				FilePrefix = file ? prefix : "file://./backofficestorage/" + parts[2] + "/MBX/" + parts[mailbox],
				MailboxPath = Path.Combine(Root, Uri.UnescapeDataString(parts[mailbox])),
				Segments = parts.Skip(mailbox + 1).Select(Uri.UnescapeDataString).ToArray() };
		}

		public static void CheckMailbox(StoreItem item)
		{
			if (!Directory.Exists(item.MailboxPath)) throw new DirectoryNotFoundException("No such mailbox in the store: " + item.Prefix);
		}

		public static Dictionary<string, object> Load(StoreItem item)
		{
			Dictionary<string, object> props = new Dictionary<string, object>();
			if (!File.Exists(item.PropertyFile)) return props;
			XmlDocument doc = new XmlDocument();
			doc.Load(item.PropertyFile);
			foreach (XmlElement p in doc.DocumentElement.SelectNodes("property")) {
				string type = p.GetAttribute("type");
				props[p.GetAttribute("name")] = type == "System.Byte[]" ? Convert.FromBase64String(p.InnerText) : Convert.ChangeType(p.InnerText, Type.GetType(type), CultureInfo.InvariantCulture);
			}
			return props;
		}

		/// <summary>A stored property, else the one the store computes (DAV: names, the mailbox's special folders).</summary>
		public static object Property(StoreItem item, Dictionary<string, object> props, string name)
		{
			object value;
			if (props.TryGetValue(name, out value)) return value;
			switch (name) {
				case "DAV:href": return item.Url;
				case "DAV:displayname": return item.Name;
				case "DAV:isfolder": return item.IsFolder;
				// Always false here; the store reports the item's own hidden flag.
				case "DAV:ishidden": return false;
				case "DAV:parentname": return item.Segments.Length == 0 ? null : item.Parent.Url;
				case "DAV:contentclass": return item.IsFolder ? "urn:content-class:folder" : null;
			}
			if (item.Segments.Length == 0 && name.StartsWith("urn:schemas:httpmail:")) {
				string key = name.Substring("urn:schemas:httpmail:".Length);
				if (key == "msgfolderroot") return item.Url;
				string folder;
				if (SpecialFolders.TryGetValue(key, out folder)) return item.Child(folder).Url;
			}
			return null;
		}

		public static void Save(StoreItem item, Dictionary<string, object> props, bool existed)
		{
			bool folder = item.IsFolder;
			if (!folder && !props.ContainsKey(EntryId)) props[EntryId] = Guid.NewGuid().ToByteArray();
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("properties"));
			foreach (KeyValuePair<string, object> p in props.Where(p => p.Value != null)) {
				XmlElement e = doc.CreateElement("property");
				e.SetAttribute("name", p.Key);
				e.SetAttribute("type", p.Value.GetType().FullName);
				e.InnerText = p.Value is byte[] ? Convert.ToBase64String((byte[])p.Value) : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
				doc.DocumentElement.AppendChild(e);
			}
			doc.Save(item.PropertyFile);
			// Sinks run here, synchronously inside the save, while the store calls asynchronous
			// OnSave sinks after the save returns.
			if (!folder) RaiseOnSave(item, existed ? cFlagReplaceItem : cFlagNewItem);
		}

		public static void Delete(StoreItem item)
		{
			if (item.IsFolder) Directory.Delete(item.FullPath, true);
			else if (File.Exists(item.FullPath)) File.Delete(item.FullPath);
			else throw new FileNotFoundException("No such item in the store: " + item.Url);
		}

		public static IEnumerable<StoreItem> Children(StoreItem folder, bool deep)
		{
			foreach (string path in Directory.GetFileSystemEntries(folder.FullPath).OrderBy(p => p, StringComparer.Ordinal)) {
				string name = Path.GetFileName(path);
				if (name == FolderProperties) continue;
				StoreItem child = folder.Child(name);
				yield return child;
				if (deep && child.IsFolder) foreach (StoreItem c in Children(child, true)) yield return c;
			}
		}

		/// <summary>
		/// The two query shapes: SELECT ... FROM "url" (shallow) or FROM SCOPE ('shallow|deep traversal of "url"'),
		/// with WHERE "prop" = value terms joined by AND and OR (AND binding tighter).
		/// </summary>
		public static List<StoreItem> Query(string sql)
		{
			Match m = QueryShape.Match(sql);
			if (!m.Success) throw new ArgumentException("Query shape not supported by the store: " + sql);
			bool deep = m.Groups[1].Value.Equals("deep", StringComparison.OrdinalIgnoreCase);
			StoreItem scope = Resolve(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value);
			List<Match[]> anyOf = new List<Match[]>();
			if (m.Groups[4].Value != "") {
				// Plain splits on OR and AND: parentheses, other operators, and these words inside
				// quoted literals are not handled as the store's SQL would.
				foreach (string all in Regex.Split(m.Groups[4].Value, @"\s+OR\s+", RegexOptions.IgnoreCase)) {
					Match[] terms = Regex.Split(all, @"\s+AND\s+", RegexOptions.IgnoreCase).Select(t => Condition.Match(t)).ToArray();
					if (terms.Any(t => !t.Success)) throw new ArgumentException("Condition not supported by the store: " + all);
					anyOf.Add(terms);
				}
			}
			return Children(scope, deep).Where(item => {
				Dictionary<string, object> props = Load(item);
				return anyOf.Count == 0 || anyOf.Any(all => all.All(t => Matches(Property(item, props, t.Groups[1].Value), t)));
			}).ToList();
		}

		private static bool Matches(object value, Match term)
		{
			string literal = term.Groups[2].Success ? term.Groups[2].Value : term.Groups[3].Value;
			bool b;
			if (value is bool) return bool.TryParse(literal, out b) && (bool)value == b;
			return value != null && string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), literal, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Calls OnSave of each enabled storeeventreg item in the item's folder that asks for OnSave.</summary>
		private static void RaiseOnSave(StoreItem item, int flags)
		{
			foreach (StoreItem reg in Children(item.Parent, false).Where(c => !c.IsFolder)) {
				try {
					Dictionary<string, object> p = Load(reg);
					if (!"urn:content-class:storeeventreg".Equals(Property(reg, p, "DAV:contentclass") as string, StringComparison.OrdinalIgnoreCase)) continue;
					object enabled;
					if (p.TryGetValue(EventsNamespace + "Enabled", out enabled) && !Convert.ToBoolean(enabled)) continue;
					// Only registrations in the item's own folder fire. A deep-scope registration
					// in a parent folder, which the store honours, does not.
					if (Convert.ToString(Property(reg, p, EventsNamespace + "EventMethod")).IndexOf("OnSave", StringComparison.OrdinalIgnoreCase) < 0) continue;
					IExStoreAsyncEvents sink = (IExStoreAsyncEvents)Activator.CreateInstance(SinkType((string)p[EventsNamespace + "SinkClass"]));
					sink.OnSave(new StoreEventInfo(), item.FileUrl, flags);
				} catch (Exception ex) {
					Trace.WriteLine("Store::RaiseOnSave >> " + reg.Url + " >> " + ex);
				}
			}
		}

		/// <summary>The sink class by its name; the first part of the name is its assembly, e.g. EPEventSink.ManagedEventSink.</summary>
		private static Type SinkType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType(name);
				if (t != null) return t;
			}
			return Assembly.Load(name.Substring(0, name.LastIndexOf('.'))).GetType(name, true);
		}
	}
}
