/*
 * Calls a remote SOAP service over HTTP and maps its XML replies to .NET values. SimpleWebService
 * derives from SoapHttpClientProtocol, and a constructor fixes the endpoint URL and optionally the
 * credentials. Each operation method passes its own name and an argument array to Invoke, which
 * sends the request synchronously and returns the deserialized reply parts; element 0 is cast to
 * the return type. FindMailboxInfoBySID is the one operation with a structured result, the nested
 * ExpMailboxInfo class, whose public properties the XML serializer fills element by element. The
 * URL can be changed between calls through WebServiceURL.
 */
namespace exchangeNorneniaOwaNet.exchangePAMWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="exchangeNORNENIAServiceSoap", Namespace="http://www.lormezo.com/exchangePAMWS/")]
    public partial class SimpleWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public SimpleWebService(string url) {
            // Sets only the endpoint; Credentials and UseDefaultCredentials keep their base class
            // values, so requests carry no explicit credentials unless these are set later.
            this.Url = url;
        }
        
        public SimpleWebService(string url, System.Net.ICredentials credentials, bool useDefaultCredentials) {
            this.Url = url; 
            this.Credentials = credentials;
            // This is assigned after Credentials, and the base class setter for it replaces
            // Credentials, so with true the passed credentials give way to the default credentials
            // of the running process.
            this.UseDefaultCredentials = useDefaultCredentials;
        }

        /// <remarks/>
        public string WebServiceURL
        {
            // Wraps the base Url property, so a new value applies to the next Invoke on this
            // instance, not to one already running.
            get
            {
                return this.Url;
            }
            set
            {
                this.Url = value;
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetLocationServers", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLocationServers(int locationid) {
            // Invoke looks up the calling method by the name passed here and reads its SOAP
            // attributes, so the string must stay equal to the C# method name; the array holds the
            // arguments in signature order.
            object[] results = this.Invoke("GetLocationServers", new object[] {
                        locationid});
            // Element 0 of the result array is the operation's return value; a result that is not
            // a string makes the cast throw InvalidCastException, and a nil result element gives
            // null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ReadServerConfiguration", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReadServerConfiguration() {
            // The operation takes no arguments, so an empty array is passed.
            object[] results = this.Invoke("ReadServerConfiguration", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/CopyMailToDraft", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CopyMailToDraft(string docId, string mailbox) {
            // The order is docId then mailbox, and it must match the method's parameter list,
            // because Invoke pairs the values with parameters by position.
            object[] results = this.Invoke("CopyMailToDraft", new object[] {
                        docId,
                        mailbox});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindMailboxInfoBySID", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMailboxInfo FindMailboxInfoBySID(string sid) {
            // Passes the SID string as the only argument; the reply element is deserialized into
            // the nested ExpMailboxInfo according to its XmlType namespace.
            object[] results = this.Invoke("FindMailboxInfoBySID", new object[] {
                        sid});
            // A null result passes through the cast unchanged, so callers must check it before
            // reading properties.
            return ((ExpMailboxInfo)(results[0]));
        }

        /// <remarks/>
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.lormezo.com/exchangePAMWS/")]
        public partial class ExpMailboxInfo {
            
            /// <summary>
            /// These are private backing fields; the XML serializer works through the public
            /// properties below, so each field is filled only through its setter.
            /// </summary>
            private int mBXIDField;
            
            private string serverNameField;
            
            private string aliasField;
            
            private string displayNameField;
            
            private string logonNameField;
            
            private string emailField;
            
            /// <summary>
            /// Activated, Deleted, UseDefaultLimit and LockedUpdate are plain ints, so whatever
            /// integer the reply carries is kept as it is.
            /// </summary>
            private int activatedField;
            
            private int deletedField;
            
            /// <summary>
            /// DateTime is not nullable here, so if the reply omits the element the field keeps
            /// DateTime.MinValue, and a caller cannot tell an absent date from that value.
            /// </summary>
            private System.DateTime deletedDateField;
            
            private System.DateTime creationDateField;
            
            private string gUIDField;
            
            /// <summary>
            /// Quota limits are int, so a reply value above Int32.MaxValue (2147483647) fails
            /// deserialization and with it the whole Invoke call, rather than wrapping.
            /// </summary>
            private int hardQuotaLimitField;
            
            private int useDefaultLimitField;
            
            private int lockedUpdateField;
            
            private int mailboxTypeField;
            
            private string lDAPPATHField;
            
            private string rDNField;
            
            private string mailboxDNField;
            
            private int hOMESERVERIDField;
            
            private string sIDField;
            
            private int iNFOSTOREIDField;
            
            private int storeQuotaLimitField;
            
            private string domainNameField;
            
            private string serverDNField;
            
            /// <summary>
            /// Declared as short, so a value outside -32768 to 32767 makes deserialization of the
            /// whole reply fail.
            /// </summary>
            private short legalHoldField;
            
            /// <summary>
            /// This is one string, not an array, and the reply's value is stored as sent.
            /// </summary>
            private string proxyAddressesField;
            
            /// <remarks/>
            public int MBXID {
                // Each property passes straight through to its field with no checks; the
                // serializer calls a setter once per matching element, and an absent element
                // leaves the field at its default, which is 0 for int.
                get {
                    return this.mBXIDField;
                }
                set {
                    this.mBXIDField = value;
                }
            }
            
            /// <remarks/>
            public string ServerName {
                get {
                    return this.serverNameField;
                }
                set {
                    this.serverNameField = value;
                }
            }
            
            /// <remarks/>
            public string Alias {
                get {
                    return this.aliasField;
                }
                set {
                    this.aliasField = value;
                }
            }
            
            /// <remarks/>
            public string DisplayName {
                get {
                    return this.displayNameField;
                }
                set {
                    this.displayNameField = value;
                }
            }
            
            /// <remarks/>
            public string LogonName {
                get {
                    return this.logonNameField;
                }
                set {
                    this.logonNameField = value;
                }
            }
            
            /// <remarks/>
            public string Email {
                get {
                    return this.emailField;
                }
                set {
                    this.emailField = value;
                }
            }
            
            /// <remarks/>
            public int Activated {
                get {
                    return this.activatedField;
                }
                set {
                    this.activatedField = value;
                }
            }
            
            /// <remarks/>
            public int Deleted {
                get {
                    return this.deletedField;
                }
                set {
                    this.deletedField = value;
                }
            }
            
            /// <remarks/>
            public System.DateTime DeletedDate {
                get {
                    return this.deletedDateField;
                }
                set {
                    this.deletedDateField = value;
                }
            }
            
            /// <remarks/>
            public System.DateTime CreationDate {
                get {
                    return this.creationDateField;
                }
                set {
                    this.creationDateField = value;
                }
            }
            
            /// <remarks/>
            public string GUID {
                // Held as a string rather than System.Guid, so no format check happens when the
                // reply is read.
                get {
                    return this.gUIDField;
                }
                set {
                    this.gUIDField = value;
                }
            }
            
            /// <remarks/>
            public int HardQuotaLimit {
                get {
                    return this.hardQuotaLimitField;
                }
                set {
                    this.hardQuotaLimitField = value;
                }
            }
            
            /// <remarks/>
            public int UseDefaultLimit {
                get {
                    return this.useDefaultLimitField;
                }
                set {
                    this.useDefaultLimitField = value;
                }
            }
            
            /// <remarks/>
            public int LockedUpdate {
                get {
                    return this.lockedUpdateField;
                }
                set {
                    this.lockedUpdateField = value;
                }
            }
            
            /// <remarks/>
            public int MailboxType {
                get {
                    return this.mailboxTypeField;
                }
                set {
                    this.mailboxTypeField = value;
                }
            }
            
            /// <remarks/>
            public string LDAPPATH {
                get {
                    return this.lDAPPATHField;
                }
                set {
                    this.lDAPPATHField = value;
                }
            }
            
            /// <remarks/>
            public string RDN {
                get {
                    return this.rDNField;
                }
                set {
                    this.rDNField = value;
                }
            }
            
            /// <remarks/>
            public string MailboxDN {
                get {
                    return this.mailboxDNField;
                }
                set {
                    this.mailboxDNField = value;
                }
            }
            
            /// <remarks/>
            public int HOMESERVERID {
                get {
                    return this.hOMESERVERIDField;
                }
                set {
                    this.hOMESERVERIDField = value;
                }
            }
            
            /// <remarks/>
            public string SID {
                get {
                    return this.sIDField;
                }
                set {
                    this.sIDField = value;
                }
            }
            
            /// <remarks/>
            public int INFOSTOREID {
                get {
                    return this.iNFOSTOREIDField;
                }
                set {
                    this.iNFOSTOREIDField = value;
                }
            }
            
            /// <remarks/>
            public int StoreQuotaLimit {
                get {
                    return this.storeQuotaLimitField;
                }
                set {
                    this.storeQuotaLimitField = value;
                }
            }
            
            /// <remarks/>
            public string DomainName {
                get {
                    return this.domainNameField;
                }
                set {
                    this.domainNameField = value;
                }
            }
            
            /// <remarks/>
            public string ServerDN {
                get {
                    return this.serverDNField;
                }
                set {
                    this.serverDNField = value;
                }
            }
            
            /// <remarks/>
            public short LegalHold {
                get {
                    return this.legalHoldField;
                }
                set {
                    this.legalHoldField = value;
                }
            }
            
            /// <remarks/>
            public string ProxyAddresses {
                // With no XmlElement attribute, the element name comes from the property name, so
                // renaming this property would stop the matching element from being read.
                get {
                    return this.proxyAddressesField;
                }
                set {
                    this.proxyAddressesField = value;
                }
            }
        }
    }
}
