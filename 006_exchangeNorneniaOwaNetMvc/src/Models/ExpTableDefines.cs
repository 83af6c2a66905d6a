/*
 * Plain data holders for archived mailbox items: retention details, attachment and recipient
 * descriptions, default folder IDs, location server records, and contact and appointment
 * properties. Most members just store what callers set. The members with logic are OleObjectName
 * and BestFileName, which derive display names from the attachment fields, and the contact
 * getters, which create address and e-mail objects on first access so they never return null. No
 * type here uses another, except XContactProperties, which builds XAddressInfo and XEmail
 * instances.
 */
using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    #region Class ExpMBXItemRetentionInfo
    /// <summary>
    /// Serializable lets serializers that honor the attribute store instances. Such serializers
    /// write the private fields, so renaming those changes what they produce.
    /// </summary>
    [Serializable]
    public class ExpMBXItemRetentionInfo
    {
        /// <summary>
        /// These are the defaults left by the parameterless constructor: empty GUID, unknown (null)
        /// dates, -1 for LifeTimeBegin and 0 retention.
        /// </summary>
        private string _docGuid = string.Empty;
        private DateTime? _archiveDate = null;
        private DateTime? _receiveDate = null;
        private int _lifeTimeBegin = -1;
        private int _retention = 0;

        public ExpMBXItemRetentionInfo()
        {
        }

        /// <summary>
        /// Copies all five values as given, without checks; retentionTime backs the RetentionTime
        /// property.
        /// </summary>
        public ExpMBXItemRetentionInfo(string docGUID, DateTime? archiveDate, DateTime? receiveDate, int lifeTimeBegin,
                                       int retentionTime)
        {
            _docGuid = docGUID;
            _archiveDate = archiveDate;
            _receiveDate = receiveDate;
            _lifeTimeBegin = lifeTimeBegin;
            _retention = retentionTime;
        }

        public string DocGUID
        {
            get { return _docGuid; }
            set { _docGuid = value; }
        }

        public DateTime? ArchiveDate
        {
            get { return _archiveDate; }
            set { _archiveDate = value; }
        }

        public DateTime? ReceiveDate
        {
            get { return _receiveDate; }
            set { _receiveDate = value; }
        }

        public int LifeTimeBegin
        {
            get { return _lifeTimeBegin; }
            set { _lifeTimeBegin = value; }
        }

        public int RetentionTime
        {
            get { return _retention; }
            set { _retention = value; }
        }
    }

    #endregion


    #region Class ExpAttachmentInfo
    // Attachment information
    public class ExpAttachmentInfo
    {
        /// <summary>
        /// The fields are protected, so derived classes can set them directly and bypass the
        /// properties.
        /// </summary>
        protected string _displayName;
        protected string _savedPath;
        protected int _attachSize;
        protected int _method;
        protected int _position;

        // from attachment properties (MAPI or MIME)
        protected string _cid;
        protected string _contentLocation;
        protected string _fileName;
        protected string _shortFileName;
        protected string _longFileName;

        protected string _extension;
        protected string _rendering;
        protected int _size;
        protected int _number;
        protected string _linkPath;
        protected string _linkPathLong;
        /// <summary>
        /// 0 is the default and makes OleObjectName leave out the index suffix.
        /// </summary>
        protected int _oleIdx;

        public int OLEIndex
        {
            get { return _oleIdx; }
            set { _oleIdx = value; }
        }

        /// <summary>
        /// URL-path-encoded name for an embedded object. Example: DisplayName "My Chart" with index
        /// 0 gives "My%20Chart"; with index 2 the text becomes "My Chart-2" before encoding, giving
        /// "My%20Chart-2". A null DisplayName with a nonzero index still yields "-2".
        /// </summary>
        public string OleObjectName
        {
            get
            {
                if (_oleIdx == 0)
                {
                    return System.Web.HttpUtility.UrlPathEncode(DisplayName);
                }
                return System.Web.HttpUtility.UrlPathEncode(DisplayName + "-" + _oleIdx);
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string SavedPath
        {
            get { return _savedPath; }
            set { _savedPath = value; }
        }

        /// <summary>
        /// AttachmentSize and Size are separate fields; setting one leaves the other unchanged.
        /// </summary>
        public int AttachmentSize
        {
            get { return _attachSize; }
            set { _attachSize = value; }
        }

        /// <summary>
        /// Method, Position and Number are stored as raw integers; nothing here checks their range.
        /// </summary>
        public int Method
        {
            get { return _method; }
            set { _method = value; }
        }

        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public string CID
        {
            get { return _cid; }
            set { _cid = value; }
        }

        public string ContentLocation
        {
            get { return _contentLocation; }
            set { _contentLocation = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public string ShortFileName
        {
            get { return _shortFileName; }
            set { _shortFileName = value; }
        }

        public string LongFileName
        {
            get { return _longFileName; }
            set { _longFileName = value; }
        }

        public string LinkPath
        {
            get { return _linkPath; }
            set { _linkPath = value; }
        }

        public string LinkPathLong
        {
            get { return _linkPathLong; }
            set { _linkPathLong = value; }
        }

        public string Rendering
        {
            get { return _rendering; }
            set { _rendering = value; }
        }

        public string Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }

        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }


        /// <summary>
        /// returns the best filename for display
        /// </summary>
        public string BestFileName
        {
            // Prefers LongFileName, then FileName, then ShortFileName, and counts empty strings as
            // missing. Example: long "", file "report.pdf" and short "REPORT~1.PDF" return
            // "report.pdf". When all three are empty or null, the short name is returned as it is,
            // so callers can get null.
            get
            {
                if (String.IsNullOrEmpty(_longFileName))
                {
                    if (String.IsNullOrEmpty(_fileName))
                    {
                        return _shortFileName;
                    }

                    return _fileName;
                }

                return _longFileName;
            }
        }

    }
    #endregion


    #region Class ExpRecipientInfo
    /// <summary>
    /// Holds one recipient's name, address and address type as plain strings with no validation;
    /// the fields start null.
    /// </summary>
    public class ExpRecipientInfo
    {
        protected string _name;
        protected string _address;
        protected string _addressType;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string AddressType
        {
            get { return _addressType; }
            set { _addressType = value; }
        }
    }
    #endregion


    #region Class DefaultFolders
    /// <summary>
    /// The public fields all start as empty strings, so an unset folder reads as "" rather than
    /// null.
    /// </summary>
    public class DefaultFolders
    {
        public string DeletedItems = string.Empty;
        public string Calendar = string.Empty;
        public string Drafts = string.Empty;
        public string Journal = string.Empty;
        public string Tasks = string.Empty;
        public string Inbox = string.Empty;
        public string Outbox = string.Empty;
        public string SentItems = string.Empty;
        public string Contacts = string.Empty;
        public string Notes = string.Empty;

    }
    #endregion

    #region LocationInfo

    /// <summary>
    /// The class has no access modifier, so it is internal to the assembly. All values come from
    /// the constructor and have only getters, so an instance cannot change after creation.
    /// </summary>
    class LocationServerInfo
    {
        protected int _serverType;
        protected int _serverID;
        /// <summary>
        /// The initializer value 1 is always overwritten, since the only constructor assigns locID.
        /// </summary>
        protected int _locationID = 1;
        protected string _serverName = string.Empty;

        /// <summary>
        /// SERVERTYPE of a location server: 0 primary, 1 mirror.
        /// </summary>
        public enum enumServerType
        {
            Priemary = 0,
            QA = 1
        }

        public LocationServerInfo(int locID, string name, int type, int id)
        {
            _locationID = locID;
            _serverName = name;
            _serverType = type;
            _serverID = id;
        }

        public int LocationID
        {
            get { return _locationID; }
        }

        public string ServerName
        {
            get { return _serverName; }
        }

        /// <summary>
        /// Returns the raw int passed in, with no conversion or range check. To compare it with
        /// enumServerType, cast one to the other.
        /// </summary>
        public int ServerType
        {
            get { return _serverType; }
        }
        
        public int ServerID
        {
            get { return _serverID; }
        }

    }
    #endregion


    #region ContactItemInfo

    /// <summary>
    /// Address parts as plain strings that default to empty; XContactProperties creates one per
    /// address slot on demand.
    /// </summary>
    public class XAddressInfo
    {
        public string Street = string.Empty;
        public string City = string.Empty;
        public string State = string.Empty;
        public string PostalCode = string.Empty;
        public string Country = string.Empty;

    }

    /// <summary>
    /// Display name and address pair used for the three e-mail slots of a contact.
    /// </summary>
    public class XEmail
    {
        public string DisplayName = string.Empty;
        public string Email = string.Empty;
    }

    /// <summary>
    /// Contact fields default to empty strings, except FileAs and MailingAddressID, which start at
    /// "1". The three addresses and three e-mail entries are held in protected fields that are
    /// filled on first read.
    /// </summary>
    public class XContactProperties
    {
        public string FirstName = string.Empty;
        public string LastName = string.Empty;
        public string MiddleName = string.Empty;
        public string JobTitle = string.Empty;
        public string Company = string.Empty;

        public string BusinessPhone = string.Empty;
        public string HomePhone = string.Empty;
        public string MobilePhone = string.Empty;
        public string AssistantPhone = string.Empty;

        public string BusinessPhone2 = string.Empty;
        public string BusinessFax = string.Empty;
        public string CallbackPhone = string.Empty;
        public string CarPhone = string.Empty;
        public string CompanyPhone = string.Empty;
        public string HomePhone2 = string.Empty;
        public string HomeFax = string.Empty;
        public string ISDN = string.Empty;
        public string OtherPhone = string.Empty;
        public string OtherFax = string.Empty;
        public string Pager = string.Empty;

        public string FileAs = "1";
        public string MailingAddressID = "1";
        public string WebPageAddress = string.Empty;

        /// <summary>
        /// These stay null until the matching getter runs, so a derived class that reads the fields
        /// directly may see null.
        /// </summary>
        protected XAddressInfo _homeAddress;
        protected XAddressInfo _businessAddress;
        protected XAddressInfo _otherAddress;

        protected XEmail _email1;
        protected XEmail _email2;
        protected XEmail _email3;

        public string Department = string.Empty;
        public string Office = string.Empty;
        public string Profession = string.Empty;
        public string Manager = string.Empty;
        public string Assistant = string.Empty;
        public string Nickname = string.Empty;
        public string Partner = string.Empty;
        public string FreeBusyAddress = string.Empty;

        /// <summary>
        /// Creates the address the first time it is read and returns the same instance afterwards.
        /// There is no setter, so callers fill it by changing the returned object, e.g.
        /// contact.HomeAddress.City = value.
        /// </summary>
        public XAddressInfo HomeAddress
        {
            get
            {
                if (_homeAddress == null)
                {
                    _homeAddress = new XAddressInfo();
                }

                return _homeAddress;
            }
        }

        /// <summary>
        /// Same lazy creation as HomeAddress, for the business slot.
        /// </summary>
        public XAddressInfo BusinessAddress
        {
            get
            {
                if (_businessAddress == null)
                {
                    _businessAddress = new XAddressInfo();
                }

                return _businessAddress;
            }
        }

        public XAddressInfo OtherAddress
        {
            get
            {
                if (_otherAddress == null)
                {
                    _otherAddress = new XAddressInfo();
                }

                return _otherAddress;
            }
        }

        /// <summary>
        /// Created lazily like the addresses; reading Email1 once makes it non-null, even if
        /// nothing is assigned.
        /// </summary>
        public XEmail Email1
        {
            get
            {
                if (_email1 == null)
                {
                    _email1 = new XEmail();
                }

                return _email1;
            }
        }

        public XEmail Email2
        {
            get
            {
                if (_email2 == null)
                {
                    _email2 = new XEmail();
                }

                return _email2;
            }
        }

        public XEmail Email3
        {
            get
            {
                if (_email3 == null)
                {
                    _email3 = new XEmail();
                }

                return _email3;
            }
        }
    }
    #endregion


    #region Calendar Item Info

    /// <summary>
    /// Appointment fields default to MeetingStatus "TENTATIVE", BusyStatus "FREE", false flags and
    /// zero numbers. Dates and times are kept as strings, so no parsing or format check happens
    /// here.
    /// </summary>
    public class XAppointmentProperties
    {
        public string MeetingStatus = "TENTATIVE";
        public string Location = string.Empty;
        public bool IsPrivate = false;
        public string DTStart = string.Empty;
        public string DTEnd = string.Empty;
        public string When = string.Empty;
        public string Required = string.Empty;
        public string Optional = string.Empty;
        public string Resources = string.Empty;
        public string Contact = string.Empty;
        public int InstanceType = 0;
        public bool RequestResponses = false;
        public string CreationDate = string.Empty;
        public bool AllDayEvent = false;
        public long ReminderOffset = 0;
        public bool IsReminder = false;
        public string ReminderNextTime = string.Empty;
        public string BusyStatus = "FREE";
    }
    #endregion
}
