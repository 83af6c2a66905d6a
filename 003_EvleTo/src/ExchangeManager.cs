using System;
using System.Collections.Generic;
using System.Text;

using System.DirectoryServices;
namespace EvleTo
{
	/// <summary>
	/// Specific class to manipulate the server machine where Exchange Server is hosted.
	/// </summary>
	public class ExchangeManager
	{
		
		/// <summary>
		/// Host name without the domain part; setting HostName also looks up the matching server.
		/// </summary>
		private string _host;
		private string _domain;
		private string defaultSmtpDomain;
		private Servers allServers;
		/// <summary>
		/// Starts as an empty Server, so CurrentServer is non-null until a HostName lookup finds no
		/// match and sets it to null.
		/// </summary>
		private Server _server = new Server();

		public ExchangeManager()
		{
		}
		
		/// <summary>
		/// get the context of the server of Exchange
		/// </summary>
		public Server CurrentServer 
		{
			get 
			{
				return _server;
			}
		}

		public Servers AllServers
		{
			get
			{
				if(allServers == null)
				{
					// Cached after the first call; if the directory query fails, GetServers
					// returns null and the query runs again next time.
					allServers = GetServers();
				}	
				return allServers;
			}
		}


		/// <summary>
		/// The host name of the Exchange computer (excluding the domain name).
		/// </summary>
		public string HostName
		{
			set 
			{
				_host = value;
				// Every assignment runs a full directory query; the result is null when no server
				// has this cn.
				_server = this.GetServer(value);
			}
			get
			{
				return _host;
			}
		}

		/// <summary>
		/// Gets or sets the Full Host Name (including domain name).
		/// use ".' as separator to distinguish the Domain from the Hostname
		///  for example : "server.corp.example"
		/// </summary>
		public string FullHostName
		{
			set 
			{
				// Splits at the first dot only, e.g. "server.corp.example" gives host "server" and
				// domain "corp.example".
				string [] serverF =value.Split(".".ToCharArray(), 2); 
				// A name with no dot leaves the domain empty, so FullHostName then reads back as
				// "server.".
				if (serverF.Length < 2 ) 
					_domain = string.Empty;
				else
					_domain = serverF[1]; 

				this.HostName = serverF[0];
			}
			get
			{
				// Rebuilt from both parts, so it is not always the exact string that was set.
				return _host + "." + _domain;
			}
		}

		/// <summary>
		/// Get all the Exchange Servers in the domain
		/// </summary>
		/// <returns></returns>
		private Servers GetServers()
		{
			Servers svers = new Servers();
			

            try
            {
			DirectorySearcher ds = new DirectorySearcher();
			ds.SearchRoot = new DirectoryEntry(Tools.GetLdapConfiguration());
			// Searches the configuration partition for every Exchange server object.
			ds.Filter = "(objectClass=msExchExchangeServer)";
		
			SearchResultCollection src = ds.FindAll();
			 
			if (src == null)
			{
				throw new Exception("Failed to find an Exchange Server");
			}

			foreach(SearchResult s in src )
			{
				DirectoryEntry de = s.GetDirectoryEntry();
				
				// Entries missing any of the three required attributes are skipped, not reported.
				if (de.Properties.Contains("cn") && de.Properties.Contains("legacyExchangeDN") && de.Properties.Contains("distinguishedName") ) 
				{
					Server svr = new Server();
					svr.ADPath = de.Path;
					svr.name = de.Properties["cn"].Value.ToString();
					svr.exchangeDN = de.Properties["legacyExchangeDN"].Value.ToString();
					svr.DN = de.Properties["distinguishedName"].Value.ToString();
					// serialNumber and versionNumber are optional, so each falls back to an empty
					// string.
					if(de.Properties.Contains("serialNumber"))
					{
						svr.SerialNumber = de.Properties["serialNumber"].Value.ToString();
					}
					else
					{
						svr.SerialNumber = String.Empty;
					}
					if(de.Properties.Contains("versionNumber"))
					{
						svr.VersionNumber= de.Properties["versionNumber"].Value.ToString();
					}
					else
					{
						svr.VersionNumber = String.Empty;
					}

					svers.Add(svr);
					
				}
			
			}
                return svers;
            }
            catch (Exception ex)
            {
                TraceWriter.Write(this, "GetServers Exception", ex);
                // Any directory failure is traced and turned into null, so callers must check for
                // null before enumerating.
                return null;
            }
		}

		private Server GetServer(string name)
		{
			// Search the Server by Name
			foreach( Server svr in this.GetServers() ?? new Servers() )  
			{

				// Exact, case-sensitive match against the server's cn.
				if (svr.name == name) 
				{ 
					return svr;	
				}
			}
			return null;	

		
		}
		/// <summary>
		/// Get the default Domain Name of SMTP of the Exchange organization
		/// </summary>
		public string DefaultSmtpDomain
		{
			get
			{
				if(defaultSmtpDomain == null)
				{
					DirectoryEntry ad = new DirectoryEntry(Tools.GetLdapConfiguration());
				DirectorySearcher dcs = new DirectorySearcher(ad, "(objectClass=msExchOrganizationContainer)", new string[]{"distinguishedName"});
				SearchResult top = dcs.FindOne();
				DirectoryEntry org = top.GetDirectoryEntry();

                // Filters on the recipient policy whose msExchPolicyOrder equals int.MaxValue.
                DirectorySearcher dcs2 = new DirectorySearcher(org, "(&(objectClass=msExchRecipientPolicy)(msExchPolicyOrder=2147483647))", new string[] { "gatewayProxy" });
					SearchResult top2 = dcs2.FindOne();
					foreach( string smtp in top2.Properties["gatewayProxy"] )
					{
						// Only the uppercase "SMTP:" prefix matches, so lowercase "smtp:" entries
						// are ignored. When several match, the last one wins.
						if(smtp.StartsWith("SMTP:"))
						{
                            Encoding enc = Encoding.Default;
                            // Takes the text after '@' in upper case, e.g. "SMTP:@corp.example"
                            // gives "CORP.EXAMPLE".
                            defaultSmtpDomain = smtp.Substring(smtp.IndexOf('@') + 1).ToUpper();

                            // Converts through the system ANSI code page one byte per char, so
                            // non-ASCII characters can change from the original text.
                            byte[] bytes = enc.GetBytes(defaultSmtpDomain);
                            char[] chars = new char[bytes.Length];
                            bytes.CopyTo(chars, 0);
                            StringBuilder sb = new StringBuilder();
                            sb.Append(chars);
                            defaultSmtpDomain = sb.ToString();

                           	
                         }
					}
				}
				return defaultSmtpDomain;
			}
		}

	}

}
