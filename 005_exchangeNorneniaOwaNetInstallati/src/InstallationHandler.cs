/*
 * Runs one installation in three steps (files, IIS and Exchange PowerShell) and reads or writes
 * the OWAInstalled registry flag. The constructor builds a FilesHandler, an IISHandler, and a
 * LocalExchangeShell or O365ExchangeShell chosen by installationType. Each Handle method delegates
 * to one of these. HandleWebApp throws FileNotFoundException if the Web folder under the install
 * folder does not exist yet. HandlePowerShell passes the IIS manifest URL to the shell.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;

namespace exchangeNorneniaOwaNetInstallation {
    class InstallationHandler : IAppInstall {
        private string Server;
        private string UserName;
        private string Password;
        private string AppName;
        private string RelativePhysicalPathInIIS;
        FilesHandler files;
        IISHandler iis;
        IExchangeShell shell;
        private string siteName = "Default Web Site";
        private int port = 80;
        public InstallationHandler(string server, string username, string password, string ApplicationName, string SiteName, int Port, string RelativePhysicalPathInIIS, ExchangeInstallationType installationType, string Alias) {
            this.Server = server;
            this.UserName = username;
            this.Password = password;
            this.AppName = ApplicationName;
            this.siteName = SiteName;
            this.port = Port;
            this.RelativePhysicalPathInIIS = RelativePhysicalPathInIIS;

            files = new FilesHandler(this.AppName, this.RelativePhysicalPathInIIS);
            iis = new IISHandler(ApplicationName, Port, RelativePhysicalPathInIIS, siteName, Alias);
            shell = installationType == ExchangeInstallationType.LocalExchange ? (IExchangeShell)new LocalExchangeShell() : (IExchangeShell)new O365ExchangeShell();
        }

        public void HandeFiles() {
            files.CopyAllFiles("src");
            files.CopyWebConfig();
        }

        public void HandleWebApp() {
            // Removes the WebMatrix assemblies from the Mvc bin folder before the applications are
            // created.
            iis.DeleteWebMatrixFiles();
            iis.CreateWebApplications();
        }

        public void HandlePowerShell() {
            shell.InstallThroughPowerShell(Server, UserName, Password, iis.url);
        }

        /// <summary>
        /// Checks the 64-bit key first and falls back to the Wow6432Node key. Returns true only
        /// when OWAInstalled exists and holds the integer 1; a missing key or value, a non-integer
        /// value, or any registry error gives false.
        /// </summary>
        public static bool IsOWAInstalled() {
            try {
                var key = Registry.LocalMachine.OpenSubKey(ExchProperty2k13.RegistryBase64);

                if (key == null) {
                    key = Registry.LocalMachine.OpenSubKey(ExchProperty2k13.RegistryBase);
                }

                if (key == null) {
                    return false;
                }


                var obj = key.GetValue("OWAInstalled");

                if (obj == null) {
                    return false;
                }

                int owaInst = (int)obj;
                
                if (owaInst == 1) {
                    return true;
                }

                return false;
            }
            catch (Exception) {
                return false;
            }
        }

        public void SetOwaInstalledRegistry() {
            try {
                // Opened for writing, but never created here. If neither path exists, the thrown
                // exception is caught and only traced, and the flag stays unset.
                var key = Registry.LocalMachine.OpenSubKey(ExchProperty2k13.RegistryBase64, true);

                if (key == null) {
                    key = Registry.LocalMachine.OpenSubKey(ExchProperty2k13.RegistryBase, true);
                }

                if (key == null) {
                    throw new Exception("Registry key does not exist.");
                }

                key.SetValue("OWAInstalled", 1);
            }
            catch (Exception ex) {
                Trace.WriteLine("SetOWAInstalled >> Exception >> " + ex.Message);
            }
        }
    }
}
