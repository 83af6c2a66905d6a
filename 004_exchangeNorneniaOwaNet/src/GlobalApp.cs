/*
 * Holds, in one shared instance, the names of the server variables used for the request host and
 * the HTTPS flag. They default to "HTTP_HOST" and "HTTPS". The keys SERVERVARIABLES_HTTP_HOST and
 * SERVERVARIABLES_HTTPS are read once when the instance is created. The setters change the values
 * for every caller, since all share GetInstance.
 */
using System;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Access to global.asax
    /// </summary>
    public sealed class GlobalApp
    {
        #region public

        private string _serverVariablesHTTP_HOST = "HTTP_HOST";
        /// <summary>
        /// Property ServerVariablesHTTP_HOST, default=HTTP_HOST
        /// </summary>
        public string ServerVariablesHTTP_HOST
        {
            get
            {
                return _serverVariablesHTTP_HOST;
            }
            set
            {
                _serverVariablesHTTP_HOST = value;
            }
        }

        private string _serverVariablesHTTPS = "HTTPS";
        /// <summary>
        /// Property _serverVariablesHTTPS, default=HTTPS
        /// </summary>
        public string ServerVariablesHTTPS
        {
            get
            {
                return _serverVariablesHTTPS;
            }
            set
            {
                _serverVariablesHTTPS = value;
            }
        }

        /// <summary>
        /// Global instance GlobalApp
        /// </summary>
        public static readonly GlobalApp GetInstance = new GlobalApp();

        private GlobalApp()
        {
            try
            {
                // LoadApp swallows its own exceptions, so this outer catch is reached only for
                // failures outside it.
                LoadApp();
            }
            catch (Exception exception)
            {
                TraceWriter.Error(this, "GlobalApp >> Failed to load configuration",
                    exception);
            }
        }

        #region function

        /// <summary>
        /// Loads the application information
        /// </summary>
        private void LoadApp()
        {
            try
            {
                // ConfigReader.GetKey returns null when a key is found nowhere; the default name
                // is then kept.
                string servervariablestemp = ConfigReader.GetKey("SERVERVARIABLES_HTTP_HOST");
                if (servervariablestemp != null)
                {
                    _serverVariablesHTTP_HOST = servervariablestemp;
                }
                // Each key is checked separately, so one can be overridden while the other keeps
                // its default.
                servervariablestemp = ConfigReader.GetKey("SERVERVARIABLES_HTTPS");
                if (servervariablestemp != null)
                {
                    _serverVariablesHTTPS = servervariablestemp;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        #endregion
    }
}
