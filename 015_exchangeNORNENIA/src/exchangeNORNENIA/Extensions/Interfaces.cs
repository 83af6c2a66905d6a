using System.Collections.Generic;
using exchangeNORNENIA.Common;

namespace exchangeNORNENIA.Extensions
{
    /// <summary>
    /// Contract for reading mailbox and public folder permissions from a given server.
    /// </summary>
    public interface IExchangePermissionManager
    {
        bool CheckEMS(string serverName);

        MailboxACL GetMailboxPermission(string SID, string serverName);
        MailboxRDOACL GetPFPermission(string folderName, int folderID, string serverName);

        List<string> GetAllPublicFolders();

        ExpMBXFolderCollection GetAllMailboxFolders(string userName, string domain);

        MailboxRDOACL GetMailboxFolderPermission(string userName, string folderName, int folderID, string serverName);
        /// <summary>
        /// requestObject is passed by ref, so the implementation may fill it in place or replace
        /// the array; callers should read the variable after the call, not a copy taken before.
        /// </summary>
        void GetMailboxFolderPermission(string serverName, string userName, ref MultiACL[] requestObject );

        /// <summary>
        /// Void and bool members carry no error detail themselves; this text is the only error
        /// channel in the contract.
        /// </summary>
        string LastError { get; }
    }
}

namespace exchangeNORNENIA.Extensions
{
    /// <summary>
    /// Mailbox calls identify the mailbox by server, alias and SMTP address, but
    /// UnregisterDirectArchive takes only the folder URL, so the URL from registration or lookup
    /// must be kept to undo a single registration.
    /// </summary>
    public interface IDirectArchiveConfig
    {
        /// <summary>
        /// Returns all folders from a mailbox.
        /// </summary>
        /// <param name="server">Exchange service</param>
        /// <param name="alias">Mail alias</param>
        /// <param name="smtp">SMTP Address</param>
        /// <returns></returns>
        DAFolderCollection GetMailboxFolders(string server, string alias, string smtp);

        /// <summary>
        /// Registers a folder and all its subfolders for direct archiving.
        /// </summary>
        /// <param name="server">Exchange service</param>
        /// <param name="alias">Mail alias</param>
        /// <param name="smtp">SMTP Address</param>
        /// <param name="mbxid">NORNENIA mailbox ID</param>
        /// <param name="folderURL">Folder URL</param>
        /// <returns></returns>
        bool RegisterDirectArchive(string server, string alias, string smtp, int mbxid, string folderURL);

        /// <summary>
        /// Unregister a folder for direct archiving.
        /// </summary>
        /// <param name="folderURL">Folder URL</param>
        /// <returns>True if the unregister operation was successful.</returns>
        bool UnregisterDirectArchive(string folderURL);

        /// <summary>
        /// Unregisters/deletes ALL the registrations.
        /// </summary>
        /// <param name="server">Exchange service</param>
        /// <param name="alias">Mail alias</param>
        /// <param name="smtp">SMTP Address</param>
        /// <returns>True if the delete operation was successful.</returns>
        bool DeleteAllRegistrations(string server, string alias, string smtp);

        /// <summary>
        /// Gets all the user's folders registered for direct archiving.
        /// </summary>
        /// <param name="server">Exchange service</param>
        /// <param name="alias">Mail alias</param>
        /// <param name="smtp">SMTP Address</param>
        /// <returns></returns>
        DAFolderCollection GetAllRegistrations(string server, string alias, string smtp);

        /// <summary>
        /// Finds a user "inbox" folder. 
        /// </summary>
        /// <param name="server">Exchange service</param>
        /// <param name="alias">Mail alias</param>
        /// <param name="smtp">SMTP Address</param>
        /// <returns>Returns the folder URL.</returns>
        string FindInboxFolder(string server, string alias, string smtp);

        /// <summary>
        /// Find all the "user" folders. 
        /// </summary>
        /// <param name="server">Exchange service</param>
        /// <param name="alias">Mail alias</param>
        /// <param name="smtp">SMTP Address</param>
        /// <returns>Collection of all the top level folders.</returns>
        DAFolderCollection FindUserFolders(string server, string alias, string smtp);

        /// <summary>
        /// Gets the latest error messge from the DirectArchiveConfig class.
        /// </summary>
        string LastError { get; }
    }
}
