namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    
    /// <summary>
    /// The search hit's fields that the search page fills from the archive's result XML
    /// (SearchController.GetSearchResults) and shows in its grid.
    /// </summary>
    public partial class SearchResultInfo {
        
        public string From { get; set; }
        
        public string Subject { get; set; }
        
        public long Rank { get; set; }
        
        public long Size { get; set; }
        
        public int Version { get; set; }
        
        /// <summary>
        /// This is non-nullable, so a hit whose date is never filled keeps DateTime.MinValue.
        /// </summary>
        public System.DateTime Created { get; set; }
        
        public System.DateTime Received { get; set; }
        
        public exchangeNorneniaOwaNetMvc.Models.MessageClass MessageClass { get; set; }
        
        /// <summary>
        /// This is a long here, as in AddDocTag and CopyDocTags. GetContentListForMessage takes the
        /// same id as a string, for example "12345" for 12345.
        /// </summary>
        public long DocSeqId { get; set; }
        
        public int TableID { get; set; }
        
        public string ParentFolder { get; set; }
        
        public string NorneniaID { get; set; }
        
        public int OwnerMBXID { get; set; }
        
        public string AttachmentName { get; set; }
        
        public string EntryID { get; set; }
        
        public bool IsArchived { get; set; }
        
        public bool HasAttachment { get; set; }
    }
}
