#pragma warning disable 1591

namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    
    
    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The action URI and both namespaces must match the service contract exactly. info is the
        /// only request element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ResolveUserEx", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MailboxIdentitification ResolveUserEx(string info) {
            object[] results = this.Invoke("ResolveUserEx", new object[] {
                        info});
            // The return value is at index 0. The cast gives null when the reply holds no element.
            return ((MailboxIdentitification)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ArchiveEx", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ArchiveResultEx ArchiveEx(ArchiveInfoEx archInfo) {
            object[] results = this.Invoke("ArchiveEx", new object[] {
                        archInfo});
            return ((ArchiveResultEx)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/Restore", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Restore(RestoreInfo restInfo) {
            object[] results = this.Invoke("Restore", new object[] {
                        restInfo});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This takes ExpRestoreStruct, not the RestoreInfo that Restore takes, though both return
        /// a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/RestoreAW", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RestoreAW(ExpRestoreStruct restInfo) {
            object[] results = this.Invoke("RestoreAW", new object[] {
                        restInfo});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DeleteFromArchive", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteFromArchive(DeleteInfo delInfo) {
            object[] results = this.Invoke("DeleteFromArchive", new object[] {
                        delInfo});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AWFulltextSearch", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AWFulltextSearch(FulltextSearchInfoEx searchInfoEx) {
            object[] results = this.Invoke("AWFulltextSearch", new object[] {
                        searchInfoEx});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// docId is a string here, while AddDocTag and CopyDocTags take document ids as long.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/CopyMailToDraft", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CopyMailToDraft(string docId, string mailbox) {
            object[] results = this.Invoke("CopyMailToDraft", new object[] {
                        docId,
                        mailbox});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ReadServerConfiguration", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReadServerConfiguration() {
            // An empty array, not null, stands for an operation with no parameters.
            object[] results = this.Invoke("ReadServerConfiguration", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This returns an int, not a bool, so callers compare against the values the service
        /// sends.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/HasSelectRetentionRight", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int HasSelectRetentionRight(int mbxId) {
            object[] results = this.Invoke("HasSelectRetentionRight", new object[] {
                        mbxId});
            // This is an unboxing cast, so the boxed value must be exactly an int, as this
            // method's return type declares.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// settingName is passed through unchecked. What the returned string holds is decided by
        /// the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetAddinSettingForMailboxUser", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAddinSettingForMailboxUser(int mbxId, string settingName) {
            object[] results = this.Invoke("GetAddinSettingForMailboxUser", new object[] {
                        mbxId,
                        settingName});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// isGroup goes before email, and both the order and the names form the request elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDefaultRetentionEx", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDefaultRetentionEx(bool isGroup, string email) {
            object[] results = this.Invoke("GetDefaultRetentionEx", new object[] {
                        isGroup,
                        email});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDefaultRetentionCategoryIdFromRegistry", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDefaultRetentionCategoryIdFromRegistry() {
            object[] results = this.Invoke("GetDefaultRetentionCategoryIdFromRegistry", new object[0]);
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetAllLocationServers", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAllLocationServers() {
            object[] results = this.Invoke("GetAllLocationServers", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetLocationServers", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLocationServers(int locationid) {
            object[] results = this.Invoke("GetLocationServers", new object[] {
                        locationid});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetMailboxFolders", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMBXFolderInfo[] GetMailboxFolders(int mbxId) {
            object[] results = this.Invoke("GetMailboxFolders", new object[] {
                        mbxId});
            // The array may be empty, or null when the reply holds no list element.
            return ((ExpMBXFolderInfo[])(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            // A null or empty URL returns false before any parsing.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed URL throws UriFormatException here rather than returning
            // false.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// CopyDocTagsAsync, which creates the callback for this method, is in the other part of
        /// this partial class.
        /// </summary>
        private void OnCopyDocTagsOperationCompleted(object arg) {
            if ((this.CopyDocTagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyDocTagsCompleted(this, new CopyDocTagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
