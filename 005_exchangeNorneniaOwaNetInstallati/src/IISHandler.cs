/*
 * Registers the Mvc and Web applications in IIS under one site and one application pool, and
 * removes them on uninstall. A single ServerManager is shared by every method, so a change staged
 * by one step, such as a site added by CreateSite, is written by whichever CommitChanges runs
 * next. CreateWebApplications checks the physical folder and ensures the site, then ensures the
 * pool, then adds both applications. DeleteWebApplication removes them and then the pool. The url
 * property gives the address of the manifest XML served by the Web application.
 */
using Microsoft.Web.Administration;
using System;
using System.IO;
using System.IO.Ports;
using System.Security.Cryptography.X509Certificates;

namespace exchangeNorneniaOwaNetInstallation {
    class IISHandler {
        string _url;

        public string url {
            get {
                if (_url != null) {
                    return _url;
                }

                _url = !string.IsNullOrEmpty(alias) ? alias + "/" + appNameWeb + "/exchangeNorneniaOwaNet.xml" : "http://" + Environment.MachineName + "/" + appNameWeb + "/exchangeNorneniaOwaNet.xml";
                return _url;
            }
            
        }

        private string appNameMvc;
        private string appNameWeb;
        private int port;
        private string physicalPath;
        private string relativePath;
        private string siteName;
        private string alias;

        ServerManager mgr = new ServerManager();

        /// <summary>
        /// Both application names come from ApplicationName with "Mvc" and "Web" suffixes; the
        /// physical root is the install folder plus ExchProperty2k13.WebInstallLocation.
        /// </summary>
        public IISHandler(string ApplicationName, int Port, string RelativePath, string SiteName,  string Alias) {
            appNameMvc = ApplicationName + "Mvc";
            appNameWeb = ApplicationName + "Web";
            port = Port;
            relativePath = RelativePath;
            physicalPath = Settings.Instance.InstallFolder + ExchProperty2k13.WebInstallLocation;
            this.siteName = SiteName;
            this.alias = Alias;
        }

        public void CreateWebApplications() {
            // Throws FileNotFoundException if the physical root folder is missing, so the files
            // must be in place before this runs.
            CheckParameters(appNameMvc, physicalPath);
            CheckParameters(appNameWeb, physicalPath);

            try {
                CreateAppPool();

                // Each application maps to a subfolder named after it, such as
                // physicalPath\exchangeNorneniaOwaNetMvc.
                Application appMVC = mgr.Sites[siteName].Applications.Add("/" + appNameMvc, physicalPath + "\\" + appNameMvc);
                appMVC.ApplicationPoolName = ExchProperty2k13.AppPoolName;

                var Configuration_MVC = mgr.GetApplicationHostConfiguration();
                // Setting sslFlags to 0 at location "Default Web Site/<name>" removes the SSL
                // requirement for that application.
                var section_Mvc = Configuration_MVC.GetSection("system.webServer/security/access", "Default Web Site/" + appNameMvc);
                section_Mvc["sslFlags"] = (object)0;
                mgr.CommitChanges();

                Application appWEB = mgr.Sites[siteName].Applications.Add("/" + appNameWeb, physicalPath + "\\" + appNameWeb);
                appWEB.ApplicationPoolName = ExchProperty2k13.AppPoolName;

                var Configuration_WEB = mgr.GetApplicationHostConfiguration();
                var section_Web = Configuration_WEB.GetSection("system.webServer/security/access", "Default Web Site/" + appNameWeb);
                section_Web["sslFlags"] = (object)0;

                mgr.CommitChanges();
            }
            catch (InvalidOperationException) {
            }

            // An InvalidOperationException from the block above is swallowed, and this commit
            // still writes whatever changes were staged.
            mgr.CommitChanges();
        }

        /// <summary>
        /// Creates the pool only when none with that name exists; it runs .NET v4.0 under the
        /// LocalSystem identity.
        /// </summary>
        private void CreateAppPool() {
            if (DoesAppPoolExists()) {
                return;
            }
            ApplicationPool exchangeNorneniaOwaAppPool = mgr.ApplicationPools.Add(ExchProperty2k13.AppPoolName);
            exchangeNorneniaOwaAppPool.ManagedRuntimeVersion = "v4.0";
            exchangeNorneniaOwaAppPool.ProcessModel.IdentityType = ProcessModelIdentityType.LocalSystem;

            mgr.CommitChanges();
        }

        private void DeleteAppPool() {
            mgr.ApplicationPools.Remove(mgr.ApplicationPools[ExchProperty2k13.AppPoolName]);
            mgr.CommitChanges();
        }

        private bool DoesAppPoolExists() {
            foreach (ApplicationPool pool in mgr.ApplicationPools) {
                if (pool.Name == ExchProperty2k13.AppPoolName) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Prefers the certificate whose friendly name is "Microsoft Exchange"; otherwise it
        /// returns the last certificate in the store, or null if the store is empty.
        /// </summary>
        private X509Certificate2 GetExchangeCertificate(X509Store store) {
            foreach (X509Certificate2 certificate in store.Certificates) {
                if (certificate.FriendlyName.Equals("Microsoft Exchange")) {
                    return certificate;
                }
            }

            if (store.Certificates.Count > 0) {
                return store.Certificates[store.Certificates.Count - 1];
            }
            else {
                return null;
            }
        }

        private void CheckParameters(string appName, string physicalPath) {
            if (!Directory.Exists(physicalPath)) {
                throw new FileNotFoundException();
            }
            else if (!DoesDefaultSiteExists()) {
                CreateSite(siteName, port);
            }
        }

        private void CreateSite(string name, int portToUse) {
            // Takes the drive root from the system folder, so C:\Windows\System32\ gives C:\ and a
            // site root of C:\inetpub\wwwroot.
            string rootDriveLetter = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar);
            string rooPath = rootDriveLetter + @"inetpub\wwwroot";

            if (!Directory.Exists(rooPath)) {
                Directory.CreateDirectory(rooPath);
            }

            SerialPort.GetPortNames();
            port = portToUse;

            // The site is only staged here; the next CommitChanges on mgr writes it.
            mgr.Sites.Add(name, rooPath, port);
        }

        private bool DoesDefaultSiteExists() {
            foreach (Microsoft.Web.Administration.Site site in mgr.Sites) {
                if (site.Name == siteName) {
                    return true;
                }
            }

            return false;
        }

        public void DeleteWebApplication() {
            // Looks the applications up by ExchProperty2k13.ApplicationName rather than the
            // constructor argument, and commits before the pool is removed.
            mgr.Sites[siteName].Applications.Remove(mgr.Sites[siteName].Applications["/" + ExchProperty2k13.ApplicationName + "Mvc"]);
            mgr.Sites[siteName].Applications.Remove(mgr.Sites[siteName].Applications["/" + ExchProperty2k13.ApplicationName + "Web"]);

            mgr.CommitChanges();

            DeleteAppPool();
        }

        public void DeleteWebMatrixFiles() {
            // Deletes WebMatrix.Data.dll and WebMatrix.WebData.dll from the Mvc bin folder; a file
            // that is not there is skipped.
            string pathToBinFirstDll = string.Format(@"{0}\Web\exchangeNorneniaOwaNetMvc\bin\WebMatrix.Data.dll", Settings.Instance.InstallFolder);
            string pathToBinSecondDll = string.Format(@"{0}\Web\exchangeNorneniaOwaNetMvc\bin\WebMatrix.WebData.dll", Settings.Instance.InstallFolder);

            if (File.Exists(pathToBinFirstDll)) {
                File.Delete(pathToBinFirstDll);
            }

            if (File.Exists(pathToBinSecondDll)) {
                File.Delete(pathToBinSecondDll);
            }
        }
    }

}
