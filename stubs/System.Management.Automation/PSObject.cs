// Stands in for PowerShell's PSObject (System.Management.Automation): an object in a pipeline and its
// properties, as the Exchange Management Shell stand-in (ExchangeShell.cs) returns them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Management.Automation
{
    public class PSObject
    {
        public PSObject()
        {
            Properties = new PSMemberInfoCollection<PSPropertyInfo>(new List<PSPropertyInfo>());
        }

        public PSMemberInfoCollection<PSPropertyInfo> Properties { get; private set; }

        /// <summary>
        /// The members of the object; here these are its properties.
        /// </summary>
        public PSMemberInfoCollection<PSMemberInfo> Members
        {
            get { return new PSMemberInfoCollection<PSMemberInfo>(Properties.Items.Cast<PSMemberInfo>().ToList()); }
        }

        /// <summary>
        /// The directory entry the shell made this object from, for the next cmdlet of the pipeline.
        /// </summary>
        internal object Source;
    }

    public class PSMemberInfo
    {
        public string Name { get; protected set; }

        public object Value { get; set; }
    }

    public class PSPropertyInfo : PSMemberInfo
    {
    }

    public class PSNoteProperty : PSPropertyInfo
    {
        public PSNoteProperty(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public class PSMemberInfoCollection<T> : IEnumerable<T> where T : PSMemberInfo
    {
        internal readonly List<T> Items;

        internal PSMemberInfoCollection(List<T> items)
        {
            Items = items;
        }

        /// <summary>
        /// The member of that name, ignoring case as PowerShell does; null when there is none.
        /// </summary>
        public T this[string name]
        {
            get { return Items.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public void Add(T member)
        {
            Items.Add(member);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
