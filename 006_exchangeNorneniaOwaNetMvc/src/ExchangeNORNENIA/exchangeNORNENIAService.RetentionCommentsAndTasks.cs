/*
 * Provides blocking and event-based asynchronous calls to a SOAP service's operations for
 * retention times, deletion marks, identifier lookups, item info, document comments, object lookup
 * by path and class, and task items. Each blocking method puts its arguments into an object array
 * in parameter order, calls the base Invoke, and reads the returned array, where slot 0 holds the
 * return value and later slots hold out parameters in order. Each asynchronous starter creates its
 * SendOrPostCallback field on first use and then calls InvokeAsync. InvokeAsync later passes an
 * InvokeCompletedEventArgs to a private handler, which raises the operation's Completed event with
 * a typed args object. The blocking and asynchronous paths for an operation share only the
 * operation name string and the argument order.
 */
namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;

    
    /// <remarks/>
    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/SetRetentionTime", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExportResult SetRetentionTime(string[] docGUIDs, int retentionTime, out string errorText) {
            // Invoke looks up the operation's SOAP metadata by this string, so it must match the
            // method's own name. It pairs array slots with request parameters by index, so
            // docGUIDs must stay ahead of retentionTime.
            object[] results = this.Invoke("SetRetentionTime", new object[] {
                        docGUIDs,
                        retentionTime});
            // The response array holds the return value first and then each out parameter in
            // declaration order, so errorText is read from slot 1. For a reply array {result,
            // "text"}, errorText becomes "text".
            errorText = ((string)(results[1]));
            // A SOAP fault makes Invoke throw before this cast, so a failed call never reaches the
            // unpacking of results.
            return ((ExportResult)(results[0]));
        }
        
        /// <remarks/>
        public void SetRetentionTimeAsync(string[] docGUIDs, int retentionTime) {
            // Passes null as userState, so a SetRetentionTimeCompleted subscriber cannot tell
            // apart several calls started through this overload.
            this.SetRetentionTimeAsync(docGUIDs, retentionTime, null);
        }
        
        /// <remarks/>
        public void SetRetentionTimeAsync(string[] docGUIDs, int retentionTime, object userState) {
            // The callback delegate is built on the first asynchronous call and kept in the field,
            // so later calls reuse it rather than allocating a new one.
            if ((this.SetRetentionTimeOperationCompleted == null)) {
                // The delegate points at the private handler below, which is the only route from
                // InvokeAsync back to the public event.
                this.SetRetentionTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRetentionTimeOperationCompleted);
            }
            // InvokeAsync returns at once and sends the same argument array the blocking method
            // sends. Its outcome reaches the cached callback later, posted through the
            // synchronization context captured when the call started.
            this.InvokeAsync("SetRetentionTime", new object[] {
                        docGUIDs,
                        retentionTime}, this.SetRetentionTimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the untyped completion object from InvokeAsync into the typed
        /// SetRetentionTimeCompleted event.
        /// </summary>
        private void OnSetRetentionTimeOperationCompleted(object arg) {
            // With no subscriber, the completion is dropped, including any error, so a handler
            // must be attached before the async call starts if the caller needs the outcome.
            if ((this.SetRetentionTimeCompleted != null)) {
                // The cast needs no check, because InvokeAsync passes an InvokeCompletedEventArgs
                // to this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the same array the blocking method unpacks, with the ExportResult at
                // 0 and errorText at 1. Error, Cancelled and UserState are passed through so
                // subscribers can check for failure before reading a result.
                this.SetRetentionTimeCompleted(this, new SetRetentionTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/MarkForDeletion", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MarkForDeletion(int mbxId, string docGUID, out ExpGenericError errorInfo) {
            // The array must follow the parameter list, integer mailbox id first and then the
            // string docGUID, since Invoke maps slots to parameters by position.
            object[] results = this.Invoke("MarkForDeletion", new object[] {
                        mbxId,
                        docGUID});
            // Here the out value is an ExpGenericError object rather than text, and it is taken
            // from slot 1 of the reply.
            errorInfo = ((ExpGenericError)(results[1]));
            // The bool return value is unboxed from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void MarkForDeletionAsync(int mbxId, string docGUID) {
            // Forwards with a null userState, like the other short overloads here.
            this.MarkForDeletionAsync(mbxId, docGUID, null);
        }
        
        /// <remarks/>
        public void MarkForDeletionAsync(int mbxId, string docGUID, object userState) {
            // The field is checked for null so the delegate is created only once per client
            // instance.
            if ((this.MarkForDeletionOperationCompleted == null)) {
                this.MarkForDeletionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMarkForDeletionOperationCompleted);
            }
            // mbxId and docGUID go out in the same order as in the blocking call.
            this.InvokeAsync("MarkForDeletion", new object[] {
                        mbxId,
                        docGUID}, this.MarkForDeletionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises MarkForDeletionCompleted only when at least one handler is attached.
        /// </summary>
        private void OnMarkForDeletionOperationCompleted(object arg) {
            if ((this.MarkForDeletionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object gets the whole Results array, which holds both the bool at slot
                // 0 and the error object at slot 1.
                this.MarkForDeletionCompleted(this, new MarkForDeletionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindDOCGUIDToDOCIDOptimized", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] FindDOCGUIDToDOCIDOptimized(long[] docSeqIds) {
            // The single long array is wrapped in a one-element object array. Passing the long[]
            // directly would not compile, because a value-type array does not convert to object[].
            object[] results = this.Invoke("FindDOCGUIDToDOCIDOptimized", new object[] {
                        docSeqIds});
            // The reply has no out parameters, so only slot 0 is read, as a string array.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void FindDOCGUIDToDOCIDOptimizedAsync(long[] docSeqIds) {
            // Starts the lookup without caller state.
            this.FindDOCGUIDToDOCIDOptimizedAsync(docSeqIds, null);
        }
        
        /// <remarks/>
        public void FindDOCGUIDToDOCIDOptimizedAsync(long[] docSeqIds, object userState) {
            // Each operation has its own callback field, so async calls to different operations
            // never share a delegate.
            if ((this.FindDOCGUIDToDOCIDOptimizedOperationCompleted == null)) {
                this.FindDOCGUIDToDOCIDOptimizedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindDOCGUIDToDOCIDOptimizedOperationCompleted);
            }
            // docSeqIds is the only request element, matching the blocking call.
            this.InvokeAsync("FindDOCGUIDToDOCIDOptimized", new object[] {
                        docSeqIds}, this.FindDOCGUIDToDOCIDOptimizedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion of the string-array lookup.
        /// </summary>
        private void OnFindDOCGUIDToDOCIDOptimizedOperationCompleted(object arg) {
            if ((this.FindDOCGUIDToDOCIDOptimizedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // FindDOCGUIDToDOCIDOptimizedCompletedEventArgs is built from the reply array,
                // whose slot 0 is the string array.
                this.FindDOCGUIDToDOCIDOptimizedCompleted(this, new FindDOCGUIDToDOCIDOptimizedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindDOCGUIDToDOCIDOptimizedDt", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable FindDOCGUIDToDOCIDOptimizedDt(long[] docSeqIds) {
            // Sends the same single long array as FindDOCGUIDToDOCIDOptimized, but under its own
            // operation name.
            object[] results = this.Invoke("FindDOCGUIDToDOCIDOptimizedDt", new object[] {
                        docSeqIds});
            // The reply is deserialized as a System.Data.DataTable, so callers read rows and
            // columns instead of a flat string array.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void FindDOCGUIDToDOCIDOptimizedDtAsync(long[] docSeqIds) {
            // Forwards to the overload below with null state.
            this.FindDOCGUIDToDOCIDOptimizedDtAsync(docSeqIds, null);
        }
        
        /// <remarks/>
        public void FindDOCGUIDToDOCIDOptimizedDtAsync(long[] docSeqIds, object userState) {
            // Lazily creates the callback used by the DataTable variant.
            if ((this.FindDOCGUIDToDOCIDOptimizedDtOperationCompleted == null)) {
                this.FindDOCGUIDToDOCIDOptimizedDtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindDOCGUIDToDOCIDOptimizedDtOperationCompleted);
            }
            // The operation name string here differs from the string-array variant only by its
            // suffix, and a mismatch would call the other operation.
            this.InvokeAsync("FindDOCGUIDToDOCIDOptimizedDt", new object[] {
                        docSeqIds}, this.FindDOCGUIDToDOCIDOptimizedDtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindDOCGUIDToDOCIDOptimizedDtCompleted when it has subscribers.
        /// </summary>
        private void OnFindDOCGUIDToDOCIDOptimizedDtOperationCompleted(object arg) {
            if ((this.FindDOCGUIDToDOCIDOptimizedDtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A DataTable result reaches subscribers through the args object built from
                // Results.
                this.FindDOCGUIDToDOCIDOptimizedDtCompleted(this, new FindDOCGUIDToDOCIDOptimizedDtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetRecipients", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpRecipient[] GetRecipients(int[] recipientIds) {
            // The int id array travels as one request element.
            object[] results = this.Invoke("GetRecipients", new object[] {
                        recipientIds});
            // The reply's slot 0 is read as an ExpRecipient array.
            return ((ExpRecipient[])(results[0]));
        }
        
        /// <remarks/>
        public void GetRecipientsAsync(int[] recipientIds) {
            // Starts GetRecipients with no state to match against.
            this.GetRecipientsAsync(recipientIds, null);
        }
        
        /// <remarks/>
        public void GetRecipientsAsync(int[] recipientIds, object userState) {
            // Creates the GetRecipients callback on first use.
            if ((this.GetRecipientsOperationCompleted == null)) {
                this.GetRecipientsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRecipientsOperationCompleted);
            }
            // InvokeAsync sends recipientIds just as the blocking GetRecipients does.
            this.InvokeAsync("GetRecipients", new object[] {
                        recipientIds}, this.GetRecipientsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the GetRecipients outcome to subscribers.
        /// </summary>
        private void OnGetRecipientsOperationCompleted(object arg) {
            if ((this.GetRecipientsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply's ExpRecipient array with the error and cancel flags.
                this.GetRecipientsCompleted(this, new GetRecipientsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindDOCGUIDToDOCIDOptimizedDic", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] FindDOCGUIDToDOCIDOptimizedDic(long[] seqIds) {
            // In wrapped parameter style, the serializer uses the parameter name as the request
            // element name by default, so this method sends an element named seqIds where its
            // siblings send docSeqIds.
            object[] results = this.Invoke("FindDOCGUIDToDOCIDOptimizedDic", new object[] {
                        seqIds});
            // Reads slot 0 as a string array, like FindDOCGUIDToDOCIDOptimized.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void FindDOCGUIDToDOCIDOptimizedDicAsync(long[] seqIds) {
            // Forwards with null userState.
            this.FindDOCGUIDToDOCIDOptimizedDicAsync(seqIds, null);
        }
        
        /// <remarks/>
        public void FindDOCGUIDToDOCIDOptimizedDicAsync(long[] seqIds, object userState) {
            // Creates the callback for this variant once.
            if ((this.FindDOCGUIDToDOCIDOptimizedDicOperationCompleted == null)) {
                this.FindDOCGUIDToDOCIDOptimizedDicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindDOCGUIDToDOCIDOptimizedDicOperationCompleted);
            }
            // The argument array holds only seqIds.
            this.InvokeAsync("FindDOCGUIDToDOCIDOptimizedDic", new object[] {
                        seqIds}, this.FindDOCGUIDToDOCIDOptimizedDicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindDOCGUIDToDOCIDOptimizedDicCompleted if any handler is attached.
        /// </summary>
        private void OnFindDOCGUIDToDOCIDOptimizedDicOperationCompleted(object arg) {
            if ((this.FindDOCGUIDToDOCIDOptimizedDicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the raw completion.
                this.FindDOCGUIDToDOCIDOptimizedDicCompleted(this, new FindDOCGUIDToDOCIDOptimizedDicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetItemsInfo", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemsInfo(string[] docGUIDs, string[] properties) {
            // Two string arrays are sent, with the document ids before the property names.
            // Swapping them would still serialize, because both are string[], but the service
            // would read them in swapped roles.
            object[] results = this.Invoke("GetItemsInfo", new object[] {
                        docGUIDs,
                        properties});
            // The reply's slot 0 is a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemsInfoAsync(string[] docGUIDs, string[] properties) {
            // Forwards both arrays with null state.
            this.GetItemsInfoAsync(docGUIDs, properties, null);
        }
        
        /// <remarks/>
        public void GetItemsInfoAsync(string[] docGUIDs, string[] properties, object userState) {
            // Creates the GetItemsInfo callback only on the first asynchronous call.
            if ((this.GetItemsInfoOperationCompleted == null)) {
                this.GetItemsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemsInfoOperationCompleted);
            }
            // The slot order matches the blocking GetItemsInfo.
            this.InvokeAsync("GetItemsInfo", new object[] {
                        docGUIDs,
                        properties}, this.GetItemsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetItemsInfoCompleted for attached handlers.
        /// </summary>
        private void OnGetItemsInfoOperationCompleted(object arg) {
            if ((this.GetItemsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataTable travels inside Results to the typed args.
                this.GetItemsInfoCompleted(this, new GetItemsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetItemInfo", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ItemInfo GetItemInfo(string docGUID, int tagOwnerMailboxId) {
            // A single document id and an integer mailbox id are sent, in that order.
            object[] results = this.Invoke("GetItemInfo", new object[] {
                        docGUID,
                        tagOwnerMailboxId});
            // The reply's slot 0 is read as ItemInfo.
            return ((ItemInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemInfoAsync(string docGUID, int tagOwnerMailboxId) {
            // Forwards with null userState.
            this.GetItemInfoAsync(docGUID, tagOwnerMailboxId, null);
        }
        
        /// <remarks/>
        public void GetItemInfoAsync(string docGUID, int tagOwnerMailboxId, object userState) {
            // Creates the GetItemInfo callback only once.
            if ((this.GetItemInfoOperationCompleted == null)) {
                this.GetItemInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemInfoOperationCompleted);
            }
            // The asynchronous request carries the same two values in the same order.
            this.InvokeAsync("GetItemInfo", new object[] {
                        docGUID,
                        tagOwnerMailboxId}, this.GetItemInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers GetItemInfo results.
        /// </summary>
        private void OnGetItemInfoOperationCompleted(object arg) {
            if ((this.GetItemInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The ItemInfo reaches subscribers inside the args object.
                this.GetItemInfoCompleted(this, new GetItemInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetItemUpdatesForSearchResults", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetItemUpdatesForSearchResults(long[] docSeqIdList, int ownerMailboxId) {
            // A long id list is followed by the owner mailbox id, and that slot order has to match
            // the parameter list.
            object[] results = this.Invoke("GetItemUpdatesForSearchResults", new object[] {
                        docSeqIdList,
                        ownerMailboxId});
            // Reads slot 0 as a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetItemUpdatesForSearchResultsAsync(long[] docSeqIdList, int ownerMailboxId) {
            // Starts the async version with no caller state.
            this.GetItemUpdatesForSearchResultsAsync(docSeqIdList, ownerMailboxId, null);
        }
        
        /// <remarks/>
        public void GetItemUpdatesForSearchResultsAsync(long[] docSeqIdList, int ownerMailboxId, object userState) {
            // Creates the callback for this operation on first use.
            if ((this.GetItemUpdatesForSearchResultsOperationCompleted == null)) {
                this.GetItemUpdatesForSearchResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemUpdatesForSearchResultsOperationCompleted);
            }
            // Sends the list and the mailbox id in the same order as the blocking call.
            this.InvokeAsync("GetItemUpdatesForSearchResults", new object[] {
                        docSeqIdList,
                        ownerMailboxId}, this.GetItemUpdatesForSearchResultsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetItemUpdatesForSearchResultsCompleted when subscribed.
        /// </summary>
        private void OnGetItemUpdatesForSearchResultsOperationCompleted(object arg) {
            if ((this.GetItemUpdatesForSearchResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the DataTable reply with the status flags.
                this.GetItemUpdatesForSearchResultsCompleted(this, new GetItemUpdatesForSearchResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AddDocComment", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddDocComment(long docSeqId, int mbxId, string comment) {
            // The operation returns nothing, so the response array from Invoke is ignored. A SOAP
            // fault still surfaces as an exception. The three arguments go in the order long, int,
            // string.
            this.Invoke("AddDocComment", new object[] {
                        docSeqId,
                        mbxId,
                        comment});
        }
        
        /// <remarks/>
        public void AddDocCommentAsync(long docSeqId, int mbxId, string comment) {
            // Forwards with null state.
            this.AddDocCommentAsync(docSeqId, mbxId, comment, null);
        }
        
        /// <remarks/>
        public void AddDocCommentAsync(long docSeqId, int mbxId, string comment, object userState) {
            // Creates the AddDocComment callback once.
            if ((this.AddDocCommentOperationCompleted == null)) {
                this.AddDocCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocCommentOperationCompleted);
            }
            // Sends the same three values asynchronously.
            this.InvokeAsync("AddDocComment", new object[] {
                        docSeqId,
                        mbxId,
                        comment}, this.AddDocCommentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion of the void AddDocComment call.
        /// </summary>
        private void OnAddDocCommentOperationCompleted(object arg) {
            if ((this.AddDocCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no result to carry, this handler uses the plain AsyncCompletedEventArgs, so
                // subscribers see only Error, Cancelled and UserState.
                this.AddDocCommentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDocComments", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDocComments(long docSeqId) {
            // One long id is the whole request.
            object[] results = this.Invoke("GetDocComments", new object[] {
                        docSeqId});
            // Slot 0 holds the comments as a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetDocCommentsAsync(long docSeqId) {
            // Forwards with null userState.
            this.GetDocCommentsAsync(docSeqId, null);
        }
        
        /// <remarks/>
        public void GetDocCommentsAsync(long docSeqId, object userState) {
            // Creates the GetDocComments callback on first use.
            if ((this.GetDocCommentsOperationCompleted == null)) {
                this.GetDocCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocCommentsOperationCompleted);
            }
            // The asynchronous request matches the blocking call.
            this.InvokeAsync("GetDocComments", new object[] {
                        docSeqId}, this.GetDocCommentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDocCommentsCompleted if handlers exist.
        /// </summary>
        private void OnGetDocCommentsOperationCompleted(object arg) {
            if ((this.GetDocCommentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args around the DataTable result.
                this.GetDocCommentsCompleted(this, new GetDocCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DeleteDocComment", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDocComment(int commentId) {
            // Sends one int id and discards the empty reply, so only exceptions report failure.
            this.Invoke("DeleteDocComment", new object[] {
                        commentId});
        }
        
        /// <remarks/>
        public void DeleteDocCommentAsync(int commentId) {
            // Starts the delete with no state.
            this.DeleteDocCommentAsync(commentId, null);
        }
        
        /// <remarks/>
        public void DeleteDocCommentAsync(int commentId, object userState) {
            // Creates the DeleteDocComment callback once.
            if ((this.DeleteDocCommentOperationCompleted == null)) {
                this.DeleteDocCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDocCommentOperationCompleted);
            }
            // Sends the same single id asynchronously.
            this.InvokeAsync("DeleteDocComment", new object[] {
                        commentId}, this.DeleteDocCommentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion of the void DeleteDocComment call.
        /// </summary>
        private void OnDeleteDocCommentOperationCompleted(object arg) {
            if ((this.DeleteDocCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Like AddDocComment, this passes no Results, only the error, cancel flag and
                // state.
                this.DeleteDocCommentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/LookupADObjects", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public MBXObject[] LookupADObjects(string path, string objectClass, bool recursive, out string errorText) {
            // Three request values go in order: path, objectClass and the recursive flag. The
            // return attribute on this method tells the serializer that array items are not
            // nillable.
            object[] results = this.Invoke("LookupADObjects", new object[] {
                        path,
                        objectClass,
                        recursive});
            // errorText is the out value in slot 1, after the MBXObject array in slot 0.
            errorText = ((string)(results[1]));
            // Unpacks the MBXObject array from slot 0.
            return ((MBXObject[])(results[0]));
        }
        
        /// <remarks/>
        public void LookupADObjectsAsync(string path, string objectClass, bool recursive) {
            // Forwards all three arguments with null state.
            this.LookupADObjectsAsync(path, objectClass, recursive, null);
        }
        
        /// <remarks/>
        public void LookupADObjectsAsync(string path, string objectClass, bool recursive, object userState) {
            // Creates the LookupADObjects callback once.
            if ((this.LookupADObjectsOperationCompleted == null)) {
                this.LookupADObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupADObjectsOperationCompleted);
            }
            // The asynchronous request keeps the blocking call's three-slot order.
            this.InvokeAsync("LookupADObjects", new object[] {
                        path,
                        objectClass,
                        recursive}, this.LookupADObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LookupADObjectsCompleted when subscribed.
        /// </summary>
        private void OnLookupADObjectsOperationCompleted(object arg) {
            if ((this.LookupADObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results keeps both the array and errorText for the typed args.
                this.LookupADObjectsCompleted(this, new LookupADObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AddTaskItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddTaskItems(string taskId, int folderId, bool recursively) {
            // taskId, folderId and recursively are sent in that order.
            object[] results = this.Invoke("AddTaskItems", new object[] {
                        taskId,
                        folderId,
                        recursively});
            // The int result is unboxed from slot 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddTaskItemsAsync(string taskId, int folderId, bool recursively) {
            // Forwards with null userState.
            this.AddTaskItemsAsync(taskId, folderId, recursively, null);
        }
        
        /// <remarks/>
        public void AddTaskItemsAsync(string taskId, int folderId, bool recursively, object userState) {
            // Creates the AddTaskItems callback on first use.
            if ((this.AddTaskItemsOperationCompleted == null)) {
                this.AddTaskItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTaskItemsOperationCompleted);
            }
            // Sends the same three values asynchronously.
            this.InvokeAsync("AddTaskItems", new object[] {
                        taskId,
                        folderId,
                        recursively}, this.AddTaskItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the AddTaskItems result.
        /// </summary>
        private void OnAddTaskItemsOperationCompleted(object arg) {
            if ((this.AddTaskItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int reply reaches subscribers through Results.
                this.AddTaskItemsCompleted(this, new AddTaskItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AddTaskItemsSearch", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddTaskItemsSearch(string taskId, long[] docSeqIdList) {
            // taskId comes first and the long id list second.
            object[] results = this.Invoke("AddTaskItemsSearch", new object[] {
                        taskId,
                        docSeqIdList});
            // Slot 0 holds the int result.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddTaskItemsSearchAsync(string taskId, long[] docSeqIdList) {
            // Forwards with null state.
            this.AddTaskItemsSearchAsync(taskId, docSeqIdList, null);
        }
        
        /// <remarks/>
        public void AddTaskItemsSearchAsync(string taskId, long[] docSeqIdList, object userState) {
            // Creates the AddTaskItemsSearch callback once.
            if ((this.AddTaskItemsSearchOperationCompleted == null)) {
                this.AddTaskItemsSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTaskItemsSearchOperationCompleted);
            }
            // The slot order matches the blocking call.
            this.InvokeAsync("AddTaskItemsSearch", new object[] {
                        taskId,
                        docSeqIdList}, this.AddTaskItemsSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddTaskItemsSearchCompleted when handlers exist.
        /// </summary>
        private void OnAddTaskItemsSearchOperationCompleted(object arg) {
            if ((this.AddTaskItemsSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the int reply with status flags.
                this.AddTaskItemsSearchCompleted(this, new AddTaskItemsSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetTaskStatus", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetTaskStatus(string taskId, out int processed) {
            // Only taskId is sent. processed is an out parameter, so it appears only in the reply.
            object[] results = this.Invoke("GetTaskStatus", new object[] {
                        taskId});
            // For a reply array {2, 40}, processed becomes 40 from slot 1 and the method returns 2
            // from slot 0.
            processed = ((int)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskStatusAsync(string taskId) {
            // Starts GetTaskStatus with no state.
            this.GetTaskStatusAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetTaskStatusAsync(string taskId, object userState) {
            // Creates the GetTaskStatus callback once.
            if ((this.GetTaskStatusOperationCompleted == null)) {
                this.GetTaskStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskStatusOperationCompleted);
            }
            // The asynchronous request sends taskId alone.
            this.InvokeAsync("GetTaskStatus", new object[] {
                        taskId}, this.GetTaskStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the GetTaskStatus outcome.
        /// </summary>
        private void OnGetTaskStatusOperationCompleted(object arg) {
            if ((this.GetTaskStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds both ints, status at 0 and processed at 1, for the typed args.
                this.GetTaskStatusCompleted(this, new GetTaskStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/UpdateTaskStatus", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateTaskStatus(string taskId, int status, int processed) {
            // All three values are request parameters here, in the order taskId, status,
            // processed, while GetTaskStatus returns them.
            object[] results = this.Invoke("UpdateTaskStatus", new object[] {
                        taskId,
                        status,
                        processed});
            // The bool reply is read from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateTaskStatusAsync(string taskId, int status, int processed) {
            // Forwards with null userState.
            this.UpdateTaskStatusAsync(taskId, status, processed, null);
        }
        
        /// <remarks/>
        public void UpdateTaskStatusAsync(string taskId, int status, int processed, object userState) {
            // Creates the UpdateTaskStatus callback on first use.
            if ((this.UpdateTaskStatusOperationCompleted == null)) {
                this.UpdateTaskStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTaskStatusOperationCompleted);
            }
            // Sends the same three values asynchronously.
            this.InvokeAsync("UpdateTaskStatus", new object[] {
                        taskId,
                        status,
                        processed}, this.UpdateTaskStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateTaskStatusCompleted when subscribed.
        /// </summary>
        private void OnUpdateTaskStatusOperationCompleted(object arg) {
            if ((this.UpdateTaskStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the bool reply for subscribers.
                this.UpdateTaskStatusCompleted(this, new UpdateTaskStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DeleteTaskItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteTaskItems(string taskId) {
            // taskId is the only request value.
            object[] results = this.Invoke("DeleteTaskItems", new object[] {
                        taskId});
            // The int reply is unboxed from slot 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteTaskItemsAsync(string taskId) {
            // Forwards with null state.
            this.DeleteTaskItemsAsync(taskId, null);
        }
        
        /// <remarks/>
        public void DeleteTaskItemsAsync(string taskId, object userState) {
            // Creates the DeleteTaskItems callback once.
            if ((this.DeleteTaskItemsOperationCompleted == null)) {
                this.DeleteTaskItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTaskItemsOperationCompleted);
            }
            // The asynchronous request matches the blocking call.
            this.InvokeAsync("DeleteTaskItems", new object[] {
                        taskId}, this.DeleteTaskItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the DeleteTaskItems outcome.
        /// </summary>
        private void OnDeleteTaskItemsOperationCompleted(object arg) {
            if ((this.DeleteTaskItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int reply and the status flags reach subscribers through
                // DeleteTaskItemsCompletedEventArgs.
                this.DeleteTaskItemsCompleted(this, new DeleteTaskItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
