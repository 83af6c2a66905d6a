// Stands in for Exchange's MultiValuedProperty<T> (Microsoft.Exchange.Data), the list type that the
// Exchange 2010 and later Management Shell uses for multi-valued properties such as AccessRights, and
// for the directory objects (ADObject, ADRecipient) that carry a distinguished name.
using System.Collections.Generic;

namespace Microsoft.Exchange.Data
{
    public class MultiValuedProperty<T> : List<T>
    {
        public MultiValuedProperty()
        {
        }

        public MultiValuedProperty(IEnumerable<T> values) : base(values)
        {
        }

        /// <summary>
        /// The values as the shell prints them, e.g. "ReadItems, CreateItems".
        /// </summary>
        public override string ToString()
        {
            return string.Join(", ", this);
        }
    }
}

namespace Microsoft.Exchange.Data.Directory
{
    /// <summary>
    /// Stands in for Exchange's directory object: an object of the Active Directory.
    /// </summary>
    public class ADObject
    {
        public ADObject(string distinguishedName)
        {
            DistinguishedName = distinguishedName;
        }

        public string DistinguishedName { get; private set; }
    }
}

namespace Microsoft.Exchange.Data.Directory.Recipient
{
    /// <summary>
    /// Stands in for Exchange's directory recipient: a user, group or dynamic distribution group.
    /// </summary>
    public class ADRecipient : Microsoft.Exchange.Data.Directory.ADObject
    {
        public ADRecipient(string distinguishedName) : base(distinguishedName)
        {
        }
    }
}
