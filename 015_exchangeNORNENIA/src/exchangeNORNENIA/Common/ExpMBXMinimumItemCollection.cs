/*
 * Serializable list of ExpMBXMinimumItemInfo, with a constructor that presizes the list's
 * capacity.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXMinimumItemCollection : List<ExpMBXMinimumItemInfo>
	{
		public ExpMBXMinimumItemCollection(){}

		public ExpMBXMinimumItemCollection(int capacity) : base(capacity){}
	}
}
