/*
 * Reads mailbox, mailbox folder and public folder permissions and folder lists for the Exchange
 * server on this machine. It does this by handing each request to a permission provider chosen for
 * that server's version. Each provider-backed method first calls SetExchangeVersion, which looks
 * up the local server through ExchangeManager and stores its version in _ev, then asks
 * PermissionProviderFactory for the matching provider. These methods catch every exception and
 * report failure as null, false or unassigned entries. The reason is kept in _lastError, which
 * LastError exposes until the next call resets it.
 */
using System;
using System.Collections.Generic;

using PermissionProvider;
using exchangeNORNENIA.Common;


namespace EvleTo
{
	/// <summary>
	/// Reads mailbox, mailbox folder and public folder permissions of the local Exchange server.
	/// </summary>
	public sealed class ExchangePermissions: MarshalByRefObject, exchangeNORNENIA.Extensions.IExchangePermissionManager
	{

		/// <summary>
		/// Reason for the last failure; each provider-backed method clears it on entry, so it only
		/// describes the most recent call on this instance, and exception text is appended after
		/// that reset.
		/// </summary>
		private string _lastError = string.Empty;

		/// <summary>
		/// Keeps the host name and the Server found for it, so SetExchangeVersion repeats the
		/// directory search only when the machine name changes.
		/// </summary>
		private ExchangeManager _exchange = new ExchangeManager();

		/// <summary>
		/// Version of the local Exchange server, refreshed by SetExchangeVersion before every
		/// provider request and used to pick the provider.
		/// </summary>
		private PermissionProvider.ExchangeVersion _ev;

		public ExchangePermissions()
		{
		}


		public exchangeNORNENIA.Common.MailboxACL GetMailboxPermission(string SID, string serverName)
		{
			try
			{
				_lastError = string.Empty;

				SetExchangeVersion();

				MailboxACL acl = PermissionProviderFactory.GetProvider(_ev).GetMailboxPermission(SID, string.Empty);

				// A null ACL becomes a null result with a message naming the SID, so the caller
				// sees null either way and must read LastError for the reason.
				if (acl == null)
				{
					_lastError = this.GetType().Name + " >> GetMailboxPermission >> mailbox ACL is null [" + SID + "]";
					return null;
				}

				return acl;
			}
			catch (Exception e) {TraceWriter.Write(this, "GetMailboxPermission",e); _lastError+= e.ToString(); return null; }
		}

		public exchangeNORNENIA.Common.MailboxRDOACL GetMailboxFolderPermission(string userName, string folderName, int folderid, string serverName)
		{
			try
			{
				_lastError = string.Empty;

				SetExchangeVersion();

				MailboxRDOACL acl = PermissionProviderFactory.GetProvider(_ev).GetMailboxFolderPermission(userName, folderName, serverName);
				if (acl == null)
				{
					_lastError = this.GetType().Name + " >> GetMailboxFolderPermission >> mailbox folder RDOACL is null [" + userName + "|" + folderName + "]";
					return null;
				}

				return acl;
			}
			catch (Exception e){ TraceWriter.Write(this, "GetMailboxFolderPermission",e); _lastError+= e.ToString(); return null; }
		}

        /// <summary>
        /// Reads the permissions of several mailbox folders at once and stores each ACL
        /// in the matching entry of the request array.
        /// </summary>
        /// <param name="requestObject">the folders to read; each entry receives its ACL</param>
        public void GetMailboxFolderPermission(string serverName, string userName, ref MultiACL[] requestObject)
        {
            try
            {
                _lastError = string.Empty;
                SetExchangeVersion();
                IPermissionProvider provider = PermissionProviderFactory.GetProvider(_ev);

                // A null request array throws here; the catch traces it and puts the exception
                // text in LastError, and no entry is assigned.
                int ncount = requestObject.Length;

                // Paths are decoded first, e.g. "Inbox&#47;Sub" becomes "\Inbox/Sub", so the
                // provider receives backslash-rooted paths with literal slashes.
                string[] folders = new string[ncount];
                for (int i = 0; i < ncount; i++)
                {
                    MultiACL entry = requestObject[i];
                    folders[i] =  DecodeFolderName(entry.FolderPath);
                }

                // All folders are read in one provider call and matched back by index, so acls[i]
                // must belong to folders[i] and the result needs at least ncount entries.
                MailboxRDOACL[] acls = provider.GetMailboxFolderPermission(userName, folders);

                if (acls != null)
                {
                    for (int i = 0; i < ncount; i++)
                    {
                        MultiACL entry = requestObject[i];
                        entry.Acl = acls[i];
                    }
                }
                else
                {
                    // On a null result nothing is thrown and no entry's Acl is touched; the caller
                    // learns of the failure only through LastError and the trace.
                    _lastError = this.GetType().Name + " >> GetMailboxFolderPermission >> mailbox folder RDOACL is null [" + userName + "]";
                    TraceWriter.Write(this, "GetMailboxFolderPermission", "The mailbox permission collection is empty");
                    
                }
            }
            catch (Exception e) { TraceWriter.Write(this, "GetMailboxFolderPermission", e); _lastError += e.ToString();  }
        }

        /// <summary>
        /// Get all the name of the public folders from the public folder store
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllPublicFolders()
        {
            try
            {
                _lastError = string.Empty;

                SetExchangeVersion();

                List<string> folders = PermissionProviderFactory.GetProvider(_ev).GetAllPublicFolders();

                if (folders == null)
                {
                    _lastError = this.GetType().Name + " >> GetAllPublicFolders >> Problems reading public folders" ;
                    return null;
                }

                return folders;
            }
            catch (Exception e) { TraceWriter.Write(this, "GetAllPublicFolders", e); _lastError += e.ToString(); return null; }
        }

        /// <summary>
        /// Get all the name of the mailbox folders from the mailbox store
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public ExpMBXFolderCollection GetAllMailboxFolders(string userName, string serverName)
        {
            try
            {
                _lastError = string.Empty;

                SetExchangeVersion();

                ExpMBXFolderCollection folders = PermissionProviderFactory.GetProvider(_ev).GetAllMailboxFolders(userName, serverName);

                // A non-null collection is returned as is, even when empty; only null counts as a
                // failure.
                if (folders != null) return folders;

                _lastError = this.GetType().Name + " >> GeAllMailboxFolders >> Problems reading mailbox folders [" + userName + "]";
                return null;
              
            }
            catch (Exception e) { TraceWriter.Write(this, "GeAllMailboxFolders", e); _lastError += e.ToString(); return null; }
        }
		
		public exchangeNORNENIA.Common.MailboxRDOACL GetPFPermission(string folderName, int folderid, string serverName)
		{
			try
			{
				_lastError = string.Empty;

				SetExchangeVersion();

				MailboxRDOACL acl = PermissionProviderFactory.GetProvider(_ev).GetPFPermission(folderName, serverName);

				if (acl == null)
				{
					_lastError = this.GetType().Name + " >> GetPFPermission >> public folder RDOACL is null [" + folderName + "]";
					return null;
				}

				return acl;
			}
			catch(Exception e) { TraceWriter.Write(this, "GetPFPermission", e); _lastError += e.ToString(); return null; }
		}


		public bool CheckEMS(string serverName)
		{
			try 
			{
				_lastError = string.Empty;

				SetExchangeVersion();

				IPermissionProvider ep = PermissionProviderFactory.GetProvider(_ev);
				// False is returned both for a failed check and after an exception, so LastError
				// is the only way to tell these apart.
				return ep.CheckEMS();	
			}
			catch (Exception e) { TraceWriter.Write(this, "CheckEMS", e); _lastError += e.ToString(); return false; }
		}

		
		public string LastError
		{
			get	{return _lastError;	}
		}

		/// <summary>
		/// Not wrapped in try/catch, so a null name throws to the caller. Example with an encoded
		/// backslash: "A&amp;#92;B\C" gets a leading backslash, its real backslashes become char
		/// 65534, and "&amp;#92;" becomes "\", giving char65534 A\B char65534 C.
		/// </summary>
		public string DecodeFolderName(string folderName)
		{
			string encodeString = folderName;

			//folders names start backslash '\'
			if(!encodeString.StartsWith(@"\"))
			{
				encodeString = @"\" + encodeString; 
			}

			//Encode the back slash '\' character 
			if(encodeString.IndexOf("&#92;")>-1)
			{
                // Existing backslashes are first replaced by char 65534 so that separators stay
                // distinct from backslashes decoded from "&#92;".
                char fakechar = (char)65534;
				encodeString = encodeString.Replace('\\',fakechar);
				encodeString = encodeString.Replace("&#92;", @"\");
			}
			//encode the char '/'
			encodeString = encodeString.Replace("&#47;","/");

			return encodeString;
		}

		private void SetExchangeVersion()
		{
			// Setting HostName searches the directory for the server with that name, so this runs
			// only when the machine name differs from the stored one, e.g. on the first call while
			// HostName is still null.
			if(!System.Environment.MachineName.Equals(_exchange.HostName)) _exchange.HostName = System.Environment.MachineName;
			// The found server's version decides which provider PermissionProviderFactory hands
			// back for the request that follows.
			if(!_exchange.CurrentServer.Equals(null)) _ev = _exchange.CurrentServer.Version;
		}

	}
}
