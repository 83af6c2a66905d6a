/*
 * Holds the settings of one Exchange server entry as a serializable bag of fields. Several fields
 * have two properties: Included, Deleted and HardQuotaLimit each have an upper-case twin, and
 * INCLUDED and DELETED read and write their flag as 0 or 1. For Office 365 entries, the login and
 * password are decoded from ADPATH and the client id and secret from LDAPPath when first read, and
 * each is then cached in its own field. EwsExchangeVersionType turns the stored schema string into
 * an ExchangeVersionType that is never above Exchange2013_SP1. CopyObject builds a new instance
 * from the public properties, while CopyValues overwrites only some fields of an existing
 * instance.
 */
using System;

using Microsoft.Win32;

using Cryptography;

namespace SharedClasses.Common
{
	[Serializable]
	public class ExpServerInfo
	{
		private int _exchangeVersion;
		private bool _included;
		private bool _deleted;
		private int _hardQuotaLimit;
		private bool _useEws;
		
		private bool _expr_server_exclusive_connect;
		private bool _expr_ssl;
			
		/// <summary>
		/// -1 means no server id has been assigned yet; the constructor sets the same value again.
		/// </summary>
		private int _id = -1;
		private string _name = string.Empty;
		private string _ldappath = string.Empty;
		private string _serverDN = string.Empty;
		private string _adPath = string.Empty;
		private DateTime _modificationDate = DateTime.MinValue;
		private string _ewsUrl = string.Empty;
		private string _ewsAdmin = string.Empty;
		private string _ewsAdminPassword = string.Empty;
		private string _ewsSupportedSchema = string.Empty;
		private string _domain = string.Empty;
		private string _expr_server = string.Empty;
		private string _authPackage = string.Empty;
		private string _username = string.Empty;
		private string _password = string.Empty;
		private string _clientId = string.Empty;
		private string _clientSecret = string.Empty;
		
		public ExpServerInfo()
		{
			_id = -1;
			_included = false;
			_deleted = false;
		}

		public string ServerName
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public string LDAPPath
		{
			get
			{
				return _ldappath;
			}
			set
			{
				_ldappath = value;
			}
		}

		public int ExchangeVersion
		{
			get
			{
				return _exchangeVersion;
			}
			set
			{
				_exchangeVersion = value;
			}
		}

		public bool Included
		{
			get
			{
				return _included;
			}
			set
			{
				_included = value;
			}
		}
		public bool Deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}
	
		public int SERVERID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		/// <summary>
		/// Exchange server's hard quota limit in KB
		/// 0 for unknown hard limit
		/// </summary>
		public int HardQuotaLimit
		{
			get{ return _hardQuotaLimit;}
			set{_hardQuotaLimit = value;}
		}

		public string ServerDN
		{
			get
			{
				return _serverDN;
			}
			set
			{
				_serverDN=value;
			}
		}

		public string ADPATH
		{
			get
			{
				return _adPath;
			}
			set
			{
				_adPath = value;
			}
		}

		public DateTime MODIFICATIONDATE
		{
			get
			{
				return _modificationDate;
			}
		}
		/// <summary>
		/// This is the only way to change the modification date, which otherwise stays
		/// DateTime.MinValue.
		/// </summary>
		public void SetMODIFICATIONDATE(DateTime val)
		{
			_modificationDate = val;
		}
		
		/// <summary>
		/// Integer view of _included: a read gives 1 or 0, and on write only the exact value 1 sets
		/// the flag, so 0, 2 or -1 all clear it.
		/// </summary>
		public int INCLUDED
		{
			get
			{
				return (_included == false) ? 0 : 1;
			}
			set
			{
				_included = (value == 1) ? true : false;
			}
		}

		/// <summary>
		/// Same 0/1 mapping as INCLUDED, over _deleted; any value other than 1 clears the flag.
		/// </summary>
		public int DELETED
		{
			get
			{
				return (_deleted == false) ? 0 : 1;
			}
			set
			{
				_deleted = (value == 1) ? true: false;
			}
		}

		public int HARDQUOTALIMIT
		{
			get
			{
				return _hardQuotaLimit;
			}
			set
			{
				_hardQuotaLimit = value;
			}
		}
		

		public bool ExprServerExclusiveConnect
		{
			get
			{
				return _expr_server_exclusive_connect;
			}
			set
			{
				_expr_server_exclusive_connect= value;
			}
		}

		public string ExprServer
		{
			get
			{
				return _expr_server;
			}
			set
			{
				_expr_server = value;
			}
		}

		public bool ExprSSL
		{
			get
			{
				return _expr_ssl;
			}
			set
			{
				_expr_ssl=value;
			}
		}

		public string AuthPackage
		{
			get
			{
				return _authPackage;
			}
			set
			{
				_authPackage=value;
			}
		}

		

		public bool UseEws
		{
			get
			{
				return _useEws;
			}
			set
			{
				_useEws = value;
			}
		}

		public string EwsUrl
		{
			get
			{
				return _ewsUrl;
			}
			set
			{
				_ewsUrl = value;
			}
		}

		public string EwsAdmin
		{
			get
			{
				return _ewsAdmin;
			}
			set
			{
				_ewsAdmin = value;
			}
		}

		public string EwsAdminPassword
		{
			get
			{
				return _ewsAdminPassword;
			}
			set
			{
				_ewsAdminPassword = value;
			}
		}

		public string EwsSupportedSchema
		{
			get
			{
				return _ewsSupportedSchema;
			}
			set
			{
				_ewsSupportedSchema = value;
			}
		}

		public ExchangeVersionType EwsExchangeVersionType
		{
			get
			{
				ExchangeVersionType e;
				// Enum.TryParse succeeds only on a matching enum name or number; otherwise the
				// trimmed prefix decides, e.g. " Exchange2010" gives Exchange2010_SP2, while an
				// empty or other string gives Exchange2013_SP1.
				if(!Enum.TryParse(_ewsSupportedSchema, out e))
				{
					if(_ewsSupportedSchema.Trim().StartsWith("Exchange2010"))
						e = ExchangeVersionType.Exchange2010_SP2;
					else
						e = ExchangeVersionType.Exchange2013_SP1;
				}

				// anything higher than EXCH_2013_SP1 can only be set via autodiscover registry key in consulting settings if supported by the EWS version, so reset to EXCH_2013_SP1
				if ((int) e > (int) ExchangeVersionType.Exchange2013_SP1)
					e = ExchangeVersionType.Exchange2013_SP1;

				return e;
			}
		}

		public string Domain
		{
			get
			{
				return _domain;
			}
			set
			{
				_domain = value;
			}
		}

        public bool IsO365
        {
            get{ return ExchangeVersion == 1001; }
        }

		public string UserNameO365
		{
			get
			{
				// The decoded login is cached; because the test is against string.Empty, a login
				// that decodes to an empty string is decoded again on every read.
				if( _username == string.Empty )
				{
					// Parse encoded office365 ads path and return login
					string decoded = EncodeUtils.DecodeXORO365(ADPATH);
					// The decoded text is the login followed by the "[password=]" marker; without
					// the marker IndexOf returns -1 and Substring throws
					// ArgumentOutOfRangeException.
					int passwordIndex = decoded.IndexOf("[password=]");
					_username = decoded.Substring(0, passwordIndex);
				}

				return _username;
			}
		}

		public string PasswordO365
		{
			get
			{
				if( _password == string.Empty )
				{
					// Parse encoded office365 ads path
					string decoded = EncodeUtils.DecodeXORO365(ADPATH);
					int passwordIndex = decoded.IndexOf("[password=]");
					// 11 is the length of "[password=]", so the password is all text after the
					// marker, e.g. "user[password=]pw" gives index 4 and Substring(15, 2) = "pw".
					_password = decoded.Substring(passwordIndex + 11, decoded.Length - passwordIndex - 11);
				}

				return _password;
			}
		}

		public string ClientId
		{
			get
			{
				if(string.IsNullOrEmpty(_clientId))
				{
					// Parse encoded office365 ldap path
					string decoded = EncodeUtils.DecodeXORO365(LDAPPath);
					// The decoded LDAPPath holds the client id before the first '|' and the secret
					// after it; text with no '|' gives a single part, so ClientId gets all of it.
					var parts = decoded.Split('|');
					_clientId = parts[0];
				}
				return _clientId;
			}
		}

		public string ClientSecret
		{
			get
			{
				if(string.IsNullOrEmpty(_clientSecret))
				{
					// Parse encoded office365 ldap path
					string decoded = EncodeUtils.DecodeXORO365(LDAPPath);
					var parts = decoded.Split('|');
					// With no '|' in the decoded text, parts has one element and parts[1] throws
					// IndexOutOfRangeException.
					_clientSecret = parts[1];
				}
				return _clientSecret;
			}
		}

		/// <summary>
		/// The cached O365 credentials and the client fields are not copied, so
		/// the copy decodes them again on first use.
		/// </summary>
		public ExpServerInfo CopyObject()
		{
			ExpServerInfo copy = new ExpServerInfo();
			// INCLUDED and DELETED are copied through their integer form, which keeps the flags
			// exactly because the getters only return 0 or 1.
			copy.ADPATH = this.ADPATH;
			copy.DELETED = this.DELETED;
			copy.ExchangeVersion = this.ExchangeVersion;
			copy.HARDQUOTALIMIT = this.HARDQUOTALIMIT;
			copy.INCLUDED = this.INCLUDED;
			copy.SetMODIFICATIONDATE(this.MODIFICATIONDATE);
			copy.ServerDN = this.ServerDN;
			copy.SERVERID = this.SERVERID;
			copy.ServerName = this.ServerName;
			copy.LDAPPath = this.LDAPPath;

			copy.ExprServerExclusiveConnect = this.ExprServerExclusiveConnect;
			copy.ExprServer = this.ExprServer;
			copy.ExprSSL = this.ExprSSL;
			copy.AuthPackage = this.AuthPackage;
			copy.UseEws = this.UseEws;
			copy.EwsUrl = this.EwsUrl;
			copy.EwsAdmin = this.EwsAdmin;
			copy.EwsAdminPassword = this.EwsAdminPassword;
			copy.EwsSupportedSchema = this.EwsSupportedSchema;
			copy.Domain = this.Domain;
			return copy;
		}

		/// <summary>
		/// Overwrites only the server DN, quota, version, name, the three Expr fields and the auth
		/// package from tempInfo; the id, paths, flags, EWS settings, domain and cached credentials
		/// keep their current values.
		/// </summary>
		public void CopyValues(ExpServerInfo tempInfo)
		{
			_serverDN = tempInfo.ServerDN;
			_hardQuotaLimit = tempInfo.HardQuotaLimit;
			_exchangeVersion = tempInfo.ExchangeVersion;
			_name = tempInfo.ServerName;
			_expr_server_exclusive_connect = tempInfo._expr_server_exclusive_connect;
			_expr_server = tempInfo._expr_server;
			_expr_ssl = tempInfo._expr_ssl;
			_authPackage = tempInfo._authPackage;
		}
	}
}
