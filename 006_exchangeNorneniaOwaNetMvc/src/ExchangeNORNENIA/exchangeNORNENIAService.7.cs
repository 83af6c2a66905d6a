#pragma warning disable 1591

namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    
    
    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ResolveUserEx", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MailboxIdentitification ResolveUserEx(string info) {
            object[] results = this.Invoke("ResolveUserEx", new object[] {
                        info});
            return ((MailboxIdentitification)(results[0]));
        }
        
        public void ResolveUserExAsync(string info) {
            this.ResolveUserExAsync(info, null);
        }
        
        public void ResolveUserExAsync(string info, object userState) {
            if ((this.ResolveUserExOperationCompleted == null)) {
                this.ResolveUserExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResolveUserExOperationCompleted);
            }
            this.InvokeAsync("ResolveUserEx", new object[] {
                        info}, this.ResolveUserExOperationCompleted, userState);
        }
        
        private void OnResolveUserExOperationCompleted(object arg) {
            if ((this.ResolveUserExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResolveUserExCompleted(this, new ResolveUserExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ArchiveEx", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ArchiveResultEx ArchiveEx(ArchiveInfoEx archInfo) {
            object[] results = this.Invoke("ArchiveEx", new object[] {
                        archInfo});
            return ((ArchiveResultEx)(results[0]));
        }
        
        public void ArchiveExAsync(ArchiveInfoEx archInfo) {
            this.ArchiveExAsync(archInfo, null);
        }
        
        public void ArchiveExAsync(ArchiveInfoEx archInfo, object userState) {
            if ((this.ArchiveExOperationCompleted == null)) {
                this.ArchiveExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnArchiveExOperationCompleted);
            }
            this.InvokeAsync("ArchiveEx", new object[] {
                        archInfo}, this.ArchiveExOperationCompleted, userState);
        }
        
        private void OnArchiveExOperationCompleted(object arg) {
            if ((this.ArchiveExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ArchiveExCompleted(this, new ArchiveExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/Restore", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Restore(RestoreInfo restInfo) {
            object[] results = this.Invoke("Restore", new object[] {
                        restInfo});
            return ((string)(results[0]));
        }
        
        public void RestoreAsync(RestoreInfo restInfo) {
            this.RestoreAsync(restInfo, null);
        }
        
        public void RestoreAsync(RestoreInfo restInfo, object userState) {
            if ((this.RestoreOperationCompleted == null)) {
                this.RestoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestoreOperationCompleted);
            }
            this.InvokeAsync("Restore", new object[] {
                        restInfo}, this.RestoreOperationCompleted, userState);
        }
        
        private void OnRestoreOperationCompleted(object arg) {
            if ((this.RestoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RestoreCompleted(this, new RestoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/RestoreAW", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RestoreAW(ExpRestoreStruct restInfo) {
            object[] results = this.Invoke("RestoreAW", new object[] {
                        restInfo});
            return ((string)(results[0]));
        }
        
        public void RestoreAWAsync(ExpRestoreStruct restInfo) {
            this.RestoreAWAsync(restInfo, null);
        }
        
        public void RestoreAWAsync(ExpRestoreStruct restInfo, object userState) {
            if ((this.RestoreAWOperationCompleted == null)) {
                this.RestoreAWOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestoreAWOperationCompleted);
            }
            this.InvokeAsync("RestoreAW", new object[] {
                        restInfo}, this.RestoreAWOperationCompleted, userState);
        }
        
        private void OnRestoreAWOperationCompleted(object arg) {
            if ((this.RestoreAWCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RestoreAWCompleted(this, new RestoreAWCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DeleteFromArchive", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteFromArchive(DeleteInfo delInfo) {
            object[] results = this.Invoke("DeleteFromArchive", new object[] {
                        delInfo});
            return ((string)(results[0]));
        }
        
        public void DeleteFromArchiveAsync(DeleteInfo delInfo) {
            this.DeleteFromArchiveAsync(delInfo, null);
        }
        
        public void DeleteFromArchiveAsync(DeleteInfo delInfo, object userState) {
            if ((this.DeleteFromArchiveOperationCompleted == null)) {
                this.DeleteFromArchiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFromArchiveOperationCompleted);
            }
            this.InvokeAsync("DeleteFromArchive", new object[] {
                        delInfo}, this.DeleteFromArchiveOperationCompleted, userState);
        }
        
        private void OnDeleteFromArchiveOperationCompleted(object arg) {
            if ((this.DeleteFromArchiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFromArchiveCompleted(this, new DeleteFromArchiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AWFulltextSearch", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AWFulltextSearch(FulltextSearchInfoEx searchInfoEx) {
            object[] results = this.Invoke("AWFulltextSearch", new object[] {
                        searchInfoEx});
            return ((string)(results[0]));
        }
        
        public void AWFulltextSearchAsync(FulltextSearchInfoEx searchInfoEx) {
            this.AWFulltextSearchAsync(searchInfoEx, null);
        }
        
        public void AWFulltextSearchAsync(FulltextSearchInfoEx searchInfoEx, object userState) {
            if ((this.AWFulltextSearchOperationCompleted == null)) {
                this.AWFulltextSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAWFulltextSearchOperationCompleted);
            }
            this.InvokeAsync("AWFulltextSearch", new object[] {
                        searchInfoEx}, this.AWFulltextSearchOperationCompleted, userState);
        }
        
        private void OnAWFulltextSearchOperationCompleted(object arg) {
            if ((this.AWFulltextSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AWFulltextSearchCompleted(this, new AWFulltextSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/CopyMailToDraft", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CopyMailToDraft(string docId, string mailbox) {
            object[] results = this.Invoke("CopyMailToDraft", new object[] {
                        docId,
                        mailbox});
            return ((string)(results[0]));
        }
        
        public void CopyMailToDraftAsync(string docId, string mailbox) {
            this.CopyMailToDraftAsync(docId, mailbox, null);
        }
        
        public void CopyMailToDraftAsync(string docId, string mailbox, object userState) {
            if ((this.CopyMailToDraftOperationCompleted == null)) {
                this.CopyMailToDraftOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyMailToDraftOperationCompleted);
            }
            this.InvokeAsync("CopyMailToDraft", new object[] {
                        docId,
                        mailbox}, this.CopyMailToDraftOperationCompleted, userState);
        }
        
        private void OnCopyMailToDraftOperationCompleted(object arg) {
            if ((this.CopyMailToDraftCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyMailToDraftCompleted(this, new CopyMailToDraftCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ReadServerConfiguration", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReadServerConfiguration() {
            object[] results = this.Invoke("ReadServerConfiguration", new object[0]);
            return ((string)(results[0]));
        }
        
        public void ReadServerConfigurationAsync() {
            this.ReadServerConfigurationAsync(null);
        }
        
        public void ReadServerConfigurationAsync(object userState) {
            if ((this.ReadServerConfigurationOperationCompleted == null)) {
                this.ReadServerConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadServerConfigurationOperationCompleted);
            }
            this.InvokeAsync("ReadServerConfiguration", new object[0], this.ReadServerConfigurationOperationCompleted, userState);
        }
        
        private void OnReadServerConfigurationOperationCompleted(object arg) {
            if ((this.ReadServerConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadServerConfigurationCompleted(this, new ReadServerConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/HasSelectRetentionRight", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int HasSelectRetentionRight(int mbxId) {
            object[] results = this.Invoke("HasSelectRetentionRight", new object[] {
                        mbxId});
            return ((int)(results[0]));
        }
        
        public void HasSelectRetentionRightAsync(int mbxId) {
            this.HasSelectRetentionRightAsync(mbxId, null);
        }
        
        public void HasSelectRetentionRightAsync(int mbxId, object userState) {
            if ((this.HasSelectRetentionRightOperationCompleted == null)) {
                this.HasSelectRetentionRightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHasSelectRetentionRightOperationCompleted);
            }
            this.InvokeAsync("HasSelectRetentionRight", new object[] {
                        mbxId}, this.HasSelectRetentionRightOperationCompleted, userState);
        }
        
        private void OnHasSelectRetentionRightOperationCompleted(object arg) {
            if ((this.HasSelectRetentionRightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HasSelectRetentionRightCompleted(this, new HasSelectRetentionRightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetAddinSettingForMailboxUser", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAddinSettingForMailboxUser(int mbxId, string settingName) {
            object[] results = this.Invoke("GetAddinSettingForMailboxUser", new object[] {
                        mbxId,
                        settingName});
            return ((string)(results[0]));
        }
        
        public void GetAddinSettingForMailboxUserAsync(int mbxId, string settingName) {
            this.GetAddinSettingForMailboxUserAsync(mbxId, settingName, null);
        }
        
        public void GetAddinSettingForMailboxUserAsync(int mbxId, string settingName, object userState) {
            if ((this.GetAddinSettingForMailboxUserOperationCompleted == null)) {
                this.GetAddinSettingForMailboxUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAddinSettingForMailboxUserOperationCompleted);
            }
            this.InvokeAsync("GetAddinSettingForMailboxUser", new object[] {
                        mbxId,
                        settingName}, this.GetAddinSettingForMailboxUserOperationCompleted, userState);
        }
        
        private void OnGetAddinSettingForMailboxUserOperationCompleted(object arg) {
            if ((this.GetAddinSettingForMailboxUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAddinSettingForMailboxUserCompleted(this, new GetAddinSettingForMailboxUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDefaultRetentionEx", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDefaultRetentionEx(bool isGroup, string email) {
            object[] results = this.Invoke("GetDefaultRetentionEx", new object[] {
                        isGroup,
                        email});
            return ((int)(results[0]));
        }
        
        public void GetDefaultRetentionExAsync(bool isGroup, string email) {
            this.GetDefaultRetentionExAsync(isGroup, email, null);
        }
        
        public void GetDefaultRetentionExAsync(bool isGroup, string email, object userState) {
            if ((this.GetDefaultRetentionExOperationCompleted == null)) {
                this.GetDefaultRetentionExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDefaultRetentionExOperationCompleted);
            }
            this.InvokeAsync("GetDefaultRetentionEx", new object[] {
                        isGroup,
                        email}, this.GetDefaultRetentionExOperationCompleted, userState);
        }
        
        private void OnGetDefaultRetentionExOperationCompleted(object arg) {
            if ((this.GetDefaultRetentionExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDefaultRetentionExCompleted(this, new GetDefaultRetentionExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDefaultRetentionCategoryIdFromRegistry", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDefaultRetentionCategoryIdFromRegistry() {
            object[] results = this.Invoke("GetDefaultRetentionCategoryIdFromRegistry", new object[0]);
            return ((int)(results[0]));
        }
        
        public void GetDefaultRetentionCategoryIdFromRegistryAsync() {
            this.GetDefaultRetentionCategoryIdFromRegistryAsync(null);
        }
        
        public void GetDefaultRetentionCategoryIdFromRegistryAsync(object userState) {
            if ((this.GetDefaultRetentionCategoryIdFromRegistryOperationCompleted == null)) {
                this.GetDefaultRetentionCategoryIdFromRegistryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDefaultRetentionCategoryIdFromRegistryOperationCompleted);
            }
            this.InvokeAsync("GetDefaultRetentionCategoryIdFromRegistry", new object[0], this.GetDefaultRetentionCategoryIdFromRegistryOperationCompleted, userState);
        }
        
        private void OnGetDefaultRetentionCategoryIdFromRegistryOperationCompleted(object arg) {
            if ((this.GetDefaultRetentionCategoryIdFromRegistryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDefaultRetentionCategoryIdFromRegistryCompleted(this, new GetDefaultRetentionCategoryIdFromRegistryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetAllLocationServers", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAllLocationServers() {
            object[] results = this.Invoke("GetAllLocationServers", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetAllLocationServersAsync() {
            this.GetAllLocationServersAsync(null);
        }
        
        public void GetAllLocationServersAsync(object userState) {
            if ((this.GetAllLocationServersOperationCompleted == null)) {
                this.GetAllLocationServersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllLocationServersOperationCompleted);
            }
            this.InvokeAsync("GetAllLocationServers", new object[0], this.GetAllLocationServersOperationCompleted, userState);
        }
        
        private void OnGetAllLocationServersOperationCompleted(object arg) {
            if ((this.GetAllLocationServersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllLocationServersCompleted(this, new GetAllLocationServersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetLocationServers", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLocationServers(int locationid) {
            object[] results = this.Invoke("GetLocationServers", new object[] {
                        locationid});
            return ((string)(results[0]));
        }
        
        public void GetLocationServersAsync(int locationid) {
            this.GetLocationServersAsync(locationid, null);
        }
        
        public void GetLocationServersAsync(int locationid, object userState) {
            if ((this.GetLocationServersOperationCompleted == null)) {
                this.GetLocationServersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocationServersOperationCompleted);
            }
            this.InvokeAsync("GetLocationServers", new object[] {
                        locationid}, this.GetLocationServersOperationCompleted, userState);
        }
        
        private void OnGetLocationServersOperationCompleted(object arg) {
            if ((this.GetLocationServersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocationServersCompleted(this, new GetLocationServersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetMailboxFolders", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMBXFolderInfo[] GetMailboxFolders(int mbxId) {
            object[] results = this.Invoke("GetMailboxFolders", new object[] {
                        mbxId});
            return ((ExpMBXFolderInfo[])(results[0]));
        }
        
        public void GetMailboxFoldersAsync(int mbxId) {
            this.GetMailboxFoldersAsync(mbxId, null);
        }
        
        public void GetMailboxFoldersAsync(int mbxId, object userState) {
            if ((this.GetMailboxFoldersOperationCompleted == null)) {
                this.GetMailboxFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailboxFoldersOperationCompleted);
            }
            this.InvokeAsync("GetMailboxFolders", new object[] {
                        mbxId}, this.GetMailboxFoldersOperationCompleted, userState);
        }
        
        private void OnGetMailboxFoldersOperationCompleted(object arg) {
            if ((this.GetMailboxFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMailboxFoldersCompleted(this, new GetMailboxFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
        private void OnCopyDocTagsOperationCompleted(object arg) {
            if ((this.CopyDocTagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyDocTagsCompleted(this, new CopyDocTagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
