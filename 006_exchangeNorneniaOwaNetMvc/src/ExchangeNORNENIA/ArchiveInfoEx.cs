namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class ArchiveInfoEx {
        
        private int mBXIDField;
        
        private int actionField;
        
        private int flagsField;
        
        private string parentFolderField;
        
        private string eNTRYIDField;
        
        private string fOLDERIDField;
        
        private string sTOREIDField;
        
        private HSMInfoEx hSMINFOField;

        private ExtraArchiveInfoEx extraInfoField;

        public int MBXID {
            get {
                return this.mBXIDField;
            }
            set {
                this.mBXIDField = value;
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
        
        public int Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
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
        
        public string ENTRYID {
            get {
                return this.eNTRYIDField;
            }
            set {
                this.eNTRYIDField = value;
            }
        }
        
        public string FOLDERID {
            get {
                return this.fOLDERIDField;
            }
            set {
                this.fOLDERIDField = value;
            }
        }
        
        public string STOREID {
            get {
                return this.sTOREIDField;
            }
            set {
                this.sTOREIDField = value;
            }
        }
        
        public HSMInfoEx HSMINFO {
            get {
                return this.hSMINFOField;
            }
            set {
                this.hSMINFOField = value;
            }
        }

        public ExtraArchiveInfoEx ExtraInfo {
            get {
                return this.extraInfoField;
            }
            set {
                this.extraInfoField = value;
            }
        }

    }
}
