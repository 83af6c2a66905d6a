/*
 * Serializable description of an archived mailbox item: folder path, sender, subject, dates,
 * sizes, retention, lock and tag data. ExpArchivedItemsCollection holds such items in a dictionary
 * keyed by an int. ConvertToMBXItem maps the shared fields onto an ExpMBXItemInfo and fills the
 * fields the archive record lacks with fixed values.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	#region ArchivedItemInfo
	[Serializable()]
	public class ExpArchivedItemInfo
	{
		private int _mailboxId = -1;
		private string _messageClass = string.Empty;
		private string _path = string.Empty;
		private string _parentFolder = string.Empty;
		/// <summary>
		/// DateTime.MinValue marks a creation or received date that has not been set.
		/// </summary>
		private DateTime _creationDate = DateTime.MinValue;
		private string _subject = string.Empty;
		private string _from = string.Empty;
		private DateTime _received = DateTime.MinValue;
		private double _messageSize; 
		private double _archiveSize; 
		private int _docVersion;
		private string _docseqid = string.Empty;
		private string _docGuid = string.Empty;
		private int _hsmRetentionTime; 
		private bool _hasAttachment;		
		private int _tableId;
		private int _locked;
		private bool _isDeleted;
		private string _to = string.Empty;
		/// <summary>
		/// _retcatid and _tagId start at -1 rather than 0, so an unset value differs from an id of
		/// 0.
		/// </summary>
		private int _retcatid = -1;
		/// <summary>
		/// Nullable so that having no override (null) is distinct from an override of 0.
		/// </summary>
		private int? _retoverride = null;
		private int _tagId = -1;
		private int _locationid;
		private string _locationname = string.Empty;
		private int _islocked;
		private bool _istagged;
		private string _tags = string.Empty;
		private bool _iscommented;
		private bool _islost;

		public int MbxId
		{
			get{ return _mailboxId; }
			set{ _mailboxId = value; }
		}

		public string MessageClass
		{
			get{ return _messageClass; }
			set{ _messageClass = value; }
		}

		public string Path
		{
			get{ return _path; }
			set{ _path = value; }
		}

		public string ParentFolder
		{
			get{ return _parentFolder;}
			set{ _parentFolder = value;}
		}

		public DateTime CreationDate
		{
			get{ return _creationDate; }
			set{ _creationDate = value; }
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

		public DateTime Received
		{
			get{ return _received; }
			set{ _received = value; }
		}

		public double MessageSize
		{
			get{ return _messageSize; }
			set{ _messageSize = value; }
		}
		public double ArchiveSize
		{
			get{ return _archiveSize; }
			set{_archiveSize = value;}
		}

		public int DocVersion
		{
			get{ return _docVersion; }
			set{ _docVersion = value; }
		}

		public string DocSeqId 
		{
			get{ return _docseqid; }
			set{ _docseqid = value; }
		}

		public string DocGuid 
		{
			get{ return _docGuid;}
			set{ _docGuid = value;}
		}

		public int HSMRetentionTime 
		{
			get{ return _hsmRetentionTime; }
			set{ _hsmRetentionTime = value; }
		}

		public bool HasAttachment
		{
			get{ return _hasAttachment; }
			set{ _hasAttachment = value; }
		}

		public int TableId
		{
			get{ return _tableId; }
			set{ _tableId = value; }
		}

		public int Locked
		{
			get{ return _locked; }
			set{ _locked = value; }
		}

		public bool IsDeleted
		{
			get{ return _isDeleted; }
			set{ _isDeleted = value; }
		}

		public string To
		{
			get{ return _to; }
			set{ _to = value; }
		}

		public int RETCATID
		{
			get{ return _retcatid; }
			set { _retcatid = value; }
		}

		public int? RetentionOverride
		{
			get{ return _retoverride; }
			set{ _retoverride = value; }
		}

		public int TagId
		{
			get{ return _tagId;}
			set{ _tagId = value;}
		}

		//Location
		public int LocationId 
		{
			get{ return _locationid;}
			set{ _locationid = value; }
		}

		public string LocationName
		{
			get{ return _locationname; }
			set{ _locationname = value; }
		}
 
		public int IsLocked 
		{
			get{ return _islocked; }
			set{ _islocked = value; }
		}

		//Tags and comments
		public bool IsTagged
		{
			get{ return _istagged; }
			set{ _istagged = value; }
		}

		public string Tags
		{
			// Tags never returns null: a null assigned through the setter reads back as an empty
			// string. Every other string property returns exactly what was assigned.
			get{ return _tags == null ? string.Empty : _tags; }
			set{ _tags = value; }
		}

		public bool IsCommented 
		{
			get{ return _iscommented; }
			set{ _iscommented = value; }
		}

		public bool IsLost
		{
			get{ return _islost; }
			set{ _islost = value; }
		}

		/// <summary>
		/// Helper function to convert to an ExpMBXItemInfo
		/// </summary>
		public ExpMBXItemInfo ConvertToMBXItem()
		{
			// Argument mapping: entryID and internetMessageID are empty, locationID is fixed at 1,
			// and the modified and action dates are DateTime.MinValue. _path becomes the folder
			// path. Archive size, retention, tag, lock and location fields are not carried over.
			// EwsId stays null through the optional parameter's default.
			return new ExpMBXItemInfo(string.Empty, this._docseqid, this._docGuid, 1, this._received, this._creationDate,
				DateTime.MinValue, DateTime.MinValue, this._messageSize, this._subject, this._path, this._from, this._mailboxId, this._messageClass,
				this._hasAttachment, string.Empty);
		}
	}
	#endregion

	#region ArchivedItemsCollection
	[Serializable()]
	public class ExpArchivedItemsCollection : Dictionary<int, ExpArchivedItemInfo>
	{
		public ExpArchivedItemsCollection(){}

		/// <summary>
		/// Dictionary implements ISerializable, so deserializing a derived dictionary needs this
		/// constructor to hand info and context to the base.
		/// </summary>
		protected ExpArchivedItemsCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
	#endregion
}
