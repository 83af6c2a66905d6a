using System.Xml.Linq;

namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// The installed OWA add-in's settings: DisplayName is the name its manifest gives the app, which New-App
    /// registers and Get-App lists.
    /// </summary>
    class OwaWebConfig {
        static readonly OwaWebConfig _instance = new OwaWebConfig();

        public static OwaWebConfig Instance {
            get { return _instance; }
        }

        public string DisplayName {
            get {
                XElement manifest = XElement.Load(ExchProperty2k13.exchangeNorneniaOwaNetXml);
                return (string)manifest.Element(manifest.Name.Namespace + "DisplayName").Attribute("DefaultValue");
            }
        }
    }
}
