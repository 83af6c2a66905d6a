/*
 * Step and result labels for an installation run, one string per IInstallationTexts member.
 * UninstallationTexts supplies the matching uninstall wording, so a caller can use either one.
 */
namespace exchangeNorneniaOwaNetInstallation {
    public class InstallationTexts: IInstallationTexts {
        public string FilesInstallation {
            get {
                return "Copying files";
            }
        }

        public string IISInstallation {
            get {
                return "Creating Web Application on IIS";
            }
        }

        public string PowerShellInstallation {
            get {
                return "Running PowerShell scripts";
                
            }
        }

        public string Finished {
            get {
                return "Installation was successfull";
            }
        }

        public string InstallButtonText {
            get {
                return "Install";
            }
        }
    }
}
