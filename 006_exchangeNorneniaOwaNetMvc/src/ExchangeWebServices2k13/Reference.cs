namespace exchangeNorneniaOwaNetMvc.ExchangeWebServices2k13 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum UserConfigurationDictionaryObjectTypesType
    {
        
        /// <remarks/>
        DateTime,
        
        /// <remarks/>
        Boolean,
        
        /// <remarks/>
        Byte,
        
        /// <remarks/>
        String,
        
        /// <remarks/>
        Integer32,
        
        /// <remarks/>
        UnsignedInteger32,
        
        /// <remarks/>
        Integer64,
        
        /// <remarks/>
        UnsignedInteger64,
        
        /// <remarks/>
        StringArray,
        
        /// <remarks/>
        ByteArray,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.FlagsAttribute()]
    public enum UserConfigurationPropertyType
    {
        
        /// <remarks/>
        Id = 1,
        
        /// <remarks/>
        Dictionary = 2,
        
        /// <remarks/>
        XmlData = 4,
        
        /// <remarks/>
        BinaryData = 8,
        
        /// <remarks/>
        All = 16,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum UserPhotoSizeType
    {
        
        /// <remarks/>
        HR48x48,
        
        /// <remarks/>
        HR64x64,
        
        /// <remarks/>
        HR96x96,
        
        /// <remarks/>
        HR120x120,
        
        /// <remarks/>
        HR240x240,
        
        /// <remarks/>
        HR360x360,
        
        /// <remarks/>
        HR432x432,
        
        /// <remarks/>
        HR504x504,
        
        /// <remarks/>
        HR648x648,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ViewFilterType
    {
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        Flagged,
        
        /// <remarks/>
        HasAttachment,
        
        /// <remarks/>
        ToOrCcMe,
        
        /// <remarks/>
        Unread,
        
        /// <remarks/>
        TaskActive,

        /// <remarks/>
        TaskOverdue,

        /// <remarks/>
        TaskCompleted,
        
        /// <remarks/>
        NoClutter,
        
        /// <remarks/>
        Clutter,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UninstallAppCompletedEventHandler(object sender, UninstallAppCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UnpinTeamMailboxCompletedEventHandler(object sender, UnpinTeamMailboxCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UnsubscribeCompletedEventHandler(object sender, UnsubscribeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UpdateDelegateCompletedEventHandler(object sender, UpdateDelegateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UpdateFolderCompletedEventHandler(object sender, UpdateFolderCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UpdateInboxRulesCompletedEventHandler(object sender, UpdateInboxRulesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UpdateItemCompletedEventHandler(object sender, UpdateItemCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UpdateItemInRecoverableItemsCompletedEventHandler(object sender, UpdateItemInRecoverableItemsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UpdateUserConfigurationCompletedEventHandler(object sender, UpdateUserConfigurationCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    public delegate void UploadItemsCompletedEventHandler(object sender, UploadItemsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExchangeServiceBinding", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ExchangeServiceBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private ExchangeImpersonationType exchangeImpersonationField;
        
        private RequestServerVersion requestServerVersionValueField;
        
        /// <remarks/>
        public ExchangeServiceBinding() {
        }
        
        /// <remarks/>
        public ExchangeImpersonationType ExchangeImpersonation {
            get {
                return this.exchangeImpersonationField;
            }
            set {
                this.exchangeImpersonationField = value;
            }
        }
        
        /// <remarks/>
        public RequestServerVersion RequestServerVersionValue {
            get {
                return this.requestServerVersionValueField;
            }
            set {
                this.requestServerVersionValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/GetItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public GetItemResponseType GetItem([System.Xml.Serialization.XmlElementAttribute("GetItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] GetItemType GetItem1) {
            object[] results = this.Invoke("GetItem", new object[] {
                        GetItem1});
            return ((GetItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/GetFolder", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetFolderResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public GetFolderResponseType GetFolder([System.Xml.Serialization.XmlElementAttribute("GetFolder", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] GetFolderType GetFolder1) {
            object[] results = this.Invoke("GetFolder", new object[] {
                        GetFolder1});
            return ((GetFolderResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/FindItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FindItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public FindItemResponseType FindItem([System.Xml.Serialization.XmlElementAttribute("FindItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] FindItemType FindItem1) {
            object[] results = this.Invoke("FindItem", new object[] {
                        FindItem1});
            return ((FindItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/FindFolder", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FindFolderResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public FindFolderResponseType FindFolder([System.Xml.Serialization.XmlElementAttribute("FindFolder", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] FindFolderType FindFolder1) {
            object[] results = this.Invoke("FindFolder", new object[] {
                        FindFolder1});
            return ((FindFolderResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/CopyItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CopyItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public CopyItemResponseType CopyItem([System.Xml.Serialization.XmlElementAttribute("CopyItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] CopyItemType CopyItem1) {
            object[] results = this.Invoke("CopyItem", new object[] {
                        CopyItem1});
            return ((CopyItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/DeleteItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("DeleteItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public DeleteItemResponseType DeleteItem([System.Xml.Serialization.XmlElementAttribute("DeleteItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] DeleteItemType DeleteItem1) {
            object[] results = this.Invoke("DeleteItem", new object[] {
                        DeleteItem1});
            return ((DeleteItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/ConvertId", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ConvertIdResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public ConvertIdResponseType ConvertId([System.Xml.Serialization.XmlElementAttribute("ConvertId", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] ConvertIdType ConvertId1) {
            object[] results = this.Invoke("ConvertId", new object[] {
                        ConvertId1});
            return ((ConvertIdResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/CreateItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public CreateItemResponseType CreateItem([System.Xml.Serialization.XmlElementAttribute("CreateItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] CreateItemType CreateItem1) {
            object[] results = this.Invoke("CreateItem", new object[] {
                        CreateItem1});
            return ((CreateItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/SendItem", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SendItemResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public SendItemResponseType SendItem([System.Xml.Serialization.XmlElementAttribute("SendItem", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] SendItemType SendItem1) {
            object[] results = this.Invoke("SendItem", new object[] {
                        SendItem1});
            return ((SendItemResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExchangeImpersonation")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RequestServerVersionValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/exchange/services/2006/messages/CreateAttachment", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateAttachmentResponse", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
        public CreateAttachmentResponseType CreateAttachment([System.Xml.Serialization.XmlElementAttribute("CreateAttachment", Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")] CreateAttachmentType CreateAttachment1) {
            object[] results = this.Invoke("CreateAttachment", new object[] {
                        CreateAttachment1});
            return ((CreateAttachmentResponseType)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UninstallAppCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UninstallAppCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UnpinTeamMailboxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UnpinTeamMailboxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UnsubscribeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UnsubscribeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateDelegateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateDelegateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateInboxRulesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateInboxRulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateItemInRecoverableItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateItemInRecoverableItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UpdateUserConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateUserConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1099.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UploadItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UploadItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.Xml.Serialization.XmlRootAttribute("ExchangeImpersonation", Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
    public partial class ExchangeImpersonationType : System.Web.Services.Protocols.SoapHeader {
        
        private ConnectingSIDType connectingSIDField;
        
        /// <remarks/>
        public ConnectingSIDType ConnectingSID {
            get {
                return this.connectingSIDField;
            }
            set {
                this.connectingSIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ConnectingSIDType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PrimarySmtpAddress", typeof(PrimarySmtpAddressType))]
        [System.Xml.Serialization.XmlElementAttribute("PrincipalName", typeof(PrincipalNameType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PrincipalNameType {
        
        private string valueField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PrimarySmtpAddressType {
        
        private string valueField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
    public partial class RequestServerVersion : System.Web.Services.Protocols.SoapHeader {
        
        private ExchangeVersionType versionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ExchangeVersionType Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ExchangeVersionType {
        
        /// <remarks/>
        Exchange2007,
        
        /// <remarks/>
        Exchange2007_SP1,
        
        /// <remarks/>
        Exchange2010,
        
        /// <remarks/>
        Exchange2010_SP1,
        
        /// <remarks/>
        Exchange2010_SP2,
        
        /// <remarks/>
        Exchange2013,
        
        /// <remarks/>
        Exchange2013_SP1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum IdFormatType {
        
        /// <remarks/>
        EwsLegacyId,
        
        /// <remarks/>
        EwsId,
        
        /// <remarks/>
        EntryId,
        
        /// <remarks/>
        HexEntryId,
        
        /// <remarks/>
        StoreId,
        
        /// <remarks/>
        OwaId,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DefaultShapeNamesType {
        
        /// <remarks/>
        IdOnly,
        
        /// <remarks/>
        Default,
        
        /// <remarks/>
        AllProperties,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum FolderQueryTraversalType {
        
        /// <remarks/>
        Shallow,
        
        /// <remarks/>
        Deep,
        
        /// <remarks/>
        SoftDeleted,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ItemQueryTraversalType {
        
        /// <remarks/>
        Shallow,
        
        /// <remarks/>
        SoftDeleted,
        
        /// <remarks/>
        Associated,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DisposalType {
        
        /// <remarks/>
        HardDelete,
        
        /// <remarks/>
        SoftDelete,
        
        /// <remarks/>
        MoveToDeletedItems,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ResponseClassType {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Error,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public enum ResponseCodeType {
        
        /// <remarks/>
        NoError,
        
        /// <remarks/>
        ErrorAccessDenied,
        
        /// <remarks/>
        ErrorFolderNotFound,
        
        /// <remarks/>
        ErrorInternalServerError,
        
        /// <remarks/>
        ErrorInvalidIdMalformed,
        
        /// <remarks/>
        ErrorInvalidOperation,
        
        /// <remarks/>
        ErrorInvalidRequest,
        
        /// <remarks/>
        ErrorItemNotFound,
        
        /// <remarks/>
        ErrorNonExistentMailbox,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum MapiPropertyTypeType {
        
        /// <remarks/>
        ApplicationTime,
        
        /// <remarks/>
        Binary,
        
        /// <remarks/>
        Boolean,
        
        /// <remarks/>
        Double,
        
        /// <remarks/>
        Integer,
        
        /// <remarks/>
        Long,
        
        /// <remarks/>
        Short,
        
        /// <remarks/>
        String,
        
        /// <remarks/>
        SystemTime,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DistinguishedPropertySetType {
        
        /// <remarks/>
        Meeting,
        
        /// <remarks/>
        Appointment,
        
        /// <remarks/>
        Common,
        
        /// <remarks/>
        PublicStrings,
        
        /// <remarks/>
        Address,
        
        /// <remarks/>
        InternetHeaders,
        
        /// <remarks/>
        CalendarAssistant,
        
        /// <remarks/>
        UnifiedMessaging,
        
        /// <remarks/>
        Task,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum DistinguishedFolderIdNameType {
        
        /// <remarks/>
        calendar,
        
        /// <remarks/>
        contacts,
        
        /// <remarks/>
        deleteditems,
        
        /// <remarks/>
        drafts,
        
        /// <remarks/>
        inbox,
        
        /// <remarks/>
        journal,
        
        /// <remarks/>
        notes,
        
        /// <remarks/>
        outbox,
        
        /// <remarks/>
        sentitems,
        
        /// <remarks/>
        tasks,
        
        /// <remarks/>
        msgfolderroot,
        
        /// <remarks/>
        publicfoldersroot,
        
        /// <remarks/>
        root,
        
        /// <remarks/>
        junkemail,
        
        /// <remarks/>
        searchfolders,
        
        /// <remarks/>
        voicemail,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum MessageDispositionType {
        
        /// <remarks/>
        SaveOnly,
        
        /// <remarks/>
        SendOnly,
        
        /// <remarks/>
        SendAndSaveCopy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum BodyTypeType {
        
        /// <remarks/>
        HTML,
        
        /// <remarks/>
        Text,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ContainmentModeType {
        
        /// <remarks/>
        FullString,
        
        /// <remarks/>
        Prefixed,
        
        /// <remarks/>
        Substring,
        
        /// <remarks/>
        PrefixOnWords,
        
        /// <remarks/>
        ExactPhrase,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum ContainmentComparisonType {
        
        /// <remarks/>
        Exact,
        
        /// <remarks/>
        IgnoreCase,
        
        /// <remarks/>
        IgnoreNonSpacingCharacters,
        
        /// <remarks/>
        Loose,
        
        /// <remarks/>
        IgnoreCaseAndNonSpacingCharacters,
        
        /// <remarks/>
        LooseAndIgnoreCase,
        
        /// <remarks/>
        LooseAndIgnoreNonSpace,
        
        /// <remarks/>
        LooseAndIgnoreCaseAndIgnoreNonSpace,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum UnindexedFieldURIType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("folder:FolderId")]
        folderFolderId,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("folder:ParentFolderId")]
        folderParentFolderId,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("folder:DisplayName")]
        folderDisplayName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("folder:FolderClass")]
        folderFolderClass,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("folder:TotalCount")]
        folderTotalCount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("folder:ChildFolderCount")]
        folderChildFolderCount,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:ItemId")]
        itemItemId,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:ParentFolderId")]
        itemParentFolderId,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:ItemClass")]
        itemItemClass,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Subject")]
        itemSubject,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:DateTimeReceived")]
        itemDateTimeReceived,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Size")]
        itemSize,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Categories")]
        itemCategories,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:HasAttachments")]
        itemHasAttachments,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Attachments")]
        itemAttachments,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:Body")]
        itemBody,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:DateTimeSent")]
        itemDateTimeSent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:DateTimeCreated")]
        itemDateTimeCreated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:DisplayCc")]
        itemDisplayCc,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("item:DisplayTo")]
        itemDisplayTo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("message:ToRecipients")]
        messageToRecipients,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("message:CcRecipients")]
        messageCcRecipients,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("message:From")]
        messageFrom,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("message:Sender")]
        messageSender,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestAttachmentIdType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BaseItemIdType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ItemIdType : BaseItemIdType {
        
        private string idField;
        
        private string changeKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChangeKey {
            get {
                return this.changeKeyField;
            }
            set {
                this.changeKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentIdType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class RequestAttachmentIdType : BaseItemIdType {
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class AttachmentIdType : RequestAttachmentIdType {
        
        private string rootItemIdField;
        
        private string rootItemChangeKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RootItemId {
            get {
                return this.rootItemIdField;
            }
            set {
                this.rootItemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RootItemChangeKey {
            get {
                return this.rootItemChangeKeyField;
            }
            set {
                this.rootItemChangeKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DistinguishedFolderIdType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BaseFolderIdType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FolderIdType : BaseFolderIdType {
        
        private string idField;
        
        private string changeKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChangeKey {
            get {
                return this.changeKeyField;
            }
            set {
                this.changeKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class DistinguishedFolderIdType : BaseFolderIdType {
        
        private EmailAddressType mailboxField;
        
        private DistinguishedFolderIdNameType idField;
        
        private string changeKeyField;
        
        /// <remarks/>
        public EmailAddressType Mailbox {
            get {
                return this.mailboxField;
            }
            set {
                this.mailboxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DistinguishedFolderIdNameType Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChangeKey {
            get {
                return this.changeKeyField;
            }
            set {
                this.changeKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class TargetFolderIdType {
        
        private BaseFolderIdType itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DistinguishedFolderId", typeof(DistinguishedFolderIdType))]
        [System.Xml.Serialization.XmlElementAttribute("FolderId", typeof(FolderIdType))]
        public BaseFolderIdType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlternateIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlternatePublicFolderIdType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class AlternateIdBaseType {
        
        private IdFormatType formatField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IdFormatType Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class AlternateIdType : AlternateIdBaseType {
        
        private string idField;
        
        private string mailboxField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Mailbox {
            get {
                return this.mailboxField;
            }
            set {
                this.mailboxField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlternatePublicFolderItemIdType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class AlternatePublicFolderIdType : AlternateIdBaseType {
        
        private string folderIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FolderId {
            get {
                return this.folderIdField;
            }
            set {
                this.folderIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class AlternatePublicFolderItemIdType : AlternatePublicFolderIdType {
        
        private string itemIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class EmailAddressType {
        
        private string nameField;
        
        private string emailAddressField;
        
        private MailboxTypeType mailboxTypeField;
        
        private bool mailboxTypeSpecifiedField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        public MailboxTypeType MailboxType {
            get {
                return this.mailboxTypeField;
            }
            set {
                this.mailboxTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MailboxTypeSpecified {
            get {
                return this.mailboxTypeSpecifiedField;
            }
            set {
                this.mailboxTypeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public enum MailboxTypeType {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        OneOff,
        
        /// <remarks/>
        Mailbox,
        
        /// <remarks/>
        PublicDL,
        
        /// <remarks/>
        PrivateDL,
        
        /// <remarks/>
        Contact,
        
        /// <remarks/>
        PublicFolder,
        
        /// <remarks/>
        GroupMailbox,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class SingleRecipientType {
        
        private EmailAddressType itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Mailbox", typeof(EmailAddressType))]
        public EmailAddressType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class BodyType {
        
        private BodyTypeType bodyType1Field;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("BodyType")]
        public BodyTypeType BodyType1 {
            get {
                return this.bodyType1Field;
            }
            set {
                this.bodyType1Field = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MessageType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ItemType {
        
        private ItemIdType itemIdField;
        
        private FolderIdType parentFolderIdField;
        
        private string itemClassField;
        
        private string subjectField;
        
        private BodyType bodyField;
        
        private AttachmentType[] attachmentsField;
        
        private int sizeField;
        
        private bool sizeSpecifiedField;
        
        private string[] categoriesField;
        
        private System.DateTime dateTimeSentField;
        
        private bool dateTimeSentSpecifiedField;
        
        private string displayCcField;
        
        private string displayToField;
        
        private bool hasAttachmentsField;
        
        private bool hasAttachmentsSpecifiedField;
        
        private ExtendedPropertyType[] extendedPropertyField;
        
        /// <remarks/>
        public ItemIdType ItemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
        
        /// <remarks/>
        public FolderIdType ParentFolderId {
            get {
                return this.parentFolderIdField;
            }
            set {
                this.parentFolderIdField = value;
            }
        }
        
        /// <remarks/>
        public string ItemClass {
            get {
                return this.itemClassField;
            }
            set {
                this.itemClassField = value;
            }
        }
        
        /// <remarks/>
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }
        
        /// <remarks/>
        public BodyType Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FileAttachment", typeof(FileAttachmentType), IsNullable=false)]
        public AttachmentType[] Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        public int Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeSpecifiedField;
            }
            set {
                this.sizeSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("String", IsNullable=false)]
        public string[] Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DateTimeSent {
            get {
                return this.dateTimeSentField;
            }
            set {
                this.dateTimeSentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeSentSpecified {
            get {
                return this.dateTimeSentSpecifiedField;
            }
            set {
                this.dateTimeSentSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayCc {
            get {
                return this.displayCcField;
            }
            set {
                this.displayCcField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayTo {
            get {
                return this.displayToField;
            }
            set {
                this.displayToField = value;
            }
        }
        
        /// <remarks/>
        public bool HasAttachments {
            get {
                return this.hasAttachmentsField;
            }
            set {
                this.hasAttachmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasAttachmentsSpecified {
            get {
                return this.hasAttachmentsSpecifiedField;
            }
            set {
                this.hasAttachmentsSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedProperty")]
        public ExtendedPropertyType[] ExtendedProperty {
            get {
                return this.extendedPropertyField;
            }
            set {
                this.extendedPropertyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseObjectCoreType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class MessageType : ItemType {
        
        private SingleRecipientType senderField;
        
        private EmailAddressType[] toRecipientsField;
        
        private EmailAddressType[] ccRecipientsField;
        
        private SingleRecipientType fromField;
        
        /// <remarks/>
        public SingleRecipientType Sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Mailbox", IsNullable=false)]
        public EmailAddressType[] ToRecipients {
            get {
                return this.toRecipientsField;
            }
            set {
                this.toRecipientsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Mailbox", IsNullable=false)]
        public EmailAddressType[] CcRecipients {
            get {
                return this.ccRecipientsField;
            }
            set {
                this.ccRecipientsField = value;
            }
        }
        
        /// <remarks/>
        public SingleRecipientType From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseObjectType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class ResponseObjectCoreType : MessageType {
        
        private ItemIdType referenceItemIdField;
        
        /// <remarks/>
        public ItemIdType ReferenceItemId {
            get {
                return this.referenceItemIdField;
            }
            set {
                this.referenceItemIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartResponseBaseType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class ResponseObjectType : ResponseObjectCoreType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartResponseType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class SmartResponseBaseType : ResponseObjectType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReplyToItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReplyAllToItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ForwardItemType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class SmartResponseType : SmartResponseBaseType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ReplyToItemType : SmartResponseType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ReplyAllToItemType : SmartResponseType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ForwardItemType : SmartResponseType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileAttachmentType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class AttachmentType {
        
        private AttachmentIdType attachmentIdField;
        
        private string nameField;
        
        private string contentTypeField;
        
        private int sizeField;
        
        private bool sizeSpecifiedField;
        
        /// <remarks/>
        public AttachmentIdType AttachmentId {
            get {
                return this.attachmentIdField;
            }
            set {
                this.attachmentIdField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string ContentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
            }
        }
        
        /// <remarks/>
        public int Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SizeSpecified {
            get {
                return this.sizeSpecifiedField;
            }
            set {
                this.sizeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FileAttachmentType : AttachmentType {
        
        private byte[] contentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ExtendedPropertyType {
        
        private PathToExtendedFieldType extendedFieldURIField;
        
        private object itemField;
        
        /// <remarks/>
        public PathToExtendedFieldType ExtendedFieldURI {
            get {
                return this.extendedFieldURIField;
            }
            set {
                this.extendedFieldURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Value", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class NonEmptyArrayOfAllItemsType {
        
        private ItemType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ForwardItem", typeof(ForwardItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Item", typeof(ItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Message", typeof(MessageType))]
        [System.Xml.Serialization.XmlElementAttribute("ReplyAllToItem", typeof(ReplyAllToItemType))]
        [System.Xml.Serialization.XmlElementAttribute("ReplyToItem", typeof(ReplyToItemType))]
        public ItemType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ArrayOfRealItemsType {
        
        private ItemType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Item", typeof(ItemType))]
        [System.Xml.Serialization.XmlElementAttribute("Message", typeof(MessageType))]
        public ItemType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BaseFolderType {
        
        private FolderIdType folderIdField;
        
        private FolderIdType parentFolderIdField;
        
        private string displayNameField;
        
        private ExtendedPropertyType[] extendedPropertyField;
        
        /// <remarks/>
        public FolderIdType FolderId {
            get {
                return this.folderIdField;
            }
            set {
                this.folderIdField = value;
            }
        }
        
        /// <remarks/>
        public FolderIdType ParentFolderId {
            get {
                return this.parentFolderIdField;
            }
            set {
                this.parentFolderIdField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedProperty")]
        public ExtendedPropertyType[] ExtendedProperty {
            get {
                return this.extendedPropertyField;
            }
            set {
                this.extendedPropertyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FolderType : BaseFolderType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathToUnindexedFieldType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PathToExtendedFieldType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class BasePathToElementType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PathToUnindexedFieldType : BasePathToElementType {
        
        private UnindexedFieldURIType fieldURIField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UnindexedFieldURIType FieldURI {
            get {
                return this.fieldURIField;
            }
            set {
                this.fieldURIField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class PathToExtendedFieldType : BasePathToElementType {
        
        private DistinguishedPropertySetType distinguishedPropertySetIdField;
        
        private bool distinguishedPropertySetIdSpecifiedField;
        
        private string propertyTagField;
        
        private string propertyNameField;
        
        private MapiPropertyTypeType propertyTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DistinguishedPropertySetType DistinguishedPropertySetId {
            get {
                return this.distinguishedPropertySetIdField;
            }
            set {
                this.distinguishedPropertySetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DistinguishedPropertySetIdSpecified {
            get {
                return this.distinguishedPropertySetIdSpecifiedField;
            }
            set {
                this.distinguishedPropertySetIdSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PropertyTag {
            get {
                return this.propertyTagField;
            }
            set {
                this.propertyTagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PropertyName {
            get {
                return this.propertyNameField;
            }
            set {
                this.propertyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MapiPropertyTypeType PropertyType {
            get {
                return this.propertyTypeField;
            }
            set {
                this.propertyTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ItemResponseShapeType {
        
        private DefaultShapeNamesType baseShapeField;
        
        private BasePathToElementType[] additionalPropertiesField;
        
        /// <remarks/>
        public DefaultShapeNamesType BaseShape {
            get {
                return this.baseShapeField;
            }
            set {
                this.baseShapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FieldURI", typeof(PathToUnindexedFieldType), IsNullable=false)]
        public BasePathToElementType[] AdditionalProperties {
            get {
                return this.additionalPropertiesField;
            }
            set {
                this.additionalPropertiesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FolderResponseShapeType {
        
        private DefaultShapeNamesType baseShapeField;
        
        private BasePathToElementType[] additionalPropertiesField;
        
        /// <remarks/>
        public DefaultShapeNamesType BaseShape {
            get {
                return this.baseShapeField;
            }
            set {
                this.baseShapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FieldURI", typeof(PathToUnindexedFieldType), IsNullable=false)]
        public BasePathToElementType[] AdditionalProperties {
            get {
                return this.additionalPropertiesField;
            }
            set {
                this.additionalPropertiesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class RestrictionType {
        
        private SearchExpressionType itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Contains", typeof(ContainsExpressionType))]
        [System.Xml.Serialization.XmlElementAttribute("IsEqualTo", typeof(IsEqualToType))]
        [System.Xml.Serialization.XmlElementAttribute("Or", typeof(OrType))]
        public SearchExpressionType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TwoOperandExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultipleOperandBooleanExpressionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContainsExpressionType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class SearchExpressionType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IsEqualToType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class TwoOperandExpressionType : SearchExpressionType {
        
        private BasePathToElementType itemField;
        
        private FieldURIOrConstantType fieldURIOrConstantField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("FieldURI", typeof(PathToUnindexedFieldType))]
        public BasePathToElementType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public FieldURIOrConstantType FieldURIOrConstant {
            get {
                return this.fieldURIOrConstantField;
            }
            set {
                this.fieldURIOrConstantField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class IsEqualToType : TwoOperandExpressionType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public abstract partial class MultipleOperandBooleanExpressionType : SearchExpressionType {
        
        private SearchExpressionType[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Contains", typeof(ContainsExpressionType))]
        [System.Xml.Serialization.XmlElementAttribute("IsEqualTo", typeof(IsEqualToType))]
        [System.Xml.Serialization.XmlElementAttribute("Or", typeof(OrType))]
        public SearchExpressionType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class OrType : MultipleOperandBooleanExpressionType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ContainsExpressionType : SearchExpressionType {
        
        private BasePathToElementType itemField;
        
        private ConstantValueType constantField;
        
        private ContainmentModeType containmentModeField;
        
        private bool containmentModeSpecifiedField;
        
        private ContainmentComparisonType containmentComparisonField;
        
        private bool containmentComparisonSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("FieldURI", typeof(PathToUnindexedFieldType))]
        public BasePathToElementType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public ConstantValueType Constant {
            get {
                return this.constantField;
            }
            set {
                this.constantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ContainmentModeType ContainmentMode {
            get {
                return this.containmentModeField;
            }
            set {
                this.containmentModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContainmentModeSpecified {
            get {
                return this.containmentModeSpecifiedField;
            }
            set {
                this.containmentModeSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ContainmentComparisonType ContainmentComparison {
            get {
                return this.containmentComparisonField;
            }
            set {
                this.containmentComparisonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ContainmentComparisonSpecified {
            get {
                return this.containmentComparisonSpecifiedField;
            }
            set {
                this.containmentComparisonSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FieldURIOrConstantType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Constant", typeof(ConstantValueType))]
        [System.Xml.Serialization.XmlElementAttribute("ExtendedFieldURI", typeof(PathToExtendedFieldType))]
        [System.Xml.Serialization.XmlElementAttribute("FieldURI", typeof(PathToUnindexedFieldType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class ConstantValueType {
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FindFolderParentType {
        
        private BaseFolderType[] foldersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Folder", typeof(FolderType), IsNullable=false)]
        public BaseFolderType[] Folders {
            get {
                return this.foldersField;
            }
            set {
                this.foldersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    public partial class FindItemParentType {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Items", typeof(ArrayOfRealItemsType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFolderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindFolderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseMoveCopyItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertIdType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendItemType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateAttachmentType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public abstract partial class BaseRequestType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetItemType : BaseRequestType {
        
        private ItemResponseShapeType itemShapeField;
        
        private BaseItemIdType[] itemIdsField;
        
        /// <remarks/>
        public ItemResponseShapeType ItemShape {
            get {
                return this.itemShapeField;
            }
            set {
                this.itemShapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemId", typeof(ItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseItemIdType[] ItemIds {
            get {
                return this.itemIdsField;
            }
            set {
                this.itemIdsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetFolderType : BaseRequestType {
        
        private FolderResponseShapeType folderShapeField;
        
        private BaseFolderIdType[] folderIdsField;
        
        /// <remarks/>
        public FolderResponseShapeType FolderShape {
            get {
                return this.folderShapeField;
            }
            set {
                this.folderShapeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DistinguishedFolderId", typeof(DistinguishedFolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FolderId", typeof(FolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseFolderIdType[] FolderIds {
            get {
                return this.folderIdsField;
            }
            set {
                this.folderIdsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindFolderType : BaseRequestType {
        
        private FolderResponseShapeType folderShapeField;
        
        private RestrictionType restrictionField;
        
        private BaseFolderIdType[] parentFolderIdsField;
        
        private FolderQueryTraversalType traversalField;
        
        /// <remarks/>
        public FolderResponseShapeType FolderShape {
            get {
                return this.folderShapeField;
            }
            set {
                this.folderShapeField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType Restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DistinguishedFolderId", typeof(DistinguishedFolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FolderId", typeof(FolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseFolderIdType[] ParentFolderIds {
            get {
                return this.parentFolderIdsField;
            }
            set {
                this.parentFolderIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FolderQueryTraversalType Traversal {
            get {
                return this.traversalField;
            }
            set {
                this.traversalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindItemType : BaseRequestType {
        
        private ItemResponseShapeType itemShapeField;
        
        private RestrictionType restrictionField;
        
        private BaseFolderIdType[] parentFolderIdsField;
        
        private ItemQueryTraversalType traversalField;
        
        /// <remarks/>
        public ItemResponseShapeType ItemShape {
            get {
                return this.itemShapeField;
            }
            set {
                this.itemShapeField = value;
            }
        }
        
        /// <remarks/>
        public RestrictionType Restriction {
            get {
                return this.restrictionField;
            }
            set {
                this.restrictionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DistinguishedFolderId", typeof(DistinguishedFolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FolderId", typeof(FolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseFolderIdType[] ParentFolderIds {
            get {
                return this.parentFolderIdsField;
            }
            set {
                this.parentFolderIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ItemQueryTraversalType Traversal {
            get {
                return this.traversalField;
            }
            set {
                this.traversalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyItemType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public abstract partial class BaseMoveCopyItemType : BaseRequestType {
        
        private TargetFolderIdType toFolderIdField;
        
        private BaseItemIdType[] itemIdsField;
        
        /// <remarks/>
        public TargetFolderIdType ToFolderId {
            get {
                return this.toFolderIdField;
            }
            set {
                this.toFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemId", typeof(ItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseItemIdType[] ItemIds {
            get {
                return this.itemIdsField;
            }
            set {
                this.itemIdsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CopyItemType : BaseMoveCopyItemType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class DeleteItemType : BaseRequestType {
        
        private BaseItemIdType[] itemIdsField;
        
        private DisposalType deleteTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemId", typeof(ItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseItemIdType[] ItemIds {
            get {
                return this.itemIdsField;
            }
            set {
                this.itemIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DisposalType DeleteType {
            get {
                return this.deleteTypeField;
            }
            set {
                this.deleteTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ConvertIdType : BaseRequestType {
        
        private AlternateIdBaseType[] sourceIdsField;
        
        private IdFormatType destinationFormatField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AlternateId", typeof(AlternateIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AlternatePublicFolderId", typeof(AlternatePublicFolderIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AlternatePublicFolderItemId", typeof(AlternatePublicFolderItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public AlternateIdBaseType[] SourceIds {
            get {
                return this.sourceIdsField;
            }
            set {
                this.sourceIdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IdFormatType DestinationFormat {
            get {
                return this.destinationFormatField;
            }
            set {
                this.destinationFormatField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateItemType : BaseRequestType {
        
        private TargetFolderIdType savedItemFolderIdField;
        
        private NonEmptyArrayOfAllItemsType itemsField;
        
        private MessageDispositionType messageDispositionField;
        
        private bool messageDispositionSpecifiedField;
        
        /// <remarks/>
        public TargetFolderIdType SavedItemFolderId {
            get {
                return this.savedItemFolderIdField;
            }
            set {
                this.savedItemFolderIdField = value;
            }
        }
        
        /// <remarks/>
        public NonEmptyArrayOfAllItemsType Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MessageDispositionType MessageDisposition {
            get {
                return this.messageDispositionField;
            }
            set {
                this.messageDispositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MessageDispositionSpecified {
            get {
                return this.messageDispositionSpecifiedField;
            }
            set {
                this.messageDispositionSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class SendItemType : BaseRequestType {
        
        private BaseItemIdType[] itemIdsField;
        
        private TargetFolderIdType savedItemFolderIdField;
        
        private bool saveItemToFolderField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ItemId", typeof(ItemIdType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseItemIdType[] ItemIds {
            get {
                return this.itemIdsField;
            }
            set {
                this.itemIdsField = value;
            }
        }
        
        /// <remarks/>
        public TargetFolderIdType SavedItemFolderId {
            get {
                return this.savedItemFolderIdField;
            }
            set {
                this.savedItemFolderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SaveItemToFolder {
            get {
                return this.saveItemToFolderField;
            }
            set {
                this.saveItemToFolderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateAttachmentType : BaseRequestType {
        
        private ItemIdType parentItemIdField;
        
        private AttachmentType[] attachmentsField;
        
        /// <remarks/>
        public ItemIdType ParentItemId {
            get {
                return this.parentItemIdField;
            }
            set {
                this.parentItemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FileAttachment", typeof(FileAttachmentType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public AttachmentType[] Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetFolderResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindFolderResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertIdResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendItemResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateAttachmentResponseType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class BaseResponseMessageType {
        
        private ArrayOfResponseMessagesType responseMessagesField;
        
        /// <remarks/>
        public ArrayOfResponseMessagesType ResponseMessages {
            get {
                return this.responseMessagesField;
            }
            set {
                this.responseMessagesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class GetFolderResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindFolderResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CopyItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class DeleteItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ConvertIdResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class SendItemResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class CreateAttachmentResponseType : BaseResponseMessageType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ArrayOfResponseMessagesType {
        
        private ResponseMessageType[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConvertIdResponseMessage", typeof(ConvertIdResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("CopyItemResponseMessage", typeof(ItemInfoResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("CreateAttachmentResponseMessage", typeof(AttachmentInfoResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("CreateItemResponseMessage", typeof(ItemInfoResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("DeleteItemResponseMessage", typeof(ResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("FindFolderResponseMessage", typeof(FindFolderResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("FindItemResponseMessage", typeof(FindItemResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("GetFolderResponseMessage", typeof(FolderInfoResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("GetItemResponseMessage", typeof(ItemInfoResponseMessageType))]
        [System.Xml.Serialization.XmlElementAttribute("SendItemResponseMessage", typeof(ResponseMessageType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public ResponseMessageType[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        ConvertIdResponseMessage,
        
        /// <remarks/>
        CopyItemResponseMessage,
        
        /// <remarks/>
        CreateAttachmentResponseMessage,
        
        /// <remarks/>
        CreateItemResponseMessage,
        
        /// <remarks/>
        DeleteItemResponseMessage,
        
        /// <remarks/>
        FindFolderResponseMessage,
        
        /// <remarks/>
        FindItemResponseMessage,
        
        /// <remarks/>
        GetFolderResponseMessage,
        
        /// <remarks/>
        GetItemResponseMessage,
        
        /// <remarks/>
        SendItemResponseMessage,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemInfoResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FolderInfoResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindFolderResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FindItemResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertIdResponseMessageType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AttachmentInfoResponseMessageType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ResponseMessageType {
        
        private string messageTextField;
        
        private ResponseCodeType responseCodeField;
        
        private bool responseCodeSpecifiedField;
        
        private ResponseClassType responseClassField;
        
        /// <remarks/>
        public string MessageText {
            get {
                return this.messageTextField;
            }
            set {
                this.messageTextField = value;
            }
        }
        
        /// <remarks/>
        public ResponseCodeType ResponseCode {
            get {
                return this.responseCodeField;
            }
            set {
                this.responseCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponseCodeSpecified {
            get {
                return this.responseCodeSpecifiedField;
            }
            set {
                this.responseCodeSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ResponseClassType ResponseClass {
            get {
                return this.responseClassField;
            }
            set {
                this.responseClassField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ItemInfoResponseMessageType : ResponseMessageType {
        
        private ArrayOfRealItemsType itemsField;
        
        /// <remarks/>
        public ArrayOfRealItemsType Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FolderInfoResponseMessageType : ResponseMessageType {
        
        private BaseFolderType[] foldersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Folder", typeof(FolderType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public BaseFolderType[] Folders {
            get {
                return this.foldersField;
            }
            set {
                this.foldersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindFolderResponseMessageType : ResponseMessageType {
        
        private FindFolderParentType rootFolderField;
        
        /// <remarks/>
        public FindFolderParentType RootFolder {
            get {
                return this.rootFolderField;
            }
            set {
                this.rootFolderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class FindItemResponseMessageType : ResponseMessageType {
        
        private FindItemParentType rootFolderField;
        
        /// <remarks/>
        public FindItemParentType RootFolder {
            get {
                return this.rootFolderField;
            }
            set {
                this.rootFolderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class ConvertIdResponseMessageType : ResponseMessageType {
        
        private AlternateIdBaseType alternateIdField;
        
        /// <remarks/>
        public AlternateIdBaseType AlternateId {
            get {
                return this.alternateIdField;
            }
            set {
                this.alternateIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1099.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/messages")]
    public partial class AttachmentInfoResponseMessageType : ResponseMessageType {
        
        private AttachmentType[] attachmentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FileAttachment", typeof(FileAttachmentType), Namespace="http://schemas.microsoft.com/exchange/services/2006/types", IsNullable=false)]
        public AttachmentType[] Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
    }
}
