using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Configuration;
using exchangeNorneniaOwaNetMvc.ExchangeWebServices2k13;

namespace exchangeNorneniaOwaNetMvc.Models
{
	/// <summary>
	/// class Config
	/// folder config reader , consists all configurations.
	/// </summary>
	public sealed class Config {
		/// <summary>
		/// Built once on first use of the type; the constructor reads HttpContext.Current, so first
		/// access has to happen inside a request.
		/// </summary>
		public static readonly Config GetInstance = new Config();

		#region Configurations
		// ACCESS PROTOCOL (optional, default = http)
		private string _accessprotocol = "http";
		// SERVERNAME, name of the exchange-server
		private string _servername = string.Empty;
		// OWA square contents store location, [made mandatory]
		private string _owacachelocal = string.Empty;
		//FALLBACKLANGUAGE (optional, default = en)
		private string _fallbacklang = string.Empty;
		// PREFEREDBODY (optional, default = rtf)
		private BodyType _preferredBody = BodyType.RTF;
		// SHOWERRORS (optional, default = 1)
		private bool _showErrors = true;
		// INTERNALACCESSFILTER a list of internal ip-adresses
		private ArrayList _internalAccessFilter = new ArrayList();
		// INTERNALACCESSPROTOCOL (optional, default = http)
		private string _internalAccessProtocol = "http";
		// INTERNALACCESSALIAS (optional, default = SERVERNAME)
		private string _internalAccessAlias = string.Empty;
		// ALLOWINTERNALACCESS (optional, default = false)
		private bool _allowInternalAccess = false;
		// ALTERNATIVEURL
		private string _alternativeURL = "http://localhost";
		// PRIMARYWEBSERVICE - exchangeNorneniaOwaNet.exchangePAMWS.exchangeNORNENIAService
		private string _primaryWebService = string.Empty;
		// ALTERNATIVEWEBSERVICE 
		private string _alternativeWebService = string.Empty;
		// USESIMPLEDOWNLOAD (optional, default = False)
		private bool _newDownloadMethod = true;
		// EXCHANGEWS
		private string _exchangews = string.Empty;
		// EXCHANGESCRIPTVERSION : 15.0.516.30
		private string _exchangescriptversion = "15.0.516.30";
		// PUBLICFOLDERUSER = -1 All users
		private int _publicFolderUser = -1;
		// KEEPMSGINDRAFTTIME = 300 seconds
		private int _keepMsgInDraftTime = 300;
		// DELETEFOLDERSFROMCACHEOLDERTHAN in months (default = 6)
		private int _deleteFoldersFromCacheOlderThan = 6;
		// ExportLocation
		private string _exportLocation = string.Empty;
		// EWS Domain
		private string _ewsdomain;
		// EWS Username
		private string _ewsuser;
		// EWS Password
		private string _ewspwd;
		// EWS User UsePrincipalName
		private bool _usePrincipalName = false;
		// Use copy to open file folder 
		private bool _useCopyToOpen = false;
		// DISABLEATTACHMENTS
		private bool _attachmentsDisabled = false;

		#endregion

		/// <summary>
		/// Create config and read the configuration
		/// </summary>
		private Config()
		{
			// LoadConfiguration runs before the MIME table is built, so a failure reading mime.txt
			// leaves every setting already loaded; a failure here leaves _hshConType null or
			// partly filled.
			try
			{
				LoadConfiguration();

				_hshConType=new Hashtable();
				TraceWriter.Info(this, "Config", "Server path = " + HttpContext.Current.Server.MapPath("./mime.txt"));
				// Each mime.txt line is "EXTENSION content/type"; the part before the first space
				// is upper-cased as the key, e.g. "png image/png" maps "PNG" to "image/png". Lines
				// without a space are skipped.
				StreamReader sr = new StreamReader(HttpContext.Current.Server.MapPath("~/mime.txt"));
				string strLine;
				strLine=sr.ReadLine();
				while(strLine!=null)
				{
					strLine=strLine.Trim();
					int i;
					i=strLine.IndexOf(' ');
					if(i!=-1)
					{
						// Hashtable.Add throws on a duplicate extension, which ends the loop and
						// leaves the remaining lines unread.
						_hshConType.Add(strLine.Substring(0, i).Trim().ToUpper(), strLine.Substring(i+1).Trim());
					}
					strLine=sr.ReadLine();
				}
			}
			catch (Exception e)
			{
				TraceWriter.Error(this, "Config >> Failed to load configuration",e);
			}
		}
		
		/// <summary>
		/// Check whether the path exist if not create the directory.
		/// </summary>
		/// <param name="path"></param>
		private void CreateDirectory(string path)
		{
			try
			{
				if(!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
			}
			catch(Exception e)
			{
				TraceWriter.Error(this,"Config.CreateDirectory", string.Format("Creating directory: {0} failed.",path), e);
			}
		}


		#region Properties

		/// <summary>
		/// Fallback languge
		/// </summary>
		public string FallbackLanguage
		{
			get{return this._fallbacklang;}
		}

		/// <summary>
		/// Access Protocol
		/// </summary>
		public string Accessprotocol
		{
			get{return this._accessprotocol;}
		}

		/// <summary>
		/// Exchange server Name
		/// </summary>
		public string ServerName
		{
			get{return this._servername;}
		}

		/// <summary>
		/// OWA Cache location
		/// </summary>
		public string OWACacheLocal
		{
			get{
				
				return this._owacachelocal;}
		}

		/// <summary>
		/// Upload directory path
		/// <para>Path is the App_Data folder of the web application</para>
		/// </summary>
		public string UploadCacheLocal
		{
			get{return HttpContext.Current.Server.MapPath("~/App_Data/");}
		}
	
		/// <summary>
		/// NORNENIA Layout ENUM
		/// </summary>
		public Layouts Layout
		{
			get{return _layout;}
		}

		/// <summary>
		/// Preferred body RTF / TEXT / HTML
		/// </summary>
		public BodyType PreferredBody
		{
			get{return _preferredBody;}
		}

		/// <summary>
		/// Show Errors
		/// </summary>
		public bool ShowErrors
		{
			get{return _showErrors;}
		}

		/// <summary>
		/// Internal AccessProtocol
		/// </summary>
		public string InternalAccessProtocol
		{
			get{return _internalAccessProtocol;}
		}

		/// <summary>
		/// Internal AccessAlias
		/// </summary>
		public string InternalAccessAlias
		{
			get{return _internalAccessAlias;}
		}

		/// <summary>
		/// Internal access file
		/// </summary>
		public ArrayList InternalAccessFilter
		{
			get{return _internalAccessFilter;}
		}

		/// <summary>
		/// Boolen variable, to allow internal access or not
		/// </summary>
		public bool AllowInternalAccess
		{			
			get{return _allowInternalAccess;}
		}

		/// <summary>
		/// Primary webservice URI
		/// </summary>
		public string PrimaryWebService
		{
			get{return _primaryWebService;}
		}

		/// <summary>
		/// Alternative webservice URI
		/// </summary>
		public string AlternativeWebService
		{
			get{return _alternativeWebService;}
		}

		/// <summary>
		/// Using new download method or not
		/// </summary>
		public bool UseNewDownloadMethod
		{
			get{return _newDownloadMethod;}
		}

		/// <summary>
		/// Exchange active directory path
		/// GC://localhost/RootDSE
		/// </summary>
		public string ExchangeWS
		{
			get{ return _exchangews;}
		}
		
		/// <summary>
		/// OWAVirtDir
		/// </summary>
		public string OWAVirtDir
		{
			get{	return "owa";	}
		}
				
		/// <summary>
		/// Exchange script version
		/// </summary>
		public string ExchangeScriptVersion
		{
			get{return _exchangescriptversion;}
		}

		/// <summary>
		/// KeepMsgInDraftTime
		/// </summary>
		public int KeepMsgInDraftTime
		{
			get
			{
				// Values outside 1 to 3600 seconds, including an unparsable key left at its
				// default, are reset to 300 and the reset is stored.
				if(	_keepMsgInDraftTime < 1 || _keepMsgInDraftTime > 3600)
				{
					_keepMsgInDraftTime = 300;
				}
				return _keepMsgInDraftTime;
			}
		}

		/// <summary>
		/// Delete Folders From Cache Older Than 
		/// <para>unmodified months</para>
		/// </summary>
		public int DeleteFoldersOlderThan
		{
			get
			{
				// Only zero falls back to 6 months; negative values pass through unchanged.
				if(_deleteFoldersFromCacheOlderThan==0)
					return 6;
				else
					return _deleteFoldersFromCacheOlderThan;
			}
		}

		/// <summary>
		/// Exchange version read from ExchangeScriptVersion in the property
		/// <para>Customers can have different versions of script , to cope up with that difference we look at the build no.</para>
		/// <para>All User should have the same version</para>
		/// </summary>
		public ExchangeVersionType ExchangeSPVersion
		{
			get
			{
				if(string.IsNullOrEmpty(ExchangeScriptVersion))
				{
					return ExchangeVersionType.Exchange2013;
				}
				else
				{
					string strbuildNumber=ExchangeScriptVersion.Split('.')[2];
					switch (strbuildNumber)
					{
						case "516":
							return ExchangeVersionType.Exchange2013;
						case "620":
							return ExchangeVersionType.Exchange2013;
						case "712":
							return ExchangeVersionType.Exchange2013;
						case "775":
							return ExchangeVersionType.Exchange2013;
						case "847":
							return ExchangeVersionType.Exchange2013_SP1;
						case "913":
							return ExchangeVersionType.Exchange2013_SP1;
						case "995":
							return ExchangeVersionType.Exchange2013_SP1;
						case "1044":
							return ExchangeVersionType.Exchange2013_SP1;
						case "1076":
							return ExchangeVersionType.Exchange2013_SP1;
						case "1104":
							return ExchangeVersionType.Exchange2013_SP1;
						case "1130":
							return ExchangeVersionType.Exchange2013_SP1;
						case "1156"://Exchange 2013, CUMulative Update 19(Build number:15.0.1156.6)
							return ExchangeVersionType.Exchange2013_SP1;
                        case "1178":
                            return ExchangeVersionType.Exchange2013_SP1;
                        case "1210":
                            return ExchangeVersionType.Exchange2013_SP1;
                        default:
							return ExchangeVersionType.Exchange2013; // May be a later build number.
					}
				}
			}
		}

		/// <summary>
		/// IsAnySPInstalled : 15.0.xxx.xx
		/// </summary>
		public bool IsAnySPInstalled
		{
			get
			{
				if(!string.IsNullOrEmpty(ExchangeScriptVersion) && !ExchangeScriptVersion.StartsWith("15.0"))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// PublicFolderUser, if this is -1 then all users
		/// </summary>
		public int PublicFolderUser
		{
			get{return _publicFolderUser;}
		}

		/// <summary>
		/// Web Service Protocol
		/// </summary>
		public string WebServiceProtocol
		{
			get	
			{
				// Derived from the primary web service address; anything not starting with
				// "https:" is treated as plain http.
				if(this._primaryWebService.StartsWith("https:"))
				{
					return "https://";
				}
				else
				{
					return "http://";
				}
			}
		}
		
		/// <summary>
		/// Get, EWS Domain
		/// </summary>
		public string EWSDomain
		{
			get {return _ewsdomain;}
		}

		/// <summary>
		/// Get, EWS Username
		/// </summary>
		public string EWSUser
		{
			get {return _ewsuser;}
		}

		/// <summary>
		/// Get, EWS password
		/// </summary>
		public string EWSPassword
		{
			get {return _ewspwd;}
		}

		/// <summary>
		/// Get, usePrincipalName
		/// </summary>
		public bool UsePrincipalName
		{
			get {return _usePrincipalName;}
		}

		/// <summary>
		/// Use copy to open file folder
		/// </summary>
		public bool UseCopyToOpen
		{
			get { return _useCopyToOpen; }
		}

		/// <summary>
		/// Is attachment disabled
		/// </summary>
		public bool AttachmentsDisabled
		{
			get { return _attachmentsDisabled; }
		}

		/// <summary>
		/// Export file location
		/// If export file location is not given, then use OWACacheLocal/Export file location, create if not exit
		/// </summary>
		public string ExportLocation
		{
			get
			{
				// Creates the folder on every read; creation errors are logged, not thrown, and
				// the path is still returned.
				CreateDirectory(_exportLocation);
				return _exportLocation;
			}
		}

		#endregion
		#region Private Methods

		/// <summary>
		/// Loading all Configurations from web config to local variable 
		/// </summary>
		private void LoadConfiguration()
		{
			try
			{
				TraceWriter.Info(this, "LoadConfiguration", "Entered");
				if(System.Configuration.ConfigurationManager.AppSettings==null)
				{
					TraceWriter.Error(this, "LoadConfiguration", "The System.Configuration.ConfigurationManager.AppSettings is null.");
				}
				// ConfigReader returns null or empty for a missing key, so these four settings
				// replace their field defaults even when absent.
				_accessprotocol = ConfigReader.GetKey("ACCESSPROTOCOL");
				_servername = ConfigReader.GetKey("SERVERNAME");
				_fallbacklang = ConfigReader.GetKey("FALLBACKLANGUAGE");
				// CheckEndingBackSlash catches the null case itself and returns null, so a missing
				// OWACACHELOCAL stays null.
				_owacachelocal = CheckEndingBackSlash(ConfigReader.GetKey("OWACACHELOCAL"));
												
				string temp;
				// Preffered body
				temp = ConfigReader.GetKey("PREFERREDBODY");
				// Unknown values fall back to RTF; a missing key keeps the field default, which is
				// also RTF.
				if(temp!=null)
				{
					if( string.Compare(temp, "rtf", true)==0)
					{
						_preferredBody = BodyType.RTF;
					}
					else if( string.Compare(temp, "html", true)==0)
					{
						_preferredBody = BodyType.HTML;
					}
					else if(string.Compare(temp, "text", true)==0)
					{
						_preferredBody = BodyType.Text;
					}
					else
					{
						_preferredBody = BodyType.RTF;
					}
				}

				// Show Errors
				temp = ConfigReader.GetKey("SHOWERRORS");
				// Only the exact text "0" turns errors off; any other value leaves them on.
				if(temp!=null && temp=="0")
				{
					_showErrors = false;
				}

				// Internal Access Filter
				temp = null;
				try
				{
					temp = ConfigReader.GetKey("INTERNALACCESSFILTER");
					if(temp==null)
					{
						_internalAccessFilter = new ArrayList();
					}
					else
					{
						string[] strarr = temp.Split('|');
						for (int i=0; i<strarr.Length; i++)
						{
							_internalAccessFilter.Add(strarr[i]);
						}
					}
				}
				catch(Exception)
				{
					if(_internalAccessFilter==null)
					{
						_internalAccessFilter = new ArrayList();
					}
				}

				// Internal Access Protocol
				temp = ConfigReader.GetKey("INTERNALACCESSPROTOCOL");
				if(temp!=null)
				{
					_internalAccessProtocol = temp;
				}

				// Internal Access Alias
				temp = null;
				temp = ConfigReader.GetKey("INTERNALACCESSALIAS");
				if(temp!=null)
				{
					_internalAccessAlias = temp;
				}

				// Allow Internal Access
				temp = null;
				temp = ConfigReader.GetKey("ALLOWINTERNALACCESS");
				_allowInternalAccess = false;
				if(temp!=null)
				{
					if(temp == "1" || string.Compare(temp, "true", true)==0)
					{
						this._allowInternalAccess = true;
					}
				}

				// AlternativeURL
				temp = null;
				temp = ConfigReader.GetKey("ALTERNATIVEURL");
				_alternativeURL = "http://localhost";
				if(temp!=null)
				{
					_alternativeURL = temp;
				}

				// PrimaryWebService
				temp = null;
				temp = ConfigReader.GetKey("exchangeNorneniaOwaNet.exchangePAMWS.exchangeNORNENIAService");
				if(temp!=null)
				{
					_primaryWebService = temp;
				}
				// AlternativeWebService
				temp = null;
				temp = ConfigReader.GetKey("ALTERNATIVEWEBSERVICE");
				if(temp!=null)
				{
					_alternativeWebService = temp;
				}

				// UseNewDownloadMethod
				temp = null;
				temp = ConfigReader.GetKey("USESIMPLEDOWNLOAD");
				if(temp!=null)
				{
					// The key name reads inverted: setting USESIMPLEDOWNLOAD to "1" or "true"
					// turns the new download method off.
					if(temp == "1" || string.Compare(temp, "true", true)==0)
					{
						this._newDownloadMethod = false;
					}
				}

				// ExchangeWS
				temp = null;
				temp = ConfigReader.GetKey("EXCHANGEWS");
				if(temp!=null)
				{
					_exchangews = temp;
				}


				// exchangeScriptVersion
				temp = null;
				temp = ConfigReader.GetKey("EXCHANGESCRIPTVERSION");
				if(temp!=null)
				{
					_exchangescriptversion = temp;
				}

				// KeepMsgInDraftTime
				temp = null;
				temp = ConfigReader.GetKey("KEEPMSGINDRAFTTIME");
				try
				{
					if(temp!=null)
					{
						// Parse failures are swallowed and the field keeps its previous value.
						_keepMsgInDraftTime = Convert.ToInt32(temp);
					}
				}
				catch (Exception ){}
				
				// DELETEFOLDERSFROMCACHEOLDERTHAN
				temp = null;
				temp = ConfigReader.GetKey("DELETEFOLDERSFROMCACHEOLDERTHAN");
				try
				{
					if(temp!=null)
					{
						_deleteFoldersFromCacheOlderThan = Convert.ToInt32(temp);
					}
				}
				catch (Exception ){}

				// PUBLICFOLDERUSER
				temp = null;
				temp = ConfigReader.GetKey("PUBLICFOLDERUSER");
				try
				{
					if(temp!=null)
					{
						_publicFolderUser = Convert.ToInt32(temp);
					}
				}
				catch (Exception ){}


				// The EWS credentials are reset before reading so that empty keys leave them null
				// rather than empty strings.
				this._ewsdomain = null;
				this._ewsuser = null;
				this._ewspwd = null;
				this._usePrincipalName = false;

				temp = null;
				temp = ConfigReader.GetKey("EWSDOMAIN");
				if(temp!=null && temp.Length>0)
				{
					this._ewsdomain = temp;
				}

				temp = null;
				temp = ConfigReader.GetKey("EWSUSER");
				if(temp!=null && temp.Length>0)
				{
					this._ewsuser = temp;
				}

				temp = null;
				temp = ConfigReader.GetKey("EWSPASSWORD");
				if(temp!=null && temp.Length>0)
				{
					// The stored password is encrypted; it is decrypted once at load and held in
					// memory.
					this._ewspwd = Models.Util.RijndaelSimple.Decrypt(temp);
				}

				temp = null;
				temp = ConfigReader.GetKey("EWSUSEPRINCIPALNAME");
				if(temp!=null && temp.Length>0 && string.Compare(temp, "1", true)==0)
				{
					this._usePrincipalName = true;
				}

				temp = null;
				temp = ConfigReader.GetKey("USECOPYTOOPEN");
				if(temp!=null && temp.Length>0 && string.Compare(temp, "1", true)==0)
				{
					this._useCopyToOpen = true;
				}

				temp = null;
				temp = ConfigReader.GetKey("DISABLEATTACHMENTS");
				if (temp != null && temp.Length > 0 && string.Compare(temp, "1", true) == 0)
				{
					this._attachmentsDisabled = true;
				}

				//EXPORT
				temp = null;
				temp = ConfigReader.GetKey("Export");
				// Without an "Export" key, the export folder defaults to the Export subfolder of
				// OWACACHELOCAL, e.g. "D:\Cache\" gives "D:\Cache\Export\".
				if (temp != null && temp.Length > 0)
				{
					this._exportLocation = temp;
				}
				else if(!string.IsNullOrEmpty(_owacachelocal))
				{
					this._exportLocation = Path.Combine(this._owacachelocal,"Export");
				}

				if(!string.IsNullOrEmpty(this._exportLocation) && !this._exportLocation.EndsWith("\\"))
				{
					this._exportLocation = this._exportLocation + @"\";
				}
									
				TraceWriter.Info(this, "LoadConfiguration", "Exiting");
			}
			catch(Exception e)
			{
				TraceWriter.Error(this,"LoadConfiguration",e);
			}
		}
		#endregion
		#region Public Methods

		public static string CheckEndingSlash(string path)
		{
			try
			{
				// Trailing spaces, then forward slashes, then backslashes are trimmed before one
				// "/" is appended, e.g. "a/b\" gives "a/b/". A null path is logged and returned as
				// null.
				return path.TrimEnd() .TrimEnd(new char[]{'/'}) .TrimEnd(new char[]{'\\'}) +"/";
			}
			catch (Exception e)
			{
				TraceWriter.Error(typeof(Config),"CheckEndingSlash",e);
				return path;
			}
		}

		/// <summary>
		/// Check the ending backslash. 
		/// <para>If not add backslash,Trim for empty space</para>
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static string CheckEndingBackSlash(string path)
		{
			try
			{
				// Both slash kinds are trimmed together, then one backslash is appended, e.g.
				// "C:\x/" gives "C:\x\".
				return path.TrimEnd() .TrimEnd(new char[]{'\\', '/'}) +"\\";
			}
			catch (Exception e)
			{
				TraceWriter.Error(typeof(Config),"CheckEndingBackSlash",e);
				return path;
			}
		}

		/// <summary>
		/// Find the content type from mime.txt
		/// <para>Eg: PNG image/png </para>
		/// </summary>
		/// <param name="ext">File Extensions eg : PNG,JPEG,JPG</param>
		/// <returns></returns>
		public string FindContentType(string ext)
		{
			try
			{
				// An unknown extension returns null from the Hashtable, not "text/plain"; the
				// fallback applies only when an exception is thrown, such as a null extension or a
				// null table.
				return (string)_hshConType[ext.TrimStart('.').ToUpper()];
			}
			catch (Exception)
			{
				//Outlook offers to open or save csv files instead of displaying it in the browser
				return "text/plain";
			}
		}  
		#endregion
		private Layouts _layout;
		/// <summary>
		/// Supported Exchange versions
		/// </summary>
		private enum ExchangeVersion
		{
			Exchange2013=0
		}
		private Hashtable _hshConType;
	}
}
