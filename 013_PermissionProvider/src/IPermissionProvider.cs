/*
 * Operations each Exchange-version provider supplies: checking the management shell, listing
 * public folders, and reading permissions on mailboxes, public folders and mailbox folders.
 */
using exchangeNORNENIA.Common;
using System.Collections.Generic;

namespace PermissionProvider
{
    public interface IPermissionProvider
    {
        bool CheckEMS();
        List<string> GetAllPublicFolders();
        MailboxACL GetMailboxPermission(string userSID, string domain);
        MailboxRDOACL GetPFPermission(string folderName, string domain);
        ExpMBXFolderCollection GetAllMailboxFolders(string userName, string domain);
        MailboxRDOACL GetMailboxFolderPermission(string userName, string folderName, string domain);
        /// <summary>
        /// Batch form; unlike the single-folder overload it takes no domain.
        /// </summary>
        MailboxRDOACL[] GetMailboxFolderPermission(string userName, string[] folderNames);
    }
}
