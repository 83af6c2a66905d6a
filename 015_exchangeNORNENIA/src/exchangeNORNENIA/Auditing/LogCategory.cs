/*
 * Audit log categories grouped by a name prefix: Configuration_, Addressbook_, Options_ and
 * Security_, followed by license, search, archive and restore entries.
 */
namespace exchangeNORNENIA.Auditing
{
    /// <summary>
    /// Values are implicit, 0 to 34 in declaration order: Configuration_Jobs is 0,
    /// Addressbook_Favorites 16, Options_ServerSettings 22, Security_Logon 27 and Restore_Restored
    /// 34. Adding a member anywhere but the end renumbers every member after it.
    /// </summary>
    public enum LogCategory
    {
        Configuration_Jobs,
        Configuration_Jobs_Reporting,
        Configuration_AddinPermissions,
        Configuration_DefaultRetentionCategory,
        Configuration_DefaultShortcutTemplate,
        Configuration_SentItems,
        Configuration_Threshold,
        Configuration_Alerter,
        Configuration_ExchangeServer,
        Configuration_Groups,
        Configuration_PostProcessing,
        Configuration_PublicFolders,
        Configuration_Locations,
        Configuration_Filters,
        Configuration_RetentionCategory,
        Configuration_ShortcutType,
        Addressbook_Favorites,
        Addressbook_Servers,
        Addressbook_Groups,
        Addressbook_Mailboxes,
        Addressbook_Settings,
        Addressbook_Synchronization,
        Options_ServerSettings,
        Options_ArchivingSettings,
        Options_MessageClasses,
        Options_SearchSettings,
        Options_UserRoles,        
        Security_Logon,
        Security_Permissions,
        License,
        Search,
        Archive_Delete,
        Archive_CreateFolder,
        Archive_Archived,
        Restore_Restored
    }
}
