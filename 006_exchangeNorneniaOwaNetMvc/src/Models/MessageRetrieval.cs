/*
 * Downloads archived mail items from archive servers into local files and prepares the local
 * folders they go into. Servers come from LocationHandling.Locations filtered by location ID; QA
 * servers are tried before primary ones, and a server that succeeds is stored in the session under
 * LASTVALIDRETRIEVESERVER so later downloads try it first. Two transports exist: a single
 * WebClient call whose file must start with a fixed two-byte header, and a two-request exchange
 * that fetches a key and cookies before streaming the file. Most failures are logged, kept in
 * LastError and returned as false, null or an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;


using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;
using exchangeNorneniaOwaNetMvc.ExchangeWebServices2k13;
using System.Linq;


using exchangeNorneniaOwaNetMvc.Models.Util;
using Cryptography;
namespace exchangeNorneniaOwaNetMvc.Models
{
    public class MessageRetrieval
    {
        /// <summary>
        /// Sent with each download: inside the query as APPGUID and, in the two-request method,
        /// encoded into the REQUESTSESSION header.
        /// </summary>
        private const string _appGUID = "YOUR-APP-GUID";
        protected Config _config = null;
        /// <summary>
        /// Scheme used by the older download method; set from the configured primary web service
        /// URL in the constructor.
        /// </summary>
        protected string _protocol = "http://";
        protected string _userID = string.Empty;
        /// <summary>
        /// Only written on failure and never cleared, so after a success it may still describe an
        /// earlier failed attempt, such as a server tried before the one that worked.
        /// </summary>
        protected string _lastError = string.Empty;

        public string LastError
        {
            get 
            { 
                return _lastError; 
            }
        }

        /// <summary>
        /// Reads the shared Config instance once; a failure here is logged and rethrown, so no
        /// instance exists without a config.
        /// </summary>
        public MessageRetrieval(string userID)
        {
            try
            {
                _userID = userID;
                _config = Config.GetInstance;

                if (_config.PrimaryWebService.StartsWith("https:"))
                {
                    _protocol = "https://";
                }
                else
                {
                    _protocol = "http://";
                }
            }
            catch (Exception except)
            {
                TraceWriter.Error(this, "MessageRetrieval", except);
                throw except;
            }
        }

        /// <summary>
        /// Fetches one document with the older or newer transport, as configured, trying servers in
        /// this order: the session's remembered server if it belongs to locationID, then that
        /// location's QA servers, then its primary servers, each in list order. Returns true on the
        /// first success and false when every server fails or an exception escapes.
        /// </summary>
        public bool GetFileFromArchive(string docguid, int locationID, string savePath)
        {
            try
            {
                TraceWriter.Info(this, "GetFileFromArchive", "Downloading document: " + docguid + " from location: " + locationID);

                List<LocationServerInfo> lstServers = LocationHandling.Locations;
                string lastUsedServer = null;
                HttpContext context = HttpContext.Current;
                // Without a session nothing is remembered, so every call searches the full server
                // list.
                if (context.Session != null)
                {
                    lastUsedServer = (string)context.Session["LASTVALIDRETRIEVESERVER"];
                }

                /*
                 * HACK-INFO: concerning "last valid retrieve server" for restore-operation     
                 */

                //field is null when fetching from session for the first time in a session or when the user session has time out
                if (!string.IsNullOrEmpty(lastUsedServer))
                {
                    bool lastServerValid = false;
                    foreach (LocationServerInfo info in lstServers)
                    {
                        // The remembered name is compared ignoring case, and it must also belong
                        // to the requested location; a server valid for location 2 is not reused
                        // for location 1.
                        if (String.Compare(info.ServerName, lastUsedServer, true) == 0 && info.LocationID == locationID)
                        {
                            lastServerValid = true;
                            break;
                        }
                    }

                    //so, last used server, if valid and has accessibility to the file with in the out of given paramter, then return with boolean value true;
                    if (lastServerValid && GetFileFromArchiveServer(lastUsedServer, docguid, savePath))
                    {
                        return true;
                    }
                }

                // attPriQAServers collects QA servers and attArchServers primary ones; a server of
                // any other type is never tried.
                ArrayList attPriQAServers = new ArrayList();
                ArrayList attArchServers = new ArrayList();


                /*HACK-INFO: from the list of available servers
                 * this is where it is fetching the server list for the given location and    
                 *   that is where it is sorted out by put them in the server type list (i.e. if it won't get from QA server, 
                 *          then try with Pri server available)     */

                foreach (LocationServerInfo info in lstServers)
                {
                    if (info.LocationID == locationID)
                    {
                        if (info.ServerType == (int)LocationServerInfo.enumServerType.Priemary)
                        {
                            attArchServers.Add(info);
                        }
                        if (info.ServerType == (int)LocationServerInfo.enumServerType.QA)
                        {
                            attPriQAServers.Add(info);
                        }
                    }
                }

                /*
                 * HACK-INFO: First QA archive server gets verified with downloadable content
                 */

                foreach (LocationServerInfo info in attPriQAServers)
                {
                    // A success stores this server in the session, so the next call tries it
                    // first; a failed attempt leaves the remembered name as it was.
                    lastUsedServer = info.ServerName;
                    if (GetFileFromArchiveServer(lastUsedServer, docguid, savePath))
                    {
                        if (context.Session != null)
                        {
                            context.Session["LASTVALIDRETRIEVESERVER"] = lastUsedServer;
                        }

                        return true;
                    }
                }

                /*
                 * HACK-INFO: Then to priemary archive server for conent download verification
                 */
                foreach (LocationServerInfo info in attArchServers)
                {
                    lastUsedServer = info.ServerName;
                    if (GetFileFromArchiveServer(lastUsedServer, docguid, savePath))
                    {
                        if (context.Session != null)
                        {
                            context.Session["LASTVALIDRETRIEVESERVER"] = lastUsedServer;
                        }

                        return true;
                    }
                }

                return false;
            }
            catch (Exception except)
            {
                TraceWriter.Error(this, "GetFileFromArchive", except);
                TraceWriter.Error(this, "GetFileFromArchive", "DOCID: " + docguid + " SavePath: " + savePath);
                // LastError gets the full exception text, prefixed with an HTML line break for
                // display.
                _lastError = "Failed to download file from the archive server<BR>" + except.ToString();
                return false;
            }
        }

        /// <summary>
        /// Tries the given retrieve servers, then the archive servers, with the newer transport,
        /// and returns savePath on the first success or an empty string when all fail. It reads and
        /// writes no session state; list items must be LocationServerInfo, or the foreach cast
        /// throws to the caller.
        /// </summary>
        public string DownloadArchivedMailS(string docguid, ArrayList retrieveServers, ArrayList archiveServers, int version, string savePath, string itemFormat)
        {
            
            foreach (LocationServerInfo LSinfo in retrieveServers)
            {
                string lastUsedServer = LSinfo.ServerName;               

                if (GetFileFromArchiveServerEx(lastUsedServer, docguid, savePath, version, itemFormat))
                {                   
                    return savePath;
                }
            }

            foreach (LocationServerInfo LSinfo in archiveServers)
            {
                string lastUsedServer = LSinfo.ServerName;               

                if (GetFileFromArchiveServerEx(lastUsedServer, docguid, savePath, version, itemFormat))
                {                    
                    return savePath;
                }
            }
                       

            return string.Empty;
        }

        /// <summary>
        /// Version-aware download: when the session remembers a server, only that server is tried,
        /// and only if it belongs to locationID; the per-location search of QA then primary servers
        /// runs only when nothing is remembered. In both cases a failure falls through to the log
        /// line and returns false.
        /// </summary>
        public bool DownloadArchivedMail(string docguid, int locationID, int version, string savePath, string itemFormat)
        {
            bool retVal = false;
            string lastUsedServer = null;
            if (HttpContext.Current.Session != null && HttpContext.Current.Session["LASTVALIDRETRIEVESERVER"] != null)
            {
                lastUsedServer = (string)HttpContext.Current.Session["LASTVALIDRETRIEVESERVER"];
            }

            List<LocationServerInfo> lstServers = LocationHandling.Locations;
            if (!string.IsNullOrEmpty(lastUsedServer)) // did we just view a message? then last used server should already be correct...
            {
                bool lastServerValid = false;
                if (lstServers != null)
                {
                    foreach (LocationServerInfo info in lstServers)
                    {
                        if (string.Equals(info.ServerName, lastUsedServer, StringComparison.InvariantCultureIgnoreCase) && info.LocationID == locationID)
                        {
                            lastServerValid = true;
                            break;
                        }
                    }
                }

                //so, last used server, if valid and has accessibility to the file with in the out of given paramter, then return with boolean value true;
                if (lastServerValid && GetFileFromArchiveServerEx(lastUsedServer, docguid, savePath, version, itemFormat))
                {
                    return true;
                }

            }
            else // no preferred location exists
            {
                // Same split as in GetFileFromArchive: QA servers go into attPriQAServers, primary
                // ones into attArchServers.
                ArrayList attPriQAServers = new ArrayList();
                ArrayList attArchServers = new ArrayList();

                foreach (LocationServerInfo info in lstServers)
                {
                    if (info.LocationID == locationID)
                    {
                        if (info.ServerType == (int)LocationServerInfo.enumServerType.Priemary)
                        {
                            attArchServers.Add(info);
                        }
                        if (info.ServerType == (int)LocationServerInfo.enumServerType.QA)
                        {
                            attPriQAServers.Add(info);
                        }
                    }
                }

                foreach (LocationServerInfo info in attPriQAServers)
                {
                    lastUsedServer = info.ServerName;
                    if (GetFileFromArchiveServerEx(lastUsedServer, docguid, savePath, version, itemFormat))
                    {
                        if (HttpContext.Current.Session != null)
                        {
                            HttpContext.Current.Session["LASTVALIDRETRIEVESERVER"] = lastUsedServer;
                        }
                        return true;
                    }
                }

                foreach (LocationServerInfo info in attArchServers)
                {
                    lastUsedServer = info.ServerName;
                    if (GetFileFromArchiveServerEx(lastUsedServer, docguid, savePath, version, itemFormat))
                    {
                        if (HttpContext.Current.Session != null)
                        {
                            HttpContext.Current.Session["LASTVALIDRETRIEVESERVER"] = lastUsedServer;
                        }
                        return true;
                    }
                }


            }
            // Reached after every failed path, including a remembered server that is invalid or
            // fails.
            TraceWriter.Error(this, "MessageRetrieval.DownloadArchivedMail", string.Format("Unable to download docGUID: {0} to path: {1}", docguid, savePath));
            return retVal;
        }

        /// <summary>
        /// Older transport for one server, unless UseNewDownloadMethod sends the call to
        /// GetFileFromArchiveServerEx with version 0 and format MSG.
        /// </summary>
        private bool GetFileFromArchiveServer(string downloadServer, string docguid, string savePath)
        {
            try
            {
                if (_config.UseNewDownloadMethod)
                {
                    return GetFileFromArchiveServerEx(downloadServer, docguid, savePath);
                }

                TraceWriter.Info(this, "GetFileFromArchiveServer", "Downloading document: " + docguid + " from server: " + downloadServer);
                WebClient client = new WebClient();

                client.Credentials = CredentialCache.DefaultCredentials;

                // TIMESTAMP here is a fresh GUID, so each request string differs even for the same
                // document; UID is the user ID given to the constructor.
                string tempPath = string.Format("DOCID={0}&TIMESTAMP={1}&APPGUID={2}&UID={3}", docguid, Guid.NewGuid().ToString(), _appGUID, _userID);
                string encTempPath = string.Empty;
                string callString = string.Empty;

                // The whole query is encoded with Crypter.Encode6bit and sent as the single PARAM
                // value to GetFile.aspx on the named server.
                encTempPath = Crypter.Encode6bit(tempPath);
                callString = _protocol + downloadServer + "/exchangePAMWS/GetFile.aspx" + "?PARAM=" + encTempPath;

                // DownloadFile writes over savePath, using the default credentials of the current
                // security context.
                client.DownloadFile(callString, savePath);

                if (File.Exists(savePath))
                {
                    using (FileStream fs = System.IO.File.Open(savePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (BinaryReader br = new BinaryReader(fs))
                        {
                            // The file must start with bytes 208 and 207, or it is rejected as not
                            // an msg file; a file shorter than two bytes makes ReadByte throw,
                            // which the catch turns into false.
                            byte head1 = br.ReadByte();
                            byte head2 = br.ReadByte();
                            br.Close();
                            if (head1 == 208 && head2 == 207)
                            {
                                return true;
                            }
                            else
                            {
                                _lastError = "The downloaded file is not an msg file.";
                                return false;
                            }
                        }
                    }
                    
                }
                else
                {
                    _lastError = "Failed to download file from the archive server.";
                    return false;
                }
            }
            catch (Exception except)
            {
                TraceWriter.Error(this, "GetFileFromArchiveServer", except);
                TraceWriter.Error(this, "GetFileFromArchiveServer", "DOCID: " + docguid + " SavePath: " + savePath);
                _lastError = "Failed to download file from the archive server<BR>" + except.ToString();
                return false;
            }
        }

        /// <summary>
        /// Newer transport for one server, in two requests: the first sends an encoded application
        /// key in REQUESTSESSION and reads the response body as HiddenID, keeping any cookies; the
        /// second asks for the document and streams the body to savePath. The file content is not
        /// checked here, so any successful response counts as a download.
        /// </summary>
        private bool GetFileFromArchiveServerEx(string downloadServer, string docguid, string savePath, int version = 0, string itemFormat = "MSG")
        {
            try
            {
                string userID = "";

                // get encrypted HiddenID
                Uri oWSUri = new Uri(Config.GetInstance.PrimaryWebService.ToUpperInvariant().Replace("EXCHANGEPAMWS.ASMX", "GetFile.aspx"));
                // The address is built from the upper-cased configured URL with only the host
                // changed. A default port of 80 or 443 is dropped from it, and any other port is
                // kept, unless the server name carries its own port.
                string baseUri = string.Format("{0}://{1}{2}", oWSUri.Scheme, downloadServer + (oWSUri.Port != 80 && oWSUri.Port != 443 && !downloadServer.Contains(":") ? ":" + oWSUri.Port : ""), oWSUri.LocalPath);
                // One container serves both requests, so cookies set by the first response go out
                // with the second.
                CookieContainer container = new CookieContainer();

                HttpWebRequest job = (HttpWebRequest)WebRequest.Create(baseUri);
                job.CookieContainer = container;

                job.Credentials = CredentialCache.DefaultCredentials;
                string pudAccessKey = Crypter.Encode6bit(_appGUID);
                job.Headers.Add("REQUESTSESSION", pudAccessKey);

                // MESSAGETYPE is added to both requests when itemFormat is non-empty; the default
                // is MSG.
                if (!string.IsNullOrEmpty(itemFormat))
                {
                    job.Headers.Add("MESSAGETYPE", itemFormat);
                }


                string HiddenID = null; 
                using (HttpWebResponse response = (HttpWebResponse)job.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (var responseReader = new StreamReader(stream))
                        {
                            HiddenID = responseReader.ReadToEnd();
                        }
                    }
                    // Cookies are added after the body is read, while the response is still open.
                    container.Add(response.Cookies);
                }

                // construct call url around encrypted HiddenID
                string sToEncrypt = string.Format("DOCID={0}&DOCVERSION={1}&TIMESTAMP={2}&APPGUID={3}&UID={4}", docguid.Replace("-", ""), version,
                    DateTime.Now.ToShortTimeString(), _appGUID, userID);


                string callString = string.Empty;
                // With a HiddenID the query is XOR-encoded with it as the key behind a fixed
                // prefix; otherwise it goes Encode6bit-encoded as PARAM, like the older method.
                // Dashes in the document GUID are removed first, e.g. 1a2b-3c4d becomes 1a2b3c4d,
                // and TIMESTAMP is the local short time string.
                if (HiddenID != null)
                {                    
                    callString = baseUri + "?" + string.Format("02BB015A_{0}", Crypter.EncodeXOR(sToEncrypt, HiddenID));
                }
                else
                {
                    callString = baseUri + "?PARAM=" + Crypter.Encode6bit(sToEncrypt);                    
                }

                // setup transport
                job = (HttpWebRequest)WebRequest.Create(callString);
                // A new request object is needed for the new URL, so the container and credentials
                // are set again on it.
                job.CookieContainer = container;
                if (!string.IsNullOrEmpty(itemFormat))
                {
                    job.Headers.Add("MESSAGETYPE", itemFormat);
                }

                job.Credentials = CredentialCache.DefaultCredentials;
                using (HttpWebResponse response = (HttpWebResponse)job.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        // FileMode.Create truncates an existing file at savePath, and
                        // FileShare.None keeps other readers out while writing.
                        using (FileStream fs = File.Open(savePath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            using (BinaryReader br = new BinaryReader(stream))
                            {
                                using (BinaryWriter bw = new BinaryWriter(fs))
                                {
                                    long l_Size = 0;
                                    byte[] l_Buffer;

                                    // Copies in 32768-byte blocks; ReadBytes returns fewer bytes
                                    // only at the end of the stream, so a short block ends the
                                    // loop. A body of exactly 65536 bytes takes a third, empty
                                    // read.
                                    do
                                    {
                                        l_Buffer = br.ReadBytes(1024 * 32);
                                        bw.Write(l_Buffer);
                                        l_Size += l_Buffer.Length;
                                    }
                                    while (l_Buffer.Length == (1024 * 32));
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception except)
            {
                TraceWriter.Error(this, "GetFileFromArchiveServerEx", except);
                TraceWriter.Error(this, "GetFileFromArchiveServerEx", "DOCID: " + docguid + " SavePath: " + savePath);
                _lastError = "Failed to download file from the archive server<BR>" + except.ToString();
                return false;
            }
        }

        /// <summary>
        /// Creates a fresh folder under OWACacheLocal/userFolder/&lt;new GUID&gt;/&lt;id&gt; and
        /// returns its path, or null with LastError set on failure. Before that it deletes older
        /// subfolders of the user folder, and it stores the GUID folder in the session as
        /// SessionDirectory.
        /// </summary>
        public string PrepareDirectoryStructure(string id, string userFolder)
        {
            try
            {
                TraceWriter.Info(this, "PrepareDirectoryStructure", "Entered");

                // A missing cache root is created; if that fails, a generic exception is thrown
                // into the outer catch, so the method returns null.
                if (!Directory.Exists(_config.OWACacheLocal))
                {
                    TraceWriter.Error(this, "PrepareDirectoryStructure", "OWA Local cache directory does not exist: " + _config.OWACacheLocal);
                    // Try to create
                    try
                    {
                        Directory.CreateDirectory(_config.OWACacheLocal);
                    }
                    catch (Exception lo_eX)
                    {
                        TraceWriter.Error(this, "PrepareDirectoryStructure", "Creating OWA Local cache directory: " + _config.OWACacheLocal + "\nFailed: " + lo_eX.Message);
                        throw new Exception("OWA Local cache directory does not exist");
                    }
                }

                string folderPath = Path.Combine(_config.OWACacheLocal, userFolder);
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                // The cutoff is now minus DeleteFoldersOlderThan hours; with 24, folders last
                // accessed over a day ago are removed.
                DateTime now = DateTime.Now;
                DateTime cleanupIntervall = now.AddHours(-1 * _config.DeleteFoldersOlderThan);

                string[] dirs = Directory.GetDirectories(folderPath);
                foreach (string dir in dirs)
                {
                    DirectoryInfo di = new DirectoryInfo(dir);

                    if (di.LastAccessTime < cleanupIntervall)
                    {
                        try
                        {
                            // Deletion failures, such as a folder still in use, are ignored, and
                            // the folder is tried again on a later call.
                            Directory.Delete(dir, true);
                        }
                        catch { }
                    }
                }

                // Each call makes a new GUID folder, so SessionDirectory points only at the latest
                // call's folder.
                string sessionDir = Guid.NewGuid().ToString();               
                string dir1 = Path.Combine(folderPath, sessionDir);

                if (HttpContext.Current.Session != null)
                {
                    HttpContext.Current.Session["SessionDirectory"] = dir1;
                }

                if (!Directory.Exists(dir1))
                {
                    Directory.CreateDirectory(dir1);
                }

                string dir2 = Path.Combine(dir1, id);

                // On a name clash the current time and millisecond digits are appended to the
                // name, repeatedly, until the path is free.
                while (Directory.Exists(dir2))
                {
                    now = DateTime.Now;
                    dir2 = dir2 + now.ToString("yyyyMMddHHmmss" + DateTime.Now.Millisecond.ToString());
                }

                Directory.CreateDirectory(dir2);

                dir2 = dir2.Trim().EndsWith("\\") ? "" : dir2 + "\\";

                TraceWriter.Info(this, "PrepareDirectoryStructure", "Temp folder: " + dir2);

                return dir2;
            }
            catch (Exception except)
            {
                TraceWriter.Error(this, "PrepareDirectoryStructure", except);
                _lastError = except.ToString();
                return null;
            }
        }

        /// <summary>
        /// Creates an att subfolder in saveDir and returns it with the platform separator appended;
        /// with an empty saveDir it logs and returns an empty string.
        /// </summary>
        public string PrepareAttachmentDirectoryStructure(string saveDir)
        {
            string path = string.Empty;

            if (!String.IsNullOrEmpty(saveDir))
            {
                try
                {
                    path = Path.Combine(saveDir, "att");
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    path = path + Path.DirectorySeparatorChar.ToString();
                }
                catch (Exception except)
                {
                    TraceWriter.Error("MessageRetrieval.PrepareAttachmentDirectoryStructure", except);
                }
            }
            else
            {
                TraceWriter.Error(this, "MessageRetrieval.PrepareAttachmentDirectoryStructure", "Unable to create Attachment directory structure, OWACacheLocal key is empty");
            }
            return path;
        }

        /// <summary>
        /// Prepare the uploaded attachment path.
        /// </summary>
        public string PrepareUploadedAttachmentStructure(string id, string userFolder)
        {
            string tempPath = string.Empty;
            try
            {
                // Errors here are logged and rethrown to the caller, unlike
                // PrepareDirectoryStructure, which returns null.
                tempPath = Path.Combine(Path.Combine(_config.UploadCacheLocal, userFolder), id);
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }

                // Any trailing slashes are replaced by one backslash, e.g. a path ending in "42/"
                // becomes one ending in "42\".
                char[] trimChar = new char[] { '\\', '/' };
                tempPath = tempPath.TrimEnd(trimChar) + "\\";

                TraceWriter.Info(this, "PrepareUploadedAttachmentStructure", "Upload attachment temp folder: " + tempPath);
            }
            catch (Exception eX)
            {
                TraceWriter.Error(this, "PrepareUploadedAttachmentStructure", eX);
                throw eX;
            }

            return tempPath;
        }

        public bool DeleteUploadAttachmentStructure(string id, string userFolder)
        {
            bool result = false;
            try
            {
                Path.Combine(_config.OWACacheLocal, userFolder);
                result = true;
            }
            catch (Exception eX)
            {
                TraceWriter.Error(this, "DeleteUploadAttachmentStructure", eX);
                result = false;
            }

            return result;
        }
}
}
