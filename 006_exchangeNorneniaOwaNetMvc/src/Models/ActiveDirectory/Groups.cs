/*
 * Queries Active Directory. It collects the LDAP path of the current domain and of each domain it
 * trusts, searches those paths for person/user objects by mail address, and turns SIDs into
 * DOMAIN\name account names through the Windows LookupAccountSid call. When FindUserByEmail gets
 * no path, it searches every domain from GetDomains. Failures inside the queries are logged
 * through TraceWriter and produce partial or empty results instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;

namespace exchangeNorneniaOwaNetMvc.Models.ActiveDirectory
{
    public class Groups
    {
        #region DllImport definitions
        /// <summary>
        /// Given a binary SID, fills the name and domain buffers. The cch arguments carry buffer
        /// capacities in and come back holding the required lengths when a buffer is too small.
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code afterwards.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool LookupAccountSid(
            string lpSystemName,
            [MarshalAs(UnmanagedType.LPArray)] byte[] Sid,
            StringBuilder lpName,
            ref uint cchName,
            StringBuilder ReferencedDomainName,
            ref uint cchReferencedDomainName,
            out SID_NAME_USE peUse);

        private const int NO_ERROR = 0;
        /// <summary>
        /// A failed lookup returns this code when a buffer was too small, and GetNTAccountName then
        /// retries.
        /// </summary>
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        private const int ERROR_INVALID_FLAGS = 1004;
        #endregion
        #region Public Enums

        /// <summary>
        /// Numbering starts at 1, so the members run from SidTypeUser = 1 to SidTypeComputer = 9.
        /// </summary>
        public enum SID_NAME_USE
        {
            SidTypeUser = 1,
            SidTypeGroup,
            SidTypeDomain,
            SidTypeAlias,
            SidTypeWellKnownGroup,
            SidTypeDeletedAccount,
            SidTypeInvalid,
            SidTypeUnknown,
            SidTypeComputer
        }
        #endregion
        /// <summary>
        /// Result record for directory searches. FindUserByEmail never sets IsGlobalAllowed, so it
        /// stays false there.
        /// </summary>
        public struct ADObject
        {
            public String SID;
            public String Name;
            public string DisplayName;
            public bool IsUser;
            public bool IsGlobalAllowed;
        }
        public static Dictionary<String, String> GetDomains()
        {
            Dictionary<String, String> result = new Dictionary<string, string>();
            try
            {
                // If the current domain cannot be reached, the outer catch logs the error and an
                // empty dictionary is returned.
                using (var domain = Domain.GetCurrentDomain())
                {
                    result[domain.Name] = domain.GetDirectoryEntry().Path;

                    TraceWriter.Info(null, "Groups.GetDomains", "path >> " + domain.GetDirectoryEntry().Path);

                    System.DirectoryServices.ActiveDirectory.TrustRelationshipInformationCollection Trusts = domain.GetAllTrustRelationships();
                    foreach (System.DirectoryServices.ActiveDirectory.TrustRelationshipInformation Trust in Trusts)
                    {
                        TraceWriter.Info(null, "Groups.GetDomains", String.Format("Trust between {0} and {1}:", Trust.SourceName, Trust.TargetName));
                        TraceWriter.Info(null, "Groups.GetDomains", String.Format("Trust type: {0}", Trust.TrustType.ToString()));
                        TraceWriter.Info(null, "Groups.GetDomains", String.Format("Trust direction: {0}", Trust.TrustDirection.ToString()));
                        // A trust may list the current domain as either source or target, so the
                        // partner is whichever side differs, compared case-insensitively.
                        String trustedDomain = String.Compare(Trust.SourceName, domain.Name, true) == 0 ? Trust.TargetName : Trust.SourceName;
                        // A trusted domain that cannot be read is logged and skipped; the
                        // remaining trusts are still processed.
                        try
                        {
                            using (var trustedDomainDir = new DirectoryEntry("LDAP://" + trustedDomain + "/RootDSE"))
                            {
                                String defaultNamingContext = trustedDomainDir.Properties["defaultNamingContext"].Value.ToString();
                                // The indexer is used instead of Add, so a domain reached through
                                // several trusts overwrites its entry rather than throwing.
                                result[trustedDomain] = String.Format("LDAP://{0}/{1}", trustedDomain, defaultNamingContext);
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceWriter.Error(null, "Groups.GetDomains", String.Format("GetDomains >> Failed to get domain '{0}'; error = {1}", trustedDomain, ex.ToString()), ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(null, "Groups.GetDomains", String.Format("DataProvider >> Groups.cs >> GetDomains >> Failed to get domains error = {0}", ex.ToString()), ex);
            }
            return result;
        }

        /// <summary>
        /// An empty LDAPPath searches every known domain; otherwise only the given path is
        /// searched. Matches are returned sorted by account name in descending order.
        /// </summary>
        public static ADObject[] FindUserByEmail(String email, String LDAPPath)
        {
            List<ADObject> result = new List<ADObject>();
            Dictionary<String, String> ldapPathes;
            if (String.IsNullOrEmpty(LDAPPath))
            {
                ldapPathes = GetDomains();
            }
            else
            {
                ldapPathes = new Dictionary<String, String>();
                ldapPathes.Add("selected", LDAPPath);
            }
            try
            {
                // Only the dictionary values are used; the keys play no part in the search.
                foreach (String path in ldapPathes.Values)
                {
                    using(DirectoryEntry rootEntry = new DirectoryEntry(path))
                    using(DirectorySearcher searcher = new DirectorySearcher(rootEntry))
                    {
                        searcher.SearchScope = SearchScope.Subtree;
                        // The address is escaped before it goes into the filter, so special
                        // characters match literally; for example, "a*b@x" becomes "a\2ab@x".
                        searcher.Filter = "(&((&(objectCategory=Person)(objectClass=User)))(mail=" + EscapeLdapFilterValue(email) + "))";
                        // A non-zero page size makes the search paged, so hits beyond a single
                        // server response are still returned.
                        searcher.PageSize = 20000;
                        searcher.PropertiesToLoad.Add("samAccountName");
                        searcher.PropertiesToLoad.Add("displayName");
                        searcher.PropertiesToLoad.Add("objectSID");
                        searcher.PropertiesToLoad.Add("sAMAccountType");

                        using (SearchResultCollection collection = searcher.FindAll())
                        {
                            foreach (SearchResult item in collection)
                            {
                                // Values are read from a DirectoryEntry bound to each hit, not
                                // from the SearchResult's own property collection.
                                using (DirectoryEntry entry = item.GetDirectoryEntry())
                                {
                                    // objectSID is stored as bytes; SecurityIdentifier turns it
                                    // into the "S-1-..." text form.
                                    SecurityIdentifier sid = new SecurityIdentifier((Byte[])entry.Properties["objectSID"][0], 0);
                                    int type = Convert.ToInt32(entry.Properties["sAMAccountType"].Value);
                                    result.Add(new ADObject()
                                    {
                                        SID = sid.Value,
                                        Name = entry.Properties["sAMAccountName"].Value.ToString(),
                                        DisplayName = (String)entry.Properties["displayName"].Value,
                                        IsUser = (type == 805306368)
                                    });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in one domain ends the whole loop, but matches already collected
                // from earlier domains are still returned.
                TraceWriter.Error(null, "Groups.FindUserByEmail", String.Format("FindUserByEmail >> Failed for email = {0}; LDAP = {1}; with error = {2}", email, LDAPPath, ex.Message.ToString()), ex);
            }
            result.Sort(delegate(ADObject a1, ADObject a2)
            {
                // Comparing a2 to a1 reverses the order, so "zoe" sorts before "adam".
                return a2.Name.CompareTo(a1.Name);
            });
            return result.ToArray();
        }

        /// <summary>
        /// Replaces backslash, asterisk, both parentheses and NUL with a backslash plus two hex
        /// digits and copies every other character as is; null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (String.IsNullOrEmpty(value))
                return value;

            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\':
                        escaped.Append("\\5c");
                        break;
                    case '*':
                        escaped.Append("\\2a");
                        break;
                    case '(':
                        escaped.Append("\\28");
                        break;
                    case ')':
                        escaped.Append("\\29");
                        break;
                    case '\0':
                        escaped.Append("\\00");
                        break;
                    default:
                        escaped.Append(c);
                        break;
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Parses the SID text, converts it to binary and delegates to the byte overload. If
        /// parsing throws, the result is the input text paired with SidTypeInvalid.
        /// </summary>
        public static KeyValuePair<string, SID_NAME_USE> GetNTAccountName(string objectSID)
        {
            KeyValuePair<string, SID_NAME_USE> result = new KeyValuePair<string, SID_NAME_USE>(objectSID, SID_NAME_USE.SidTypeInvalid);
            try
            {
                SecurityIdentifier sid = new SecurityIdentifier(objectSID);
                Byte[] sidBytes = new Byte[sid.BinaryLength];
                sid.GetBinaryForm(sidBytes, 0);
                result = GetNTAccountName(sidBytes);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(null, "Groups.GetNTAccountName", String.Format("GetNTAccountName >> Failed for SID = {0} with error = {1}", objectSID, ex.ToString()), ex);
            }
            return result;
        }

        /// <summary>
        /// Looks up the SID with small buffers. On ERROR_INSUFFICIENT_BUFFER it grows both buffers
        /// to the reported sizes and retries once. It returns "DOMAIN\name", or just the name when
        /// no domain comes back, or an empty string when the lookup fails.
        /// </summary>
        public static KeyValuePair<string, SID_NAME_USE> GetNTAccountName(Byte[] b)
        {
            String result = String.Empty;
            SID_NAME_USE sidType = SID_NAME_USE.SidTypeUnknown;

            try
            {
                StringBuilder Name = new StringBuilder();
                // A new StringBuilder has a default capacity of 16, so short names succeed on the
                // first call and longer ones report their required length.
                uint cchName = (uint)Name.Capacity;
                StringBuilder ReferencedDomainName = new StringBuilder();
                uint cchReferencedDomainName = (uint)ReferencedDomainName.Capacity;

                int err = 0;

                if (!LookupAccountSid(null, b, Name, ref cchName, ReferencedDomainName, ref cchReferencedDomainName, out sidType))
                {
                    err = Marshal.GetLastWin32Error();
                    if (err == ERROR_INSUFFICIENT_BUFFER)
                    {
                        Name.EnsureCapacity((Int32)cchName);
                        ReferencedDomainName.EnsureCapacity((Int32)cchReferencedDomainName);
                        // The error code is reset so that a successful retry counts as success.
                        err = 0;
                        if (!LookupAccountSid(null, b, Name, ref cchName, ReferencedDomainName, ref cchReferencedDomainName, out sidType))
                            err = Marshal.GetLastWin32Error();
                    }
                }
                if (err == 0)
                {
                    if (ReferencedDomainName.Length == 0)
                    {
                        result = Name.ToString();
                    }
                    else
                    {
                        result = String.Format("{0}\\{1}", ReferencedDomainName.ToString(), Name.ToString());
                    }
                }
                else
                {
                    TraceWriter.Error(null, "Groups.GetNTAccountName", String.Format("GetNTAccountName >> Failed with error = {0}", err));
                }
            }
            catch (Exception ex)
            {
                TraceWriter.Error(null, "Groups.GetNTAccountName", String.Format("GetNTAccountName >> SID Translate failed with error = {0}", ex.ToString()), ex);
            }
            // On failure the name is empty and sidType is whatever the lookup call reported.
            return new KeyValuePair<String,SID_NAME_USE>(result, sidType);
        }
    }
}
