/*
 * Carries one archived message's properties for display: identifiers, sender and recipients,
 * flags, dates, categories and attachments, plus an error state for messages that failed to
 * render. Nearly all members are plain get/set wrappers over protected fields that subclasses can
 * reach. The Has* properties and SentDate work out their values from those fields on each read.
 * The collection fields start as empty lists, so readers can enumerate them without a null check
 * unless Categories is set to null.
 */
using System;
using System.Collections.Generic;

namespace exchangeNorneniaOwaNet
{
    public class MailProps
    {
        /// <summary>
        /// String fields start as empty strings rather than null, so their getters return empty
        /// text until assigned. Setters accept null and store it as given.
        /// </summary>
        protected string _folderID = string.Empty;
        protected string _id = string.Empty;
        protected string _docguid = string.Empty;
        /// <summary>
        /// Location and importance start at 1; every other numeric field starts at 0.
        /// </summary>
        protected int    _locationID = 1;
        protected string _subject = string.Empty;
        protected string _htmlBody = string.Empty;
        /// <summary>
        /// Has no initializer, so it holds DateTime.MinValue, like the other date fields, until
        /// set.
        /// </summary>
        protected DateTime _dateTimeSent;
        /// <summary>
        /// Also assigned in the constructor; either way each instance starts with its own empty
        /// ExpRecipientInfo.
        /// </summary>
        protected ExpRecipientInfo _sender = new ExpRecipientInfo();
        protected string _displayTo = string.Empty;
        protected string _displayFrom = string.Empty;
        protected string _displayCc = string.Empty;
        protected int _sensitivity = 0;
        protected int _security = 0;
        protected int _importance = 1;
        protected int _messageAction = 0;
        protected int _messageActionFlag = 0;
        /// <summary>
        /// No member here treats DateTime.MinValue specially, so callers decide what a date still
        /// at its default means.
        /// </summary>
        protected DateTime _messageActionDate = DateTime.MinValue;
        protected int _flagStatus = 0;
        protected string _flagText = string.Empty;
        protected DateTime _flagComplete = DateTime.MinValue;
        protected DateTime _flagDueBy = DateTime.MinValue;
        protected DateTime _flagDueByNext = DateTime.MinValue;
        /// <summary>
        /// These lists belong to the instance. Attachments, ToAddress and CcAddress expose them
        /// without setters, so callers fill them in place.
        /// </summary>
        protected List<string> _categories = new List<string>();
        protected List<ExpAttachmentInfo> _attachments = new List<ExpAttachmentInfo>();
        protected List<string> _to = new List<string>();
        protected List<string> _cc = new List<string>();
        protected string _messageClass = string.Empty;
        protected string _parentfolder = string.Empty;
        protected string _parentfolderId = string.Empty;
        protected string _conversationTopic = string.Empty;
        protected bool _errorInRedering = false;
        /// <summary>
        /// Private, unlike the other fields, so subclasses change it only through ErrorMessage.
        /// </summary>
        private string _errorMessage = string.Empty;
        
        /// <summary>
        /// Creates a fresh sender again after the field initializer has already done so. Nothing
        /// else is set, so every other member keeps its declared default.
        /// </summary>
        public MailProps()
        {
            _sender = new ExpRecipientInfo();
        }

        /// <summary>
        /// Subject 
        /// </summary>
        public string Subject
        {
            [System.Diagnostics.DebuggerStepThrough]
            set { _subject = value; }
            // The only getter that repairs null: a null Subject is stored back as an empty string,
            // so callers always get a non-null string.
            get { if (_subject == null) _subject = string.Empty; return _subject; }
        }

        /// <summary>
        /// MAPI message identifier
        /// </summary>
        public string ID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _id; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _id = value; }
        }

        /// <summary>
        /// MAPI folder identifier
        /// </summary>
        public string FolderID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _folderID; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _folderID = value; }
        }

        /// <summary>
        /// Message body text in HTML
        /// </summary>
        public string HTMLBody
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _htmlBody; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _htmlBody = value; }
        }

        /// <summary>
        /// Date and time the message was sent.
        /// </summary>
        public DateTime DateTimeSent
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _dateTimeSent; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _dateTimeSent = value; }
        }


        /// <summary>
        /// Read-only text form of DateTimeSent, converted to the server's local time and formatted
        /// with the current culture. ToLocalTime treats a value of kind Unspecified as UTC, while a
        /// Local value passes through unchanged.
        /// </summary>
        public string SentDate
        {
            get { return _dateTimeSent.ToLocalTime().ToString(); }
        }

        /// <summary>
        /// Email address from which the email arrived.
        /// </summary>
        public ExpRecipientInfo Sender
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _sender; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _sender = value; }
        }

        public string DisplayTo
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _displayTo; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _displayTo = value; }
        }

        public string DisplayCc
        {
            get { return _displayCc; }
            set { _displayCc = value; }
        }

        /// <summary>
        /// Document GUID on Archive server
        /// </summary>
        public string DOCGUID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _docguid; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _docguid = value; }
        }

        /// <summary>
        /// Location ID on Archive server
        /// </summary>
        public int LocationID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return _locationID; }
            [System.Diagnostics.DebuggerStepThrough]
            set { _locationID = value; }
        }

		public bool HasCategories
		{
			get
			{
				// Null is checked because the Categories setter accepts any list, including null.
				if(_categories == null || _categories.Count == 0)
					return false;

				return true;
			}
		}
        public bool HasSender
        {
            get
            {
                // A sender object whose Address is null or empty counts as no sender.
                if (_sender == null || string.IsNullOrEmpty(_sender.Address))
                    return false;

                return true;
            }
        }
        public bool HasToAddress
        {
            get
            {
                // Tests the DisplayTo text, not the ToAddress list, so a filled list with an empty
                // DisplayTo still reports false.
                if (string.IsNullOrEmpty(_displayTo))
                    return false;

                return true;
            }
        }
        public bool HasCcAddress
        {
            get
            {
                // Likewise depends only on DisplayCc, not on CcAddress.
                if (string.IsNullOrEmpty(_displayCc))
                    return false;

                return true;
            }
        }


        #region Message Attachments List

        /// <summary>
        /// Return the names of the message attachments.
        /// </summary>
        public List<ExpAttachmentInfo> Attachments
        {
            // Returns the live list, so adding to it changes this message.
            [System.Diagnostics.DebuggerStepThrough]
            get { return _attachments; }
        }
        /// <summary>
        /// Separate from DisplayTo; nothing here keeps the list and the display string in step.
        /// </summary>
        public List<string> ToAddress
        {
            get { return _to; }
        }

        public List<string> CcAddress
        {
            get { return _cc; }
        }
        #endregion

        /// <summary>
        /// PR_IMPORTANCE
        /// </summary>
        public int Importance
        {
            get { return _importance; }
            set { _importance = value; }
        }

        /// <summary>
        /// PR_SECURITY
        /// </summary>
        public int Security
        {
            get { return _security; }
            set { _security = value; }
        }

        /// <summary>
        /// PR_SENSITIVITY
        /// </summary>
        public int Sensitivity
        {
            get { return _sensitivity; }
            set { _sensitivity = value; }
        }

        /// <summary>
        /// PR_FLAG_STATUS
        /// </summary>
        public int FlagStatus
        {
            get { return _flagStatus; }
            set { _flagStatus = value; }
        }

        /// <summary>
        /// PR_FOLLOWUP_ICON
        /// </summary>
        public string FlagText
        {
            get { return _flagText; }
            set { _flagText = value; }
        }

        /// <summary>
        /// PR_TODO_ITEM_FLAGS
        /// </summary>
        public DateTime FlagComplete
        {
            get { return _flagComplete; }
            set { _flagComplete = value; }
        }

        /// <summary>
        /// PR_TODO_TITLE
        /// </summary>
        public DateTime FlagDueBy
        {
            get { return _flagDueBy; }
            set { _flagDueBy = value; }
        }

        /// <summary>
        /// PR_START_DATE_ETC
        /// </summary>
        public DateTime FlagDueByNext
        {
            get { return _flagDueByNext; }
            set { _flagDueByNext = value; }
        }

        /// <summary>
        /// PR_ICON_INDEX
        /// </summary>
        public int MessageAction
        {
            get { return _messageAction; }
            set { _messageAction = value; }
        }

        /// <summary>
        /// PR_LAST_VERB_EXECUTED
        /// </summary>
        public int MessageActionFlag
        {
            get { return _messageActionFlag; }
            set { _messageActionFlag = value; }
        }

        /// <summary>
        /// PR_LAST_VERB_EXECUTION_TIME
        /// </summary>
        public DateTime MessageActionDate
        {
            get { return _messageActionDate; }
            set { _messageActionDate = value; }
        }

        /// <summary>
        /// PR_MESSAGE_CLASS
        /// </summary>
        public string MessageClass
        {
            get { return _messageClass; }
            set { _messageClass = value; }
        }

        /// <summary>
        /// The categories of the message.
        /// </summary>
        public List<string> Categories
        {
            // Replaces the whole list. HasCategories copes with null here, but enumerating a null
            // Categories throws.
            get { return _categories; }
            set { _categories = value; }
        }


        /// <summary>
        /// Parent Folder 
        /// </summary>
        public string ParentFolder
        {
            get { return _parentfolder; }
            set { _parentfolder = value; }
        }

        /// <summary>
        /// Parent Folder EntryId
        /// </summary>
        public string ParentFolderId
        {
            get { return _parentfolderId; }
            set { _parentfolderId = value; }
        }

        /// <summary>
        /// Conversation Topic 
        /// </summary>
        public string ConversationTopic
        {
            get { return _conversationTopic; }
            set { _conversationTopic = value; }
        }

        /// <summary>
        /// Determines if message is opened properly
        /// </summary>
        public bool ErrorInRedering
        {
            // Stays false until a caller sets it; ErrorMessage holds the matching text.
            get { return _errorInRedering; }
            set { _errorInRedering = value; }
        }

        /// <summary>
        /// Error message in case of error in message Redering
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

    }
}
