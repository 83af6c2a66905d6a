/*
 * Implements the permission provider against Exchange. Each operation builds cmdlets as Command
 * objects and runs them through one shared remote PowerShell wrapper. The constructor gathers the
 * connection settings from the local machine: the host's fully qualified name, plus an admin user
 * name and an encrypted password read from HKLM and then decrypted. Query methods open the wrapper
 * when it is closed, invoke a pipeline, and map the returned PSObjects into lists or ACL objects;
 * most close and dispose the wrapper in a finally block. Pipeline errors and exceptions mostly
 * come back as in-band entries marked ERROR or EXCEPTION instead of being thrown.
 */
namespace PermissionProvider
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Management.Automation;
    using System.Management.Automation.Runspaces;
    using System.Text;
    using Microsoft.Exchange.Management.MapiTasks;
    using Cryptography;
    using System.Net.NetworkInformation;
    using System.Net;

    /// <summary>
    /// All operations share the three credential fields set in the constructor and the single rps
    /// wrapper. Connection state is held only in rps, so a method that closes it affects whatever
    /// runs next. For example, GrantFormsLib calls GetFormsLibRights, which closes the wrapper, and
    /// GrantFormsLib then has to reopen it. User, group, dynamic group and server version lookups
    /// consult static caches before running a cmdlet.
    /// </summary>
    public class PermissionProvider2013 : IPermissionProvider
    {
        #region Global Variables

        /// <summary>
        /// global FQDN
        /// </summary>
        private string FQDN = string.Empty;

        /// <summary>
        /// global username
        /// </summary>
        private string superUserName = string.Empty;

        /// <summary>
        /// global password
        /// </summary>
        private string superUserPass = string.Empty;

        /// <summary>
        /// Shared wrapper taken from RemotePowerShellWrapper.Instance. Every method calls
        /// SetConnection and Open only when IsOpen is false, so a connection left open by one call
        /// is reused by the next. Most methods then Close it if open and call Dispose in their
        /// finally block. The private lookup helpers do the same, so calling one of them partway
        /// through another method closes the connection, and the caller's next IsOpen check opens
        /// it again.
        /// </summary>
        RemotePowerShellWrapper rps = RemotePowerShellWrapper.Instance;
        #endregion

        /// <summary>
        /// get the registry settings and check if values exists and are valid
        /// </summary>
        public PermissionProvider2013()
        {
            // get registry settings
            FQDN = GetFQDN();
            // Both registry readers return null when the key is missing, and also when the named
            // value is absent. Either null trips the check below. A value stored as a non-string
            // type makes the cast inside the reader throw InvalidCastException, which escapes the
            // constructor.
            superUserName = GetSuperUserNameFromRegistry();
            // Whatever the password reader returns, including null, is handed to DecryptPassword
            // unchanged. Only the decrypted form is kept in a field.
            string encryptedPass = GetSuperUserPasswordFromRegistry();
            // decrypt the password
            superUserPass = DecryptPassword(encryptedPass);

            // check if registry settings are valid
            if (FQDN == null || superUserName == null || superUserPass == null)
            {
                // GetFQDN builds its result from the host name and does not return null. This
                // check therefore fires when the key or a value is missing, or when
                // DecryptPassword turned a decryption failure into null. Construction then fails
                // with ApplicationException, and no instance with partial credentials exists.
                throw new ApplicationException("PermissionProvider2013() :: Can't read registry setting or registry settings are invalid.");
            }
        }

        #region DecryptPassword

        /// <summary>
        /// function to decrypt a password
        /// </summary>
        /// <param name="decPass">string containing the encrypted password</param>
        /// <returns>string containing the decrypted password</returns>
        private string DecryptPassword(string decPass)
        {
            // Any exception from Crypter.decrypt is written to trace and converted into null. The
            // constructor's null check turns that null into an ApplicationException, so decryption
            // failures surface at construction time rather than on the first cmdlet call.
            try
            {
                return Crypter.decrypt(decPass);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("DecryptPassword >> Exception >> " + ex.ToString());
                return null;
            }
        }

        #endregion

        #region GetSuperUserPasswordFromRegistry

        /// <summary>
        /// function to read super user password from registry
        /// </summary>
        /// <returns>null = cannot read value in registry else super user password</returns>
        private string GetSuperUserPasswordFromRegistry()
        {
            string result = string.Empty;
            // Same key as the user name reader uses. Both readers carry their own copy of this
            // path and must be changed together if the location moves.
            string registryPath = "SOFTWARE\\Brabefen\\exchangeNORNENIA";
            // The key is opened read-only under HKEY_LOCAL_MACHINE, because OpenSubKey is called
            // without a writable flag. The using block releases the key handle on the early return
            // inside it as well as on the fall-through.
            using (Microsoft.Win32.RegistryKey parent = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath))
            {
                if (parent != null)
                {
                    // GetValue with a null default yields null when SuperUserPass does not exist
                    // under the key. The direct cast throws InvalidCastException if the value is
                    // stored as a non-string type, such as a DWORD.
                    result = (string)parent.GetValue("SuperUserPass", null);
                    return result;
                }
            }
            // Reached only when OpenSubKey returned null, which happens when the key does not
            // exist.
            return null;
        }

        #endregion

        #region GetSuperUserNameFromRegistry

        /// <summary>
        /// function to read super user name from registry
        /// </summary>
        /// <returns>null = cannot read value in registry else super user name</returns>
        private string GetSuperUserNameFromRegistry()
        {
            string result = string.Empty;
            string registryPath = "SOFTWARE\\Brabefen\\exchangeNORNENIA";
            // Reads the same key as GetSuperUserPasswordFromRegistry, read-only, with the handle
            // released by the using block on both paths.
            using (Microsoft.Win32.RegistryKey parent = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath))
            {
                if (parent != null)
                {
                    // A missing SuperUserName value gives null through the null default. A
                    // non-string value makes the cast throw.
                    result = (string)parent.GetValue("SuperUserName", null);
                    return result;
                }
            }
            // Reached only when the key itself does not exist.
            return null;
        }

        #endregion

        #region GetFQDN

        /// <summary>
        /// function to get the fully qualified domain name
        /// </summary>
        /// <returns>domain name</returns>
        public static string GetFQDN()
        {
            // DomainName comes from the machine's IP configuration and may be empty on a machine
            // that is not joined to a domain.
            string domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            string hostName = Dns.GetHostName();
            string fqdn = string.Empty;

            // Contains is a case-sensitive ordinal substring test, so a host name that already
            // contains the domain text is returned as is. With host srv01 and domain corp.example,
            // the result is srv01.corp.example. An empty DomainName makes Contains return true, so
            // the bare host name comes back without a trailing dot.
            if (!hostName.Contains(domainName))
            {
                fqdn = hostName + "." + domainName;
            }
            else
            {
                fqdn = hostName;
            }
            return fqdn;
        }

        #endregion

        #region GetFormsLibRights

        /// <summary>
        /// function to get the rights of an user for a given form library
        /// </summary>
        /// <param name="libName">string containing the form library name</param>
        /// <param name="userName">string containing the user name</param>
        /// <param name="domainName">string containing the user domain name</param>
        /// <returns>collection of strings containing the user rights</returns>
        private Collection<string> GetFormsLibRights(string libName, string userName, string domainName)
        {
            Trace.WriteLine(string.Format("GetFormsLibRights >> Started >> User: {0}\\{1}", domainName, userName));

            ICollection<PSObject> results;

            Collection<Command> cmdletCollection = new Collection<Command>();

            Command getPfClientPermission = new Command("Get-PublicFolderClientPermission");
            getPfClientPermission.Parameters.Add("Identity", @"\NON_IPM_SUBTREE\EFORMS REGISTRY\" + libName);
            getPfClientPermission.Parameters.Add("User", domainName + @"\" + userName);

            cmdletCollection.Add(getPfClientPermission);

            // Opens the shared connection only when it is not already open. The host and
            // credentials stored by the constructor are used every time.
            if (!this.rps.IsOpen)
            {
                this.rps.SetConnection(FQDN, superUserName, superUserPass);
                this.rps.Open();
            }
            PipelineReader<object> reader;
            // The out reader is treated as the pipeline's error stream throughout this class: any
            // item in it is logged or reported as an error, while the returned collection holds
            // the output objects.
            results = this.rps.PipelineInvoke(cmdletCollection, out reader);

            Collection<string> userRights = new Collection<string>();

            // There are three outcomes: null when the user has no entry, an empty collection when
            // more than one entry matched, and otherwise the list of rights. GrantFormsLib skips
            // its removal step for both null and empty. These two early returns leave the
            // connection as it is; only the normal path below closes it.
            if (results == null || results.Count == 0)
            {
                Trace.WriteLine("GetFormsLibRights >> No user found!");
                return null;
            }

            if (results.Count > 1)
            {
                Trace.WriteLine("GetFormsLibRights >> More than one user found!");
                return userRights;
            }

            Collection<PublicFolderAccessRight> resultAccessRights = new Collection<PublicFolderAccessRight>();
            foreach (PSObject result in results)
            {
                // AccessRights is cast directly to Collection<PublicFolderAccessRight>. A value of
                // another type throws InvalidCastException, which this method does not catch, so
                // it reaches the caller. A result without AccessRights leaves the collection
                // empty, and the method returns an empty list.
                PSPropertyInfo rights = result.Properties["AccessRights"];
                if (rights != null)
                {
                    resultAccessRights = (Collection<PublicFolderAccessRight>)rights.Value;
                }
            }

            // Each right is converted with ToString, so the caller receives the rights as text.
            // GrantFormsLib passes that text straight back to Remove-PublicFolderClientPermission.
            foreach (PublicFolderAccessRight right in resultAccessRights)
            {
                Trace.WriteLine("GetFormsLibRights >> Right: " + right.ToString());
                userRights.Add(right.ToString());
            }

            // Errors are only traced here and do not change the return value. A list read
            // alongside pipeline errors still reaches the caller as a normal result.
            if (reader.Count > 0)
            {
                foreach (object error in reader.ReadToEnd())
                {
                    Trace.WriteLine("GetFormsLibRights >> Error: " + error.ToString());
                }
            }

            // Closes and disposes the shared wrapper before returning. GrantFormsLib must reopen
            // it for its own cmdlets, which its IsOpen checks do.
            if (this.rps.IsOpen)
            {
                this.rps.Close();
            }
            rps.Dispose();
            return userRights;
        }

        #endregion

        #region CreateFormsLib

        /// <summary>
        /// function to create a new form library
        /// </summary>
        /// <param name="name">string containing the form library name</param>
        /// <returns>true = success false = error</returns>
        public bool CreateFormsLib(string name)
        {
            try
            {
                Trace.WriteLine("CreateFormsLib >> Started");
                // Opens the connection first and builds the command afterwards. This order differs
                // from the other methods but has the same effect, since nothing runs until
                // PipelineInvoke.
                if (!this.rps.IsOpen)
                {
                    this.rps.SetConnection(FQDN, superUserName, superUserPass);
                    this.rps.Open();
                }

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command newPF = new Command("New-PublicFolder");
                // The folder is created directly under the forms registry path, so name becomes
                // the library name later used by GetFormsLibRights and GrantFormsLib as the last
                // path segment.
                newPF.Parameters.Add("Path", @"\NON_IPM_SUBTREE\EFORMS REGISTRY");
                newPF.Parameters.Add("Name", name);

                cmdletCollection.Add(newPF);

                PipelineReader<object> reader;
                // Output objects are ignored. Success is judged only by whether the error reader
                // received anything.
                rps.PipelineInvoke(cmdletCollection, out reader);

                // Any pipeline error, including one for a library that already exists, returns
                // false without details. The errors are not read or traced here.
                if (reader.Count > 0)
                {
                    return false;
                }

                return true;
            }
            finally
            {
                // There is no catch, so exceptions from SetConnection, Open or the invoke
                // propagate to the caller. The connection is still closed and disposed on the way
                // out.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
                
        }

        #endregion

        #region GrantFormsLib

        /// <summary>
        /// function to grant rights to a form lirbary to a given user
        /// </summary>
        /// <param name="libName">string containing the form library name</param>
        /// <param name="userName">string containing the user name</param>
        /// <param name="domainName">string containing the user domain</param>
        /// <returns>true = success false = error</returns>
        public bool GrantFormsLib(string libName, string userName, string domainName)
        {
            try
            {
                Trace.WriteLine("GrantFormsLib >> Started");
                Collection<Command> cmdletCollection = new Collection<Command>();
                // Stays null when the removal step is skipped. The next check relies on that to go
                // straight to the add step.
                PipelineReader<object> pipeOut = null;

                // GetFormsLibRights opens, uses and closes the shared connection itself. It
                // returns null or an empty list when there is nothing to remove. Exceptions from
                // it, such as an InvalidCastException on AccessRights, pass through this method's
                // try because there is no catch.
                Collection<string> pfRights = GetFormsLibRights(libName, userName, domainName);

                if (pfRights != null && pfRights.Count > 0)
                {
                    Command removePfClientPermission = new Command("Remove-PublicFolderClientPermission");
                    removePfClientPermission.Parameters.Add("Identity", @"\NON_IPM_SUBTREE\EFORMS REGISTRY\" + libName);
                    removePfClientPermission.Parameters.Add("User", domainName + @"\" + userName);
                    // The exact rights read above are removed in one call, so the user has no
                    // entry left before Owner is granted. Confirm false suppresses the
                    // confirmation prompt, which a non-interactive remote pipeline could not
                    // answer.
                    removePfClientPermission.Parameters.Add("AccessRights", pfRights);
                    removePfClientPermission.Parameters.Add("Confirm", false);
                    cmdletCollection.Add(removePfClientPermission);

                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    this.rps.PipelineInvoke(cmdletCollection, out pipeOut);

                    // Cleared so that the add step runs a pipeline holding only the add command,
                    // rather than repeating the removal.
                    cmdletCollection.Clear();
                }

                // The add step runs when removal was skipped, or when it ran without errors. If
                // removal reported errors, the add is skipped and those errors are logged and
                // returned below. Example: a user holding Reviewer gets Reviewer removed and then
                // Owner added; a user with no entry just gets Owner added.
                if (pipeOut == null || pipeOut.Count == 0)
                {
                    Command addPfClientPermission = new Command("Add-PublicFolderClientPermission");
                    addPfClientPermission.Parameters.Add("Identity", @"\NON_IPM_SUBTREE\EFORMS REGISTRY\" + libName);
                    addPfClientPermission.Parameters.Add("User", domainName + @"\" + userName);
                    // The role granted is Owner in every case, whatever rights were removed
                    // before.
                    addPfClientPermission.Parameters.Add("AccessRights", "Owner");
                    cmdletCollection.Add(addPfClientPermission);

                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }
                    // Reuses pipeOut, so the check below sees the errors of the add step rather
                    // than those of the removal.
                    this.rps.PipelineInvoke(cmdletCollection, out pipeOut);
                }

                // Errors from the remove or add step are logged and reported as false.
                if (pipeOut.Count > 0)
                {
                    foreach (object error in pipeOut.ReadToEnd())
                    {
                        Trace.WriteLine("GrantFormsLib >> Error: " + error.ToString());
                    }
                    return false;
                }

                return true;
            }
            finally
            {
                // Closes and disposes on every path, including exceptions, which then propagate to
                // the caller since there is no catch.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetFormsLib

        /// <summary>
        /// function to get the names of all available form libraries
        /// </summary>
        /// <returns>array containing the fform library names</returns>
        public ArrayList GetFormsLib()
        {
            try
            {
                Trace.WriteLine("GetFormsLib >> Started");
                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getPF = new Command("Get-PublicFolder");
                getPF.Parameters.Add("Identity", @"\NON_IPM_SUBTREE\EFORMS REGISTRY");
                // GetChildren is added as a switch without a value. The cmdlet therefore lists the
                // child folders of the forms registry folder, and each child is one forms library.
                getPF.Parameters.Add("GetChildren");

                cmdletCollection.Add(getPF);

                if (!this.rps.IsOpen)
                {
                    this.rps.SetConnection(FQDN, superUserName, superUserPass);
                    this.rps.Open();
                }


                PipelineReader<object> reader;
                results = this.rps.PipelineInvoke(cmdletCollection, out reader);

                ArrayList alPublicFolders = new ArrayList();

                // Only objects that expose a Name property contribute. Each name is stored as its
                // ToString text in the order the pipeline returned it.
                foreach (PSObject result in results)
                {
                    PSPropertyInfo name = result.Properties["Name"];
                    if (name != null)
                    {
                        alPublicFolders.Add(name.Value.ToString());
                    }
                }

                // Any pipeline error discards the names already collected. An error and a registry
                // with no libraries both produce an empty list.
                if (reader.Count > 0)
                {
                    return new ArrayList();
                }

                return alPublicFolders;
            }
            catch (Exception ex)
            {
                // Exceptions, including failures to open the connection, are traced and also yield
                // an empty list. Callers never receive null from this method.
                Trace.WriteLine("GetFormsLib >> " + ex.ToString());
                return new ArrayList();
            }
            finally
            {
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region CreateMailbox

        /// <summary>
        /// function to create a new mailbox
        /// </summary>
        /// <param name="userGuid">string containing the user guid</param>
        /// <param name="storeDN">string containing the distinguished name of the database</param>
        /// <returns>true = success false = error</returns>
        public bool CreateMailbox(string userGuid, string storeDN)
        {
            // There is no try/finally here. A connection opened or reused above stays open when
            // this returns, and exceptions from SetConnection, Open or the invoke reach the
            // caller.
            if (!this.rps.IsOpen)
            {
                this.rps.SetConnection(FQDN, superUserName, superUserPass);
                this.rps.Open();
            }

            Collection<Command> cmdletCollection = new Collection<Command>();

            Command newPF = new Command("Enable-Mailbox");
            // Enable-Mailbox is given the user by GUID and the target database by the
            // distinguished name passed in storeDN.
            newPF.Parameters.Add("Identity", userGuid);
            newPF.Parameters.Add("Database", storeDN);

            cmdletCollection.Add(newPF);

            PipelineReader<object> reader;
            // Output objects are discarded. The boolean result depends only on whether the error
            // reader holds any entries.
            rps.PipelineInvoke(cmdletCollection, out reader);

            if (reader.Count > 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        public bool CheckEMS()
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region GetUser

        /// <summary>
        /// function to get all available users
        /// </summary>
        /// <returns>array containing the user names</returns>
        public ArrayList GetUser()
        {
            try
            {
                Trace.WriteLine("GetUser >> Started");
                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                // Get-User is run without Identity or ResultSize, so it lists users up to the
                // cmdlet's default result limit.
                Command getUser = new Command("Get-User");

                cmdletCollection.Add(getUser);

                

                if (!this.rps.IsOpen)
                {
                    this.rps.SetConnection(FQDN, superUserName, superUserPass);
                    this.rps.Open();
                }

                PipelineReader<object> reader;
                results = this.rps.PipelineInvoke(cmdletCollection, out reader);

                // If PipelineInvoke returned null, this Count access throws, and the catch below
                // returns an empty list.
                Trace.WriteLine("GetUser >> results.Count: " + results.Count.ToString());

                ArrayList alUsers = new ArrayList();

                // Users are listed by their Name property text. Objects without Name are skipped
                // silently.
                foreach (PSObject result in results)
                {
                    PSPropertyInfo name = result.Properties["Name"];
                    if (name != null)
                    {
                        alUsers.Add(name.Value.ToString());
                    }
                }

                Trace.WriteLine("GetUser >> users.Count: " + alUsers.Count.ToString());
                // As in GetFormsLib, any pipeline error discards the collected names and returns
                // an empty list.
                if (reader.Count > 0)
                {
                    return new ArrayList();
                }

                return alUsers;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetUser >> " + ex.ToString());

                return new ArrayList();
            }
            finally
            {
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetUserInfo

        /// <summary>
        /// function to get information about a given user
        /// </summary>
        /// <param name="user">user name</param>
        /// <param name="dn">referenced object to store the user information</param>
        /// <returns>the SID of the user</returns>
        private string GetUserInfo(string user, ref string dn)
        {
            try
            {
                string sid = string.Empty;

                // On a cache hit the stored SID and DN are returned without a query. The finally
                // block below still runs on this path, closing and disposing the shared wrapper if
                // it is open.
                UserInfo info = UserInfoCache.FindUserInformation(user);

                if (info != null)
                {
                    dn = info.DistinguishedName;
                    return info.Sid;
                }

                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getUser = new Command("Get-User");
                // The identity is whatever string the caller holds: a trustee name from a
                // permission entry, or a distinguished name when called from
                // GetMailboxFolderPermission.
                getUser.Parameters.Add("Identity", user);

                cmdletCollection.Add(getUser);

                Trace.WriteLine("GetUserInfo >> GetUser.CommandText: " + getUser.CommandText);
                if (!this.rps.IsOpen)
                {
                    this.rps.SetConnection(FQDN, superUserName, superUserPass);
                    this.rps.Open();
                }

                PipelineReader<object> reader;
                results = this.rps.PipelineInvoke(cmdletCollection, out reader);

                // If several objects match, the last one's Sid and DistinguishedName win, because
                // each iteration overwrites sid and dn. dn is the caller's ref variable and is
                // updated in place; when nothing is found, it keeps the value the caller passed
                // in.
                foreach (PSObject result in results)
                {
                    PSPropertyInfo sidInfo = result.Properties["Sid"];
                    if (sidInfo != null)
                    {
                        sid = sidInfo.Value.ToString();
                    }

                    sidInfo = result.Properties["DistinguishedName"];
                    if (sidInfo != null)
                    {
                        dn = sidInfo.Value.ToString();
                    }
                }

                // The result is cached under the looked-up name even when sid is empty. dn holds
                // whatever value the ref parameter had at this point.
                info = new UserInfo();
                info.User = user;
                info.DistinguishedName = dn;
                info.Sid = sid;

                UserInfoCache.AddUserInformation(user, info);

                return sid;
            }
            catch (Exception ex)
            {
                // On any exception the SID comes back empty, and dn keeps the value it had when
                // the failure occurred. The callers treat an empty result as not a user and try
                // GetGroupInfo next.
                Trace.WriteLine("GetUserInfo >> " + ex.ToString());
                return string.Empty;
            }
            finally
            {
                // Runs after cache hits as well as after queries, so every call to GetUserInfo
                // leaves the shared wrapper closed for the caller's next IsOpen check.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetGroupInfo

        /// <summary>
        /// function to get information about a given group
        /// </summary>
        /// <param name="user">group name</param>
        /// <param name="dn">referenced object to store the group information</param>
        /// <returns>the SID of the group</returns>
        private string GetGroupInfo(string user, ref string dn)
        {
            try
            {
                string sid = string.Empty;
              
              // Looks in the group entries of UserInfoCache through FindGroupInformation. This is
              // a separate call from the user lookup, and a hit returns the stored SID and DN
              // without running Get-Group.
              UserInfo info = UserInfoCache.FindGroupInformation(user);

                if (info != null)
                {
                    dn = info.DistinguishedName;
                    return info.Sid;
                }

                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getUser = new Command("Get-Group");
                // Get-Group is given the same name the caller tried as a user. The command
                // variable keeps the name getUser even though it runs Get-Group.
                getUser.Parameters.Add("Identity", user);

                cmdletCollection.Add(getUser);

                Trace.WriteLine("GetGroupInfo >> GetUser.CommandText: " + getUser.CommandText);
                if (!this.rps.IsOpen)
                {
                    this.rps.SetConnection(FQDN, superUserName, superUserPass);
                    this.rps.Open();
                }

                PipelineReader<object> reader;
                results = this.rps.PipelineInvoke(cmdletCollection, out reader);

                // Same mapping as GetUserInfo: the last matching object's Sid and
                // DistinguishedName are written into sid and the caller's dn.
                foreach (PSObject result in results)
                {
                    PSPropertyInfo sidInfo = result.Properties["Sid"];
                    if (sidInfo != null)
                    {
                        sid = sidInfo.Value.ToString();
                    }

                    sidInfo = result.Properties["DistinguishedName"];
                    if (sidInfo != null)
                    {
                        dn = sidInfo.Value.ToString();
                    }
                }

                info = new UserInfo();
                info.User = user;
                info.DistinguishedName = dn;
                info.Sid = sid;

                // Cached with AddGroupInformation even when nothing was found, so a later lookup
                // of the same name is answered from the group cache.
                UserInfoCache.AddGroupInformation(user, info);

                return sid;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetGroupInfo >> " + ex.ToString());
                // An exception yields an empty SID. The public folder callers then fall through to
                // GetDDGInfo if dn is still empty.
                return string.Empty;
            }
            finally
            {
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                // Closes and disposes the shared wrapper on every path, including cache hits.
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetDDGInfo

        /// <summary>
        /// function to get info about given ddg
        /// </summary>
        /// <param name="user">name of the group</param>
        /// <returns>string containing the distinguished name or sid)</returns>
        private string GetDDGInfo(string user)
        {
            try
            {
                string userInfo = string.Empty;

                // Dynamic groups are cached by name through their own Find and Add calls. Only the
                // DistinguishedName of a cache hit is returned, because no SID is stored for them.
                UserInfo info = UserInfoCache.FindDynamicGroupInformation(user);

                if (info != null)
                {
                    return info.DistinguishedName;
                }

                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getUser = new Command("Get-DynamicDistributionGroup");
                // Get-DynamicDistributionGroup is queried by the same name that already failed as
                // a user and as a group in the callers' fallback chain.
                getUser.Parameters.Add("Identity", user);

                cmdletCollection.Add(getUser);

                Trace.WriteLine("GetDDGInfo >> GetUser.CommandText: " + getUser.CommandText);
                if (!this.rps.IsOpen)
                {
                    this.rps.SetConnection(FQDN, superUserName, superUserPass);
                    this.rps.Open();
                }

                PipelineReader<object> reader;
                results = this.rps.PipelineInvoke(cmdletCollection, out reader);

                // Only DistinguishedName is read. With several matches, the last one wins.
                foreach (PSObject result in results)
                {
                    PSPropertyInfo sidInfo = result.Properties["DistinguishedName"];
                    if (sidInfo != null)
                    {
                        userInfo = sidInfo.Value.ToString();
                    }
                }

                info = new UserInfo();
                info.User = user;
                info.DistinguishedName = userInfo;
                // The entry is cached with a null Sid. The callers also clear their sid to empty
                // after using this result.
                info.Sid = null;

                UserInfoCache.AddDynamicGroupInformation(user, info);

                // Returns the DN, or an empty string when nothing matched. An empty string becomes
                // the Name of the ACE the caller builds.
                return userInfo;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetDDGInfo >> " + ex.ToString());
                return string.Empty;
            }
            finally
            {
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetMailboxPermission

        /// <summary>
        /// function to get the mailbox permissions of an given user
        /// </summary>
        /// <param name="userSID">string containing the user SID</param>
        /// <param name="domain">string containing the user domain</param>
        /// <returns>MailboxACL object containing the mailbox rights</returns>
        public exchangeNORNENIA.Common.MailboxACL GetMailboxPermission(string userSID, string domain)
        {
            try
            {
                try
                {
                    Trace.WriteLine("GetMailboxPermission >> Started");
                    ICollection<PSObject> mbxResults;

                    Collection<Command> cmdletCollection = new Collection<Command>();

                    Command getUser = new Command("Get-User");
                    // The SID is embedded in a single-quoted filter string. Any single quote is
                    // doubled, and null becomes an empty string, so a'b gives Sid -eq 'a''b'.
                    getUser.Parameters.Add("Filter", "Sid -eq '" + (userSID ?? string.Empty).Replace("'", "''") + "'");

                    cmdletCollection.Add(getUser);

                    Command getMailboxPermission = new Command("Get-MailboxPermission");

                    // Get-User's output is piped into Get-MailboxPermission, so the permissions
                    // are read for whichever user matched the filter. A SID matching nobody gives
                    // no mailbox permissions at all.
                    cmdletCollection.Add(getMailboxPermission);

                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    PipelineReader<object> reader;
                    mbxResults = this.rps.PipelineInvoke(cmdletCollection, out reader);

                    // trustes collects each trustee name once. arrayACEs and originalACEs map the
                    // same sequence numbers to the same ACE objects. The merge below removes from
                    // arrayACEs while enumerating originalACEs, so removals do not disturb the
                    // loop being enumerated.
                    ArrayList trustes = new ArrayList();
                    Dictionary<int, exchangeNORNENIA.Common.MailboxACE> arrayACEs = new Dictionary<int, exchangeNORNENIA.Common.MailboxACE>();
                    Dictionary<int, exchangeNORNENIA.Common.MailboxACE> originalACEs = new Dictionary<int, exchangeNORNENIA.Common.MailboxACE>();
                    exchangeNORNENIA.Common.MailboxACL mailboxAcl = new exchangeNORNENIA.Common.MailboxACL();

                    // index is pre-incremented before each insert, so the dictionary keys start at
                    // 1 and rise by one for every FullAccess entry.
                    int index = 0;

                    foreach (PSObject mbxResult in mbxResults)
                    {
                        PSPropertyInfo acl = mbxResult.Properties["AccessRights"];
                        if (acl != null)
                        {
                            // AccessRights is taken as text and split on commas. Only a token
                            // exactly equal to FullAccess produces an ACE; every other right in
                            // the entry is ignored.
                            string[] userRight = (((mbxResult.Properties["AccessRights"]).Value).ToString()).Split(new char[] { ',' });
                            for (int j = 0; j < userRight.Length; j++)
                            {
                                string trustee = string.Empty;
                                // The trustee is read from the entry's User property; when that
                                // property is missing, the ACE gets an empty Trustee.
                                acl = mbxResult.Properties["User"];
                                if (acl != null)
                                {
                                    trustee = acl.Value.ToString();
                                }

                                if (userRight[j] == "FullAccess")
                                {
                                    index++;
                                    exchangeNORNENIA.Common.MailboxACE ace = new exchangeNORNENIA.Common.MailboxACE();
                                    ace.Trustee = trustee;
                                    ace.Flags = 0;
                                    // IsInherited and Deny are compared case-insensitively with
                                    // True. AceFlags 1 means inherited and AceType 1 means deny;
                                    // otherwise each is 0. A missing member makes Members return
                                    // null and throws, which sends the whole call to the catch
                                    // below.
                                    ace.AceFlags = String.Compare(mbxResult.Members["IsInherited"].Value.ToString(), "True", true) != 0 ? 0 : 1;
                                    ace.AceType = String.Compare(mbxResult.Members["Deny"].Value.ToString(), "True", true) != 0 ? 0 : 1;
                                    // AccessMask is always 1 for these ACEs. The merge logic below
                                    // relies on that when it tests and clears bit 1.
                                    ace.AccessMask = 1;

                                    arrayACEs.Add(index, ace);
                                    originalACEs.Add(index, ace);

                                    // Both branches stop scanning this entry after its first
                                    // FullAccess token. The trustee name is recorded only the
                                    // first time it appears, so a trustee with several entries has
                                    // all its ACEs in the dictionaries but only one name in
                                    // trustes.
                                    if (trustes.Contains(trustee))
                                    {
                                        break;
                                    }

                                    trustes.Add(trustee);

                                    break;
                                }
                            }
                        }
                    }
                    // Any pipeline error replaces the whole result with one ACE. Its Trustee holds
                    // the error texts, one per line, and its SID is ERROR. The ACEs collected
                    // above are not returned.
                    if (reader.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        int errorCount = reader.Count;
                        foreach (object o in reader.ReadToEnd())
                        {
                            sb.AppendLine(o.ToString());
                        }

                        exchangeNORNENIA.Common.MailboxACE ace = new exchangeNORNENIA.Common.MailboxACE();
                        ace.Trustee = sb.ToString();
                        ace.Flags = errorCount; //to contain the number of errors in the pipeline
                        ace.AceFlags = 0;
                        ace.AceType = 0;
                        ace.AccessMask = 0;
                        ace.SID = "ERROR";

                        mailboxAcl.Add(ace);
                    }
                    else
                    {
                        // Merge per trustee: combinedAceType starts at 1 (deny), and the ACEs are
                        // visited in the dictionary's enumeration order. An allow clears bit 1,
                        // giving 0. A deny seen while the value is still 1 stops the scan at 1 and
                        // sets isInherited. A deny after an allow leaves 0. So allow then deny
                        // merges to 0, and deny first merges to 1.
                        foreach (string name in trustes)
                        {
                            index = 0;
                            int numOfRights = 0;
                            int combinedAceType = 1; //deny
                            bool isInherited = false;
                            foreach (int indexACE in arrayACEs.Keys)
                            {
                                exchangeNORNENIA.Common.MailboxACE ace = (exchangeNORNENIA.Common.MailboxACE)arrayACEs[indexACE];
                                if (String.Compare(ace.Trustee, name, true) == 0)
                                {
                                    numOfRights++;
                                    if (ace.AceType == 1) //Deny
                                    {
                                        if ((combinedAceType & ace.AccessMask) != 0)
                                        {
                                            combinedAceType = 1;
                                            isInherited = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        combinedAceType = combinedAceType & ~ace.AccessMask;
                                    }
                                }
                            }

                            // When the scan ran to the end, the value is already 0 or 1, and this
                            // only normalises it. When it stopped on a deny, it stays 1.
                            if (!isInherited)
                            {
                                combinedAceType = combinedAceType == 0 ? 0 : 1;
                            }

                            // Trustees with a single ACE are left as they are. With several, the
                            // first ACE whose AceType equals the merged value is kept with
                            // AceFlags cleared, and every other ACE for that trustee is removed.
                            // Example: keys 1 (allow) and 2 (deny) merge to 0, so key 1 stays with
                            // AceFlags 0 and key 2 is dropped.
                            if (numOfRights > 1)
                            {
                                bool found = false;
                                foreach (int indexACE in originalACEs.Keys)
                                {
                                    exchangeNORNENIA.Common.MailboxACE ace = (exchangeNORNENIA.Common.MailboxACE)originalACEs[indexACE];
                                    if (String.Compare(ace.Trustee, name, true) == 0)
                                    {
                                        index++;
                                    }

                                    if (String.Compare(ace.Trustee, name, true) == 0)
                                    {
                                        if (ace.AceType == combinedAceType && !found)
                                        {
                                            // AceFlags is changed on the ACE object itself, which
                                            // arrayACEs also references, so the kept ACE goes out
                                            // with AceFlags 0.
                                            ace.AceFlags = 0;
                                            found = true;
                                        }
                                        else if (ace.AceType != combinedAceType || found)
                                        {
                                            arrayACEs.Remove(indexACE);
                                        }
                                    }
                                }
                            }
                        }

                        // Whatever remains in arrayACEs after the merge becomes the returned ACL:
                        // at most one ACE per trustee that had several, plus every single-ACE
                        // trustee unchanged.
                        foreach (int indexACE in arrayACEs.Keys)
                        {
                            exchangeNORNENIA.Common.MailboxACE ace = (exchangeNORNENIA.Common.MailboxACE)arrayACEs[indexACE];
                            mailboxAcl.Add(ace);
                        }
                    }

                    return mailboxAcl;
                }
                catch (Exception ex)
                {
                    // Any exception during the query or the mapping yields a one-entry ACL
                    // carrying the message in Trustee and ERROR as SID, the same marker the
                    // pipeline-error path uses.
                    Trace.WriteLine("GetMailboxPermission >> " + ex.ToString());
                    exchangeNORNENIA.Common.MailboxACL emptyACL = new exchangeNORNENIA.Common.MailboxACL();
                    exchangeNORNENIA.Common.MailboxACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxACE();
                    tmpMailboxRDOACE.Trustee = "EXCEPTION: " + ex.Message;
                    tmpMailboxRDOACE.Flags = 0;
                    tmpMailboxRDOACE.AceFlags = 0;
                    tmpMailboxRDOACE.AceType = 0;
                    tmpMailboxRDOACE.AccessMask = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    emptyACL.Add(tmpMailboxRDOACE);
                    return emptyACL;
                }
            }
            finally
            {
                // The outer try exists only so that this finally closes and disposes the wrapper
                // after the inner catch has built its result.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }

        }

        #endregion

        #region ExtractServerVersion

        /// <summary>
        /// function to extract the version of server
        /// </summary>
        /// <param name="adminDisplayVersion">string containing the exchange version names</param>
        /// <returns>int containing the version >>  3 = 2007 / 4 = 2010 / 5 = 2013</returns>
        private int ExtractServerVersion(string adminDisplayVersion)
        {
            try
            {
                // Matching is case-insensitive through ToLower. Example: "Version 15.0 (Build
                // 847.32)" becomes "version 15.0 (build 847.32)", the first eight characters
                // "version " are cut off, and the remaining "15.0 (build 847.32)" starts with
                // "15." and gives 5.
                string version = adminDisplayVersion.ToLower();
                if (version.StartsWith("version "))
                {
                    version = version.Substring(8);
                    // Only the major number before the first dot is checked. 8. gives 3, 14. gives
                    // 4 and 15. gives 5.
                    if (version.StartsWith("8."))
                    {
                        return 3;
                    }
                    else if (version.StartsWith("14."))
                    {
                        return 4;
                    }
                    else if (version.StartsWith("15."))
                    {
                        return 5;
                    }
                }
                // Text not starting with "version ", or with any other major number, yields -1. A
                // null argument also yields -1, through the catch, because ToLower on null throws.
                return -1;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ExtractVersionNumber >> " + ex.ToString());
                return -1;
            }
        }

        #endregion

        #region GetExchangeServerVersion

        /// <summary>
        /// function to get name of version of given server
        /// </summary>
        /// <param name="serverName">server name</param>
        /// <returns>Exchange version</returns>
        private int GetExchangeServerVersion(string serverName)
        {
            try
            {
                // A result of -1 from the cache is treated as not cached, and the server is
                // queried.
                int version = ExchangeInfoCache.FindExchangeVersion(serverName);

                if (version != -1)
                {
                    return version;
                }

                Trace.WriteLine("GetExchangeServerVersion >> Started");
                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getUser = new Command("Get-ExchangeServer");
                getUser.Parameters.Add("Identity", serverName);

                cmdletCollection.Add(getUser);

                Trace.WriteLine("GetExchangeServerVersion >> GetExchangeServer.CommandText: " + getUser.CommandText);
                PipelineReader<object> reader;
                // Failures to open the connection or run Get-ExchangeServer return -1 at once. The
                // outer catch is left for failures while reading the results.
                try
                {
                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    results = this.rps.PipelineInvoke(cmdletCollection, out reader);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("GetExchangeServerVersion >> " + ex.ToString());
                    return -1;
                }

                // Pipeline errors give -1 without caching, so the next call queries again.
                if (reader.Count > 0)
                {
                    return -1;
                }

                // The first result carrying AdminDisplayVersion decides the answer. Its value is
                // cached under serverName before being returned, even when ExtractServerVersion
                // gave -1.
                foreach (PSObject result in results)
                {
                    PSPropertyInfo adminDisplayVersionInfo = result.Properties["AdminDisplayVersion"];
                    if (adminDisplayVersionInfo != null)
                    {
                        int version2 = ExtractServerVersion(adminDisplayVersionInfo.Value.ToString());
                        ExchangeInfoCache.AddExchangeVersion(serverName, version2);
                        return version2;
                    }
                }

                return -1;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetExchangeServerVersion >> " + ex.ToString());
                return -1;
            }
            finally
            {
                // Also runs on a cache hit, so calling this method always leaves the shared
                // wrapper closed.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetPFPermission

        /// <summary>
        /// function to get permission for given public folder
        /// </summary>
        /// <param name="folderName">folder path</param>
        /// <returns>MailboxRDOACL object containing the rights</returns>
        public exchangeNORNENIA.Common.MailboxRDOACL GetPFPermission(string folderName, string serverName)
        {
            try
            {
                exchangeNORNENIA.Common.MailboxRDOACL acl = new exchangeNORNENIA.Common.MailboxRDOACL();
                // GetExchangeServerVersion closes the shared wrapper in its finally block, so the
                // chosen Intern method opens it again through its own IsOpen check.
                int serverVersion = GetExchangeServerVersion(serverName);
                // 3 selects GetPFPermissionIntern and 4 selects GetPFPermission2010Intern. 5, and
                // any other value including -1 from a failed lookup, selects
                // GetPFPermission2013Intern. serverName is passed on in the parameter named
                // domain.
                if (serverVersion == 3) //Exchange 2007
                {
                    acl = GetPFPermissionIntern(folderName, serverName);
                }
                else if (serverVersion == 4) //Exchange 2010
                {
                    acl = GetPFPermission2010Intern(folderName, serverName);
                }
                else if (serverVersion == 5) //Exchange 2013
                {
                    acl = GetPFPermission2013Intern(folderName, serverName);
                }
                else //Let's assume that this is Exchange 2013
                {
                    acl = GetPFPermission2013Intern(folderName, serverName);
                }

                return acl;
            }
            catch (Exception ex)
            {
                // Reached only for exceptions that escape the version lookup and the Intern
                // methods, which catch their own. The result is a one-entry ACL marked ERROR, like
                // theirs.
                Trace.WriteLine("GetPFPermission >> " + ex.ToString());
                exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                tmpMailboxRDOACE.Folder = "ERROR";
                tmpMailboxRDOACE.Rights = 0;
                tmpMailboxRDOACE.SID = "ERROR";
                tmpMailboxRDOACE.Type = string.Empty;
                emptyACL.Add(tmpMailboxRDOACE);
                return emptyACL;
            }
        }

        /// <summary>
        /// function to get permission for given public folder - Exchange 2007
        /// </summary>
        /// <param name="folderName">folder path</param>
        /// <returns>MailboxRDOACL object containing the rights</returns>
        private exchangeNORNENIA.Common.MailboxRDOACL GetPFPermissionIntern(string folderName, string domain)
        {
            try
            {
                Trace.WriteLine("GetPFPermissionIntern >> Started");
                ICollection<PSObject> pfResults;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getPfClientPermission = new Command("Get-PublicFolderClientPermission");
                // folderName is passed unchanged as the identity, so it must already be a path the
                // cmdlet accepts.
                getPfClientPermission.Parameters.Add("Identity", folderName);

                cmdletCollection.Add(getPfClientPermission);

                Trace.WriteLine(String.Format("GetPFPermissionIntern >> GetPFClientPermission.CommandText: {0} | {1}", getPfClientPermission.CommandText, folderName));
                PipelineReader<object> reader;
                // Exceptions from opening or invoking become a one-entry ACL here, before any
                // result is read. The outer catch covers failures while mapping results.
                try
                {
                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    pfResults = this.rps.PipelineInvoke(cmdletCollection, out reader);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("GetPFPermissionIntern >> " + ex.ToString());
                    exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                    exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                    tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                    tmpMailboxRDOACE.Folder = "ERROR";
                    tmpMailboxRDOACE.Rights = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    tmpMailboxRDOACE.Type = string.Empty;
                    emptyACL.Add(tmpMailboxRDOACE);
       
                    return emptyACL;
                }
                
                exchangeNORNENIA.Common.MailboxRDOACL pfAcl = new exchangeNORNENIA.Common.MailboxRDOACL();

                // Each result is one client permission entry on the folder: a trustee with its
                // access rights.
                foreach (PSObject pfResult in pfResults)
                {
                    string rights = string.Empty;
                    PSPropertyInfo accessRights = pfResult.Properties["AccessRights"];
                    if (accessRights != null)
                    {
                        // AccessRights is compared as text with eight role names, and only an
                        // exact match is kept. Values such as None or AvailabilityOnly, and any
                        // other text, are skipped.
                        rights = accessRights.Value.ToString();
                    }

                    //Check only for read items role > skip 'none' or 'availability only'
                    if (rights == "ReadItems" || rights == "Owner" || rights == "Author" || rights == "Editor" || rights == "NonEditingAuthor" ||
                        rights == "PublishingAuthor" || rights == "PublishingEditor" || rights == "Reviewer")
                    {
                        string user = string.Empty;
                        accessRights = pfResult.Properties["User"];
                        if (accessRights != null)
                        {
                            user = accessRights.Value.ToString();
                        }

                        string dn = string.Empty;
                        // Resolves the trustee as a user first. If that leaves dn empty, it tries
                        // a group. If that also leaves dn empty, it tries a dynamic distribution
                        // group. Each helper closes the shared wrapper, so later queries reopen
                        // it.
                        string sid = GetUserInfo(user, ref dn);

                        if (string.IsNullOrEmpty(dn))
                        {
                            sid = GetGroupInfo(user, ref dn);

                            if (string.IsNullOrEmpty(dn))
                            {
                                // The SID is cleared because the dynamic group lookup returns only
                                // a DN. If all three lookups fail, the ACE is still added, with an
                                // empty Name.
                                dn = GetDDGInfo(user);
                                sid = string.Empty;
                            }
                        }

                        exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                        tmpMailboxRDOACE.Name = dn;
                        // The folder path is taken from the entry's own Identity member and
                        // normalised by SanitizePowerShellFolderPath. A missing Identity member
                        // throws, and the outer catch replaces the whole result with a single
                        // error entry.
                        string folder = ((pfResult.Members["Identity"].Value).ToString());
                        tmpMailboxRDOACE.Folder = SanitizePowerShellFolderPath(folder);
                        // Every accepted role is reported as Rights 1, so callers see Reviewer and
                        // Owner alike as readable access.
                        tmpMailboxRDOACE.Rights = 1;
                        tmpMailboxRDOACE.SID = sid;
                        tmpMailboxRDOACE.Type = string.Empty;
                        pfAcl.Add(tmpMailboxRDOACE);
                    }
                }
                // Pipeline errors are appended after the entries already collected. The returned
                // ACL can therefore hold both real entries and one ERROR entry, whose Name
                // contains the error texts.
                if (reader.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (object o in reader.ReadToEnd())
                    {
                        sb.AppendLine(o.ToString());
                    }

                    exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                    tmpMailboxRDOACE.Name = sb.ToString();
                    tmpMailboxRDOACE.Folder = "ERROR";
                    tmpMailboxRDOACE.Rights = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    tmpMailboxRDOACE.Type = string.Empty;
                    pfAcl.Add(tmpMailboxRDOACE);
                }

                return pfAcl;
            }
            catch (Exception ex)
            {
                // Exceptions during mapping, such as a failing helper or a missing member, discard
                // the collected entries and return a single error entry.
                Trace.WriteLine("GetPFPermissionIntern >> " + ex.ToString());
                exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                tmpMailboxRDOACE.Folder = "ERROR";
                tmpMailboxRDOACE.Rights = 0;
                tmpMailboxRDOACE.SID = "ERROR";
                tmpMailboxRDOACE.Type = string.Empty;
                emptyACL.Add(tmpMailboxRDOACE);
                return emptyACL;
            }
            finally
            {
                // Closes and disposes the wrapper on every path; the lookup helpers may already
                // have closed it.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        /// <summary>
        /// function to get permission for given public folder - Exchange 2010
        /// </summary>
        /// <param name="folderName">folder path</param>
        /// <returns>MailboxRDOACL object containing the rights</returns>
        private exchangeNORNENIA.Common.MailboxRDOACL GetPFPermission2010Intern(string folderName, string domain)
        {
            // Follows GetPFPermissionIntern step for step, with only the trace texts differing. A
            // change to the permission mapping has to be made in all three Intern methods to keep
            // the server versions consistent.
            try
            {
                Trace.WriteLine("GetPFPermission2010Intern >> Started");
                ICollection<PSObject> pfResults;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getPfClientPermission = new Command("Get-PublicFolderClientPermission");
                // folderName goes to the cmdlet unchanged, as in GetPFPermissionIntern.
                getPfClientPermission.Parameters.Add("Identity", folderName);

                cmdletCollection.Add(getPfClientPermission);

                Trace.WriteLine("GetPFPermission2010Intern >> GetPFClientPermission2010.CommandText: " + getPfClientPermission.CommandText);
                PipelineReader<object> reader;
                try
                {
                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    // Open and invoke failures become a one-entry ERROR ACL before any results are
                    // processed.
                    pfResults = this.rps.PipelineInvoke(cmdletCollection, out reader);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("GetPFPermission2010Intern >> " + ex.ToString());
                    exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                    exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                    tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                    tmpMailboxRDOACE.Folder = "ERROR";
                    tmpMailboxRDOACE.Rights = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    tmpMailboxRDOACE.Type = string.Empty;
                    emptyACL.Add(tmpMailboxRDOACE);
                    return emptyACL;
                }

                exchangeNORNENIA.Common.MailboxRDOACL pfAcl = new exchangeNORNENIA.Common.MailboxRDOACL();

                foreach (PSObject pfResult in pfResults)
                {
                    string rights = string.Empty;
                    PSPropertyInfo accessRights = pfResult.Properties["AccessRights"];
                    if (accessRights != null)
                    {
                        // Compared as text with the same eight role names as in the other Intern
                        // methods; anything else is skipped.
                        rights = accessRights.Value.ToString();
                    }

                    //Check only for read items role > skip 'none' or 'availability only'
                    if (rights == "ReadItems" || rights == "Owner" || rights == "Author" || rights == "Editor" || rights == "NonEditingAuthor" ||
                        rights == "PublishingAuthor" || rights == "PublishingEditor" || rights == "Reviewer")
                    {
                        string user = string.Empty;
                        accessRights = pfResult.Properties["User"];
                        if (accessRights != null)
                        {
                            user = accessRights.Value.ToString();
                        }

                        string dn = string.Empty;
                        // Same user, then group, then dynamic group fallback, keyed on an empty
                        // dn.
                        string sid = GetUserInfo(user, ref dn);

                        if (string.IsNullOrEmpty(dn))
                        {
                            sid = GetGroupInfo(user, ref dn);

                            if (string.IsNullOrEmpty(dn))
                            {
                                dn = GetDDGInfo(user);
                                sid = string.Empty;
                            }
                        }

                        exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                        tmpMailboxRDOACE.Name = dn;
                        string folder = ((pfResult.Members["Identity"].Value).ToString());
                        // The Identity member is normalised through SanitizePowerShellFolderPath
                        // into slash-separated form without a leading slash.
                        tmpMailboxRDOACE.Folder = SanitizePowerShellFolderPath(folder);
                        tmpMailboxRDOACE.Rights = 1;
                        tmpMailboxRDOACE.SID = sid;
                        tmpMailboxRDOACE.Type = string.Empty;
                        pfAcl.Add(tmpMailboxRDOACE);
                    }
                }
                // Pipeline errors are appended as one ERROR entry after the collected entries.
                if (reader.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (object o in reader.ReadToEnd())
                    {
                        sb.AppendLine(o.ToString());
                    }

                    exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                    tmpMailboxRDOACE.Name = sb.ToString();
                    tmpMailboxRDOACE.Folder = "ERROR";
                    tmpMailboxRDOACE.Rights = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    tmpMailboxRDOACE.Type = string.Empty;
                    pfAcl.Add(tmpMailboxRDOACE);
                }

                return pfAcl;
            }
            catch (Exception ex)
            {
                // Mapping failures replace the collected entries with a single error entry.
                Trace.WriteLine("GetPFPermission2010Intern >> " + ex.ToString());
                exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                tmpMailboxRDOACE.Folder = "ERROR";
                tmpMailboxRDOACE.Rights = 0;
                tmpMailboxRDOACE.SID = "ERROR";
                tmpMailboxRDOACE.Type = string.Empty;
                emptyACL.Add(tmpMailboxRDOACE);
                return emptyACL;
            }
            finally
            {
                // Closes and disposes the shared wrapper on every path.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        /// <summary>
        /// function to get permission for given public folder - Exchange 2013
        /// </summary>
        /// <param name="folderName">folder path</param>
        /// <returns>MailboxRDOACL object containing the rights</returns>
        private exchangeNORNENIA.Common.MailboxRDOACL GetPFPermission2013Intern(string folderName, string domain)
        {
            // Follows GetPFPermissionIntern step for step, with only the trace texts differing. It
            // is also the method chosen when the server version is unknown.
            try
            {
                Trace.WriteLine("GetPFPermission2013Intern >> Started");
                ICollection<PSObject> pfResults;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getPfClientPermission = new Command("Get-PublicFolderClientPermission");
                // folderName goes to the cmdlet unchanged.
                getPfClientPermission.Parameters.Add("Identity", folderName);

                cmdletCollection.Add(getPfClientPermission);

                Trace.WriteLine("GetPFPermission2013Intern >> GetPFClientPermission2013.CommandText: " + getPfClientPermission.CommandText);
                PipelineReader<object> reader;
                try
                {
                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    // Open and invoke failures become a one-entry ERROR ACL before any results are
                    // processed.
                    pfResults = this.rps.PipelineInvoke(cmdletCollection, out reader);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("GetPFPermission2013Intern >> " + ex.ToString());
                    exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                    exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                    tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                    tmpMailboxRDOACE.Folder = "ERROR";
                    tmpMailboxRDOACE.Rights = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    tmpMailboxRDOACE.Type = string.Empty;
                    emptyACL.Add(tmpMailboxRDOACE);
                    return emptyACL;
                }

                exchangeNORNENIA.Common.MailboxRDOACL pfAcl = new exchangeNORNENIA.Common.MailboxRDOACL();

                foreach (PSObject pfResult in pfResults)
                {
                    string rights = string.Empty;
                    PSPropertyInfo accessRights = pfResult.Properties["AccessRights"];
                    if (accessRights != null)
                    {
                        // The text of AccessRights must equal one of the eight role names below to
                        // be kept.
                        rights = accessRights.Value.ToString();
                    }

                    //Check only for read items role > skip 'none' or 'availability only'
                    if (rights == "ReadItems" || rights == "Owner" || rights == "Author" || rights == "Editor" || rights == "NonEditingAuthor" ||
                        rights == "PublishingAuthor" || rights == "PublishingEditor" || rights == "Reviewer")
                    {
                        string user = string.Empty;
                        accessRights = pfResult.Properties["User"];
                        if (accessRights != null)
                        {
                            user = accessRights.Value.ToString();
                        }

                        string dn = string.Empty;
                        // Same fallback chain: a user lookup, then a group lookup when dn is still
                        // empty, then a dynamic group lookup with the SID cleared.
                        string sid = GetUserInfo(user, ref dn);

                        if (string.IsNullOrEmpty(dn))
                        {
                            sid = GetGroupInfo(user, ref dn);

                            if (string.IsNullOrEmpty(dn))
                            {
                                dn = GetDDGInfo(user);
                                sid = string.Empty;
                            }
                        }

                        exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                        tmpMailboxRDOACE.Name = dn;
                        string folder = ((pfResult.Members["Identity"].Value).ToString());
                        // The folder path is the entry's Identity, normalised to slash-separated
                        // form without a leading slash.
                        tmpMailboxRDOACE.Folder = SanitizePowerShellFolderPath(folder);
                        tmpMailboxRDOACE.Rights = 1;
                        tmpMailboxRDOACE.SID = sid;
                        tmpMailboxRDOACE.Type = string.Empty;
                        pfAcl.Add(tmpMailboxRDOACE);
                    }
                }
                // Pipeline errors are appended as one ERROR entry after the collected entries.
                if (reader.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (object o in reader.ReadToEnd())
                    {
                        sb.AppendLine(o.ToString());
                    }

                    exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                    tmpMailboxRDOACE.Name = sb.ToString();
                    tmpMailboxRDOACE.Folder = "ERROR";
                    tmpMailboxRDOACE.Rights = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    tmpMailboxRDOACE.Type = string.Empty;
                    pfAcl.Add(tmpMailboxRDOACE);
                }

                return pfAcl;
            }
            catch (Exception ex)
            {
                // Exceptions while mapping results discard the collected entries and return a
                // single error entry.
                Trace.WriteLine("GetPFPermission2013Intern >> " + ex.ToString());
                exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                tmpMailboxRDOACE.Folder = "ERROR";
                tmpMailboxRDOACE.Rights = 0;
                tmpMailboxRDOACE.SID = "ERROR";
                tmpMailboxRDOACE.Type = string.Empty;
                emptyACL.Add(tmpMailboxRDOACE);

                return emptyACL;
            }
            finally
            {
                // Closes and disposes the shared wrapper on every path.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetAllPublicFolders

        /// <summary>
        /// function to get ALL public folders from the exchange server.
        /// </summary>
        /// <returns>string array containing the public folder names</returns>
        public List<string> GetAllPublicFolders()
        {
            try
            {
                Trace.WriteLine("GetAllPublicFolders >> Started");
                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getPublicFolders = new Command("Get-PublicFolder");
                // No Identity is given, and Recurse with ResultSize Unlimited lists the whole
                // hierarchy below the default root without the cmdlet's default result cap.
                getPublicFolders.Parameters.Add("Recurse", true);
                getPublicFolders.Parameters.Add("ResultSize", "Unlimited");

                Trace.WriteLine("GetAllPublicFolders >> GetPublicFolder.CommandText: " + getPublicFolders.CommandText);
                cmdletCollection.Add(getPublicFolders);

                PipelineReader<object> reader;
                try
                {
                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    results = this.rps.PipelineInvoke(cmdletCollection, out reader);

                }
                catch (Exception ex)
                {
                    Trace.WriteLine("GetAllPublicFolders >> " + ex.ToString());
                    List<string> emptyResultErr = new List<string>();
                    // Failures to open or invoke return a list holding a single entry with
                    // EXCEPTION and the full exception text. Callers must check entry prefixes to
                    // tell errors from folder paths.
                    emptyResultErr.Add("EXCEPTION: " + ex.ToString());
                    return emptyResultErr;
                }
                Trace.WriteLine("GetAllPublicFolders >> Response received.");

                List<string> pFoldersResult = new List<string>();

                // A null result gives a one-entry list starting with ERROR instead of an empty
                // list.
                if (results == null)
                {
                    Trace.WriteLine("GetAllPublicFolders >> Problems reading public folders");
                    pFoldersResult.Add("ERROR: GetAllPublicFolders >> Problems reading public folders");
                    return pFoldersResult;
                }
                Trace.WriteLine("GetAllPublicFolders >> Number of objects: " + results.Count.ToString());
                foreach (PSObject result in results)
                {
                    PSPropertyInfo info2 = result.Properties["Name"];
                    if (info2 != null)
                    {
                        string resultString = (result.Properties["Name"].Value).ToString();
                        // The folder named IPM_SUBTREE, compared case-insensitively, is left out.
                        // Every other folder with both Name and Identity contributes its Identity
                        // text.
                        if (String.Compare(resultString, "IPM_SUBTREE", true) != 0)
                        {
                            info2 = result.Properties["Identity"];   // In Exchange 2007, this is "Folder path" 
                            if (info2 != null)
                            {
                                // Identities are added as returned and are not passed through
                                // SanitizePowerShellFolderPath, unlike the Folder values of the
                                // permission methods.
                                pFoldersResult.Add((result.Properties["Identity"].Value).ToString());
                            }
                        }
                    }
                }

                // Pipeline errors are appended as one extra entry starting with ERROR, after the
                // folders already collected.
                if (reader.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (object o in reader.ReadToEnd())
                    {
                        sb.AppendLine(o.ToString());
                    }
                    pFoldersResult.Add("ERROR: " + sb.ToString());
                }

                Trace.WriteLine("GetAllPublicFolders >> Number of objects: " + pFoldersResult.Count.ToString());
                return pFoldersResult;
            }
            catch (Exception ex)
            {
                // Exceptions while reading results discard the collected folders and return a
                // single EXCEPTION entry.
                Trace.WriteLine("GetAllPublicFolders >> " + ex.ToString());
                List<string> emptyResult = new List<string>();
                emptyResult.Add("EXCEPTION: " + ex.ToString());
                return emptyResult;
            }
            finally
            {
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetAllMailboxFolders

        /// <summary>
        /// method to get ALL mailbox folders for a mailbox which is hosted by an Exchange Online instance
        /// </summary>
        /// <param name="identity">string containing the user SID</param>
        /// <param name="domain">string containing the domain</param>
        /// <returns>ExpMBXFolderCollection containing the mailbox folders</returns>
        public exchangeNORNENIA.Common.ExpMBXFolderCollection GetAllMailboxFolders(string identity, string domain)
        {
            try
            {
                Trace.WriteLine("GeAllMailboxFolders >> Started");
                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getMBXFolders = new Command("Get-MailboxFolder");
                // identity is passed unchanged to Get-MailboxFolder; domain is not part of the
                // command.
                getMBXFolders.Parameters.Add("Identity", identity);
                Trace.WriteLine("GeAllMailboxFolders >> GetMailboxFolder.CommandText: " + getMBXFolders.CommandText);

                cmdletCollection.Add(getMBXFolders);

                // Logs the names of the parameters just added, here only Identity; the values are
                // not logged.
                CommandParameterCollection comParams = getMBXFolders.Parameters;
                foreach (CommandParameter cp in comParams)
                {
                    Trace.WriteLine("GeAllMailboxFolders >> one.Name: " + cp.Name);
                }

                PipelineReader<object> reader;
                try
                {
                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    results = this.rps.PipelineInvoke(cmdletCollection, out reader);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("GeAllMailboxFolders >> " + ex.ToString());
                    exchangeNORNENIA.Common.ExpMBXFolderCollection mbxFldsErr = new exchangeNORNENIA.Common.ExpMBXFolderCollection();
                    exchangeNORNENIA.Common.ExpMBXFolderInfo tempFolderErr = new exchangeNORNENIA.Common.ExpMBXFolderInfo();
                    tempFolderErr.FolderPath = "ERROR";
                    tempFolderErr.Name = "EXCEPTION: " + ex.ToString();
                    mbxFldsErr.Add(tempFolderErr);
                    return mbxFldsErr;
                }

                exchangeNORNENIA.Common.ExpMBXFolderCollection mbxFolds = new exchangeNORNENIA.Common.ExpMBXFolderCollection();

                // A null result becomes a single entry whose FolderPath is ERROR and whose Name
                // names the identity.
                if (results == null)
                {
                    Trace.WriteLine("GeAllMailboxFolders >> Problems reading mailbox folders [" + identity + "]");
                    exchangeNORNENIA.Common.ExpMBXFolderInfo tempFolder = new exchangeNORNENIA.Common.ExpMBXFolderInfo();
                    tempFolder.FolderPath = "ERROR";
                    tempFolder.Name = "ERROR: GeAllMailboxFolders >> Problems reading mailbox folders [" + identity + "]";
                    mbxFolds.Add(tempFolder);
                    return mbxFolds;
                }

                foreach (PSObject result in results)
                {
                    PSPropertyInfo info2 = result.Properties["Name"];
                    if (info2 != null)
                    {
                        string name = (result.Properties["Name"].Value).ToString();

                        string path = string.Empty;
                        string entryID = string.Empty;
                        // Only Name and FolderPath come from the cmdlet output. The remaining
                        // fields get fixed placeholder values: -1 for the numeric ones, an empty
                        // string for EntryID and FolderClass, and false for the flags.
                        int flag = -1;
                        int folderID = -1;
                        string folderClass = string.Empty;
                        bool hasChild = false;
                        bool isArchiveFolder = false;
                        bool isMailboxFolder = false;
                        int itemCount = -1;
                        int mbxID = -1;

                        Collection<string> folderPath = new Collection<string>();
                        info2 = result.Properties["FolderPath"];
                        if (info2 != null)
                        {
                            // FolderPath is cast directly to Collection<string>. Another type
                            // throws, and the outer catch returns a single error entry instead of
                            // the folders.
                            folderPath = (Collection<string>)info2.Value;

                            if (folderPath != null)
                            {
                                // Each segment is prefixed with a backslash, so ["Inbox", "Sub"]
                                // gives \Inbox\Sub. An empty or missing FolderPath leaves the path
                                // empty.
                                foreach (string str in folderPath)
                                {
                                    path = path + "\\" + string.Format(@"{0}", str);
                                }
                            }
                        }

                        exchangeNORNENIA.Common.ExpMBXFolderInfo tempFolder = new exchangeNORNENIA.Common.ExpMBXFolderInfo();
                        tempFolder.EntryID = entryID;
                        tempFolder.Flag = flag;
                        tempFolder.FolderID = folderID;
                        tempFolder.FolderClass = folderClass;
                        tempFolder.FolderPath = path;
                        tempFolder.HasChild = hasChild;
                        tempFolder.IsArchiveFolder = isArchiveFolder;
                        tempFolder.IsMailboxFolder = isMailboxFolder;
                        tempFolder.ItemCount = itemCount;
                        tempFolder.MBXID = mbxID;
                        tempFolder.Name = name;
                        mbxFolds.Add(tempFolder);
                    }
                }

                // Pipeline errors add one entry with FolderPath ERROR after the folders already
                // collected.
                if (reader.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (object o in reader.ReadToEnd())
                    {
                        sb.AppendLine(o.ToString());
                    }

                    exchangeNORNENIA.Common.ExpMBXFolderInfo tempFolder = new exchangeNORNENIA.Common.ExpMBXFolderInfo();
                    tempFolder.FolderPath = "ERROR";
                    tempFolder.Name = "ERROR: " + sb.ToString();
                    mbxFolds.Add(tempFolder);
                }
                return mbxFolds;
            }
            catch (Exception ex)
            {
                // Exceptions during mapping discard the collected folders and return a single
                // ERROR entry with the exception text.
                Trace.WriteLine("GeAllMailboxFolders >> " + ex.ToString());
                exchangeNORNENIA.Common.ExpMBXFolderCollection emptyResult = new exchangeNORNENIA.Common.ExpMBXFolderCollection();
                exchangeNORNENIA.Common.ExpMBXFolderInfo tempFolder = new exchangeNORNENIA.Common.ExpMBXFolderInfo();
                tempFolder.FolderPath = "ERROR";
                tempFolder.Name = "EXCEPTION: " + ex.ToString();
                emptyResult.Add(tempFolder);
                return emptyResult;
            }
            finally
            {
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region GetMailboxFolderPermission

        /// <summary>
        /// function to get the permission for a single mailbox folder
        /// </summary>
        /// <param name="userName">string containing the user name</param>
        /// <param name="folderName">string containing the folder name</param>
        /// <returns>MailboxRDOACL object containing the user permissions</returns>
        public exchangeNORNENIA.Common.MailboxRDOACL GetMailboxFolderPermission(string userName, string folderName, string domain)
        {
            try
            {
                exchangeNORNENIA.Common.MailboxRDOACL acl = new exchangeNORNENIA.Common.MailboxRDOACL();

                Trace.WriteLine("GetMailboxFolderPermission >> Started");
                ICollection<PSObject> results;

                Collection<Command> cmdletCollection = new Collection<Command>();

                Command getMBXFolderPermission = new Command("Get-MailboxFolderPermission");
                // Builds the identity as user:\path, adding the backslash only when folderName
                // lacks one. So user1 with Inbox gives user1:\Inbox, and with \Inbox gives the
                // same.
                string folder = (folderName.StartsWith("\\")) ? userName + ":" + folderName : userName + ":\\" + folderName;
                getMBXFolderPermission.Parameters.Add("Identity", folder);

                cmdletCollection.Add(getMBXFolderPermission);

                Trace.WriteLine("GetMailboxFolderPermission >> GetMFPermission.CommandText: " + getMBXFolderPermission.CommandText);
                PipelineReader<object> reader;
                try
                {
                    if (!this.rps.IsOpen)
                    {
                        this.rps.SetConnection(FQDN, superUserName, superUserPass);
                        this.rps.Open();
                    }

                    // Failures to open or invoke return a one-entry ERROR ACL before any results
                    // are processed.
                    results = this.rps.PipelineInvoke(cmdletCollection, out reader);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("GetMailboxFolderPermission >> " + ex.ToString());
                    exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                    exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                    tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                    tmpMailboxRDOACE.Folder = "ERROR";
                    tmpMailboxRDOACE.Rights = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    tmpMailboxRDOACE.Type = string.Empty;
                    emptyACL.Add(tmpMailboxRDOACE);
                    return emptyACL;
                }

                foreach (PSObject result in results)
                {
                    string rights = string.Empty;
                    PSPropertyInfo accessRights = result.Properties["AccessRights"];
                    if (accessRights != null)
                    {
                        rights = accessRights.Value.ToString();
                    }

                    //Check only for read items role > skip 'none' or 'availability only'
                    if (rights == "ReadItems" || rights == "Owner" || rights == "Author" || rights == "Editor" || rights == "NonEditingAuthor" ||
                        rights == "PublishingAuthor" || rights == "PublishingEditor" || rights == "Reviewer")
                    {
                        string user = string.Empty;
                        accessRights = result.Properties["User"];
                        if (accessRights != null)
                        {
                            user = accessRights.Value.ToString();
                        }

                        string dn = string.Empty;
                        string sid = string.Empty;
                        // Anonymous and Default are built-in entries rather than directory users.
                        // They skip the Get-User step, keep an empty sid, and go straight to the
                        // group fallback below.
                        if (user != "Anonymous" && user != "Default")
                        {
                            #region getUser

                            Command getUser = new Command("Get-User");
                            getUser.Parameters.Add("Identity", user);

                            Collection<Command> cmdCollGU = new Collection<Command>();

                            cmdCollGU.Add(getUser);

                            if (!this.rps.IsOpen)
                            {
                                this.rps.SetConnection(FQDN, superUserName, superUserPass);
                                this.rps.Open();
                            }

                            PipelineReader<object> readerGetUser;
                            ICollection<PSObject> resultsGetUser = this.rps.PipelineInvoke(cmdCollGU, out readerGetUser);

                            Trace.WriteLine("GetUser >> getUser.CommandText: " + getUser.CommandText);
                            // When Get-User finds the trustee, the same pipeline runs again with
                            // Select-Object DistinguishedName appended, so only the DN property
                            // comes back. Each DN is then resolved through GetUserInfo, keyed by
                            // DN rather than by the display name.
                            if (resultsGetUser.Count > 0)
                            {
                                #region selectObject

                                Command selectObject = new Command("Select-Object");
                                selectObject.Parameters.Add("Property", "DistinguishedName");
                                cmdCollGU.Add(selectObject);

                                // The second invoke overwrites readerGetUser; errors from either
                                // Get-User run are not examined.
                                resultsGetUser = this.rps.PipelineInvoke(cmdCollGU, out readerGetUser);

                                Trace.WriteLine("SelectObject >> selectObject.CommandText: " + selectObject.CommandText);
                                foreach (PSObject result2 in resultsGetUser)
                                {
                                    string temp = string.Empty;
                                    PSPropertyInfo dnInfo = result2.Properties["DistinguishedName"];
                                    if (dnInfo != null)
                                    {
                                        temp = dnInfo.Value.ToString();
                                    }
                                    // dn is set to the DN before the call, so if GetUserInfo finds
                                    // nothing or fails, the entry keeps the DN from Select-Object
                                    // with an empty sid.
                                    dn = temp;
                                    sid = GetUserInfo(temp, ref dn);
                                }

                                #endregion
                            }

                            #endregion
                        }

                        // Here the group fallback is decided by an empty sid, not by an empty dn
                        // as in the public folder methods. Anonymous, Default and unresolved users
                        // all reach it, and the group lookup can overwrite the DN found above.
                        if (string.IsNullOrEmpty(sid))
                        {
                            sid = GetGroupInfo(user, ref dn);

                            if (string.IsNullOrEmpty(dn))
                            {
                                dn = GetDDGInfo(user);
                                sid = string.Empty;
                            }
                        }

                        exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();

                        tmpMailboxRDOACE.Name = dn;
                        // The Folder value comes from the caller's folderName, not from the cmdlet
                        // output, normalised through SanitizePowerShellFolderPath.
                        tmpMailboxRDOACE.Folder = SanitizePowerShellFolderPath(folderName);
                        tmpMailboxRDOACE.Rights = 1;
                        tmpMailboxRDOACE.SID = sid;
                        tmpMailboxRDOACE.Type = string.Empty;

                        acl.Add(tmpMailboxRDOACE);
                    }
                }
                Trace.WriteLine("GetMailboxFolderPermission >> 2.");
                // Pipeline errors from the main Get-MailboxFolderPermission call add one entry
                // whose Name starts with ERROR.
                if (reader.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    foreach (object o in reader.ReadToEnd())
                    {
                        sb.AppendLine(o.ToString());
                    }

                    exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();

                    tmpMailboxRDOACE.Name = "ERROR: " + sb.ToString();
                    tmpMailboxRDOACE.Folder = "ERROR";
                    tmpMailboxRDOACE.Rights = 0;
                    tmpMailboxRDOACE.SID = "ERROR";
                    tmpMailboxRDOACE.Type = string.Empty;

                    acl.Add(tmpMailboxRDOACE);
                    return acl;
                }
                return acl;
            }
            catch (Exception ex)
            {
                // Exceptions while mapping discard the collected entries and return a single error
                // entry.
                Trace.WriteLine("GetMailboxFolderPermission >> " + ex.ToString());
                exchangeNORNENIA.Common.MailboxRDOACL emptyACL = new exchangeNORNENIA.Common.MailboxRDOACL();
                exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();
                tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                tmpMailboxRDOACE.Folder = "ERROR";
                tmpMailboxRDOACE.Rights = 0;
                tmpMailboxRDOACE.SID = "ERROR";
                tmpMailboxRDOACE.Type = string.Empty;
                emptyACL.Add(tmpMailboxRDOACE);
                return emptyACL;
            }
            finally
            {
                // Closes and disposes the wrapper on every path; GetUserInfo and the other helpers
                // may already have closed it.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        /// <summary>
        /// function to get the permission for a single mailbox folder
        /// </summary>
        /// <param name="userName">string containing the user name</param>
        /// <param name="folderNames">string array containing the folder names</param>
        /// <returns>MailboxRDOACL object containing the user permissions</returns>
        public exchangeNORNENIA.Common.MailboxRDOACL[] GetMailboxFolderPermission(string userName, string[] folderNames)
        {
            try
            {
                // A null folderNames throws here, and the catch below returns null for the whole
                // call.
                int folderCount = folderNames.Length;
                // The result array has one ACL per requested folder, in the same order as
                // folderNames.
                exchangeNORNENIA.Common.MailboxRDOACL[] acls = new exchangeNORNENIA.Common.MailboxRDOACL[folderCount];
                Trace.WriteLine("GetMailboxFolderPermission >> Started");
                for (int i = 0; i < folderCount; i++)
                {
                    string folderName = folderNames[i];
                    acls[i] = new exchangeNORNENIA.Common.MailboxRDOACL();
                    ICollection<PSObject> results;

                    Collection<Command> cmdletCollection = new Collection<Command>();

                    Command getMBXFolderPermission = new Command("Get-MailboxFolderPermission");
                    // No backslash is inserted between the colon and the folder name, unlike the
                    // single-folder overload, so callers pass names such as \Inbox to get
                    // user1:\Inbox.
                    string folder = userName + ":" + folderName;
                    getMBXFolderPermission.Parameters.Add("Identity", folder);

                    cmdletCollection.Add(getMBXFolderPermission);

                    Trace.WriteLine("GetMailboxFolderPermission >> GetMFPermission.CommandText: " + getMBXFolderPermission.CommandText);
                    PipelineReader<object> reader;
                    try
                    {
                        if (!this.rps.IsOpen)
                        {
                            this.rps.SetConnection(FQDN, superUserName, superUserPass);
                            this.rps.Open();
                        }

                        // The connection is reopened as needed for every folder, because the
                        // lookups in the previous iteration may have closed it.
                        results = this.rps.PipelineInvoke(cmdletCollection, out reader);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("GetMailboxFolderPermission >> " + ex.ToString());

                        exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();

                        tmpMailboxRDOACE.Name = "EXCEPTION: " + ex.Message;
                        tmpMailboxRDOACE.Folder = "ERROR";
                        tmpMailboxRDOACE.Rights = 0;
                        tmpMailboxRDOACE.SID = "ERROR";
                        tmpMailboxRDOACE.Type = string.Empty;
                        acls[i].Add(tmpMailboxRDOACE);
                        // A failed invoke puts one ERROR entry into this folder's slot and moves
                        // on to the next folder. A single bad folder does not abort the rest.
                        continue;
                    }

                    foreach (PSObject result in results)
                    {
                        string rights = string.Empty;
                        PSPropertyInfo accessRights = result.Properties["AccessRights"];
                        if (accessRights != null)
                        {
                            rights = accessRights.Value.ToString();
                        }

                        //Check only for read items role > skip 'none' or 'availability only'
                        if (rights == "ReadItems" || rights == "Owner" || rights == "Author" || rights == "Editor" || rights == "NonEditingAuthor" ||
                            rights == "PublishingAuthor" || rights == "PublishingEditor" || rights == "Reviewer")
                        {
                            string user = string.Empty;
                            accessRights = result.Properties["User"];
                            if (accessRights != null)
                            {
                                user = accessRights.Value.ToString();
                            }

                            string dn = string.Empty;
                            string sid = string.Empty;
                            // Anonymous and Default skip the Get-User step and go straight to the
                            // group fallback with an empty sid.
                            if (user != "Anonymous" && user != "Default")
                            {
                                #region getUser

                                Command getUser = new Command("Get-User");
                                getUser.Parameters.Add("Identity", user);

                                Collection<Command> cmdCollGU = new Collection<Command>();

                                cmdCollGU.Add(getUser);

                                if (!this.rps.IsOpen)
                                {
                                    this.rps.SetConnection(FQDN, superUserName, superUserPass);
                                    this.rps.Open();
                                }

                                PipelineReader<object> readerGetUser;
                                ICollection<PSObject> resultsGetUser = this.rps.PipelineInvoke(cmdCollGU, out readerGetUser);

                                Trace.WriteLine("GetUser >> getUser.CommandText: " + getUser.CommandText);
                                // A found user is re-queried with Select-Object DistinguishedName
                                // appended, and each returned DN is resolved through GetUserInfo.
                                if (resultsGetUser.Count > 0)
                                {
                                    #region selectObject

                                    Command selectObject = new Command("Select-Object");
                                    selectObject.Parameters.Add("Property", "DistinguishedName");
                                    cmdCollGU.Add(selectObject);

                                    resultsGetUser = this.rps.PipelineInvoke(cmdCollGU, out readerGetUser);

                                    Trace.WriteLine("SelectObject >> selectObject.CommandText: " + selectObject.CommandText);
                                    foreach (PSObject result2 in resultsGetUser)
                                    {
                                        string temp = string.Empty;
                                        PSPropertyInfo dnInfo = result2.Properties["DistinguishedName"];
                                        if (dnInfo != null)
                                        {
                                            temp = dnInfo.Value.ToString();
                                        }
                                        // Preset so that the DN from Select-Object survives when
                                        // GetUserInfo finds nothing.
                                        dn = temp;
                                        sid = GetUserInfo(temp, ref dn);
                                    }

                                    #endregion
                                }

                                #endregion
                            }

                            // Falls back to the group and then the dynamic group lookup whenever
                            // sid is still empty. Those lookups can replace the DN set above.
                            if (string.IsNullOrEmpty(sid))
                            {
                                sid = GetGroupInfo(user, ref dn);

                                if (string.IsNullOrEmpty(dn))
                                {
                                    dn = GetDDGInfo(user);
                                    sid = string.Empty;
                                }
                            }

                            exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();

                            tmpMailboxRDOACE.Name = dn;
                            // Folder reflects the requested folder name, normalised through
                            // SanitizePowerShellFolderPath.
                            tmpMailboxRDOACE.Folder = SanitizePowerShellFolderPath(folderName);
                            tmpMailboxRDOACE.Rights = 1;
                            tmpMailboxRDOACE.SID = sid;
                            tmpMailboxRDOACE.Type = string.Empty;

                            acls[i].Add(tmpMailboxRDOACE);
                        }
                    }
                    Trace.WriteLine("GetMailboxFolderPermission >> 2.");
                    // Pipeline errors for this folder are appended to its own ACL only.
                    if (reader.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder();

                        foreach (object o in reader.ReadToEnd())
                        {
                            sb.AppendLine(o.ToString());
                        }

                        exchangeNORNENIA.Common.MailboxRDOACE tmpMailboxRDOACE = new exchangeNORNENIA.Common.MailboxRDOACE();

                        tmpMailboxRDOACE.Name = "ERROR: " + sb.ToString();
                        tmpMailboxRDOACE.Folder = "ERROR";
                        tmpMailboxRDOACE.Rights = 0;
                        tmpMailboxRDOACE.SID = "ERROR";
                        tmpMailboxRDOACE.Type = string.Empty;

                        acls[i].Add(tmpMailboxRDOACE);
                    }
                }
                return acls;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetMailboxFolderPermission >> " + ex.ToString());
                // Exceptions outside the per-folder invoke, such as in the mapping or the lookups,
                // return null for the whole array rather than error entries.
                return null;
            }
            finally
            {
                // Closes and disposes the wrapper once after all folders are processed, or after a
                // failure.
                if (this.rps.IsOpen)
                {
                    this.rps.Close();
                }
                this.rps.Dispose();
            }
        }

        #endregion

        #region SanitizePowerShellFolderPath

        /// <summary>
        /// method to sanitize powershell paths (folders). Necessary because some special chars are lost.
        /// </summary>
        /// <param name="folderPath">The orignial Powershell folder path</param>
        /// <returns></returns>
        private string SanitizePowerShellFolderPath(string folderPath)
        {
            // The result uses / between path segments, with no leading slash, and slashes that
            // belong inside folder names are escaped as HTML numeric entities. Null and empty
            // input come back unchanged.
            if (string.IsNullOrEmpty(folderPath))
            {
                return folderPath;
            }

            string result = folderPath;

            //Work around for the problem that back slashes are lost somewhere in the road when using Powershell
            char specialChar = (char)65534;

            // When the marker character is present, it stands for path separators. Any real
            // backslashes are then part of folder names, so they are escaped as &#92; before the
            // markers become backslashes.
            if (folderPath.IndexOf(specialChar) > -1)
            {
                //replace the ones related to folder names with an HTML entity and convert the slashes back
                result = result.Replace(@"\", "&#92;");
                // Worked example with the marker written as M: MTopMA\B becomes MTopMA&#92;B, then
                // \Top\A&#92;B. The steps below then turn it into /Top/A&#92;B and finally
                // Top/A&#92;B.
                result = result.Replace(specialChar, '\\');
            }

            //replace the ones related to folder names with an HTML entity and convert the slashes back
            //Same thing for a foreslash (/)
            result = result.Replace(@"/", "&#47;");
            // Forward slashes inside names are escaped as &#47; first. Backslash separators then
            // become "/". With no marker, "\Top\A/B" gives "/Top/A&#47;B", and the trim below
            // gives "Top/A&#47;B".
            result = result.Replace('\\', '/');
            
            //Trim leading slash
            return result.TrimStart('/');
        }

        #endregion

    }
}
