/*
 * Holds one mail item's properties for rendering and for actions that read from it, such as
 * forwarding, which takes its HTML body, To and Cc lists and subject. Strings and lists start
 * empty and the flag and action dates start at DateTime.MinValue, so an unfilled instance reads as
 * blank rather than null. Setters store values as given; only Subject turns null into an empty
 * string, and only on read. The Has* properties are computed on each read from the stored fields.
 */
using System;
using System.Collections.Generic;
using System.Web;

using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;

using exchangeNorneniaOwaNetMvc.ExchangeWebServices2k13;
namespace exchangeNorneniaOwaNetMvc.Models
{
    public class MailProps
    {
        protected DateTime _dateTimeSent = new DateTime();
        protected string _folderID = string.Empty;
        protected string _id = string.Empty;
        protected string _docguid = string.Empty;
        /// <summary>
        /// LocationID starts at 1, not 0, so an instance whose location is never set still carries
        /// location 1.
        /// </summary>
        protected int _locationID = 1;

        protected string _subject = string.Empty;
        protected string _htmlBody = string.Empty;

        protected string _displayTo = string.Empty;
        protected string _displayFrom = string.Empty;
        protected string _displayCc = string.Empty;
        protected int _sensitivity = 0;
        protected int _security = 0;

        /// <summary>
        /// Importance starts at 1 while the other numeric fields start at 0.
        /// </summary>
        protected int _importance = 1;
        protected int _messageAction = 0;
        protected int _messageActionFlag = 0;
        /// <summary>
        /// These dates stay at DateTime.MinValue until a setter assigns them.
        /// </summary>
        protected DateTime _messageActionDate = DateTime.MinValue;
        protected int _flagStatus = 0;
        protected string _flagText = string.Empty;
        protected DateTime _flagComplete = DateTime.MinValue;
        protected DateTime _flagDueBy = DateTime.MinValue;
        protected DateTime _flagDueByNext = DateTime.MinValue;
        protected bool _errorInRedering = false;
        /// <summary>
        /// No initial value, so ItemId is null until assigned, unlike the other reference fields.
        /// </summary>
        protected ItemIdType _itemId;

        /// <summary>
        /// The sender starts as an empty recipient, so HasSender reads false until an address is
        /// set.
        /// </summary>
        protected ExpRecipientInfo _sender = new ExpRecipientInfo();
        protected List<string> _categories = new List<string>();
        protected List<ExpAttachmentInfo> _attachments = new List<ExpAttachmentInfo>();
        protected List<string> _to = new List<string>();
        protected List<string> _cc = new List<string>();
        protected string _messageClass = string.Empty;
        protected string _parentfolder = string.Empty;
        protected string _parentfolderId = string.Empty;
        protected string _conversationTopic = string.Empty;
        private string _errorMessage = string.Empty;

        public MailProps()
        {
            _sender = new ExpRecipientInfo();
        }
        
        public string Subject
        {
            get
            {
                // A null assigned through the setter is replaced with an empty string on the first
                // read, and the field itself is updated.
                if (_subject == null)            
                    _subject = string.Empty;                

                return _subject;
            }

            set
            {
                _subject = value;
            }
        }
        
        /// <summary>
        /// ID, FolderID and the other plain properties store any value, including null, with no
        /// checks.
        /// </summary>
        public string ID
        {
            get 
            { 
                return _id; 
            }

            set 
            { 
                _id = value; 
            }
        }

        public string FolderID
        {
            get 
            { 
                return _folderID; 
            }

            set 
            { 
                _folderID = value; 
            }
        }

        /// <summary>
        /// HTMLBody is passed unchanged as the body of a forward.
        /// </summary>
        public string HTMLBody
        {
            get 
            { 
                return _htmlBody; 
            }

            set 
            { 
                _htmlBody = value; 
            }
        }

        /// <summary>
        /// DateTimeSent starts as default(DateTime), which is DateTime.MinValue with Unspecified
        /// kind, until set.
        /// </summary>
        public DateTime DateTimeSent
        {
            get 
            { 
                return _dateTimeSent; 
            }

            set 
            { 
                _dateTimeSent = value; 
            }
        }

        /// <summary>
        /// Read-only text form of DateTimeSent: ToLocalTime treats an Unspecified kind as UTC, and
        /// ToString uses the current culture, so the same value reads differently on servers with
        /// another time zone or culture.
        /// </summary>
        public string SentDate
        {
            get
            {
                return _dateTimeSent.ToLocalTime().ToString();
            }
        }

        public ExpRecipientInfo Sender
        {
            get 
            { 
                return _sender; 
            }

            set 
            { 
                _sender = value; 
            }
        }

        public string DisplayTo
        {
            get 
            { 
                return _displayTo; 
            }
            
            set 
            { 
                _displayTo = value; 
            }
        }

        public string DisplayCc
        {
            get 
            { 
                return _displayCc; 
            }

            set 
            { 
                _displayCc = value; 
            }
        }

        /// <summary>
        /// Read by the open action: when non-empty it is sent to the service to look up the message
        /// id.
        /// </summary>
        public string DOCGUID 
        { 
            get 
            { 
                return _docguid; 
            } 

            set 
            { 
                _docguid = value; 
            } 
        }

        public int LocationID 
        { 
            get 
            { 
                return _locationID; 
            } 

            set 
            { 
                _locationID = value; 
            } 
        }

        /// <summary>
        /// True only when the list is non-null and holds at least one entry; the Categories setter
        /// can store null, which reads as false here.
        /// </summary>
        public bool HasCategories 
        { 
            get 
            {
                if (_categories == null || _categories.Count == 0)
                    return false;

                return true;
            } 
        }

        /// <summary>
        /// Needs a non-null sender whose Address is non-empty; other sender fields are not
        /// consulted.
        /// </summary>
        public bool HasSender 
        { 
            get 
            {
                if (_sender == null || String.IsNullOrEmpty(_sender.Address))
                    return false;

                return true;
            } 
        }

        /// <summary>
        /// Tests the DisplayTo string, not the ToAddress list; the two are set separately, so a
        /// filled list with an empty DisplayTo reads as false.
        /// </summary>
        public bool HasToAddress 
        { 
            get 
            {
                if (String.IsNullOrEmpty(_displayTo))
                    return false;

                return true;
            } 
        }

        /// <summary>
        /// Like HasToAddress, this looks only at DisplayCc and ignores the CcAddress list.
        /// </summary>
        public bool HasCcAddress 
        {
            get 
            {
                if (String.IsNullOrEmpty(_displayCc))
                    return false;

                return true;
            } 
        }

        /// <summary>
        /// Getter only: the list instance cannot be replaced, but callers add and remove
        /// attachments through the returned reference.
        /// </summary>
        public List<ExpAttachmentInfo> Attachments 
        { 
            get 
            {
                return _attachments;
            } 
        }

        /// <summary>
        /// The setter swaps the whole list and may store null; code reading it, such as forwarding,
        /// receives the list as stored.
        /// </summary>
        public List<string> ToAddress
        {
            get
            {
                return _to;
            }
            set
            {
                _to = value;
            }
        }

        public List<string> CcAddress
        {
            get
            {
                return _cc;
            }
            set
            {
                _cc = value;
            }
        }
        

        public int Importance
        {
            get
            {
                return _importance;
            }
            set
            {
                _importance = value;
            }
        }

        public int Security
        {
            get
            {
                return _security;
            }

            set
            {
                _security = value;
            }
        }

        public int Sensitivity
        {
            get
            {
                return _sensitivity;
            }
            set
            {
                _sensitivity = value;
            }
        }

        public int FlagStatus
        {
            get
            {
                return this._flagStatus;
            }
            set
            {
                this._flagStatus = value;
            }
        }

        public string FlagText
        {
            get
            {
                return this._flagText;
            }
            set
            {
                this._flagText = value;
            }
        }

        public DateTime FlagComplete
        {
            get
            {
                return _flagComplete;
            }

            set
            {
                _flagComplete = value;
            }
        }

        public DateTime FlagDueBy
        {
            get
            {
                return this._flagDueBy;
            }
            set
            {
                this._flagDueBy = value;
            }
        }

        public DateTime FlagDueByNext
        {
            get
            {
                return this._flagDueByNext;
            }
            set
            {
                this._flagDueByNext = value;
            }
        }

        /// <summary>
        /// MessageAction, MessageActionFlag and FlagStatus are plain integers starting at 0; no
        /// range is checked.
        /// </summary>
        public int MessageAction
        {
            get
            {
                return this._messageAction;
            }
            set
            {
                this._messageAction = value;
            }
        }

        public int MessageActionFlag
        {
            get
            {
                return this._messageActionFlag;
            }
            set
            {
                this._messageActionFlag = value;
            }
        }

        public DateTime MessageActionDate
        {
            get
            {
                return this._messageActionDate;
            }
            set
            {
                this._messageActionDate = value;
            }
        }

        public string MessageClass
        {
            get
            {
                return this._messageClass;
            }
            set
            {
                this._messageClass = value;
            }
        }

        /// <summary>
        /// Shares the field read by HasCategories, so changes made through this list show there on
        /// the next read.
        /// </summary>
        public List<string> Categories
        {
            get
            {
                return this._categories;
            }
            set
            {
                this._categories = value;
            }
        }

        /// <summary>
        /// Read by the archive action as the folder the message is archived from.
        /// </summary>
        public string ParentFolder
        {
            get
            {
                return this._parentfolder;
            }
            set
            {
                this._parentfolder = value;
            }
        }

        public string ParentFolderId
        {
            get
            {
                return this._parentfolderId;
            }
            set
            {
                this._parentfolderId = value;
            }
        }

        public string ConversationTopic
        {
            get
            {
                return _conversationTopic;
            }
            set
            {
                _conversationTopic = value;
            }
        }

        /// <summary>
        /// A plain flag with no effect inside this class; ErrorMessage beside it is likewise only
        /// stored.
        /// </summary>
        public bool ErrorInRedering
        {
            get
            {
                return _errorInRedering;
            }
            set
            {
                _errorInRedering = value;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }

        public ItemIdType ItemId
        {
            get {
                return this._itemId;
            }
            set {
                this._itemId = value;
            }
        }
    }
}
