/*
 * Keeps one process-wide list of archive location servers, fetched from a web service and cached
 * in a static field. Every read of Locations calls LoadLocations, which fetches only while the
 * cache is null. It asks the primary service and asks the alternative one only if that call
 * failed. Because a failed load stores null, the next read tries again, whereas an empty list
 * stays cached. LoadLocationsFromServer parses the XML reply into LocationServerInfo records.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using exchangeNorneniaOwaNet.exchangePAMWS;
using System.Xml;
using System.Net;

namespace exchangeNorneniaOwaNet
{
    public class LocationHandling
    {
        private static List<LocationServerInfo> _locations = null;

        internal static List<LocationServerInfo> Locations
        {
            get
            {
                LoadLocations();
                return _locations;
            }
        }
        protected LocationHandling() { }

        private static void LoadLocations()
        {
            try
            {
                Config cfd = null;
                cfd = Config.GetInstance;
                // The fetch below runs only on the first load or after a failed one. Once a list
                // is stored, even an empty one, no further read reaches the servers.
                if (_locations == null)
                {
                    //make sure it is an empty lists
                    _locations = new List<LocationServerInfo>();

                    //get locations from Primary Server
                    List<LocationServerInfo> result = LoadLocationsFromServer(cfd.PrimaryWebService);

                    //if it is null, than try to Get Locations from the Alternative Server
                    if (result == null)
                    {
                        // A primary that answers with zero servers gives an empty list, not null,
                        // so in that case the alternative is not consulted.
                        result = LoadLocationsFromServer(cfd.AlternativeWebService);
                    }
                    _locations = result;

                    if (_locations == null || _locations.Count == 0)
                    {
                        Trace.WriteLine("LoadLocations >> location not exists");
                    }
                    else
                    {
                        Trace.WriteLine("LoadLocations >> location count >> " + _locations.Count.ToString());
                    }

                }
            }
            catch (Exception exp)
            {
                // Clears the cache before rethrowing so the next read of Locations starts a fresh
                // load; the exception itself then reaches whoever read Locations.
                _locations = null;
                Trace.WriteLine("LoadLocations >> " + exp.ToString());
                throw;
            }
            
        }

        /// <summary>
        /// Returns the fully parsed list. Any error is traced and gives null, so the caller gets
        /// either a complete list or null, never a partial one.
        /// </summary>
        private static List<LocationServerInfo> LoadLocationsFromServer(string url)
        {
            List<LocationServerInfo> locationServerInfoList = null;
            try
            {
                locationServerInfoList = new List<LocationServerInfo>();

                //connect to server
                Trace.WriteLine("LoadLocationsFromServer >> Connect to server: " + url);
                exchangePAMWS.SimpleWebService oSimpleWebService = new exchangePAMWS.SimpleWebService(url);
                // The call authenticates with the identity the process or the impersonated request
                // runs under.
                oSimpleWebService.Credentials = System.Net.CredentialCache.DefaultCredentials;
                string strSimpleWebServiceResult = string.Empty;
                strSimpleWebServiceResult = oSimpleWebService.GetLocationServers(-1);

                Trace.WriteLine("LoadLocationsFromServer >> Result from server: " + strSimpleWebServiceResult);

                //parse the result
                XmlDocument XMLDOM = new XmlDocument();
                XMLDOM.LoadXml(strSimpleWebServiceResult);

                //insert the locations to the list
                XmlNodeList nodelist = XMLDOM.SelectNodes("LOCATIONSERVERS/LocationServer");
                // Expects a root element LOCATIONSERVERS whose LocationServer children carry
                // LOCATIONID, NAME, SERVERTYPE and SERVERID attributes.
                foreach (XmlNode node in nodelist)
                {
                    int locationID = 1;
                    string serverName = string.Empty;
                    int serverType = 0;
                    int serverID = 0;

                    // A missing attribute makes GetNamedItem return null, which throws on .Value,
                    // and a non-numeric value makes Convert.ToInt32 throw. Both end in the general
                    // catch, which discards the records already parsed.
                    locationID = Convert.ToInt32(node.Attributes.GetNamedItem("LOCATIONID").Value);
                    serverName = node.Attributes.GetNamedItem("NAME").Value;
                    serverType = Convert.ToInt32(node.Attributes.GetNamedItem("SERVERTYPE").Value);
                    serverID = Convert.ToInt32(node.Attributes.GetNamedItem("SERVERID").Value);

                    LocationServerInfo locationServerInfo = new LocationServerInfo(locationID, serverName, serverType, serverID);

                    locationServerInfoList.Add(locationServerInfo);
                }

                return locationServerInfoList;


            }
            catch (WebException webExp)
            {
                Trace.WriteLine("LoadLocationsFromServer >> " + webExp.ToString());
                locationServerInfoList = null;//reset the list on exception
                return locationServerInfoList;
            }
            catch (Exception exp)
            {
                Trace.WriteLine("LoadLocationsFromServer >> " + exp.ToString());
                locationServerInfoList = null;//reset the list on exception
                return locationServerInfoList;
            }
        }
    }
}
