/*
 * Serializable snapshot of a mailbox item: identifiers, dates, size, subject, sender, folder path,
 * mailbox id, message class and attachment flag. It can be filled property by property or through
 * the full constructor. ExpMBXMinimumItemInfo.LoadFromItemInfo copies a subset of it. Strings
 * start empty, dates start at DateTime.MinValue and the mailbox id starts at -1, but EwsId starts
 * null.
 */
using System;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXItemInfo
	{
		private string _docseqid = string.Empty;
		private string _docguid = string.Empty;
		/// <summary>
		/// The location defaults to 1, the same value ExpArchivedItemInfo.ConvertToMBXItem passes
		/// explicitly.
		/// </summary>
		private int _locationID = 1;
		private string _entryID = string.Empty;
		private DateTime _received = DateTime.MinValue;
		private DateTime _creationDate = DateTime.MinValue;
		private DateTime _modificationDate = DateTime.MinValue;
		/// <summary>
		/// Read and written through the PAMACTIONDATE property. LoadFromItemInfo copies it into
		/// NorneniaActionDate.
		/// </summary>
		private DateTime _norneniaActionDate = DateTime.MinValue;
		/// <summary>
		/// Exposed as MessageSize. The constructor's size parameter lands here.
		/// </summary>
		private double  _size;
		private string _subject = string.Empty;
		private string _path = string.Empty;
		private string _from = string.Empty;
		private int _MBXID = -1;
		private string _messageClass = string.Empty;
		private bool _hasAttachment;
		private string _internetMessageID = string.Empty;

		public DateTime PAMACTIONDATE
		{
			get{ return _norneniaActionDate; }
			set { _norneniaActionDate = value; }
		}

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
			get{ return _MBXID; }
			set{ _MBXID = value; }
		}

		public string Path 
		{
			get{ return _path; }
			set{ _path = value; }
		}

		public DateTime Received 
		{
			get{ return _received; }
			set{ _received = value; }
		}

		public double MessageSize
		{
			get{ return _size; }
			set{ _size = value; }
		}

		public string Subject 
		{
			get{ return _subject; }
			set{ _subject = value; }
		}

		public string From 
		{
			get{ return _from; }
			set{ _from = value; }
		}

		public string EntryID
		{
			get { return _entryID; }
			set { _entryID = value; }
		}

		public string MessageClass
		{
			get{ return _messageClass; }
			set{ _messageClass = value; }
		}

		public bool HasAttachment 
		{
			get{ return _hasAttachment; }
			set{ _hasAttachment = value; }
		}

		public DateTime CreationDate 
		{
			get { return _creationDate; }
			set { _creationDate = value; }
		}

		public DateTime ModificationDate 
		{
			get { return _modificationDate; }
			set { _modificationDate = value; }
		}

		public string InternetMessageID
		{
			get { return _internetMessageID; }
			set { _internetMessageID = value; }
		}

		/// <summary>
		/// Has no initializer, so EwsId is null after the parameterless constructor, unlike the
		/// other strings.
		/// </summary>
		public string EwsId { get; set; }

		public ExpMBXItemInfo()
		{
		}

		/// <summary>
		/// Values are stored as given, so passing null replaces the empty-string defaults with
		/// null. folderPath sets Path and sender sets From. ewsId is optional, so a call with
		/// sixteen arguments leaves EwsId null.
		/// </summary>
		public ExpMBXItemInfo(string entryID, string docseqid, string docguid, int locationID, DateTime received, DateTime created, DateTime modified, DateTime norneniaActionDate, double size, string subject, string folderPath, 
							  string sender, int mbxid, string messageClass, bool hasAttachment, string internetMessageID, string ewsId = null)
		{
			this._entryID = entryID;
			this._docseqid = docseqid;
			this._docguid = docguid;
			this._locationID = locationID;
			this._received = received;
			this._creationDate = created;
			this._modificationDate = modified;
			this._norneniaActionDate = norneniaActionDate;
			this._size = size;
			this._subject = subject;
			this._path = folderPath;
			this._from = sender;
			this._MBXID = mbxid;
			this._messageClass = messageClass;
			this._hasAttachment = hasAttachment;
			this._internetMessageID = internetMessageID;
			this.EwsId = ewsId;
		}
	}
}
