/*
 * Detects IIS and Exchange Server by the presence of their registry keys, and validates domain
 * credentials. MissingPrerequisities holds one exception object per missing product. It is built
 * on first access and cached in a static field, so later calls return the same list even if the
 * machine changes. Each exception type carries a short message plus an inner exception with longer
 * wording.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;

namespace exchangeNorneniaOwaNetInstallation {
    class PrerequisitiesCheck {
        static List<Exception> _missingPrereq;

        public static List<Exception> MissingPrerequisities {

            get {
                // With both keys present the list is empty; with neither, it holds
                // NoIisFoundException followed by NoExchangeServerFoundException.
                if (_missingPrereq == null) {
                    _missingPrereq = new List<Exception>();
                    if (IISCheck()) {
                        _missingPrereq.Add(new NoIisFoundException());
                    }
                    if (ExchangeServerCheck()) {
                        _missingPrereq.Add(new NoExchangeServerFoundException());
                    }

                }
                return _missingPrereq;
            }
        }

        /// <summary>
        /// Returns true when the InetStp key is missing, so true means IIS is absent.
        /// </summary>
        static bool IISCheck() {
            using (var hklm = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\InetStp", false)) {
                if (hklm != null) {
                    var majorVersion = (int) hklm.GetValue("MajorVersion", -1);
                    var minorVersion = (int)hklm.GetValue("MinorVersion", -1);

                    return false;
                }
                return true;
            }
            
        }

        /// <summary>
        /// Same inverted sense: returns true when the ExchangeServer key is absent.
        /// </summary>
        static bool ExchangeServerCheck() {

            using (var hklm = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\ExchangeServer", false)) {
                if (hklm != null) {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Checks the user name and password against the domain named by servername using
        /// Negotiate, and returns false when they are rejected.
        /// </summary>
        public static bool CheckUser(string servername, string username, string password) {
            using (PrincipalContext pc = new PrincipalContext(ContextType.Domain, servername)) {
                return pc.ValidateCredentials(username, password, ContextOptions.Negotiate);
            }
        }
    }

    public class NoIisFoundException: Exception {
        public NoIisFoundException() : base("Internet information server (IIS) is not installed on this machine", new Exception("Internet information server (IIS) is not installed on this mashine. You need to install it first")) { }

        public NoIisFoundException(string message) : base(message) { }
    }

    public class NoExchangeServerFoundException : Exception {
        public NoExchangeServerFoundException() : base("MS Exchange server is not installed on this machine", new Exception("MS Exchange server is not installed on this mashine. You need to install it first")) { }
        public NoExchangeServerFoundException(string message) : base(message) { }
    }

    public class WebConfigNotFoundException : Exception {
        public WebConfigNotFoundException() : base("Selected path does not contain Web.config file", new Exception("Selected path does not contain Web.config file")) { }

        public WebConfigNotFoundException(string message) : base(message) { }
    }
}
