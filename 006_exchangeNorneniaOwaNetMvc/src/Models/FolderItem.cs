using System;
using System.Collections.Generic;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// An item inside a folder; it derives from Folder, so it also carries every folder field.
    /// </summary>
    public class FolderItem : Folder, IFolderItem
    {
        /// <summary>
        /// Is the item archived or not
        /// </summary>
        public bool IsArchived
        {
            get { return _archived; }
            set { _archived = value; }
        }
        /// <summary>
        /// Items count as archived unless set otherwise.
        /// </summary>
        private bool _archived = true;

        /// <summary>
        /// Size of the data item 
        /// </summary>
        public long Size
        {
            get { return _size; }
            set { _size = value; }
        }
        private long _size = 0;

        /// <summary>	
        /// Recdate of the data item	
        /// </summary>
        public Nullable<DateTime> RecDate
        {
            get { return _recdate; }
            set { _recdate = value; }
        }
        private Nullable<DateTime> _recdate;

        /// <summary>
        /// Empty string when no receive date is set.
        /// </summary>
        public string RecDateString
        {
            get
            {
                if (!_recdate.HasValue)
                    return string.Empty;

                // Formats with the configured system culture, not the request culture, using the
                // short date and time pattern.
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(Helpers.CultureHelper.SystemCulture);
                return RecDate.Value.ToString("g", culture);
            }
        }

        /// <summary>	
        /// Version of the data item	
        /// </summary>
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }
        private int _version = 0;

        public bool IsDeleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        private bool _deleted;

        /// <summary>	
        /// Type of the data item	
        /// </summary>
        public ItmType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private ItmType _type;

        /// <summary>	
        /// Folder item is a folder	
        /// </summary>
        public bool IsFolder
        {
            get { return _isfolder; }
            set { _isfolder = value; }
        }
        private bool _isfolder;

        /// <summary>	
        /// Is this data item locked, who is the owner	
        /// </summary>
        public LockStatus IsLocked
        {
            get { return _islocked; }
            set { _islocked = value; }
        }
        private LockStatus _islocked;

        /// <summary>
        /// The owner of the items in the folder
        /// </summary>
        public string Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }
        private string _owner = string.Empty;

        public bool IsTagged
        {
            get { return _isTagged; }
            set { _isTagged = value; }
        }
        private bool _isTagged = false;

        public bool IsCommented
        {
            get { return _isCommented; }
            set { _isCommented = value; }
        }
        private bool _isCommented = false;

        /// <summary>	
        /// indicates if this item is a lost item or not	
        /// </summary>
        public bool IsLost
        {
            get { return _islost; }
            set { _islost = value; }
        }
        private bool _islost = false;

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
        private string _serverName;

        /// <summary>	
        /// overrides the retention life time of this item	
        /// </summary>
        public System.Nullable<int> RetentionOverride
        {
            get { return _retention; }
            set { _retention = value; }
        }
        /// <summary>
        /// Null means no override, so the normal retention applies.
        /// </summary>
        private System.Nullable<int> _retention;

        /// <summary>
        /// The rank of a search
        /// </summary>
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _rank = 0;

        /// <summary>	
        /// unique document sequence	
        /// </summary>
        public long DocSeqId
        {
            get { return _docseqid; }
            set { _docseqid = value; }
        }
        private long _docseqid;

        /// <summary>	
        /// List of tags assigned to the epa fulltext or eins item	
        /// </summary>	
        public List<Tag> Tags
        {
            get { return _tags; }
            set { _tags = value; }
        }
        /// <summary>
        /// Starts as an empty list, but the setter accepts null.
        /// </summary>
        private List<Tag> _tags = new List<Tag>();

        public bool HasReadPermission
        {
            get { return _hasReadPermission; }
            set { _hasReadPermission = value; }
        }
        /// <summary>
        /// Permission defaults to false, so read access must be granted explicitly.
        /// </summary>
        private bool _hasReadPermission = false;

        public bool IsMarkedForDeletion
        {
            get { return _ismarkedfordeletion; }
            set { _ismarkedfordeletion = value; }
        }
        private bool _ismarkedfordeletion = false;

        public bool IsSearchResult
        {
            get { return _isSearchResult; }
            set { _isSearchResult = value; }
        }
        private bool _isSearchResult = false;

        /// <summary>	
        /// dictionary/property bag to all other properties	
        /// </summary>
        public IDictionary<string, object> Properties
        {
            // Get-only; entries are added to this dictionary, which Mail's indexer reads.
            get { return _customProperties; }
        }
        private IDictionary<string, object> _customProperties = new Dictionary<string, object>();

        /// <summary>	
        /// minimal constructor for root folders	
        /// </summary>
        public FolderItem()
            : base(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>	
        /// standard constructor for folder items	
        /// </summary>
        public FolderItem(string id, string name, Nullable<DateTime> recDate, string className, string path, long size, ItmType type)
            : base(id, name, path, className, string.Empty)
        {
            _recdate = recDate;
            _size = size;
            _type = type;
        }
    }
}
