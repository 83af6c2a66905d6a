/*
 * Loads the web application's settings once into a single shared Config instance, which is built
 * when the class is initialised. The private constructor first runs LoadConfiguration. That method
 * reads each key through ConfigReader.GetKey into a field and keeps the field's declared default
 * when the key comes back null. The constructor then reads mime.txt into a table that maps
 * upper-cased extensions to content types. The properties return those fields, and a few of them
 * clamp or derive their value when read. FindContentType looks up the table, and the two static
 * helpers normalise the trailing separator of a path.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Web;
using exchangeNorneniaOwaNet.ExchangeWebServices2k10;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Access to web.config
    /// </summary>
    public sealed class Config
    {
        #region public

        /// <summary>
        /// Returned by Layout, which ExchPropertyFactory reads to choose the Exchange property
        /// implementation.
        /// </summary>
        private Layouts _layout;
        private bool _allowInternalAccess = false;
        private string _accessprotocol = "http";
        private string _servername = string.Empty;
        private string _fallbacklang = string.Empty;
        private string _owacachelocal = string.Empty;
        /// <summary>
        /// Stays RTF when PREFERREDBODY is missing or holds an unrecognised word.
        /// </summary>
        private BodyType _preferredBody = exchangeNorneniaOwaNet.BodyType.RTF;
        /// <summary>
        /// Filled by the constructor from mime.txt and read only by FindContentType; keys are
        /// upper-cased extensions, values are content types.
        /// </summary>
        private Hashtable _hshConType = null;
        private bool _showErrors = true;
        /// <summary>
        /// Receives one entry per '|'-separated part of INTERNALACCESSFILTER; entries are appended
        /// to this list created at declaration.
        /// </summary>
        private ArrayList _internalAccessFilter = new ArrayList();
        private string _internalAccessProtocol = "http";
        private string _internalAccessAlias = string.Empty;
        private string _alternativeURL = "http://localhost";
        private string _primaryWebService = string.Empty;
        private string _alternativeWebService = string.Empty;
        /// <summary>
        /// Only a USESIMPLEDOWNLOAD value of "1" or "true" (any case) turns this to false.
        /// </summary>
        private bool _newDownloadMethod = true; // download messages by attachments
        private string _exchangews = string.Empty;
        /// <summary>
        /// Used when EXCHANGESCRIPTVERSION is not set. Its second dotted part, "0", makes
        /// ExchangeSPVersion return Exchange2010, and because it starts with "14.0",
        /// IsAnySPInstalled is false.
        /// </summary>
        private string _exchangescriptversion = @"14.0.639.21";
        private int _publicFolderUser = -1; // do not use public folders by default
        /// <summary>
        /// Replaced by 300 in the getter whenever the value is outside 1..3600, including when it
        /// was parsed from configuration.
        /// </summary>
        private int _keepMsgInDraftTime = 300;
        /// <summary>
        /// The getter replaces only zero with 6.
        /// </summary>
        private int _deleteFoldersFromCacheOlderThen = 6;
        /// <summary>
        /// The three EWS credential fields are reset to null in LoadConfiguration and set only when
        /// their key yields a non-empty value.
        /// </summary>
        private string _ewsdomain = null;
        private string _ewsuser = null;
        private string _ewspwd = null;
        private bool _usePrincipalName = false;
        private bool _useCopyToOpen = false;
        private bool _attachmentsDisabled = false;

        /// <summary>
        /// Global instance Config
        /// </summary>
        public static readonly Config GetInstance = new Config();

        /// <summary>
        /// Loading runs in two stages, settings first and the MIME table second, so a failure in
        /// the MIME stage leaves the already loaded settings in place.
        /// </summary>
        private Config()
        {
            const string functionName = "Config";
            try
            {
                // LoadConfiguration catches its own exceptions, so the MIME table is still read
                // even if a setting fails to load.
                LoadConfiguration();
                // The table is created before the file is touched, so a later failure leaves
                // FindContentType an empty table rather than a null field.
                _hshConType = new Hashtable();
                TraceWriter.Info(this, functionName, "Server path = " + HttpContext.Current.Server.MapPath("./mime.txt"));
                // MapPath goes through HttpContext.Current; without a current request this throws
                // and the outer catch leaves the table empty.
                StreamReader reader = new StreamReader(HttpContext.Current.Server.MapPath("./mime.txt"));
                string extType = reader.ReadLine();

                // ReadLine returns null at end of file, which ends the loop.
                while (extType != null)
                {
                    extType = extType.Trim();
                    // The first space splits extension from type: "pdf  application/pdf" gives key
                    // "PDF" and value "application/pdf". Lines with no space are skipped.
                    int pos = extType.IndexOf(' ');
                    if (pos == -1)
                    {
                    }
                    else
                    {
                        // Hashtable.Add throws on a repeated key; the outer catch then stops
                        // reading, so lines after a duplicate extension are not loaded.
                        _hshConType.Add(extType.Substring(0, pos).Trim().ToUpper(), extType.Substring(pos + 1).Trim());
                    }
                    extType = reader.ReadLine();
                }
            }
            catch (Exception exception)
            {
                // The instance is still created and published; only the parts loaded before the
                // failure are filled.
                TraceWriter.Error(this, functionName + " >> Failed to load configuration",
                    exception);
            }
        }

        #region props

        /// <summary>
        /// Property fallbacklanguage
        /// </summary>
        public string FallbackLanguage
        {
            get
            {
                return _fallbacklang;
            }
        }

        /// <summary>
        /// Property accessprotocol, default=http
        /// </summary>
        public string Accessprotocol
        {
            get
            {
                return _accessprotocol;
            }
        }

        /// <summary>
        /// Property servername
        /// </summary>
        public string ServerName
        {
            get
            {
                return _servername;
            }
        }

        /// <summary>
        /// Property owacachelocal
        /// </summary>
        public string OWACacheLocal
        {
            get
            {
                return _owacachelocal;
            }
        }

        /// <summary>
        /// Property Layout
        /// </summary>
        public Layouts Layout
        {
            get
            {
                return _layout;
            }
        }

        /// <summary>
        /// Property preferredbody, default=RTF
        /// </summary>
        public BodyType PreferredBody
        {
            get
            {
                return _preferredBody;
            }
        }

        /// <summary>
        /// Property showerrors, default=true
        /// </summary>
        public bool ShowErrors
        {
            get
            {
                return _showErrors;
            }
        }

        /// <summary>
        /// Property InternalAccessProtocol, default=http
        /// </summary>
        public string InternalAccessProtocol
        {
            get
            {
                return _internalAccessProtocol;
            }
        }
        
        /// <summary>
        /// Property InternalAccessAlias, default=""
        /// </summary>
        public string InternalAccessAlias
        {
            get
            {
                return _internalAccessAlias;
            }
        }

        /// <summary>
        /// Property InternalAccessFilter, default=""
        /// </summary>
        public ArrayList InternalAccessFilter
        {
            // Returns the shared list itself, so any change a caller makes is seen by every other
            // user of Config.GetInstance.
            get
            {
                return _internalAccessFilter;
            }
        }

        /// <summary>
        /// Property AllowInternalAccess, default=false
        /// </summary>
        public bool AllowInternalAccess
        {
            get
            {
                return _allowInternalAccess;
            }
        }

        /// <summary>
        /// Returns the name of the primary NORNENIA web service
        /// from the configuration file
        /// </summary>
        public string PrimaryWebService
        {
            get
            {
                return _primaryWebService;
            }
        }
        /// <summary>
        /// Returns the name of the secondary NORNENIA web service
        /// from the configuration file
        /// </summary>
        public string AlternativeWebService
        {
            get
            {
                return _alternativeWebService;
            }
        }

        /// <summary>
        /// Returns indicator whether to use but new messages download method
        /// from the configuration file
        /// </summary>
        public bool UseNewDownloadMethod
        {
            get
            {
                return _newDownloadMethod;
            }
        }

        /// <summary>
        /// Returns exchangews Exchange Web service URL
        /// </summary>
        public string ExchangeWS
        {
            get
            {
                return _exchangews;
            }
        }

        /// <summary>
        /// Returns OWA virtual directory name
        /// </summary>
        public string OWAVirtDir
        {
            get
            {
                // Fixed value; no configuration key affects it.
                return "owa";
            }
        }


        public string ExchangeScriptVersion
        {
            get
            {
                return _exchangescriptversion;
            }
        }

        public int KeepMsgInDraftTime
        {
            get
            {
                // Out-of-range values are written back before returning: a configured 0 or 5000
                // becomes 300 from then on.
                if (_keepMsgInDraftTime < 1 || _keepMsgInDraftTime > 3600)
                {
                    _keepMsgInDraftTime = 300;
                }
                return _keepMsgInDraftTime;
            }
        }
        public int DeleteFoldersOlderThen
        {
            get
            {
                // Only zero is replaced; any other value, including a negative one, is returned as
                // loaded.
                if (_deleteFoldersFromCacheOlderThen == 0)
                {
                    _deleteFoldersFromCacheOlderThen = 6;
                }
                return _deleteFoldersFromCacheOlderThen;
            }
        }

        /// <summary>
        /// Returns the Exchange version to be used when calling the Exchange Web service
        /// </summary>
        public ExchangeVersionType ExchangeSPVersion
        {
            get
            {
                // A null or empty version string maps straight to Exchange2010.
                if (!string.IsNullOrEmpty(ExchangeScriptVersion))
                {
                    string[] verArr = ExchangeScriptVersion.Split('.');

                    switch (verArr[1])
                    {
                        case "0":
                            {
                                return ExchangeVersionType.Exchange2010;
                            }
                        case "1":
                            {
                                return ExchangeVersionType.Exchange2010_SP1;
                            }
                        case "2":
                            {
                                return ExchangeVersionType.Exchange2010_SP2;
                            }
                        case "3":
                            {
                                return ExchangeVersionType.Exchange2010_SP2;
                            }
                    }

                    return ExchangeVersionType.Exchange2010;
                }
                else
                {
                    return ExchangeVersionType.Exchange2010;
                }
            }
        }

        public bool IsAnySPInstalled
        {
            get
            {
                return ((!string.IsNullOrEmpty(ExchangeScriptVersion)) &&
                    (! ExchangeScriptVersion.StartsWith("14.0")));
            }
        }
        
        public int PublicFolderUser
        {
            get
            {
                return _publicFolderUser;
            }
        }

        public string WebServiceProtocol
        {
            get
            {
                if (_primaryWebService.StartsWith("https:"))
                    return "https://";
                else
                    return "http://";
            }
        }

        /// <summary>
        /// EWSDomain, EWSUser and EWSPassword are null unless their keys were found with non-empty
        /// values.
        /// </summary>
        public string EWSDomain
        {
            get
            {
                return _ewsdomain;
            }
        }

        public string EWSUser
        {
            get
            {
                return _ewsuser;
            }
        }

        public string EWSPassword
        {
            get
            {
                return _ewspwd;
            }
        }

        /// <summary>
        /// UsePrincipalName, UseCopyToOpen and AttachmentsDisabled become true only for the exact
        /// value "1"; "true" leaves them false.
        /// </summary>
        public bool UsePrincipalName
        {
            get
            {
                return _usePrincipalName;
            }
        }

        public bool UseCopyToOpen
        {
            get
            {
                return _useCopyToOpen;
            }
        }

        public bool AttachmentsDisabled
        {
            get { return _attachmentsDisabled; }
        }

        #endregion

        #region function

        /// <summary>
        /// Loads the configuration information
        /// </summary>
        private void LoadConfiguration()
        {
            const string functionName = "LoadConfiguration";
            try
            {
                TraceWriter.Info(this, functionName, "Entered");

                // This is only logged; reading goes on, because ConfigReader has further sources
                // and returns null instead of throwing.
                if (ConfigurationManager.AppSettings == null)
                {
                    TraceWriter.Error(this, functionName, "The System.Configuration.ConfigurationManager.AppSettings is null.");
                }

                string[] mails;

                /* protocol to access the nornenia radi*/
                _accessprotocol = ConfigReader.GetKey("ACCESSPROTOCOL");

                /* the name o the radi*/
                _servername = ConfigReader.GetKey("SERVERNAME");

                /* the fallbacklanguage*/
                _fallbacklang = ConfigReader.GetKey("FALLBACKLANGUAGE");

                /* the owacachelocal*/
                _owacachelocal = CheckEndingBackSlash(ConfigReader.GetKey("OWACACHELOCAL"));

                /* the preferredbody*/
                string preferredBody = ConfigReader.GetKey("PREFERREDBODY");
                // A null result means the key is missing everywhere, and the declared RTF default
                // is kept. Matching is case-insensitive, so "Html" selects HTML.
                if (preferredBody != null)
                {
                    if (string.Compare(preferredBody, "rtf", true) == 0)
                    {
                        _preferredBody = BodyType.RTF;
                    }
                    else if (string.Compare(preferredBody, "html", true) == 0)
                    {
                        _preferredBody = BodyType.HTML;
                    }
                    else if (string.Compare(preferredBody, "text", true) == 0)
                    {
                        _preferredBody = BodyType.Text;
                    }
                    else
                    {
                        _preferredBody = BodyType.RTF;
                    }
                }

                /* showerrors*/
                string showerrors = ConfigReader.GetKey("SHOWERRORS");
                if (showerrors != null)
                {
                    // Only the exact string "0" hides errors; "false" or "no" leave ShowErrors
                    // true.
                    if (showerrors == "0")
                    {
                        _showErrors = false;
                    }
                }

                /* InternalAccessFilter*/
                try
                {
                    // This has its own try so a failure while splitting does not skip the keys
                    // read after it. For example, "a@x|b@y" adds two entries.
                    string internalAccessFilter = ConfigReader.GetKey("INTERNALACCESSFILTER");
                    if (internalAccessFilter == null)
                    {
                        _internalAccessFilter = new ArrayList();
                    }
                    else
                    {
                        mails = internalAccessFilter.Split('|');
                        for (int i = 0; i < mails.Length; i++)
                        {
                            _internalAccessFilter.Add(mails[i]);
                        }
                    }
                }
                catch (Exception)
                {
                    // Guarantees InternalAccessFilter never returns null, even after a failure.
                    if (_internalAccessFilter == null)
                    {
                        _internalAccessFilter = new ArrayList();
                    }
                }

                /* InternalAccessProtocol*/
                string internalAccessProtocol = ConfigReader.GetKey("INTERNALACCESSPROTOCOL");
                if (internalAccessProtocol != null)
                {
                    _internalAccessProtocol = internalAccessProtocol;
                }

                /* InternalAccessAlias*/
                internalAccessProtocol = null;
                // From here on the local variable is reused for each key, and each block keeps the
                // field's value when the key reads as null.
                internalAccessProtocol = ConfigReader.GetKey("INTERNALACCESSALIAS");
                if (internalAccessProtocol != null)
                {
                    _internalAccessAlias = internalAccessProtocol;
                }

                /* AllowInternalAccess*/
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("ALLOWINTERNALACCESS");
                // Reset first, so access is granted only when the value is "1" or "true" in any
                // case.
                _allowInternalAccess = false;
                if (internalAccessProtocol != null)
                {
                    if (internalAccessProtocol == "1" ||
                        string.Compare(internalAccessProtocol, "true", true) == 0)
                    {
                        _allowInternalAccess = true;
                    }
                }

                /* AlternativeURL*/
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("ALTERNATIVEURL");
                // The default is set again before the read, so a null result always gives the
                // default URL.
                _alternativeURL = "http://localhost";
                if (internalAccessProtocol != null)
                {
                    _alternativeURL = internalAccessProtocol;
                }

                /* PrimaryWebService*/
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("exchangeNorneniaOwaNet.exchangePAMWS.exchangeNORNENIAService");
                if (internalAccessProtocol != null)
                {
                    _primaryWebService = internalAccessProtocol;
                }

                /* AlternativeWebService*/
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("ALTERNATIVEWEBSERVICE");
                if (internalAccessProtocol != null)
                {
                    _alternativeWebService = internalAccessProtocol;
                }

                /* UseNewDownloadMethod*/
                internalAccessProtocol = null;
                // The sense is inverted: a true USESIMPLEDOWNLOAD turns the attachment-based
                // download method off.
                internalAccessProtocol = ConfigReader.GetKey("USESIMPLEDOWNLOAD");
                if (internalAccessProtocol != null)
                {
                    if (internalAccessProtocol == "1" ||
                        string.Compare(internalAccessProtocol, "true", true) == 0)
                    {
                        _newDownloadMethod = false; // SimpleDownload (download entire EML)
                    }
                }

                /* ExchangeWS*/
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("EXCHANGEWS");
                if (internalAccessProtocol != null)
                {
                    _exchangews = internalAccessProtocol;
                }

                /* ExchangeScriptVersion*/
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("EXCHANGESCRIPTVERSION");
                if (internalAccessProtocol != null)
                {
                    _exchangescriptversion = internalAccessProtocol;
                }

                /* KeepMsgInDraftTime */
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("KEEPMSGINDRAFTTIME");
                // A value Convert.ToInt32 cannot parse is ignored and the default stays; the range
                // is enforced later by the KeepMsgInDraftTime getter.
                try
                {
                    if (internalAccessProtocol != null)
                    {
                        _keepMsgInDraftTime = Convert.ToInt32(internalAccessProtocol);
                    }
                }
                catch (Exception)
                {
                }

                /* DeleteFoldersFromCacheOlderThen */
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("DELETEFOLDERSFROMCACHEOLDERTHAN");
                try
                {
                    if (internalAccessProtocol != null)
                    {
                        // A non-numeric value keeps 6; a parsed 0 is later turned back into 6 by
                        // DeleteFoldersOlderThen.
                        _deleteFoldersFromCacheOlderThen = Convert.ToInt32(internalAccessProtocol);
                    }
                }
                catch (Exception)
                {
                }

                /* PublicFolderUser */
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("PUBLICFOLDERUSER");
                try
                {
                    if (internalAccessProtocol != null)
                    {
                        // PublicFolderUser keeps -1 unless the key holds a parseable integer.
                        _publicFolderUser = Convert.ToInt32(internalAccessProtocol);
                    }
                }
                catch (Exception)
                {
                }

                /* EWSDOMAIN */
                _ewsdomain = null;
                // Resetting these fields makes their values depend only on the current
                // configuration read.
                _ewsuser = null;
                _ewspwd = null;
                _usePrincipalName = false;
                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("EWSDOMAIN");
                if ((internalAccessProtocol != null) && (internalAccessProtocol.Length > 0))
                {
                    _ewsdomain = internalAccessProtocol;
                }

                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("EWSUSER");
                if ((internalAccessProtocol != null) && (internalAccessProtocol.Length > 0))
                {
                    _ewsuser = internalAccessProtocol;
                }

                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("EWSPASSWORD");
                if ((internalAccessProtocol != null) && (internalAccessProtocol.Length > 0))
                {
                    // The stored password is passed through Cryptography.Crypter.decrypt, and
                    // EWSPassword returns the result.
                    _ewspwd = Cryptography.Crypter.decrypt(internalAccessProtocol);
                }

                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("EWSUSEPRINCIPALNAME");
                if ((internalAccessProtocol != null) && (internalAccessProtocol.Length > 0))
                {
                    // A compare with "1" ignoring case is simply an equality test, so only "1"
                    // enables the flag.
                    if (string.Compare(internalAccessProtocol, "1", true) == 0)
                    {
                        _usePrincipalName = true;
                    }
                }

                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("USECOPYTOOPEN");
                if ((internalAccessProtocol != null) && (internalAccessProtocol.Length > 0))
                {
                    if (string.Compare(internalAccessProtocol, "1", true) == 0)
                    {
                        _useCopyToOpen = true;
                    }
                }

                internalAccessProtocol = null;
                internalAccessProtocol = ConfigReader.GetKey("DISABLEATTACHMENTS");
                if ((internalAccessProtocol != null) && (internalAccessProtocol.Length > 0))
                {
                    if (string.Compare(internalAccessProtocol, "1", true) == 0)
                    {
                        _attachmentsDisabled = true;
                    }
                }

                TraceWriter.Info(this, functionName, "Exiting");
            }
            catch (Exception exc)
            {
                // Fields read before the failing step keep their loaded values, and all later
                // fields keep their defaults.
                TraceWriter.Error(this, functionName, exc);
            }
        }

        /// <summary>
        /// Checks if there's an ending slash at the given path
        /// </summary>
        /// <param name="path">the path to check</param>
        /// <returns>the new path</returns>
        public static string CheckEndingSlash(string path)
        {
            try
            {
                // Trims whitespace, then any trailing '/', then any trailing '\\', and appends one
                // '/'. For example, "C:\\cache\\ " becomes "C:\\cache/". A null path throws inside
                // the try, is logged, and is returned unchanged.
                path = path.TrimEnd();
                path = path.TrimEnd(new char[] { '/' });
                path = path.TrimEnd(new char[] { '\\' });
                return path + '/';
            }
            catch (Exception exception)
            {
                TraceWriter.Error(typeof(Config), "CheckEndingSlash", exception);
                return path;
            }
        }

        /// <summary>
        /// Checks if there's an ending back slash at the given path
        /// </summary>
        /// <param name="path">the path to check</param>
        /// <returns>the new path</returns>
        public static string CheckEndingBackSlash(string path)
        {
            try
            {
                // Unlike CheckEndingSlash, this strips both separator kinds in one pass before
                // adding a single '\\'. For example, "D:\\owa/\\ " becomes "D:\\owa\\". It is used
                // on OWACACHELOCAL at load time.
                char[] chars = { '\\', '/' };
                string temp = path.TrimEnd();
                temp = temp.TrimEnd(chars);
                temp += "\\";
                return temp;
            }
            catch (Exception exception)
            {
                TraceWriter.Error(typeof(Config), "CheckEndingBackSlash", exception);
                return path;
            }
        }

        /// <summary>
        /// finds the mime-type of the given extension
        /// </summary>
        /// <param name="ext">the extension to find the mime-type</param>
        /// <returns>the mime-type of the extension</returns>
        public string FindContentType(string ext)
        {
            try
            {
                // The extension is upper-cased to match the keys built from mime.txt. An unknown
                // extension gives null from the Hashtable indexer; "text/plain" is returned only
                // when the lookup throws, as it does for a null ext.
                return (string)_hshConType[ext.ToUpper()];
            }
            catch (Exception)
            {
                return "text/plain";
            }
        }

        #endregion
        #endregion
    }
}
