/*
 * Client-side proxy operations for a SOAP web service covering archived, deleted and
 * search-related mailbox items. Each operation comes as a blocking method, which sends the request
 * through the inherited Invoke and unpacks the returned object array, and as two asynchronous
 * overloads that hand the same arguments to InvokeAsync. Each operation's completion delegate is
 * created on first use and stored in a field, and its private handler wraps the inherited
 * completion arguments into an operation-specific event-args object and raises the matching
 * Completed event. Results from the asynchronous path reach callers only through those events, so
 * a caller must subscribe before starting the call.
 */
namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    using System.Data;
    
    
    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completion handler for the asynchronous archived-folder-items call; it receives the
        /// completion arguments built by the base class and forwards results, error, cancellation
        /// flag and user state unchanged to the event.
        /// </summary>
        private void OnGetArchivedFolderItemsOperationCompleted(object arg) {
            // When nothing is subscribed the handler does nothing, so the response, including any
            // error it carries, is dropped without notice.
            if ((this.GetArchivedFolderItemsCompleted != null)) {
                // The base class always passes InvokeCompletedEventArgs to this callback, so the
                // cast does not fail on that path; calling the handler with any other object
                // throws InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to subscribers is this proxy instance, which lets one handler
                // serve several proxies and tell them apart.
                this.GetArchivedFolderItemsCompleted(this, new GetArchivedFolderItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first string becomes the SOAPAction header; with literal use and wrapped style, the
        /// parameters are serialized as child elements of one wrapper element named after the
        /// operation, in the request and response namespaces given here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetRetentionDates", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMBXItemRetentionInfo GetRetentionDates(string itemId) {
            // Invoke blocks until the response arrives or the request fails, and returns the
            // return value at index 0 followed by any out or ref values; this operation has none,
            // so only index 0 is read. Transport and SOAP faults surface as exceptions thrown from
            // Invoke.
            return ((ExpMBXItemRetentionInfo)(this.Invoke("GetRetentionDates", new object[] {
                        itemId})[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null user state; callers using it cannot tell
        /// overlapping GetRetentionDates calls apart in the completion event.
        /// </summary>
        public void GetRetentionDatesAsync(string itemId) {
            this.GetRetentionDatesAsync(itemId, null);
        }
        
        /// <summary>
        /// Starts the call without blocking; the result is delivered later through the handler
        /// below and the GetRetentionDatesCompleted event, never as a return value.
        /// </summary>
        public void GetRetentionDatesAsync(string itemId, object userState) {
            // The callback delegate is built only on the first asynchronous call and reused
            // afterwards, so every call of this operation shares one delegate instance.
            if ((this.GetRetentionDatesOperationCompleted == null)) {
                this.GetRetentionDatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetentionDatesOperationCompleted);
            }
            // The object array must list arguments in the same order as the parameters of the
            // blocking GetRetentionDates method, because the base class maps them by position to
            // the operation looked up by this name.
            this.InvokeAsync("GetRetentionDates", new object[] {
                        itemId}, this.GetRetentionDatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class completion into a GetRetentionDatesCompletedEventArgs, whose
        /// results array carries the retention information at index 0 as in the blocking call.
        /// </summary>
        private void OnGetRetentionDatesOperationCompleted(object arg) {
            if ((this.GetRetentionDatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRetentionDatesCompleted(this, new GetRetentionDatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Declares the operation that takes a document identifier string and returns an integer;
        /// SOAP settings match the other operations in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindMailboxToDocument", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int FindMailboxToDocument(string docGuid) {
            // The result is unboxed straight to int, so the response value must deserialize as an
            // int; a value of another type makes the cast throw InvalidCastException.
            return ((int)(this.Invoke("FindMailboxToDocument", new object[] {
                        docGuid})[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state to the overload that does the work.
        /// </summary>
        public void FindMailboxToDocumentAsync(string docGuid) {
            this.FindMailboxToDocumentAsync(docGuid, null);
        }
        
        /// <summary>
        /// Asynchronous form of FindMailboxToDocument; the integer result arrives in the completion
        /// event rather than being returned.
        /// </summary>
        public void FindMailboxToDocumentAsync(string docGuid, object userState) {
            if ((this.FindMailboxToDocumentOperationCompleted == null)) {
                this.FindMailboxToDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindMailboxToDocumentOperationCompleted);
            }
            // The user state travels with the request and comes back unchanged in the event args,
            // which is how a caller matches this completion to the call that started it.
            this.InvokeAsync("FindMailboxToDocument", new object[] {
                        docGuid}, this.FindMailboxToDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindMailboxToDocumentCompleted only when a subscriber exists; the error, if any,
        /// is placed in the event args instead of being thrown here.
        /// </summary>
        private void OnFindMailboxToDocumentOperationCompleted(object arg) {
            if ((this.FindMailboxToDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindMailboxToDocumentCompleted(this, new FindMailboxToDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Archived-items query taking mailbox and folder ids, a filter object, a sort key and
        /// direction; the filter and order values are serialized as XML by the SOAP serializer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetArchivedFolderItemsAW", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpArchivedItemInfo[] GetArchivedFolderItemsAW(int mbxId, int folderId, AWFilter filter, OrderBy orderBy, bool sortAsc) {
            // The five arguments go out in declaration order, and index 0 of the reply is cast to
            // an array of archived item records.
            return ((ExpArchivedItemInfo[])(this.Invoke("GetArchivedFolderItemsAW", new object[] {
                        mbxId,
                        folderId,
                        filter,
                        orderBy,
                        sortAsc})[0]));
        }
        
        /// <summary>
        /// Passes all five query arguments on unchanged and adds a null user state.
        /// </summary>
        public void GetArchivedFolderItemsAWAsync(int mbxId, int folderId, AWFilter filter, OrderBy orderBy, bool sortAsc) {
            this.GetArchivedFolderItemsAWAsync(mbxId, folderId, filter, orderBy, sortAsc, null);
        }
        
        /// <summary>
        /// The query values are captured in the request array at call time, so changing the filter
        /// object after this returns is not guaranteed to affect the request already started.
        /// </summary>
        public void GetArchivedFolderItemsAWAsync(int mbxId, int folderId, AWFilter filter, OrderBy orderBy, bool sortAsc, object userState) {
            if ((this.GetArchivedFolderItemsAWOperationCompleted == null)) {
                this.GetArchivedFolderItemsAWOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchivedFolderItemsAWOperationCompleted);
            }
            this.InvokeAsync("GetArchivedFolderItemsAW", new object[] {
                        mbxId,
                        folderId,
                        filter,
                        orderBy,
                        sortAsc}, this.GetArchivedFolderItemsAWOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to GetArchivedFolderItemsAWCompleted subscribers; the archived
        /// item array is at index 0 of the results it wraps.
        /// </summary>
        private void OnGetArchivedFolderItemsAWOperationCompleted(object arg) {
            if ((this.GetArchivedFolderItemsAWCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchivedFolderItemsAWCompleted(this, new GetArchivedFolderItemsAWCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Paged variant that returns a DataTable and takes sort and filter as plain strings; the
        /// strings are passed through unchanged, so their syntax is whatever the service accepts.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetArchivedFolderItemsAWdt", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetArchivedFolderItemsAWdt(int folderId, int loggedUserMailboxId, int pageNumber, int pageSize, string sortColumn, bool sortASC, string filter) {
            // Seven arguments go in this exact order, folder id before mailbox id, which is the
            // reverse of the ordering used by GetArchivedFolderItemsAW; swapping them still
            // compiles, since both are int, but queries the wrong data.
            return ((System.Data.DataTable)(this.Invoke("GetArchivedFolderItemsAWdt", new object[] {
                        folderId,
                        loggedUserMailboxId,
                        pageNumber,
                        pageSize,
                        sortColumn,
                        sortASC,
                        filter})[0]));
        }
        
        /// <summary>
        /// Forwards the paging, sorting and filter arguments with a null user state.
        /// </summary>
        public void GetArchivedFolderItemsAWdtAsync(int folderId, int loggedUserMailboxId, int pageNumber, int pageSize, string sortColumn, bool sortASC, string filter) {
            this.GetArchivedFolderItemsAWdtAsync(folderId, loggedUserMailboxId, pageNumber, pageSize, sortColumn, sortASC, filter, null);
        }
        
        /// <summary>
        /// Asynchronous paged query; callers that page through results usually pair it with
        /// GetArchivedFolderItemsAWdtCountAsync, and the two completions may arrive in either
        /// order.
        /// </summary>
        public void GetArchivedFolderItemsAWdtAsync(int folderId, int loggedUserMailboxId, int pageNumber, int pageSize, string sortColumn, bool sortASC, string filter, object userState) {
            if ((this.GetArchivedFolderItemsAWdtOperationCompleted == null)) {
                this.GetArchivedFolderItemsAWdtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchivedFolderItemsAWdtOperationCompleted);
            }
            this.InvokeAsync("GetArchivedFolderItemsAWdt", new object[] {
                        folderId,
                        loggedUserMailboxId,
                        pageNumber,
                        pageSize,
                        sortColumn,
                        sortASC,
                        filter}, this.GetArchivedFolderItemsAWdtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in GetArchivedFolderItemsAWdtCompletedEventArgs, carrying the
        /// DataTable page at index 0 of the results.
        /// </summary>
        private void OnGetArchivedFolderItemsAWdtOperationCompleted(object arg) {
            if ((this.GetArchivedFolderItemsAWdtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchivedFolderItemsAWdtCompleted(this, new GetArchivedFolderItemsAWdtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Companion count for the paged query, taking the same folder id, mailbox id and filter
        /// string so it can be matched to a page request. For example, a count of 95 with pageSize
        /// 20 fills five pages, the last one holding 15 rows.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetArchivedFolderItemsAWdtCount", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetArchivedFolderItemsAWdtCount(int folderId, int loggedUserMailboxId, string filter) {
            // The count is unboxed as long; passing a filter different from the one used for the
            // page request gives a count that does not match the pages shown.
            return ((long)(this.Invoke("GetArchivedFolderItemsAWdtCount", new object[] {
                        folderId,
                        loggedUserMailboxId,
                        filter})[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with a null user state.
        /// </summary>
        public void GetArchivedFolderItemsAWdtCountAsync(int folderId, int loggedUserMailboxId, string filter) {
            this.GetArchivedFolderItemsAWdtCountAsync(folderId, loggedUserMailboxId, filter, null);
        }
        
        /// <summary>
        /// Asynchronous count call; its delegate field is independent of the paged-query delegate,
        /// so both can be in flight at once.
        /// </summary>
        public void GetArchivedFolderItemsAWdtCountAsync(int folderId, int loggedUserMailboxId, string filter, object userState) {
            if ((this.GetArchivedFolderItemsAWdtCountOperationCompleted == null)) {
                this.GetArchivedFolderItemsAWdtCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchivedFolderItemsAWdtCountOperationCompleted);
            }
            this.InvokeAsync("GetArchivedFolderItemsAWdtCount", new object[] {
                        folderId,
                        loggedUserMailboxId,
                        filter}, this.GetArchivedFolderItemsAWdtCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetArchivedFolderItemsAWdtCountCompleted with the long count at index 0 of the
        /// wrapped results.
        /// </summary>
        private void OnGetArchivedFolderItemsAWdtCountOperationCompleted(object arg) {
            if ((this.GetArchivedFolderItemsAWdtCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchivedFolderItemsAWdtCountCompleted(this, new GetArchivedFolderItemsAWdtCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The XmlArrayItem attribute on the return value marks array elements as non-nullable in
        /// the schema, so each entry is expected as a real element rather than a nil placeholder.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetArchiveStatistics", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DictionaryEntry[] GetArchiveStatistics(System.DateTime from, System.DateTime to, string groupBy) {
            // The from and to DateTime values are serialized as XML date-times; their Kind decides
            // whether a time-zone offset is written, which affects the range the service sees.
            return ((DictionaryEntry[])(this.Invoke("GetArchiveStatistics", new object[] {
                        from,
                        to,
                        groupBy})[0]));
        }
        
        /// <summary>
        /// Forwards the date range and grouping string with a null user state.
        /// </summary>
        public void GetArchiveStatisticsAsync(System.DateTime from, System.DateTime to, string groupBy) {
            this.GetArchiveStatisticsAsync(from, to, groupBy, null);
        }
        
        /// <summary>
        /// Asynchronous statistics call; groupBy is sent as given with no local check of its value.
        /// </summary>
        public void GetArchiveStatisticsAsync(System.DateTime from, System.DateTime to, string groupBy, object userState) {
            if ((this.GetArchiveStatisticsOperationCompleted == null)) {
                this.GetArchiveStatisticsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchiveStatisticsOperationCompleted);
            }
            this.InvokeAsync("GetArchiveStatistics", new object[] {
                        from,
                        to,
                        groupBy}, this.GetArchiveStatisticsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetArchiveStatisticsCompleted; the entry array sits at index 0 of the wrapped
        /// results.
        /// </summary>
        private void OnGetArchiveStatisticsOperationCompleted(object arg) {
            if ((this.GetArchiveStatisticsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchiveStatisticsCompleted(this, new GetArchiveStatisticsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deleted-items listing by mailbox id and folder name, with offset-and-count paging and a
        /// sort attribute named by string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetAllDeletedFolderItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpArchivedItemInfo[] GetAllDeletedFolderItems(int mbxid, string folder, int from, int count, string sortAttribute, bool sortAscending) {
            // The from and count values select a window, so from 40 with count 20 asks for items
            // 40 through 59 of the sorted list. Whether indexing starts at 0 or 1 is decided by
            // the service.
            return ((ExpArchivedItemInfo[])(this.Invoke("GetAllDeletedFolderItems", new object[] {
                        mbxid,
                        folder,
                        from,
                        count,
                        sortAttribute,
                        sortAscending})[0]));
        }
        
        /// <summary>
        /// Forwards all six listing arguments with a null user state.
        /// </summary>
        public void GetAllDeletedFolderItemsAsync(int mbxid, string folder, int from, int count, string sortAttribute, bool sortAscending) {
            this.GetAllDeletedFolderItemsAsync(mbxid, folder, from, count, sortAttribute, sortAscending, null);
        }
        
        /// <summary>
        /// Asynchronous form of the deleted-folder listing; the sort attribute string is sent
        /// unvalidated.
        /// </summary>
        public void GetAllDeletedFolderItemsAsync(int mbxid, string folder, int from, int count, string sortAttribute, bool sortAscending, object userState) {
            if ((this.GetAllDeletedFolderItemsOperationCompleted == null)) {
                this.GetAllDeletedFolderItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDeletedFolderItemsOperationCompleted);
            }
            this.InvokeAsync("GetAllDeletedFolderItems", new object[] {
                        mbxid,
                        folder,
                        from,
                        count,
                        sortAttribute,
                        sortAscending}, this.GetAllDeletedFolderItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAllDeletedFolderItemsCompleted with the item array at index 0 of the wrapped
        /// results.
        /// </summary>
        private void OnGetAllDeletedFolderItemsOperationCompleted(object arg) {
            if ((this.GetAllDeletedFolderItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllDeletedFolderItemsCompleted(this, new GetAllDeletedFolderItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deleted-items listing across a whole mailbox; it has the same paging and sort arguments
        /// as the folder variant but no folder name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDeletedMailboxItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpArchivedItemInfo[] GetDeletedMailboxItems(int mbxid, int from, int count, string sortAttribute, bool sortAscending) {
            // Arguments go in the order mailbox id, from, count, sort attribute, direction;
            // leaving out the folder shifts every later position compared with
            // GetAllDeletedFolderItems.
            return ((ExpArchivedItemInfo[])(this.Invoke("GetDeletedMailboxItems", new object[] {
                        mbxid,
                        from,
                        count,
                        sortAttribute,
                        sortAscending})[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with a null user state.
        /// </summary>
        public void GetDeletedMailboxItemsAsync(int mbxid, int from, int count, string sortAttribute, bool sortAscending) {
            this.GetDeletedMailboxItemsAsync(mbxid, from, count, sortAttribute, sortAscending, null);
        }
        
        /// <summary>
        /// Asynchronous form; its completion is delivered through GetDeletedMailboxItemsCompleted.
        /// </summary>
        public void GetDeletedMailboxItemsAsync(int mbxid, int from, int count, string sortAttribute, bool sortAscending, object userState) {
            if ((this.GetDeletedMailboxItemsOperationCompleted == null)) {
                this.GetDeletedMailboxItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeletedMailboxItemsOperationCompleted);
            }
            this.InvokeAsync("GetDeletedMailboxItems", new object[] {
                        mbxid,
                        from,
                        count,
                        sortAttribute,
                        sortAscending}, this.GetDeletedMailboxItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in GetDeletedMailboxItemsCompletedEventArgs with the item array at
        /// index 0.
        /// </summary>
        private void OnGetDeletedMailboxItemsOperationCompleted(object arg) {
            if ((this.GetDeletedMailboxItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeletedMailboxItemsCompleted(this, new GetDeletedMailboxItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DataTable form of the deleted-mailbox listing, with a second mailbox id and no paging or
        /// sorting arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetDeletedMailboxItemsdt", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeletedMailboxItemsdt(int mbxid, int tagOwnerMbxId) {
            // Both ids are int, so the compiler cannot catch them being passed in the wrong order;
            // the order here must match the method signature.
            return ((System.Data.DataTable)(this.Invoke("GetDeletedMailboxItemsdt", new object[] {
                        mbxid,
                        tagOwnerMbxId})[0]));
        }
        
        /// <summary>
        /// Forwards both ids with a null user state.
        /// </summary>
        public void GetDeletedMailboxItemsdtAsync(int mbxid, int tagOwnerMbxId) {
            this.GetDeletedMailboxItemsdtAsync(mbxid, tagOwnerMbxId, null);
        }
        
        /// <summary>
        /// Asynchronous form; the DataTable result arrives in GetDeletedMailboxItemsdtCompleted.
        /// </summary>
        public void GetDeletedMailboxItemsdtAsync(int mbxid, int tagOwnerMbxId, object userState) {
            if ((this.GetDeletedMailboxItemsdtOperationCompleted == null)) {
                this.GetDeletedMailboxItemsdtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeletedMailboxItemsdtOperationCompleted);
            }
            this.InvokeAsync("GetDeletedMailboxItemsdt", new object[] {
                        mbxid,
                        tagOwnerMbxId}, this.GetDeletedMailboxItemsdtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event with the DataTable at index 0 of the wrapped results.
        /// </summary>
        private void OnGetDeletedMailboxItemsdtOperationCompleted(object arg) {
            if ((this.GetDeletedMailboxItemsdtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeletedMailboxItemsdtCompleted(this, new GetDeletedMailboxItemsdtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// User lookup by name that returns a DataTable; the shape of its columns is set by the
        /// service, not by this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindO365UserFromDB", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable FindO365UserFromDB(string userName) {
            // The user name is sent as given, with no trimming or case change in this method.
            return ((System.Data.DataTable)(this.Invoke("FindO365UserFromDB", new object[] {
                        userName})[0]));
        }
        
        /// <summary>
        /// Forwards the user name with a null user state.
        /// </summary>
        public void FindO365UserFromDBAsync(string userName) {
            this.FindO365UserFromDBAsync(userName, null);
        }
        
        /// <summary>
        /// Asynchronous form of the lookup by name.
        /// </summary>
        public void FindO365UserFromDBAsync(string userName, object userState) {
            if ((this.FindO365UserFromDBOperationCompleted == null)) {
                this.FindO365UserFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindO365UserFromDBOperationCompleted);
            }
            this.InvokeAsync("FindO365UserFromDB", new object[] {
                        userName}, this.FindO365UserFromDBOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindO365UserFromDBCompleted with the DataTable at index 0 of the wrapped results.
        /// </summary>
        private void OnFindO365UserFromDBOperationCompleted(object arg) {
            if ((this.FindO365UserFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindO365UserFromDBCompleted(this, new FindO365UserFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lookup of the same kind keyed by a SID string instead of a user name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindO365UserBySIDFromDB", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable FindO365UserBySIDFromDB(string SID) {
            // The SID string is serialized as text exactly as passed.
            return ((System.Data.DataTable)(this.Invoke("FindO365UserBySIDFromDB", new object[] {
                        SID})[0]));
        }
        
        /// <summary>
        /// Forwards the SID with a null user state.
        /// </summary>
        public void FindO365UserBySIDFromDBAsync(string SID) {
            this.FindO365UserBySIDFromDBAsync(SID, null);
        }
        
        /// <summary>
        /// Asynchronous lookup by SID; it uses its own delegate field, separate from the lookup by
        /// name.
        /// </summary>
        public void FindO365UserBySIDFromDBAsync(string SID, object userState) {
            if ((this.FindO365UserBySIDFromDBOperationCompleted == null)) {
                this.FindO365UserBySIDFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindO365UserBySIDFromDBOperationCompleted);
            }
            this.InvokeAsync("FindO365UserBySIDFromDB", new object[] {
                        SID}, this.FindO365UserBySIDFromDBOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindO365UserBySIDFromDBCompleted with the DataTable at index 0 of the wrapped
        /// results.
        /// </summary>
        private void OnFindO365UserBySIDFromDBOperationCompleted(object arg) {
            if ((this.FindO365UserBySIDFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindO365UserBySIDFromDBCompleted(this, new FindO365UserBySIDFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extended archived-items query that adds offset, page size and an optional total count,
        /// returned through an out parameter alongside the item array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetArchivedFolderItemsEx", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpArchivedItemInfo[] GetArchivedFolderItemsEx(int mbxId, int folderId, AWFilter filter, OrderBy orderBy, bool sortAsc, int fromIdx, int maxRecordCount, bool calculateTotalCount, out long totalCount) {
            // Only the eight input values are sent; totalCount is output-only and so is not placed
            // in the request array.
            object[] results = this.Invoke("GetArchivedFolderItemsEx", new object[] {
                        mbxId,
                        folderId,
                        filter,
                        orderBy,
                        sortAsc,
                        fromIdx,
                        maxRecordCount,
                        calculateTotalCount});
            // Out values follow the return value in the results array, so the total count is at
            // index 1. It must be assigned before returning, as C# requires for out parameters,
            // which is why it is read first.
            totalCount = ((long)(results[1]));
            // The item array is the return value at index 0 of the same response.
            return ((ExpArchivedItemInfo[])(results[0]));
        }
        
        /// <summary>
        /// Forwards all eight query arguments with a null user state.
        /// </summary>
        public void GetArchivedFolderItemsExAsync(int mbxId, int folderId, AWFilter filter, OrderBy orderBy, bool sortAsc, int fromIdx, int maxRecordCount, bool calculateTotalCount) {
            this.GetArchivedFolderItemsExAsync(mbxId, folderId, filter, orderBy, sortAsc, fromIdx, maxRecordCount, calculateTotalCount, null);
        }
        
        /// <summary>
        /// The asynchronous form has no out parameter; the total count comes back only inside the
        /// completion event args, next to the item array.
        /// </summary>
        public void GetArchivedFolderItemsExAsync(int mbxId, int folderId, AWFilter filter, OrderBy orderBy, bool sortAsc, int fromIdx, int maxRecordCount, bool calculateTotalCount, object userState) {
            if ((this.GetArchivedFolderItemsExOperationCompleted == null)) {
                this.GetArchivedFolderItemsExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchivedFolderItemsExOperationCompleted);
            }
            // Request arguments keep the same order as in the blocking call, ending with
            // calculateTotalCount.
            this.InvokeAsync("GetArchivedFolderItemsEx", new object[] {
                        mbxId,
                        folderId,
                        filter,
                        orderBy,
                        sortAsc,
                        fromIdx,
                        maxRecordCount,
                        calculateTotalCount}, this.GetArchivedFolderItemsExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in GetArchivedFolderItemsExCompletedEventArgs, whose results array
        /// holds the items at index 0 and the total count at index 1.
        /// </summary>
        private void OnGetArchivedFolderItemsExOperationCompleted(object arg) {
            if ((this.GetArchivedFolderItemsExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchivedFolderItemsExCompleted(this, new GetArchivedFolderItemsExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Recovery operation taking a document id and returning an error record in place of a
        /// plain success flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/RecoverDocument", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpGenericError RecoverDocument(string docid) {
            // The error record is returned rather than thrown, so a caller must inspect it to
            // learn whether recovery worked; transport faults still throw from Invoke.
            return ((ExpGenericError)(this.Invoke("RecoverDocument", new object[] {
                        docid})[0]));
        }
        
        /// <summary>
        /// Forwards the document id with a null user state.
        /// </summary>
        public void RecoverDocumentAsync(string docid) {
            this.RecoverDocumentAsync(docid, null);
        }
        
        /// <summary>
        /// Asynchronous recovery call; its outcome is known only once RecoverDocumentCompleted
        /// fires.
        /// </summary>
        public void RecoverDocumentAsync(string docid, object userState) {
            if ((this.RecoverDocumentOperationCompleted == null)) {
                this.RecoverDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecoverDocumentOperationCompleted);
            }
            this.InvokeAsync("RecoverDocument", new object[] {
                        docid}, this.RecoverDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RecoverDocumentCompleted with the error record at index 0 of the wrapped results.
        /// </summary>
        private void OnRecoverDocumentOperationCompleted(object arg) {
            if ((this.RecoverDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecoverDocumentCompleted(this, new RecoverDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Delete operation whose struct argument is sent and then replaced by the version the
        /// service sends back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/DeleteArchivedMessage", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteArchivedMessage(ref ExpDeleteStruct deleteStruct) {
            // The ref argument is sent as an input value in the request array like any other
            // parameter.
            object[] results = this.Invoke("DeleteArchivedMessage", new object[] {
                        deleteStruct});
            // The returned struct at index 1 overwrites the caller's variable, so any changes the
            // service made to it are visible to the caller after the call.
            deleteStruct = ((ExpDeleteStruct)(results[1]));
            // The boolean result is the return value at index 0, read after the ref value has been
            // written back.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes the struct by value, since asynchronous methods cannot have ref parameters; the
        /// caller's variable is never updated here.
        /// </summary>
        public void DeleteArchivedMessageAsync(ExpDeleteStruct deleteStruct) {
            this.DeleteArchivedMessageAsync(deleteStruct, null);
        }
        
        /// <summary>
        /// The updated struct comes back only through DeleteArchivedMessageCompleted, at index 1 of
        /// the results, the same position used in the blocking call.
        /// </summary>
        public void DeleteArchivedMessageAsync(ExpDeleteStruct deleteStruct, object userState) {
            if ((this.DeleteArchivedMessageOperationCompleted == null)) {
                this.DeleteArchivedMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteArchivedMessageOperationCompleted);
            }
            this.InvokeAsync("DeleteArchivedMessage", new object[] {
                        deleteStruct}, this.DeleteArchivedMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event with the boolean at index 0 and the returned struct at index
        /// 1 of the wrapped results.
        /// </summary>
        private void OnDeleteArchivedMessageOperationCompleted(object arg) {
            if ((this.DeleteArchivedMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteArchivedMessageCompleted(this, new DeleteArchivedMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches search templates with their results for one mailbox id, returned as an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetSearchTemplatesAndResults", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SearchTemplateInfo[] GetSearchTemplatesAndResults(int mbxId) {
            // Index 0 of the reply is cast to the template array; no other values are returned.
            return ((SearchTemplateInfo[])(this.Invoke("GetSearchTemplatesAndResults", new object[] {
                        mbxId})[0]));
        }
        
        /// <summary>
        /// Forwards the mailbox id with a null user state.
        /// </summary>
        public void GetSearchTemplatesAndResultsAsync(int mbxId) {
            this.GetSearchTemplatesAndResultsAsync(mbxId, null);
        }
        
        /// <summary>
        /// Asynchronous form; results arrive through GetSearchTemplatesAndResultsCompleted.
        /// </summary>
        public void GetSearchTemplatesAndResultsAsync(int mbxId, object userState) {
            if ((this.GetSearchTemplatesAndResultsOperationCompleted == null)) {
                this.GetSearchTemplatesAndResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchTemplatesAndResultsOperationCompleted);
            }
            this.InvokeAsync("GetSearchTemplatesAndResults", new object[] {
                        mbxId}, this.GetSearchTemplatesAndResultsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event with the template array at index 0 of the wrapped results.
        /// </summary>
        private void OnGetSearchTemplatesAndResultsOperationCompleted(object arg) {
            if ((this.GetSearchTemplatesAndResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchTemplatesAndResultsCompleted(this, new GetSearchTemplatesAndResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Access check taking a numeric right as a long and an identifier string; the service
        /// decides the outcome and returns it as a boolean.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/IsAccessAllowed", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsAccessAllowed(long right, string identifier) {
            // The right goes out as a 64-bit value, so the service sees the full long and no
            // narrowing happens in this proxy.
            return ((bool)(this.Invoke("IsAccessAllowed", new object[] {
                        right,
                        identifier})[0]));
        }
        
        /// <summary>
        /// Forwards the right and identifier with a null user state.
        /// </summary>
        public void IsAccessAllowedAsync(long right, string identifier) {
            this.IsAccessAllowedAsync(right, identifier, null);
        }
        
        /// <summary>
        /// Asynchronous access check; until IsAccessAllowedCompleted fires, the caller has no
        /// answer and must not act as though access were granted.
        /// </summary>
        public void IsAccessAllowedAsync(long right, string identifier, object userState) {
            if ((this.IsAccessAllowedOperationCompleted == null)) {
                this.IsAccessAllowedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsAccessAllowedOperationCompleted);
            }
            this.InvokeAsync("IsAccessAllowed", new object[] {
                        right,
                        identifier}, this.IsAccessAllowedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IsAccessAllowedCompleted with the boolean at index 0 of the wrapped results.
        /// </summary>
        private void OnIsAccessAllowedOperationCompleted(object arg) {
            if ((this.IsAccessAllowedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsAccessAllowedCompleted(this, new IsAccessAllowedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Hides the inherited method with new and forwards to it; the base class cancels the
        /// pending asynchronous call registered under this user state, and that call's completion
        /// then reports it as cancelled.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
