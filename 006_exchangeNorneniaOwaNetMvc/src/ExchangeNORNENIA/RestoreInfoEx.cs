namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class RestoreInfoEx {
        
        private int mBXIDField;
        
        private int actionField;
        
        private int flagsField;
        
        private string eNTRYIDField;
        
        private string fOLDERIDField;
        
        private string dOCIDField;
        
        private int versionField;
        
        private int deleteFromArchiveField;
        
        private int leaveShortcutField;
        
        private int isPublicField;
        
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
        
        public string DOCID {
            get {
                return this.dOCIDField;
            }
            set {
                this.dOCIDField = value;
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
        
        public int IsPublic {
            get {
                return this.isPublicField;
            }
            set {
                this.isPublicField = value;
            }
        }
    }
}
