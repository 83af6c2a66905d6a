using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Text;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class DirectoryServicesUtil
    {
        /// <summary>
        /// Retrieve general user information from the global catalog for a specified user name.
        /// </summary>
        /// <param name="userName"> User name to retrieve the user attribute for.</param>
        /// <returns>General user information.</returns>
        public static ADUserInfo GetADUserInfo(string userName)
        {
            try
            {
                TraceWriter.Info(null, "GetADUserInfo", string.Format("Finding user '{0}'", userName));
                DirectoryEntry directoryEntry = new DirectoryEntry("LDAP://RootDSE");
                // defaultNamingContext holds the distinguished name of the bound domain, for
                // example "DC=a,DC=b", which becomes the LDAP search root on the next line.
                string domainPath = directoryEntry.Invoke("GET", new object[] { "defaultNamingContext" }).ToString();
                directoryEntry = new DirectoryEntry(string.Format("LDAP://{0}", domainPath));
                ADUserInfo adUserInfo = getADUserInfo(directoryEntry, userName, false);
                // The second search runs when the user was not found, and also when the user was
                // found but has an empty or missing mail value.
                if (adUserInfo == null || string.IsNullOrEmpty(adUserInfo.Mail))
                {
                    // check trusted domains if it has smtp address
                    string domain = getMinLengthDomain(getDomains());
                    string searchRoot = getDC(domain);
                    TraceWriter.Info(null, "GetADUserInfo", string.Format("Finding user '{0}' in domain '{1}' . DC is '{2}' ", userName, domain, searchRoot));
                    directoryEntry = new DirectoryEntry(searchRoot);
                    adUserInfo = getADUserInfo(directoryEntry, userName, false);
                }
                directoryEntry.Close();
                directoryEntry.Dispose();
                return adUserInfo;
            }
            catch (Exception ex)
            {
                TraceWriter.Error(typeof(DirectoryServicesUtil), "DirectoryServicesUtil", ex);
            }
            return null;
        }

        /// <summary>
        /// Runs a single FindOne under de and returns only the first match. findByEmail switches
        /// the filter from a cn or sAMAccountName match to a mail match.
        /// </summary>
        private static ADUserInfo getADUserInfo(DirectoryEntry de, string userName, bool findByEmail)
        {
            DirectorySearcher directorySearcher = new DirectorySearcher(de);
            // The user name is escaped before it is spliced into the filter, so characters such as
            // parentheses or '*' are matched literally instead of changing the filter's structure.
            string escapedUserName = escapeLdapFilterValue(userName);
            if (findByEmail)
            {
                directorySearcher.Filter = string.Format("(&(objectClass=user)(|(mail={0})))", escapedUserName);
            }
            else
            {
                directorySearcher.Filter = "(&(objectClass=user)(|(cn=" + escapedUserName + ")(sAMAccountName=" + escapedUserName + ")))";
            }
            SearchResult result = directorySearcher.FindOne();
            if (result == null)
            {
                TraceWriter.Info(null, "GetADUserInfo", "Result is null in GetADUserInfo FindOne() method");
                return null;
            }
            // Using "as string" gives null when the attribute is absent or not a string, so the
            // returned ADUserInfo may carry null fields.
            string contactObject = result.GetDirectoryEntry().Properties["msExchUserCulture"].Value as string;
            string mail = result.GetDirectoryEntry().Properties["mail"].Value as string;
            TraceWriter.Info(null, "GetADUserInfo", "msExchUserCulture = " + contactObject + "mail = " + mail);
            directorySearcher.Dispose();
            return new ADUserInfo(contactObject, mail);
        }

        /// <summary>
        /// Replaces each of the five filter-special characters with a backslash and two hex digits,
        /// for example "a*(b" becomes "a\2a\28b". Null or empty input is returned unchanged.
        /// </summary>
        private static string escapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\':
                        builder.Append("\\5c");
                        break;
                    case '*':
                        builder.Append("\\2a");
                        break;
                    case '(':
                        builder.Append("\\28");
                        break;
                    case ')':
                        builder.Append("\\29");
                        break;
                    case '\0':
                        builder.Append("\\00");
                        break;
                    default:
                        builder.Append(c);
                        break;
                }
            }
            return builder.ToString();
        }

        private static List<string> getDomains()
        {
            List<string> list = new List<string>();
            // Gets the name of every domain in the current forest, in the order the forest lists
            // them.
            foreach (Domain domain in Forest.GetCurrentForest().Domains)
            {
                list.Add(domain.Name);
            }
            return list;
        }

        /// <summary>
        /// Chooses the domain with the fewest dot-separated labels, keeping the first on ties. For
        /// example, ["x.corp.local", "corp.local"] gives labels 3 and 2, so "corp.local" is
        /// returned.
        /// </summary>
        private static string getMinLengthDomain(List<string> domains)
        {
            // The value 100 is a sentinel. Names with 100 or more labels are never picked, and if
            // every name has that many, the result is empty.
            int minLabelCount = 100;
            int index = 0;
            if (domains == null || domains.Count == 0)
            {
                return string.Empty;
            }
            for (int i = 0; i < domains.Count; i++ )
            {
                string[] labels = domains[i].Split(new char[]{'.'});
                if (labels.Length < minLabelCount)
                {
                    minLabelCount = labels.Length;
                    index = i;
                }
            }
            if (minLabelCount != 100)
            {
                return domains[index];
            }
            return string.Empty;
        }

        private static string getDC(string domain)
        {
            string str = string.Empty;
            if (string.IsNullOrEmpty(domain))
            {
                return str;
            }
            string[] labels = domain.Split(new char[]{'.'});
            for (int i = 0; i < labels.Length; i++)
            {
                if (i != 0)
                {
                    str += ", ";
                }
                str += string.Format("dc={0}", labels[i]);
            }
            if (!string.IsNullOrEmpty(str))
            {
                return string.Format("GC://{0}", str);
            }
            return str;
        }
    }
}
