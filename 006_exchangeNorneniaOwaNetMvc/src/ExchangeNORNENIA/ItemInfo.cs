namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class ItemInfo {
        
        private long docSeqIdField;
        
        private string docGUIDField;
        
        private System.DateTime creationDateField;
        
        private System.DateTime receivedField;
        
        private int lifeTimeBeginField;
        
        private int retentionTimeField;
        
        private int lockDocumentField;
        
        private MsgTag[] tagsField;
        
        private int markedForDeletionField;
        
        public long DocSeqId {
            get {
                return this.docSeqIdField;
            }
            set {
                this.docSeqIdField = value;
            }
        }
        
        public string DocGUID {
            get {
                return this.docGUIDField;
            }
            set {
                this.docGUIDField = value;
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
        
        public System.DateTime Received {
            get {
                return this.receivedField;
            }
            set {
                this.receivedField = value;
            }
        }
        
        public int LifeTimeBegin {
            get {
                return this.lifeTimeBeginField;
            }
            set {
                this.lifeTimeBeginField = value;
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
        
        public int LockDocument {
            get {
                return this.lockDocumentField;
            }
            set {
                this.lockDocumentField = value;
            }
        }
        
        public MsgTag[] Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        public int MarkedForDeletion {
            get {
                return this.markedForDeletionField;
            }
            set {
                this.markedForDeletionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class MsgTagCount : MsgTag {
        
        private int docCountField;
        
        private bool isGlobalField;
        
        private string ownerNameField;
        
        private string locationNameField;
        
        public int DocCount {
            get {
                return this.docCountField;
            }
            set {
                this.docCountField = value;
            }
        }
        
        public bool IsGlobal {
            get {
                return this.isGlobalField;
            }
            set {
                this.isGlobalField = value;
            }
        }
        
        public string OwnerName {
            get {
                return this.ownerNameField;
            }
            set {
                this.ownerNameField = value;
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
    }
}
