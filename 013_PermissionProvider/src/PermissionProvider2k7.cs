/*
 * Drives Exchange administration through Exchange Management Shell cmdlets: it manages
 * forms-library folders under the \NON_IPM_SUBTREE\EFORMS REGISTRY public folder, enables
 * mailboxes, lists users, and reads mailbox, public-folder and mailbox-folder permissions into the
 * Common ACL types. Most methods follow one path: build a Collection<Command>, run it with
 * PipelineInvoke on the shared ExchangeManagementShellWrapper.Instance, read properties of the
 * returned PSObjects, then check the out error reader. Most failures come back in-band as false,
 * empty lists, null, or entries marked "ERROR" rather than as exceptions. Trustee names are
 * resolved to DN and SID through user, group and dynamic-group lookups backed by UserInfoCache,
 * and server versions are kept in ExchangeInfoCache. The constructor hooks AssemblyResolver so
 * Exchange assemblies can be found at run time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;
using System.Management.Automation;                             // this is required for System.Management.Automation commands
using System.Management.Automation.Runspaces;                   // this is required for System.Management.Automation commands
using System.Collections;                                       // this is required for System.Collections.Arraylist
using Microsoft.Exchange.Management.RecipientTasks;             // this is required for using values of enum MailboxRights
using Microsoft.Exchange.Data;                                  // this is required for using values of class MultiValuedProperty
using Microsoft.Exchange.Management.StoreTasks;                 // this is required for using values of enum MailboxFolderAccessRight
using Microsoft.Exchange.Management.MapiTasks;                  // this is required for using value of enum PublicFolderAccessRight
using Microsoft.Exchange.Data.Directory.Recipient;                  // this is required for using value of class ADRecipient
using Microsoft.Exchange.Data.Directory;                        // this is required for using value of class ADObject
using System.Diagnostics;
using Common = exchangeNORNENIA.Common;


namespace PermissionProvider
{
    /// <summary>
    /// Holds no instance fields; everything shared between calls lives in the wrapper instance and
    /// the static caches, so separate provider instances see the same cached lookups.
    /// </summary>
    public class PermissionProvider2k7 : IPermissionProvider
    {
        #region ctor (constructor)
        /// <summary>
        /// The handler is static and is subscribed again by every constructed instance. It has to
        /// be registered before any method that references Exchange types such as MailboxRights or
        /// PublicFolderAccessRight first runs, because compiling those methods is what triggers the
        /// assembly loads the handler serves.
        /// </summary>
        public PermissionProvider2k7()
        {
            // Hook the AssemblyResolve event enables Exchange cmdlets to find the correct assembly versions.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver);
        }
        #endregion

        #region GetFormsLibRights
        private Collection<string> GetFormsLibRights(string libName, string userName, string domainName)
        {
            Trace.WriteLine(String.Format("GetFormsLibRights >> Started >> User: {0}\\{1}", domainName, userName));
            var emsWrapper = ExchangeManagementShellWrapper.Instance;
            Collection<String> folderRights = new Collection<string>();
            ICollection<PSObject> results;
            Collection<Command> commands = new Collection<Command>();
            Command cmd = new Command("Get-PublicFolderClientPermission");
            // Forms libraries are child folders of the EFORMS REGISTRY folder, so libName "Sales"
            // gives the identity \NON_IPM_SUBTREE\EFORMS REGISTRY\Sales; CreateFormsLib and
            // GrantFormsLib build the same path.
            cmd.Parameters.Add("Identity", @"\NON_IPM_SUBTREE\EFORMS REGISTRY\" + libName);
            cmd.Parameters.Add("User", domainName + "\\" + userName);
            commands.Add(cmd);
            PipelineReader<Object> errors;
            results = emsWrapper.PipelineInvoke(commands, out errors);
            var permList = new Collection<string>();

            // A null or empty result means no permission entry was returned for this user, so
            // there is nothing to report and null is returned before the error reader is looked
            // at.
            if (results == null || results.Count == 0)
            {
                Trace.WriteLine("GetFormsLibRights >> No user found!");
                return null;
            }

            // An ambiguous match yields an empty list rather than null, so the caller skips the
            // removal step just as it does for a missing user.
            if (results.Count > 1)
            {
                Trace.WriteLine("GetFormsLibRights >> More than one user found!");
                return permList;
            }

            Collection<PublicFolderAccessRight> accessRights = new Collection<PublicFolderAccessRight>();
            foreach (PSObject p in results)
            {
                // The AccessRights value is cast directly to Collection<PublicFolderAccessRight>;
                // an object without that property leaves the empty collection in place, giving an
                // empty result.
                if (p.Properties["AccessRights"] != null)
                    accessRights = (Collection<PublicFolderAccessRight>)p.Properties["AccessRights"].Value;
            }

            foreach (PublicFolderAccessRight r in accessRights)
            {
                Trace.WriteLine("GetFormsLibRights >> Right: " + r.ToString());
                permList.Add(r.ToString());
            }

            // Errors are only traced here; they do not change the returned list.
            if (errors.Count > 0)
            {
                foreach (Object o in errors.ReadToEnd())
                {
                    Trace.WriteLine("GetFormsLibRights >> Error: " + o.ToString());
                }
            }

            return permList;
        }
        #endregion

        #region CreateFormsLib
        /// <summary>
        /// Creates a new forms library as a child of EFORMS REGISTRY. Success is judged only by
        /// whether the error stream is empty; the cmdlet output is discarded. There is no try
        /// block, so an exception thrown by PipelineInvoke reaches the caller instead of becoming
        /// false.
        /// </summary>
        public bool CreateFormsLib(string name)
        {
            Trace.WriteLine("CreateFormsLib >> Started");
            var emsWrapper = ExchangeManagementShellWrapper.Instance;
            Collection<Command> commands = new Collection<Command>();
            Command cmd = new Command("New-PublicFolder");
            cmd.Parameters.Add("Path", @"\NON_IPM_SUBTREE\EFORMS REGISTRY");
            cmd.Parameters.Add("Name", name);
            commands.Add(cmd);
            PipelineReader<Object> errors;
            emsWrapper.PipelineInvoke(commands, out errors);

            if (errors.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region GrantFormsLib
        public bool GrantFormsLib(string libName, string userName, string domainName)
        {
            Trace.WriteLine("GrantFormsLib >> Started");
            var emsWrapper = ExchangeManagementShellWrapper.Instance;
            Collection<Command> commands = new Collection<Command>();
            PipelineReader<Object> errors = null;
            // GetFormsLibRights returns null or an empty collection when there is no single
            // existing entry; in both cases the removal is skipped and errors stays null.
            Collection<string> rights = GetFormsLibRights(libName, userName, domainName);
            if (rights != null && rights.Count > 0)
            {
                Command cmd1 = new Command("Remove-PublicFolderClientPermission");
                cmd1.Parameters.Add("Identity", @"\NON_IPM_SUBTREE\EFORMS REGISTRY\" + libName);
                cmd1.Parameters.Add("User", domainName + "\\" + userName);
                // Passing back the exact list just read removes every right the user currently
                // holds on the library before Owner is granted.
                cmd1.Parameters.Add("AccessRights", rights);
                // Confirm set to false lets the removal run without asking for confirmation.
                cmd1.Parameters.Add("Confirm", false);
                commands.Add(cmd1);
                emsWrapper.PipelineInvoke(commands, out errors);
                // The same collection is reused for the add step, so it is cleared to keep the
                // remove command from being sent a second time.
                commands.Clear();
            }

            // errors is null when no removal ran and empty when it ran cleanly; either way Owner
            // is queued. A removal that reported errors leaves the collection empty, so nothing
            // further is invoked.
            if (errors == null || errors.Count == 0)
            {
                Command cmd2 = new Command("Add-PublicFolderClientPermission");
                cmd2.Parameters.Add("Identity", @"\NON_IPM_SUBTREE\EFORMS REGISTRY\" + libName);
                cmd2.Parameters.Add("User", domainName + "\\" + userName);
                cmd2.Parameters.Add("AccessRights", "Owner");
                commands.Add(cmd2);
            }

            // This invocation runs the queued Add command, and its errors decide the result. If
            // none was queued, the removal errors decide it.
            if (commands.Count > 0)
            {
                emsWrapper.PipelineInvoke(commands, out errors);
            }
            // errors is never null here: either the removal ran, or no removal ran and the add
            // command was queued and invoked.
            if (errors.Count > 0)
            {
                foreach (Object o in errors.ReadToEnd())
                {
                    Trace.WriteLine("GrantFormsLib >> Error: " + o.ToString());
                }
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region GetFormsLib
        /// <summary>
        /// Lists the names of the forms libraries, the direct children of EFORMS REGISTRY. Any
        /// reported error or exception produces an empty list, so a failure looks the same as
        /// having no libraries.
        /// </summary>
        public ArrayList GetFormsLib()
        {
            try
            {
                Trace.WriteLine("GetFormsLib >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                Collection<Command> commands = new Collection<Command>();
                Command cmd = new Command("Get-PublicFolder");
                cmd.Parameters.Add("Identity", @"\NON_IPM_SUBTREE\EFORMS REGISTRY");
                // GetChildren is added as a switch with no value, so the cmdlet returns the
                // immediate subfolders rather than the registry folder itself.
                cmd.Parameters.Add("GetChildren");
                commands.Add(cmd);
                PipelineReader<Object> errors;
                ICollection<PSObject> results = emsWrapper.PipelineInvoke(commands, out errors);
                ArrayList libs = new ArrayList();

                foreach (PSObject p in results)
                {
                    if (p.Properties["Name"] != null)
                    {
                        libs.Add(p.Properties["Name"].Value.ToString());
                    }
                }

                // Names collected before this check are discarded whenever the error stream has
                // any entry.
                if (errors.Count > 0)
                {
                    return new ArrayList();
                }
                else
                {
                    return libs;
                }
            }
            catch (Exception e)
            {
                // Exceptions are traced and turned into an empty list, matching the error case.
                Trace.WriteLine("GetFormsLib >> " + e.ToString());
                return new ArrayList();
            }
        }
        #endregion

        #region CreateMailbox
        /// <summary>
        /// Mailbox-enables an existing user: userGuid is passed as the Identity and storeDN as the
        /// target Database. The result is true exactly when the error stream is empty; exceptions
        /// propagate to the caller.
        /// </summary>
        public bool CreateMailbox(string userGuid, string storeDN)
        {
            var emsWrapper = ExchangeManagementShellWrapper.Instance;
            Collection<Command> commands = new Collection<Command>();
            Command cmd = new Command("Enable-Mailbox");
            cmd.Parameters.Add("Identity", userGuid);
            cmd.Parameters.Add("Database", storeDN);
            commands.Add(cmd);
            PipelineReader<Object> errors;
            emsWrapper.PipelineInvoke(commands, out errors);

            if (errors.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region CheckEMS
        /// <summary>
        /// Probes whether the management shell can be used by running an empty script; any
        /// exception means false, so this tests only that the runspace can be reached and invoked,
        /// not any particular cmdlet.
        /// </summary>
        public bool CheckEMS()
        {
            try
            {
                // Unlike the other methods, this one wraps the shared instance in using, so it is
                // disposed when the probe ends.
                using (var emsWrapper = ExchangeManagementShellWrapper.Instance)
                {
                    emsWrapper.RunspaceInvoke("");
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region GetUser
        /// <summary>
        /// Returns the Name of every user Get-User reports, with no identity filter. Any error
        /// entry or exception gives an empty list.
        /// </summary>
        public ArrayList GetUser()
        {
            try
            {
                Trace.WriteLine("GetUser >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                Collection<Command> commands = new Collection<Command>();
                Command cmd = new Command("Get-User");
                commands.Add(cmd);
                PipelineReader<Object> errors;
                ICollection<PSObject> results = emsWrapper.PipelineInvoke(commands, out errors);
                // If results is null, reading Count throws and the catch below returns an empty
                // list.
                Trace.WriteLine("GetUser >> results.Count: " + results.Count.ToString());
                ArrayList users = new ArrayList();

                foreach (PSObject p in results)
                {
                    if (p.Properties["Name"] != null)
                    {
                        users.Add(p.Properties["Name"].Value.ToString());
                    }
                }

                Trace.WriteLine("GetUser >> users.Count: " + users.Count.ToString());

                if (errors.Count > 0)
                {
                    return new ArrayList();
                }
                else
                {
                    return users;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetUser >> " + e.ToString());
                return new ArrayList();
            }
        }
        #endregion

        #region GetUserInfo
        /// <summary>
        /// Resolves a user identity to its SID string and writes its distinguished name into dn.
        /// Results are cached by the identity string, and a cache hit returns without running a
        /// cmdlet. On a miss Get-User runs, the last returned object supplies the values, and the
        /// outcome is cached even when nothing was found, so later calls for the same identity
        /// return the same empty SID without querying again. Because dn is passed by ref, it keeps
        /// the caller's value when no DistinguishedName property is read.
        /// </summary>
        private string GetUserInfo(string user, ref string dn)
        {
            try
            {
                string sid = String.Empty;

                UserInfo userInfo = UserInfoCache.FindUserInformation(user);
                if (userInfo != null)
                {
                    dn = userInfo.DistinguishedName;
                    return userInfo.Sid;
                }

                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                ICollection<PSObject> results;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetUser = new Command("Get-User");
                cmdGetUser.Parameters.Add("Identity", user);

                commands.Add(cmdGetUser);
                Trace.WriteLine("GetUserInfo >> GetUser.CommandText: " + cmdGetUser.CommandText);
                PipelineReader<Object> errors;
                // The error reader is not inspected; an identity that Get-User cannot find simply
                // yields no objects and an empty SID.
                results = emsWrapper.PipelineInvoke(commands, out errors);

                // When several objects come back, each overwrites sid and dn, so the last one
                // wins.
                foreach (PSObject p in results)
                {
                    if (p.Properties["Sid"] != null)
                    {
                        sid = p.Properties["Sid"].Value.ToString();
                    }

                    if (p.Properties["DistinguishedName"] != null)
                    {
                        dn = p.Properties["DistinguishedName"].Value.ToString();
                    }
                }

                userInfo = new UserInfo();
                userInfo.User = user;
                userInfo.DistinguishedName = dn;
                userInfo.Sid = sid;
                UserInfoCache.AddUserInformation(user, userInfo);
                return sid;
            }
            catch (Exception e)
            {
                // On an exception nothing is cached and dn keeps whatever value it held when the
                // exception occurred.
                Trace.WriteLine("GetUserInfo >> " + e.ToString());
                return String.Empty;
            }
        }
        #endregion

        #region GetGroupInfo
        /// <summary>
        /// Same lookup pattern as GetUserInfo but with Get-Group and a separate group cache;
        /// callers use it when an identity did not resolve as a user. A miss is cached too, with
        /// whatever dn held at the time.
        /// </summary>
        private string GetGroupInfo(string user, ref string dn)
        {
            try
            {
                string sid = String.Empty;

                UserInfo groupInfo = UserInfoCache.FindGroupInformation(user);
                if (groupInfo != null)
                {
                    dn = groupInfo.DistinguishedName;
                    return groupInfo.Sid;
                }

                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                ICollection<PSObject> results;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetUser = new Command("Get-Group");
                cmdGetUser.Parameters.Add("Identity", user);
                commands.Add(cmdGetUser);
                Trace.WriteLine("GetGroupInfo >> GetUser.CommandText: " + cmdGetUser.CommandText);
                PipelineReader<Object> errors;
                results = emsWrapper.PipelineInvoke(commands, out errors);

                foreach (PSObject p in results)
                {
                    if (p.Properties["Sid"] != null)
                    {
                        sid = p.Properties["Sid"].Value.ToString();
                    }

                    if (p.Properties["DistinguishedName"] != null)
                    {
                        dn = p.Properties["DistinguishedName"].Value.ToString();
                    }
                }

                groupInfo = new UserInfo();
                groupInfo.User = user;
                groupInfo.DistinguishedName = dn;
                groupInfo.Sid = sid;
                UserInfoCache.AddGroupInformation(user, groupInfo);
                return sid;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetGroupInfo >> " + e.ToString());
                return String.Empty;
            }
        }
        #endregion

        #region GetDDGInfo
        /// <summary>
        /// Resolves a dynamic distribution group to its distinguished name, the last step of the
        /// trustee resolution chain. Entries are cached with a null Sid because only the DN is
        /// read, and callers set the SID to empty themselves.
        /// </summary>
        private string GetDDGInfo(string user)
        {
            try
            {
                string distinguishedName = String.Empty;

                UserInfo userInfo = UserInfoCache.FindDynamicGroupInformation(user);
                if (userInfo != null)
                {
                    return userInfo.DistinguishedName;
                }

                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                ICollection<PSObject> results;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetUser = new Command("Get-DynamicDistributionGroup");
                cmdGetUser.Parameters.Add("Identity", user);
                commands.Add(cmdGetUser);
                Trace.WriteLine("GetDDGInfo >> GetUser.CommandText: " + cmdGetUser.CommandText);
                PipelineReader<Object> errors;
                results = emsWrapper.PipelineInvoke(commands, out errors);

                foreach (PSObject p in results)
                {
                    if (p.Properties["DistinguishedName"] != null)
                    {
                        distinguishedName = p.Properties["DistinguishedName"].Value.ToString();
                    }
                }

                userInfo = new UserInfo();
                userInfo.User = user;
                userInfo.DistinguishedName = distinguishedName;
                userInfo.Sid = null;
                UserInfoCache.AddDynamicGroupInformation(user, userInfo);
                return distinguishedName;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetDDGInfo >> " + e.ToString());
                return String.Empty;
            }
        }
        #endregion

        #region GetMailboxPermission
        /// <summary>
        /// Reads FullAccess entries from the mailbox of the user whose SID matches userSID and
        /// returns them as MailboxACEs with AccessMask 1. Entries are gathered in order, then
        /// reduced per trustee so that a trustee listed more than once keeps a single entry whose
        /// allow/deny type follows the first of its entries. Invocation errors return a list
        /// holding only an error entry; exceptions return a single entry whose Trustee starts with
        /// "EXCEPTION: "; both carry SID "ERROR".
        /// </summary>
        public Common.MailboxACL GetMailboxPermission(string userSID, string domain)
        {
            try
            {
                Trace.WriteLine("GetMailboxPermission >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetUser = new Command("Get-User");
                // The SID is embedded in a quoted filter literal, so single quotes are doubled to
                // keep it inside the literal: a'b becomes Sid -eq 'a''b'. A null SID becomes an
                // empty literal.
                cmdGetUser.Parameters.Add("Filter", "Sid -eq '" + (userSID ?? String.Empty).Replace("'", "''") + "'");
                commands.Add(cmdGetUser);
                Command cmdGetMBXP = new Command("Get-MailboxPermission");
                // Both commands form one pipeline, so Get-MailboxPermission receives whatever user
                // the filter matched and needs no Identity of its own.
                commands.Add(cmdGetMBXP);
                ICollection<PSObject> results;
                PipelineReader<Object> errors;

                // The inner catch returns the same exception-shaped ACL as the outer one, but only
                // for failures while invoking the pipeline.
                try
                {
                    results = emsWrapper.PipelineInvoke(commands, out errors);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("GetMailboxPermission >> " + e.ToString());
                    Common.MailboxACL ace0 = new Common.MailboxACL();
                    Common.MailboxACE ace1 = new Common.MailboxACE();
                    ace1.Trustee = "EXCEPTION: " + e.Message;
                    ace1.Flags = 0;
                    ace1.AceFlags = 0;
                    ace1.AceType = 0;
                    ace1.AccessMask = 0;
                    ace1.SID = "ERROR";
                    ace0.Add(ace1);
                    return ace0;
                }

                ArrayList users = new ArrayList();
                // Each FullAccess entry is stored under the same key in both dictionaries as one
                // shared object. dicGrant is the working set that is pruned and finally returned;
                // dicDeny is walked during pruning so entries can be removed from dicGrant without
                // changing the collection being enumerated.
                Dictionary<int, Common.MailboxACE> dicGrant = new Dictionary<int, Common.MailboxACE>();
                Dictionary<int, Common.MailboxACE> dicDeny = new Dictionary<int, Common.MailboxACE>();
                Common.MailboxACL aceList = new Common.MailboxACL();
                // acePosition gives each entry a distinct key, starting at 1.
                int acePosition = 0;

                foreach (PSObject p in results)
                {
                    if (p.Properties["AccessRights"] != null)
                    {
                        // Only the first element of the AccessRights array is read. Its flags-enum
                        // ToString gives the right names comma-separated, which are split and
                        // compared one by one.
                        MailboxRights[] rights = (MailboxRights[])p.Properties["AccessRights"].Value;
                        string[] privs = rights[0].ToString().Split(new char[] { ',' });
                        for (int j = 0; j < privs.Length; j++)
                        {
                            string user = String.Empty;

                            if (p.Properties["User"] != null)
                            {
                                user = p.Properties["User"].Value.ToString();
                            }

                            // Only an exact "FullAccess" piece creates an entry; all other rights
                            // on the object are ignored.
                            if (privs[j] == "FullAccess")
                            {
                                acePosition++;

                                Common.MailboxACE ace = new Common.MailboxACE();
                                ace.Trustee = user;
                                ace.Flags = 0;
                                // AceFlags records inheritance (1 when IsInherited is true) and
                                // AceType records deny (1 when Deny is true); both compare the
                                // members' string forms case-insensitively.
                                ace.AceFlags = (String.Compare(p.Members["IsInherited"].Value.ToString(), "True", true) == 0 ? 1 : 0);
                                ace.AceType = (String.Compare(p.Members["Deny"].Value.ToString(), "True", true) == 0 ? 1 : 0);
                                ace.AccessMask = 1;

                                // Both dictionaries hold the same object, so changes made to it
                                // through dicDeny later, such as clearing AceFlags, appear in the
                                // returned list.
                                dicGrant.Add(acePosition, ace);
                                dicDeny.Add(acePosition, ace);

                                if (!users.Contains(user))
                                {
                                    users.Add(user);
                                }

                                // Leaving the loop after the first match keeps at most one entry
                                // per permission object.
                                break;
                            }
                        }
                    }
                }

                // Any error discards all collected entries: the result then holds only one error
                // entry.
                if (errors.Count > 0)
                {
                    StringBuilder errorString = new StringBuilder();
                    int errorCount = errors.Count;
                    foreach (Object o in errors.ReadToEnd())
                    {
                        errorString.AppendLine(o.ToString());
                    }

                    Common.MailboxACE ace1 = new Common.MailboxACE();
                    ace1.Trustee = errorString.ToString();
                    // Flags carries the number of error records and Trustee their text, one per
                    // line.
                    ace1.Flags = errorCount;
                    ace1.AceFlags = 0;
                    ace1.AceType = 0;
                    ace1.AccessMask = 0;
                    ace1.SID = "ERROR";
                    aceList.Add(ace1);
                    return aceList;
                }

                // For each trustee the matching entries in dicGrant are walked in enumeration
                // order to work out effectiveAceType. With mask 1, an allow entry clears
                // allowAccess to 0, and a deny entry stops the walk with type 1 only while
                // allowAccess is still 1. So the result is the type of the first matching entry:
                // deny then allow gives 1, allow then deny gives 0, allow only gives 0, deny only
                // gives 1.
                foreach (string user in users)
                {
                    int dicFound = 0;
                    int effectiveAceType = 0;
                    // allowAccess starts with the single bit that every FullAccess entry uses as
                    // its mask.
                    int allowAccess = 1;
                    bool breakFlag = false;
                    foreach (int position in dicGrant.Keys)
                    {
                        Common.MailboxACE ace = dicGrant[position];
                        if (String.Compare(ace.Trustee, user, true) == 0)
                        {
                            dicFound++;
                            // A deny counts only if no allow entry has cleared the bit first.
                            if (ace.AceType == 1)
                            {
                                if ((allowAccess & ace.AccessMask) > 0)
                                {
                                    effectiveAceType = 1;
                                    breakFlag = true;
                                    break;
                                }
                            }
                            else
                            {
                                // Clearing the entry's mask bits records that an allow has been
                                // seen.
                                allowAccess = allowAccess & (~ace.AccessMask);
                            }
                        }
                    }

                    // If no deny stopped the walk, a bit still set gives type 1 and a cleared bit,
                    // meaning an allow came first, gives type 0.
                    if (!breakFlag)
                    {
                        if (allowAccess != 0)
                        {
                            effectiveAceType = 1;
                        }
                        else
                        {
                            effectiveAceType = 0;
                        }
                    }

                    // Trustees with a single entry are left untouched; only duplicates are
                    // collapsed.
                    if (dicFound > 1)
                    {
                        bool ignoreFlag = false;
                        foreach (int position in dicDeny.Keys)
                        {
                            Common.MailboxACE ace = dicDeny[position];
                            if (String.Compare(ace.Trustee, user, true) == 0)
                            {
                                acePosition++;
                            }

                            if (String.Compare(ace.Trustee, user, true) == 0)
                            {
                                // The first matching entry whose type equals the effective type is
                                // kept and its AceFlags cleared to 0, so it is no longer marked as
                                // inherited. Every later match, and every match of the other type,
                                // is removed from dicGrant. For example, two allow entries for one
                                // trustee reduce to the first one enumerated, with AceFlags 0.
                                if (ace.AceType == effectiveAceType && !ignoreFlag)
                                {
                                    ace.AceFlags = 0;
                                    ignoreFlag = true;
                                }
                                else if (ace.AceType != effectiveAceType || ignoreFlag)
                                {
                                    dicGrant.Remove(position);
                                }
                            }
                        }
                    }
                }

                // Whatever remains in dicGrant after pruning is the result, added in the
                // dictionary's enumeration order.
                foreach (int position in dicGrant.Keys)
                {
                    Common.MailboxACE ace = dicGrant[position];
                    aceList.Add(ace);
                }

                return aceList;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetMailboxPermission >> " + e.ToString());
                Common.MailboxACL ace0 = new Common.MailboxACL();
                Common.MailboxACE ace1 = new Common.MailboxACE();
                ace1.Trustee = "EXCEPTION: " + e.Message;
                ace1.Flags = 0;
                ace1.AceFlags = 0;
                ace1.AceType = 0;
                ace1.AccessMask = 0;
                ace1.SID = "ERROR";
                ace0.Add(ace1);
                return ace0;
            }
        }
        #endregion

        #region ExtractServerVersion
        /// <summary>
        /// Maps an AdminDisplayVersion string to the code GetPFPermission branches on: a major
        /// version of 8 gives 3, 14 gives 4, anything else -1. The test ignores case through
        /// ToLower; for example "VERSION 14.x" becomes "version 14.x", loses its prefix, starts
        /// with "14." and yields 4.
        /// </summary>
        private int ExtractServerVersion(string adminDisplayVersion)
        {
            try
            {
                string vers = adminDisplayVersion.ToLower();
                if (vers.StartsWith("version "))
                {
                    // 8 is the length of "version ", trailing space included.
                    vers = vers.Substring(8);
                    if (vers.StartsWith("8."))
                    {
                        return 3;
                    }
                    else if (vers.StartsWith("14."))
                    {
                        return 4;
                    }
                }

                // -1 covers both unknown majors and strings without the prefix; a null argument
                // throws inside the try and also gives -1.
                return -1;
            }
            catch (Exception e)
            {
                Trace.WriteLine("ExtractVersionNumber >> " + e.ToString());
                return -1;
            }
        }
        #endregion

        #region GetExchangeServerVersion
        /// <summary>
        /// Returns the version code of the named server, caching it per server name in
        /// ExchangeInfoCache. -1 doubles as the cache's miss value, and failures return -1 without
        /// caching, so a server that failed is queried again on the next call.
        /// </summary>
        private int GetExchangeServerVersion(string serverName)
        {
            try
            {
                int serverVersion = ExchangeInfoCache.FindExchangeVersion(serverName);
                if (serverVersion != -1)
                {
                    return serverVersion;
                }

                Trace.WriteLine("GetExchangeServerVersion >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                ICollection<PSObject> results;
                Collection<Command> commands = new Collection<Command>();
                Command cmd = new Command("Get-ExchangeServer");
                cmd.Parameters.Add("Identity", serverName);
                commands.Add(cmd);
                Trace.WriteLine("GetExchangeServerVersion >> GetExchangeServer.CommandText: " + cmd.CommandText);
                PipelineReader<Object> errors;

                try
                {
                    results = emsWrapper.PipelineInvoke(commands, out errors);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("GetExchangeServerVersion >> " + e.ToString());
                    return -1;
                }

                // Any error record gives -1 without reading or caching the results.
                if (errors.Count > 0)
                {
                    return -1;
                }

                // Only the first object carrying AdminDisplayVersion is used, and its code is
                // cached even when it maps to -1.
                foreach (PSObject p in results)
                {
                    if (p.Properties["AdminDisplayVersion"] != null)
                    {
                        int version = ExtractServerVersion(p.Properties["AdminDisplayVersion"].Value.ToString());
                        ExchangeInfoCache.AddExchangeVersion(serverName, version);
                        return version;
                    }
                }

                return -1;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetExchangeServerVersion >> " + e.ToString());
                return -1;
            }
        }
        #endregion

        #region GetPFPermission
        /// <summary>
        /// Reads the reading-level client permissions of a public folder, choosing the reader by
        /// server version. Code 3 goes to GetPFPermissionIntern; every other value, including -1
        /// from a failed lookup, goes to GetPFPermission2010Intern. The two differ only in the
        /// collection type the AccessRights value is cast to, and the pre-assigned empty ACL is
        /// always replaced.
        /// </summary>
        public Common.MailboxRDOACL GetPFPermission(string folderName, string serverName)
        {
            try
            {
                Common.MailboxRDOACL returnValue = new Common.MailboxRDOACL();

                int serverVersion = GetExchangeServerVersion(serverName);
                if (serverVersion == 3)
                {
                    returnValue = GetPFPermissionIntern(folderName, serverName);
                }
                else
                {
                    returnValue = GetPFPermission2010Intern(folderName, serverName);
                }

                return returnValue;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetPFPermission >> " + e.ToString());
                Common.MailboxRDOACL ace0 = new Common.MailboxRDOACL();
                Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                ace1.Name = "EXCEPTION: " + e.Message;
                ace1.Folder = "ERROR";
                ace1.Rights = 0;
                ace1.SID = "ERROR";
                ace1.Type = String.Empty;
                ace0.Add(ace1);
                return ace0;
            }
        }

        /// <summary>
        /// Reads public-folder client permissions for servers reporting code 3, where AccessRights
        /// is read as a Collection&lt;PublicFolderAccessRight&gt;. Each right holding one of the
        /// listed names becomes an ACE with Rights 1 and the trustee's DN as Name; errors are
        /// appended after the ACEs instead of replacing them.
        /// </summary>
        private Common.MailboxRDOACL GetPFPermissionIntern(string folderName, string domain)
        {
            try
            {
                Trace.WriteLine("GetPFPermissionIntern >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetPFCP = new Command("Get-PublicFolderClientPermission");
                cmdGetPFCP.Parameters.Add("Identity", folderName);
                commands.Add(cmdGetPFCP);
                ICollection<PSObject> results;
                Trace.WriteLine(string.Format("GetPFPermissionIntern >> GetPFClientPermission.CommandText: {0} | {1}", cmdGetPFCP.CommandText, folderName));
                PipelineReader<Object> errors;

                try
                {
                    results = emsWrapper.PipelineInvoke(commands, out errors);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("GetPFPermissionIntern >> " + e.ToString());
                    Common.MailboxRDOACL ace0 = new Common.MailboxRDOACL();
                    Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                    ace1.Name = "EXCEPTION: " + e.Message;
                    ace1.Folder = "ERROR";
                    ace1.Rights = 0;
                    ace1.SID = "ERROR";
                    ace1.Type = String.Empty;
                    ace0.Add(ace1);
                    return ace0;
                }

                Common.MailboxRDOACL aceList = new Common.MailboxRDOACL();

                foreach (PSObject p in results)
                {
                    // An object without AccessRights keeps this empty collection and contributes
                    // no entries.
                    Collection<PublicFolderAccessRight> rights = new Collection<PublicFolderAccessRight>();

                    if (p.Properties["AccessRights"] != null)
                    {
                        rights = (Collection<PublicFolderAccessRight>)p.Properties["AccessRights"].Value;
                    }

                    foreach (PublicFolderAccessRight right in rights)
                    {
                        string r = right.ToString();
                        string user = String.Empty;

                        if (p.Properties["User"] != null)
                        {
                            user = p.Properties["User"].Value.ToString();
                        }

                        // Only these names count. Each matching right yields its own ACE, so an
                        // object reporting several of these names adds several entries for the
                        // same trustee.
                        if (r == "ReadItems" ||
                            r == "Owner" ||
                            r == "Author" ||
                            r == "Editor" ||
                            r == "NonEditingAuthor" ||
                            r == "PublishingAuthor" ||
                            r == "PublishingEditor" ||
                            r == "Reviewer")
                        {
                            string dn = String.Empty;
                            // Trustee resolution tries user, then group, then dynamic distribution
                            // group, moving on whenever the DN is still empty. A dynamic group has
                            // no SID, so the SID is set empty; if nothing resolves, Name ends up
                            // empty too.
                            string sid = GetUserInfo(user, ref dn);

                            if (String.IsNullOrEmpty(dn))
                            {
                                sid = GetGroupInfo(user, ref dn);
                                if (String.IsNullOrEmpty(dn))
                                {
                                    dn = GetDDGInfo(user);
                                    sid = String.Empty;
                                }
                            }

                            Common.MailboxRDOACE ace = new Common.MailboxRDOACE();
                            ace.Name = dn;
                            // Folder comes from each object's Identity rather than the folderName
                            // argument, converted to slash form by SanitizePowerShellFolderPath,
                            // e.g. \Projects\Team becomes Projects/Team.
                            string fld = p.Members["Identity"].Value.ToString();
                            ace.Folder = SanitizePowerShellFolderPath(fld);
                            ace.Rights = 1;
                            ace.SID = sid;
                            ace.Type = String.Empty;
                            aceList.Add(ace);
                        }
                    }
                }

                // Errors are appended as a final entry with Folder and SID "ERROR", after any
                // entries already read.
                if (errors.Count > 0)
                {
                    StringBuilder errorString = new StringBuilder();
                    foreach (Object o in errors.ReadToEnd())
                    {
                        errorString.AppendLine(o.ToString());
                    }

                    Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                    ace1.Name = errorString.ToString();
                    ace1.Folder = "ERROR";
                    ace1.Rights = 0;
                    ace1.SID = "ERROR";
                    ace1.Type = String.Empty;
                    aceList.Add(ace1);
                }

                return aceList;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetPFPermissionIntern >> " + e.ToString());
                Common.MailboxRDOACL ace0 = new Common.MailboxRDOACL();
                Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                ace1.Name = "EXCEPTION: " + e.Message;
                ace1.Folder = "ERROR";
                ace1.Rights = 0;
                ace1.SID = "ERROR";
                ace1.Type = String.Empty;
                ace0.Add(ace1);
                return ace0;
            }
        }

        /// <summary>
        /// Same as GetPFPermissionIntern except that AccessRights is read as a
        /// MultiValuedProperty&lt;PublicFolderAccessRight&gt;; it handles every version code other
        /// than 3.
        /// </summary>
        private Common.MailboxRDOACL GetPFPermission2010Intern(string folderName, string domain)
        {
            try
            {
                Trace.WriteLine("GetPFPermission2010Intern >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetPFCP = new Command("Get-PublicFolderClientPermission");
                cmdGetPFCP.Parameters.Add("Identity", folderName);
                commands.Add(cmdGetPFCP);
                ICollection<PSObject> results;
                Trace.WriteLine("GetPFPermission2010Intern >> GetPFClientPermission2010.CommandText: " + cmdGetPFCP.CommandText);
                PipelineReader<Object> errors;

                try
                {
                    results = emsWrapper.PipelineInvoke(commands, out errors);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("GetPFPermission2010Intern >> " + e.ToString());
                    Common.MailboxRDOACL ace0 = new Common.MailboxRDOACL();
                    Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                    ace1.Name = "EXCEPTION: " + e.Message;
                    ace1.Folder = "ERROR";
                    ace1.Rights = 0;
                    ace1.SID = "ERROR";
                    ace1.Type = String.Empty;
                    ace0.Add(ace1);
                    return ace0;
                }

                Common.MailboxRDOACL aceList = new Common.MailboxRDOACL();

                foreach (PSObject p in results)
                {
                    MultiValuedProperty<PublicFolderAccessRight> rights = new MultiValuedProperty<PublicFolderAccessRight>();

                    if (p.Properties["AccessRights"] != null)
                    {
                        // The cast must match the runtime type of the value; a mismatch throws,
                        // and the outer catch returns a single exception entry.
                        rights = (MultiValuedProperty<PublicFolderAccessRight>)p.Properties["AccessRights"].Value;
                    }

                    foreach (PublicFolderAccessRight right in rights)
                    {
                        string r = right.ToString();
                        string user = String.Empty;

                        if (p.Properties["User"] != null)
                        {
                            user = p.Properties["User"].Value.ToString();
                        }

                        if (r == "ReadItems" ||
                            r == "Owner" ||
                            r == "Author" ||
                            r == "Editor" ||
                            r == "NonEditingAuthor" ||
                            r == "PublishingAuthor" ||
                            r == "PublishingEditor" ||
                            r == "Reviewer")
                        {
                            string dn = String.Empty;
                            string sid = GetUserInfo(user, ref dn);

                            if (String.IsNullOrEmpty(dn))
                            {
                                sid = GetGroupInfo(user, ref dn);
                                if (String.IsNullOrEmpty(dn))
                                {
                                    dn = GetDDGInfo(user);
                                    sid = String.Empty;
                                }
                            }

                            Common.MailboxRDOACE ace = new Common.MailboxRDOACE();
                            ace.Name = dn;
                            string fld = p.Members["Identity"].Value.ToString();
                            ace.Folder = SanitizePowerShellFolderPath(fld);
                            ace.Rights = 1;
                            ace.SID = sid;
                            ace.Type = String.Empty;
                            aceList.Add(ace);
                        }
                    }
                }

                if (errors.Count > 0)
                {
                    StringBuilder errorString = new StringBuilder();
                    foreach (Object o in errors.ReadToEnd())
                    {
                        errorString.AppendLine(o.ToString());
                    }

                    Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                    ace1.Name = errorString.ToString();
                    ace1.Folder = "ERROR";
                    ace1.Rights = 0;
                    ace1.SID = "ERROR";
                    ace1.Type = String.Empty;
                    aceList.Add(ace1);
                }

                return aceList;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetPFPermission2010Intern >> " + e.ToString());
                Common.MailboxRDOACL ace0 = new Common.MailboxRDOACL();
                Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                ace1.Name = "EXCEPTION: " + e.Message;
                ace1.Folder = "ERROR";
                ace1.Rights = 0;
                ace1.SID = "ERROR";
                ace1.Type = String.Empty;
                ace0.Add(ace1);
                return ace0;
            }
        }
        #endregion

        #region GetAllPublicFolders
        /// <summary>
        /// Lists the Identity of every public folder found recursively, without the default
        /// result-size cap. An entry named IPM_SUBTREE is left out. Errors and exceptions are added
        /// as text items starting with "ERROR: " or "EXCEPTION: ", so callers must tell folder
        /// paths from messages by prefix.
        /// </summary>
        public List<string> GetAllPublicFolders()
        {
            try
            {
                Trace.WriteLine("GetAllPublicFolders >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetPF = new Command("Get-PublicFolder");
                // Recurse is a switch; ResultSize "Unlimited" lifts the cmdlet's default cap on
                // returned objects.
                cmdGetPF.Parameters.Add("Recurse");
                cmdGetPF.Parameters.Add("ResultSize", "Unlimited");
                Trace.WriteLine("GetAllPublicFolders >> GetPublicFolder.CommandText: " + cmdGetPF.CommandText);
                commands.Add(cmdGetPF);
                PipelineReader<Object> errors;
                ICollection<PSObject> results;

                try
                {
                    results = emsWrapper.PipelineInvoke(commands, out errors);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("GetAllPublicFolders >> " + e.ToString());
                    List<string> aceList = new List<string>();
                    aceList.Add("EXCEPTION: " + e.ToString());
                    return aceList;
                }

                Trace.WriteLine("GetAllPublicFolders >> Response received.");

                List<string> res = new List<string>();

                // A null result set returns only an error item; an empty one returns an empty
                // list.
                if (results == null)
                {
                    Trace.WriteLine("GetAllPublicFolders >> Problems reading public folders");
                    res.Add("ERROR: GetAllPublicFolders >> Problems reading public folders");
                    return res;
                }

                Trace.WriteLine("GetAllPublicFolders >> Number of objects: " + results.Count.ToString());

                foreach (PSObject p in results)
                {
                    if (p.Properties["Name"] != null)
                    {
                        string folderName = p.Properties["Name"].Value.ToString();
                        // The name test ignores case, and the Identity, not the Name, is what gets
                        // returned.
                        if (String.Compare(folderName, "IPM_SUBTREE", true) != 0)
                        {
                            if (p.Properties["Identity"] != null)
                            {
                                res.Add(p.Properties["Identity"].Value.ToString());
                            }
                        }
                    }
                }

                // Unlike GetFormsLib, errors do not discard the folders already read; all error
                // text is appended as one last item.
                if (errors.Count > 0)
                {
                    StringBuilder err = new StringBuilder();

                    foreach (Object o in errors.ReadToEnd())
                    {
                        err.AppendLine(o.ToString());
                    }

                    res.Add("ERROR: " + err.ToString());
                }

                Trace.WriteLine("GetAllPublicFolders >> Number of objects: " + res.Count.ToString());
                return res;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetAllPublicFolders >> " + e.ToString());
                List<string> aceList = new List<string>();
                aceList.Add("EXCEPTION: " + e.ToString());
                return aceList;
            }
        }
        #endregion

        #region GetAllMailboxFolders
        /// <summary>
        /// Lists the folders of the mailbox named by identity as ExpMBXFolderInfo objects. Only
        /// Name and FolderPath come from the cmdlet; every other field gets a fixed placeholder.
        /// Errors are added as an extra item whose FolderPath is "ERROR".
        /// </summary>
        public Common.ExpMBXFolderCollection GetAllMailboxFolders(string identity, string domain)
        {
            try
            {
                Trace.WriteLine("GeAllMailboxFolders >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetPF = new Command("Get-MailboxFolder");
                cmdGetPF.Parameters.Add("Identity", identity);

                Trace.WriteLine("GeAllMailboxFolders >> GetMailboxFolder.CommandText: " + cmdGetPF.CommandText);

                commands.Add(cmdGetPF);

                // Traces each parameter name for diagnostics; nothing here changes the command.
                CommandParameterCollection g = cmdGetPF.Parameters;
                foreach (CommandParameter one in g)
                {
                    Trace.WriteLine("GeAllMailboxFolders >> one.Name: " + one.Name);
                }

                PipelineReader<Object> errors;
                ICollection<PSObject> results;

                try
                {
                    results = emsWrapper.PipelineInvoke(commands, out errors);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("GeAllMailboxFolders >> " + e.ToString());
                    Common.ExpMBXFolderCollection aceList = new Common.ExpMBXFolderCollection();
                    Common.ExpMBXFolderInfo newFolder = new Common.ExpMBXFolderInfo();
                    newFolder.FolderPath = "ERROR";
                    newFolder.Name = "EXCEPTION: " + e.ToString();
                    aceList.Add(newFolder);
                    return aceList;
                }

                Common.ExpMBXFolderCollection res = new Common.ExpMBXFolderCollection();

                if (results == null)
                {
                    Trace.WriteLine("GeAllMailboxFolders >> Problems reading mailbox folders [" + identity + "]");
                    Common.ExpMBXFolderInfo newFolder = new Common.ExpMBXFolderInfo();
                    newFolder.FolderPath = "ERROR";
                    newFolder.Name = "ERROR: GeAllMailboxFolders >> Problems reading mailbox folders [" + identity + "]";
                    res.Add(newFolder);
                    return res;
                }

                foreach (PSObject p in results)
                {
                    if (p.Properties["Name"] != null)
                    {
                        string name = p.Properties["Name"].Value.ToString();
                        string folderPath = String.Empty;
                        string entryId = String.Empty;
                        // Placeholders: -1 for numeric fields, empty strings and false flags,
                        // since these values are not read from the cmdlet output.
                        int flag = -1;
                        int folderId = -1;
                        string folderClass = String.Empty;
                        bool hasChild = false;
                        bool isArchiveFolder = false;
                        bool isMailboxFolder = false;
                        int itemCount = -1;
                        int mbxId = -1;
                        Collection<string> folderPathObj = new Collection<string>();

                        if (p.Properties["FolderPath"] != null)
                        {
                            // FolderPath is read as a list of segments; a missing or null value
                            // leaves folderPath empty.
                            folderPathObj = (Collection<string>)p.Properties["FolderPath"].Value;

                            if (folderPathObj != null)
                            {
                                foreach (string one in folderPathObj)
                                {
                                    // Each segment is prefixed with a backslash, so ["Inbox",
                                    // "Projects"] becomes \Inbox\Projects.
                                    folderPath += String.Format(@"\{0}", one);
                                }
                            }
                        }

                        Common.ExpMBXFolderInfo newFolder = new Common.ExpMBXFolderInfo();
                        newFolder.EntryID = entryId;
                        newFolder.Flag = flag;
                        newFolder.FolderID = folderId;
                        newFolder.FolderClass = folderClass;
                        newFolder.FolderPath = folderPath;
                        newFolder.HasChild = hasChild;
                        newFolder.IsArchiveFolder = isArchiveFolder;
                        newFolder.IsMailboxFolder = isMailboxFolder;
                        newFolder.ItemCount = itemCount;
                        newFolder.MBXID = mbxId;
                        newFolder.Name = name;

                        res.Add(newFolder);
                    }
                }

                // Folders already read are kept and the errors are added after them.
                if (errors.Count > 0)
                {
                    StringBuilder err = new StringBuilder();
                    foreach (Object o in errors.ReadToEnd())
                    {
                        err.AppendLine(o.ToString());
                    }

                    Common.ExpMBXFolderInfo newFolder = new Common.ExpMBXFolderInfo();
                    newFolder.FolderPath = "ERROR";
                    newFolder.Name = "ERROR: " + err.ToString();
                    res.Add(newFolder);
                }

                return res;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GeAllMailboxFolders >> " + e.ToString());
                Common.ExpMBXFolderCollection aceList = new Common.ExpMBXFolderCollection();
                Common.ExpMBXFolderInfo newFolder = new Common.ExpMBXFolderInfo();
                newFolder.FolderPath = "ERROR";
                newFolder.Name = "EXCEPTION: " + e.ToString();
                aceList.Add(newFolder);
                return aceList;
            }
        }
        #endregion

        #region GetMailboxFolderPermission

        /// <summary>
        /// Reads the reading-level permissions of one folder in userName's mailbox. Each matching
        /// right becomes an ACE with Rights 1, the trustee's DN as Name and the requested folder
        /// path, in slash form, as Folder. Errors append a final entry whose Name starts with
        /// "ERROR: "; exceptions return a single exception entry.
        /// </summary>
        public Common.MailboxRDOACL GetMailboxFolderPermission(string userName, string folderName, string domain)
        {
            try
            {
                Common.MailboxRDOACL aceList = new Common.MailboxRDOACL();

                Trace.WriteLine("GetMailboxFolderPermission >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;
                Collection<Command> commands = new Collection<Command>();
                Command cmdGetMBXP = new Command("Get-MailboxFolderPermission");

                // The identity is mailbox:\path, and the leading backslash is added only when
                // missing: userA with "Inbox" and with "\Inbox" both give userA:\Inbox.
                string paramString = folderName.StartsWith(@"\") ? userName + ":" + folderName : userName + @":\" + folderName;
                cmdGetMBXP.Parameters.Add("Identity", paramString);

                commands.Add(cmdGetMBXP);

                Trace.WriteLine("GetMailboxFolderPermission >> GetMFPermission.CommandText: " + cmdGetMBXP.CommandText);

                ICollection<PSObject> results;
                PipelineReader<Object> errors;

                try
                {
                    results = emsWrapper.PipelineInvoke(commands, out errors);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("GetMailboxFolderPermission >> " + e.ToString());
                    Common.MailboxRDOACL ace0 = new Common.MailboxRDOACL();
                    Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                    ace1.Name = "EXCEPTION: " + e.Message;
                    ace1.Folder = "ERROR";
                    ace1.Rights = 0;
                    ace1.SID = "ERROR";
                    ace1.Type = String.Empty;
                    ace0.Add(ace1);
                    return ace0;
                }

                Dictionary<string, string> sidDic = new Dictionary<string, string>();

                foreach (PSObject p in results)
                {
                    Collection<MailboxFolderAccessRight> rights = new Collection<MailboxFolderAccessRight>();

                    if (p.Properties["AccessRights"] != null)
                    {
                        rights = (Collection<MailboxFolderAccessRight>)p.Properties["AccessRights"].Value;
                    }

                    foreach (MailboxFolderAccessRight right in rights)
                    {
                        string r = right.ToString();
                        if (r == "ReadItems" ||
                            r == "Owner" ||
                            r == "Author" ||
                            r == "Editor" ||
                            r == "NonEditingAuthor" ||
                            r == "PublishingAuthor" ||
                            r == "PublishingEditor" ||
                            r == "Reviewer")
                        {
                            string user = String.Empty;

                            if (p.Properties["User"] != null)
                            {
                                user = p.Properties["User"].Value.ToString();
                            }

                            string dn = String.Empty;
                            string sid = String.Empty;

                            PSPropertyInfo propInfo = p.Properties["User"];
                            // The User value is read as a MailboxFolderUserId so its directory
                            // recipient can be used; the recipient's DN is the key for GetUserInfo
                            // and stays in dn if that lookup reads no DN.
                            MailboxFolderUserId uid = (MailboxFolderUserId)propInfo.Value;
                            if (uid != null)
                            {
                                ADRecipient recipient = uid.ADRecipient;
                                if (recipient != null)
                                {
                                    dn = recipient.DistinguishedName;
                                    sid = GetUserInfo(recipient.DistinguishedName, ref dn);
                                }
                            }

                            // An empty SID, whether from a missing recipient or a lookup that
                            // found nothing, falls back to group and then dynamic-group resolution
                            // using the User display string.
                            if (String.IsNullOrEmpty(sid))
                            {
                                sid = GetGroupInfo(user, ref dn);
                                if (String.IsNullOrEmpty(dn))
                                {
                                    dn = GetDDGInfo(user);
                                    sid = String.Empty;
                                }
                            }

                            Common.MailboxRDOACE ace = new Common.MailboxRDOACE();
                            ace.Name = dn;
                            // Folder is the requested folderName rather than a value from the
                            // result, so all entries of one call share it.
                            ace.Folder = SanitizePowerShellFolderPath(folderName);
                            ace.Rights = 1;
                            ace.SID = sid;
                            ace.Type = String.Empty;
                            aceList.Add(ace);
                        }
                    }
                }

                Trace.WriteLine("GetMailboxFolderPermission >> 2.");

                if (errors.Count > 0)
                {
                    StringBuilder errorString = new StringBuilder();

                    foreach (Object o in errors.ReadToEnd())
                    {
                        errorString.AppendLine(o.ToString());
                    }

                    Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                    ace1.Name = "ERROR: " + errorString.ToString();
                    ace1.Folder = "ERROR";
                    ace1.Rights = 0;
                    ace1.SID = "ERROR";
                    ace1.Type = String.Empty;
                    aceList.Add(ace1);
                    return aceList;
                }

                return aceList;
            }
            catch (Exception e)
            {
                Trace.WriteLine("GetMailboxFolderPermission >> " + e.ToString());
                Common.MailboxRDOACL ace0 = new Common.MailboxRDOACL();
                Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                ace1.Name = "EXCEPTION: " + e.Message;
                ace1.Folder = "ERROR";
                ace1.Rights = 0;
                ace1.SID = "ERROR";
                ace1.Type = String.Empty;
                ace0.Add(ace1);
                return ace0;
            }
        }

        /// <summary>
        /// Batch form: runs one Get-MailboxFolderPermission per folder and returns an array whose
        /// element i holds the ACL of folderNames[i]. A failed invocation for one folder is
        /// recorded in that folder's ACL and the loop continues. Only an exception outside the
        /// per-folder invocation, such as a null folderNames, makes the whole method return null.
        /// </summary>
        public Common.MailboxRDOACL[] GetMailboxFolderPermission(string userName, string[] folderNames)
        {
            try
            {
                int folderCount = folderNames.Length;
                Common.MailboxRDOACL[] aceArray = new Common.MailboxRDOACL[folderCount];

                Trace.WriteLine("GetMailboxFolderPermission >> Started");
                var emsWrapper = ExchangeManagementShellWrapper.Instance;

                for (int i = 0; i < folderCount; i++)
                {
                    string folderName = folderNames[i];
                    aceArray[i] = new Common.MailboxRDOACL();
                    Collection<Command> commands = new Collection<Command>();
                    Command cmdGetMBXP = new Command("Get-MailboxFolderPermission");

                    // Unlike the single-folder form, no backslash is added; the folder name is
                    // used exactly as given, so "\Inbox" gives userA:\Inbox.
                    string paramString = userName + @":" + folderName;
                    cmdGetMBXP.Parameters.Add("Identity", paramString);

                    commands.Add(cmdGetMBXP);

                    Trace.WriteLine("GetMailboxFolderPermission >> GetMFPermission.CommandText: " + cmdGetMBXP.CommandText);

                    ICollection<PSObject> results;
                    PipelineReader<Object> errors;

                    try
                    {
                        results = emsWrapper.PipelineInvoke(commands, out errors);
                    }
                    catch (Exception e)
                    {
                        // continue leaves this folder's ACL holding only the exception entry and
                        // moves on to the next folder.
                        Trace.WriteLine("GetMailboxFolderPermission >> " + e.ToString());
                        Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                        ace1.Name = "EXCEPTION: " + e.Message;
                        ace1.Folder = "ERROR";
                        ace1.Rights = 0;
                        ace1.SID = "ERROR";
                        ace1.Type = String.Empty;
                        aceArray[i].Add(ace1);
                        continue;
                    }

                    Dictionary<string, string> sidDic = new Dictionary<string, string>();

                    foreach (PSObject p in results)
                    {
                        Collection<MailboxFolderAccessRight> rights = new Collection<MailboxFolderAccessRight>();

                        if (p.Properties["AccessRights"] != null)
                        {
                            rights = (Collection<MailboxFolderAccessRight>)p.Properties["AccessRights"].Value;
                        }

                        foreach (MailboxFolderAccessRight right in rights)
                        {
                            string r = right.ToString();
                            if (r == "ReadItems" ||
                                r == "Owner" ||
                                r == "Author" ||
                                r == "Editor" ||
                                r == "NonEditingAuthor" ||
                                r == "PublishingAuthor" ||
                                r == "PublishingEditor" ||
                                r == "Reviewer")
                            {
                                string user = String.Empty;

                                if (p.Properties["User"] != null)
                                {
                                    user = p.Properties["User"].Value.ToString();
                                }

                                string dn = String.Empty;
                                string sid = String.Empty;

                                PSPropertyInfo propInfo = p.Properties["User"];
                                MailboxFolderUserId uid = (MailboxFolderUserId)propInfo.Value;
                                if (uid != null)
                                {
                                    ADRecipient recipient = uid.ADRecipient;
                                    if (recipient != null)
                                    {
                                        dn = recipient.DistinguishedName;
                                        sid = GetUserInfo(recipient.DistinguishedName, ref dn);
                                    }
                                }

                                if (String.IsNullOrEmpty(sid))
                                {
                                    sid = GetGroupInfo(user, ref dn);
                                    if (String.IsNullOrEmpty(dn))
                                    {
                                        dn = GetDDGInfo(user);
                                        sid = String.Empty;
                                    }
                                }

                                Common.MailboxRDOACE ace = new Common.MailboxRDOACE();
                                ace.Name = dn;
                                ace.Folder = SanitizePowerShellFolderPath(folderName);
                                ace.Rights = 1;
                                ace.SID = sid;
                                ace.Type = String.Empty;
                                aceArray[i].Add(ace);
                            }
                        }
                    }

                    Trace.WriteLine("GetMailboxFolderPermission >> 2.");

                    // Errors are appended to the current folder's ACL only.
                    if (errors.Count > 0)
                    {
                        StringBuilder errorString = new StringBuilder();

                        foreach (Object o in errors.ReadToEnd())
                        {
                            errorString.AppendLine(o.ToString());
                        }

                        Common.MailboxRDOACE ace1 = new Common.MailboxRDOACE();
                        ace1.Name = "ERROR: " + errorString.ToString();
                        ace1.Folder = "ERROR";
                        ace1.Rights = 0;
                        ace1.SID = "ERROR";
                        ace1.Type = String.Empty;
                        aceArray[i].Add(ace1);
                    }
                }

                return aceArray;
            }
            catch (Exception e)
            {
                // Returns null rather than a partly filled array, so callers have to check for it.
                Trace.WriteLine("GetMailboxFolderPermission >> " + e.ToString());
                return null;
            }
        }
        #endregion

        #region AssemblyResolver
        /// <summary>
        /// Workaround required for DLL clashes between the server and EMPowerShellContext.dll
        /// </summary>
        private static System.Reflection.Assembly AssemblyResolver(object p, ResolveEventArgs args)
        {
            // Handles only requested names containing "Microsoft.Exchange"; returning null for the
            // rest leaves their resolution to the runtime.
            if (args.Name.Contains("Microsoft.Exchange"))
            {
                string exchPath = null;
                // The installation path from the wrapper is preferred; when it is null, two fixed
                // bin directories are tried in turn.
                var expBinPath = ExchangeManagementShellWrapper.ReadInstallationPath();
                Trace.WriteLine(string.Format("Exchange installation path: {0}", expBinPath));
                if (expBinPath == null)
                {
                    // The file name is the simple name before the first comma plus ".dll":
                    // "Microsoft.Exchange.Data, Version=..., Culture=neutral" gives
                    // Microsoft.Exchange.Data.dll.
                    exchPath = System.IO.Path.Combine(@"C:\Program Files\Microsoft\Exchange Server\bin\", args.Name.Split(',')[0] + ".dll");
                    Trace.WriteLine("Path 1 >> " + exchPath);

                    if (System.IO.File.Exists(exchPath) == false)
                    {
                        Trace.WriteLine("Path 1 >> doesn't exist");
                        // Exchange 2010
                        exchPath = System.IO.Path.Combine(@"C:\Program Files\Microsoft\Exchange Server\V14\Bin\", args.Name.Split(',')[0] + ".dll");
                        Trace.WriteLine("Path 2 >> " + exchPath);

                        if (System.IO.File.Exists(exchPath) == false)
                        {
                            Trace.WriteLine("Path 2 >> doesn't exist");
                            exchPath = null; // not found
                        }
                    }
                }
                else
                {
                    exchPath = System.IO.Path.Combine(expBinPath, args.Name.Split(',')[0] + ".dll");
                }

                // File.Exists returns false for a null path, so this trace also runs when no
                // candidate was found.
                Trace.WriteLine("Just before LoadFrom >> Exists = " + System.IO.File.Exists(exchPath));

                // Returning null tells the runtime this handler could not supply the assembly.
                if (exchPath == null)
                {
                    return null;
                }

                // LoadFrom loads the assembly from that exact file path.
                return System.Reflection.Assembly.LoadFrom(exchPath);
            }

            return null;
        }
        #endregion

        #region SanitizePowerShellFolderPath
        /// <summary>
        /// Converts a PowerShell folder path into a slash-separated form with no leading slash, as
        /// stored in the Folder field of the permission entries. Null or empty input is returned
        /// unchanged.
        /// </summary>
        private String SanitizePowerShellFolderPath(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath))
            {
                return folderPath;
            }

            string data = folderPath;
            // c is a marker character; when it appears in the path it is treated as the separator,
            // and any existing backslashes are then taken as part of folder names.
            char c = '\uFFFE';

            if (folderPath.IndexOf(c) > -1)
            {
                // Literal backslashes are escaped as &#92; before the marker becomes a backslash,
                // so only marker positions turn into separators: Top{c}A\B becomes Top\A&#92;B and
                // finally Top/A&#92;B.
                data = data.Replace(@"\", "&#92;");
                data = data.Replace(c, '\\');
            }

            // The '/' characters inside names must be escaped before backslashes become '/'.
            // Otherwise a literal slash could not be told apart from a separator. For example,
            // "\Top\A/B" becomes "Top/A&#47;B".
            data = data.Replace(@"/", "&#47;");
            data = data.Replace('\\', '/');

            // TrimStart removes every leading slash, so both \Top and \\Top end as Top.
            return data.TrimStart('/');
        }
        #endregion
    }
}
