namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class ResolveUserInfo {
        
        private string pR_MHS_COMMON_NAMEField;
        
        private string pR_DISPLAY_NAMEField;
        
        private string pR_EMAILField;
        
        private string pR_ACCOUNTField;
        
        public string PR_MHS_COMMON_NAME {
            get {
                return this.pR_MHS_COMMON_NAMEField;
            }
            set {
                this.pR_MHS_COMMON_NAMEField = value;
            }
        }
        
        public string PR_DISPLAY_NAME {
            get {
                return this.pR_DISPLAY_NAMEField;
            }
            set {
                this.pR_DISPLAY_NAMEField = value;
            }
        }
        
        public string PR_EMAIL {
            get {
                return this.pR_EMAILField;
            }
            set {
                this.pR_EMAILField = value;
            }
        }
        
        public string PR_ACCOUNT {
            get {
                return this.pR_ACCOUNTField;
            }
            set {
                this.pR_ACCOUNTField = value;
            }
        }
    }
}
