/*
 * Downloads archived message files from archive servers and prepares per-session folders to hold
 * them. The constructor captures the user id and the shared Config, and picks http or https from
 * the primary web service URL. GetFileFromArchive looks up the servers of a location through
 * LocationHandling.Locations. It tries the server that last succeeded for this session, then every
 * mirror, then every primary, and remembers the first server that delivers. Each attempt goes
 * through GetFileFromArchiveServer, which uses either a single encoded GET or, when
 * UseNewDownloadMethod is set, the two-request handshake in GetFileFromArchiveServerEx. Failures
 * are traced and their text is kept in LastError; the methods then return false or null instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Web;
using System.IO;
using System.Net;
using System.Security.Principal;
using Cryptography;
using System.Collections.Generic;

namespace exchangeNorneniaOwaNet
{
	public class MessageRetrieval
	{
		// application ID
		private const string _appGUID = "00000000-0000-0000-0000-000000000000";
		// configuration values object
		protected Config _config;
		// url string protocol
		protected string _protocol = "http://";
		// user ID
		protected string _userID = string.Empty;
		// last error text holder
		protected string _lastError = string.Empty;

		/// <summary>
		/// Holds the text of the most recent failure. It is never cleared on success, so read it
		/// only right after a call has reported failure.
		/// </summary>
		public string LastError
		{
			get{ return _lastError; }
		}

		public MessageRetrieval(string userID)
		{
			try 
			{
                _userID = userID;

                _config = Config.GetInstance;

				// All downloads reuse the primary service's scheme. The StartsWith match is
				// case-sensitive, so only a lower-case https: prefix selects https.
				if(_config.PrimaryWebService.StartsWith("https:"))
				{
					_protocol = "https://";
				}
				else
				{
					_protocol = "http://";
				}
			}
			catch (Exception e) 
			{
				TraceWriter.Error(this, "MessageRetrieval", e);
				throw e;
			}
		}

		/// <summary>
		/// Returns true once any server of locationID has written the document to savePath.
		/// HttpContext.Current must be available, because the last good server is read from and
		/// written to the session.
		/// </summary>
		public bool GetFileFromArchive(string docguid, int locationID, string savePath)
		{
			// downloade file from the archive store
			try 
			{
                TraceWriter.Info(this, "GetFileFromArchive", "Downloading document: " + docguid + " from location: " + locationID.ToString());

                // Is null when neither location service answered. Iterating it then throws, and
                // the catch below returns false.
                List<LocationServerInfo> locations = LocationHandling.Locations;
                string downloadServer = null;

                if (HttpContext.Current.Session != null)
                {
                    //try to get from last valid server and return true if success
                    downloadServer = (string)HttpContext.Current.Session["LASTVALIDRETRIEVESERVER"];
                }

                if (!string.IsNullOrEmpty(downloadServer))
                {
                    bool downloadServerExits = false;
                    foreach (LocationServerInfo oLocationServerInfo in locations)
                    {
                        // The remembered name is reused only if it is still listed for this same
                        // location, compared without regard to case. A server remembered for
                        // another location is skipped.
                        if (string.Compare(oLocationServerInfo.ServerName, downloadServer, true) == 0 &&
                            oLocationServerInfo.LocationID == locationID)
                        {
                            downloadServerExits = true;
                            break;//stop checking
                        }
                    }

                    // When the remembered server fails, the search continues below. That server
                    // may then be tried a second time as a member of its group.
                    if (downloadServerExits && GetFileFromArchiveServer(downloadServer, docguid, savePath))
                    {
                        return true;//if last valid server exists in location file and it can extract the document return true
                    }
                }

                //create two array lists for saving servers in given location
                ArrayList maxArray = new ArrayList();
                // maxArray collects mirrors (ServerType 1) and minArray collects primaries
                // (ServerType 0). Servers of any other type are never tried.
                ArrayList minArray = new ArrayList();

                foreach (LocationServerInfo oLocationServerInfo in locations)
                {
                    if (oLocationServerInfo.LocationID == locationID)
                    {
                        //if ServerType == 0 is primary
                        if (oLocationServerInfo.ServerType == 0)
                        {
                            minArray.Add(oLocationServerInfo);
                        }

                        //if ServerType == 1 is mirror
                        if (oLocationServerInfo.ServerType == 1)
                        {
                            maxArray.Add(oLocationServerInfo);
                        }

                    }
                }

                //start looking for document first in mirrow servers
                foreach (LocationServerInfo oLocationServerInfo in maxArray)
                {
                    downloadServer = oLocationServerInfo.ServerName;
                    if (GetFileFromArchiveServer(downloadServer, docguid, savePath))
                    {
                        if (HttpContext.Current.Session != null)
                        {
                            // Remembers the winner so the next download in this session tries it
                            // first.
                            HttpContext.Current.Session["LASTVALIDRETRIEVESERVER"] = downloadServer;
                        }
                        return true;//if we got the doc from mirror server return true, otherwise search in primary
                    }
                }

                //start looking for document from the primary server
                foreach (LocationServerInfo oLocationServerInfo in minArray)
                {
                    downloadServer = oLocationServerInfo.ServerName;
                    if (GetFileFromArchiveServer(downloadServer, docguid, savePath))
                    {
                        if (HttpContext.Current.Session != null)
                        {
                            HttpContext.Current.Session["LASTVALIDRETRIEVESERVER"] = downloadServer;
                        }
                        return true;//if we got the doc from the primary return true
                    }
                }
				// Reached when the location has no servers or all of them failed. LastError then
				// holds the last attempt's failure text, if any attempt was made.
				return false; // not this time...
				
			}
			catch(Exception ex)
			{
                TraceWriter.Error(this, "GetFileFromArchive", ex);
				TraceWriter.Error(this, "GetFileFromArchive", "DOCID: " + docguid + " SavePath: " + savePath);
				_lastError = "Failed to download file from the archive server<BR>" + ex.ToString();
				return false;
			}
		}

        /// <summary>
        /// Performs one attempt against one server and reports whether savePath now holds the
        /// document. The legacy path sends all values in one query string: DOCID, a fresh GUID as
        /// TIMESTAMP so that no two URLs repeat, the application GUID and the user id.
        /// EncodeUtils.Encode6bit packs them into the PARAM argument.
        /// </summary>
        private bool GetFileFromArchiveServer(string downloadServer, string docguid, string savePath)
        {
            // downloade file from the archive store
            try
            {
                if (_config.UseNewDownloadMethod)
                {
                    return GetFileFromArchiveServerEx(downloadServer, docguid, savePath);
                }

                TraceWriter.Info(this, "GetFileFromArchiveServer", "Downloading document: " + docguid + " from server: " + downloadServer);

                WebClient web = new WebClient();
                web.Credentials = CredentialCache.DefaultCredentials;
                
                //encoding the string 
                string parameters = string.Format("DOCID={0}&TIMESTAMP={1}&APPGUID={2}&UID={3}", docguid, Guid.NewGuid().ToString(), _appGUID, _userID);

                string encodedStr = string.Empty;
                string url = string.Empty;

                encodedStr = EncodeUtils.Encode6bit(parameters);

                url = _protocol + downloadServer + @"/exchangePAMWS/GetFile.aspx?PARAM=" + encodedStr;


                // DownloadFile creates or overwrites savePath; an HTTP error status throws and is
                // caught below.
                web.DownloadFile(url, savePath);

                if (File.Exists(savePath))
                {
                    //check for binary is msg file
                    //get the header of file
                    using (FileStream dataStream = File.Open(savePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (BinaryReader reader = new BinaryReader(dataStream))
                        {
                            // A file shorter than two bytes makes ReadByte throw, which the catch
                            // turns into false. A file that fails the check is left on disk at
                            // savePath.
                            byte b1 = reader.ReadByte();
                            byte b2 = reader.ReadByte();

                            reader.Close();

                            //first two bytes of an msg file (OLE compound document)
                            if (b1 == 208 && b2 == 207)
                            {
                                return true;
                            }

                            _lastError = "The downloaded file is not an msg file.";
                            return false;
                        }
                    }
                    
                }
                _lastError = "Failed to download file from the archive server.";
                return false;
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "GetFileFromArchiveServer", ex);
                TraceWriter.Error(this, "GetFileFromArchiveServer", "DOCID: " + docguid + " SavePath: " + savePath);
                _lastError = "Failed to download file from the archive server<BR>" + ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Two-step download. The first request sends the encoded application GUID in a
        /// REQUESTSESSION header and reads the reply body. The second request carries the document
        /// parameters in its query string, XOR-encoded with that body as the key. A CookieContainer
        /// shared by both requests carries any server session cookie from the first request to the
        /// second.
        /// </summary>
        private bool GetFileFromArchiveServerEx(string downloadServer, string docguid, string savePath)
        {
            // downloade file from the archive store
            try
            {
                TraceWriter.Info(this, "GetFileFromArchiveServerEx", "Downloading document: " + docguid + " from server: " + downloadServer);

                CookieContainer cookies = new CookieContainer();
                HttpWebRequest hwr;
                HttpWebResponse hwresponse2;

                // initiate the first contact and get the challenge result
                hwr = (HttpWebRequest)WebRequest.Create(_protocol + downloadServer + "/exchangePAMWS/GetFile.aspx");
                hwr.CookieContainer = cookies;
                hwr.Credentials = CredentialCache.DefaultCredentials;

                string encodedAppID = EncodeUtils.Encode6bit(_appGUID);
                hwr.Headers.Add("REQUESTSESSION", encodedAppID);
                hwresponse2 = (HttpWebResponse)hwr.GetResponse();

                // The whole body is read as text because it becomes the key for
                // EncodeUtils.EncodeXOR below.
                Stream receiveStream = hwresponse2.GetResponseStream();
                StreamReader readStream = new StreamReader(receiveStream);
                string serverResponse = readStream.ReadToEnd();
                readStream.Close();
                receiveStream.Close();
                cookies.Add(hwresponse2.Cookies);

                hwresponse2.Close();

                TraceWriter.Info(this, "GetFileFromArchiveServerEx", "Handshaking started.");
                string parameters = string.Format("DOCID={0}&TIMESTAMP={1}&APPGUID={2}&UID={3}", docguid, Guid.NewGuid().ToString(), _appGUID, _userID);

                string encodedArchiveKeyStr = string.Empty;
                string url = string.Empty;

                if (serverResponse != null)
                {
                    // The fixed prefix precedes the encoded parameters and takes the place of the
                    // PARAM= name used by the other branch.
                    encodedArchiveKeyStr = "02BB015A_" + EncodeUtils.EncodeXOR(parameters, serverResponse);
                    url = _protocol + downloadServer + @"/exchangePAMWS/GetFile.aspx?" + encodedArchiveKeyStr;
                }
                else
                {
                    encodedArchiveKeyStr = EncodeUtils.Encode6bit(parameters);
                    url = _protocol + downloadServer + @"/exchangePAMWS/GetFile.aspx?PARAM=" + encodedArchiveKeyStr;
                }

                hwr = (HttpWebRequest)WebRequest.Create(url);
                hwr.CookieContainer = cookies;
                hwr.Credentials = CredentialCache.DefaultCredentials;
                using (hwresponse2 = (HttpWebResponse)hwr.GetResponse())
                {
                // The response stream is copied into savePath, which FileMode.Create creates or
                // truncates first.
                receiveStream = hwresponse2.GetResponseStream();
                
                //download to local file
                using (FileStream outstream = System.IO.File.Open(savePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {


                BinaryReader reader = new BinaryReader(receiveStream);
                BinaryWriter writer = new BinaryWriter(outstream);
                long totalBytesRead = 0;
                byte[] data;
                do
                {
                    // ReadBytes returns fewer than 32768 bytes only at the end of the stream. For
                    // a 70000-byte body the reads give 32768, 32768 and 4464 bytes. For exactly
                    // 65536 bytes, a third read returns 0 bytes, writes nothing and ends the loop.
                    data = reader.ReadBytes(32768);
                    writer.Write(data);
                    totalBytesRead += data.Length;
                    //until a short read marks the end of the stream
                } while (data.Length == 32768);
                TraceWriter.Info(this, "GetFileFromArchiveServerEx", "Number of bytes read/written: " + totalBytesRead.ToString());

                //close the stream
                reader.Close();
                writer.Close();
                outstream.Close();
                receiveStream.Close();

                hwresponse2.Close();
                }
                }
                // Success here means only that the transfer finished; unlike the legacy path, the
                // bytes are not checked for the msg header.
                return true;
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "GetFileFromArchiveServerEx", ex);
                TraceWriter.Error(this, "GetFileFromArchiveServerEx", "DOCID: " + docguid + " SavePath: " + savePath);
                _lastError = "Failed to download file from the archive server<BR>" + ex.ToString();
                return false;
            }

        }

		public string PrepareDirectoryStructure(string id, string userFolder)
		{
			try
			{
				TraceWriter.Info(this, "PrepareDirectoryStructure", "Entered");
				// check that the main cache directory exists
				if(!Directory.Exists(_config.OWACacheLocal))
				{
					TraceWriter.Error(this, "PrepareDirectoryStructure", "OWA Local cache directory does not exist: " + _config.OWACacheLocal);
					throw new Exception("OWA Local cache directory does not exist");
				}

				string owacacheLocalSesion = Path.Combine(_config.OWACacheLocal, userFolder);

				if(!Directory.Exists(owacacheLocalSesion))
				{
					Directory.CreateDirectory(owacacheLocalSesion);
				}

				//check that OWA cache\user exists
				string tempSessionGUID = Guid.NewGuid().ToString();
				string tempSessionFolder = Path.Combine(owacacheLocalSesion, tempSessionGUID);

				// save as Session Variable for cleanup on Session End
				if(HttpContext.Current.Session != null)
					HttpContext.Current.Session["SessionDirectory"] = tempSessionFolder;

				if(!Directory.Exists(tempSessionFolder))
				{
					Directory.CreateDirectory(tempSessionFolder);
				}

				string downloadFolder = Path.Combine(tempSessionFolder, id);

				//we need to create a unique directory in the cache directory for this user
				while(Directory.Exists(downloadFolder))
				{
					// While the id folder exists, a timestamp of the form yyyyMMddHHmmss followed
					// by the current millisecond digits is appended to the current name, so
					// repeated passes keep lengthening it.
					string tempString =  DateTime.Now.ToString("yyyyMMddHHmmss" + DateTime.Now.Millisecond.ToString());
					downloadFolder = downloadFolder + tempString; 
				}

				Directory.CreateDirectory(downloadFolder);
				char[] charArray = new char[]{'\\', '/'};

				// Trims any trailing slash or backslash and adds exactly one backslash, so callers
				// can append a file name directly.
				downloadFolder = downloadFolder.TrimEnd(charArray) + "\\";
				TraceWriter.Info(this, "PrepareDirectoryStructure", "Temp folder: " + downloadFolder);
				return downloadFolder; // return the new directory string to the caller
			}
			catch(Exception ex1) 
			{
				TraceWriter.Error(this, "PrepareDirectoryStructure", ex1);
				_lastError = ex1.ToString();
				return null;
			}
		}
	}
}
