namespace exchangeNORNENIADirectArchiveWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DirectArchiveWSSoap", Namespace="http://www.lormezo.com/exchangeNORNENIADirectArchiveWS/")]
    public class DirectArchiveWS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback HandleMsgOperationCompleted;
        
        public DirectArchiveWS() {
            this.Url = "http://localhost/exchangeNORNENIADirectArchiveWS/DirectArchive.asmx";
        }
        
        public event HandleMsgCompletedEventHandler HandleMsgCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.lormezo.com/exchangeNORNENIADirectArchiveWS/HandleMsg", RequestNamespace="http://www.lormezo.com/exchangeNORNENIADirectArchiveWS/", ResponseNamespace="http://www.lormezo.com/exchangeNORNENIADirectArchiveWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HandleMsg(int action, int MBXID, string url, string otherParameters, int archiveMethod, bool bodyAsContent, bool useHTMLBody, string currentUser) {
            object[] results = this.Invoke("HandleMsg", new object[] {
                        action,
                        MBXID,
                        url,
                        otherParameters,
                        archiveMethod,
                        bodyAsContent,
                        useHTMLBody,
                        currentUser});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginHandleMsg(int action, int MBXID, string url, string otherParameters, int archiveMethod, bool bodyAsContent, bool useHTMLBody, string currentUser, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("HandleMsg", new object[] {
                        action,
                        MBXID,
                        url,
                        otherParameters,
                        archiveMethod,
                        bodyAsContent,
                        useHTMLBody,
                        currentUser}, callback, asyncState);
        }
        
        public bool EndHandleMsg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void HandleMsgAsync(int action, int MBXID, string url, string otherParameters, int archiveMethod, bool bodyAsContent, bool useHTMLBody, string currentUser) {
            this.HandleMsgAsync(action, MBXID, url, otherParameters, archiveMethod, bodyAsContent, useHTMLBody, currentUser, null);
        }
        
        public void HandleMsgAsync(int action, int MBXID, string url, string otherParameters, int archiveMethod, bool bodyAsContent, bool useHTMLBody, string currentUser, object userState) {
            if ((this.HandleMsgOperationCompleted == null)) {
                this.HandleMsgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHandleMsgOperationCompleted);
            }
            this.InvokeAsync("HandleMsg", new object[] {
                        action,
                        MBXID,
                        url,
                        otherParameters,
                        archiveMethod,
                        bodyAsContent,
                        useHTMLBody,
                        currentUser}, this.HandleMsgOperationCompleted, userState);
        }
        
        private void OnHandleMsgOperationCompleted(object arg) {
            if ((this.HandleMsgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HandleMsgCompleted(this, new HandleMsgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void HandleMsgCompletedEventHandler(object sender, HandleMsgCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HandleMsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal HandleMsgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
