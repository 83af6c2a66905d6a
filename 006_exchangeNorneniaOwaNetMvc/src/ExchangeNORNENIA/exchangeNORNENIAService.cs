#pragma warning disable 1591

namespace exchangeNorneniaOwaNetMvc.ExchangeNORNENIA {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="exchangeNORNENIAServiceSoap", Namespace="http://www.lormezo.com/exchangePAMWS/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Recipient))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MailboxToSearch[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    public partial class exchangeNORNENIAService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback ManageLegalHoldOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocsInfoOperationCompleted;

        private System.Threading.SendOrPostCallback InsertSearchTemplateOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateSearchTemplateOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteSearchTemplateOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteSearchResultOperationCompleted;

        private System.Threading.SendOrPostCallback InsertSearchResultOperationCompleted;

        private System.Threading.SendOrPostCallback GetSearchResultDocumentGUIDsOperationCompleted;

        private System.Threading.SendOrPostCallback GetSearchResultDocumentsOperationCompleted;

        private System.Threading.SendOrPostCallback InsertSearchResultDocumentsOperationCompleted;

        private System.Threading.SendOrPostCallback FindDOCIDsToDOCGUIDsOperationCompleted;

        private System.Threading.SendOrPostCallback GetMailboxByDocGUIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentTagsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentsTagsOperationCompleted;

        private System.Threading.SendOrPostCallback GetFolderDocTagsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentTagsExOperationCompleted;

        private System.Threading.SendOrPostCallback GetLockStatusOperationCompleted;

        private System.Threading.SendOrPostCallback LockSearchResultDocumentsOperationCompleted;

        private System.Threading.SendOrPostCallback FindMailboxSizeOperationCompleted;

        private System.Threading.SendOrPostCallback FindMailboxesSizeOperationCompleted;

        private System.Threading.SendOrPostCallback GetMailboxInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetFoldersPubOperationCompleted;

        private System.Threading.SendOrPostCallback FindMailboxByGUIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetFolderItemsDOCGUIDsOperationCompleted;

        private System.Threading.SendOrPostCallback GetPubFolderItemsDOCGUIDsOperationCompleted;

        private System.Threading.SendOrPostCallback GetFolderItemsMinimumOperationCompleted;

        private System.Threading.SendOrPostCallback GetFolderPubItemsMinimumOperationCompleted;

        private System.Threading.SendOrPostCallback RestoreMessageOperationCompleted;

        private System.Threading.SendOrPostCallback GetMailboxIdBySIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetPublicFoldersOperationCompleted;

        private System.Threading.SendOrPostCallback GetMissingMailboxFoldersOperationCompleted;

        private System.Threading.SendOrPostCallback GetMissingPublicFoldersOperationCompleted;

        private System.Threading.SendOrPostCallback CreateNewFolderOperationCompleted;

        private System.Threading.SendOrPostCallback ImportMailboxOperationCompleted;

        private System.Threading.SendOrPostCallback SetRetentionTimeOperationCompleted;

        private System.Threading.SendOrPostCallback MarkForDeletionOperationCompleted;

        private System.Threading.SendOrPostCallback FindDOCGUIDToDOCIDOptimizedOperationCompleted;

        private System.Threading.SendOrPostCallback FindDOCGUIDToDOCIDOptimizedDtOperationCompleted;

        private System.Threading.SendOrPostCallback GetRecipientsOperationCompleted;

        private System.Threading.SendOrPostCallback FindDOCGUIDToDOCIDOptimizedDicOperationCompleted;

        private System.Threading.SendOrPostCallback GetItemsInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetItemInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetItemUpdatesForSearchResultsOperationCompleted;

        private System.Threading.SendOrPostCallback AddDocCommentOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocCommentsOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDocCommentOperationCompleted;

        private System.Threading.SendOrPostCallback LookupADObjectsOperationCompleted;

        private System.Threading.SendOrPostCallback AddTaskItemsOperationCompleted;

        private System.Threading.SendOrPostCallback AddTaskItemsSearchOperationCompleted;

        private System.Threading.SendOrPostCallback GetTaskStatusOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateTaskStatusOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteTaskItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetTaskProcessedItemsOperationCompleted;

        private System.Threading.SendOrPostCallback TagTaskItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetTaskResultOperationCompleted;

        private System.Threading.SendOrPostCallback LockTaskItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetTaskItemsForExportOperationCompleted;

        private System.Threading.SendOrPostCallback SetRetentionTaskItemsOperationCompleted;

        private System.Threading.SendOrPostCallback MarkForDeletionTaskItemsOperationCompleted;

        private System.Threading.SendOrPostCallback AddRequestItemsOperationCompleted;

        private System.Threading.SendOrPostCallback AddRequestItemsSearchOperationCompleted;

        private System.Threading.SendOrPostCallback GetRequestItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetRequestHistoryItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetRequestHistoryItemsCountOperationCompleted;

        private System.Threading.SendOrPostCallback SetSelectedItemsToTempOperationCompleted;

        private System.Threading.SendOrPostCallback RequestDenyOperationCompleted;

        private System.Threading.SendOrPostCallback GetSelectedItemsFromTempOperationCompleted;

        private System.Threading.SendOrPostCallback SetRetentionRequestItemsOperationCompleted;

        private System.Threading.SendOrPostCallback DelExpiredTempRequestItemsOperationCompleted;

        private System.Threading.SendOrPostCallback AddItemsToExportOperationCompleted;

        private System.Threading.SendOrPostCallback ArchiveOperationCompleted;

        private System.Threading.SendOrPostCallback AuthenticateUserOperationCompleted;

        private System.Threading.SendOrPostCallback RestoreOperationCompleted;

        private System.Threading.SendOrPostCallback RestoreAWOperationCompleted;

        private System.Threading.SendOrPostCallback GetRestoreStructureOperationCompleted;

        private System.Threading.SendOrPostCallback CreateNewInstanceOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteFromArchiveOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateMessagePropertiesOperationCompleted;

        private System.Threading.SendOrPostCallback GetDefaultRetentionOperationCompleted;

        private System.Threading.SendOrPostCallback GetDefaultRetentionExOperationCompleted;

        private System.Threading.SendOrPostCallback HasSelectRetentionRightOperationCompleted;

        private System.Threading.SendOrPostCallback ArchiveExOperationCompleted;

        private System.Threading.SendOrPostCallback RestoreExOperationCompleted;

        private System.Threading.SendOrPostCallback ResolveUserOperationCompleted;

        private System.Threading.SendOrPostCallback ResolveUserExOperationCompleted;

        private System.Threading.SendOrPostCallback ResolveUserExEOperationCompleted;

        private System.Threading.SendOrPostCallback ResolveNamesOperationCompleted;

        private System.Threading.SendOrPostCallback GetAddinSettingForMailboxUserOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllSettingsForMailboxUserOperationCompleted;

        private System.Threading.SendOrPostCallback AddInMailboxRightsOperationCompleted;

        private System.Threading.SendOrPostCallback AddInRightsOperationCompleted;

        private System.Threading.SendOrPostCallback ReadServerConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetVersionsInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetWellknownFolderNamesOperationCompleted;

        private System.Threading.SendOrPostCallback IMAPSupportedOperationCompleted;

        private System.Threading.SendOrPostCallback GetVersionInfoOperationCompleted;

        private System.Threading.SendOrPostCallback VersionOperationCompleted;

        private System.Threading.SendOrPostCallback ClearServiceOperationCompleted;

        private System.Threading.SendOrPostCallback CopyMailToDraftOperationCompleted;

        private System.Threading.SendOrPostCallback FulltextSearchExOperationCompleted;

        private System.Threading.SendOrPostCallback FulltextSearchOperationCompleted;

        private System.Threading.SendOrPostCallback AWFulltextSearchOperationCompleted;

        private System.Threading.SendOrPostCallback GetLocationsOperationCompleted;

        private System.Threading.SendOrPostCallback GetLocationServersOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllLocationServersOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllMailboxesOperationCompleted;

        private System.Threading.SendOrPostCallback GetMailboxCollectionOperationCompleted;

        private System.Threading.SendOrPostCallback GetOneArchiveFolderOperationCompleted;

        private System.Threading.SendOrPostCallback RenameTagOperationCompleted;

        private System.Threading.SendOrPostCallback GetMBXListOperationCompleted;

        private System.Threading.SendOrPostCallback FindMailboxInfoBySIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetLockedSearchResultOperationCompleted;

        private System.Threading.SendOrPostCallback GetSearchResultOperationCompleted;

        private System.Threading.SendOrPostCallback GetSearchTemplatesOperationCompleted;

        private System.Threading.SendOrPostCallback GetAccessibleMailboxesOperationCompleted;

        private System.Threading.SendOrPostCallback GetContentListForMessageOperationCompleted;

        private System.Threading.SendOrPostCallback AuthenticateUserByEmailOperationCompleted;

        private System.Threading.SendOrPostCallback GetAccessPermissionsOperationCompleted;

        private System.Threading.SendOrPostCallback GetRawAccessibleMailboxesOperationCompleted;

        private System.Threading.SendOrPostCallback InsertNewFolderOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateMigrationStatusInMailboxOperationCompleted;

        private System.Threading.SendOrPostCallback MigrateDocumentToO365OperationCompleted;

        private System.Threading.SendOrPostCallback InsertExtFolderOperationCompleted;

        private System.Threading.SendOrPostCallback GetExtFolderItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetMsgTagsOperationCompleted;

        private System.Threading.SendOrPostCallback GetLocationTagsOperationCompleted;

        private System.Threading.SendOrPostCallback AddDocTagOperationCompleted;

        private System.Threading.SendOrPostCallback CopyDocTagsOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDocTagOperationCompleted;

        private System.Threading.SendOrPostCallback GetTaggedDocumentsOperationCompleted;

        private System.Threading.SendOrPostCallback GetArchiveFoldersOptimizedOperationCompleted;

        private System.Threading.SendOrPostCallback GetExtFolderItemsCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetExtArchiveFoldersOperationCompleted;

        private System.Threading.SendOrPostCallback GetArchiveFoldersOperationCompleted;

        private System.Threading.SendOrPostCallback GetLocationServerByIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetLocationFromRegistryOperationCompleted;

        private System.Threading.SendOrPostCallback GetDefaultRetentionCategoryIdFromRegistryOperationCompleted;

        private System.Threading.SendOrPostCallback GetSessionOperationCompleted;

        private System.Threading.SendOrPostCallback CreateTagOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteTagOperationCompleted;

        private System.Threading.SendOrPostCallback CreateGlobalTagOperationCompleted;

        private System.Threading.SendOrPostCallback AssignTagToDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback AssignTagToDocumentForUserOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveTagFromDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveTagFromDocumentForUserOperationCompleted;

        private System.Threading.SendOrPostCallback GetJobsForMailboxOperationCompleted;

        private System.Threading.SendOrPostCallback GetJobInfoOperationCompleted;

        private System.Threading.SendOrPostCallback CancelJobExecutionOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveJobOperationCompleted;

        private System.Threading.SendOrPostCallback ExportDocumentsToMailboxOperationCompleted;

        private System.Threading.SendOrPostCallback ExportDocumentsToPSTOperationCompleted;

        private System.Threading.SendOrPostCallback GetFileInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetDocumentDescriptionOperationCompleted;

        private System.Threading.SendOrPostCallback ArchiveFileOperationCompleted;

        private System.Threading.SendOrPostCallback TransferFileOperationCompleted;

        private System.Threading.SendOrPostCallback GetAutodiscoveryUrlOperationCompleted;

        private System.Threading.SendOrPostCallback RestoreMessageExOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteMessageExOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteMessageExPublicOperationCompleted;

        private System.Threading.SendOrPostCallback RestoreLostMailboxFoldersOperationCompleted;

        private System.Threading.SendOrPostCallback RestoreLostPublicFoldersOperationCompleted;

        private System.Threading.SendOrPostCallback GetMailboxFoldersOperationCompleted;

        private System.Threading.SendOrPostCallback GetMailboxFoldersExOperationCompleted;

        private System.Threading.SendOrPostCallback GetArchivedFolderItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetRetentionDatesOperationCompleted;

        private System.Threading.SendOrPostCallback FindMailboxToDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback GetArchivedFolderItemsAWOperationCompleted;

        private System.Threading.SendOrPostCallback GetArchivedFolderItemsAWdtOperationCompleted;

        private System.Threading.SendOrPostCallback GetArchivedFolderItemsAWdtCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetArchiveStatisticsOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllDeletedFolderItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDeletedMailboxItemsOperationCompleted;

        private System.Threading.SendOrPostCallback GetDeletedMailboxItemsdtOperationCompleted;

        private System.Threading.SendOrPostCallback FindO365UserFromDBOperationCompleted;

        private System.Threading.SendOrPostCallback FindO365UserBySIDFromDBOperationCompleted;

        private System.Threading.SendOrPostCallback GetArchivedFolderItemsExOperationCompleted;

        private System.Threading.SendOrPostCallback RecoverDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteArchivedMessageOperationCompleted;

        private System.Threading.SendOrPostCallback GetSearchTemplatesAndResultsOperationCompleted;

        private System.Threading.SendOrPostCallback IsAccessAllowedOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        public exchangeNORNENIAService() {
            this.Url = global::exchangeNorneniaOwaNetMvc.Properties.Settings.Default.exchangeNorneniaOwaNetMvc_ExchangeNORNENIA_exchangeNORNENIAService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ManageLegalHoldCompletedEventHandler ManageLegalHoldCompleted;
        
        public event GetDocsInfoCompletedEventHandler GetDocsInfoCompleted;
        
        public event InsertSearchTemplateCompletedEventHandler InsertSearchTemplateCompleted;
        
        public event UpdateSearchTemplateCompletedEventHandler UpdateSearchTemplateCompleted;
        
        public event DeleteSearchTemplateCompletedEventHandler DeleteSearchTemplateCompleted;
        
        public event DeleteSearchResultCompletedEventHandler DeleteSearchResultCompleted;
        
        public event InsertSearchResultCompletedEventHandler InsertSearchResultCompleted;
        
        public event GetSearchResultDocumentGUIDsCompletedEventHandler GetSearchResultDocumentGUIDsCompleted;
        
        public event GetSearchResultDocumentsCompletedEventHandler GetSearchResultDocumentsCompleted;
        
        public event InsertSearchResultDocumentsCompletedEventHandler InsertSearchResultDocumentsCompleted;
        
        public event FindDOCIDsToDOCGUIDsCompletedEventHandler FindDOCIDsToDOCGUIDsCompleted;
        
        public event GetMailboxByDocGUIDCompletedEventHandler GetMailboxByDocGUIDCompleted;
        
        public event GetDocumentTagsCompletedEventHandler GetDocumentTagsCompleted;
        
        public event GetDocumentsTagsCompletedEventHandler GetDocumentsTagsCompleted;
        
        public event GetFolderDocTagsCompletedEventHandler GetFolderDocTagsCompleted;
        
        public event GetDocumentTagsExCompletedEventHandler GetDocumentTagsExCompleted;
        
        public event GetLockStatusCompletedEventHandler GetLockStatusCompleted;
        
        public event LockSearchResultDocumentsCompletedEventHandler LockSearchResultDocumentsCompleted;
        
        public event FindMailboxSizeCompletedEventHandler FindMailboxSizeCompleted;
        
        public event FindMailboxesSizeCompletedEventHandler FindMailboxesSizeCompleted;
        
        public event GetMailboxInfoCompletedEventHandler GetMailboxInfoCompleted;
        
        public event GetFoldersPubCompletedEventHandler GetFoldersPubCompleted;
        
        public event FindMailboxByGUIDCompletedEventHandler FindMailboxByGUIDCompleted;
        
        public event GetFolderItemsDOCGUIDsCompletedEventHandler GetFolderItemsDOCGUIDsCompleted;
        
        public event GetPubFolderItemsDOCGUIDsCompletedEventHandler GetPubFolderItemsDOCGUIDsCompleted;
        
        public event GetFolderItemsMinimumCompletedEventHandler GetFolderItemsMinimumCompleted;
        
        public event GetFolderPubItemsMinimumCompletedEventHandler GetFolderPubItemsMinimumCompleted;
        
        public event RestoreMessageCompletedEventHandler RestoreMessageCompleted;
        
        public event GetMailboxIdBySIDCompletedEventHandler GetMailboxIdBySIDCompleted;
        
        public event GetPublicFoldersCompletedEventHandler GetPublicFoldersCompleted;
        
        public event GetMissingMailboxFoldersCompletedEventHandler GetMissingMailboxFoldersCompleted;
        
        public event GetMissingPublicFoldersCompletedEventHandler GetMissingPublicFoldersCompleted;
        
        public event CreateNewFolderCompletedEventHandler CreateNewFolderCompleted;
        
        public event ImportMailboxCompletedEventHandler ImportMailboxCompleted;
        
        public event SetRetentionTimeCompletedEventHandler SetRetentionTimeCompleted;
        
        public event MarkForDeletionCompletedEventHandler MarkForDeletionCompleted;
        
        public event FindDOCGUIDToDOCIDOptimizedCompletedEventHandler FindDOCGUIDToDOCIDOptimizedCompleted;
        
        public event FindDOCGUIDToDOCIDOptimizedDtCompletedEventHandler FindDOCGUIDToDOCIDOptimizedDtCompleted;
        
        public event GetRecipientsCompletedEventHandler GetRecipientsCompleted;
        
        public event FindDOCGUIDToDOCIDOptimizedDicCompletedEventHandler FindDOCGUIDToDOCIDOptimizedDicCompleted;
        
        public event GetItemsInfoCompletedEventHandler GetItemsInfoCompleted;
        
        public event GetItemInfoCompletedEventHandler GetItemInfoCompleted;
        
        public event GetItemUpdatesForSearchResultsCompletedEventHandler GetItemUpdatesForSearchResultsCompleted;
        
        public event AddDocCommentCompletedEventHandler AddDocCommentCompleted;
        
        public event GetDocCommentsCompletedEventHandler GetDocCommentsCompleted;
        
        public event DeleteDocCommentCompletedEventHandler DeleteDocCommentCompleted;
        
        public event LookupADObjectsCompletedEventHandler LookupADObjectsCompleted;
        
        public event AddTaskItemsCompletedEventHandler AddTaskItemsCompleted;
        
        public event AddTaskItemsSearchCompletedEventHandler AddTaskItemsSearchCompleted;
        
        public event GetTaskStatusCompletedEventHandler GetTaskStatusCompleted;
        
        public event UpdateTaskStatusCompletedEventHandler UpdateTaskStatusCompleted;
        
        public event DeleteTaskItemsCompletedEventHandler DeleteTaskItemsCompleted;
        
        public event GetTaskProcessedItemsCompletedEventHandler GetTaskProcessedItemsCompleted;
        
        public event TagTaskItemsCompletedEventHandler TagTaskItemsCompleted;
        
        public event GetTaskResultCompletedEventHandler GetTaskResultCompleted;
        
        public event LockTaskItemsCompletedEventHandler LockTaskItemsCompleted;
        
        public event GetTaskItemsForExportCompletedEventHandler GetTaskItemsForExportCompleted;
        
        public event SetRetentionTaskItemsCompletedEventHandler SetRetentionTaskItemsCompleted;
        
        public event MarkForDeletionTaskItemsCompletedEventHandler MarkForDeletionTaskItemsCompleted;
        
        public event AddRequestItemsCompletedEventHandler AddRequestItemsCompleted;
        
        public event AddRequestItemsSearchCompletedEventHandler AddRequestItemsSearchCompleted;
        
        public event GetRequestItemsCompletedEventHandler GetRequestItemsCompleted;
        
        public event GetRequestHistoryItemsCompletedEventHandler GetRequestHistoryItemsCompleted;
        
        public event GetRequestHistoryItemsCountCompletedEventHandler GetRequestHistoryItemsCountCompleted;
        
        public event SetSelectedItemsToTempCompletedEventHandler SetSelectedItemsToTempCompleted;
        
        public event RequestDenyCompletedEventHandler RequestDenyCompleted;
        
        public event GetSelectedItemsFromTempCompletedEventHandler GetSelectedItemsFromTempCompleted;
        
        public event SetRetentionRequestItemsCompletedEventHandler SetRetentionRequestItemsCompleted;
        
        public event DelExpiredTempRequestItemsCompletedEventHandler DelExpiredTempRequestItemsCompleted;
        
        public event AddItemsToExportCompletedEventHandler AddItemsToExportCompleted;
        
        public event ArchiveCompletedEventHandler ArchiveCompleted;
        
        public event AuthenticateUserCompletedEventHandler AuthenticateUserCompleted;
        
        public event RestoreCompletedEventHandler RestoreCompleted;
        
        public event RestoreAWCompletedEventHandler RestoreAWCompleted;
        
        public event GetRestoreStructureCompletedEventHandler GetRestoreStructureCompleted;
        
        public event CreateNewInstanceCompletedEventHandler CreateNewInstanceCompleted;
        
        public event DeleteFromArchiveCompletedEventHandler DeleteFromArchiveCompleted;
        
        public event UpdateMessagePropertiesCompletedEventHandler UpdateMessagePropertiesCompleted;
        
        public event GetDefaultRetentionCompletedEventHandler GetDefaultRetentionCompleted;
        
        public event GetDefaultRetentionExCompletedEventHandler GetDefaultRetentionExCompleted;
        
        public event HasSelectRetentionRightCompletedEventHandler HasSelectRetentionRightCompleted;
        
        public event ArchiveExCompletedEventHandler ArchiveExCompleted;
        
        public event RestoreExCompletedEventHandler RestoreExCompleted;
        
        public event ResolveUserCompletedEventHandler ResolveUserCompleted;
        
        public event ResolveUserExCompletedEventHandler ResolveUserExCompleted;
        
        public event ResolveUserExECompletedEventHandler ResolveUserExECompleted;
        
        public event ResolveNamesCompletedEventHandler ResolveNamesCompleted;
        
        public event GetAddinSettingForMailboxUserCompletedEventHandler GetAddinSettingForMailboxUserCompleted;
        
        public event GetAllSettingsForMailboxUserCompletedEventHandler GetAllSettingsForMailboxUserCompleted;
        
        public event AddInMailboxRightsCompletedEventHandler AddInMailboxRightsCompleted;
        
        public event AddInRightsCompletedEventHandler AddInRightsCompleted;
        
        public event ReadServerConfigurationCompletedEventHandler ReadServerConfigurationCompleted;
        
        public event GetVersionsInfoCompletedEventHandler GetVersionsInfoCompleted;
        
        public event GetWellknownFolderNamesCompletedEventHandler GetWellknownFolderNamesCompleted;
        
        public event IMAPSupportedCompletedEventHandler IMAPSupportedCompleted;
        
        public event GetVersionInfoCompletedEventHandler GetVersionInfoCompleted;
        
        public event VersionCompletedEventHandler VersionCompleted;
        
        public event ClearServiceCompletedEventHandler ClearServiceCompleted;
        
        public event CopyMailToDraftCompletedEventHandler CopyMailToDraftCompleted;
        
        public event FulltextSearchExCompletedEventHandler FulltextSearchExCompleted;
        
        public event FulltextSearchCompletedEventHandler FulltextSearchCompleted;
        
        public event AWFulltextSearchCompletedEventHandler AWFulltextSearchCompleted;
        
        public event GetLocationsCompletedEventHandler GetLocationsCompleted;
        
        public event GetLocationServersCompletedEventHandler GetLocationServersCompleted;
        
        public event GetAllLocationServersCompletedEventHandler GetAllLocationServersCompleted;
        
        public event GetAllMailboxesCompletedEventHandler GetAllMailboxesCompleted;
        
        public event GetMailboxCollectionCompletedEventHandler GetMailboxCollectionCompleted;
        
        public event GetOneArchiveFolderCompletedEventHandler GetOneArchiveFolderCompleted;
        
        public event RenameTagCompletedEventHandler RenameTagCompleted;
        
        public event GetMBXListCompletedEventHandler GetMBXListCompleted;
        
        public event FindMailboxInfoBySIDCompletedEventHandler FindMailboxInfoBySIDCompleted;
        
        public event GetLockedSearchResultCompletedEventHandler GetLockedSearchResultCompleted;
        
        public event GetSearchResultCompletedEventHandler GetSearchResultCompleted;
        
        public event GetSearchTemplatesCompletedEventHandler GetSearchTemplatesCompleted;
        
        public event GetAccessibleMailboxesCompletedEventHandler GetAccessibleMailboxesCompleted;
        
        public event GetContentListForMessageCompletedEventHandler GetContentListForMessageCompleted;
        
        public event AuthenticateUserByEmailCompletedEventHandler AuthenticateUserByEmailCompleted;
        
        public event GetAccessPermissionsCompletedEventHandler GetAccessPermissionsCompleted;
        
        public event GetRawAccessibleMailboxesCompletedEventHandler GetRawAccessibleMailboxesCompleted;
        
        public event InsertNewFolderCompletedEventHandler InsertNewFolderCompleted;
        
        public event UpdateMigrationStatusInMailboxCompletedEventHandler UpdateMigrationStatusInMailboxCompleted;
        
        public event MigrateDocumentToO365CompletedEventHandler MigrateDocumentToO365Completed;
        
        public event InsertExtFolderCompletedEventHandler InsertExtFolderCompleted;
        
        public event GetExtFolderItemsCompletedEventHandler GetExtFolderItemsCompleted;
        
        public event GetMsgTagsCompletedEventHandler GetMsgTagsCompleted;
        
        public event GetLocationTagsCompletedEventHandler GetLocationTagsCompleted;
        
        public event AddDocTagCompletedEventHandler AddDocTagCompleted;
        
        public event CopyDocTagsCompletedEventHandler CopyDocTagsCompleted;
        
        public event DeleteDocTagCompletedEventHandler DeleteDocTagCompleted;
        
        public event GetTaggedDocumentsCompletedEventHandler GetTaggedDocumentsCompleted;
        
        public event GetArchiveFoldersOptimizedCompletedEventHandler GetArchiveFoldersOptimizedCompleted;
        
        public event GetExtFolderItemsCountCompletedEventHandler GetExtFolderItemsCountCompleted;
        
        public event GetExtArchiveFoldersCompletedEventHandler GetExtArchiveFoldersCompleted;
        
        public event GetArchiveFoldersCompletedEventHandler GetArchiveFoldersCompleted;
        
        public event GetLocationServerByIdCompletedEventHandler GetLocationServerByIdCompleted;
        
        public event GetLocationFromRegistryCompletedEventHandler GetLocationFromRegistryCompleted;
        
        public event GetDefaultRetentionCategoryIdFromRegistryCompletedEventHandler GetDefaultRetentionCategoryIdFromRegistryCompleted;
        
        public event GetSessionCompletedEventHandler GetSessionCompleted;
        
        public event CreateTagCompletedEventHandler CreateTagCompleted;
        
        public event DeleteTagCompletedEventHandler DeleteTagCompleted;
        
        public event CreateGlobalTagCompletedEventHandler CreateGlobalTagCompleted;
        
        public event AssignTagToDocumentCompletedEventHandler AssignTagToDocumentCompleted;
        
        public event AssignTagToDocumentForUserCompletedEventHandler AssignTagToDocumentForUserCompleted;
        
        public event RemoveTagFromDocumentCompletedEventHandler RemoveTagFromDocumentCompleted;
        
        public event RemoveTagFromDocumentForUserCompletedEventHandler RemoveTagFromDocumentForUserCompleted;
        
        public event GetJobsForMailboxCompletedEventHandler GetJobsForMailboxCompleted;
        
        public event GetJobInfoCompletedEventHandler GetJobInfoCompleted;
        
        public event CancelJobExecutionCompletedEventHandler CancelJobExecutionCompleted;
        
        public event RemoveJobCompletedEventHandler RemoveJobCompleted;
        
        public event ExportDocumentsToMailboxCompletedEventHandler ExportDocumentsToMailboxCompleted;
        
        public event ExportDocumentsToPSTCompletedEventHandler ExportDocumentsToPSTCompleted;
        
        public event GetFileInfoCompletedEventHandler GetFileInfoCompleted;
        
        public event GetDocumentDescriptionCompletedEventHandler GetDocumentDescriptionCompleted;
        
        public event ArchiveFileCompletedEventHandler ArchiveFileCompleted;
        
        public event TransferFileCompletedEventHandler TransferFileCompleted;
        
        public event GetAutodiscoveryUrlCompletedEventHandler GetAutodiscoveryUrlCompleted;
        
        public event RestoreMessageExCompletedEventHandler RestoreMessageExCompleted;
        
        public event DeleteMessageExCompletedEventHandler DeleteMessageExCompleted;
        
        public event DeleteMessageExPublicCompletedEventHandler DeleteMessageExPublicCompleted;
    }
}

#pragma warning restore 1591
