/*
 * Builds Active Directory LDAP paths for the current domain from the RootDSE entry and holds fixed
 * string constants. The RootDSE readers trace any exception and return null. GetLdapRoot and
 * GetLdapConfiguration fall back to other sources when a naming context comes back null or empty.
 * The Builtin, Users and fallback configuration paths are built by cutting the DC= part off the
 * root path and putting a CN= container in front of it.
 */
using System;
using System.DirectoryServices;
using System.Security.Cryptography.X509Certificates;
using System.Runtime;
using System.Net.Security;

namespace EvleTo
{
    internal class Utils
    {
        public const string ExOLEDBProvider = "ExOLEDB.DataSource";
        //Folder intervention workflow messages
        public const string cNorneniaPropMailboxServer = @"http://www.lormezo.com/NorneniaExchange/MailboxServer";
        /// <summary>
        /// Together with the constant above, fully qualified property names, one each for mailbox
        /// server, alias, ID, SMTP address, parameters and recursive flag.
        /// </summary>
        public const string cNorneniaPropMailboxAlias = @"http://www.lormezo.com/NorneniaExchange/MailboxAlias";
        public const string cNorneniaPropMailboxID = @"http://www.lormezo.com/NorneniaExchange/MailboxID";
        public const string cNorneniaPropMailboxSMTP = @"http://www.lormezo.com/NorneniaExchange/MailboxSMTP";
        public const string cNorneniaPropMailboxParams = @"http://www.lormezo.com/NorneniaExchange/MailboxParams";
        public const string cNorneniaPropMailboxRecursiveFlag = @"http://www.lormezo.com/NorneniaExchange/RecursiveFlag";

    }

	public class Tools
	{
        /// <summary>
        /// Converts between dotted and DC= forms: with toDC true "corp.example" becomes
        /// "DC=corp,DC=example"; with false that string becomes "corp.example" again.
        /// </summary>
        internal static string ChangeDomainNameFormat(string domain, bool toDC)
        {
            // Empty input is rejected with the same ArgumentNullException as null.
            if (domain == null || domain == string.Empty)
            {
                throw new ArgumentNullException("domain");
            }

            string result = string.Empty;

            if (toDC)
            {
                result = "DC=" + domain.Replace(".", ",DC=");
            }
            else
            {
                // The reverse direction drops the first three characters without checking them, so
                // the input must start with "DC=".
                result = domain.Substring("DC=".Length);
                result = result.Replace(",DC=", ".");
            }

            return result;
        }

        /// <summary>
        /// Get the LDAP path of the domain root, independent of CDO 2.0
        /// </summary>
        /// <returns></returns>
        public static string GetLdapRoot()
		{
			try
			{
                string root = null;

                // The naming context is kept both as ctx for the test and in root, which is
                // overwritten in either branch below.
                string ctx = root = Tools.GetDefaultNamingContext();

                if(string.IsNullOrEmpty(ctx))
                {
                    // Fallback when no naming context is read: a searcher created without a root
                    // uses its default search root, whose path is taken as the domain root.
                    System.DirectoryServices.DirectorySearcher ds = new  System.DirectoryServices.DirectorySearcher();
                    root = ds.SearchRoot.Path;
                }
                else
                {
                    root = "LDAP://" + ctx;
                }

                return root;
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine("GetLdapRoot >> Exception >> " + e.ToString());
				return null;
			}              
		}

        /// <summary>
        /// get the default naming context like 
        /// DC=corp,DC=example
        /// </summary>
        /// <returns></returns>
        internal static string GetDefaultNamingContext()
        {
            try
            {
                DirectoryEntry rootDse = new DirectoryEntry("LDAP://RootDSE");
                // The attribute is read through the ADSI Get method on RootDSE; any failure,
                // including a missing attribute, ends in the catch and yields null.
                return rootDse.Invoke("GET", new object[]{"defaultNamingContext"}).ToString();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("GetDefaultNamingContext >> Exception >> " + e.ToString());
                return null;
            }              

        }
        internal static string GetDCName()
        {
            try
            {
                DirectoryEntry rootDse = new DirectoryEntry("LDAP://RootDSE");
                // Reads the DNS host name of the domain controller that answers the RootDSE
                // request.
                return rootDse.Invoke("GET", new object[] { "dnsHostName" }).ToString();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("GetConfigurationNamingContext >> Exception >> " + e.ToString());
                return null;
            }

        }

        internal static string GetConfigurationNamingContext()
        {
            try
            {
                DirectoryEntry rootDse = new DirectoryEntry("LDAP://RootDSE");
                return rootDse.Invoke("GET", new object[] { "configurationNamingContext" }).ToString();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("GetConfigurationNamingContext >> Exception >> " + e.ToString());
                return null;
            }

        }

		internal static string GetLdapBuiltin()
		{
			string sbLdapBuilt = GetLdapRoot().Replace(GetDC(),string.Empty);
			return sbLdapBuilt + "CN=Builtin," + GetDC();
		}
		
		internal static string GetLdapUsers()
		{
			string sbLdapBuilt = GetLdapRoot().Replace(GetDC(),string.Empty);
			return sbLdapBuilt + "CN=Users," + GetDC();
		}

		internal static string GetDC()
		{
			string ldapfulldn = GetLdapRoot();

            if (ldapfulldn == null) return string.Empty;
			// Returns the root path from the first occurrence of "DC" onward, e.g.
			// "DC=corp,DC=example"; an unreadable root gives an empty string.
			return ldapfulldn.Substring(ldapfulldn.IndexOf("DC")); 
		}

        /// <summary>
        /// get the LDAP configuration path like 
        /// LDAP://CN=Configuration,DC=corp,DC=example
        /// </summary>
        /// <returns></returns>
        internal static string GetLdapConfiguration()
        {
            string context = Tools.GetConfigurationNamingContext();

            // Only when the configuration context cannot be read is the path built from the domain
            // root, in the same way as GetLdapBuiltin.
            if (string.IsNullOrEmpty(context))
            {
                //Build for CDO 2.0 compatibility
                string sbLdapConf = Tools.GetLdapRoot().Replace(Tools.GetDC(), string.Empty);
                return sbLdapConf + "CN=Configuration," + Tools.GetDC();
            }

            return "LDAP://" + context;
        }
		
		internal static string GetUserWithoutDomain(string fullUserName )
		{
			string userName =fullUserName;
			int position = fullUserName.IndexOf(@"\");
			if (position >= 0)
			{
				userName = fullUserName.Substring(position + 1);
			}
			return userName;
		}

	}

}
