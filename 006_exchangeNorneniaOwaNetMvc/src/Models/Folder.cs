using System;
using System.Collections.Generic;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// A folder node in the archive tree, carrying display, location and log fields.
    /// </summary>
    public class Folder : IFolder
    {
        /// <summary>	
        /// ID of the folder	
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _id = string.Empty;

        /// <summary>	
        /// Name of the folder	
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _name = string.Empty;

        /// <summary>
        /// The root of the Path property
        /// </summary>
        public string Root
        {
            get { return _root; }
            set { _root = value; }
        }
        private string _root = string.Empty;

        /// <summary>	
        /// Root path of the folder	
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
        private string _path = string.Empty;

        /// <summary>
        /// Full path of the folder
        /// </summary>
        public string FullPath
        {
            get { return _fullPath; }
            set { _fullPath = value; }
        }
        private string _fullPath = string.Empty;

        /// <summary>	
        /// Class of the folder	
        /// </summary>
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }
        private string _class = string.Empty;

        /// <summary>	
        /// Label class of the folder	
        /// </summary>
        public string LabelClass
        {
            get { return _labelClass; }
            set { _labelClass = value; }
        }
        private string _labelClass = string.Empty;

        /// <summary>	
        /// If this folder has subfolder
        /// </summary>
        public bool HasFolders
        {
            get { return _hasfolders; }
            set { _hasfolders = value; }
        }
        /// <summary>
        /// Defaults to true, so a folder is treated as having subfolders until told otherwise.
        /// </summary>
        private bool _hasfolders = true;

        /// <summary>	
        /// Action of user click on folder item	
        /// </summary>
        public string ItemUrl
        {
            get { return _itemUrl; }
            set { _itemUrl = value; }
        }
        private string _itemUrl = string.Empty;

        public string Provider
        {
            get { return _provider; }
            set { _provider = value; }
        }
        private string _provider = string.Empty;

        public string Hint
        {
            get { return _hint; }
            set { _hint = value; }
        }
        private string _hint = string.Empty;

        public string GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }
        private string _guid = string.Empty;

        public bool IsGlobal
        {
            get
            {
                return _isGlobal;
            }
            set
            {
                _isGlobal = value;
            }
        }
        private bool _isGlobal = false;

        /// <summary>	
        /// items count of this folder	
        /// </summary>
        public long ItemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        /// <summary>
        /// -1 marks an item count that has not been determined, distinct from an empty folder's 0.
        /// </summary>
        private long _itemCount = -1;

        public int MbxId
        {
            get { return _mbxId; }
            set { _mbxId = value; }
        }
        /// <summary>
        /// -1 marks no mailbox assigned.
        /// </summary>
        private int _mbxId = -1;

        /// <summary>
        /// In case of an error the Exception is passed through with this property
        /// </summary>
        public Exception Error
        {
            get { return _error; }
            set { _error = value; }
        }
        private Exception _error;

        public string LocationName
        {
            get { return _location; }
            set { _location = value; }
        }
        private string _location = string.Empty;

        public int LocationId
        {
            get { return _locationId; }
            set { _locationId = value; }
        }
        /// <summary>
        /// Defaults to 0, with no separate "unset" marker as MbxId has.
        /// </summary>
        private int _locationId;

        public string LogCategory
        {
            get { return _logCategory; }
            set { _logCategory = value; }
        }
        private string _logCategory = string.Empty;

        public string LogComputer
        {
            get { return _logComputer; }
            set { _logComputer = value; }
        }
        private string _logComputer = string.Empty;

        public DateTime LogDate
        {
            get { return _logDate; }
            set { _logDate = value; }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _logDate;

        public int LogLevel
        {
            get { return _logLevel; }
            set { _logLevel = value; }
        }
        private int _logLevel;

        public string LogMessage
        {
            get { return _logMessage; }
            set { _logMessage = value; }
        }
        private string _logMessage = string.Empty;

        public string LogMethod
        {
            get { return _logMethod; }
            set { _logMethod = value; }
        }
        private string _logMethod = string.Empty;

        public string LogUserName
        {
            get { return _logUserName; }
            set { _logUserName = value; }
        }
        private string _logUserName = string.Empty;

        /// <summary>
        /// Leaves every string at empty and HasFolders at true.
        /// </summary>
        public Folder()
        {
        }

        /// <summary>	
        /// minimal constructor for a standard folder	
        /// </summary>
        public Folder(string id, string name, string path, string classname, string itemurl)
        {
            // Arguments are stored as given, so a null here replaces the empty-string default.
            _id = id;
            _name = name;
            _path = path;
            _class = classname;
            _itemUrl = itemurl;
        }

        /// <summary>	
        /// minimal constructor for a standard folder	
        /// </summary>
        public Folder(string id, string name, string path, string classname, string itemurl, bool hasFolders)
            : this(id, name, path, classname, itemurl)
        {
            _hasfolders = hasFolders;
        }

        /// <summary>	
        /// constructor for a standard folder with mouse-over hint	
        /// </summary>
        public Folder(string id, string name, string path, string classname, string itemurl, bool hasFolders, string hint)
            : this(id, name, path, classname, itemurl, hasFolders)
        {
            _hint = hint;
        }

        /// <summary>	
        /// minimal constructor for a standard folder with user defined provider string	
        /// </summary>
        public Folder(string id, string name, string path, string classname, string itemurl, bool hasFolders, string hint, string provider)
            : this(id, name, path, classname, itemurl, hasFolders, hint)
        {
            _provider = provider;
        }

        /// <summary>	
        /// standard constructor for the client handled folders of a mailbox	
        /// </summary>
        public Folder(string id, string name, string path, string classname, string itemurl, bool hasFolders, string hint, string provider, string locationName, int locationId)
            : this(id, name, path, classname, itemurl, hasFolders, hint, provider)
        {
            _location = locationName;
            _locationId = locationId;
        }

        /// <summary>	
        /// constructor for the client handled folders of a mailbox with a leading guid (searchfolders)	
        /// </summary>
        public Folder(string id, string name, string path, string classname, string itemurl, bool hasFolders, string hint, string provider, string locationName, int locationId, string guid)
            : this(id, name, path, classname, itemurl, hasFolders, hint, provider, locationName, locationId)
        {
            _guid = guid;
        }

        #region IFolder Members

        /// <summary>
        /// Always throws, so callers must not rely on this to list contents.
        /// </summary>
        public List<IFolderItem> GetItems(string sortColumns, int startRecord, int maxRecords)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
