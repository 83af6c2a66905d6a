/*
 * Client calls to a SOAP web service for mailboxes, folders and folder items: mailbox sizes and
 * lookup, folder listing and creation, item listings, locking search result documents, message
 * restore and mailbox import. Each operation comes in three shapes: a blocking method that hands
 * its arguments to Invoke and casts the reply, two Async overloads that start the same call
 * through InvokeAsync, and a private handler that turns the finished call into the matching
 * Completed event. Only the blocking method carries the SOAP attribute, and the Async path reaches
 * that metadata through the operation name string, so the string must equal the blocking method's
 * name. Each operation lazily creates one SendOrPostCallback field and reuses it for every later
 * async call on the same proxy instance.
 */
namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    

    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The first string goes out as the SOAPAction header. Literal with Wrapped means the
        /// request body is one element named after the method in RequestNamespace, with each
        /// parameter as a child element in declaration order, and the reply is unwrapped from
        /// ResponseNamespace the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/LockSearchResultDocuments", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult LockSearchResultDocuments(int resultId, bool lockDocs, long[] docSeqIdList) {
            // Invoke blocks until the reply arrives and throws on a SOAP fault or a transport
            // failure. The array is matched to the method's parameters by position, so its order
            // must follow the signature above: resultId, lockDocs, docSeqIdList.
            object[] results = this.Invoke("LockSearchResultDocuments", new object[] {
                        resultId,
                        lockDocs,
                        docSeqIdList});
            // With no out or ref parameters, the reply array holds only the deserialized return
            // value at index 0.
            return ((ExportResult)(results[0]));
        }

        /// <summary>
        /// Passes a null userState, so the UserState in the completed event cannot tell apart
        /// overlapping calls started through this overload.
        /// </summary>
        public void LockSearchResultDocumentsAsync(int resultId, bool lockDocs, long[] docSeqIdList) {
            this.LockSearchResultDocumentsAsync(resultId, lockDocs, docSeqIdList, null);
        }

        /// <summary>
        /// userState is handed back untouched in the completed event, so a caller with several
        /// calls in flight can match each result to its request.
        /// </summary>
        public void LockSearchResultDocumentsAsync(int resultId, bool lockDocs, long[] docSeqIdList, object userState) {
            // The delegate is created on the first async call and kept in the field, so every
            // later call of this operation on this instance posts to the same callback instead of
            // allocating a new one.
            if ((this.LockSearchResultDocumentsOperationCompleted == null)) {
                this.LockSearchResultDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockSearchResultDocumentsOperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the callback is posted through the
            // synchronization context captured at this call, such as a UI thread, carrying the
            // results, any error, the cancel flag and userState.
            this.InvokeAsync("LockSearchResultDocuments", new object[] {
                        resultId,
                        lockDocs,
                        docSeqIdList}, this.LockSearchResultDocumentsOperationCompleted, userState);
        }

        /// <summary>
        /// Runs once per async call, whether it succeeded, failed or was cancelled. Nothing is
        /// thrown here: a failure travels in invokeArgs.Error.
        /// </summary>
        private void OnLockSearchResultDocumentsOperationCompleted(object arg) {
            // With no subscriber the outcome, errors included, is dropped silently, so callers
            // must attach the Completed handler before starting the call.
            if ((this.LockSearchResultDocumentsCompleted != null)) {
                // arg is the completion object that the protocol base builds for the callback
                // registered in InvokeAsync, so it is cast back to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed on with the proxy as sender, so a handler gets
                // the same values the blocking method would have returned, plus Error and
                // Cancelled.
                this.LockSearchResultDocumentsCompleted(this, new LockSearchResultDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Asks for the size data of one mailbox identified by its integer id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindMailboxSize", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpStatMailboxSize FindMailboxSize(int mbxid) {
            // A single int parameter becomes the one child element of the wrapped request.
            object[] results = this.Invoke("FindMailboxSize", new object[] {
                        mbxid});
            // The cast needs the reply to deserialize as ExpStatMailboxSize; a response element of
            // another type makes this line throw InvalidCastException.
            return ((ExpStatMailboxSize)(results[0]));
        }

        public void FindMailboxSizeAsync(int mbxid) {
            this.FindMailboxSizeAsync(mbxid, null);
        }

        /// <summary>
        /// Same lazy callback pattern as the other operations; the field is specific to
        /// FindMailboxSize, so its completions never fire another operation's event.
        /// </summary>
        public void FindMailboxSizeAsync(int mbxid, object userState) {
            if ((this.FindMailboxSizeOperationCompleted == null)) {
                this.FindMailboxSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindMailboxSizeOperationCompleted);
            }
            this.InvokeAsync("FindMailboxSize", new object[] {
                        mbxid}, this.FindMailboxSizeOperationCompleted, userState);
        }

        private void OnFindMailboxSizeOperationCompleted(object arg) {
            if ((this.FindMailboxSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindMailboxSizeCompleted(this, new FindMailboxSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Batch form of FindMailboxSize: every id goes in one request and one reply array comes
        /// back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindMailboxesSize", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpStatMailboxSize[] FindMailboxesSize(int[] mbxids) {
            // The whole int array travels as one wrapped parameter, so a single round trip covers
            // all ids; how the reply order relates to mbxids is set by the service, not checked
            // here.
            object[] results = this.Invoke("FindMailboxesSize", new object[] {
                        mbxids});
            // The reply is cast as a whole array of ExpStatMailboxSize.
            return ((ExpStatMailboxSize[])(results[0]));
        }

        public void FindMailboxesSizeAsync(int[] mbxids) {
            this.FindMailboxesSizeAsync(mbxids, null);
        }

        /// <summary>
        /// mbxids is captured in the parameter array when the call starts; elements of the array
        /// changed by the caller afterwards may still be serialized, so the array should be left
        /// alone until completion.
        /// </summary>
        public void FindMailboxesSizeAsync(int[] mbxids, object userState) {
            if ((this.FindMailboxesSizeOperationCompleted == null)) {
                this.FindMailboxesSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindMailboxesSizeOperationCompleted);
            }
            this.InvokeAsync("FindMailboxesSize", new object[] {
                        mbxids}, this.FindMailboxesSizeOperationCompleted, userState);
        }

        private void OnFindMailboxesSizeOperationCompleted(object arg) {
            if ((this.FindMailboxesSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindMailboxesSizeCompleted(this, new FindMailboxesSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Looks up mailbox details by integer id; FindMailboxByGUID returns the same
        /// ExpMailboxInfo type from a GUID string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetMailboxInfo", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMailboxInfo GetMailboxInfo(int mbxid) {
            // Only mbxid is sent; the whole ExpMailboxInfo object is read back from the reply.
            object[] results = this.Invoke("GetMailboxInfo", new object[] {
                        mbxid});
            return ((ExpMailboxInfo)(results[0]));
        }

        public void GetMailboxInfoAsync(int mbxid) {
            this.GetMailboxInfoAsync(mbxid, null);
        }

        /// <summary>
        /// Completion raises GetMailboxInfoCompleted through the dedicated callback field below.
        /// </summary>
        public void GetMailboxInfoAsync(int mbxid, object userState) {
            if ((this.GetMailboxInfoOperationCompleted == null)) {
                this.GetMailboxInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailboxInfoOperationCompleted);
            }
            this.InvokeAsync("GetMailboxInfo", new object[] {
                        mbxid}, this.GetMailboxInfoOperationCompleted, userState);
        }

        private void OnGetMailboxInfoOperationCompleted(object arg) {
            if ((this.GetMailboxInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMailboxInfoCompleted(this, new GetMailboxInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Lists folders under a parent; parentID and parentPath are sent as given, with no check
        /// here that they agree with each other or with mbxid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetFoldersPub", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMBXFolderInfo[] GetFoldersPub(int mbxid, string parentID, string parentPath) {
            // Three parameters in signature order: mbxid, parentID, parentPath.
            object[] results = this.Invoke("GetFoldersPub", new object[] {
                        mbxid,
                        parentID,
                        parentPath});
            // Each returned ExpMBXFolderInfo is the same type that the item-listing calls below
            // take, so an entry can be passed straight to them.
            return ((ExpMBXFolderInfo[])(results[0]));
        }

        public void GetFoldersPubAsync(int mbxid, string parentID, string parentPath) {
            this.GetFoldersPubAsync(mbxid, parentID, parentPath, null);
        }

        /// <summary>
        /// The three arguments are copied into a new object array for the request, in the same
        /// order as in the blocking call.
        /// </summary>
        public void GetFoldersPubAsync(int mbxid, string parentID, string parentPath, object userState) {
            if ((this.GetFoldersPubOperationCompleted == null)) {
                this.GetFoldersPubOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFoldersPubOperationCompleted);
            }
            this.InvokeAsync("GetFoldersPub", new object[] {
                        mbxid,
                        parentID,
                        parentPath}, this.GetFoldersPubOperationCompleted, userState);
        }

        private void OnGetFoldersPubOperationCompleted(object arg) {
            if ((this.GetFoldersPubCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFoldersPubCompleted(this, new GetFoldersPubCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Looks up a mailbox by its GUID in string form; the string is sent unparsed, so its
        /// format is checked only by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindMailboxByGUID", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMailboxInfo FindMailboxByGUID(string mailboxGUID) {
            // A null mailboxGUID is handed to the serializer as is; nothing here guards against
            // it.
            object[] results = this.Invoke("FindMailboxByGUID", new object[] {
                        mailboxGUID});
            // Yields the same ExpMailboxInfo shape as GetMailboxInfo, so code can treat both
            // lookups alike.
            return ((ExpMailboxInfo)(results[0]));
        }

        public void FindMailboxByGUIDAsync(string mailboxGUID) {
            this.FindMailboxByGUIDAsync(mailboxGUID, null);
        }

        public void FindMailboxByGUIDAsync(string mailboxGUID, object userState) {
            if ((this.FindMailboxByGUIDOperationCompleted == null)) {
                this.FindMailboxByGUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindMailboxByGUIDOperationCompleted);
            }
            this.InvokeAsync("FindMailboxByGUID", new object[] {
                        mailboxGUID}, this.FindMailboxByGUIDOperationCompleted, userState);
        }

        private void OnFindMailboxByGUIDOperationCompleted(object arg) {
            if ((this.FindMailboxByGUIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindMailboxByGUIDCompleted(this, new FindMailboxByGUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes a whole folder description rather than an id; the full ExpMBXFolderInfo object is
        /// serialized into the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetFolderItemsDOCGUIDs", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMBXItemGUID[] GetFolderItemsDOCGUIDs(ExpMBXFolderInfo folderInfo) {
            // folderInfo becomes one child element holding all of its serialized members.
            object[] results = this.Invoke("GetFolderItemsDOCGUIDs", new object[] {
                        folderInfo});
            // The reply is an array of ExpMBXItemGUID entries for that folder.
            return ((ExpMBXItemGUID[])(results[0]));
        }

        public void GetFolderItemsDOCGUIDsAsync(ExpMBXFolderInfo folderInfo) {
            this.GetFolderItemsDOCGUIDsAsync(folderInfo, null);
        }

        public void GetFolderItemsDOCGUIDsAsync(ExpMBXFolderInfo folderInfo, object userState) {
            if ((this.GetFolderItemsDOCGUIDsOperationCompleted == null)) {
                this.GetFolderItemsDOCGUIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFolderItemsDOCGUIDsOperationCompleted);
            }
            this.InvokeAsync("GetFolderItemsDOCGUIDs", new object[] {
                        folderInfo}, this.GetFolderItemsDOCGUIDsOperationCompleted, userState);
        }

        private void OnGetFolderItemsDOCGUIDsOperationCompleted(object arg) {
            if ((this.GetFolderItemsDOCGUIDsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFolderItemsDOCGUIDsCompleted(this, new GetFolderItemsDOCGUIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same shape as GetFolderItemsDOCGUIDs but bound to a separate SOAP action and callback,
        /// so its completions raise GetPubFolderItemsDOCGUIDsCompleted only.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetPubFolderItemsDOCGUIDs", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMBXItemGUID[] GetPubFolderItemsDOCGUIDs(ExpMBXFolderInfo folderInfo) {
            // The operation name must match this method's name for both Invoke and the async path
            // to find the attribute above.
            object[] results = this.Invoke("GetPubFolderItemsDOCGUIDs", new object[] {
                        folderInfo});
            return ((ExpMBXItemGUID[])(results[0]));
        }

        public void GetPubFolderItemsDOCGUIDsAsync(ExpMBXFolderInfo folderInfo) {
            this.GetPubFolderItemsDOCGUIDsAsync(folderInfo, null);
        }

        public void GetPubFolderItemsDOCGUIDsAsync(ExpMBXFolderInfo folderInfo, object userState) {
            if ((this.GetPubFolderItemsDOCGUIDsOperationCompleted == null)) {
                this.GetPubFolderItemsDOCGUIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPubFolderItemsDOCGUIDsOperationCompleted);
            }
            this.InvokeAsync("GetPubFolderItemsDOCGUIDs", new object[] {
                        folderInfo}, this.GetPubFolderItemsDOCGUIDsOperationCompleted, userState);
        }

        private void OnGetPubFolderItemsDOCGUIDsOperationCompleted(object arg) {
            if ((this.GetPubFolderItemsDOCGUIDsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPubFolderItemsDOCGUIDsCompleted(this, new GetPubFolderItemsDOCGUIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Lists folder items in reduced form, filtered by the two flags.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetFolderItemsMinimum", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMBXMinimumItemInfo[] GetFolderItemsMinimum(ExpMBXFolderInfo folderInfo, bool onlyArchived, bool onlyNotArchived) {
            // Both flags are sent as given; nothing here stops both from being true or both false,
            // and how each combination is treated is decided by the service.
            object[] results = this.Invoke("GetFolderItemsMinimum", new object[] {
                        folderInfo,
                        onlyArchived,
                        onlyNotArchived});
            // The reply is cast to an array of ExpMBXMinimumItemInfo.
            return ((ExpMBXMinimumItemInfo[])(results[0]));
        }

        public void GetFolderItemsMinimumAsync(ExpMBXFolderInfo folderInfo, bool onlyArchived, bool onlyNotArchived) {
            this.GetFolderItemsMinimumAsync(folderInfo, onlyArchived, onlyNotArchived, null);
        }

        /// <summary>
        /// The flags are placed in the request array between folderInfo and nothing else, keeping
        /// the order folderInfo, onlyArchived, onlyNotArchived.
        /// </summary>
        public void GetFolderItemsMinimumAsync(ExpMBXFolderInfo folderInfo, bool onlyArchived, bool onlyNotArchived, object userState) {
            if ((this.GetFolderItemsMinimumOperationCompleted == null)) {
                this.GetFolderItemsMinimumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFolderItemsMinimumOperationCompleted);
            }
            this.InvokeAsync("GetFolderItemsMinimum", new object[] {
                        folderInfo,
                        onlyArchived,
                        onlyNotArchived}, this.GetFolderItemsMinimumOperationCompleted, userState);
        }

        private void OnGetFolderItemsMinimumOperationCompleted(object arg) {
            if ((this.GetFolderItemsMinimumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFolderItemsMinimumCompleted(this, new GetFolderItemsMinimumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Mirrors GetFolderItemsMinimum with the same parameters, under its own SOAP action and
        /// completion event.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetFolderPubItemsMinimum", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMBXMinimumItemInfo[] GetFolderPubItemsMinimum(ExpMBXFolderInfo folderInfo, bool onlyArchived, bool onlyNotArchived) {
            // Parameter order must stay folderInfo, onlyArchived, onlyNotArchived to match the
            // signature.
            object[] results = this.Invoke("GetFolderPubItemsMinimum", new object[] {
                        folderInfo,
                        onlyArchived,
                        onlyNotArchived});
            return ((ExpMBXMinimumItemInfo[])(results[0]));
        }

        public void GetFolderPubItemsMinimumAsync(ExpMBXFolderInfo folderInfo, bool onlyArchived, bool onlyNotArchived) {
            this.GetFolderPubItemsMinimumAsync(folderInfo, onlyArchived, onlyNotArchived, null);
        }

        public void GetFolderPubItemsMinimumAsync(ExpMBXFolderInfo folderInfo, bool onlyArchived, bool onlyNotArchived, object userState) {
            if ((this.GetFolderPubItemsMinimumOperationCompleted == null)) {
                this.GetFolderPubItemsMinimumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFolderPubItemsMinimumOperationCompleted);
            }
            this.InvokeAsync("GetFolderPubItemsMinimum", new object[] {
                        folderInfo,
                        onlyArchived,
                        onlyNotArchived}, this.GetFolderPubItemsMinimumOperationCompleted, userState);
        }

        private void OnGetFolderPubItemsMinimumOperationCompleted(object arg) {
            if ((this.GetFolderPubItemsMinimumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFolderPubItemsMinimumCompleted(this, new GetFolderPubItemsMinimumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// restoreStruct is a ref parameter, so it is sent in the request and also read back from
        /// the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/RestoreMessage", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RestoreMessage(ref ExpRestoreStruct restoreStruct) {
            // Only the input value of restoreStruct is sent; the bool result and the updated
            // struct come back together.
            object[] results = this.Invoke("RestoreMessage", new object[] {
                        restoreStruct});
            // Index 1 holds the updated restoreStruct, the first ref or out value after the return
            // value; it replaces the caller's variable before the bool is returned. If Invoke
            // throws, the caller's variable is left as it was.
            restoreStruct = ((ExpRestoreStruct)(results[1]));
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Takes restoreStruct by value: this path never updates the caller's variable, and the
        /// service's returned copy is available only in the completed event's Results array at
        /// index 1.
        /// </summary>
        public void RestoreMessageAsync(ExpRestoreStruct restoreStruct) {
            this.RestoreMessageAsync(restoreStruct, null);
        }

        /// <summary>
        /// The struct is placed in the request array once, as the input half of the ref parameter.
        /// </summary>
        public void RestoreMessageAsync(ExpRestoreStruct restoreStruct, object userState) {
            if ((this.RestoreMessageOperationCompleted == null)) {
                this.RestoreMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestoreMessageOperationCompleted);
            }
            this.InvokeAsync("RestoreMessage", new object[] {
                        restoreStruct}, this.RestoreMessageOperationCompleted, userState);
        }

        private void OnRestoreMessageOperationCompleted(object arg) {
            if ((this.RestoreMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RestoreMessageCompleted(this, new RestoreMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Maps a SID string to an integer mailbox id, which the id-based calls here take as mbxid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetMailboxIdBySID", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMailboxIdBySID(string sid) {
            // The sid string is sent unchanged; no format check happens on the client.
            object[] results = this.Invoke("GetMailboxIdBySID", new object[] {
                        sid});
            // results[0] is unboxed to int, so the reply must carry a value for this cast to
            // succeed.
            return ((int)(results[0]));
        }

        public void GetMailboxIdBySIDAsync(string sid) {
            this.GetMailboxIdBySIDAsync(sid, null);
        }

        public void GetMailboxIdBySIDAsync(string sid, object userState) {
            if ((this.GetMailboxIdBySIDOperationCompleted == null)) {
                this.GetMailboxIdBySIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailboxIdBySIDOperationCompleted);
            }
            this.InvokeAsync("GetMailboxIdBySID", new object[] {
                        sid}, this.GetMailboxIdBySIDOperationCompleted, userState);
        }

        private void OnGetMailboxIdBySIDOperationCompleted(object arg) {
            if ((this.GetMailboxIdBySIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMailboxIdBySIDCompleted(this, new GetMailboxIdBySIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The return attribute marks array items as non-nillable ExpMBXFolder elements, and
        /// errorText is an out parameter read from the same reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetPublicFolders", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExpMBXFolder[] GetPublicFolders(int mbxid, out string errorText) {
            // Only mbxid is sent; errorText is out-only, so it is absent from the request and
            // comes back after the main value.
            object[] results = this.Invoke("GetPublicFolders", new object[] {
                        mbxid});
            // errorText is taken from index 1 and assigned before the return, so the out parameter
            // is set on every normal exit; if Invoke throws, neither it nor the result is
            // produced.
            errorText = ((string)(results[1]));
            return ((ExpMBXFolder[])(results[0]));
        }

        /// <summary>
        /// The async form has no errorText parameter; the text arrives in the completed event's
        /// Results array at index 1.
        /// </summary>
        public void GetPublicFoldersAsync(int mbxid) {
            this.GetPublicFoldersAsync(mbxid, null);
        }

        public void GetPublicFoldersAsync(int mbxid, object userState) {
            if ((this.GetPublicFoldersOperationCompleted == null)) {
                this.GetPublicFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPublicFoldersOperationCompleted);
            }
            this.InvokeAsync("GetPublicFolders", new object[] {
                        mbxid}, this.GetPublicFoldersOperationCompleted, userState);
        }

        private void OnGetPublicFoldersOperationCompleted(object arg) {
            if ((this.GetPublicFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPublicFoldersCompleted(this, new GetPublicFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The incoming folder array carries the same non-nillable item rule as the returned one,
        /// so null entries in mbxfolders are not written as nil elements; errorText is out-only.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetMissingMailboxFolders", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExpMBXFolder[] GetMissingMailboxFolders([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ExpMBXFolder[] mbxfolders, int mbxid, out string errorText) {
            // The folder array goes first, then mbxid, matching the signature; what the returned
            // array holds relative to the input is defined by the service.
            object[] results = this.Invoke("GetMissingMailboxFolders", new object[] {
                        mbxfolders,
                        mbxid});
            // Same layout as GetPublicFolders: index 0 is the folder array, index 1 the error
            // text.
            errorText = ((string)(results[1]));
            return ((ExpMBXFolder[])(results[0]));
        }

        public void GetMissingMailboxFoldersAsync(ExpMBXFolder[] mbxfolders, int mbxid) {
            this.GetMissingMailboxFoldersAsync(mbxfolders, mbxid, null);
        }

        /// <summary>
        /// The async overloads drop errorText; handlers read it from the Results array of
        /// GetMissingMailboxFoldersCompleted.
        /// </summary>
        public void GetMissingMailboxFoldersAsync(ExpMBXFolder[] mbxfolders, int mbxid, object userState) {
            if ((this.GetMissingMailboxFoldersOperationCompleted == null)) {
                this.GetMissingMailboxFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMissingMailboxFoldersOperationCompleted);
            }
            this.InvokeAsync("GetMissingMailboxFolders", new object[] {
                        mbxfolders,
                        mbxid}, this.GetMissingMailboxFoldersOperationCompleted, userState);
        }

        private void OnGetMissingMailboxFoldersOperationCompleted(object arg) {
            if ((this.GetMissingMailboxFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMissingMailboxFoldersCompleted(this, new GetMissingMailboxFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same signature and array rules as GetMissingMailboxFolders, but bound to its own SOAP
        /// action and completion event.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetMissingPublicFolders", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExpMBXFolder[] GetMissingPublicFolders([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ExpMBXFolder[] mbxfolders, int mbxid, out string errorText) {
            // Parameter order mbxfolders then mbxid must match the signature for positional
            // mapping.
            object[] results = this.Invoke("GetMissingPublicFolders", new object[] {
                        mbxfolders,
                        mbxid});
            // The error text and the returned array are read from the same reply, index 1 and
            // index 0.
            errorText = ((string)(results[1]));
            return ((ExpMBXFolder[])(results[0]));
        }

        public void GetMissingPublicFoldersAsync(ExpMBXFolder[] mbxfolders, int mbxid) {
            this.GetMissingPublicFoldersAsync(mbxfolders, mbxid, null);
        }

        public void GetMissingPublicFoldersAsync(ExpMBXFolder[] mbxfolders, int mbxid, object userState) {
            if ((this.GetMissingPublicFoldersOperationCompleted == null)) {
                this.GetMissingPublicFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMissingPublicFoldersOperationCompleted);
            }
            this.InvokeAsync("GetMissingPublicFolders", new object[] {
                        mbxfolders,
                        mbxid}, this.GetMissingPublicFoldersOperationCompleted, userState);
        }

        private void OnGetMissingPublicFoldersOperationCompleted(object arg) {
            if ((this.GetMissingPublicFoldersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMissingPublicFoldersCompleted(this, new GetMissingPublicFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Creates a folder under parentID; isPublic is sent as a flag alongside mbxid. The string
        /// result and errorText both come from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/CreateNewFolder", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateNewFolder(int mbxid, string folderName, string parentID, bool isPublic, out string errorText) {
            // Four parameters in signature order: mbxid, folderName, parentID, isPublic.
            // errorText, being out-only, is not sent.
            object[] results = this.Invoke("CreateNewFolder", new object[] {
                        mbxid,
                        folderName,
                        parentID,
                        isPublic});
            // errorText is assigned from index 1 before the string result is returned.
            errorText = ((string)(results[1]));
            return ((string)(results[0]));
        }

        /// <summary>
        /// No errorText parameter on the async path; it comes back at index 1 of the completed
        /// event's Results.
        /// </summary>
        public void CreateNewFolderAsync(int mbxid, string folderName, string parentID, bool isPublic) {
            this.CreateNewFolderAsync(mbxid, folderName, parentID, isPublic, null);
        }

        public void CreateNewFolderAsync(int mbxid, string folderName, string parentID, bool isPublic, object userState) {
            if ((this.CreateNewFolderOperationCompleted == null)) {
                this.CreateNewFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateNewFolderOperationCompleted);
            }
            this.InvokeAsync("CreateNewFolder", new object[] {
                        mbxid,
                        folderName,
                        parentID,
                        isPublic}, this.CreateNewFolderOperationCompleted, userState);
        }

        private void OnCreateNewFolderOperationCompleted(object arg) {
            if ((this.CreateNewFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateNewFolderCompleted(this, new CreateNewFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Imports a mailbox given a path string and returns an int; adMBXpath is sent unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ImportMailbox", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ImportMailbox(string adMBXpath, out string errorText) {
            // One input parameter; the out errorText is not part of the request.
            object[] results = this.Invoke("ImportMailbox", new object[] {
                        adMBXpath});
            // The int result is unboxed from index 0 after errorText is read from index 1.
            errorText = ((string)(results[1]));
            return ((int)(results[0]));
        }

        public void ImportMailboxAsync(string adMBXpath) {
            this.ImportMailboxAsync(adMBXpath, null);
        }

        /// <summary>
        /// Completion raises ImportMailboxCompleted, the last of the per-operation events in this
        /// part of the proxy.
        /// </summary>
        public void ImportMailboxAsync(string adMBXpath, object userState) {
            if ((this.ImportMailboxOperationCompleted == null)) {
                this.ImportMailboxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportMailboxOperationCompleted);
            }
            this.InvokeAsync("ImportMailbox", new object[] {
                        adMBXpath}, this.ImportMailboxOperationCompleted, userState);
        }

        private void OnImportMailboxOperationCompleted(object arg) {
            if ((this.ImportMailboxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportMailboxCompleted(this, new ImportMailboxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
