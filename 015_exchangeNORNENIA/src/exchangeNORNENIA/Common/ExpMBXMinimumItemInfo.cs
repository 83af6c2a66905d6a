/*
 * Reduced item record holding identifiers, mailbox id, message class, action date and folder path.
 * It is filled from either a full ExpMBXItemInfo or an archived item. Neither loader touches
 * ParentEntryID, and only LoadFromItemInfo sets EwsId, so those keep any earlier value.
 */
using System;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXMinimumItemInfo
	{
		/// <summary>
		/// Unlike the other strings, _folderPath has no initializer and is null until it is set or
		/// loaded.
		/// </summary>
		private string _folderPath;
		private string _docseqid = string.Empty;
		private string _docguid = string.Empty;
		private int _locationID = 1;
		private string _entryID = string.Empty;
		private string _parentEntryID = string.Empty;
		private string _messageClass = string.Empty;
		private DateTime _norneniaActionDate = DateTime.MinValue;
		private int _mbxid = -1;

		public ExpMBXMinimumItemInfo() { }

		public string DOCSEQID 
		{
			get{ return _docseqid; }
			set{ _docseqid = value; }
		}

		public string DOCGUID 
		{
			get{ return _docguid; }
			set{ _docguid = value; }
		}

		public int LOCATIONID 
		{
			get{ return _locationID; }
			set{ _locationID = value; }
		}

		public int MBXID 
		{
			get{ return _mbxid; }
			set{ _mbxid = value; }
		}

		public string EntryID
		{
			get { return _entryID; }
			set { _entryID = value; }
		}

		public string ParentEntryID
		{
			get { return _parentEntryID; }
			set { _parentEntryID = value; }
		}

		public string EwsId { get; set; }

		public string MessageClass
		{
			get{ return _messageClass; }
			set{ _messageClass = value; }
		}

		public DateTime NorneniaActionDate
		{
			get{ return _norneniaActionDate; }
			set{ _norneniaActionDate = value; }
		}

		public string FolderPath 
		{
			get{ return _folderPath; }
			set{ _folderPath = value; }
		}

		public void LoadFromItemInfo(ExpMBXItemInfo info)
		{
			// Copies the source's values as they are, nulls included. PAMACTIONDATE feeds
			// NorneniaActionDate and Path feeds FolderPath.
			_entryID = info.EntryID;
			EwsId = info.EwsId;
			_mbxid = info.MBXID;
			_messageClass = info.MessageClass;
			_docguid = info.DOCGUID;
			_docseqid = info.DOCSEQID;
			_locationID = info.LOCATIONID;
			_norneniaActionDate = info.PAMACTIONDATE;
			_folderPath = info.Path;
		}

		public void LoadFromArchiveInfo(ExpArchivedItemInfo info)
		{
			// The archive record supplies no entry ID or action date, so these are reset to empty
			// and DateTime.MinValue and the location to 1. EwsId keeps its previous value when an
			// instance is reused.
			_entryID = string.Empty;
			_mbxid = info.MbxId;
			_messageClass = info.MessageClass;
			_docguid = info.DocGuid;
			_docseqid = info.DocSeqId;
			_locationID = 1;
			_norneniaActionDate = DateTime.MinValue;
			_folderPath = info.Path;
		}
	}
}
