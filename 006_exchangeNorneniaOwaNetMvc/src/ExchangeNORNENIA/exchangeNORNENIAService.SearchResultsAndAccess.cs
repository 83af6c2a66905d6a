/*
 * Client-side proxy members that call remote SOAP operations over HTTP. Each operation has three
 * parts. The blocking form packs its arguments into an object array in signature order, calls
 * Invoke and casts the first element of the result. The asynchronous form creates its callback
 * delegate on first use and starts InvokeAsync. A private completion handler then turns the
 * untyped InvokeCompletedEventArgs into the operation's own Completed event. Compiler warning
 * 1591, about public members without XML documentation, is switched off for the whole file and
 * switched back on at its end.
 */
#pragma warning disable 1591

namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    
    
    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for GetMBXList. It is the target of the callback delegate that
        /// InvokeAsync calls once the response, a fault or a cancellation arrives. If
        /// GetMBXListCompleted has no subscribers, the outcome is dropped without any error.
        /// </summary>
        private void OnGetMBXListOperationCompleted(object arg) {
            if ((this.GetMBXListCompleted != null)) {
                // The cast holds because InvokeAsync always passes an InvokeCompletedEventArgs to
                // its callback. Copying Results, Error, Cancelled and UserState into the typed
                // arguments lets subscribers see the result, the failure and which call it was.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMBXListCompleted(this, new GetMBXListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// With the Wrapped style, the request body is a single element named after the operation,
        /// in the request namespace. Its children are sid and xmlEncode, and the response is
        /// unwrapped the same way from the response namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/FindMailboxInfoBySID", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpMailboxInfo FindMailboxInfoBySID(string sid, bool xmlEncode) {
            // Invoke serializes the array by position against this method's parameters, so the
            // array order must match the signature exactly. The call blocks until the reply
            // arrives and throws a SoapException when the server answers with a fault.
            object[] results = this.Invoke("FindMailboxInfoBySID", new object[] {
                        sid,
                        xmlEncode});
            // results[0] holds the deserialized return value. The cast has no conversion step, so
            // the reply must already deserialize to ExpMailboxInfo.
            return ((ExpMailboxInfo)(results[0]));
        }

        /// <remarks/>
        public void FindMailboxInfoBySIDAsync(string sid, bool xmlEncode) {
            // Passes a null user state. Callers that run several of these calls at once and must
            // tell the completions apart should use the overload with userState.
            this.FindMailboxInfoBySIDAsync(sid, xmlEncode, null);
        }
        
        /// <remarks/>
        public void FindMailboxInfoBySIDAsync(string sid, bool xmlEncode, object userState) {
            // The callback delegate is created on the first asynchronous call and stored in the
            // field. Every later call to this operation reuses the same delegate instead of
            // allocating a new one.
            if ((this.FindMailboxInfoBySIDOperationCompleted == null)) {
                this.FindMailboxInfoBySIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindMailboxInfoBySIDOperationCompleted);
            }
            // Returns at once without waiting for the reply. InvokeAsync later calls
            // OnFindMailboxInfoBySIDOperationCompleted through the synchronization context
            // captured when the call started, and hands userState back unchanged.
            this.InvokeAsync("FindMailboxInfoBySID", new object[] {
                        sid,
                        xmlEncode}, this.FindMailboxInfoBySIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindMailboxInfoBySIDCompleted only if a handler is attached. A failed or
        /// cancelled call reaches subscribers through the Error and Cancelled values, not as a
        /// thrown exception.
        /// </summary>
        private void OnFindMailboxInfoBySIDOperationCompleted(object arg) {
            if ((this.FindMailboxInfoBySIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindMailboxInfoBySIDCompleted(this, new FindMailboxInfoBySIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one integer mailbox identifier. The request element carries it as a single child
        /// named mbxid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetLockedSearchResult", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SearchResultInfo GetLockedSearchResult(int mbxid) {
            // A single-argument call still needs an object array. Here it has one slot holding the
            // boxed int.
            object[] results = this.Invoke("GetLockedSearchResult", new object[] {
                        mbxid});
            return ((SearchResultInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetLockedSearchResultAsync(int mbxid) {
            // Delegates to the userState overload with null, so completions of this form carry no
            // caller state.
            this.GetLockedSearchResultAsync(mbxid, null);
        }
        
        /// <remarks/>
        public void GetLockedSearchResultAsync(int mbxid, object userState) {
            // Same lazy setup as the other operations: the delegate field stays null until the
            // first asynchronous GetLockedSearchResult call.
            if ((this.GetLockedSearchResultOperationCompleted == null)) {
                this.GetLockedSearchResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLockedSearchResultOperationCompleted);
            }
            this.InvokeAsync("GetLockedSearchResult", new object[] {
                        mbxid}, this.GetLockedSearchResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of GetLockedSearchResult to its typed event. Nothing happens when
        /// no handler is attached.
        /// </summary>
        private void OnGetLockedSearchResultOperationCompleted(object arg) {
            if ((this.GetLockedSearchResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLockedSearchResultCompleted(this, new GetLockedSearchResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends three parameters. The two GUID values are passed as strings, exactly as the caller
        /// supplies them, with no parsing or format check on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetSearchResult", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SearchResultInfo GetSearchResult(int mbxid, string SearchTemplateGUID, string SearchResultGUID) {
            // The array order decides the wire order. For example, GetSearchResult(5, "a", "b")
            // builds {5, "a", "b"}, which is sent as mbxid=5, SearchTemplateGUID="a",
            // SearchResultGUID="b". Swapping the two strings here would swap them on the wire with
            // no error.
            object[] results = this.Invoke("GetSearchResult", new object[] {
                        mbxid,
                        SearchTemplateGUID,
                        SearchResultGUID});
            // Casts to SearchResultInfo, the same return type as GetLockedSearchResult. That
            // method takes only the mailbox id, while this one also names a template and a result.
            return ((SearchResultInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetSearchResultAsync(int mbxid, string SearchTemplateGUID, string SearchResultGUID) {
            this.GetSearchResultAsync(mbxid, SearchTemplateGUID, SearchResultGUID, null);
        }
        
        /// <remarks/>
        public void GetSearchResultAsync(int mbxid, string SearchTemplateGUID, string SearchResultGUID, object userState) {
            // Only the first asynchronous call creates the delegate. Later calls find the field
            // set and go straight to InvokeAsync.
            if ((this.GetSearchResultOperationCompleted == null)) {
                this.GetSearchResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchResultOperationCompleted);
            }
            // Starts the request with the same three-slot array as the blocking form, so both
            // paths send identical parameter order.
            this.InvokeAsync("GetSearchResult", new object[] {
                        mbxid,
                        SearchTemplateGUID,
                        SearchResultGUID}, this.GetSearchResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in GetSearchResultCompletedEventArgs for subscribers of
        /// GetSearchResultCompleted.
        /// </summary>
        private void OnGetSearchResultOperationCompleted(object arg) {
            if ((this.GetSearchResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchResultCompleted(this, new GetSearchResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an array of template descriptions for a mailbox. The whole array is the single
        /// return value of the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetSearchTemplates", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SearchTemplateInfo[] GetSearchTemplates(int mbxid) {
            object[] results = this.Invoke("GetSearchTemplates", new object[] {
                        mbxid});
            // The first result slot holds the entire deserialized array, so it is cast to
            // SearchTemplateInfo[] rather than to one element.
            return ((SearchTemplateInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSearchTemplatesAsync(int mbxid) {
            this.GetSearchTemplatesAsync(mbxid, null);
        }
        
        /// <remarks/>
        public void GetSearchTemplatesAsync(int mbxid, object userState) {
            // The lazy delegate setup keeps one callback per operation for the lifetime of this
            // proxy instance.
            if ((this.GetSearchTemplatesOperationCompleted == null)) {
                this.GetSearchTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetSearchTemplates", new object[] {
                        mbxid}, this.GetSearchTemplatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSearchTemplatesCompleted with the array result, error, cancel flag and user
        /// state taken from the completion arguments.
        /// </summary>
        private void OnGetSearchTemplatesOperationCompleted(object arg) {
            if ((this.GetSearchTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchTemplatesCompleted(this, new GetSearchTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same integer-in, array-out shape as GetSearchTemplates, but the result is cast to
        /// AccessibleMailbox[].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetAccessibleMailboxes", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccessibleMailbox[] GetAccessibleMailboxes(int mbxid) {
            object[] results = this.Invoke("GetAccessibleMailboxes", new object[] {
                        mbxid});
            // GetRawAccessibleMailboxes also returns AccessibleMailbox[], so both calls yield
            // results of the same type. They differ only in what they send: one mailbox id here, a
            // list of SID strings there.
            return ((AccessibleMailbox[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAccessibleMailboxesAsync(int mbxid) {
            this.GetAccessibleMailboxesAsync(mbxid, null);
        }
        
        /// <remarks/>
        public void GetAccessibleMailboxesAsync(int mbxid, object userState) {
            // The delegate is created on first use, as for every other asynchronous operation in
            // this class.
            if ((this.GetAccessibleMailboxesOperationCompleted == null)) {
                this.GetAccessibleMailboxesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccessibleMailboxesOperationCompleted);
            }
            this.InvokeAsync("GetAccessibleMailboxes", new object[] {
                        mbxid}, this.GetAccessibleMailboxesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the asynchronous GetAccessibleMailboxes outcome to its event. Subscribers must
        /// check Error before they use the result.
        /// </summary>
        private void OnGetAccessibleMailboxesOperationCompleted(object arg) {
            if ((this.GetAccessibleMailboxesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccessibleMailboxesCompleted(this, new GetAccessibleMailboxesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The message sequence id is sent as a string here. MigrateDocumentToO365, AddDocTag and
        /// CopyDocTags take sequence ids as long, so callers switching between them must convert.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetContentListForMessage", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContentItem[] GetContentListForMessage(string docseqid) {
            // The string is placed in the array as is. A null docseqid is passed on to the
            // serializer rather than rejected here.
            object[] results = this.Invoke("GetContentListForMessage", new object[] {
                        docseqid});
            // Casts to ContentItem[], one array for the whole message.
            return ((ContentItem[])(results[0]));
        }
        
        /// <remarks/>
        public void GetContentListForMessageAsync(string docseqid) {
            this.GetContentListForMessageAsync(docseqid, null);
        }
        
        /// <remarks/>
        public void GetContentListForMessageAsync(string docseqid, object userState) {
            // Creates the GetContentListForMessage callback the first time the asynchronous form
            // runs.
            if ((this.GetContentListForMessageOperationCompleted == null)) {
                this.GetContentListForMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContentListForMessageOperationCompleted);
            }
            this.InvokeAsync("GetContentListForMessage", new object[] {
                        docseqid}, this.GetContentListForMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetContentListForMessageCompleted. The result is read from Results inside the
        /// typed event arguments.
        /// </summary>
        private void OnGetContentListForMessageOperationCompleted(object arg) {
            if ((this.GetContentListForMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContentListForMessageCompleted(this, new GetContentListForMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends emailName and encodedPassword as two child elements of the request. This proxy
        /// does not transform the password, so it travels as the caller supplies it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AuthenticateUserByEmail", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserAuthenticationWithDomain AuthenticateUserByEmail(string emailName, string encodedPassword) {
            // The order matters: email first, password second. Reversing the array would send each
            // value under the other's element name.
            object[] results = this.Invoke("AuthenticateUserByEmail", new object[] {
                        emailName,
                        encodedPassword});
            // The reply is cast to UserAuthenticationWithDomain. This method performs no further
            // check on it.
            return ((UserAuthenticationWithDomain)(results[0]));
        }
        
        /// <remarks/>
        public void AuthenticateUserByEmailAsync(string emailName, string encodedPassword) {
            this.AuthenticateUserByEmailAsync(emailName, encodedPassword, null);
        }
        
        /// <remarks/>
        public void AuthenticateUserByEmailAsync(string emailName, string encodedPassword, object userState) {
            // The lazily created delegate serves every asynchronous authentication call made
            // through this instance.
            if ((this.AuthenticateUserByEmailOperationCompleted == null)) {
                this.AuthenticateUserByEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthenticateUserByEmailOperationCompleted);
            }
            // Both credentials go into the asynchronous request in the same order as in the
            // blocking call.
            this.InvokeAsync("AuthenticateUserByEmail", new object[] {
                        emailName,
                        encodedPassword}, this.AuthenticateUserByEmailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the authentication outcome to AuthenticateUserByEmailCompleted, including any
        /// error, so an unsubscribed caller never learns of a failure.
        /// </summary>
        private void OnAuthenticateUserByEmailOperationCompleted(object arg) {
            if ((this.AuthenticateUserByEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthenticateUserByEmailCompleted(this, new AuthenticateUserByEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single integer filter, which is forwarded without interpretation on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetAccessPermissions", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ExpAccessPermission[] GetAccessPermissions(int filter) {
            // The boxed filter is the only element of the parameter array.
            object[] results = this.Invoke("GetAccessPermissions", new object[] {
                        filter});
            return ((ExpAccessPermission[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAccessPermissionsAsync(int filter) {
            this.GetAccessPermissionsAsync(filter, null);
        }
        
        /// <remarks/>
        public void GetAccessPermissionsAsync(int filter, object userState) {
            // First use creates the callback; later asynchronous calls reuse it.
            if ((this.GetAccessPermissionsOperationCompleted == null)) {
                this.GetAccessPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccessPermissionsOperationCompleted);
            }
            this.InvokeAsync("GetAccessPermissions", new object[] {
                        filter}, this.GetAccessPermissionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAccessPermissionsCompleted with the permission array result from the
        /// completion arguments.
        /// </summary>
        private void OnGetAccessPermissionsOperationCompleted(object arg) {
            if ((this.GetAccessPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccessPermissionsCompleted(this, new GetAccessPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Accepts a list of SID strings instead of a mailbox id, and returns the same mailbox type
        /// as GetAccessibleMailboxes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetRawAccessibleMailboxes", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccessibleMailbox[] GetRawAccessibleMailboxes(string[] objectSIDs) {
            // The string[] occupies one slot of the object array. It is wrapped, not spread, so it
            // is serialized as one parameter holding a list. Passing the SIDs as separate slots
            // would not match the one-parameter signature.
            object[] results = this.Invoke("GetRawAccessibleMailboxes", new object[] {
                        objectSIDs});
            return ((AccessibleMailbox[])(results[0]));
        }
        
        /// <remarks/>
        public void GetRawAccessibleMailboxesAsync(string[] objectSIDs) {
            this.GetRawAccessibleMailboxesAsync(objectSIDs, null);
        }
        
        /// <remarks/>
        public void GetRawAccessibleMailboxesAsync(string[] objectSIDs, object userState) {
            // Lazy callback setup for the array-taking operation, identical in shape to the scalar
            // ones.
            if ((this.GetRawAccessibleMailboxesOperationCompleted == null)) {
                this.GetRawAccessibleMailboxesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRawAccessibleMailboxesOperationCompleted);
            }
            // The array is again wrapped in a single-slot object array, as in the blocking form.
            this.InvokeAsync("GetRawAccessibleMailboxes", new object[] {
                        objectSIDs}, this.GetRawAccessibleMailboxesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the GetRawAccessibleMailboxes outcome to its event when a handler is attached.
        /// </summary>
        private void OnGetRawAccessibleMailboxesOperationCompleted(object arg) {
            if ((this.GetRawAccessibleMailboxesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRawAccessibleMailboxesCompleted(this, new GetRawAccessibleMailboxesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Six parameters. A maintainer adding or reordering one must keep this signature, the
        /// blocking array and the asynchronous array in step.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/InsertNewFolder", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertNewFolder(int mbxId, string folderName, int parent, int folder_level, int isArchived, string fullPath) {
            // Parameters are packed positionally. For example, InsertNewFolder(3, "Inbox", 0, 1,
            // 0, "/Inbox") sends mbxId=3, folderName="Inbox", parent=0, folder_level=1,
            // isArchived=0, fullPath="/Inbox". isArchived is an int rather than a bool, so any
            // integer is passed through.
            object[] results = this.Invoke("InsertNewFolder", new object[] {
                        mbxId,
                        folderName,
                        parent,
                        folder_level,
                        isArchived,
                        fullPath});
            // The returned value is unboxed to int. A reply without a value would make the
            // unboxing throw rather than yield zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertNewFolderAsync(int mbxId, string folderName, int parent, int folder_level, int isArchived, string fullPath) {
            this.InsertNewFolderAsync(mbxId, folderName, parent, folder_level, isArchived, fullPath, null);
        }
        
        /// <remarks/>
        public void InsertNewFolderAsync(int mbxId, string folderName, int parent, int folder_level, int isArchived, string fullPath, object userState) {
            // The delegate is created the first time a folder insert runs asynchronously.
            if ((this.InsertNewFolderOperationCompleted == null)) {
                this.InsertNewFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertNewFolderOperationCompleted);
            }
            // The asynchronous form repeats the same six-slot order as the blocking form.
            this.InvokeAsync("InsertNewFolder", new object[] {
                        mbxId,
                        folderName,
                        parent,
                        folder_level,
                        isArchived,
                        fullPath}, this.InsertNewFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InsertNewFolderCompleted. The integer result is reachable through the typed event
        /// arguments.
        /// </summary>
        private void OnInsertNewFolderOperationCompleted(object arg) {
            if ((this.InsertNewFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertNewFolderCompleted(this, new InsertNewFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a mailbox id and an integer status. The bool result is the server's answer, not a
        /// local check.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/UpdateMigrationStatusInMailbox", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMigrationStatusInMailbox(int mbxId, int status) {
            // Two boxed ints, mailbox id first and status second.
            object[] results = this.Invoke("UpdateMigrationStatusInMailbox", new object[] {
                        mbxId,
                        status});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateMigrationStatusInMailboxAsync(int mbxId, int status) {
            this.UpdateMigrationStatusInMailboxAsync(mbxId, status, null);
        }
        
        /// <remarks/>
        public void UpdateMigrationStatusInMailboxAsync(int mbxId, int status, object userState) {
            // Creates the callback once for all later asynchronous status updates.
            if ((this.UpdateMigrationStatusInMailboxOperationCompleted == null)) {
                this.UpdateMigrationStatusInMailboxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMigrationStatusInMailboxOperationCompleted);
            }
            this.InvokeAsync("UpdateMigrationStatusInMailbox", new object[] {
                        mbxId,
                        status}, this.UpdateMigrationStatusInMailboxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the status-update outcome to UpdateMigrationStatusInMailboxCompleted.
        /// </summary>
        private void OnUpdateMigrationStatusInMailboxOperationCompleted(object arg) {
            if ((this.UpdateMigrationStatusInMailboxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMigrationStatusInMailboxCompleted(this, new UpdateMigrationStatusInMailboxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The document sequence id is a long, while the other identifiers are int or string. Its
        /// position first in the array is part of the contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/MigrateDocumentToO365", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MigrateDocumentToO365(long docseqid, int mbxid, int parentFolderId, string parentFolder, string entryId, string newGuid) {
            // Six slots in signature order: docseqid, mbxid, parentFolderId, parentFolder,
            // entryId, newGuid. The folder is identified twice, by number and by name, and both
            // are sent as given.
            object[] results = this.Invoke("MigrateDocumentToO365", new object[] {
                        docseqid,
                        mbxid,
                        parentFolderId,
                        parentFolder,
                        entryId,
                        newGuid});
            // Unboxes the bool answer from the first result slot.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void MigrateDocumentToO365Async(long docseqid, int mbxid, int parentFolderId, string parentFolder, string entryId, string newGuid) {
            this.MigrateDocumentToO365Async(docseqid, mbxid, parentFolderId, parentFolder, entryId, newGuid, null);
        }
        
        /// <remarks/>
        public void MigrateDocumentToO365Async(long docseqid, int mbxid, int parentFolderId, string parentFolder, string entryId, string newGuid, object userState) {
            // Lazy creation of the migration callback delegate.
            if ((this.MigrateDocumentToO365OperationCompleted == null)) {
                this.MigrateDocumentToO365OperationCompleted = new System.Threading.SendOrPostCallback(this.OnMigrateDocumentToO365OperationCompleted);
            }
            // Same argument order as the blocking call, followed by the callback and the caller's
            // state object.
            this.InvokeAsync("MigrateDocumentToO365", new object[] {
                        docseqid,
                        mbxid,
                        parentFolderId,
                        parentFolder,
                        entryId,
                        newGuid}, this.MigrateDocumentToO365OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises MigrateDocumentToO365Completed. Because the operation runs per document,
        /// subscribers often need userState to match each completion to its document.
        /// </summary>
        private void OnMigrateDocumentToO365OperationCompleted(object arg) {
            if ((this.MigrateDocumentToO365Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MigrateDocumentToO365Completed(this, new MigrateDocumentToO365CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter order here differs from InsertNewFolder: the parent id comes before the
        /// name, and there is no level or archive flag. Copying a call between the two needs care.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/InsertExtFolder", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertExtFolder(int mbxid, int parentFolderId, string folderName, string folderPath) {
            // Four slots: mbxid, parentFolderId, folderName, folderPath.
            object[] results = this.Invoke("InsertExtFolder", new object[] {
                        mbxid,
                        parentFolderId,
                        folderName,
                        folderPath});
            // Unboxes the int returned by the server.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertExtFolderAsync(int mbxid, int parentFolderId, string folderName, string folderPath) {
            this.InsertExtFolderAsync(mbxid, parentFolderId, folderName, folderPath, null);
        }
        
        /// <remarks/>
        public void InsertExtFolderAsync(int mbxid, int parentFolderId, string folderName, string folderPath, object userState) {
            // Creates the InsertExtFolder callback on first asynchronous use.
            if ((this.InsertExtFolderOperationCompleted == null)) {
                this.InsertExtFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertExtFolderOperationCompleted);
            }
            this.InvokeAsync("InsertExtFolder", new object[] {
                        mbxid,
                        parentFolderId,
                        folderName,
                        folderPath}, this.InsertExtFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the InsertExtFolder result to its typed event.
        /// </summary>
        private void OnInsertExtFolderOperationCompleted(object arg) {
            if ((this.InsertExtFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertExtFolderCompleted(this, new InsertExtFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet, which the serializer rebuilds from the reply's schema and data.
        /// startRecord and maxRecords select a page and sortExpression orders it, all interpreted
        /// by the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetExtFolderItems", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetExtFolderItems(int folderId, int startRecord, int maxRecords, string sortExpression) {
            // Paging values are passed through as given. This side does not check ranges, for
            // example negative or zero counts.
            object[] results = this.Invoke("GetExtFolderItems", new object[] {
                        folderId,
                        startRecord,
                        maxRecords,
                        sortExpression});
            // The reply is cast to System.Data.DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetExtFolderItemsAsync(int folderId, int startRecord, int maxRecords, string sortExpression) {
            this.GetExtFolderItemsAsync(folderId, startRecord, maxRecords, sortExpression, null);
        }
        
        /// <remarks/>
        public void GetExtFolderItemsAsync(int folderId, int startRecord, int maxRecords, string sortExpression, object userState) {
            // Lazy delegate setup for paged folder item reads.
            if ((this.GetExtFolderItemsOperationCompleted == null)) {
                this.GetExtFolderItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExtFolderItemsOperationCompleted);
            }
            this.InvokeAsync("GetExtFolderItems", new object[] {
                        folderId,
                        startRecord,
                        maxRecords,
                        sortExpression}, this.GetExtFolderItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetExtFolderItemsCompleted carrying the DataSet result.
        /// </summary>
        private void OnGetExtFolderItemsOperationCompleted(object arg) {
            if ((this.GetExtFolderItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExtFolderItemsCompleted(this, new GetExtFolderItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// countItems is a flag sent to the server. Whether counts are filled in depends on the
        /// server, not on this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetMsgTags", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MsgTagCount[] GetMsgTags(int mbxId, bool countItems) {
            // Two slots: mailbox id, then the flag.
            object[] results = this.Invoke("GetMsgTags", new object[] {
                        mbxId,
                        countItems});
            return ((MsgTagCount[])(results[0]));
        }
        
        /// <remarks/>
        public void GetMsgTagsAsync(int mbxId, bool countItems) {
            this.GetMsgTagsAsync(mbxId, countItems, null);
        }
        
        /// <remarks/>
        public void GetMsgTagsAsync(int mbxId, bool countItems, object userState) {
            // Creates the GetMsgTags callback once.
            if ((this.GetMsgTagsOperationCompleted == null)) {
                this.GetMsgTagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMsgTagsOperationCompleted);
            }
            this.InvokeAsync("GetMsgTags", new object[] {
                        mbxId,
                        countItems}, this.GetMsgTagsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the tag list outcome to GetMsgTagsCompleted.
        /// </summary>
        private void OnGetMsgTagsOperationCompleted(object arg) {
            if ((this.GetMsgTagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMsgTagsCompleted(this, new GetMsgTagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the same MsgTagCount[] type as GetMsgTags but takes no parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/GetLocationTags", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MsgTagCount[] GetLocationTags() {
            // An empty object array is still required because Invoke always takes an argument
            // array. It produces an empty wrapper element.
            object[] results = this.Invoke("GetLocationTags", new object[0]);
            return ((MsgTagCount[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLocationTagsAsync() {
            this.GetLocationTagsAsync(null);
        }
        
        /// <remarks/>
        public void GetLocationTagsAsync(object userState) {
            // The delegate is created once, as for the other operations.
            if ((this.GetLocationTagsOperationCompleted == null)) {
                this.GetLocationTagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocationTagsOperationCompleted);
            }
            // The asynchronous form also sends an empty argument array.
            this.InvokeAsync("GetLocationTags", new object[0], this.GetLocationTagsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetLocationTagsCompleted with the parameterless call's result.
        /// </summary>
        private void OnGetLocationTagsOperationCompleted(object arg) {
            if ((this.GetLocationTagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocationTagsCompleted(this, new GetLocationTagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Applies one tag to many documents in a single request. The whole id list travels as one
        /// parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/AddDocTag", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddDocTag(int tagId, int mbxId, long[] docSeqIds) {
            // The long[] takes one slot, after the tag id and the mailbox id.
            object[] results = this.Invoke("AddDocTag", new object[] {
                        tagId,
                        mbxId,
                        docSeqIds});
            // Unboxes the bool returned for the whole batch. It is a single value, not one per
            // document.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddDocTagAsync(int tagId, int mbxId, long[] docSeqIds) {
            this.AddDocTagAsync(tagId, mbxId, docSeqIds, null);
        }
        
        /// <remarks/>
        public void AddDocTagAsync(int tagId, int mbxId, long[] docSeqIds, object userState) {
            // Lazy delegate creation for tag additions.
            if ((this.AddDocTagOperationCompleted == null)) {
                this.AddDocTagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocTagOperationCompleted);
            }
            this.InvokeAsync("AddDocTag", new object[] {
                        tagId,
                        mbxId,
                        docSeqIds}, this.AddDocTagOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the AddDocTag outcome to its event.
        /// </summary>
        private void OnAddDocTagOperationCompleted(object arg) {
            if ((this.AddDocTagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDocTagCompleted(this, new AddDocTagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the sequence id list. Unlike AddDocTag, no tag or mailbox is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangePAMWS/CopyDocTags", RequestNamespace="http://www.lormezo.com/exchangePAMWS/", ResponseNamespace="http://www.lormezo.com/exchangePAMWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CopyDocTags(long[] docSeqIds) {
            // The long[] is wrapped as the single element of the parameter array.
            object[] results = this.Invoke("CopyDocTags", new object[] {
                        docSeqIds});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CopyDocTagsAsync(long[] docSeqIds) {
            this.CopyDocTagsAsync(docSeqIds, null);
        }
        
        /// <remarks/>
        public void CopyDocTagsAsync(long[] docSeqIds, object userState) {
            // Creates the CopyDocTags callback on first asynchronous use.
            if ((this.CopyDocTagsOperationCompleted == null)) {
                this.CopyDocTagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyDocTagsOperationCompleted);
            }
            // Starts the request and returns at once. The reply is delivered to
            // OnCopyDocTagsOperationCompleted through the delegate stored above.
            this.InvokeAsync("CopyDocTags", new object[] {
                        docSeqIds}, this.CopyDocTagsOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
