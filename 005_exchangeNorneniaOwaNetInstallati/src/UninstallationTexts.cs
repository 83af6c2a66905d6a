/*
 * Uninstall counterpart of InstallationTexts. The same IInstallationTexts members return deletion
 * wording, and the action button reads Uninstall instead of Install.
 */
namespace exchangeNorneniaOwaNetInstallation {
    public class UninstallationTexts: IInstallationTexts {
        public string FilesInstallation {
            get {
                return "Deleting files";
            }
        }

        public string IISInstallation {
            get {
                return "Deleting Web Application on IIS";
            }
        }

        public string PowerShellInstallation {
            get {
                return "Running PowerShel uninstallation scripts";
            }
        }

        public string Finished {
            get {
                return "Uninstallation was successfull";
            }
        }

        public string InstallButtonText {
            get {
                return "Uninstall";
            }
        }
    }
}
