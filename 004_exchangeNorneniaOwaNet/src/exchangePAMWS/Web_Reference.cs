/*
 * Client-side SOAP proxy for a remote archive web service, plus the serializable data types it
 * sends and receives. ArchiveWebService builds on SoapHttpClientProtocol, so every public method
 * turns into a document/literal request: the arguments are packed into an object array, and Invoke
 * or BeginInvoke serializes them with XmlSerializer under that method's SOAPAction and namespace.
 * The first element of the returned array is then cast to the declared result type. The other
 * classes are plain holders whose public properties become XML elements in the service namespace:
 * request shapes such as ArchiveInfoEx, RestoreInfoEx and FulltextSearchInfoEx go out, and
 * ArchiveResultEx and RestoreResultEx come back. One proxy instance keeps the endpoint and
 * credentials given at construction and uses them for every call it makes.
 */
namespace exchangeNorneniaOwaNet.exchangePAMWS {
    /// <summary>
    /// The debugger steps over these generated members, DesignerCategory "code" makes the designer
    /// open the class as code rather than as a component, and the binding name ties every
    /// SoapDocumentMethod attribute below to a single WSDL binding.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "exchangeNORNENIAServiceSoap", Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    public class ArchiveWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Sets only the endpoint, and Credentials stays at the base default, so no credentials are
        /// sent unless Credentials or UseDefaultCredentials is assigned later.
        /// </summary>
        public ArchiveWebService(string url) {
            this.Url = url;
        }

        public ArchiveWebService(string url, System.Net.ICredentials credentials, bool useDefaultCredentials) {
            this.Url = url;
            this.Credentials = credentials;
            // This is assigned after Credentials because the base setter replaces the credentials:
            // passing true swaps any supplied credentials for the process's default credentials,
            // so the explicit ones only survive when this flag does not override them.
            this.UseDefaultCredentials = useDefaultCredentials;
        }

        /// <summary>
        /// Alias for the inherited Url property, so assigning it redirects every later synchronous
        /// or asynchronous call from this instance to the new endpoint.
        /// </summary>
        public string WebServiceURL {
            get {
                return this.Url;
            }
            set {
                this.Url = value;
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/Archive", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Archive(ArchiveInfo archInfo) {
            // Invoke looks up this method by the name "Archive", so the string has to match the
            // method name carrying the SoapDocumentMethod attribute. It serializes the argument
            // array as the wrapped request element, blocks until the response arrives or Timeout
            // expires, and turns a SOAP fault into a SoapException.
            object[] results = this.Invoke("Archive", new object[] {
                        archInfo});
            // The wrapped response holds one return element, which is element 0; a cast to string
            // fails if the service returns a different type.
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginArchive(ArchiveInfo archInfo, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking; the callback runs when the response
            // arrives, and asyncState can be read back later through the IAsyncResult.AsyncState
            // property.
            return this.BeginInvoke("Archive", new object[] {
                        archInfo}, callback, asyncState);
        }

        public string EndArchive(System.IAsyncResult asyncResult) {
            // Only accepts the IAsyncResult returned by BeginArchive; any transport error or SOAP
            // fault from the call is thrown here instead of at Begin time.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ArchiveEx", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ArchiveResultEx ArchiveEx(ArchiveInfoEx archInfo) {
            // Same pattern as Archive, but the reply is a structured ArchiveResultEx instead of a
            // string, so error information arrives as ErrorCode and ErrorText fields rather than
            // as text.
            object[] results = this.Invoke("ArchiveEx", new object[] {
                        archInfo});
            return ((ArchiveResultEx)(results[0]));
        }

        public System.IAsyncResult BeginArchiveEx(ArchiveInfoEx archInfoEx, System.AsyncCallback callback, object asyncState) {
            // The operation name passed here must stay "ArchiveEx" so that EndArchiveEx
            // deserializes the reply as ArchiveResultEx.
            return this.BeginInvoke("ArchiveEx", new object[] {
                        archInfoEx}, callback, asyncState);
        }

        public ArchiveResultEx EndArchiveEx(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ArchiveResultEx)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/Restore", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Restore(RestoreInfo restInfo) {
            // Sends one RestoreInfo as the wrapped request and returns the single string element
            // of the reply.
            object[] results = this.Invoke("Restore", new object[] {
                        restInfo});
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginRestore(RestoreInfo restInfo, System.AsyncCallback callback, object asyncState) {
            // Pairs with EndRestore, which must receive this IAsyncResult.
            return this.BeginInvoke("Restore", new object[] {
                        restInfo}, callback, asyncState);
        }

        public string EndRestore(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DeleteFromArchive", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteFromArchive(DeleteInfo delInfo) {
            // Sends one DeleteInfo and returns the reply string; like the other string-returning
            // operations, the meaning of that text is left to the caller.
            object[] results = this.Invoke("DeleteFromArchive", new object[] {
                        delInfo});
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginDeleteFromArchive(DeleteInfo delInfo, System.AsyncCallback callback, object asyncState) {
            // Pairs with EndDeleteFromArchive, which must receive this IAsyncResult.
            return this.BeginInvoke("DeleteFromArchive", new object[] {
                        delInfo}, callback, asyncState);
        }

        public string EndDeleteFromArchive(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ResolveUserEx", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MailboxIdentitification ResolveUserEx(string info) {
            // Has no Begin/End pair, so it can only be called synchronously. The single string
            // travels as the request's only child element, and the reply is deserialized into
            // MailboxIdentitification.
            object[] results = this.Invoke("ResolveUserEx", new object[] {
                        info});
            return ((MailboxIdentitification)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ReadServerConfiguration", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReadServerConfiguration() {
            // An empty argument array still produces a wrapped request element, just with no
            // children, because the operation takes no parameters.
            object[] results = this.Invoke("ReadServerConfiguration", new object[0]);
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginReadServerConfiguration(System.AsyncCallback callback, object asyncState) {
            // Pairs with EndReadServerConfiguration; the empty array matches the synchronous form.
            return this.BeginInvoke("ReadServerConfiguration", new object[0], callback, asyncState);
        }

        public string EndReadServerConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/Version", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Version() {
            // Synchronous only, with no parameters; the reply string is returned unchanged.
            object[] results = this.Invoke("Version", new object[0]);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/RestoreEx", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RestoreResultEx RestoreEx(RestoreInfoEx restInfo) {
            // Synchronous only. Sends a RestoreInfoEx and returns RestoreResultEx, whose ErrorCode
            // and ErrorText reach the caller as data because Invoke only throws on transport
            // errors or SOAP faults.
            object[] results = this.Invoke("RestoreEx", new object[] {
                        restInfo});
            return ((RestoreResultEx)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AWFulltextSearch", RequestNamespace = "http://www.lormezo.com/exchangePAMWS/", ResponseNamespace = "http://www.lormezo.com/exchangePAMWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AWFulltextSearch(FulltextSearchInfoEx searchInfoEx) {
            // Synchronous only. The search result comes back as one string, not as typed objects,
            // so any parsing of it happens in the caller.
            object[] results = this.Invoke("AWFulltextSearch", new object[] {
                        searchInfoEx});
            return ((string)(results[0]));
        }
    }

    /// <summary>
    /// Request for AWFulltextSearch; the XmlType namespace makes its elements match the service
    /// schema.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class FulltextSearchInfoEx {

        /// <summary>
        /// Int properties have no companion Specified flag, so XmlSerializer always writes them; an
        /// unset value goes out as 0, not omitted.
        /// </summary>
        private int mBXIDField;

        private string queryField;

        /// <summary>
        /// Travels as a plain integer; this class does not check it, so zero or negative values are
        /// sent as they are.
        /// </summary>
        private int resultCountField;

        private Field[] fieldsField;

        private ExtraParam[] extraParamsField;

        private MailboxToSearch[] additionalMBXIDsField;

        private string additionalSearchParamsField;

        public int MBXID {
            get {
                return this.mBXIDField;
            }
            set {
                this.mBXIDField = value;
            }
        }

        public string Query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
            }
        }

        public int ResultCount {
            get {
                return this.resultCountField;
            }
            set {
                this.resultCountField = value;
            }
        }

        /// <summary>
        /// Serialized as a Fields wrapper element with one Field child per array item, and the
        /// schema marks those children as non-nullable; a null array omits the wrapper entirely.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public Field[] Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtraParam[] ExtraParams {
            get {
                return this.extraParamsField;
            }
            set {
                this.extraParamsField = value;
            }
        }

        /// <summary>
        /// Without an XmlArrayItem attribute, each item is written under the default element name
        /// derived from MailboxToSearch.
        /// </summary>
        public MailboxToSearch[] AdditionalMBXIDs {
            get {
                return this.additionalMBXIDsField;
            }
            set {
                this.additionalMBXIDsField = value;
            }
        }

        public string AdditionalSearchParams {
            get {
                return this.additionalSearchParamsField;
            }
            set {
                this.additionalSearchParamsField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class Field {

        private string valueField;

        /// <summary>
        /// XmlText puts the string directly inside the Field element as its text content, with no
        /// child element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Has no members, so every instance serializes as an empty element; only the count of items in
    /// ExtraParams carries information.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class ExtraParam {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class MailboxToSearch {

        private int mbxIdField;

        /// <summary>
        /// Declared as object[], so each item is written with an xsi:type taken from its runtime
        /// type; items must be of types XmlSerializer can handle as anyType.
        /// </summary>
        private object[] accessiblePathsArrField;

        public int MbxId {
            get {
                return this.mbxIdField;
            }
            set {
                this.mbxIdField = value;
            }
        }

        public object[] AccessiblePathsArr {
            get {
                return this.accessiblePathsArrField;
            }
            set {
                this.accessiblePathsArrField = value;
            }
        }
    }

    /// <summary>
    /// Request for RestoreEx: integer controls plus string identifiers for the item, its folder and
    /// its archived document.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class RestoreInfoEx {

        private int mBXIDField;

        private int actionField;

        private int flagsField;

        /// <summary>
        /// Reference-typed members left null are omitted from the request instead of being sent as
        /// empty elements.
        /// </summary>
        private string eNTRYIDField;

        private string fOLDERIDField;

        private string dOCIDField;

        private int versionField;

        /// <summary>
        /// These switches are ints rather than bools, so the wire carries whatever integer the
        /// caller assigns.
        /// </summary>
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

    /// <summary>
    /// Reply for RestoreEx; the service reports outcome in these two fields rather than through a
    /// SOAP fault.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class RestoreResultEx {

        private int errorCodeField;

        private string errorTextField;

        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }

        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
    }

    /// <summary>
    /// Nested in ArchiveInfoEx.HSMINFO; when that property is null, the whole element is left out
    /// of the request.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class HSMInfoEx {

        private int retentionCategoryIDField;

        public int RetentionCategoryID {
            get {
                return this.retentionCategoryIDField;
            }
            set {
                this.retentionCategoryIDField = value;
            }
        }
    }

    /// <summary>
    /// Nested in ArchiveInfoEx.ExtraInfo, with integer and string slots that travel together as one
    /// child element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class ExtraArchiveInfoEx {

        private int flagsField;

        private int valueField;

        private string stringValueField;

        public int Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }

        public int Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        public string StringValue {
            get {
                return this.stringValueField;
            }
            set {
                this.stringValueField = value;
            }
        }
    }

    /// <summary>
    /// Request for ArchiveEx; the two nested objects are written as child elements, and each is
    /// dropped when it is null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class ArchiveInfoEx {

        private int mBXIDField;

        private int actionField;

        private int flagsField;

        /// <summary>
        /// String identifiers are sent exactly as stored; this class does not validate their
        /// format.
        /// </summary>
        private string parentFolderField;

        private string eNTRYIDField;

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

    /// <summary>
    /// Reply for ArchiveEx: the error fields plus a DOCID string, which is a plain string with no
    /// validation on this side.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.lormezo.com/exchangePAMWS/")]
    [System.SerializableAttribute()]
    public class ArchiveResultEx {

        private int errorCodeField;

        private string errorTextField;

        private string dOCIDField;

        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }

        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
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
    }
}
