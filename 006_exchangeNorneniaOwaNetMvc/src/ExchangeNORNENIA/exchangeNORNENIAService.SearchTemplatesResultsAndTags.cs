#pragma warning disable 1591

namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event is a delegate field that stays null until a handler is added with +=, which
        /// is the same null state the completion handlers below test before raising their own
        /// events.
        /// </summary>
        public event RestoreLostMailboxFoldersCompletedEventHandler RestoreLostMailboxFoldersCompleted;
        
        public event RestoreLostPublicFoldersCompletedEventHandler RestoreLostPublicFoldersCompleted;
        
        public event GetMailboxFoldersCompletedEventHandler GetMailboxFoldersCompleted;
        
        public event GetMailboxFoldersExCompletedEventHandler GetMailboxFoldersExCompleted;
        
        public event GetArchivedFolderItemsCompletedEventHandler GetArchivedFolderItemsCompleted;
        
        public event GetRetentionDatesCompletedEventHandler GetRetentionDatesCompleted;
        
        public event FindMailboxToDocumentCompletedEventHandler FindMailboxToDocumentCompleted;
        
        public event GetArchivedFolderItemsAWCompletedEventHandler GetArchivedFolderItemsAWCompleted;
        
        public event GetArchivedFolderItemsAWdtCompletedEventHandler GetArchivedFolderItemsAWdtCompleted;
        
        public event GetArchivedFolderItemsAWdtCountCompletedEventHandler GetArchivedFolderItemsAWdtCountCompleted;
        
        public event GetArchiveStatisticsCompletedEventHandler GetArchiveStatisticsCompleted;
        
        public event GetAllDeletedFolderItemsCompletedEventHandler GetAllDeletedFolderItemsCompleted;
        
        public event GetDeletedMailboxItemsCompletedEventHandler GetDeletedMailboxItemsCompleted;
        
        public event GetDeletedMailboxItemsdtCompletedEventHandler GetDeletedMailboxItemsdtCompleted;
        
        public event FindO365UserFromDBCompletedEventHandler FindO365UserFromDBCompleted;
        
        public event FindO365UserBySIDFromDBCompletedEventHandler FindO365UserBySIDFromDBCompleted;
        
        public event GetArchivedFolderItemsExCompletedEventHandler GetArchivedFolderItemsExCompleted;
        
        public event RecoverDocumentCompletedEventHandler RecoverDocumentCompleted;
        
        public event DeleteArchivedMessageCompletedEventHandler DeleteArchivedMessageCompleted;
        
        public event GetSearchTemplatesAndResultsCompletedEventHandler GetSearchTemplatesAndResultsCompleted;
        
        public event IsAccessAllowedCompletedEventHandler IsAccessAllowedCompleted;
        
        /// <summary>
        /// The attribute supplies the SOAPAction and the request and response namespaces. Literal
        /// use with Wrapped style makes the body one element named after the method, holding one
        /// child per parameter in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/ManageLegalHold", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult ManageLegalHold(int lockstatus, long[] docSeqIdsList) {
            // Invoke blocks until the reply arrives. A SOAP fault surfaces as a SoapException and
            // an HTTP failure as a WebException, so neither reaches the cast below. For example,
            // ManageLegalHold(1, new long[] { 10, 20 }) sends lockstatus 1 first and then the two
            // ids.
            object[] results = this.Invoke("ManageLegalHold", new object[] {
                        lockstatus,
                        docSeqIdsList});
            // Element 0 holds the deserialized return value; out or ref parameters would follow
            // it, and this method has none.
            return ((ExportResult)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so the completion event reports a null UserState and the
        /// caller cannot tell overlapping calls apart by that value.
        /// </summary>
        public void ManageLegalHoldAsync(int lockstatus, long[] docSeqIdsList) {
            this.ManageLegalHoldAsync(lockstatus, docSeqIdsList, null);
        }
        
        public void ManageLegalHoldAsync(int lockstatus, long[] docSeqIdsList, object userState) {
            // The callback delegate is built on the first asynchronous call and kept in the field,
            // so later calls reuse one delegate instead of allocating a new one each time.
            if ((this.ManageLegalHoldOperationCompleted == null)) {
                this.ManageLegalHoldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnManageLegalHoldOperationCompleted);
            }
            // InvokeAsync returns at once. When the request ends, the base class posts the cached
            // callback through the synchronization context that was current at this call, so on a
            // thread that has one, the handler runs in that context.
            this.InvokeAsync("ManageLegalHold", new object[] {
                        lockstatus,
                        docSeqIdsList}, this.ManageLegalHoldOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called once per asynchronous ManageLegalHold request, whether it succeeded, failed or
        /// was cancelled; arg is the InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void OnManageLegalHoldOperationCompleted(object arg) {
            // With no subscriber attached, the result and any error are dropped without notice, so
            // a caller that needs failures must subscribe before starting the call.
            if ((this.ManageLegalHoldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args
                // unchanged; a failure arrives in Error instead of being thrown on this thread.
                this.ManageLegalHoldCompleted(this, new ManageLegalHoldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a list of ids and gets back an array. Because this is an array type, a null in
        /// results[0] passes through the cast as null, so callers should test for null before
        /// reading it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDocsInfo", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportDocumentInfo[] GetDocsInfo(long[] docSeqIdList) {
            object[] results = this.Invoke("GetDocsInfo", new object[] {
                        docSeqIdList});
            // The cast only retypes the reference and throws InvalidCastException if the
            // deserialized object is not an ExportDocumentInfo array.
            return ((ExportDocumentInfo[])(results[0]));
        }
        
        public void GetDocsInfoAsync(long[] docSeqIdList) {
            // Same as the overload below with a null userState.
            this.GetDocsInfoAsync(docSeqIdList, null);
        }
        
        public void GetDocsInfoAsync(long[] docSeqIdList, object userState) {
            // Same lazy setup as for ManageLegalHold; the delegate wraps
            // OnGetDocsInfoOperationCompleted, which maps the base-class args to
            // GetDocsInfoCompletedEventArgs.
            if ((this.GetDocsInfoOperationCompleted == null)) {
                this.GetDocsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocsInfoOperationCompleted);
            }
            // The argument array must match the one built by the blocking GetDocsInfo, since both
            // run through the same method metadata.
            this.InvokeAsync("GetDocsInfo", new object[] {
                        docSeqIdList}, this.GetDocsInfoOperationCompleted, userState);
        }
        
        private void OnGetDocsInfoOperationCompleted(object arg) {
            // Without a GetDocsInfoCompleted subscriber, the returned array is discarded.
            if ((this.GetDocsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocsInfoCompleted(this, new GetDocsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SearchTemplateInfo object is serialized by XmlSerializer according to its own type,
        /// and only the resulting XML is sent; the reply carries an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/InsertSearchTemplate", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertSearchTemplate(SearchTemplateInfo scInfo) {
            object[] results = this.Invoke("InsertSearchTemplate", new object[] {
                        scInfo});
            // Casting to int unboxes, so a null in results[0] throws NullReferenceException
            // instead of yielding 0.
            return ((int)(results[0]));
        }
        
        public void InsertSearchTemplateAsync(SearchTemplateInfo scInfo) {
            // Same as the overload below with a null userState.
            this.InsertSearchTemplateAsync(scInfo, null);
        }
        
        public void InsertSearchTemplateAsync(SearchTemplateInfo scInfo, object userState) {
            // Created once per client instance and reused by every later InsertSearchTemplateAsync
            // call.
            if ((this.InsertSearchTemplateOperationCompleted == null)) {
                this.InsertSearchTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertSearchTemplateOperationCompleted);
            }
            // Uses the same operation name string as the blocking InsertSearchTemplate; renaming
            // that method without changing both strings breaks the lookup of its SOAP metadata.
            this.InvokeAsync("InsertSearchTemplate", new object[] {
                        scInfo}, this.InsertSearchTemplateOperationCompleted, userState);
        }
        
        private void OnInsertSearchTemplateOperationCompleted(object arg) {
            // The int result reaches the subscriber only through
            // InsertSearchTemplateCompletedEventArgs, built from invokeArgs.Results.
            if ((this.InsertSearchTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertSearchTemplateCompleted(this, new InsertSearchTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same SearchTemplateInfo type as InsertSearchTemplate but returns a bool
        /// instead of an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/UpdateSearchTemplate", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateSearchTemplate(SearchTemplateInfo scInfo) {
            object[] results = this.Invoke("UpdateSearchTemplate", new object[] {
                        scInfo});
            // The bool is unboxed from the object array, and a null there would throw rather than
            // read as false.
            return ((bool)(results[0]));
        }
        
        public void UpdateSearchTemplateAsync(SearchTemplateInfo scInfo) {
            // Same as the overload below with a null userState.
            this.UpdateSearchTemplateAsync(scInfo, null);
        }
        
        public void UpdateSearchTemplateAsync(SearchTemplateInfo scInfo, object userState) {
            // The delegate targets OnUpdateSearchTemplateOperationCompleted and is reused after
            // the first call.
            if ((this.UpdateSearchTemplateOperationCompleted == null)) {
                this.UpdateSearchTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSearchTemplateOperationCompleted);
            }
            // The userState object given here is handed back unchanged as UserState in the
            // completion event.
            this.InvokeAsync("UpdateSearchTemplate", new object[] {
                        scInfo}, this.UpdateSearchTemplateOperationCompleted, userState);
        }
        
        private void OnUpdateSearchTemplateOperationCompleted(object arg) {
            // A failed update shows up in the event args' Error and Cancelled values and is not
            // thrown here; with no handler it is lost.
            if ((this.UpdateSearchTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSearchTemplateCompleted(this, new UpdateSearchTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only the int id crosses the wire, wrapped in an element named after the method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DeleteSearchTemplate", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSearchTemplate(int scId) {
            // The int is boxed into the argument array; its position must match the single
            // parameter of DeleteSearchTemplate.
            object[] results = this.Invoke("DeleteSearchTemplate", new object[] {
                        scId});
            // Unboxing to bool requires a value in results[0].
            return ((bool)(results[0]));
        }
        
        public void DeleteSearchTemplateAsync(int scId) {
            // Same as the overload below with a null userState.
            this.DeleteSearchTemplateAsync(scId, null);
        }
        
        public void DeleteSearchTemplateAsync(int scId, object userState) {
            // Lazily creates the callback for OnDeleteSearchTemplateOperationCompleted on the
            // first asynchronous call.
            if ((this.DeleteSearchTemplateOperationCompleted == null)) {
                this.DeleteSearchTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSearchTemplateOperationCompleted);
            }
            this.InvokeAsync("DeleteSearchTemplate", new object[] {
                        scId}, this.DeleteSearchTemplateOperationCompleted, userState);
        }
        
        private void OnDeleteSearchTemplateOperationCompleted(object arg) {
            // The boolean reply is reported only through DeleteSearchTemplateCompleted; with no
            // subscriber it is ignored.
            if ((this.DeleteSearchTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSearchTemplateCompleted(this, new DeleteSearchTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same pattern as DeleteSearchTemplate, but sends srId under the DeleteSearchResult
        /// operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DeleteSearchResult", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSearchResult(int srId) {
            object[] results = this.Invoke("DeleteSearchResult", new object[] {
                        srId});
            // The reply is unboxed to bool, so results[0] must hold a value.
            return ((bool)(results[0]));
        }
        
        public void DeleteSearchResultAsync(int srId) {
            // Same as the overload below with a null userState.
            this.DeleteSearchResultAsync(srId, null);
        }
        
        public void DeleteSearchResultAsync(int srId, object userState) {
            // Builds the OnDeleteSearchResultOperationCompleted callback once and reuses it.
            if ((this.DeleteSearchResultOperationCompleted == null)) {
                this.DeleteSearchResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSearchResultOperationCompleted);
            }
            this.InvokeAsync("DeleteSearchResult", new object[] {
                        srId}, this.DeleteSearchResultOperationCompleted, userState);
        }
        
        private void OnDeleteSearchResultOperationCompleted(object arg) {
            // The reply is passed on through DeleteSearchResultCompleted when a subscriber is
            // attached.
            if ((this.DeleteSearchResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSearchResultCompleted(this, new DeleteSearchResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Serializes a SearchResultInfo and reads back an int, in the same way as
        /// InsertSearchTemplate does for templates.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/InsertSearchResult", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertSearchResult(SearchResultInfo srInfo) {
            object[] results = this.Invoke("InsertSearchResult", new object[] {
                        srInfo});
            // Unboxing to int means a null in results[0] throws instead of producing a default.
            return ((int)(results[0]));
        }
        
        public void InsertSearchResultAsync(SearchResultInfo srInfo) {
            // Same as the overload below with a null userState.
            this.InsertSearchResultAsync(srInfo, null);
        }
        
        public void InsertSearchResultAsync(SearchResultInfo srInfo, object userState) {
            // The delegate is created once and then reused for every InsertSearchResultAsync call
            // on this instance.
            if ((this.InsertSearchResultOperationCompleted == null)) {
                this.InsertSearchResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertSearchResultOperationCompleted);
            }
            this.InvokeAsync("InsertSearchResult", new object[] {
                        srInfo}, this.InsertSearchResultOperationCompleted, userState);
        }
        
        private void OnInsertSearchResultOperationCompleted(object arg) {
            // The int from the reply reaches the caller only through InsertSearchResultCompleted.
            if ((this.InsertSearchResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertSearchResultCompleted(this, new InsertSearchResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one resultId and returns an array of BaseItemInfo; as with every array result
        /// here, a null results[0] comes back as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetSearchResultDocumentGUIDs", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BaseItemInfo[] GetSearchResultDocumentGUIDs(int resultId) {
            // The operation name string must stay equal to GetSearchResultDocumentGUIDs, the
            // method name the base class reads the attribute from.
            object[] results = this.Invoke("GetSearchResultDocumentGUIDs", new object[] {
                        resultId});
            return ((BaseItemInfo[])(results[0]));
        }
        
        public void GetSearchResultDocumentGUIDsAsync(int resultId) {
            // Same as the overload below with a null userState.
            this.GetSearchResultDocumentGUIDsAsync(resultId, null);
        }
        
        public void GetSearchResultDocumentGUIDsAsync(int resultId, object userState) {
            // Lazily builds the callback that maps the reply to
            // GetSearchResultDocumentGUIDsCompletedEventArgs.
            if ((this.GetSearchResultDocumentGUIDsOperationCompleted == null)) {
                this.GetSearchResultDocumentGUIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchResultDocumentGUIDsOperationCompleted);
            }
            this.InvokeAsync("GetSearchResultDocumentGUIDs", new object[] {
                        resultId}, this.GetSearchResultDocumentGUIDsOperationCompleted, userState);
        }
        
        private void OnGetSearchResultDocumentGUIDsOperationCompleted(object arg) {
            // Without a subscriber the array result is discarded.
            if ((this.GetSearchResultDocumentGUIDsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchResultDocumentGUIDsCompleted(this, new GetSearchResultDocumentGUIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both parameters are ints, so swapping the arguments compiles and is sent without
        /// complaint. For example, GetSearchResultDocuments(4, 9) sends resultId 4 and
        /// tagOwnerMbxId 9 as named child elements, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetSearchResultDocuments", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpArchivedItemInfo[] GetSearchResultDocuments(int resultId, int tagOwnerMbxId) {
            // The argument order in this array follows the parameter order of the method
            // signature.
            object[] results = this.Invoke("GetSearchResultDocuments", new object[] {
                        resultId,
                        tagOwnerMbxId});
            return ((ExpArchivedItemInfo[])(results[0]));
        }
        
        public void GetSearchResultDocumentsAsync(int resultId, int tagOwnerMbxId) {
            // Same as the overload below with a null userState.
            this.GetSearchResultDocumentsAsync(resultId, tagOwnerMbxId, null);
        }
        
        public void GetSearchResultDocumentsAsync(int resultId, int tagOwnerMbxId, object userState) {
            // The callback is created once and reused, as in the other Async methods.
            if ((this.GetSearchResultDocumentsOperationCompleted == null)) {
                this.GetSearchResultDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchResultDocumentsOperationCompleted);
            }
            // This array must list the same two values in the same order as the blocking call
            // builds them.
            this.InvokeAsync("GetSearchResultDocuments", new object[] {
                        resultId,
                        tagOwnerMbxId}, this.GetSearchResultDocumentsOperationCompleted, userState);
        }
        
        private void OnGetSearchResultDocumentsOperationCompleted(object arg) {
            // Delivers the ExpArchivedItemInfo array to GetSearchResultDocumentsCompleted
            // subscribers only.
            if ((this.GetSearchResultDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchResultDocumentsCompleted(this, new GetSearchResultDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three arguments go out in signature order. For example, InsertSearchResultDocuments(5,
        /// 2, new long[] { 7, 8 }) builds { 5, 2, { 7, 8 } }, and passing version before resultId
        /// would still compile because both are int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/InsertSearchResultDocuments", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSearchResultDocuments(int resultId, int version, long[] docIdList) {
            object[] results = this.Invoke("InsertSearchResultDocuments", new object[] {
                        resultId,
                        version,
                        docIdList});
            // Unboxing the bool reply requires a value in results[0].
            return ((bool)(results[0]));
        }
        
        public void InsertSearchResultDocumentsAsync(int resultId, int version, long[] docIdList) {
            // Same as the overload below with a null userState.
            this.InsertSearchResultDocumentsAsync(resultId, version, docIdList, null);
        }
        
        public void InsertSearchResultDocumentsAsync(int resultId, int version, long[] docIdList, object userState) {
            // Builds the OnInsertSearchResultDocumentsOperationCompleted callback on first use.
            if ((this.InsertSearchResultDocumentsOperationCompleted == null)) {
                this.InsertSearchResultDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertSearchResultDocumentsOperationCompleted);
            }
            // The docIdList array reference is placed in the argument array as given, so changing
            // the array before the request is serialized can change what is sent.
            this.InvokeAsync("InsertSearchResultDocuments", new object[] {
                        resultId,
                        version,
                        docIdList}, this.InsertSearchResultDocumentsOperationCompleted, userState);
        }
        
        private void OnInsertSearchResultDocumentsOperationCompleted(object arg) {
            // The boolean result reaches the caller only through
            // InsertSearchResultDocumentsCompleted.
            if ((this.InsertSearchResultDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertSearchResultDocumentsCompleted(this, new InsertSearchResultDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a string array and returns a long array. Nothing in this method pairs the returned
        /// ids with the input strings by position, so callers must not assume a one-to-one match
        /// unless the service guarantees it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindDOCIDsToDOCGUIDs", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] FindDOCIDsToDOCGUIDs(string[] docguids) {
            object[] results = this.Invoke("FindDOCIDsToDOCGUIDs", new object[] {
                        docguids});
            // A null results[0] passes through this cast as a null long array.
            return ((long[])(results[0]));
        }
        
        public void FindDOCIDsToDOCGUIDsAsync(string[] docguids) {
            // Same as the overload below with a null userState.
            this.FindDOCIDsToDOCGUIDsAsync(docguids, null);
        }
        
        public void FindDOCIDsToDOCGUIDsAsync(string[] docguids, object userState) {
            // Lazily creates the callback for OnFindDOCIDsToDOCGUIDsOperationCompleted.
            if ((this.FindDOCIDsToDOCGUIDsOperationCompleted == null)) {
                this.FindDOCIDsToDOCGUIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindDOCIDsToDOCGUIDsOperationCompleted);
            }
            this.InvokeAsync("FindDOCIDsToDOCGUIDs", new object[] {
                        docguids}, this.FindDOCIDsToDOCGUIDsOperationCompleted, userState);
        }
        
        private void OnFindDOCIDsToDOCGUIDsOperationCompleted(object arg) {
            // Without a subscriber, the returned ids are dropped.
            if ((this.FindDOCIDsToDOCGUIDsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindDOCIDsToDOCGUIDsCompleted(this, new FindDOCIDsToDOCGUIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one string and reads back an int; a null docguid is still placed in the argument
        /// array and serialized.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetMailboxByDocGUID", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMailboxByDocGUID(string docguid) {
            object[] results = this.Invoke("GetMailboxByDocGUID", new object[] {
                        docguid});
            // The reply is unboxed to int, so it cannot come back as null without throwing.
            return ((int)(results[0]));
        }
        
        public void GetMailboxByDocGUIDAsync(string docguid) {
            // Same as the overload below with a null userState.
            this.GetMailboxByDocGUIDAsync(docguid, null);
        }
        
        public void GetMailboxByDocGUIDAsync(string docguid, object userState) {
            // The delegate is built once and reused for later GetMailboxByDocGUIDAsync calls.
            if ((this.GetMailboxByDocGUIDOperationCompleted == null)) {
                this.GetMailboxByDocGUIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMailboxByDocGUIDOperationCompleted);
            }
            this.InvokeAsync("GetMailboxByDocGUID", new object[] {
                        docguid}, this.GetMailboxByDocGUIDOperationCompleted, userState);
        }
        
        private void OnGetMailboxByDocGUIDOperationCompleted(object arg) {
            // The int result is delivered through GetMailboxByDocGUIDCompleted when a handler is
            // attached.
            if ((this.GetMailboxByDocGUIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMailboxByDocGUIDCompleted(this, new GetMailboxByDocGUIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single long docSeqId plus mbxId and returns an array of MsgTag; GetDocumentsTags
        /// below is the list form, and GetDocumentTagsEx drops mbxId.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDocumentTags", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MsgTag[] GetDocumentTags(long docSeqId, int mbxId) {
            // docSeqId is a long and mbxId an int, so the argument order is checked only at run
            // time by the base class matching the method's parameter types.
            object[] results = this.Invoke("GetDocumentTags", new object[] {
                        docSeqId,
                        mbxId});
            return ((MsgTag[])(results[0]));
        }
        
        public void GetDocumentTagsAsync(long docSeqId, int mbxId) {
            // Same as the overload below with a null userState.
            this.GetDocumentTagsAsync(docSeqId, mbxId, null);
        }
        
        public void GetDocumentTagsAsync(long docSeqId, int mbxId, object userState) {
            // Creates the OnGetDocumentTagsOperationCompleted callback the first time it is
            // needed.
            if ((this.GetDocumentTagsOperationCompleted == null)) {
                this.GetDocumentTagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentTagsOperationCompleted);
            }
            this.InvokeAsync("GetDocumentTags", new object[] {
                        docSeqId,
                        mbxId}, this.GetDocumentTagsOperationCompleted, userState);
        }
        
        private void OnGetDocumentTagsOperationCompleted(object arg) {
            // The MsgTag array is passed on only when GetDocumentTagsCompleted has a subscriber.
            if ((this.GetDocumentTagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentTagsCompleted(this, new GetDocumentTagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a long array of ids instead of a single id and returns one flat MsgTag array, with
        /// no grouping by input id in this method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDocumentsTags", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MsgTag[] GetDocumentsTags(long[] docSeqIdList, int mbxId) {
            // The id array and mbxId are sent in signature order inside the wrapped request
            // element.
            object[] results = this.Invoke("GetDocumentsTags", new object[] {
                        docSeqIdList,
                        mbxId});
            return ((MsgTag[])(results[0]));
        }
        
        public void GetDocumentsTagsAsync(long[] docSeqIdList, int mbxId) {
            // Same as the overload below with a null userState.
            this.GetDocumentsTagsAsync(docSeqIdList, mbxId, null);
        }
        
        public void GetDocumentsTagsAsync(long[] docSeqIdList, int mbxId, object userState) {
            // The callback is built once per client instance.
            if ((this.GetDocumentsTagsOperationCompleted == null)) {
                this.GetDocumentsTagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentsTagsOperationCompleted);
            }
            this.InvokeAsync("GetDocumentsTags", new object[] {
                        docSeqIdList,
                        mbxId}, this.GetDocumentsTagsOperationCompleted, userState);
        }
        
        private void OnGetDocumentsTagsOperationCompleted(object arg) {
            // Without a subscriber the tag array is ignored.
            if ((this.GetDocumentsTagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentsTagsCompleted(this, new GetDocumentsTagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The bool recursive is written by XmlSerializer as the text true or false; mbxId and
        /// folderId are both int, so their order must follow the signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetFolderDocTags", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MsgTag[] GetFolderDocTags(int mbxId, int folderId, bool recursive) {
            // The three values are boxed in signature order, for example { 3, 12, true } for
            // GetFolderDocTags(3, 12, true).
            object[] results = this.Invoke("GetFolderDocTags", new object[] {
                        mbxId,
                        folderId,
                        recursive});
            return ((MsgTag[])(results[0]));
        }
        
        public void GetFolderDocTagsAsync(int mbxId, int folderId, bool recursive) {
            // Same as the overload below with a null userState.
            this.GetFolderDocTagsAsync(mbxId, folderId, recursive, null);
        }
        
        public void GetFolderDocTagsAsync(int mbxId, int folderId, bool recursive, object userState) {
            // Lazily creates the callback for OnGetFolderDocTagsOperationCompleted.
            if ((this.GetFolderDocTagsOperationCompleted == null)) {
                this.GetFolderDocTagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFolderDocTagsOperationCompleted);
            }
            this.InvokeAsync("GetFolderDocTags", new object[] {
                        mbxId,
                        folderId,
                        recursive}, this.GetFolderDocTagsOperationCompleted, userState);
        }
        
        private void OnGetFolderDocTagsOperationCompleted(object arg) {
            // The MsgTag array reaches the caller only through GetFolderDocTagsCompleted.
            if ((this.GetFolderDocTagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFolderDocTagsCompleted(this, new GetFolderDocTagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like GetDocumentTags but with docSeqId as the only argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDocumentTagsEx", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MsgTag[] GetDocumentTagsEx(long docSeqId) {
            // A single long is boxed into the argument array.
            object[] results = this.Invoke("GetDocumentTagsEx", new object[] {
                        docSeqId});
            return ((MsgTag[])(results[0]));
        }
        
        public void GetDocumentTagsExAsync(long docSeqId) {
            // Same as the overload below with a null userState.
            this.GetDocumentTagsExAsync(docSeqId, null);
        }
        
        public void GetDocumentTagsExAsync(long docSeqId, object userState) {
            // The callback is created on first use and then reused.
            if ((this.GetDocumentTagsExOperationCompleted == null)) {
                this.GetDocumentTagsExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentTagsExOperationCompleted);
            }
            this.InvokeAsync("GetDocumentTagsEx", new object[] {
                        docSeqId}, this.GetDocumentTagsExOperationCompleted, userState);
        }
        
        private void OnGetDocumentTagsExOperationCompleted(object arg) {
            // Without a GetDocumentTagsExCompleted subscriber, the result is discarded.
            if ((this.GetDocumentTagsExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentTagsExCompleted(this, new GetDocumentTagsExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends two ints and a string array and returns an array of ItemLocks; resultId and mbxId
        /// share a type, so their order is checked only by convention.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetLockStatus", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItemLocks[] GetLockStatus(int resultId, int mbxId, string[] docGUIDs) {
            // For example, GetLockStatus(6, 3, guids) builds { 6, 3, guids }, and each element
            // becomes a child of the wrapped request element in that order.
            object[] results = this.Invoke("GetLockStatus", new object[] {
                        resultId,
                        mbxId,
                        docGUIDs});
            // A null results[0] is passed on as a null ItemLocks array.
            return ((ItemLocks[])(results[0]));
        }
        
        public void GetLockStatusAsync(int resultId, int mbxId, string[] docGUIDs) {
            // Same as the overload below with a null userState.
            this.GetLockStatusAsync(resultId, mbxId, docGUIDs, null);
        }
        
        public void GetLockStatusAsync(int resultId, int mbxId, string[] docGUIDs, object userState) {
            // Builds the OnGetLockStatusOperationCompleted callback once for this instance.
            if ((this.GetLockStatusOperationCompleted == null)) {
                this.GetLockStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLockStatusOperationCompleted);
            }
            // Must list the same three values in the same order as the blocking GetLockStatus.
            this.InvokeAsync("GetLockStatus", new object[] {
                        resultId,
                        mbxId,
                        docGUIDs}, this.GetLockStatusOperationCompleted, userState);
        }
        
        private void OnGetLockStatusOperationCompleted(object arg) {
            // The ItemLocks array and any error are delivered only through GetLockStatusCompleted;
            // with no subscriber they are lost.
            if ((this.GetLockStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLockStatusCompleted(this, new GetLockStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
