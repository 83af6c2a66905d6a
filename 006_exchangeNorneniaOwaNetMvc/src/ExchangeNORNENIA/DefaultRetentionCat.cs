namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class DefaultRetentionCat {
        
        private int defRetentionField;
        
        private bool isGroupField;
        
        private bool isRecursiveField;
        
        private int objectIdField;
        
        private int mbxIdField;
        
        public int DefRetention {
            get {
                return this.defRetentionField;
            }
            set {
                this.defRetentionField = value;
            }
        }
        
        public bool isGroup {
            get {
                return this.isGroupField;
            }
            set {
                this.isGroupField = value;
            }
        }
        
        public bool isRecursive {
            get {
                return this.isRecursiveField;
            }
            set {
                this.isRecursiveField = value;
            }
        }
        
        public int ObjectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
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
    }
}
