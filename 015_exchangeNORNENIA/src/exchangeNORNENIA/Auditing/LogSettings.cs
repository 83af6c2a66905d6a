using System;

namespace exchangeNORNENIA.Auditing
{
    /// <summary>
    /// Holds host and port; ServiceUrl is derived from them, not stored.
    /// </summary>
    [Serializable]
    public class LogSettings
    {
        #region Private Variables

        private string _server;
        private int _port;
        private bool _enabled;

        #endregion


        #region Constructors

        public LogSettings(string server, int port, bool enabled)
        {
            _server = server;
            _port = port;
            _enabled = enabled;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceUrl">Service url which has the following format:
        ///  tcp://server_name:port/ServiceName
        /// </param>
        /// <param name="enabled">Flag indicating whether logging is enabled.</param>
        public LogSettings(string serviceUrl, bool enabled)
        {
            ServiceUrl = serviceUrl;
            _enabled = enabled;
        }

        public LogSettings()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The Auditing server's name.
        /// </summary>
        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        /// <summary>
        /// The Auditing server's port.
        /// </summary>
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }


        /// <summary>
        /// The service's url (tcp://server_name:port/ServiceName).
        /// </summary>
        public string ServiceUrl
        {
            get
            {
                if (!string.IsNullOrEmpty(_server) && _port != 0)
                {
                    UriBuilder builder = new UriBuilder(
                        "tcp",
                        _server,
                        _port,
                        "NorneniaLog");

                    return builder.ToString();
                }
                else
                {
                    return null;
                }

            }
            // Only host and port are kept; any path in the given URL is dropped and "NorneniaLog" is
            // used again on read.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _server = null;
                    _port = 0;
                }
                else
                {
                    // Throws UriFormatException on a malformed URL, before either field changes.
                    Uri uri = new Uri(value);
                    _server = uri.Host;
                    _port = uri.Port;
                }
            }
        }

        /// <summary>
        /// Flag indicating whether logging is enabled.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        #endregion
    }
}
