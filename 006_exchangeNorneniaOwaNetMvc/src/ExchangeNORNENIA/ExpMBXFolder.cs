using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpMBXFolder {
		
		private int idField;
		
		private int mBXIDField;
		
		private string nameField;
		
		private string folderPathField;
		
		private int parentField;
		
		private bool hasFoldersField;
		
		private string entryIDField;
		
		private string folderClassField;
		
		private int flagField;
		
		private int folderIDField;
		
		private bool hasChildField;
		
		private bool isArchiveFolderField;
		
		private bool isMailboxFolderField;
		
		private int itemCountField;
		
		public int ID {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		public int MBXID {
			get {
				return this.mBXIDField;
			}
			set {
				this.mBXIDField = value;
			}
		}
		
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		public string FolderPath {
			get {
				return this.folderPathField;
			}
			set {
				this.folderPathField = value;
			}
		}
		
		public int Parent {
			get {
				return this.parentField;
			}
			set {
				this.parentField = value;
			}
		}
		
		public bool HasFolders {
			get {
				return this.hasFoldersField;
			}
			set {
				this.hasFoldersField = value;
			}
		}
		
		public string EntryID {
			get {
				return this.entryIDField;
			}
			set {
				this.entryIDField = value;
			}
		}
		
		public string FolderClass {
			get {
				return this.folderClassField;
			}
			set {
				this.folderClassField = value;
			}
		}
		
		public int Flag {
			get {
				return this.flagField;
			}
			set {
				this.flagField = value;
			}
		}
		
		public int FolderID {
			get {
				return this.folderIDField;
			}
			set {
				this.folderIDField = value;
			}
		}
		
		public bool HasChild {
			get {
				return this.hasChildField;
			}
			set {
				this.hasChildField = value;
			}
		}
		
		public bool IsArchiveFolder {
			get {
				return this.isArchiveFolderField;
			}
			set {
				this.isArchiveFolderField = value;
			}
		}
		
		public bool IsMailboxFolder {
			get {
				return this.isMailboxFolderField;
			}
			set {
				this.isMailboxFolderField = value;
			}
		}
		
		public int ItemCount {
			get {
				return this.itemCountField;
			}
			set {
				this.itemCountField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ArchiveExtraInfo {
		
		private int templateIDField;
		
		private int extraValueField;
		
		private string extraStringField;
		
		private string htmlTemplateField;
		
		public int TemplateID {
			get {
				return this.templateIDField;
			}
			set {
				this.templateIDField = value;
			}
		}
		
		public int ExtraValue {
			get {
				return this.extraValueField;
			}
			set {
				this.extraValueField = value;
			}
		}
		
		public string ExtraString {
			get {
				return this.extraStringField;
			}
			set {
				this.extraStringField = value;
			}
		}
		
		public string HtmlTemplate {
			get {
				return this.htmlTemplateField;
			}
			set {
				this.htmlTemplateField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpRestoreStruct {
		
		private int restoreWithoutNORNENIAPropsField;
		
		private int mBXIDField;
		
		private string entryIDField;
		
		private int isPublicField;
		
		private int deleteFromArchiveField;
		
		private int leaveShortcutField;
		
		private int actionField;
		
		private expErrorCodes errorCodeField;
		
		private string dOCIDField;
		
		private string folderIDField;
		
		private int retentionTimeField;
		
		private int versionField;
		
		private string errorTextField;
		
		private ArchiveExtraInfo extraInfoField;
		
		public int RestoreWithoutNORNENIAProps {
			get {
				return this.restoreWithoutNORNENIAPropsField;
			}
			set {
				this.restoreWithoutNORNENIAPropsField = value;
			}
		}
		
		public int MBXID {
			get {
				return this.mBXIDField;
			}
			set {
				this.mBXIDField = value;
			}
		}
		
		public string EntryID {
			get {
				return this.entryIDField;
			}
			set {
				this.entryIDField = value;
			}
		}
		
		public int IsPublic {
			get {
				return this.isPublicField;
			}
			set {
				this.isPublicField = value;
			}
		}
		
		public int DeleteFromArchive {
			get {
				return this.deleteFromArchiveField;
			}
			set {
				this.deleteFromArchiveField = value;
			}
		}
		
		public int LeaveShortcut {
			get {
				return this.leaveShortcutField;
			}
			set {
				this.leaveShortcutField = value;
			}
		}
		
		public int Action {
			get {
				return this.actionField;
			}
			set {
				this.actionField = value;
			}
		}
		
		public expErrorCodes ErrorCode {
			get {
				return this.errorCodeField;
			}
			set {
				this.errorCodeField = value;
			}
		}
		
		public string DOCID {
			get {
				return this.dOCIDField;
			}
			set {
				this.dOCIDField = value;
			}
		}
		
		public string FolderID {
			get {
				return this.folderIDField;
			}
			set {
				this.folderIDField = value;
			}
		}
		
		public int RetentionTime {
			get {
				return this.retentionTimeField;
			}
			set {
				this.retentionTimeField = value;
			}
		}
		
		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}
		
		public string ErrorText {
			get {
				return this.errorTextField;
			}
			set {
				this.errorTextField = value;
			}
		}

		public ArchiveExtraInfo ExtraInfo {
			get {
				return this.extraInfoField;
			}
			set {
				this.extraInfoField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpMBXMinimumItemInfo {
		
		private string dOCSEQIDField;
		
		private string dOCGUIDField;
		
		private int lOCATIONIDField;
		
		private int mBXIDField;
		
		private string entryIDField;
		
		private string parentEntryIDField;

		private string ewsIdField;

		private string messageClassField;
		
		private System.DateTime norneniaActionDateField;
		
		private string folderPathField;
		
		public string DOCSEQID {
			get {
				return this.dOCSEQIDField;
			}
			set {
				this.dOCSEQIDField = value;
			}
		}
		
		public string DOCGUID {
			get {
				return this.dOCGUIDField;
			}
			set {
				this.dOCGUIDField = value;
			}
		}
		
		public int LOCATIONID {
			get {
				return this.lOCATIONIDField;
			}
			set {
				this.lOCATIONIDField = value;
			}
		}
		
		public int MBXID {
			get {
				return this.mBXIDField;
			}
			set {
				this.mBXIDField = value;
			}
		}
		
		public string EntryID {
			get {
				return this.entryIDField;
			}
			set {
				this.entryIDField = value;
			}
		}
		
		public string ParentEntryID {
			get {
				return this.parentEntryIDField;
			}
			set {
				this.parentEntryIDField = value;
			}
		}

		public string EwsId {
			get {
				return ewsIdField;
			}
			set {
				ewsIdField = value;
			}
		}

		public string MessageClass {
			get {
				return messageClassField;
			}
			set {
				this.messageClassField = value;
			}
		}
		
		public System.DateTime NorneniaActionDate {
			get {
				return this.norneniaActionDateField;
			}
			set {
				this.norneniaActionDateField = value;
			}
		}
		
		public string FolderPath {
			get {
				return this.folderPathField;
			}
			set {
				this.folderPathField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpMBXItemGUID {
		
		private int locationIDField;
		
		private string dOCGUIDField;
		
		public int LocationID {
			get {
				return this.locationIDField;
			}
			set {
				this.locationIDField = value;
			}
		}
		
		public string DOCGUID {
			get {
				return this.dOCGUIDField;
			}
			set {
				this.dOCGUIDField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ExpMBXFolderInfo))]
	public partial class ExpMBXFolderInfoWithPath : ExpMBXFolderInfo2 {
		
		private string folderPathField;
		
		private string pathField;
		
		public string FolderPath {
			get {
				return this.folderPathField;
			}
			set {
				this.folderPathField = value;
			}
		}
		
		public string Path {
			get {
				return this.pathField;
			}
			set {
				this.pathField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpMBXFolderInfo : ExpMBXFolderInfoWithPath {
		
		private int folderIDField;

		private string ewsIdField;

		private bool hasChildField;
		
		private int flagField;
		
		private string entryIDField;
		
		private int itemCountField;
		
		private string folderClassField;
		
		private bool isMailboxFolderField;
		
		private bool isArchiveFolderField;
		
		public int FolderID {
			get {
				return this.folderIDField;
			}
			set {
				this.folderIDField = value;
			}
		}

		public string EwsId {
			get {
				return ewsIdField;
			}
			set {
				ewsIdField = value;
			}
		}

		public bool HasChild {
			get {
				return this.hasChildField;
			}
			set {
				this.hasChildField = value;
			}
		}
		
		public int Flag {
			get {
				return this.flagField;
			}
			set {
				this.flagField = value;
			}
		}
		
		public string EntryID {
			get {
				return this.entryIDField;
			}
			set {
				this.entryIDField = value;
			}
		}
		
		public int ItemCount {
			get {
				return this.itemCountField;
			}
			set {
				this.itemCountField = value;
			}
		}
		
		public string FolderClass {
			get {
				return this.folderClassField;
			}
			set {
				this.folderClassField = value;
			}
		}
		
		public bool IsMailboxFolder {
			get {
				return this.isMailboxFolderField;
			}
			set {
				this.isMailboxFolderField = value;
			}
		}
		
		public bool IsArchiveFolder {
			get {
				return this.isArchiveFolderField;
			}
			set {
				this.isArchiveFolderField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpMailboxInfo {
		
		private int mBXIDField;

		private int azureADMbxIdField;

		private int azureADSyncedField;

		private bool sMTPEnabledField;

		private string serverNameField;
		
		private string aliasField;
		
		private string displayNameField;
		
		private string logonNameField;
		
		private string emailField;
		
		private int activatedField;
		
		private int deletedField;
		
		private System.DateTime deletedDateField;
		
		private System.DateTime creationDateField;
		
		private string gUIDField;
		
		private int hardQuotaLimitField;
		
		private int useDefaultLimitField;
		
		private int lockedUpdateField;
		
		private int mailboxTypeField;
		
		private string lDAPPATHField;
		
		private string rDNField;
		
		private string mailboxDNField;
		
		private int hOMESERVERIDField;
		
		private string sIDField;
		
		private int iNFOSTOREIDField;
		
		private int storeQuotaLimitField;
		
		private string domainNameField;
		
		private string serverDNField;
		
		private short legalHoldField;
		private string proxyAddressesField;
		
		public int MBXID {
			get {
				return this.mBXIDField;
			}
			set {
				this.mBXIDField = value;
			}
		}

		public int AzureADMbxId {
			get {
				return this.azureADMbxIdField;
			}
			set {
				this.azureADMbxIdField = value;
			}
		}

		public int AzureADSynced {
			get {
				return this.azureADSyncedField;
			}
			set {
				this.azureADSyncedField = value;
			}
		}

		public bool SMTPEnabled {
			get {
				return this.sMTPEnabledField;
			}
			set {
				this.sMTPEnabledField = value;
			}
		}

		public string ServerName {
			get {
				return serverNameField;
			}
			set {
				serverNameField = value;
			}
		}

		public string Alias {
			get {
				return this.aliasField;
			}
			set {
				this.aliasField = value;
			}
		}
		
		public string DisplayName {
			get {
				return this.displayNameField;
			}
			set {
				this.displayNameField = value;
			}
		}
		
		public string LogonName {
			get {
				return this.logonNameField;
			}
			set {
				this.logonNameField = value;
			}
		}
		
		public string Email {
			get {
				return this.emailField;
			}
			set {
				this.emailField = value;
			}
		}
		
		public int Activated {
			get {
				return this.activatedField;
			}
			set {
				this.activatedField = value;
			}
		}
		
		public int Deleted {
			get {
				return this.deletedField;
			}
			set {
				this.deletedField = value;
			}
		}
		
		public System.DateTime DeletedDate {
			get {
				return this.deletedDateField;
			}
			set {
				this.deletedDateField = value;
			}
		}
		
		public System.DateTime CreationDate {
			get {
				return this.creationDateField;
			}
			set {
				this.creationDateField = value;
			}
		}
		
		public string GUID {
			get {
				return this.gUIDField;
			}
			set {
				this.gUIDField = value;
			}
		}
		
		public int HardQuotaLimit {
			get {
				return this.hardQuotaLimitField;
			}
			set {
				this.hardQuotaLimitField = value;
			}
		}
		
		public int UseDefaultLimit {
			get {
				return this.useDefaultLimitField;
			}
			set {
				this.useDefaultLimitField = value;
			}
		}
		
		public int LockedUpdate {
			get {
				return this.lockedUpdateField;
			}
			set {
				this.lockedUpdateField = value;
			}
		}
		
		public int MailboxType {
			get {
				return this.mailboxTypeField;
			}
			set {
				this.mailboxTypeField = value;
			}
		}
		
		public string LDAPPATH {
			get {
				return this.lDAPPATHField;
			}
			set {
				this.lDAPPATHField = value;
			}
		}
		
		public string RDN {
			get {
				return this.rDNField;
			}
			set {
				this.rDNField = value;
			}
		}
		
		public string MailboxDN {
			get {
				return this.mailboxDNField;
			}
			set {
				this.mailboxDNField = value;
			}
		}
		
		public int HOMESERVERID {
			get {
				return this.hOMESERVERIDField;
			}
			set {
				this.hOMESERVERIDField = value;
			}
		}
		
		public string SID {
			get {
				return this.sIDField;
			}
			set {
				this.sIDField = value;
			}
		}
		
		public int INFOSTOREID {
			get {
				return this.iNFOSTOREIDField;
			}
			set {
				this.iNFOSTOREIDField = value;
			}
		}
		
		public int StoreQuotaLimit {
			get {
				return this.storeQuotaLimitField;
			}
			set {
				this.storeQuotaLimitField = value;
			}
		}
		
		public string DomainName {
			get {
				return this.domainNameField;
			}
			set {
				this.domainNameField = value;
			}
		}
		
		public string ServerDN {
			get {
				return this.serverDNField;
			}
			set {
				this.serverDNField = value;
			}
		}

		public short LegalHold {
			get {
				return this.legalHoldField;
			}
			set {
				this.legalHoldField = value;
			}
		}

		public string ProxyAddresses {
			get {
				return proxyAddressesField;
			}
			set {
				proxyAddressesField = value;
			}
		}
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpStatMailboxSize {
		
		private int mBXIDField;
		
		private long messageSizeField;
		
		private long archiveSizeField;
		
		private long shortcutSizeField;
		
		private long delMessageSizeField;
		
		private long delArchiveSizeField;
		
		private long delShortcutSizeField;
		
		private int documentCountField;
		
		private int documentVersionCountField;
		
		private int delDocumentCountField;
		
		private int delDocumentVersionCountField;
		
		private long exchangeSizeField;
		
		public int MBXID {
			get {
				return this.mBXIDField;
			}
			set {
				this.mBXIDField = value;
			}
		}
		
		public long MessageSize {
			get {
				return this.messageSizeField;
			}
			set {
				this.messageSizeField = value;
			}
		}
		
		public long ArchiveSize {
			get {
				return this.archiveSizeField;
			}
			set {
				this.archiveSizeField = value;
			}
		}
		
		public long ShortcutSize {
			get {
				return this.shortcutSizeField;
			}
			set {
				this.shortcutSizeField = value;
			}
		}
		
		public long DelMessageSize {
			get {
				return this.delMessageSizeField;
			}
			set {
				this.delMessageSizeField = value;
			}
		}
		
		public long DelArchiveSize {
			get {
				return this.delArchiveSizeField;
			}
			set {
				this.delArchiveSizeField = value;
			}
		}
		
		public long DelShortcutSize {
			get {
				return this.delShortcutSizeField;
			}
			set {
				this.delShortcutSizeField = value;
			}
		}
		
		public int DocumentCount {
			get {
				return this.documentCountField;
			}
			set {
				this.documentCountField = value;
			}
		}
		
		public int DocumentVersionCount {
			get {
				return this.documentVersionCountField;
			}
			set {
				this.documentVersionCountField = value;
			}
		}
		
		public int DelDocumentCount {
			get {
				return this.delDocumentCountField;
			}
			set {
				this.delDocumentCountField = value;
			}
		}
		
		public int DelDocumentVersionCount {
			get {
				return this.delDocumentVersionCountField;
			}
			set {
				this.delDocumentVersionCountField = value;
			}
		}
		
		public long ExchangeSize {
			get {
				return this.exchangeSizeField;
			}
			set {
				this.exchangeSizeField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ItemLocks {
		
		private string itemGUIDField;
		
		private int[] lockResultMailboxField;
		
		public string ItemGUID {
			get {
				return this.itemGUIDField;
			}
			set {
				this.itemGUIDField = value;
			}
		}
		
		public int[] LockResultMailbox {
			get {
				return this.lockResultMailboxField;
			}
			set {
				this.lockResultMailboxField = value;
			}
		}
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExpArchivedItemInfo {
		
		private int mbxIdField;
		
		private string messageClassField;
		
		private string pathField;
		
		private string parentFolderField;
		
		private System.DateTime creationDateField;
		
		private string subjectField;
		
		private string fromField;
		
		private System.DateTime receivedField;
		
		private double messageSizeField;
		
		private double archiveSizeField;
		
		private int docVersionField;
		
		private string docSeqIdField;
		
		private string docGuidField;
		
		private int hSMRetentionTimeField;
		
		private bool hasAttachmentField;
		
		private int tableIdField;
		
		private int lockedField;
		
		private bool isDeletedField;
		
		private string toField;
		
		private int rETCATIDField;
		
		private System.Nullable<int> retentionOverrideField;
		
		private int tagIdField;
		
		private int locationIdField;
		
		private string locationNameField;
		
		private int isLockedField;
		
		private bool isTaggedField;
		
		private string tagsField;
		
		private bool isCommentedField;
		
		private bool isLostField;
		
		public int MbxId {
			get {
				return this.mbxIdField;
			}
			set {
				this.mbxIdField = value;
			}
		}
		
		public string MessageClass {
			get {
				return this.messageClassField;
			}
			set {
				this.messageClassField = value;
			}
		}
		
		public string Path {
			get {
				return this.pathField;
			}
			set {
				this.pathField = value;
			}
		}
		
		public string ParentFolder {
			get {
				return this.parentFolderField;
			}
			set {
				this.parentFolderField = value;
			}
		}
		
		public System.DateTime CreationDate {
			get {
				return this.creationDateField;
			}
			set {
				this.creationDateField = value;
			}
		}
		
		public string Subject {
			get {
				return this.subjectField;
			}
			set {
				this.subjectField = value;
			}
		}
		
		public string From {
			get {
				return this.fromField;
			}
			set {
				this.fromField = value;
			}
		}
		
		public System.DateTime Received {
			get {
				return this.receivedField;
			}
			set {
				this.receivedField = value;
			}
		}
		
		public double MessageSize {
			get {
				return this.messageSizeField;
			}
			set {
				this.messageSizeField = value;
			}
		}
		
		public double ArchiveSize {
			get {
				return this.archiveSizeField;
			}
			set {
				this.archiveSizeField = value;
			}
		}
		
		public int DocVersion {
			get {
				return this.docVersionField;
			}
			set {
				this.docVersionField = value;
			}
		}
		
		public string DocSeqId {
			get {
				return this.docSeqIdField;
			}
			set {
				this.docSeqIdField = value;
			}
		}

		public string DocGuid {
			get {
				return this.docGuidField;
			}
			set {
				this.docGuidField = value;
			}
		}
		
		public int HSMRetentionTime {
			get {
				return this.hSMRetentionTimeField;
			}
			set {
				this.hSMRetentionTimeField = value;
			}
		}
		
		public bool HasAttachment {
			get {
				return this.hasAttachmentField;
			}
			set {
				this.hasAttachmentField = value;
			}
		}
		
		public int TableId {
			get {
				return this.tableIdField;
			}
			set {
				this.tableIdField = value;
			}
		}
		
		public int Locked {
			get {
				return this.lockedField;
			}
			set {
				this.lockedField = value;
			}
		}
		
		public bool IsDeleted {
			get {
				return this.isDeletedField;
			}
			set {
				this.isDeletedField = value;
			}
		}
		
		public string To {
			get {
				return this.toField;
			}
			set {
				this.toField = value;
			}
		}
		
		public int RETCATID {
			get {
				return this.rETCATIDField;
			}
			set {
				this.rETCATIDField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public System.Nullable<int> RetentionOverride {
			get {
				return this.retentionOverrideField;
			}
			set {
				this.retentionOverrideField = value;
			}
		}
		
		public int TagId {
			get {
				return this.tagIdField;
			}
			set {
				this.tagIdField = value;
			}
		}
		
		public int LocationId {
			get {
				return this.locationIdField;
			}
			set {
				this.locationIdField = value;
			}
		}
		
		public string LocationName {
			get {
				return this.locationNameField;
			}
			set {
				this.locationNameField = value;
			}
		}
		
		public int IsLocked {
			get {
				return this.isLockedField;
			}
			set {
				this.isLockedField = value;
			}
		}
		
		public bool IsTagged {
			get {
				return this.isTaggedField;
			}
			set {
				this.isTaggedField = value;
			}
		}
		
		public string Tags {
			get {
				return this.tagsField;
			}
			set {
				this.tagsField = value;
			}
		}
		
		public bool IsCommented {
			get {
				return this.isCommentedField;
			}
			set {
				this.isCommentedField = value;
			}
		}
		
		public bool IsLost {
			get {
				return this.isLostField;
			}
			set {
				this.isLostField = value;
			}
		}
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class BaseItemInfo {
		
		private string docGuidField;
		
		private int versionField;
		
		public string DocGuid {
			get {
				return this.docGuidField;
			}
			set {
				this.docGuidField = value;
			}
		}
		
		public int Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class SearchResultInfo {
		
		private int idField;
		
		private int condIdField;
		
		private System.DateTime searchDateField;
		
		private string commonGUIDField;
		
		public int Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		public int CondId {
			get {
				return this.condIdField;
			}
			set {
				this.condIdField = value;
			}
		}
		
		public System.DateTime SearchDate {
			get {
				return this.searchDateField;
			}
			set {
				this.searchDateField = value;
			}
		}
		
		public string CommonGUID {
			get {
				return this.commonGUIDField;
			}
			set {
				this.commonGUIDField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class SharedUser {
		
		private int idField;
		
		private string nameField;
		
		private string emailField;
		
		public int Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		public string Email {
			get {
				return this.emailField;
			}
			set {
				this.emailField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class SearchTemplateInfo {
		
		private int idField;
		
		private string nameField;
		
		private int mbxIdField;
		
		private System.DateTime createdField;
		
		private System.DateTime updatedField;
		
		private string fTStringField;
		
		private bool fTInOtherMailboxesField;
		
		private short searchInDeletedField;
		
		private short displayLostField;
		
		private bool searchInVersionsField;
		
		private string msgSubjectField;
		
		private string msgFromField;
		
		private string msgToField;
		
		private int msgToTypeField;
		
		private string fieldsField;
		
		private string descriptionField;
		
		private string commonGUIDField;

		private SharedUser[] sharedUsersField;

		private SearchTemplateType templateTypeField;
		
		private SearchResultInfo[] searchResultsField;
		
		public int Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		public int MbxId {
			get {
				return this.mbxIdField;
			}
			set {
				this.mbxIdField = value;
			}
		}
		
		public System.DateTime Created {
			get {
				return this.createdField;
			}
			set {
				this.createdField = value;
			}
		}
		
		public System.DateTime Updated {
			get {
				return this.updatedField;
			}
			set {
				this.updatedField = value;
			}
		}
		
		public string FTString {
			get {
				return this.fTStringField;
			}
			set {
				this.fTStringField = value;
			}
		}
		
		public bool FTInOtherMailboxes {
			get {
				return this.fTInOtherMailboxesField;
			}
			set {
				this.fTInOtherMailboxesField = value;
			}
		}
		
		public short SearchInDeleted {
			get {
				return this.searchInDeletedField;
			}
			set {
				this.searchInDeletedField = value;
			}
		}
		
		public short DisplayLost {
			get {
				return this.displayLostField;
			}
			set {
				this.displayLostField = value;
			}
		}
		
		public bool SearchInVersions {
			get {
				return this.searchInVersionsField;
			}
			set {
				this.searchInVersionsField = value;
			}
		}
		
		public string MsgSubject {
			get {
				return this.msgSubjectField;
			}
			set {
				this.msgSubjectField = value;
			}
		}
		
		public string MsgFrom {
			get {
				return this.msgFromField;
			}
			set {
				this.msgFromField = value;
			}
		}
		
		public string MsgTo {
			get {
				return this.msgToField;
			}
			set {
				this.msgToField = value;
			}
		}
		
		public int MsgToType {
			get {
				return this.msgToTypeField;
			}
			set {
				this.msgToTypeField = value;
			}
		}
		
		public string Fields {
			get {
				return this.fieldsField;
			}
			set {
				this.fieldsField = value;
			}
		}
		
		public string Description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		public string CommonGUID {
			get {
				return this.commonGUIDField;
			}
			set {
				this.commonGUIDField = value;
			}
		}

		public SharedUser[] SharedUsers {
			get {
				return this.sharedUsersField;
			}
			set {
				this.sharedUsersField = value;
			}
		}

		public SearchTemplateType TemplateType {
			get {
				return this.templateTypeField;
			}
			set {
				this.templateTypeField = value;
			}
		}
		
		public SearchResultInfo[] SearchResults {
			get {
				return this.searchResultsField;
			}
			set {
				this.searchResultsField = value;
			}
		}
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
	public partial class ExportDocumentInfo {
		
		private string dOCGUIDField;
		
		private int docVersionField;
		
		private int mBXIDField;
		
		private string parentFolderField;
		
		public string DOCGUID {
			get {
				return this.dOCGUIDField;
			}
			set {
				this.dOCGUIDField = value;
			}
		}
		
		public int DocVersion {
			get {
				return this.docVersionField;
			}
			set {
				this.docVersionField = value;
			}
		}
		
		public int MBXID {
			get {
				return this.mBXIDField;
			}
			set {
				this.mBXIDField = value;
			}
		}
		
		public string ParentFolder {
			get {
				return this.parentFolderField;
			}
			set {
				this.parentFolderField = value;
			}
		}
	}
}
