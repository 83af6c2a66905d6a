using System;
using System.Xml;
using System.IO;

namespace OWAInstaller
{
    /// <summary>
    /// UIExtensions.xml specific extension of XmlDocument
    /// </summary>
    class UIExtensionsXML : XmlDocument
    {
        private XmlNode _parentNode;
        private string _xmlfile = String.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="OWAInstaller.UIExtensionsXML"/> class.
        /// </summary>
        /// <param name="path">The path of 'UIExtensions.xml' file including filename.</param>
        internal UIExtensionsXML(string path)
        {
            // Unlike SmallIconsXML, this path already includes the file name.
            _xmlfile = path;
            if (!File.Exists(_xmlfile))
            {
                throw new Exception("'UIExtensionsXML.xml' not found.");
            }
            this.Load(_xmlfile);
            //Find Node to place items under
            _parentNode = this.SelectSingleNode("//SmallIconMappings");
            if (_parentNode == null)
            {
                throw new Exception("Could not find SmallIconMappings node");
            }
        }

        /// <summary>
        /// Sets the new parent node.
        /// </summary>
        /// <param name="xPath">The x path.</param>
        internal void SetParentNode(string xPath)
        {
            //Find Node to place items under
            _parentNode = this.SelectSingleNode(xPath);
            if (_parentNode == null)
            {
                throw new Exception(string.Format("Could not find '{0}' node", xPath));
            }
        }
        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <param name="install">If true, Saves-Install; otherwise Saves-RollBack.</param>
        internal void Save(bool install)
        {
            if (!install)
            {
                // On rollback every backup in the customization folder is deleted, including
                // numbered ones, and no new backup is made; the folder is taken from Tools, not
                // from this file's own directory.
                foreach (string file in Directory.GetFiles(Tools.GetCustomizationPath()))
                {
                    // The match is by substring of the full path, so any file whose path contains
                    // the backup name is deleted.
                    if (file.Contains("UIExtensionsXML backup by EP"))
                        File.Delete(file);
                }
                //Save updated file
                this.Save(_xmlfile);
                return;
            }

            string path = Path.GetDirectoryName(_xmlfile);
            string backFile = Path.Combine(path, "UIExtensionsXML backup by EP.xml");
            int i = 1;
            // Same numbering as SmallIconsXML: the unnumbered name first, then 1, 2 and so on.
            while (File.Exists(backFile))
            {
                backFile = Path.Combine(path, "UIExtensionsXML backup by EP" + i + ".xml");
                i++;
            }
            // The backup is copied before the edited document overwrites the original.
            File.Copy(_xmlfile, backFile);
            //Save updated file
            this.Save(_xmlfile);
        }
        /// <summary>
        /// Removes the xml node.
        /// </summary>
        /// <param name="xPath">The x path of the node to remove.</param>
        internal void RemoveNode(string xPath)
        {
            // The XPath is evaluated relative to the current parent node, and only a direct child
            // can be removed; a deeper match makes RemoveChild throw.
            XmlNode node = _parentNode.SelectSingleNode(xPath);
            if (node != null)
            {
                _parentNode.RemoveChild(node);
            }
        }
        /// <summary>
        /// Adds the mapping node.
        /// </summary>
        /// <param name="messageClass">The message class.</param>
        /// <param name="smallIcon">The small icon.</param>
        internal void AddMappingNode(string messageClass, string smallIcon)
        {
            XmlNode node = this.CreateElement("Mapping");
            XmlAttribute nodeAttribute;
            nodeAttribute = this.CreateAttribute("ItemClass");
            nodeAttribute.Value = messageClass;
            node.Attributes.Append(nodeAttribute);

            nodeAttribute = this.CreateAttribute("SmallIcon");
            nodeAttribute.Value = smallIcon;
            node.Attributes.Append(nodeAttribute);

            _parentNode.AppendChild(node);
        }

        /// <summary>
        /// Adds a right-click menu entry under the current parent node, with its display text held
        /// in a child string element; the attribute names, including lower-case "filter", are
        /// written exactly as given.
        /// </summary>
        internal void AddRightClickMenuEntryNode(string id, string icon, string url, string filter, string text)
        {
            XmlNode entry = this.CreateElement("RightClickMenuEntry");
            XmlAttribute nodeAttribute;
            nodeAttribute = this.CreateAttribute("Id");
            nodeAttribute.Value = id;
            entry.Attributes.Append(nodeAttribute);

            nodeAttribute = this.CreateAttribute("Icon");
            nodeAttribute.Value = icon;
            entry.Attributes.Append(nodeAttribute);

            nodeAttribute = this.CreateAttribute("URL");
            nodeAttribute.Value = url;
            entry.Attributes.Append(nodeAttribute);

            nodeAttribute = this.CreateAttribute("filter");
            nodeAttribute.Value = filter;
            entry.Attributes.Append(nodeAttribute);

            XmlNode stringNode = this.CreateElement("string");
            nodeAttribute = this.CreateAttribute("text");
            nodeAttribute.Value = text;
            stringNode.Attributes.Append(nodeAttribute);

            entry.AppendChild(stringNode);
            _parentNode.AppendChild(entry);
        }

    }
}
