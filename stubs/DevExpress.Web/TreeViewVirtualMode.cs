// Stand-in for DevExpress.Web's tree view in virtual mode (commercial, not served by a registry):
// the event arguments a children callback gets and fills, and the node it creates.
using System.Collections.Generic;

namespace DevExpress.Web
{
    /// <summary>Asks for the children of the node named NodeName (null for the root); the handler fills Children.</summary>
    public class TreeViewVirtualModeCreateChildrenEventArgs
    {
        public TreeViewVirtualModeCreateChildrenEventArgs(string nodeName)
        {
            NodeName = nodeName;
        }

        public string NodeName { get; private set; }

        public List<TreeViewVirtualNode> Children { get; set; }
    }

    /// <summary>A node created on demand: its name (the key asked for again when it is expanded) and its text.</summary>
    public class TreeViewVirtualNode
    {
        public TreeViewVirtualNode(string name, string text)
        {
            Name = name;
            Text = text;
        }

        public string Name { get; private set; }

        public string Text { get; private set; }

        public bool IsLeaf { get; set; }
    }
}
