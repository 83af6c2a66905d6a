namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public class WellKnownFolderNames {
        
        private WellKnownFolder inboxField;
        
        private WellKnownFolder outboxField;
        
        private WellKnownFolder deletedItemsField;
        
        private WellKnownFolder sentItemsField;
        
        private WellKnownFolder calendarField;
        
        private WellKnownFolder contactsField;
        
        private WellKnownFolder journalField;
        
        private WellKnownFolder notesField;
        
        private WellKnownFolder tasksField;
        
        private WellKnownFolder draftsField;
        
        public WellKnownFolder Inbox {
            get {
                return this.inboxField;
            }
            set {
                this.inboxField = value;
            }
        }
        
        public WellKnownFolder Outbox {
            get {
                return this.outboxField;
            }
            set {
                this.outboxField = value;
            }
        }
        
        public WellKnownFolder DeletedItems {
            get {
                return this.deletedItemsField;
            }
            set {
                this.deletedItemsField = value;
            }
        }
        
        public WellKnownFolder SentItems {
            get {
                return this.sentItemsField;
            }
            set {
                this.sentItemsField = value;
            }
        }
        
        public WellKnownFolder Calendar {
            get {
                return this.calendarField;
            }
            set {
                this.calendarField = value;
            }
        }
        
        public WellKnownFolder Contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
        
        public WellKnownFolder Journal {
            get {
                return this.journalField;
            }
            set {
                this.journalField = value;
            }
        }
        
        public WellKnownFolder Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public WellKnownFolder Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
            }
        }
        
        public WellKnownFolder Drafts {
            get {
                return this.draftsField;
            }
            set {
                this.draftsField = value;
            }
        }
    }
}
