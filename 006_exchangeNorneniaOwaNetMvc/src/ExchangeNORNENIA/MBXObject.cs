namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class MBXObject {
        
        private string cnField;
        
        private string rdnField;
        
        private string aliasField;
        
        private string pathField;
        
        private string displayNameField;
        
        private string guidField;
        
        private string sidField;
        
        private bool isImportReasonableField;
        
        public string cn {
            get {
                return this.cnField;
            }
            set {
                this.cnField = value;
            }
        }
        
        public string rdn {
            get {
                return this.rdnField;
            }
            set {
                this.rdnField = value;
            }
        }
        
        public string alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }
        
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        public string displayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        public string sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        public bool isImportReasonable {
            get {
                return this.isImportReasonableField;
            }
            set {
                this.isImportReasonableField = value;
            }
        }
    }
}
