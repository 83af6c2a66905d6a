using Microsoft.Win32;

namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// The product's settings kept by its setup in the registry (HKLM\SOFTWARE\Brabefen\exchangeNORNENIA, or its
    /// Wow6432Node copy): InstallFolder is the folder the product is installed in.
    /// </summary>
    class Settings {
        static readonly Settings _instance = new Settings();

        public static Settings Instance {
            get { return _instance; }
        }

        public string InstallFolder {
            get {
                using (var key = Registry.LocalMachine.OpenSubKey(ExchProperty2k13.RegistryBase64) ?? Registry.LocalMachine.OpenSubKey(ExchProperty2k13.RegistryBase)) {
                    return key == null ? null : (string)key.GetValue("InstallFolder");
                }
            }
        }
    }
}
