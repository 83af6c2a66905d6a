namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class UserAuthentication {
        
        private string displayNameField;
        
        private string emailAddressField;
        
        private bool authenticatedField;
        
        private string sidField;

        private AutheticationMethod methodField;

        private bool isO365UserField;

        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        public bool Authenticated {
            get {
                return this.authenticatedField;
            }
            set {
                this.authenticatedField = value;
            }
        }
        
        public string Sid {
            get {
                return this.sidField;
            }
            set {
                this.sidField = value;
            }
        }
        
        public AutheticationMethod Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }

        public bool IsO365User {
            get {
                return this.isO365UserField;
            }
            set {
                this.isO365UserField = value;
            }
        }

    }
}
