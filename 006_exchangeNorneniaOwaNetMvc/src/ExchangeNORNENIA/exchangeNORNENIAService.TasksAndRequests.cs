/*
 * Makes blocking and non-blocking SOAP calls to 18 named remote operations on tasks and requests.
 * Each blocking method passes its arguments, in parameter order, to the base class's Invoke under
 * the operation's name and casts the first returned slot to its declared type. Each operation also
 * has two Async overloads. The one without userState forwards null. The other builds a
 * per-operation SendOrPostCallback on first use, keeps it in a field of this instance and passes
 * it to InvokeAsync. When a background call ends, the matching On...OperationCompleted method
 * unpacks the InvokeCompletedEventArgs and raises the operation's Completed event, or drops the
 * outcome if no handler is attached.
 */
namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Data;
    
    
    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetTaskProcessedItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetTaskProcessedItems(string taskId) {
            // Invoke looks up the operation by this string among this class's methods that carry
            // SoapDocumentMethodAttribute, so the string must stay equal to the C# method name.
            // The array is matched to the parameters by position, so its order must follow the
            // parameter list. A SOAP fault or a transport failure is thrown from this call, and
            // the cast below never runs.
            object[] results = this.Invoke("GetTaskProcessedItems", new object[] {
                        taskId});
            // Slot 0 of the returned array holds the response's return value, already deserialized
            // to the declared type. Any out values would follow it in later slots.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskProcessedItemsAsync(string taskId) {
            // With a null userState, a Completed handler cannot tell overlapping
            // GetTaskProcessedItems calls apart. Use the other overload to tag each call when
            // several may be pending at once.
            this.GetTaskProcessedItemsAsync(taskId, null);
        }
        
         /// <remarks/>
        public void GetTaskProcessedItemsAsync(string taskId, object userState) {
            // The completion delegate is created on the first async call and kept in this field.
            // Later calls reuse the same delegate, bound to this instance, instead of allocating a
            // new one each time.
            if ((this.GetTaskProcessedItemsOperationCompleted == null)) {
                this.GetTaskProcessedItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskProcessedItemsOperationCompleted);
            }
            // InvokeAsync returns at once. The request runs in the background, and on completion
            // the stored callback is posted through the synchronization context that was current
            // when this call started. It carries results, error, cancellation flag and this
            // userState.
            this.InvokeAsync("GetTaskProcessedItems", new object[] {
                        taskId}, this.GetTaskProcessedItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished GetTaskProcessedItems async call. The base protocol supplies
        /// arg as an InvokeCompletedEventArgs, which is why the cast below is unconditional.
        /// </summary>
        private void OnGetTaskProcessedItemsOperationCompleted(object arg) {
            // If no handler is attached when the call finishes, the outcome, including any error,
            // is discarded without notice. A handler attached after the call starts but before it
            // completes still receives it.
            if ((this.GetTaskProcessedItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The full Results array is handed on unchanged, so slot 0 is the remote string
                // array. Error is non-null when the call failed, and a handler should check it
                // before reading results.
                this.GetTaskProcessedItemsCompleted(this, new GetTaskProcessedItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/TagTaskItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult TagTaskItems(string taskId, string[] tagGUIDs, bool addTag, int ownerMbxId) {
            // Four values go out in declaration order: taskId, the tagGUIDs array, addTag and
            // ownerMbxId. The array elements are typed object, so reordering them compiles but
            // pairs values with the wrong parameters at run time.
            object[] results = this.Invoke("TagTaskItems", new object[] {
                        taskId,
                        tagGUIDs,
                        addTag,
                        ownerMbxId});
            // ExportResult is also the return type of GetTaskResult, LockTaskItems,
            // SetRetentionTaskItems, MarkForDeletionTaskItems and SetRetentionRequestItems. Code
            // that reads this result can therefore handle all six the same way.
            return ((ExportResult)(results[0]));
        }
        
        /// <remarks/>
        public void TagTaskItemsAsync(string taskId, string[] tagGUIDs, bool addTag, int ownerMbxId) {
            // There is no return value on this path. The ExportResult arrives only through
            // TagTaskItemsCompleted, in slot 0 of the results passed to the event args.
            this.TagTaskItemsAsync(taskId, tagGUIDs, addTag, ownerMbxId, null);
        }
        
        /// <remarks/>
        public void TagTaskItemsAsync(string taskId, string[] tagGUIDs, bool addTag, int ownerMbxId, object userState) {
            // Each operation has its own callback field. That separation is what routes a finished
            // TagTaskItems call to TagTaskItemsCompleted rather than to another operation's event.
            if ((this.TagTaskItemsOperationCompleted == null)) {
                this.TagTaskItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTagTaskItemsOperationCompleted);
            }
            // This argument array mirrors the synchronous TagTaskItems exactly, so both paths send
            // the same request body for the same inputs.
            this.InvokeAsync("TagTaskItems", new object[] {
                        taskId,
                        tagGUIDs,
                        addTag,
                        ownerMbxId}, this.TagTaskItemsOperationCompleted, userState);
        }
        
        private void OnTagTaskItemsOperationCompleted(object arg) {
            // The null check runs on the posting context at completion time. It decides whether
            // TagTaskItemsCompleted is raised or the ExportResult is dropped.
            if ((this.TagTaskItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TagTaskItemsCompleted(this, new TagTaskItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetTaskResult", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult GetTaskResult(string taskId) {
            // A single taskId string forms the whole wrapped request. A failure surfaces here as
            // an exception rather than as a special ExportResult value.
            object[] results = this.Invoke("GetTaskResult", new object[] {
                        taskId});
            return ((ExportResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskResultAsync(string taskId) {
            // Forwards a null userState, so any GetTaskResultCompleted handler sees null in
            // UserState for calls started this way.
            this.GetTaskResultAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetTaskResultAsync(string taskId, object userState) {
            // Built once and reused for the lifetime of this proxy instance. Every GetTaskResult
            // async call shares this one delegate, and calls are told apart only by userState.
            if ((this.GetTaskResultOperationCompleted == null)) {
                this.GetTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskResultOperationCompleted);
            }
            this.InvokeAsync("GetTaskResult", new object[] {
                        taskId}, this.GetTaskResultOperationCompleted, userState);
        }
        
        private void OnGetTaskResultOperationCompleted(object arg) {
            // Without a subscriber, the ExportResult of a background GetTaskResult is lost,
            // because the method offers no other way to read it.
            if ((this.GetTaskResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskResultCompleted(this, new GetTaskResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/LockTaskItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult LockTaskItems(string taskId, int lockitem) {
            // lockitem is sent as the int the caller supplies. This method applies no range or
            // value check, so any integer reaches the service.
            object[] results = this.Invoke("LockTaskItems", new object[] {
                        taskId,
                        lockitem});
            return ((ExportResult)(results[0]));
        }
        
        /// <remarks/>
        public void LockTaskItemsAsync(string taskId, int lockitem) {
            // Passes lockitem through unchanged, with null as the state object for the completion
            // event.
            this.LockTaskItemsAsync(taskId, lockitem, null);
        }
        
        /// <remarks/>
        public void LockTaskItemsAsync(string taskId, int lockitem, object userState) {
            // The callback field is checked and set without locking. Each completion is still
            // delivered through the one delegate that ends up stored.
            if ((this.LockTaskItemsOperationCompleted == null)) {
                this.LockTaskItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLockTaskItemsOperationCompleted);
            }
            // The same two values in the same order as the synchronous LockTaskItems: taskId
            // first, then lockitem.
            this.InvokeAsync("LockTaskItems", new object[] {
                        taskId,
                        lockitem}, this.LockTaskItemsOperationCompleted, userState);
        }
        
        private void OnLockTaskItemsOperationCompleted(object arg) {
            if ((this.LockTaskItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into
                // LockTaskItemsCompletedEventArgs, and the ExportResult is in slot 0 of Results.
                this.LockTaskItemsCompleted(this, new LockTaskItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetTaskItemsForExport", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTaskItemsForExport(string taskId) {
            // A single taskId is sent, and the service's reply carries a serialized DataTable,
            // schema and rows, as slot 0.
            object[] results = this.Invoke("GetTaskItemsForExport", new object[] {
                        taskId});
            // The DataTable is rebuilt from the XML in the response, so each call yields a new
            // table object. Edits to it change nothing remotely unless sent back through another
            // operation.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskItemsForExportAsync(string taskId) {
            this.GetTaskItemsForExportAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetTaskItemsForExportAsync(string taskId, object userState) {
            // Same lazy per-operation callback setup. The DataTable reaches the handler only
            // through the event args built in the completion method below.
            if ((this.GetTaskItemsForExportOperationCompleted == null)) {
                this.GetTaskItemsForExportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskItemsForExportOperationCompleted);
            }
            this.InvokeAsync("GetTaskItemsForExport", new object[] {
                        taskId}, this.GetTaskItemsForExportOperationCompleted, userState);
        }
        
        private void OnGetTaskItemsForExportOperationCompleted(object arg) {
            // A large table returned with no handler attached is deserialized and then discarded.
            if ((this.GetTaskItemsForExportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskItemsForExportCompleted(this, new GetTaskItemsForExportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/SetRetentionTaskItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult SetRetentionTaskItems(string taskId, int retention) {
            // retention is forwarded as the int given, with no validation or unit conversion here.
            // The result reports back as an ExportResult, like the other task-level updates.
            object[] results = this.Invoke("SetRetentionTaskItems", new object[] {
                        taskId,
                        retention});
            return ((ExportResult)(results[0]));
        }
        
        /// <remarks/>
        public void SetRetentionTaskItemsAsync(string taskId, int retention) {
            // Completion is signalled only through SetRetentionTaskItemsCompleted. The caller
            // receives nothing directly from this overload.
            this.SetRetentionTaskItemsAsync(taskId, retention, null);
        }
        
        /// <remarks/>
        public void SetRetentionTaskItemsAsync(string taskId, int retention, object userState) {
            if ((this.SetRetentionTaskItemsOperationCompleted == null)) {
                this.SetRetentionTaskItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRetentionTaskItemsOperationCompleted);
            }
            // The argument order taskId then retention must match both the synchronous method and
            // the parameter list, because matching is by position.
            this.InvokeAsync("SetRetentionTaskItems", new object[] {
                        taskId,
                        retention}, this.SetRetentionTaskItemsOperationCompleted, userState);
        }
        
        private void OnSetRetentionTaskItemsOperationCompleted(object arg) {
            if ((this.SetRetentionTaskItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The SetRetentionTaskItemsCompletedEventArgs receive the raw results array, and
                // the ExportResult is at index 0.
                this.SetRetentionTaskItemsCompleted(this, new SetRetentionTaskItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/MarkForDeletionTaskItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult MarkForDeletionTaskItems(string taskId, out string[] processed) {
            // Only taskId is sent. The out parameter processed has no input value, so it does not
            // appear in the request array.
            object[] results = this.Invoke("MarkForDeletionTaskItems", new object[] {
                        taskId});
            // Out parameters follow the return value in the results array. Here results[0] is the
            // ExportResult and results[1] the processed string array, so an array of length 2 is
            // expected.
            processed = ((string[])(results[1]));
            // Returning after assigning processed satisfies the out-parameter rule that every
            // return path must set it first.
            return ((ExportResult)(results[0]));
        }
        
        /// <remarks/>
        public void MarkForDeletionTaskItemsAsync(string taskId) {
            // The async form has no out parameter. The processed list can be read only from the
            // completed event's results, after the ExportResult.
            this.MarkForDeletionTaskItemsAsync(taskId, null);
        }
        
        /// <remarks/>
        public void MarkForDeletionTaskItemsAsync(string taskId, object userState) {
            if ((this.MarkForDeletionTaskItemsOperationCompleted == null)) {
                this.MarkForDeletionTaskItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMarkForDeletionTaskItemsOperationCompleted);
            }
            // The request matches the synchronous call. The second result slot, the processed
            // array, is produced by the response, not by this argument list.
            this.InvokeAsync("MarkForDeletionTaskItems", new object[] {
                        taskId}, this.MarkForDeletionTaskItemsOperationCompleted, userState);
        }
        
        private void OnMarkForDeletionTaskItemsOperationCompleted(object arg) {
            if ((this.MarkForDeletionTaskItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results carries both slots, the ExportResult and the processed array,
                // into MarkForDeletionTaskItemsCompletedEventArgs.
                this.MarkForDeletionTaskItemsCompleted(this, new MarkForDeletionTaskItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AddRequestItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddRequestItems(string requestId, int folderId, bool recursively) {
            // Three values go out in order: requestId, folderId and recursively. Both folderId and
            // recursively are value types, so they always have a value in the request.
            object[] results = this.Invoke("AddRequestItems", new object[] {
                        requestId,
                        folderId,
                        recursively});
            // Slot 0 is unboxed to int. The number is passed back as the service reports it, with
            // no interpretation in this method.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddRequestItemsAsync(string requestId, int folderId, bool recursively) {
            // Null userState is forwarded, and the int result is available only through
            // AddRequestItemsCompleted.
            this.AddRequestItemsAsync(requestId, folderId, recursively, null);
        }
        
        /// <remarks/>
        public void AddRequestItemsAsync(string requestId, int folderId, bool recursively, object userState) {
            if ((this.AddRequestItemsOperationCompleted == null)) {
                this.AddRequestItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRequestItemsOperationCompleted);
            }
            // The same three arguments in the same order as the synchronous AddRequestItems, so
            // both paths build the same request.
            this.InvokeAsync("AddRequestItems", new object[] {
                        requestId,
                        folderId,
                        recursively}, this.AddRequestItemsOperationCompleted, userState);
        }
        
        private void OnAddRequestItemsOperationCompleted(object arg) {
            if ((this.AddRequestItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRequestItemsCompleted(this, new AddRequestItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AddRequestItemsSearch", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddRequestItemsSearch(string requestId, long[] docSeqIdList) {
            // docSeqIdList is serialized as a sequence of long elements in the order given. An
            // empty array still sends the requestId.
            object[] results = this.Invoke("AddRequestItemsSearch", new object[] {
                        requestId,
                        docSeqIdList});
            // The int in slot 0 is returned unchanged. This method does not compare it with the
            // number of ids sent.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddRequestItemsSearchAsync(string requestId, long[] docSeqIdList) {
            this.AddRequestItemsSearchAsync(requestId, docSeqIdList, null);
        }
        
        /// <remarks/>
        public void AddRequestItemsSearchAsync(string requestId, long[] docSeqIdList, object userState) {
            if ((this.AddRequestItemsSearchOperationCompleted == null)) {
                this.AddRequestItemsSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRequestItemsSearchOperationCompleted);
            }
            // requestId comes first and the id array second. The arguments are typed object, so
            // swapping them compiles and fails only at serialization or on the service.
            this.InvokeAsync("AddRequestItemsSearch", new object[] {
                        requestId,
                        docSeqIdList}, this.AddRequestItemsSearchOperationCompleted, userState);
        }
        
        private void OnAddRequestItemsSearchOperationCompleted(object arg) {
            if ((this.AddRequestItemsSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRequestItemsSearchCompleted(this, new AddRequestItemsSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetRequestItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRequestItems(string requestId, int pageNumber, int pageSize) {
            // pageNumber and pageSize are forwarded unchecked. The first page's number and the
            // allowed sizes are whatever the service applies. For example, requestId "r",
            // pageNumber 2 and pageSize 50 produce a request with exactly those three values.
            object[] results = this.Invoke("GetRequestItems", new object[] {
                        requestId,
                        pageNumber,
                        pageSize});
            // The returned DataTable holds one page as the service built it. A total count has to
            // come from a separate call, such as GetRequestHistoryItemsCount for the history view.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestItemsAsync(string requestId, int pageNumber, int pageSize) {
            this.GetRequestItemsAsync(requestId, pageNumber, pageSize, null);
        }
        
        /// <remarks/>
        public void GetRequestItemsAsync(string requestId, int pageNumber, int pageSize, object userState) {
            // A lazy callback like those of the other operations. Concurrent page requests share
            // it and must pass distinct userState objects to tell pages apart.
            if ((this.GetRequestItemsOperationCompleted == null)) {
                this.GetRequestItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestItemsOperationCompleted);
            }
            this.InvokeAsync("GetRequestItems", new object[] {
                        requestId,
                        pageNumber,
                        pageSize}, this.GetRequestItemsOperationCompleted, userState);
        }
        
        private void OnGetRequestItemsOperationCompleted(object arg) {
            if ((this.GetRequestItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestItemsCompleted(this, new GetRequestItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetRequestHistoryItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRequestHistoryItems(
                    string requestId, 
                    int pageNumber, 
                    int pageSize, 
                    bool showProcessedItems, 
                    string requestType, 
                    int isApproved) {
            // Six values go out in declaration order. requestType is a string and isApproved an
            // int, and both are passed through without validation.
            object[] results = this.Invoke("GetRequestHistoryItems", new object[] {
                        requestId,
                        pageNumber,
                        pageSize,
                        showProcessedItems,
                        requestType,
                        isApproved});
            // A fresh DataTable for one page of history. Pair it with GetRequestHistoryItemsCount,
            // using the same requestId, requestType and isApproved, to compute page counts, for
            // example ceiling(count / pageSize).
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestHistoryItemsAsync(string requestId, int pageNumber, int pageSize, bool showProcessedItems, string requestType, int isApproved) {
            this.GetRequestHistoryItemsAsync(requestId, pageNumber, pageSize, showProcessedItems, requestType, isApproved, null);
        }
        
        /// <remarks/>
        public void GetRequestHistoryItemsAsync(string requestId, int pageNumber, int pageSize, bool showProcessedItems, string requestType, int isApproved, object userState) {
            if ((this.GetRequestHistoryItemsOperationCompleted == null)) {
                this.GetRequestHistoryItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestHistoryItemsOperationCompleted);
            }
            // The six arguments mirror the synchronous GetRequestHistoryItems. Keeping both arrays
            // in step matters whenever a parameter is added or reordered.
            this.InvokeAsync("GetRequestHistoryItems", new object[] {
                        requestId,
                        pageNumber,
                        pageSize,
                        showProcessedItems,
                        requestType,
                        isApproved}, this.GetRequestHistoryItemsOperationCompleted, userState);
        }
        
        private void OnGetRequestHistoryItemsOperationCompleted(object arg) {
            if ((this.GetRequestHistoryItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestHistoryItemsCompleted(this, new GetRequestHistoryItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetRequestHistoryItemsCount", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRequestHistoryItemsCount(string requestId, string type, string requestType, int isApproved) {
            // type and requestType are separate string parameters sent under separate elements.
            // Passing them in the wrong order compiles silently, so call sites need care.
            object[] results = this.Invoke("GetRequestHistoryItemsCount", new object[] {
                        requestId,
                        type,
                        requestType,
                        isApproved});
            // The count is unboxed from slot 0. If the call fails, the exception propagates and no
            // count is produced.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestHistoryItemsCountAsync(string requestId, string type, string requestType, int isApproved) {
            this.GetRequestHistoryItemsCountAsync(requestId, type, requestType, isApproved, null);
        }
        
        /// <remarks/>
        public void GetRequestHistoryItemsCountAsync(string requestId, string type, string requestType, int isApproved, object userState) {
            if ((this.GetRequestHistoryItemsCountOperationCompleted == null)) {
                this.GetRequestHistoryItemsCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestHistoryItemsCountOperationCompleted);
            }
            // The four arguments follow the same order as the synchronous count method. The result
            // arrives as the int in slot 0 of the completed event's results.
            this.InvokeAsync("GetRequestHistoryItemsCount", new object[] {
                        requestId,
                        type,
                        requestType,
                        isApproved}, this.GetRequestHistoryItemsCountOperationCompleted, userState);
        }
        
        private void OnGetRequestHistoryItemsCountOperationCompleted(object arg) {
            if ((this.GetRequestHistoryItemsCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestHistoryItemsCountCompleted(this, new GetRequestHistoryItemsCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/SetSelectedItemsToTemp", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetSelectedItemsToTemp(string requestId, System.Data.DataTable items) {
            // XmlSerializer cannot serialize a DataTable whose TableName is empty and throws
            // InvalidOperationException. items therefore needs a table name before this call.
            object[] results = this.Invoke("SetSelectedItemsToTemp", new object[] {
                        requestId,
                        items});
            // Returns the service's int for this staging call. The rows themselves are read back
            // later with GetSelectedItemsFromTemp using the same requestId.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SetSelectedItemsToTempAsync(string requestId, System.Data.DataTable items) {
            this.SetSelectedItemsToTempAsync(requestId, items, null);
        }
        
        /// <remarks/>
        public void SetSelectedItemsToTempAsync(string requestId, System.Data.DataTable items, object userState) {
            if ((this.SetSelectedItemsToTempOperationCompleted == null)) {
                this.SetSelectedItemsToTempOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSelectedItemsToTempOperationCompleted);
            }
            // items is placed in the request array as given. Changes the caller makes to the table
            // after this call starts may or may not be included, depending on when serialization
            // runs.
            this.InvokeAsync("SetSelectedItemsToTemp", new object[] {
                        requestId,
                        items}, this.SetSelectedItemsToTempOperationCompleted, userState);
        }
        
        private void OnSetSelectedItemsToTempOperationCompleted(object arg) {
            if ((this.SetSelectedItemsToTempCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSelectedItemsToTempCompleted(this, new SetSelectedItemsToTempCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/RequestDeny", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RequestDeny(string requestId) {
            // Only the requestId is sent. Calling it twice for the same request sends two
            // identical requests, and the method has no guard against repeats.
            object[] results = this.Invoke("RequestDeny", new object[] {
                        requestId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RequestDenyAsync(string requestId) {
            this.RequestDenyAsync(requestId, null);
        }
        
        /// <remarks/>
        public void RequestDenyAsync(string requestId, object userState) {
            // Same lazy callback pattern. The int result reaches RequestDenyCompleted in slot 0 of
            // the results.
            if ((this.RequestDenyOperationCompleted == null)) {
                this.RequestDenyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestDenyOperationCompleted);
            }
            this.InvokeAsync("RequestDeny", new object[] {
                        requestId}, this.RequestDenyOperationCompleted, userState);
        }
        
        private void OnRequestDenyOperationCompleted(object arg) {
            if ((this.RequestDenyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RequestDenyCompleted(this, new RequestDenyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetSelectedItemsFromTemp", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSelectedItemsFromTemp(string requestId) {
            // Reads back what SetSelectedItemsToTemp stored under this requestId, as a new
            // DataTable deserialized from the response.
            object[] results = this.Invoke("GetSelectedItemsFromTemp", new object[] {
                        requestId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSelectedItemsFromTempAsync(string requestId) {
            this.GetSelectedItemsFromTempAsync(requestId, null);
        }
        
        /// <remarks/>
        public void GetSelectedItemsFromTempAsync(string requestId, object userState) {
            if ((this.GetSelectedItemsFromTempOperationCompleted == null)) {
                this.GetSelectedItemsFromTempOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSelectedItemsFromTempOperationCompleted);
            }
            // The requestId is the only argument. Handlers see the returned DataTable through
            // GetSelectedItemsFromTempCompletedEventArgs.
            this.InvokeAsync("GetSelectedItemsFromTemp", new object[] {
                        requestId}, this.GetSelectedItemsFromTempOperationCompleted, userState);
        }
        
        private void OnGetSelectedItemsFromTempOperationCompleted(object arg) {
            if ((this.GetSelectedItemsFromTempCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSelectedItemsFromTempCompleted(this, new GetSelectedItemsFromTempCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/SetRetentionRequestItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult SetRetentionRequestItems(string requestId, int retention, ChangeRetentionType retentionType, bool markForDeletionExpired) {
            // retentionType is an enum, which XmlSerializer writes by member name rather than by
            // numeric value. markForDeletionExpired goes last, as a boolean element.
            object[] results = this.Invoke("SetRetentionRequestItems", new object[] {
                        requestId,
                        retention,
                        retentionType,
                        markForDeletionExpired});
            // The return type is ExportResult, as for the task-level SetRetentionTaskItems, though
            // this call addresses a request rather than a task.
            return ((ExportResult)(results[0]));
        }
        
        /// <remarks/>
        public void SetRetentionRequestItemsAsync(string requestId, int retention, ChangeRetentionType retentionType, bool markForDeletionExpired) {
            this.SetRetentionRequestItemsAsync(requestId, retention, retentionType, markForDeletionExpired, null);
        }
        
        /// <remarks/>
        public void SetRetentionRequestItemsAsync(string requestId, int retention, ChangeRetentionType retentionType, bool markForDeletionExpired, object userState) {
            if ((this.SetRetentionRequestItemsOperationCompleted == null)) {
                this.SetRetentionRequestItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRetentionRequestItemsOperationCompleted);
            }
            // The argument order requestId, retention, retentionType, markForDeletionExpired must
            // stay identical to the synchronous method.
            this.InvokeAsync("SetRetentionRequestItems", new object[] {
                        requestId,
                        retention,
                        retentionType,
                        markForDeletionExpired}, this.SetRetentionRequestItemsOperationCompleted, userState);
        }
        
        private void OnSetRetentionRequestItemsOperationCompleted(object arg) {
            if ((this.SetRetentionRequestItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetRetentionRequestItemsCompleted(this, new SetRetentionRequestItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DelExpiredTempRequestItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DelExpiredTempRequestItems() {
            // An empty argument array sends a request with no parameters. The return slot is not
            // read, because the operation returns nothing.
            this.Invoke("DelExpiredTempRequestItems", new object[0]);
        }
        
        /// <remarks/>
        public void DelExpiredTempRequestItemsAsync() {
            // There is no result to deliver, so the completed event reports only error,
            // cancellation and userState.
            this.DelExpiredTempRequestItemsAsync(null);
        }
        
        /// <remarks/>
        public void DelExpiredTempRequestItemsAsync(object userState) {
            if ((this.DelExpiredTempRequestItemsOperationCompleted == null)) {
                this.DelExpiredTempRequestItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDelExpiredTempRequestItemsOperationCompleted);
            }
            // new object[0] matches the synchronous call. No per-call data is sent, so repeated
            // calls build the same request.
            this.InvokeAsync("DelExpiredTempRequestItems", new object[0], this.DelExpiredTempRequestItemsOperationCompleted, userState);
        }
        
        private void OnDelExpiredTempRequestItemsOperationCompleted(object arg) {
            if ((this.DelExpiredTempRequestItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs, since there is no Results array to
                // expose. Handlers should check Error to learn whether the cleanup succeeded.
                this.DelExpiredTempRequestItemsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AddItemsToExport", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddItemsToExport(string requestId, string taskId) {
            // requestId comes before taskId. Both are strings, so a swapped call site compiles and
            // sends the values under each other's parameter names.
            object[] results = this.Invoke("AddItemsToExport", new object[] {
                        requestId,
                        taskId});
            // The int in slot 0 is returned as reported. Failures surface as exceptions from
            // Invoke, not through this value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddItemsToExportAsync(string requestId, string taskId) {
            this.AddItemsToExportAsync(requestId, taskId, null);
        }
        
        /// <remarks/>
        public void AddItemsToExportAsync(string requestId, string taskId, object userState) {
            if ((this.AddItemsToExportOperationCompleted == null)) {
                this.AddItemsToExportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddItemsToExportOperationCompleted);
            }
            // Mirrors the synchronous AddItemsToExport, passing requestId then taskId with the
            // stored callback and the caller's userState.
            this.InvokeAsync("AddItemsToExport", new object[] {
                        requestId,
                        taskId}, this.AddItemsToExportOperationCompleted, userState);
        }
        
        private void OnAddItemsToExportOperationCompleted(object arg) {
            if ((this.AddItemsToExportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array goes to AddItemsToExportCompletedEventArgs, with the int in
                // slot 0. Error is non-null if the call failed.
                this.AddItemsToExportCompleted(this, new AddItemsToExportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
