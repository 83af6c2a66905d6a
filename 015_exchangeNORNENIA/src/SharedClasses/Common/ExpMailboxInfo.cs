/*
 * Serializable record of one mailbox's directory, store, quota and state attributes, exposed as
 * get/set properties over private fields. Strings start empty rather than null, MBXID and
 * HOMESERVERID start at -1, and dates start at DateTime.MinValue. CopyObject builds a separate
 * instance with nearly every attribute, while CopyValues refreshes only part of an existing
 * instance. ModificationDate can only be written through SetModificationDate, and IsShortInfo only
 * through the constructor.
 */
using System;

namespace SharedClasses.Common
{
    /// <summary>
    /// Marking the class Serializable lets it pass through binary serialization, which
    /// GenericObjectCopier.DeepCopy relies on.
    /// </summary>
    [Serializable]
    public class ExpMailboxInfo
    {
        /// <summary>
        /// Leaves IsShortInfo false; every other field takes the initial value given in its
        /// declaration.
        /// </summary>
        public ExpMailboxInfo()
        {
        }
        /// <summary>
        /// This is the only way to set IsShortInfo, because the property has no setter. CopyObject
        /// uses the parameterless constructor, so a copy always reports false.
        /// </summary>
        public ExpMailboxInfo(bool isShortInfo)
        {
            _isShortInfo = isShortInfo;
        }
        public bool IsShortInfo
        {
            get { return _isShortInfo; }
        }

        public int MBXID
        {
            get { return _MBXID; }
            set { _MBXID = value; }
        }
        public int AzureADMbxId
        {
            get { return _azureADMbxId; }
            set { _azureADMbxId = value; }
        }
        public int AzureADSynced
        {
            get { return _azureADSynced; }
            set { _azureADSynced = value; }
        }
        /// <summary>
        /// Neither CopyObject nor CopyValues transfers SMTPEnabled. A copy starts with false, and
        /// CopyValues keeps the target's own value.
        /// </summary>
        public bool SMTPEnabled
        {
            get { return _smtpEnabled; }
            set { _smtpEnabled = value; }
        }
        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public string LogonName
        {
            get { return _logonName; }
            set { _logonName = value; }
        }
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        public int Activated
        {
            get { return _activated; }
            set { _activated = value; }
        }
        public int Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public DateTime DeletedDate
        {
            get { return _deletedDate; }
            set { _deletedDate = value; }
        }
        public DateTime CreationDate
        {
            get { return _creationDate; }
            set { _creationDate = value; }
        }
        /// <summary>
        /// The property is read-only, so it cannot appear in an object initializer;
        /// SetModificationDate is its only writer.
        /// </summary>
        public DateTime ModificationDate
        {
            get { return _modificationDate; }
        }
        public void SetModificationDate (DateTime val)
        {
            _modificationDate = val;
        }
        public string GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }
        public int HardQuotaLimit
        {
            get { return _hardQuotaLimit; }
            set { _hardQuotaLimit = value; }
        }
        public int UseDefaultLimit
        {
            get { return _useDefaultLimit; }
            set { _useDefaultLimit = value; }
        }
        public int LockedUpdate
        {
            get { return _lockedUpdate; }
            set { _lockedUpdate = value; }
        }
        public int MailboxType
        {
            get { return _mailboxType; }
            set { _mailboxType = value; }
        }
        public string LDAPPATH
        {
            get { return _LDAPPath; }
            set { _LDAPPath = value; }
        }
        public string RDN
        {
            get { return _rdn; }
            set { _rdn = value; }
        }
        public string MailboxDN
        {
            get { return _mailboxDN; }
            set { _mailboxDN = value; }
        }
        /// <summary>
        /// HOMESERVERID is backed by _serverID. CopyValues copies it but not ServerName.
        /// </summary>
        public int HOMESERVERID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }
        public string SID
        {
            get { return _SID; }
            set { _SID = value; }
        }
        public int INFOSTOREID
        {
            get { return _infoStoreID; }
            set { _infoStoreID = value; }
        }
        public int StoreQuotaLimit
        {
            get { return _storeQuotaLimit; }
            set { _storeQuotaLimit = value; }
        }
        public string DomainName
        {
            get { return _domain; }
            set { _domain = value; }
        }
        public string ServerDN
        {
            get { return _serverDN; }
            set { _serverDN = value; }
        }
        /// <summary>
        /// CopyObject copies LegalHold, but CopyValues leaves it unchanged.
        /// </summary>
        public Int16 LegalHold
        {
            get { return _legalHold; }
            set { _legalHold = value; }
        }
        public String ProxyAddresses
        {
            get { return _proxyAddresses; }
            set { _proxyAddresses = value; }
        }
        /// <summary>
        /// Assigns every property except IsShortInfo and SMTPEnabled. All members are value types
        /// or strings, so later edits to either object's properties do not affect the other.
        /// </summary>
        public ExpMailboxInfo CopyObject()
        {
            var mailboxInfo = new ExpMailboxInfo
                                  {
                                      Activated = Activated,
                                      Alias = Alias,
                                      CreationDate = CreationDate,
                                      Deleted = Deleted,
                                      DeletedDate = DeletedDate,
                                      DisplayName = DisplayName,
                                      Email = Email,
                                      GUID = GUID,
                                      HardQuotaLimit = HardQuotaLimit,
                                      HOMESERVERID = HOMESERVERID,
                                      LDAPPATH = LDAPPATH,
                                      LockedUpdate = LockedUpdate,
                                      MailboxType = MailboxType,
                                      LogonName = LogonName,
                                      MailboxDN = MailboxDN,
                                      MBXID = MBXID
                                  };
            // ModificationDate has no setter, so it is copied after the initializer, through
            // SetModificationDate.
            mailboxInfo.SetModificationDate(ModificationDate);
            mailboxInfo.RDN = RDN;
            mailboxInfo.UseDefaultLimit = UseDefaultLimit;
            mailboxInfo.ServerName = ServerName;
            mailboxInfo.SID = SID;
            mailboxInfo.INFOSTOREID = INFOSTOREID;
            mailboxInfo.StoreQuotaLimit = StoreQuotaLimit;
            mailboxInfo.DomainName = DomainName;
            mailboxInfo.ServerDN = ServerDN;
            mailboxInfo.LegalHold = LegalHold;
            mailboxInfo.ProxyAddresses = ProxyAddresses;
            mailboxInfo.AzureADMbxId = AzureADMbxId;
            mailboxInfo.AzureADSynced = AzureADSynced;
            return mailboxInfo;
        }
        /// <summary>
        /// Overwrites the names, paths, quota, store, domain, proxy address and Azure AD values
        /// with those of tempInfo. It keeps MBXID, ServerName, Activated, Deleted, the three dates,
        /// LockedUpdate, MailboxType, LegalHold, SMTPEnabled and IsShortInfo. A null tempInfo
        /// throws NullReferenceException at the first assignment.
        /// </summary>
        public void CopyValues(ExpMailboxInfo tempInfo)
        {
            Alias = tempInfo.Alias;
            DisplayName = tempInfo.DisplayName;
            Email = tempInfo.Email;
            GUID = tempInfo.GUID;
            HardQuotaLimit = tempInfo.HardQuotaLimit;
            HOMESERVERID = tempInfo.HOMESERVERID;
            LDAPPATH = tempInfo.LDAPPATH;
            LogonName = tempInfo.LogonName;
            MailboxDN = tempInfo.MailboxDN;
            RDN = tempInfo.RDN;
            UseDefaultLimit = tempInfo.UseDefaultLimit;
            SID = tempInfo.SID;
            INFOSTOREID = tempInfo.INFOSTOREID;
            StoreQuotaLimit = tempInfo.StoreQuotaLimit;
            DomainName = tempInfo.DomainName;
            ServerDN = tempInfo.ServerDN;
            ProxyAddresses = tempInfo.ProxyAddresses;
            AzureADMbxId = tempInfo.AzureADMbxId;
            AzureADSynced = tempInfo.AzureADSynced;
        }
        /// <summary>
        /// Built from the display name and MBXID in brackets. For example, display name Sales with
        /// id 42 gives "Sales [42]", and an unassigned id shows as "Sales [-1]".
        /// </summary>
        public string UniqueName
        {
            get
            {
                return _displayName + " [" + _MBXID + "]";
            }
        }

        private int _MBXID = -1;
        private string _serverName = String.Empty;
        private string _alias = String.Empty;
        private int _serverID = -1;
        private string _displayName = String.Empty;
        private string _logonName = String.Empty;
        private string _email = String.Empty;
        private string _mailboxDN = String.Empty;
        /// <summary>
        /// _activated starts at 1, while the other integer flags and limits start at 0.
        /// </summary>
        private int _activated = 1;
        private int _deleted;
        /// <summary>
        /// The dates start at DateTime.MinValue, the same value MapiHelper.GetDateTimeFromVariant
        /// returns for a missing or unconvertible date.
        /// </summary>
        private DateTime _deletedDate = DateTime.MinValue;
        private DateTime _creationDate = DateTime.MinValue;
        private DateTime _modificationDate = DateTime.MinValue;
        private string _guid = String.Empty;
        private int _hardQuotaLimit;
        private int _useDefaultLimit;
        private int _lockedUpdate;
        private int _mailboxType;
        private string _rdn = String.Empty;
        private string _LDAPPath = String.Empty;
        private string _SID = string.Empty;
        private int _infoStoreID;
        private int _storeQuotaLimit;
        private string _domain = string.Empty;
        private string _serverDN = string.Empty;
        private bool _isShortInfo;
        private Int16 _legalHold;
        private string _proxyAddresses = string.Empty;
        private bool _smtpEnabled;
        private int _azureADMbxId;
        private int _azureADSynced;
    }
}
