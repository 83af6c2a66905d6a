/*
 * Serializable dictionary of ExpMBXItemInfo keyed by an int. It has a capacity constructor for
 * presizing and the protected constructor that binary deserialization of a Dictionary subclass
 * requires.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXItemCollection : Dictionary<int, ExpMBXItemInfo>
	{
		public ExpMBXItemCollection(){}

		public ExpMBXItemCollection(int capacity)
			: base(capacity)
		{
		}

		protected ExpMBXItemCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
