using System;
using System.Diagnostics;
using System.Collections.Generic;

using System.Xml;
using System.Net;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Static holder for the archive's location servers; the protected constructor blocks direct
    /// creation.
    /// </summary>
    public class LocationHandling
    {
        protected LocationHandling()
        {
        }

        /// <summary>
        ///     Lists all locations. (Cached)
        /// </summary>
        internal static List<LocationServerInfo> Locations
        {
            // Every read triggers a load attempt, which only contacts the service while the list
            // is null or empty.
            get
            {
                LoadLocations();
                return _locations;
            }
        }

        /// <summary>
        /// Shared by all requests with no locking, so two first requests may both load and the
        /// later assignment wins.
        /// </summary>
        private static List<LocationServerInfo> _locations;

        /// <summary>
        ///     Loads the locations from any server (if it is not already loaded).
        /// </summary>
        private static void LoadLocations()
        {
            try
            {
                Config config = null;

                config = Config.GetInstance;

                // An empty list counts as not loaded, so a server reporting no locations is asked
                // again on every access.
                if (_locations == null || _locations.Count == 0)
                {
                    _locations = new List<LocationServerInfo>();

                    List<LocationServerInfo> list = LoadLocationsFromServer(config.PrimaryWebService);

                    // A primary service that fails or is unreachable gives null, so the alternative
                    // service is tried next.
                    if (list == null)
                    {
                        list = LoadLocationsFromServer(config.AlternativeWebService);
                    }
                    
                    _locations = list;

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

            catch (Exception ex)
            {
                // Clearing the cache makes the next access retry from scratch before the exception
                // is rethrown.
                _locations = null;

                Trace.WriteLine("LoadLocations >> " + ex.ToString());

                throw;
            }
        }

        /// <summary>
        ///     Loads the locations from the specified server.
        /// </summary>
        /// <param name="url">The should be one of those in the Config</param>
        /// <returns>A list of LocationServerInfo.</returns>
        private static List<LocationServerInfo> LoadLocationsFromServer(string url)
        {
            List<LocationServerInfo> list = null;

            try
            {
                list = new List<LocationServerInfo>();

                Trace.WriteLine("LoadLocationsFromServer >> Connect to server: " + url);

                // call web service, which returns server location info
                string resultStr = string.Empty;
                // The request goes to the given url, with -1 (all locations) passed as the argument.
                resultStr = exchangeNorneniaOwaNetMvc.Models.WebServices.exchangePAMWS.GetLocationServers(-1, url);

                Trace.WriteLine("LoadLocationsFromServer >> Result from server: " + resultStr);

                // parse xml result
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(resultStr);

                // create list
                foreach (XmlNode node in xmlDoc.SelectNodes("LOCATIONSERVERS/LocationServer"))
                {
                    // create location class
                    int id = 1;
                    string name = string.Empty;
                    int type = 0;//1:passive 2:active
                    int serverid = 0;

                    // A missing attribute makes GetNamedItem return null and this line throw,
                    // aborting the whole load.
                    id = Convert.ToInt32(node.Attributes.GetNamedItem("LOCATIONID").Value);
                    name = node.Attributes.GetNamedItem("NAME").Value;
                    type = Convert.ToInt32(node.Attributes.GetNamedItem("SERVERTYPE").Value);//1:passive 2:active
                    // SERVERTYPE 1 means passive and 2 active; passive servers carry SERVERID 0.
                    serverid = Convert.ToInt32(node.Attributes.GetNamedItem("SERVERID").Value); //0 if type=1 (passive)
                    
                    LocationServerInfo locationServerInfo = new LocationServerInfo(id, name, type, serverid);

                    // add into list
                    list.Add(locationServerInfo);
                }

                return list;
            }
            catch (WebException webEx)
            {
                Trace.WriteLine("LoadLocationsFromServer >> " + webEx.ToString());

                // A failure gives null, never a partial list, so LoadLocations tries the
                // alternative service.
                list = null;

                return list;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("LoadLocationsFromServer >> " + ex.ToString());

                list = null;

                return list;
            }
        }
    }
}
