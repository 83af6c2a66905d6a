// Stands in for IIS's Microsoft.Web.Administration: the members the installer (005) calls, over an
// applicationHost-style XML file named by the environment variable APPLICATIONHOST_CONFIG (IIS keeps it in
// %windir%\system32\inetsrv\config\applicationHost.config). The file is read when the ServerManager is made
// (a missing file is an IIS with no pools and no sites) and written by CommitChanges:
//
// <configuration>
//   <system.applicationHost>
//     <applicationPools> <add name="DefaultAppPool" managedRuntimeVersion="v4.0"> <processModel identityType="ApplicationPoolIdentity" /> </add> </applicationPools>
//     <sites>
//       <site name="Default Web Site" id="1">
//         <application path="/" applicationPool="DefaultAppPool"> <virtualDirectory path="/" physicalPath="C:\inetpub\wwwroot" /> </application>
//         <bindings> <binding protocol="http" bindingInformation="*:80:" /> </bindings>
//       </site>
//     </sites>
//   </system.applicationHost>
//   <location path="Default Web Site/app"> <system.webServer> <security> <access sslFlags="0" /> </security> </system.webServer> </location>
// </configuration>
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public enum ProcessModelIdentityType
    {
        LocalSystem = 0,
        LocalService = 1,
        NetworkService = 2,
        SpecificUser = 3,
        ApplicationPoolIdentity = 4
    }

    public sealed class ServerManager
    {
        internal const string FileSetting = "APPLICATIONHOST_CONFIG";

        private readonly string _path;
        private readonly XDocument _document;

        public ServerManager()
        {
            _path = Environment.GetEnvironmentVariable(FileSetting);
            if (string.IsNullOrEmpty(_path))
            {
                throw new InvalidOperationException("IIS is not installed: " + FileSetting + " names no applicationHost file.");
            }

            _document = File.Exists(_path) ? XDocument.Load(_path) : new XDocument(new XElement("configuration"));
            XElement host = Child(_document.Root, "system.applicationHost");
            Sites = new SiteCollection(Child(host, "sites"));
            ApplicationPools = new ApplicationPoolCollection(Child(host, "applicationPools"));
        }

        public SiteCollection Sites { get; private set; }

        public ApplicationPoolCollection ApplicationPools { get; private set; }

        public Configuration GetApplicationHostConfiguration()
        {
            return new Configuration(_document.Root);
        }

        public void CommitChanges()
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(_path));
            Directory.CreateDirectory(folder);
            _document.Save(_path);
        }

        internal static XElement Child(XElement parent, string name)
        {
            XElement child = parent.Element(name);
            if (child == null)
            {
                child = new XElement(name);
                parent.Add(child);
            }

            return child;
        }
    }

    /// <summary>
    /// A named list of configuration elements, as IIS's collections are.
    /// </summary>
    public abstract class NamedCollection<T> : IEnumerable<T>
    {
        internal readonly XElement Element;
        private readonly string _itemName;
        private readonly string _keyName;

        internal NamedCollection(XElement element, string itemName, string keyName)
        {
            Element = element;
            _itemName = itemName;
            _keyName = keyName;
        }

        internal abstract T Wrap(XElement element);

        internal abstract XElement Unwrap(T item);

        /// <summary>
        /// The item with this key (ignoring case), or null.
        /// </summary>
        public T this[string key]
        {
            get
            {
                XElement found = Element.Elements(_itemName).FirstOrDefault(e => string.Equals((string)e.Attribute(_keyName), key, StringComparison.OrdinalIgnoreCase));
                return found == null ? default(T) : Wrap(found);
            }
        }

        public void Remove(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            Unwrap(item).Remove();
        }

        internal XElement AddNew(string key)
        {
            if (this[key] != null)
            {
                throw new InvalidOperationException(string.Format("Cannot add duplicate collection entry of type '{0}' with unique key attribute '{1}' set to '{2}'", _itemName, _keyName, key));
            }

            var added = new XElement(_itemName, new XAttribute(_keyName, key));
            Element.Add(added);
            return added;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Element.Elements(_itemName).Select(Wrap).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class SiteCollection : NamedCollection<Site>
    {
        internal SiteCollection(XElement element) : base(element, "site", "name")
        {
        }

        internal override Site Wrap(XElement element)
        {
            return new Site(element);
        }

        internal override XElement Unwrap(Site item)
        {
            return item.Element;
        }

        public Site Add(string name, string physicalPath, int port)
        {
            XElement site = AddNew(name);
            int id = Element.Elements("site").Select(s => (int?)s.Attribute("id") ?? 0).Max() + 1;
            site.Add(new XAttribute("id", id),
                new XElement("application", new XAttribute("path", "/"),
                    new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", physicalPath))),
                new XElement("bindings", new XElement("binding", new XAttribute("protocol", "http"), new XAttribute("bindingInformation", "*:" + port + ":"))));
            return new Site(site);
        }
    }

    public sealed class Site
    {
        internal readonly XElement Element;

        internal Site(XElement element)
        {
            Element = element;
            Applications = new ApplicationCollection(element);
        }

        public string Name
        {
            get { return (string)Element.Attribute("name"); }
        }

        public ApplicationCollection Applications { get; private set; }
    }

    public sealed class ApplicationCollection : NamedCollection<Application>
    {
        internal ApplicationCollection(XElement site) : base(site, "application", "path")
        {
        }

        internal override Application Wrap(XElement element)
        {
            return new Application(element);
        }

        internal override XElement Unwrap(Application item)
        {
            return item.Element;
        }

        public Application Add(string path, string physicalPath)
        {
            XElement application = AddNew(path);
            application.Add(new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", physicalPath)));
            return new Application(application);
        }
    }

    public sealed class Application
    {
        internal readonly XElement Element;

        internal Application(XElement element)
        {
            Element = element;
        }

        public string ApplicationPoolName
        {
            get { return (string)Element.Attribute("applicationPool"); }
            set { Element.SetAttributeValue("applicationPool", value); }
        }
    }

    public sealed class ApplicationPoolCollection : NamedCollection<ApplicationPool>
    {
        internal ApplicationPoolCollection(XElement element) : base(element, "add", "name")
        {
        }

        internal override ApplicationPool Wrap(XElement element)
        {
            return new ApplicationPool(element);
        }

        internal override XElement Unwrap(ApplicationPool item)
        {
            return item.Element;
        }

        public ApplicationPool Add(string name)
        {
            return new ApplicationPool(AddNew(name));
        }
    }

    public sealed class ApplicationPool
    {
        internal readonly XElement Element;

        internal ApplicationPool(XElement element)
        {
            Element = element;
            ProcessModel = new ApplicationPoolProcessModel(ServerManager.Child(element, "processModel"));
        }

        public string Name
        {
            get { return (string)Element.Attribute("name"); }
        }

        public string ManagedRuntimeVersion
        {
            get { return (string)Element.Attribute("managedRuntimeVersion"); }
            set { Element.SetAttributeValue("managedRuntimeVersion", value); }
        }

        public ApplicationPoolProcessModel ProcessModel { get; private set; }
    }

    public sealed class ApplicationPoolProcessModel
    {
        private readonly XElement _element;

        internal ApplicationPoolProcessModel(XElement element)
        {
            _element = element;
        }

        public ProcessModelIdentityType IdentityType
        {
            get
            {
                string value = (string)_element.Attribute("identityType");
                return value == null ? ProcessModelIdentityType.ApplicationPoolIdentity : (ProcessModelIdentityType)Enum.Parse(typeof(ProcessModelIdentityType), value);
            }
            set { _element.SetAttributeValue("identityType", value.ToString()); }
        }
    }

    public sealed class Configuration
    {
        private readonly XElement _root;

        internal Configuration(XElement root)
        {
            _root = root;
        }

        /// <summary>
        /// The section at a path such as "system.webServer/security/access" for a location such as
        /// "Default Web Site/app", made when it is not there yet.
        /// </summary>
        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            XElement location = _root.Elements("location").FirstOrDefault(l => string.Equals((string)l.Attribute("path"), locationPath, StringComparison.OrdinalIgnoreCase));
            if (location == null)
            {
                location = new XElement("location", new XAttribute("path", locationPath));
                _root.Add(location);
            }

            XElement section = location;
            foreach (string name in sectionPath.Split('/'))
            {
                section = ServerManager.Child(section, name);
            }

            return new ConfigurationSection(section);
        }
    }

    public sealed class ConfigurationSection
    {
        private readonly XElement _element;

        internal ConfigurationSection(XElement element)
        {
            _element = element;
        }

        public object this[string attributeName]
        {
            get { return (string)_element.Attribute(attributeName); }
            set { _element.SetAttributeValue(attributeName, value); }
        }
    }
}
