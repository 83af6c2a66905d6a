/*
 * Base folder record holding a numeric id, an owning mailbox id, a name, a parent id and a
 * has-subfolders flag. The fields are protected so derived folder classes can expose them under
 * other names.
 */
using System;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXFolderInfo2
	{
		/// <summary>
		/// The ids default to -1 as unset. _hasFolders defaults to true, so a folder counts as
		/// having children until told otherwise.
		/// </summary>
		protected int _id = -1;
		protected int _MBXID = -1;
		protected string _name = string.Empty;
		protected int _parent = -1;
		protected bool _hasFolders = true;

		public ExpMBXFolderInfo2() {}

		public int Id 
		{
			get{ return _id;}
			set{ _id = value;}
		}

		public int MBXID 
		{
			get{ return _MBXID;}
			set{ _MBXID = value;}
		}

		public string Name 
		{
			get{ return _name;}
			set{ _name = value;}
		}

		public int Parent 
		{
			get{ return _parent;}
			set{ _parent = value;}
		}

		public bool HasFolders 
		{
			get{ return _hasFolders;}
			set{ _hasFolders = value;}
		}
	}
}
