// Stands in for the rights and user-id types of Exchange's management tasks (Microsoft.Exchange.Management.*),
// as the Exchange Management Shell returns them in the AccessRights and User properties.
using Microsoft.Exchange.Data.Directory.Recipient;

namespace Microsoft.Exchange.Management.RecipientTasks
{
    /// <summary>
    /// Mailbox rights (Get-MailboxPermission); a mask may combine several, printed as "FullAccess, ReadPermission".
    /// </summary>
    [System.Flags]
    public enum MailboxRights
    {
        None = 0,
        FullAccess = 0x1,
        SendAs = 0x2,
        ExternalAccount = 0x4,
        DeleteItem = 0x10000,
        ReadPermission = 0x20000,
        ChangePermission = 0x40000,
        ChangeOwner = 0x80000
    }
}

namespace Microsoft.Exchange.Management.MapiTasks
{
    /// <summary>
    /// Public folder client rights and roles (Get-PublicFolderClientPermission).
    /// </summary>
    public enum PublicFolderAccessRight
    {
        None,
        ReadItems,
        CreateItems,
        EditOwnedItems,
        DeleteOwnedItems,
        EditAllItems,
        DeleteAllItems,
        CreateSubfolders,
        FolderOwner,
        FolderContact,
        FolderVisible,
        Owner,
        PublishingEditor,
        Editor,
        PublishingAuthor,
        Author,
        NonEditingAuthor,
        Reviewer,
        Contributor,
        AvailabilityOnly,
        LimitedDetails
    }
}

namespace Microsoft.Exchange.Management.StoreTasks
{
    /// <summary>
    /// Mailbox folder rights and roles (Get-MailboxFolderPermission).
    /// </summary>
    public enum MailboxFolderAccessRight
    {
        None,
        ReadItems,
        CreateItems,
        EditOwnedItems,
        DeleteOwnedItems,
        EditAllItems,
        DeleteAllItems,
        CreateSubfolders,
        FolderOwner,
        FolderContact,
        FolderVisible,
        Owner,
        PublishingEditor,
        Editor,
        PublishingAuthor,
        Author,
        NonEditingAuthor,
        Reviewer,
        Contributor,
        AvailabilityOnly,
        LimitedDetails
    }

    /// <summary>
    /// The user of a mailbox folder permission: its display name, and its directory recipient
    /// (none for Default and Anonymous).
    /// </summary>
    public class MailboxFolderUserId
    {
        private readonly string _displayName;

        public MailboxFolderUserId(string displayName, ADRecipient recipient)
        {
            _displayName = displayName;
            ADRecipient = recipient;
        }

        public ADRecipient ADRecipient { get; private set; }

        public override string ToString()
        {
            return _displayName;
        }
    }
}
