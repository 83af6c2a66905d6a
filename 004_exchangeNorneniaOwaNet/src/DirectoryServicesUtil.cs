using System;
using System.Collections.Generic;
using System.Text;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNet
{
    public class DirectoryServicesUtil
    {
        /// <summary>
        /// Returns null both when no user is found and when any directory call throws, so callers
        /// cannot tell the two apart. A user found in the default domain without a mail value still
        /// triggers the global catalog search, and that search's result replaces the first one even
        /// when it is null.
        /// </summary>
        static public ADUserInfo GetADUserInfo(string userName)
        {

            try
            {
                TraceWriter.Info(null, "GetADUserInfo", String.Format("Finding user '{0}'", userName));
                using (DirectoryEntry rootDSE = new DirectoryEntry("LDAP://RootDSE"))
                {
                    // defaultNamingContext holds the distinguished name of the domain the host
                    // belongs to, which becomes the search root below.
                    string strDN = rootDSE.Invoke("GET", new object[] { "defaultNamingContext" }).ToString();
                    using (DirectoryEntry oDE = new DirectoryEntry(string.Format("LDAP://{0}", strDN)))
                    {
                        ADUserInfo oADUserInfo =  getADUserInfo(oDE, userName, false);

                        if(oADUserInfo == null || string.IsNullOrEmpty(oADUserInfo.Mail))
                        {

                            //can not find user in default domain
                            List<string> domains = getDomains();
                            
                            string domain = getMinLengthDomain(domains);

                            // getDC returns an empty string when no domain was found, and that
                            // empty path is then used to bind gcDE.
                            string gc = getDC(domain);
                            
                            TraceWriter.Info(null, "GetADUserInfo", String.Format("Finding user '{0}' in domain '{1}' . DC is '{2}' ", userName, domain, gc));

                            using (DirectoryEntry gcDE = new DirectoryEntry(gc))
                            {
                                oADUserInfo = getADUserInfo(gcDE, userName, false);
                            }
                        }

                        oDE.Close();
                        oDE.Dispose();
                        return oADUserInfo;
                    }
                }


               
            }
            catch (Exception exp)
            {
                TraceWriter.Error(typeof(DirectoryServicesUtil), "DirectoryServicesUtil", exp);
            }

            return null;
           

        }

        /// <summary>
        /// Runs a single FindOne search under de and copies msExchUserCulture and mail into a new
        /// ADUserInfo. Either value may be null when the attribute is absent or is not a string.
        /// Returns null when nothing matches.
        /// </summary>
        static private ADUserInfo getADUserInfo(DirectoryEntry de, string userName, bool findByEmail)
        {
            DirectorySearcher ds = new DirectorySearcher(de);
            string safeUserName = escapeLdapFilter(userName);
            if (findByEmail)
            {
                ds.Filter = String.Format("(&(objectClass=user)(|(mail={0})))", safeUserName);
            }
            else
            {
                // Matches either the common name or the logon name, e.g. user1 gives
                // (&(objectClass=user)(|(cn=user1)(sAMAccountName=user1))).
                ds.Filter = "(&(objectClass=user)(|(cn=" + safeUserName + ")(sAMAccountName=" + safeUserName + ")))";
                
            }

            SearchResult sr = ds.FindOne();
            
            if (sr == null)
            {
                TraceWriter.Info(null, "GetADUserInfo", "Result is null in GetADUserInfo FindOne() method");
                return null;
            }

            string msExchUserCulture = sr.GetDirectoryEntry().Properties["msExchUserCulture"].Value as string;

            string email = sr.GetDirectoryEntry().Properties["mail"].Value as string;

            TraceWriter.Info(null, "GetADUserInfo", "msExchUserCulture = " + msExchUserCulture + "mail = " + email);
            ds.Dispose();
            
            return new ADUserInfo(msExchUserCulture, email);
        }

        /// <summary>
        /// Replaces the characters that carry meaning in an LDAP filter with backslash-hex escapes,
        /// so a name cannot alter the filter's structure, e.g. a*(b) becomes a\2a\28b\29. Null or
        /// empty input yields an empty string.
        /// </summary>
        static private string escapeLdapFilter(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        static private List<string> getDomains()
        {
            List<string> domains = new List<string>();
            Forest oForest = Forest.GetCurrentForest();
            DomainCollection forestDomains = oForest.Domains;

            foreach (Domain d in forestDomains)
            {
                domains.Add(d.Name);
            }
            return domains;
        }

        /// <summary>
        /// Picks the domain name with the fewest labels; ties keep the earlier entry. For
        /// sub.corp.local and corp.local the counts are 3 and 2, so corp.local wins. The start
        /// value of 100 acts as a sentinel: names with 100 or more labels are never picked, and the
        /// result is then an empty string.
        /// </summary>
        static private string getMinLengthDomain(List<string> domains)
        {
            int minLentgth = 100;
            int minLentgthDomainIndex = 0;

            if (domains == null || domains.Count == 0) return string.Empty;

            for (int i = 0; i < domains.Count; i++)
            {
                string[] tempArr = domains[i].Split(new char[] {'.'});
                if (tempArr.Length < minLentgth)
                {
                    minLentgth = tempArr.Length;
                    minLentgthDomainIndex = i;
                }

            }

            if(minLentgth != 100)
                return domains[minLentgthDomainIndex];

            return string.Empty;
        }

        static private string getDC(string domain)
        {
            string str = string.Empty;

            if(string.IsNullOrEmpty(domain))
                return str;

            string[] arr = domain.Split(new char[] {'.'});

            for (int i = 0; i < arr.Length; i++)
            {
                if(i != 0)
                {
                    str += ", ";
                }
                str += string.Format("dc={0}", arr[i]);
            }

            if (!string.IsNullOrEmpty(str))
            {
                return string.Format("GC://{0}",str);
            }

            return str;

        }
    }

}
