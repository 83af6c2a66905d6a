namespace exchangeNorneniaOwaNet.ExchangeWebServices2k10 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void AddDelegateCompletedEventHandler(object sender, AddDelegateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void ApplyConversationActionCompletedEventHandler(object sender, ApplyConversationActionCompletedEventArgs e);
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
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
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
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
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum AggregateType {
        
        /// <remarks/>
        Minimum,
        
        /// <remarks/>
        Maximum,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum CalendarItemTypeType {
        
        /// <remarks/>
        Single,
        
        /// <remarks/>
        Occurrence,
        
        /// <remarks/>
        Exception,
        
        /// <remarks/>
        RecurringMaster,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum CalendarItemCreateOrDeleteOperationType {
        
        /// <remarks/>
        SendToNone,
        
        /// <remarks/>
        SendOnlyToAll,
        
        /// <remarks/>
        SendToAllAndSaveCopy,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum CalendarItemUpdateOperationType {
        
        /// <remarks/>
        SendToNone,
        
        /// <remarks/>
        SendOnlyToAll,
        
        /// <remarks/>
        SendOnlyToChanged,
        
        /// <remarks/>
        SendToAllAndSaveCopy,
        
        /// <remarks/>
        SendToChangedAndSaveCopy,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum AffectedTaskOccurrencesType {
        
        /// <remarks/>
        AllOccurrences,
        
        /// <remarks/>
        SpecifiedOccurrenceOnly,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum ConflictResolutionType {
        
        /// <remarks/>
        NeverOverwrite,
        
        /// <remarks/>
        AutoResolve,
        
        /// <remarks/>
        AlwaysOverwrite,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum BodyTypeType {
        
        /// <remarks/>
        HTML,
        
        /// <remarks/>
        Text,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum BodyTypeResponseType {
        
        /// <remarks/>
        Best,

        /// <remarks/>
        HTML,

        /// <remarks/>
        Text,
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum ConnectionStatusType {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        Closed,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum CalendarPermissionReadAccessType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        TimeOnly,
        
        /// <remarks/>
        TimeAndSubjectAndLocation,
        
        /// <remarks/>
        FullDetails,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum CalendarPermissionLevelType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Owner,
        
        /// <remarks/>
        PublishingEditor,
        
        /// <remarks/>
        Editor,
        
        /// <remarks/>
        PublishingAuthor,
        
        /// <remarks/>
        Author,
        
        /// <remarks/>
        NoneditingAuthor,
        
        /// <remarks/>
        Reviewer,
        
        /// <remarks/>
        Contributor,
        
        /// <remarks/>
        FreeBusyTimeOnly,
        
        /// <remarks/>
        FreeBusyTimeAndSubjectAndLocation,
        
        /// <remarks/>
        Custom,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum ConnectionFailureCauseType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        UserBusy,
        
        /// <remarks/>
        NoAnswer,
        
        /// <remarks/>
        Unavailable,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public enum ContactSourceType {
        
        /// <remarks/>
        ActiveDirectory,
        
        /// <remarks/>
        Store,
    }
}
