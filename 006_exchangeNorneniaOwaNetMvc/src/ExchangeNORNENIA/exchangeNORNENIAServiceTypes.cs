namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class HSMInfoEx {
        
        private int retentionCategoryIDField;
        
        public int RetentionCategoryID {
            get {
                return this.retentionCategoryIDField;
            }
            set {
                this.retentionCategoryIDField = value;
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ExtraArchiveInfoEx {
        
        private int flagsField;
        
        public int Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        private int valueField;
        
        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        private string stringValueField;
        
        public string StringValue {
            get {
                return this.stringValueField;
            }
            set {
                this.stringValueField = value;
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class FulltextSearchInfoEx {
        
        private int mBXIDField;
        
        public int MBXID {
            get {
                return this.mBXIDField;
            }
            set {
                this.mBXIDField = value;
            }
        }
        
        private string queryField;
        
        public string Query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
            }
        }
        
        private int resultCountField;
        
        public int ResultCount {
            get {
                return this.resultCountField;
            }
            set {
                this.resultCountField = value;
            }
        }
        
        private Field[] fieldsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Field[] Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        
        private ExtraParam[] extraParamsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtraParam[] ExtraParams {
            get {
                return this.extraParamsField;
            }
            set {
                this.extraParamsField = value;
            }
        }
        
        private MailboxToSearch[] additionalMBXIDsField;
        
        public MailboxToSearch[] AdditionalMBXIDs {
            get {
                return this.additionalMBXIDsField;
            }
            set {
                this.additionalMBXIDsField = value;
            }
        }
        
        private string additionalSearchParamsField;
        
        public string AdditionalSearchParams {
            get {
                return this.additionalSearchParamsField;
            }
            set {
                this.additionalSearchParamsField = value;
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class Field {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class MailboxToSearch {
        
        private int mbxIdField;
        
        public int MbxId {
            get {
                return this.mbxIdField;
            }
            set {
                this.mbxIdField = value;
            }
        }
        
        private object[] accessiblePathsArrField;
        
        public object[] AccessiblePathsArr {
            get {
                return this.accessiblePathsArrField;
            }
            set {
                this.accessiblePathsArrField = value;
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ExtraParam {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ExportResult {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class MsgTag {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class AWFilter {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class OrderBy {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ExpDeleteStruct {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ChangeRetentionType {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class SearchTemplateType {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ExpGenericError {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class AccessibleMailbox {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class UserAuthenticationWithDomain {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class Recipient {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ExpRecipient {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ExpAccessPermission {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class DictionaryEntry {
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ContentItem {
        
        private string externalIdField;
        
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        private long fileSizeField;
        
        public long FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        private int attachmentIndexField;
        
        public int AttachmentIndex {
            get {
                return this.attachmentIndexField;
            }
            set {
                this.attachmentIndexField = value;
            }
        }
        
        private int attachmentTypeField;
        
        public int AttachmentType {
            get {
                return this.attachmentTypeField;
            }
            set {
                this.attachmentTypeField = value;
            }
        }
        
        private string docSeqIdField;
        
        public string DocSeqId {
            get {
                return this.docSeqIdField;
            }
            set {
                this.docSeqIdField = value;
            }
        }
        
        private string contentIdField;
        
        public string ContentId {
            get {
                return this.contentIdField;
            }
            set {
                this.contentIdField = value;
            }
        }
        
        private string hSMIdField;
        
        public string HSMId {
            get {
                return this.hSMIdField;
            }
            set {
                this.hSMIdField = value;
            }
        }
        
        private string attachmentFileNameField;
        
        public string AttachmentFileName {
            get {
                return this.attachmentFileNameField;
            }
            set {
                this.attachmentFileNameField = value;
            }
        }
        
        private string propertyPathField;
        
        public string PropertyPath {
            get {
                return this.propertyPathField;
            }
            set {
                this.propertyPathField = value;
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class ExpMBXItemRetentionInfo {
        
        private string docGUIDField;
        
        public string DocGUID {
            get {
                return this.docGUIDField;
            }
            set {
                this.docGUIDField = value;
            }
        }
        
        private System.Nullable<System.DateTime> archiveDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ArchiveDate {
            get {
                return this.archiveDateField;
            }
            set {
                this.archiveDateField = value;
            }
        }
        
        private System.Nullable<System.DateTime> receiveDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ReceiveDate {
            get {
                return this.receiveDateField;
            }
            set {
                this.receiveDateField = value;
            }
        }
        
        private int lifeTimeBeginField;
        
        public int LifeTimeBegin {
            get {
                return this.lifeTimeBeginField;
            }
            set {
                this.lifeTimeBeginField = value;
            }
        }
        
        private int retentionTimeField;
        
        public int RetentionTime {
            get {
                return this.retentionTimeField;
            }
            set {
                this.retentionTimeField = value;
            }
        }
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public enum AutheticationMethod {
        
        ActiveDirectory,
        
        AzureActiveDirectory,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public enum expErrorCodes
    {
        Failed = -2,
        Default = -1,
        Success = 0,
        InsideBackupInterval = 1,
        CannotOpenFile = 512,
        CannotOpenStorage = 513,
        ReadStorage = 514,
        CreateVersion = 515,
        NotUsed1 = 516,
        NotUsed2 = 517,
        StorageNotFound = 518,
        NotUsed3 = 519,
        CreateStreamFailed = 520,
        UpdateStreamFailed = 521,
        NotUsed4 = 522,
        COMError = 523,
        UnknownException = 524,
        NotUsed5 = 525,
        TempFolderFailed = 526,
        TempFileFailed = 527,
        CreateMSGFailed = 530,
        CannotCreateMailboxService = 528,
        NotUsed6 = 529,
        SplitFailed = 531,
        CannotRenameFile = 532,
        CannotReadQuota = 533,
        QuotaReached = 534,
        UserIdentifyFailed = 535,
        CreateShortcutFailed = 536,
        WrongMessageClass = 537,
        ShortcutError = 538,
        MessageIsNotShortcut = 539,
        CannotCreateAspHandler = 540,
        GetMSGFailed = 541,
        InvalidOperation = 542,
        NotSupportedAction = 543,
        CannotCopyMSG = 544,
        NotUsed7 = 545,
        DocDelInfoFailed = 546,
        WrongDOCID = 547,
        GetContentsFailed = 548,
        ConnectHSMFailed = 549,
        RetrieveHSMFailed = 550,
        StreamWasNotSet = 551,
        ReadMSGError = 552,
        DeleteShortcutFailed = 553,
        DBError = 554,
        StoreHSMFailed = 556,
        SaveAttachmentFailed = 557,
        CreateDocumentDBFailed = 558,
        PutTogetherFailed = 559,
        CacheError = 560,
        NotUsed8 = 561,
        NotUsed9 = 562,
        DocumentOwnerInfoFailed = 563,
        DocumentOwnerWrong = 564,
        RestoreFailed = 565,
        DecompressFailed = 566,
        RecoverFailed = 567,
        PurgeFailed = 568,
        MissingDOCGUID = 569,
        MissingDOCID = 570,
        RetentionCategoryUnknown = 571,
        UnreadDisabled = 572,
        MessageNotExist = 573,
        MailboxConnect = 574,
        RecurringDisabled = 575,
        DelayedMessage = 576,
        ExportFailed = 577,
        AppointmentYoung = 578,
        OEMArchiveFailed = 579,
        GUIDGenFailed = 580,
        VersionMismatch = 581,
        DatabaseBusy = 582,
        MailboxDeactivated = 583,
        DocumentLocked = 584,
        NotInitialized = 585,
        MAPICreateMSGFailed = 0x400,
        MAPICreateObjectFailed = 0x401,
        MAPIRestoreCOMError = 0x402,
        MAPIRestoreError = 0x403,
        MAPIException = 0x404,
        MAPINotImplemented = 0x405,
        MAPIRestoreFailed = 0x406,
        MAPIGetMSGInfoFailed = 0x407,
        MAPICreateShortcutFailed = 0x408,
        MAPIGetFoldersFailed = 0x409,
        MAPIGetMessagesFailed = 0x40A,
        MAPIDeleteShortcutFailed = 0x040B,
        MAPICreateFolderFailed = 0x040C,
        MAPIGetMailboxesFailed = 0x040D,
        MAPIProfileAddPSTFailed = 0x040E,
        MAPIProfileDelPSTFailed = 0x040F,
        MAPIConnectMailboxFailed = 0x0410,
        MAPIConnectMailboxRPC = 0x0411,
        MAPICreateProfileFailed = 0x0412,
        MAPIDeleteProfileFailed = 0x0413,
        MAPICheckProfileFailed = 0x0414,
        MAPIPSTOperationFailed = 0x0415,
        MAPIMoveMessageFailed = 0x0416,
        MAPICreatePSTFailed = 0x0417,
        MAPIInitializeFailed = 0x0418,
        MAPIStorageLimitReached = 0x0329,
    }
}
