/*
 * Constants for the Exchange 2013 install: registry key paths, IIS names, and file paths under
 * Settings.Instance.InstallFolder. WebInstallConfigLocation and exchangeNorneniaOwaNetXml are
 * built from WebInstallLocation, so they change with it, while exchangeNorneniaOwaHtml spells out
 * its own \Web\ prefix. ChangeServerName rewrites the host part of a URL.
 */
namespace exchangeNorneniaOwaNetInstallation {
    public static class ExchProperty2k13 {
        /// <summary>
        /// Wow6432Node path, which InstallationHandler tries only when RegistryBase64 cannot be
        /// opened.
        /// </summary>
        public static string RegistryBase {
            get { return @"SOFTWARE\Wow6432Node\Brabefen\exchangeNORNENIA"; }
        }

        public static string RegistryBase64 {
            get { return @"SOFTWARE\Brabefen\exchangeNORNENIA"; }
        }

        public static string RegistryBaseExchServer {
            get { return @"SOFTWARE\Microsoft\ExchangeServer\v15\Setup"; }
        }

        public static string ApplicationName {
            get { return "exchangeNorneniaOwaNet"; }
        }

        public static string SiteName {
            get { return "exchangeNorneniaOwaNet"; }
        }

        public static string RelativePhysicalPathInIss {
            get { return @"inetpub\wwwroot\"; }
        }

        public static string Layout {
            get { return "Exchange2013"; }
        }

        /// <summary>
        /// Relative to the install folder, giving \Web\exchangeNorneniaOwaNet; IISHandler appends
        /// it to Settings.Instance.InstallFolder to get the IIS physical root.
        /// </summary>
        public static string WebInstallLocation {
            get {
                return @"\Web\" + ApplicationName;
            }
        }

        public static string WebInstallConfigLocation {
            get { return WebInstallLocation + @"\exchangeNorneniaOwaNetMvc\Web.config"; }
        }

        public static string exchangeNorneniaOwaHtml {
            get { return Settings.Instance.InstallFolder + @"\Web\exchangeNorneniaOwaNetWeb\Pages\exchangeNorneniaOwaNet.html"; }
        }


        public static string exchangeNorneniaOwaNetXml
        {
            get { return Settings.Instance.InstallFolder + WebInstallLocation + @"\exchangeNorneniaOwaNetWeb\exchangeNorneniaOwaNet.xml"; }
        }

        public static string AppPoolName {
            get { return "PAMOWANETAppPool"; }
        }

        public static string ChangeServerName(string value, string onClickUrl) {


            // A null or empty URL yields an empty string rather than the input.
            if (string.IsNullOrEmpty(onClickUrl)) {
                return string.Empty;
            }

            var startIndex = onClickUrl.Contains("https://") ? (onClickUrl.IndexOf("https://") + 8) : (onClickUrl.IndexOf("http://") + 7);
            var endIndex = onClickUrl.IndexOf('/', startIndex);
            // With no slash after the host, the host runs to the end of the string.
            if (endIndex < 0) {
                endIndex = onClickUrl.Length;
            }

            var oldServerName = onClickUrl.Substring(startIndex, endIndex - startIndex);

            var newPortalUrl = onClickUrl.Replace(oldServerName, value);

            return newPortalUrl;
        }
    }
}
