namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Class for location and exchange-server related informations of a user
    /// </summary>
    internal class LocationServerInfo
    {
        #region private

        protected int _serverType;
        /// <summary>
        /// Exchange-Server-type
        /// </summary>
        public int ServerType
        {
            get { return _serverType; }
        }

        protected int _serverID;
        /// <summary>
        /// Exchange-Server-id
        /// </summary>
        public int ServerID
        {
            get { return _serverID; }
        }

        /// <summary>
        /// Defaults to location 1, but the only constructor always overwrites it.
        /// </summary>
        protected int _locationID = 1;
        /// <summary>
        /// Location ID
        /// </summary>
        public int LocationID
        {
            get { return _locationID; }
        }

        protected string _serverName = string.Empty;
        /// <summary>
        /// Exchange-Server Name
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
        }

        #endregion

        #region public

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="locID">Location ID</param>
        /// <param name="name">Exchange-Server name</param>
        /// <param name="type">Exchange-Server-Type</param>
        /// <param name="id">Exchange-Server-ID</param>
        public LocationServerInfo(int locID, string name, int type, int id)
        {
            _locationID = locID;
            _serverName = name;
            _serverType = type;
            _serverID = id;
        }

        #endregion
    }

    /// <summary>
    /// Types of the servers in a location (LocationServerInfo.ServerType) that hold the archived
    /// documents: the primary (0) and the mirror (1), as MessageRetrieval tries them
    /// </summary>
    internal enum LocationServerType
    {
        Document = 0,
        DocumentIndex = 1
    }
}
