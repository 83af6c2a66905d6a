/*
 * Associates a MailboxRDOACL with a folder path and folder id. Acl and FolderPath are null and
 * FolderID is 0 until assigned.
 */
using System;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class MultiACL
	{
		private MailboxRDOACL _acl;
		private string _folderPath;
		private int _folderID;

		public MailboxRDOACL Acl 
		{
			get{ return _acl; }
			set{ _acl = value; }
		}

		public string FolderPath 
		{
			get{ return _folderPath; }
			set{ _folderPath = value; }
		}

		public int FolderID 
		{
			get{ return _folderID; }
			set{ _folderID = value; }
		}
	}
}
