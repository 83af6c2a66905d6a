using System;
using System.Linq;
using System.IO;
using System.Xml;

namespace OWAInstaller
{
    /// <summary>
    /// SmallIcons.xml specific extension of XmlDocument
    /// </summary>
    class SmallIconsXML : XmlDocument
    {
        private XmlNode _parentNode;
        private string _xmlfile = String.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="OWAInstaller.SmallIconsXML"/> class.
        /// </summary>
        /// <param name="path">The path where 'SmallIcons.xml' is located.</param>
        internal SmallIconsXML(string path)
        {
            // The file name is fixed, so the caller passes only the folder; a missing file stops
            // construction before anything is loaded.
            _xmlfile = Path.Combine(path, "SmallIcons.xml");
            if (!File.Exists(_xmlfile))
            {
                throw new Exception("'SmallIcons.xml' not found.");
            }
            this.Load(_xmlfile);
            //Find Node to place items under
            _parentNode = this.SelectSingleNode("SmallIconMappings");
            if (_parentNode == null)
            {
                throw new Exception("Could not find SmallIconMappings node");
            }
        }
        /// <summary>
        /// Backup the original 'SmallIcons.xml' and save the current one
        /// </summary>
        internal void Save()
        {
            // The backup goes next to the original, and an existing backup is never overwritten.
            string path = Path.GetDirectoryName(_xmlfile);
            string backFile = Path.Combine(path, "smallicons backup by EP.xml");
            int i = 1;
            // Probes names until one is free: the first backup has no number, then 1, 2 and so on,
            // so a third save writes "...EP2.xml".
            while (File.Exists(backFile))
            {
                backFile = Path.Combine(path, "smallicons backup by EP" + i + ".xml");
                i++;
            }
            // The copy comes before the overwrite so the backup holds the file as it was on disk,
            // not the edited document.
            File.Copy(_xmlfile, backFile);
            Save(_xmlfile);
        }
        /// <summary>
        /// Removes the xml node.
        /// </summary>
        /// <param name="messageClass">The message class.</param>
        internal void RemoveNode(string messageClass)
        {
            // A null class is matched as an empty string, so it only removes a mapping whose
            // ItemClass is empty.
            string itemClass = messageClass ?? String.Empty;
            XmlNode node = null;
            foreach (XmlNode candidate in _parentNode.SelectNodes("Mapping"))
            {
                // Mappings without an ItemClass attribute are skipped, not treated as a match.
                XmlAttribute attribute = candidate.Attributes == null ? null : candidate.Attributes["ItemClass"];
                if (attribute != null && attribute.Value == itemClass)
                {
                    node = candidate;
                    // Only the first matching mapping is removed; duplicates with the same class
                    // remain.
                    break;
                }
            }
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
    }
}
