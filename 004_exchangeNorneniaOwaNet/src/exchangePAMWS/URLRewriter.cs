/*
 * Plain data classes that XmlSerializer maps to types of a web service. Each public field becomes
 * an element in the namespace set by XmlTypeAttribute. ArchiveInfo, RestoreInfo and DeleteInfo
 * carry a URL, the current user, a mailbox id, entry, folder and store ids, a DOCID and a store
 * type. ArchiveInfo adds archive method and body options, DeleteInfo adds deletion flags, and
 * RestoreInfo adds those flags plus a version and a shortcut flag. MailboxIdentitification
 * describes one mailbox. The classes hold no logic.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace exchangeNorneniaOwaNet.exchangePAMWS {
    /// <summary>
    /// The namespace must stay identical to the one the service uses, or serialized elements will
    /// not match its schema.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class ArchiveInfo {
        
        public string URL;
        
        public int ArchiveMethod;
        
        public bool BodyAsContent;
        
        public bool HTMLBody;
        
        public string CurrentUser;
        
        public int MBXID;
        
        public string EntryId;
        
        public string FolderId;
        
        public string StoreId;
        
        public string DOCID;
        
        public int StoreType;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class RestoreInfo {
        
        public string URL;
        
        public bool DeleteFromArchive;
        
        public bool DeleteOldVersions;
        
        public string CurrentUser;
        
        public int MBXID;
        
        public string EntryId;
        
        public string FolderId;
        
        public string StoreId;
        
        public string DOCID;
        
        public int StoreType;
        
        public int Version;
        
        public bool DeleteShortcut;
    }
    
    /// <summary>
    /// The class name, as spelled, is the XML type name; renaming it changes the serialized type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class MailboxIdentitification {
        
        public int MBXID;
        
        public string RDN;
        
        public string DISPLAYNAME;
        
        public string EMAILADDRESS;
        
        public string ALIAS;
        
        public string EXCHANGESERVER;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class DeleteInfo {
        
        public string URL;
        
        public bool DeleteFromArchive;
        
        public bool DeleteOldVersions;
        
        public string CurrentUser;
        
        public int MBXID;
        
        public string EntryId;
        
        public string FolderId;
        
        public string StoreId;
        
        public string DOCID;
        
        public int StoreType;
    }
}
