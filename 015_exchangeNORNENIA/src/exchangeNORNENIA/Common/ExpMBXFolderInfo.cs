/*
 * Folder record that extends ExpMBXFolderInfoWithPath with an entry ID, an EWS id, an item count,
 * a folder class, a flag value and mailbox/archive markers. FolderID and HasChild read and write
 * the inherited _id and _hasFolders fields. Setting either one also changes Id or HasFolders on
 * the base.
 */
using System;
using System.Xml.Serialization;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXFolderInfo : ExpMBXFolderInfoWithPath
	{
		private int _flag;
		private string _entryID = string.Empty;
		private int _itemCount;
		private string _folderClass = string.Empty; 
		/// <summary>
		/// A folder defaults to being a mailbox folder and not an archive folder, unless the
		/// two-argument constructor says otherwise.
		/// </summary>
		private bool _mailboxFolder = true;
		private bool _archiveFolder;
		private string _ewsId = string.Empty;

		public ExpMBXFolderInfo()
		{
		}

		public ExpMBXFolderInfo(bool mailboxFolder, bool archiveFolder)
		{
			_mailboxFolder = mailboxFolder;
			_archiveFolder = archiveFolder;
		}

		public int FolderID 
		{
			get{ return _id; }
			set{ _id = value; }
		}

		public string EwsId
		{
			get { return _ewsId; }
			set { _ewsId = value; }
		}

		public bool HasChild 
		{
			get{ return _hasFolders; }
			set{ _hasFolders = value; }
		}

		public int Flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		public string EntryID
		{
			get { return _entryID; }
			set { _entryID = value; }
		}

		public int ItemCount
		{
			get{ return _itemCount; }
			set{_itemCount = value; }
		}

		public string FolderClass
		{
			get{ return _folderClass; }
			set{ _folderClass = value; }
		}
	
		public bool IsMailboxFolder
		{
			get{ return _mailboxFolder; }
			set{ _mailboxFolder = value; }
		}

		public bool IsArchiveFolder
		{
			get{ return _archiveFolder; }
			set{ _archiveFolder = value; }
		}

		/// <summary>
		/// XmlSerializer cannot handle a Dictionary-based type such as ExpMBXItemCollection, so XML
		/// serialization skips this property. Items stays null until it is assigned.
		/// </summary>
		[XmlIgnore()]
		public ExpMBXItemCollection Items { get; set; }
	}
}
