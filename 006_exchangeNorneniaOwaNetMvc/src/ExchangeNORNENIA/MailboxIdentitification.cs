namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class MailboxIdentitification {
        
        private int mBXIDField;
        
        private string rDNField;
        
        private string dISPLAYNAMEField;
        
        private string eMAILADDRESSField;
        
        private string aLIASField;
        
        private string eXCHANGESERVERField;
        
        public int MBXID {
            get {
                return this.mBXIDField;
            }
            set {
                this.mBXIDField = value;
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
        
        public string DISPLAYNAME {
            get {
                return this.dISPLAYNAMEField;
            }
            set {
                this.dISPLAYNAMEField = value;
            }
        }
        
        public string EMAILADDRESS {
            get {
                return this.eMAILADDRESSField;
            }
            set {
                this.eMAILADDRESSField = value;
            }
        }
        
        public string ALIAS {
            get {
                return this.aLIASField;
            }
            set {
                this.aLIASField = value;
            }
        }
        
        public string EXCHANGESERVER {
            get {
                return this.eXCHANGESERVERField;
            }
            set {
                this.eXCHANGESERVERField = value;
            }
        }
    }
}
