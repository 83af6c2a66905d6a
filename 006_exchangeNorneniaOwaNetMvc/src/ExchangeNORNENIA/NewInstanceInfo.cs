namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class NewInstanceInfo {
        
        private string uRLField;
        
        private int archiveMethodField;
        
        private bool bodyAsContentField;
        
        private bool hTMLBodyField;
        
        private string currentUserField;
        
        private int mBXIDField;
        
        private string mSGFileNameField;
        
        private string xMLFileNameField;
        
        private bool removePreviousVersionField;
        
        private int messageTypeField;
        
        private string entryIdField;
        
        private string folderIdField;
        
        private string storeIdField;
        
        private string dOCIDField;
        
        private int storeTypeField;
        
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
        
        public int ArchiveMethod {
            get {
                return this.archiveMethodField;
            }
            set {
                this.archiveMethodField = value;
            }
        }
        
        public bool BodyAsContent {
            get {
                return this.bodyAsContentField;
            }
            set {
                this.bodyAsContentField = value;
            }
        }
        
        public bool HTMLBody {
            get {
                return this.hTMLBodyField;
            }
            set {
                this.hTMLBodyField = value;
            }
        }
        
        public string CurrentUser {
            get {
                return this.currentUserField;
            }
            set {
                this.currentUserField = value;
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
        
        public string MSGFileName {
            get {
                return this.mSGFileNameField;
            }
            set {
                this.mSGFileNameField = value;
            }
        }
        
        public string XMLFileName {
            get {
                return this.xMLFileNameField;
            }
            set {
                this.xMLFileNameField = value;
            }
        }
        
        public bool RemovePreviousVersion {
            get {
                return this.removePreviousVersionField;
            }
            set {
                this.removePreviousVersionField = value;
            }
        }
        
        public int MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        public string EntryId {
            get {
                return this.entryIdField;
            }
            set {
                this.entryIdField = value;
            }
        }
        
        public string FolderId {
            get {
                return this.folderIdField;
            }
            set {
                this.folderIdField = value;
            }
        }
        
        public string StoreId {
            get {
                return this.storeIdField;
            }
            set {
                this.storeIdField = value;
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
        
        public int StoreType {
            get {
                return this.storeTypeField;
            }
            set {
                this.storeTypeField = value;
            }
        }
    }
}
