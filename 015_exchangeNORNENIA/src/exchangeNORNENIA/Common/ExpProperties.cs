/*
 * Serializable ListDictionary with no added members. Its lookups search linearly.
 */
using System;
using System.Collections.Specialized;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpProperties : ListDictionary
	{
		public ExpProperties()
		{
		}
	}
}
