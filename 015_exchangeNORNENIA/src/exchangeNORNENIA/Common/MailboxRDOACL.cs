/*
 * Serializable per-folder permission entries. MailboxRDOACE records a folder, name, SID, rights
 * value, type string and folder id, and MailboxRDOACL is a list of them with a path. Unlike
 * MailboxACE, every string field here starts empty rather than null, and the fields are private.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	#region "MailboxACE"
	[Serializable()]
	public class MailboxRDOACE
	{
		private string _folder;
		private string _name;
		private string _sid;
		private int _rights;
		private string _type;
		private int _folderID;

		public MailboxRDOACE()
		{
			_folder = string.Empty;
			_name = string.Empty;
			_sid = string.Empty;
			_rights = 0;
			_type = string.Empty;
			_folderID = 0;
		}

		public string Folder 
		{
			get{ return _folder; }
			set{ _folder = value; }
		}

		public string Name 
		{
			get{ return _name; }
			set{ _name = value; }
		}

		public string SID 
		{
			get{ return _sid; }
			set{ _sid = value; }
		}

		public int Rights 
		{
			get{ return _rights; }
			set{ _rights = value; }
		}

		public string Type 
		{
			get{ return _type; }
			set{ _type = value; }
		}

		public int FolderID 
		{
			get{ return _folderID; }
			set{ _folderID = value; }
		}
	}
	#endregion

	#region "MailboxACL"
	[Serializable()]
	public class MailboxRDOACL : List<MailboxRDOACE>
	{
		/// <summary>
		/// Path is null until it is set; adding entries does not fill it.
		/// </summary>
		private string _path;

		public string Path
		{
			get { return _path; }
			set { _path = value; }
		}
	}
	#endregion
}
