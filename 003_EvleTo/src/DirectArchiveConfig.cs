using System;
using System.Collections.Generic;
using System.Runtime;
using exchangeNORNENIA.Extensions;
using System.Diagnostics;
using System.DirectoryServices;
using System.Security.AccessControl; 
using System.Security.Principal;

namespace EvleTo
{
    /// <summary>
    /// Exposed .net remoting interface to access Exchange 2010 SP3 (or higher) Direct Archive functionality
    /// Tested for Exchange Direct Archive 2016 and 2013
    /// </summary>
    public sealed class DirectArchiveConfig : MarshalByRefObject, IDirectArchiveConfig
    {
        //Check if remote instance already exists
        private static volatile DirectArchiveConfig _this;
        /// <summary>
        /// Lazily creates the single shared instance with double-checked locking; the field is
        /// volatile so a thread never sees a half-built object.
        /// </summary>
        public static DirectArchiveConfig GetInstance
        {
            get
            {
                if (_this == null)
                {
                    // Locks on the type object, so any other code locking on this type shares the
                    // same lock.
                    lock(typeof(DirectArchiveConfig))
                    {
                    // Second check inside the lock: another thread may have created the instance
                    // while this one waited.
                    if (_this == null)

			        _this = new DirectArchiveConfig();
                    }
                }
                return _this;

            }
        }
 

        /// <summary>
        /// Shared by every remote caller of the singleton, so concurrent calls can overwrite each
        /// other's error text.
        /// </summary>
        private string _lastError ="";
        /// <summary>
        /// Prevent external instantiation
        /// </summary>
        private DirectArchiveConfig()
        {
        }

        /// <summary>
        /// Get a list of all valid folders for Direct Arcniving from a mailbox.
        /// This folders are the candidates forwhich Direct Archiving can be applied.
        /// </summary>
        /// <param name="alias">Mailbox alias</param>
        /// <param name="server">Server of the mailbox</param>
        /// <returns>List of folder names(URL formated)</returns>
        public DAFolderCollection GetMailboxFolders(string server, string alias, string smtp)
        {
            try
            {
                // Cleared on entry so LastError reflects only this call; the catch appends to
                // whatever was set before the throw.
                _lastError = "";
                //Init Trace
                TraceWriter.Write(this, "GetMailboxFolders", server + "|" + alias + "|" + smtp);

                //Initialize DA Registration class
                DARegistration da = new DARegistration();

                //Find the baseURL (Outlook ANYWHERE PROXY URL)
                string baseURL = da.FindUserBaseURL(server, alias, smtp);
                // A null base URL means the mailbox could not be resolved; the helper's error is
                // copied so callers can read it through LastError.
                if (baseURL == null)
                {
                    _lastError = da.LastError;
                    return null;
                }

                //List all folders of the user
                string list = da.ListFolders(baseURL);
                if (list == null)
                {
                    _lastError = da.LastError;
                    return null;
                }
                // The helper returns folders as one '|'-separated string, e.g. "a|b||c" splits
                // into four items.
                string[] items = list.Split('|');

                DAFolderCollection collection = new DAFolderCollection();
                for (int i = 0; i < items.Length; i++)
                {
                    // Blank and whitespace-only items are dropped, so "a|b||c" yields three
                    // folders and an empty string yields an empty collection, not null.
                    if (items[i].Trim() != "") collection.Add(items[i]);
                }

                // Null is returned only on failure; an empty collection means the lookup worked
                // but found nothing.
                return collection;
            }
            catch (Exception e) { TraceWriter.Write(this, "GetMailboxFolders", e); _lastError += e.ToString(); return null; }
        }

        /// <summary>
        /// Create a RBA Configuration fro the specified folder (For user folders ONLY)
        /// public folder Archives are not supported by Direct Archive (as of Exchange 2016 CU3)
        /// </summary>
        /// <param name="alias">Mailbox alias</param>
        /// <param name="server">Mailbox Server</param>
        /// <param name="mbxid">Mailbox ID (always 1 for user mailboxes)</param>
        /// <param name="folderURL">Folder URL</param>
        /// <returns>True if configuration is created without errors</returns>
        public bool RegisterDirectArchive(string server, string alias, string smtp, int mbxid, string folderURL)
        {
            try
            {
                _lastError = "";
                //Init Trace
                TraceWriter.Write(this, "RegisterDirectArchive", server + "|" + alias + "|" + smtp + "|" + mbxid.ToString() + "|" + folderURL);

                //Initialize DA Registration class
                DARegistration da = new DARegistration();

                //Register DA for the specified folder
                //Will automatically build the URI of the Exchange BASEurl configuration
                bool ok = da.RegisterDirectArchiveForFolder(server, alias, smtp, mbxid, folderURL);
                // LastError is only filled when registration fails; on success it stays empty.
                if (!ok) _lastError = da.LastError;

                return ok;
            }
            catch (Exception e) { TraceWriter.Write(this, "RegisterDirectArchive", e); _lastError += e.ToString(); return false; }
        }

        /// <summary>
        /// Removed and existing folder Direct Archive Registration
        /// </summary>
        /// <param name="folderURL"></param>
        /// <returns></returns>
        public bool UnregisterDirectArchive(string folderURL)
        {
            try
            {
                _lastError = "";
                //Init Trace
                TraceWriter.Write(this, "UnRegisterDirectArchive", folderURL);

                //Initialize DA Registration class
                DARegistration da = new DARegistration();

                //Unregister DA for the specified folder
                bool ok = da.DeleteRegistration(folderURL);
                // Only the folder URL is needed here, because the registration is addressed by
                // that URL alone.
                if (!ok) _lastError = da.LastError;

                return ok;
            }
            catch (Exception e) { TraceWriter.Write(this, "UnregisterDirectArchive", e); _lastError += e.ToString(); return false; }
        }
       
        /// <summary>
        /// Delete all configured Registrations from a mailbox
        /// </summary>
        /// <param name="alias">Mailbox alias</param>
        /// <param name="server">Server of the mailbox</param>
        /// <returns>True if the registrations are removed without errors</returns>
        public bool DeleteAllRegistrations(string server, string alias, string smtp )
        {
            try
            {
                _lastError = "";
                //Init Trace
                TraceWriter.Write(this, "DeleteAllRegistrations", server + "|" + alias + "|" + smtp);

                //Initialize DA Registration class
                DARegistration da = new DARegistration();

                //Find the baseURL (Outlook ANYWHERE PROXY URL)
                string baseURL = da.FindUserBaseURL(server, alias, smtp);
                if (baseURL == null)
                {
                    _lastError = da.LastError;
                    return false;
                }

                // Every registration under the mailbox's base URL is removed in one call.
                bool ok = da.DeleteAllRegistrations(baseURL);
                if (!ok) _lastError = da.LastError;

                return ok;
            }
            catch (Exception e) { TraceWriter.Write(this, "DeleteAllRegistrations", e); _lastError += e.ToString(); return false; }
        }

        /// <summary>
        /// Query current RBA registrations for a mailbox
        /// </summary>
        /// <param name="alias">Mailbox alias</param>
        /// <param name="server">Server of the mailbox</param>
        /// <returns>List of folders/Registrations</returns>
        public DAFolderCollection GetAllRegistrations(string server, string alias, string smtp )
        {
            // This method has no try/catch, so unlike its siblings an exception reaches the remote
            // caller instead of returning null.
            _lastError = "";
            //Init Trace
            TraceWriter.Write(this, "GetAllRegistrations", server + "|" + alias + "|" + smtp);

            //Initialize DA Registration class
            DARegistration da = new DARegistration();

            //Find the baseURL (Outlook ANYWHERE PROXY URL)
            string baseURL = da.FindUserBaseURL(server, alias, smtp);
            if (baseURL == null)
            {
                _lastError = da.LastError;
                return null;
            }

            //get a list of all registrations for mailbox
            string list = da.ListAllRegistrations(baseURL);
            if (list == null)
            {
                _lastError = da.LastError;
                return null;
            }
            // Same '|'-separated format and blank filtering as GetMailboxFolders.
            string[] items = list.Split('|');

            DAFolderCollection collection = new DAFolderCollection();
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Trim() != "") collection.Add(items[i]);
            }

            return collection;

        }
        /// <summary>
        /// Find the URI of the 'Inbox' folder of a Direct Archived mailbox
        /// EPEsentials only supports Direct archiving for the Inbox folder of a mailbox
        /// </summary>
        /// <param name="alias">Mailbox alias</param>
        /// <param name="server">Server of the mailbox</param>
        /// <param name="smtp">Primary SMTP Address for the mailbox </param>
        /// <returns>Folder URI</returns>
        public string FindInboxFolder(string server, string alias, string smtp )
        {
            try
            {
                _lastError = "";
                //Init Trace
                TraceWriter.Write(this, "FindInboxFolder", server + "|" + alias + "|" + smtp);

                //Initialize DA Registration class
                DARegistration da = new DARegistration();

                //Find the baseURL (Outlook ANYWHERE PROXY URL)
                string baseURL = da.FindUserBaseURL(server, alias, smtp);
                if (baseURL == null)
                {
                    _lastError = da.LastError;
                    return null;
                }

                // A null result means no Inbox was found or the lookup failed; either way the
                // helper's error is copied.
                string xfolderurl = da.FindInboxFolder(baseURL);
                if (xfolderurl == null)
                {
                    _lastError = da.LastError;
                    return null;
                }

                return xfolderurl;
            }
            catch (Exception e) { TraceWriter.Write(this, "FindInboxFolder", e); _lastError += e.ToString(); return null; }
        }
        /// <summary>
        /// Get all user folders URIs from a Direct Archive mailbox
        /// These folder URI can be used to create registrations or to find folder permissions
        /// </summary>
        /// <param name="alias">Mailbox alias</param>
        /// <param name="server">Server of the mailbox</param>
        /// <param name="smtp">Primary SMTP Address for the mailbox </param>
        /// <returns>List of folders/URIs</returns>
        public DAFolderCollection FindUserFolders(string server, string alias, string smtp )
        {
            try
            {
                _lastError = "";
                //Init Trace
                TraceWriter.Write(this, "FindUserFolders", server + "|" + alias + "|" + smtp);
                //Initialize DA Registration class
                DARegistration da = new DARegistration();

                //Find the baseURL (Outlook ANYWHERE PROXY URL)
                string baseURL = da.FindUserBaseURL(server, alias, smtp);
                if (baseURL == null)
                {
                    _lastError = da.LastError;
                    return null;
                }

                string list = da.FindUserFolders(baseURL);
                if (list == null)
                {
                    _lastError = da.LastError;
                    return null;
                }
                // The unsplit list is traced before parsing, which shows empty segments that the
                // loop below drops.
                TraceWriter.Write(this, "FindUserFolders", "Raw user folders = " + list);
                string[] items = list.Split('|');

                DAFolderCollection collection = new DAFolderCollection();
                for (int i = 0; i < items.Length; i++)
                {
                    if (items[i].Trim() != "") collection.Add(items[i]);
                }

                return collection;

            }
            catch (Exception e) { TraceWriter.Write(this, "FindUserFolders", e); _lastError += e.ToString(); return null; }
        }

        /// <summary>
        /// Error text from the most recent call on this shared instance, or empty after a success.
        /// </summary>
        public string LastError
        {
            get {return _lastError;}
           
        }
        /// <summary>
        /// By overridig the InitlializeLifetimeService function, surrogate is marked with an infinite lease time,
        /// so it will never expire. If you want the surrogate to expire after some time,
        /// then return an ILease instance from this method with the desired initial lease time.
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // A null lease gives the remote object an infinite lifetime, so the singleton is never
            // collected while the process runs.
            return null;
        }

    }
}
