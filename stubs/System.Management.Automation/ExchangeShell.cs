// Stands in for the Exchange Management Shell (the Exchange snap-in of a local runspace, or an Exchange
// server's remote PowerShell endpoint): it runs the Exchange cmdlets of a pipeline over one XML data
// file of users, groups, servers, mailboxes, folders, public folders, permissions and apps, named by the
// environment variable EXCHANGE_SHELL_DATA and read at each call; cmdlets that change something write
// it back. A remote session hands values back as a deserialized object shows them: as text, except
// numbers, booleans and lists of text. The format:
//
// <ExchangeShell Version="Version 14.3 (Build 123.4)" Domain="CORP">  Version of the local shell: "Version 8.x"
//                                          is Exchange 2007 (snap-in ...PowerShell.Admin), any other E2010.
//   <Server Name="EX01" AdminDisplayVersion="Version 15.0 (Build 847.32)" />
//   <User Name="John Doe" Alias="jdoe" Sid="S-1-5-21-1-1001" DistinguishedName="CN=John Doe,DC=corp"
//         Password="secret" Database="DB01">  a user with a Database has a mailbox; the Password lets
//                                          the user open a remote session (Domain\Alias or Name)
//     <MailboxPermission User="CORP\jane" AccessRights="FullAccess, ReadPermission" IsInherited="false" Deny="false" />
//     <Folder Name="Inbox"> <Permission User="Jane Roe" AccessRights="Reviewer" /> <Folder Name="Sub" /> </Folder>
//   </User>
//   <Group Name="Sales" Sid="S-1-5-21-1-2001" DistinguishedName="CN=Sales,DC=corp" />
//   <DynamicDistributionGroup Name="All Staff" DistinguishedName="CN=All Staff,DC=corp" />
//   <PublicFolder Name="IPM_SUBTREE">  the folder "\"; other top-level folders are "\Name"
//     <PublicFolder Name="Projects"> <Permission User="Jane Roe" AccessRights="Editor" /> </PublicFolder>
//   </PublicFolder>
//   <App AppId="..." DisplayName="..." Url="..." ProvidedTo="Everyone" DefaultStateForUser="Enabled" />
// </ExchangeShell>
//
// An -Identity matches Name, Alias, DistinguishedName, Sid, Guid, UserPrincipalName, AppId or Domain\Alias,
// ignoring case; a mailbox folder is "mailbox:\Inbox\Sub".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Exchange.Data;
using Microsoft.Exchange.Data.Directory.Recipient;
using Microsoft.Exchange.Management.MapiTasks;
using Microsoft.Exchange.Management.RecipientTasks;
using Microsoft.Exchange.Management.StoreTasks;

namespace System.Management.Automation
{
    internal sealed class ExchangeShell
    {
        internal const string DataFileSetting = "EXCHANGE_SHELL_DATA";

        private static readonly string[] IdentityAttributes = { "Name", "Alias", "DistinguishedName", "Sid", "Guid", "UserPrincipalName", "AppId" };

        private readonly string _path;
        private readonly XDocument _document;
        private readonly XElement _root;
        private readonly bool _remote;
        private readonly List<object> _errors;
        private bool _changed;

        internal ExchangeShell(bool remote, List<object> errors)
        {
            _path = Environment.GetEnvironmentVariable(DataFileSetting);
            if (string.IsNullOrEmpty(_path) || !File.Exists(_path))
            {
                throw new InvalidOperationException("No Exchange server answers: " + DataFileSetting + " names no data file.");
            }

            _document = XDocument.Load(_path);
            _root = _document.Root;
            _remote = remote;
            _errors = errors;
        }

        private bool IsExchange2007
        {
            get { return ((string)_root.Attribute("Version") ?? string.Empty).StartsWith("Version 8.", StringComparison.OrdinalIgnoreCase); }
        }

        internal string SnapIn
        {
            get { return IsExchange2007 ? "Microsoft.Exchange.Management.PowerShell.Admin" : "Microsoft.Exchange.Management.PowerShell.E2010"; }
        }

        internal bool Authenticate(string userName, string password)
        {
            XElement user = _root.Elements("User").FirstOrDefault(u => Matches(u, userName));
            return user != null && (string)user.Attribute("Password") == password;
        }

        /// <summary>
        /// Runs the commands as one pipeline; each command gets the objects of the one before.
        /// </summary>
        internal Collection<PSObject> Run(IEnumerable<Command> commands, IEnumerable input)
        {
            List<PSObject> objects = input == null ? null : input.Cast<object>().Select(o => o as PSObject ?? Note("Identity", o)).ToList();
            foreach (Command command in commands)
            {
                objects = objects == null ? Execute(command, null).ToList() : objects.SelectMany(o => Execute(command, o)).ToList();
            }

            if (_changed)
            {
                // The file is saved once, after the whole pipeline, so a command that throws loses
                // the changes of earlier commands. Exchange applies each change as its cmdlet
                // runs.
                _document.Save(_path);
            }

            return new Collection<PSObject>((objects ?? new List<PSObject>()).Select(o => _remote ? Deserialize(o) : o).ToList());
        }

        private IEnumerable<PSObject> Execute(Command command, PSObject piped)
        {
            string identity = Text(command, "Identity");
            if (identity == null && piped != null)
            {
                identity = Value(piped, "DistinguishedName") ?? Value(piped, "Identity");
            }

            switch (command.CommandText.ToLowerInvariant())
            {
                case "get-user":
                    return Find("User", identity, Text(command, "Filter")).Select(Entry);
                case "get-group":
                    return Find("Group", identity, null).Select(Entry);
                case "get-dynamicdistributiongroup":
                    return Find("DynamicDistributionGroup", identity, null).Select(Entry);
                case "get-exchangeserver":
                    return Find("Server", identity, null).Select(Entry);
                case "get-app":
                    return Find("App", identity, null).Select(Entry);
                case "get-mailboxpermission":
                    return Find("User", Mandatory(identity), null).SelectMany(MailboxPermissions);
                case "enable-mailbox":
                    return EnableMailbox(Mandatory(identity), Text(command, "Database"));
                case "get-publicfolder":
                    return GetPublicFolder(identity ?? "\\", Switch(command, "Recurse"), Switch(command, "GetChildren"));
                case "new-publicfolder":
                    return NewPublicFolder(Text(command, "Path") ?? "\\", Text(command, "Name"));
                case "get-publicfolderclientpermission":
                    return PublicFolderPermissions(Mandatory(identity), Text(command, "User"));
                case "add-publicfolderclientpermission":
                    return AddPublicFolderPermission(Mandatory(identity), Text(command, "User"), Text(command, "AccessRights"));
                case "remove-publicfolderclientpermission":
                    return RemovePublicFolderPermission(Mandatory(identity), Text(command, "User"), Text(command, "AccessRights"));
                case "get-mailboxfolder":
                    return MailboxFolders(Mandatory(identity));
                case "get-mailboxfolderpermission":
                    return MailboxFolderPermissions(Mandatory(identity));
                case "select-object":
                    return piped == null ? Enumerable.Empty<PSObject>() : new[] { SelectObject(piped, Parameter(command, "Property")) };
                case "new-app":
                    return NewApp(Text(command, "Url"), Text(command, "ProvidedTo"), Text(command, "DefaultStateForUser"));
                case "remove-app":
                    return RemoveApp(Mandatory(identity));
                case "set-executionpolicy":
                    // Set-ExecutionPolicy changes nothing and returns nothing here, whereas
                    // PowerShell sets the execution policy.
                    return Enumerable.Empty<PSObject>();
                default:
                    // An unknown cmdlet throws InvalidOperationException here, whereas PowerShell
                    // throws CommandNotFoundException, so a catch for that type never sees it.
                    throw new InvalidOperationException(string.Format("The term '{0}' is not recognized as the name of a cmdlet, function, script file, or operable program.", command.CommandText));
            }
        }

        #region directory

        private bool Matches(XElement entry, string identity)
        {
            return IdentityAttributes.Any(a => Is((string)entry.Attribute(a), identity))
                || (entry.Attribute("Alias") != null && Is((string)_root.Attribute("Domain") + "\\" + (string)entry.Attribute("Alias"), identity));
        }

        /// <summary>
        /// The entries of a kind, all or those an identity and an OPATH filter ("Attribute -eq 'value'") name.
        /// </summary>
        private IEnumerable<XElement> Find(string kind, string identity, string filter)
        {
            List<XElement> found = _root.Elements(kind).Where(e => identity == null || Matches(e, identity)).ToList();
            if (filter != null)
            {
                // Only a single "Attribute -eq 'value'" clause is read. Other OPATH filters that
                // Exchange accepts, such as -like or -and, throw ArgumentException here.
                Match match = Regex.Match(filter, @"^\s*(\w+)\s+-eq\s+'((?:[^']|'')*)'\s*$");
                if (!match.Success)
                {
                    throw new ArgumentException("Cannot bind parameter 'Filter': invalid filter \"" + filter + "\".");
                }

                found = found.Where(e => Is((string)e.Attribute(match.Groups[1].Value), match.Groups[2].Value.Replace("''", "'"))).ToList();
            }

            if (identity != null && found.Count == 0)
            {
                NotFound(identity);
            }

            return found;
        }

        private XElement FindRecipient(string identity)
        {
            return _root.Elements().FirstOrDefault(e => (e.Name == "User" || e.Name == "Group" || e.Name == "DynamicDistributionGroup") && Matches(e, identity));
        }

        private PSObject Entry(XElement entry)
        {
            var result = new PSObject { Source = entry };
            foreach (XAttribute attribute in entry.Attributes().Where(a => a.Name != "Password"))
            {
                result.Properties.Add(new PSNoteProperty(attribute.Name.LocalName, attribute.Value));
            }

            if (result.Properties["Identity"] == null)
            {
                result.Properties.Add(new PSNoteProperty("Identity", (string)entry.Attribute("Name")));
            }

            return result;
        }

        private IEnumerable<PSObject> EnableMailbox(string identity, string database)
        {
            XElement user = Find("User", identity, null).FirstOrDefault();
            if (user == null)
            {
                return Enumerable.Empty<PSObject>();
            }

            if (user.Attribute("Database") != null)
            {
                return Error(string.Format("User \"{0}\" is already mailbox-enabled.", identity));
            }

            user.SetAttributeValue("Database", database);
            _changed = true;
            return new[] { Entry(user) };
        }

        #endregion

        #region mailboxes

        private XElement Mailbox(XElement user, string identity)
        {
            if (user != null && user.Attribute("Database") == null)
            {
                Error(string.Format("The user \"{0}\" has no mailbox.", identity));
                return null;
            }

            return user;
        }

        private IEnumerable<PSObject> MailboxPermissions(XElement user)
        {
            if (Mailbox(user, (string)user.Attribute("Name")) == null)
            {
                return Enumerable.Empty<PSObject>();
            }

            return user.Elements("MailboxPermission").Select(p => Object(
                "Identity", (string)user.Attribute("Name"),
                "User", (string)p.Attribute("User"),
                "AccessRights", new[] { (MailboxRights)Enum.Parse(typeof(MailboxRights), (string)p.Attribute("AccessRights"), true) },
                "IsInherited", Is((string)p.Attribute("IsInherited"), "true"),
                "Deny", Is((string)p.Attribute("Deny"), "true")));
        }

        private static string FolderPath(XElement folder)
        {
            return "\\" + string.Join("\\", folder.AncestorsAndSelf("Folder").Reverse().Select(f => (string)f.Attribute("Name")));
        }

        /// <summary>
        /// "mailbox:\path" names one folder; a mailbox alone names all its folders.
        /// </summary>
        private IEnumerable<XElement> FindMailboxFolders(string identity)
        {
            int colon = (identity ?? string.Empty).IndexOf(':');
            string mailboxName = colon < 0 ? identity : identity.Substring(0, colon);
            XElement mailbox = Mailbox(Find("User", mailboxName, null).FirstOrDefault(), mailboxName);
            if (mailbox == null)
            {
                return Enumerable.Empty<XElement>();
            }

            List<XElement> folders = mailbox.Descendants("Folder").Where(f => colon < 0 || Is(FolderPath(f), identity.Substring(colon + 1))).ToList();
            if (folders.Count == 0 && colon >= 0)
            {
                NotFound(identity);
            }

            return folders;
        }

        private IEnumerable<PSObject> MailboxFolders(string identity)
        {
            return FindMailboxFolders(identity).Select(f => Object(
                "Name", (string)f.Attribute("Name"),
                "FolderPath", new Collection<string>(f.AncestorsAndSelf("Folder").Reverse().Select(a => (string)a.Attribute("Name")).ToList()),
                "Identity", (string)f.Ancestors("User").First().Attribute("Name") + ":" + FolderPath(f)));
        }

        private IEnumerable<PSObject> MailboxFolderPermissions(string identity)
        {
            return FindMailboxFolders(identity.Contains(":") ? identity : identity + ":\\").SelectMany(f => f.Elements("Permission").Select(p =>
            {
                XElement recipient = FindRecipient((string)p.Attribute("User"));
                return Object(
                    "Identity", (string)f.Ancestors("User").First().Attribute("Name") + ":" + FolderPath(f),
                    "FolderName", (string)f.Attribute("Name"),
                    "User", new MailboxFolderUserId(recipient == null ? (string)p.Attribute("User") : (string)recipient.Attribute("Name"),
                        recipient == null ? null : new ADRecipient((string)recipient.Attribute("DistinguishedName"))),
                    "AccessRights", new Collection<MailboxFolderAccessRight>(Rights<MailboxFolderAccessRight>((string)p.Attribute("AccessRights"))));
            }));
        }

        #endregion

        #region public folders

        private static string PublicFolderIdentity(XElement folder)
        {
            if (folder.Parent.Name != "PublicFolder")
            {
                return (string)folder.Attribute("Name") == "IPM_SUBTREE" ? "\\" : "\\" + (string)folder.Attribute("Name");
            }

            return PublicFolderIdentity(folder.Parent).TrimEnd('\\') + "\\" + (string)folder.Attribute("Name");
        }

        private XElement FindPublicFolder(string identity)
        {
            XElement folder = _root.Descendants("PublicFolder").FirstOrDefault(f => Is(PublicFolderIdentity(f), "\\" + (identity ?? string.Empty).Trim('\\')));
            if (folder == null)
            {
                NotFound(identity);
            }

            return folder;
        }

        private PSObject PublicFolder(XElement folder)
        {
            return Object("Name", (string)folder.Attribute("Name"), "Identity", PublicFolderIdentity(folder));
        }

        private IEnumerable<PSObject> GetPublicFolder(string identity, bool recurse, bool children)
        {
            XElement folder = FindPublicFolder(identity);
            if (folder == null)
            {
                return Enumerable.Empty<PSObject>();
            }

            return (recurse ? folder.DescendantsAndSelf("PublicFolder") : children ? folder.Elements("PublicFolder") : new[] { folder }).Select(PublicFolder);
        }

        private IEnumerable<PSObject> NewPublicFolder(string path, string name)
        {
            XElement parent = FindPublicFolder(path);
            if (parent == null)
            {
                return Enumerable.Empty<PSObject>();
            }

            if (parent.Elements("PublicFolder").Any(f => Is((string)f.Attribute("Name"), name)))
            {
                return Error(string.Format("The public folder \"{0}\" already exists under \"{1}\".", name, path));
            }

            var folder = new XElement("PublicFolder", new XAttribute("Name", name));
            parent.Add(folder);
            _changed = true;
            return new[] { PublicFolder(folder) };
        }

        private IEnumerable<PSObject> PublicFolderPermissions(string identity, string user)
        {
            XElement folder = FindPublicFolder(identity);
            if (folder == null)
            {
                return Enumerable.Empty<PSObject>();
            }

            return folder.Elements("Permission").Where(p => user == null || Is((string)p.Attribute("User"), user)).Select(p =>
            {
                List<PublicFolderAccessRight> rights = Rights<PublicFolderAccessRight>((string)p.Attribute("AccessRights"));
                return Object(
                    "Identity", PublicFolderIdentity(folder),
                    "User", (string)p.Attribute("User"),
                    "AccessRights", IsExchange2007 ? (object)new Collection<PublicFolderAccessRight>(rights) : new MultiValuedProperty<PublicFolderAccessRight>(rights));
            });
        }

        private IEnumerable<PSObject> AddPublicFolderPermission(string identity, string user, string rights)
        {
            XElement folder = FindPublicFolder(identity);
            if (folder == null)
            {
                return Enumerable.Empty<PSObject>();
            }

            if (folder.Elements("Permission").Any(p => Is((string)p.Attribute("User"), user)))
            {
                return Error("An existing permission entry was found for user: " + user + ".");
            }

            Rights<PublicFolderAccessRight>(rights);
            folder.Add(new XElement("Permission", new XAttribute("User", user), new XAttribute("AccessRights", rights)));
            _changed = true;
            return PublicFolderPermissions(identity, user);
        }

        private IEnumerable<PSObject> RemovePublicFolderPermission(string identity, string user, string rights)
        {
            XElement folder = FindPublicFolder(identity);
            XElement entry = folder == null ? null : folder.Elements("Permission").FirstOrDefault(p => Is((string)p.Attribute("User"), user));
            if (folder != null && entry == null)
            {
                Error("There is no existing permission entry found for user: " + user + ".");
            }

            if (entry != null)
            {
                List<PublicFolderAccessRight> removed = Rights<PublicFolderAccessRight>(rights);
                List<PublicFolderAccessRight> left = Rights<PublicFolderAccessRight>((string)entry.Attribute("AccessRights")).Except(removed).ToList();
                if (left.Count == 0)
                {
                    entry.Remove();
                }
                else
                {
                    entry.SetAttributeValue("AccessRights", string.Join(", ", left));
                }

                _changed = true;
            }

            return Enumerable.Empty<PSObject>();
        }

        #endregion

        #region apps

        /// <summary>
        /// Installs an add-in from its manifest (an OfficeApp XML with Id and DisplayName DefaultValue) at a URL.
        /// </summary>
        private IEnumerable<PSObject> NewApp(string url, string providedTo, string defaultState)
        {
            XElement manifest = XElement.Load(url);
            XNamespace ns = manifest.Name.Namespace;
            string appId = (string)manifest.Element(ns + "Id");
            XElement displayName = manifest.Element(ns + "DisplayName");
            if (_root.Elements("App").Any(a => Is((string)a.Attribute("AppId"), appId)))
            {
                return Error("The app \"" + appId + "\" is already installed.");
            }

            var app = new XElement("App",
                new XAttribute("AppId", appId),
                new XAttribute("DisplayName", displayName == null ? string.Empty : (string)displayName.Attribute("DefaultValue")),
                new XAttribute("Url", url),
                new XAttribute("ProvidedTo", providedTo ?? string.Empty),
                new XAttribute("DefaultStateForUser", defaultState ?? string.Empty));
            _root.Add(app);
            _changed = true;
            return new[] { Entry(app) };
        }

        private IEnumerable<PSObject> RemoveApp(string identity)
        {
            foreach (XElement app in Find("App", identity, null).ToList())
            {
                app.Remove();
                _changed = true;
            }

            return Enumerable.Empty<PSObject>();
        }

        #endregion

        #region helpers

        private static bool Is(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static object Parameter(Command command, string name)
        {
            CommandParameter parameter = command.Parameters.FirstOrDefault(p => Is(p.Name, name));
            return parameter == null ? null : parameter.Value;
        }

        /// <summary>
        /// A parameter as text; a list of values is joined with ", ".
        /// </summary>
        private static string Text(Command command, string name)
        {
            object value = Parameter(command, name);
            if (value == null || value is string)
            {
                return (string)value;
            }

            return value is IEnumerable ? string.Join(", ", ((IEnumerable)value).Cast<object>()) : value.ToString();
        }

        private static bool Switch(Command command, string name)
        {
            if (!command.Parameters.Any(p => Is(p.Name, name)))
            {
                return false;
            }

            object value = Parameter(command, name);
            return value == null || (value is bool ? (bool)value : value is SwitchParameter ? ((SwitchParameter)value).IsPresent : true);
        }

        private static string Value(PSObject source, string name)
        {
            PSPropertyInfo property = source.Properties[name];
            return property == null || property.Value == null ? null : property.Value.ToString();
        }

        private static List<T> Rights<T>(string rights)
        {
            return (rights ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(r => (T)Enum.Parse(typeof(T), r.Trim(), true)).ToList();
        }

        private static PSObject Object(params object[] nameValuePairs)
        {
            var result = new PSObject();
            for (int i = 0; i < nameValuePairs.Length; i += 2)
            {
                result.Properties.Add(new PSNoteProperty((string)nameValuePairs[i], nameValuePairs[i + 1]));
            }

            return result;
        }

        private static string Mandatory(string identity)
        {
            if (identity == null)
            {
                // PowerShell reports a missing mandatory parameter as a ParameterBindingException,
                // not an ArgumentException as here.
                throw new ArgumentException("Cannot process command because of one or more missing mandatory parameters: Identity.");
            }

            return identity;
        }

        private static PSObject Note(string name, object value)
        {
            return Object(name, value);
        }

        private static PSObject SelectObject(PSObject piped, object properties)
        {
            if (properties == null)
            {
                return piped;
            }

            IEnumerable<object> names = properties is string ? new[] { properties } : ((IEnumerable)properties).Cast<object>();
            // Property names are matched literally, so a wildcard that Select-Object would expand,
            // such as "*", becomes one property whose value is null.
            return Object(names.SelectMany(n => new[] { n, piped.Properties[n.ToString()] == null ? null : piped.Properties[n.ToString()].Value }).ToArray());
        }

        /// <summary>
        /// The object as a remote session hands it back: values as text, except numbers, booleans and lists of text.
        /// </summary>
        private static PSObject Deserialize(PSObject source)
        {
            var result = new PSObject();
            foreach (PSPropertyInfo property in source.Properties)
            {
                object value = property.Value;
                if (!(value == null || value is string || value.GetType().IsPrimitive || value is Collection<string>))
                {
                    value = value is IEnumerable ? string.Join(", ", ((IEnumerable)value).Cast<object>()) : value.ToString();
                }

                result.Properties.Add(new PSNoteProperty(property.Name, value));
            }

            return result;
        }

        private IEnumerable<PSObject> Error(string message)
        {
            _errors.Add(new ErrorRecord(new InvalidOperationException(message)));
            return Enumerable.Empty<PSObject>();
        }

        private void NotFound(string identity)
        {
            Error(string.Format("The operation couldn't be performed because object '{0}' couldn't be found.", identity));
        }

        #endregion
    }
}
