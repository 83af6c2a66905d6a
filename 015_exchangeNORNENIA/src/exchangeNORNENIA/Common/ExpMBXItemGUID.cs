/*
 * Pairs a location id with a document GUID string, plus a serializable list of such pairs. The
 * parameterless constructor leaves _locationID at 0 and _docguid null, unlike the item classes,
 * which default the location to 1.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXItemGUID
	{
		private int _locationID;
		private string _docguid;

		public int LocationID 
		{
			get{ return _locationID; }
			set{ _locationID = value; }
		}

		public string DOCGUID 
		{
			get{ return _docguid; }
			set{ _docguid = value; }
		}

		public ExpMBXItemGUID(){}

		public ExpMBXItemGUID(int locationID, string docguid)
		{
			_locationID = locationID;
			_docguid = docguid;
		}
	}

	[Serializable()]
	public class ExpMBXItemGUIDCollection : List<ExpMBXItemGUID>
	{
		public ExpMBXItemGUIDCollection() { }

		public ExpMBXItemGUIDCollection(int capacity) : base(capacity) { }
	}
}
