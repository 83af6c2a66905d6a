/*
 * Reads the EWS URL stored for a server, kept as a value named after the server under the EwsUrl
 * subkey of the product's HKLM registry base.
 */
using System;

namespace SharedClasses.EWS
{
    public class EwsHelper
    {
        public static string GetEwsRegitryEwsUrl(string serverName)
        {
            string val = string.Empty;
            try
            {
                string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\EwsUrl";
                // OpenSubKey opens the EwsUrl key read-only and returns null if the key is
                // absent.
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyString, false))
                {
                    if (key == null)
                        return null;
                    // A missing value name gives null. A non-string value throws
                    // InvalidCastException in the cast.
                    val = (string)key.GetValue(serverName);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Call to get EWS registry key failed. " + ex.Message);
                // Any failure, including access errors and a wrong value type, is traced and gives
                // an empty string, whereas a missing key or value gives null.
                return "";
            }
            return val;
        }
    }
}
