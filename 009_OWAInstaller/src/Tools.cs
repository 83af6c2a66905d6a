using System;
using System.IO;
using Microsoft.Win32;

namespace OWAInstaller
{
    /// <summary>
    /// Locations of the Exchange 2010 installation that the installer edits
    /// </summary>
    static class Tools
    {
        /// <summary>
        /// Gets OWA 2010's customization folder under the install path of the Exchange 2010 setup registry key.
        /// </summary>
        internal static string GetCustomizationPath()
        {
            using (RegistryKey serverKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\ExchangeServer\v14\Setup"))
            {
                string installPath = serverKey == null ? string.Empty : (string)serverKey.GetValue("MsiInstallPath");
                return Path.Combine(installPath, @"ClientAccess\Owa\forms\Customization");
            }
        }
    }
}
