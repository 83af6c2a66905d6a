/*
 * Helpers for MAPI connections. They encode and decode stored credentials and read and write
 * per-server MAPI settings kept in the registry. They also find the super user's email address in
 * Active Directory and fill three COM connect-info structures from a mailbox and a server record.
 * Each per-server setting is a registry value named after the server, stored in a subkey, named
 * for the setting, under the product's HKLM base key. For on-premises servers the Build methods
 * read credentials back through GetMapiRegitryMapiCredentials and DecodeCredentialsOnPrem. For
 * servers flagged IsO365 they decode the server's ADPATH with DecodeCredentialsO365.
 * EncodeCredentialsOnPrem's separator must therefore match the one the decoders search for.
 */
using System;
using System.DirectoryServices.AccountManagement;
using Cryptography;

namespace SharedClasses.MAPI
{
    public class MapiHelper
    {
        /// <summary>
        /// Decodes creds with EncodeUtils.DecodeXORO365 and splits the text at the first
        /// "[password=]". Both outputs stay empty when the separator is missing or starts the text,
        /// so a password never comes back with an empty user name.
        /// </summary>
        public static void DecodeCredentialsO365(string creds, out string userName, out string password)
        {
            userName = password = "";
            string decoded = EncodeUtils.DecodeXORO365(creds);
            int found = decoded.IndexOf("[password=]");
            if (found <= 0)
                return;
            userName = decoded.Substring(0, found);
            // The separator is 11 characters long. For "ops[password=]pw", found is 3, the user is
            // "ops", and the password starts at index 14 with length 16 - 3 - 11 = 2, which gives
            // "pw".
            password = decoded.Substring(found + 11, decoded.Length - found - 11);
        }
        /// <summary>
        /// Uses the same split as DecodeCredentialsO365, but on text from Crypter.decrypt. A null
        /// or empty creds returns before any decryption.
        /// </summary>
        public static void DecodeCredentialsOnPrem(string creds, out string userName, out string password)
        {
            userName = password = "";
            if (String.IsNullOrEmpty(creds))
                return;
            string decoded = Crypter.decrypt(creds);
            int found = decoded.IndexOf("[password=]");
            if (found <= 0)
                return;
            userName = decoded.Substring(0, found);
            password = decoded.Substring(found + 11, decoded.Length - found - 11);
        }
        /// <summary>
        /// Joins the user name and password with the separator and encrypts the result, so
        /// DecodeCredentialsOnPrem can recover both. The decoder splits at the first separator, so
        /// the user name must not contain it.
        /// </summary>
        public static string EncodeCredentialsOnPrem(string userName, string password)
        {
            return Crypter.encrypt(userName + "[password=]" + password);
        }
        /// <summary>
        /// Returns the email address of the account named by the SuperUserDomain and SuperUserName
        /// registry values. It returns an empty string when either value is empty, the account is
        /// not found, no address exists, or any step throws.
        /// </summary>
        public static string GetSuperUserEmailAddress()
        {
            try
            {
                string keyString = exchangeNORNENIA.Common.Constants.RegistryBase;
                // OpenSubKey opens the key read-only and returns null if it is absent.
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyString, false))
                {    
                    // A missing base key throws here only to reach the catch, which traces the
                    // message and returns an empty string.
                    if (key == null)
                        throw new Exception("Call to open registry key failed.");
                    var superUserDomain = (string)key.GetValue("SuperUserDomain");
                    if (string.IsNullOrEmpty(superUserDomain))
                        return string.Empty;
                    var superUserName = (string)key.GetValue("SuperUserName");
                    if (string.IsNullOrEmpty(superUserName))
                        return string.Empty;
                    // Looks the account up in the named domain with UserPrincipal.FindByIdentity,
                    // which accepts several identity forms, such as a SAM account name or a user
                    // principal name.
                    var adPrincipalContext = new PrincipalContext(
                        ContextType.Domain,
                        superUserDomain);
                    var superUser = UserPrincipal.FindByIdentity(
                        adPrincipalContext, superUserName);
                    if (superUser == null)
                        return string.Empty;
                    if (!String.IsNullOrEmpty(superUser.EmailAddress))
                        return superUser.EmailAddress;
                    // If EmailAddress is empty, falls back to the first non-empty entry of the
                    // directory entry's proxyaddresses attribute, returned unchanged.
                    var de = ((System.DirectoryServices.DirectoryEntry)superUser.GetUnderlyingObject());
                    var proxyAddresses =
                        de.Properties["proxyaddresses"];
                    foreach (object proxyAddress in proxyAddresses)
                    {
                        string primary = proxyAddress.ToString();
                        if (!string.IsNullOrEmpty(primary))
                            return primary;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Call to get superuser's email address failed. " + ex.Message);
            }
            return "";
        }
        /// <summary>
        /// Reads the string value named serverName under the Mapi subkey. It returns null when the
        /// key or value is missing, and an empty string when reading throws, for example on a
        /// non-string value.
        /// </summary>
        public static string GetMapiRegitryMapi(string serverName)
        {
            string val = string.Empty;
            try
            {
                string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\Mapi";
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyString, false))
                {
                    if (key == null)
                        return null;
                    val = (string)key.GetValue(serverName);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Call to get MAPI registry key failed. " + ex.Message);
                return "";
            }
            return val;
        }
        /// <summary>
        /// Does nothing for a null or empty value, so this method cannot clear an existing entry.
        /// CreateSubKey opens the subkey for writing, creates it when absent, and needs write
        /// access to HKLM.
        /// </summary>
        public static void SetMapiRegitryMapi(string serverName, string value)
        {
            if (String.IsNullOrEmpty(value))
                return;
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\Mapi";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open Mapi registry key failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        /// <summary>
        /// This setter and the ones after it write the string value named serverName into their own
        /// subkey, creating the subkey if needed, and they do not skip empty values. Unlike the
        /// getters, they let registry errors reach the caller instead of tracing and swallowing
        /// them.
        /// </summary>
        public static void SetMapiRegitryMapiUnresolvedServer(string serverName, string value)
        {
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiUnresolvedServer";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiUnresolvedServer failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        public static void SetMapiRegitryMapiUnresolvedServerDn(string serverName, string value)
        {
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiUnresolvedServerDn";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiUnresolvedServerDn failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        public static void SetMapiRegitryMapiMailboxDn(string serverName, string value)
        {
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiMailboxDn";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiMailboxDn failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        public static void SetMapiRegitryMapiPublicMailbox(string serverName, string value)
        {
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiPublicMailbox";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiPublicMailbox failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        public static void SetMapiRegitryMapiPublicMailboxId(string serverName, string value)
        {
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiPublicMailboxId";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiPublicMailboxId failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        public static void SetMapiRegitryMapiPublicServerDn(string serverName, string value)
        {
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiPublicServerDn";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiPublicMailboxId failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        /// <summary>
        /// Follows the same read pattern as GetMapiRegitryMapi, with the same null and empty
        /// results, on the MapiCertPrincipalName subkey.
        /// </summary>
        public static string GetMapiRegitryMapiCertPrincipalName(string serverName)
        {
            string val = string.Empty;
            try
            {
                string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiCertPrincipalName";
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyString, false))
                {
                    if (key == null)
                        return null;
                    val = (string)key.GetValue(serverName);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Call to get MAPI registry key failed. " + ex.Message);
                return "";
            }
            return val;
        }
        public static void SetMapiRegitryMapiCertPrincipalName(string serverName, string value)
        {
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiCertPrincipalName";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiCertPrincipalName failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        /// <summary>
        /// Returns the DWORD stored for serverName. It returns 0 when the key is missing, when the
        /// value is missing (unboxing null throws), or when the value is not a DWORD; each failure
        /// is traced.
        /// </summary>
        public static int GetMapiRegitryMapiMutualAuth(string serverName)
        {
            int val = 0;
            try
            {
                string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiMutualAuth";
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyString, false))
                {
                    if (key == null)
                        throw new Exception("Call to open Mapi registry key failed.");
                    val = (int)key.GetValue(serverName);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Call to get MAPI registry key failed. " + ex.Message);
            }
            return val;
        }
        /// <summary>
        /// Stores the value as a DWORD, which GetMapiRegitryMapiMutualAuth reads back with an int
        /// cast.
        /// </summary>
        public static void SetMapiRegitryMapiMutualAuth(string serverName, uint value)
        {
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiMutualAuth";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiMutualAuth failed.");
                key.SetValue(serverName, value, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }
        /// <summary>
        /// Returns the encrypted credential string written by SetMapiRegitryMapiCredentials. Its
        /// null and empty results match GetMapiRegitryMapi, and the Build methods treat both as
        /// meaning no credentials.
        /// </summary>
        public static string GetMapiRegitryMapiCredentials(string serverName)
        {
            string val = string.Empty;
            try
            {
                string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiCredentials";
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyString, false))
                {
                    if (key == null)
                        return null;
                    val = (string)key.GetValue(serverName);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Call to get MapiCredentials registry key failed. " + ex.Message);
                return "";
            }
            return val;
        }
        public static void SetMapiRegitryMapiCredentials(string serverName, string userName, string password)
        {
            string val = string.Empty;
            string keyString = exchangeNORNENIA.Common.Constants.RegistryBase + "\\MapiCredentials";
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyString))
            {
                if (key == null)
                    throw new Exception("Call to open MapiCredentials registry key failed.");
                // An empty string is stored unless both the user name and password are non-empty.
                // The Build methods then skip the credential step and leave the connect-info user
                // and password unassigned.
                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                    val = EncodeCredentialsOnPrem(userName, password);
                key.SetValue(serverName, val, Microsoft.Win32.RegistryValueKind.String);
            }
        }
        
        /// <summary>
        /// Copies mailbox and server fields into the message-handler connect structure and turns
        /// each bool into 1 or 0. bsRDN takes MailboxDN rather than RDN, and bsSearchName takes
        /// ServerDN.
        /// </summary>
        public static PAMMSGHANDLERLib.tagConnect_Info BuildNorneniaMsgHandlerConnectInfo(Common.ExpMailboxInfo mbxInfo, Common.ExpServerInfo serverInfo, bool isPublic=false)
        {
            var connInfo = new PAMMSGHANDLERLib.tagConnect_Info
            {
                bIsPublic = isPublic ? 1 : 0,
                bsEmailAddress = mbxInfo.Email,
                bsExchangeAlias = mbxInfo.Alias,
                bsExchangeServer = mbxInfo.ServerName,
                bsRDN = mbxInfo.MailboxDN,
                bsSearchName = mbxInfo.ServerDN,
                bExprServerExclusiveConnect = serverInfo.ExprServerExclusiveConnect ? 1 : 0,
                bsExprServer = serverInfo.ExprServer,
                bExprSSL = serverInfo.ExprSSL ? 1 : 0,
                nExchangeVersion = serverInfo.ExchangeVersion,
                bsAuthPackage = serverInfo.AuthPackage 
            };
            string user = "";
            string password = "";
            // On-premises servers get the user name and password stored in the registry under
            // serverInfo.ServerName. If nothing is stored, neither field is assigned.
            if (!serverInfo.IsO365)
            {
                string creds = MapiHelper.GetMapiRegitryMapiCredentials(serverInfo.ServerName);
                if (!String.IsNullOrEmpty(creds))
                {
                    DecodeCredentialsOnPrem(creds, out user, out password);
                    connInfo.userNameStr = user;
                    connInfo.passwordStr = password;
                }
            }
            else
            {
                // Servers flagged IsO365 carry their encoded credentials in ADPATH. The mailbox's
                // address fills the mailbox field, and the mailbox's server name fills both the
                // server and proxy fields.
                DecodeCredentialsO365(serverInfo.ADPATH, out user, out password);
                connInfo.szMailboxStr = mbxInfo.Email;
                connInfo.szServerStr = mbxInfo.ServerName;
                connInfo.proxyServerStr = mbxInfo.ServerName;
                connInfo.userNameStr = user;
                connInfo.passwordStr = password;
            }
            return connInfo;
        }
        /// <summary>
        /// Uses the same mapping as BuildNorneniaMsgHandlerConnectInfo, but fills the MAPI reader
        /// library's connect structure.
        /// </summary>
        public static MAPIREADERLib.tagConnect_Info BuildMapiReaderConnectInfo(Common.ExpMailboxInfo mbxInfo, Common.ExpServerInfo serverInfo, bool isPublic=false)
        {
            var connInfo = new MAPIREADERLib.tagConnect_Info
            {
                bIsPublic = isPublic ? 1 : 0,
                bsEmailAddress = mbxInfo.Email,
                bsExchangeAlias = mbxInfo.Alias,
                bsExchangeServer = mbxInfo.ServerName,
                bsRDN = mbxInfo.MailboxDN,
                bsSearchName = mbxInfo.ServerDN,
                bExprServerExclusiveConnect = serverInfo.ExprServerExclusiveConnect ? 1 : 0,
                bsExprServer = serverInfo.ExprServer,
                bExprSSL = serverInfo.ExprSSL ? 1 : 0,
                nExchangeVersion = serverInfo.ExchangeVersion,
                bsAuthPackage = serverInfo.AuthPackage 
            };
            string user = "";
            string password = "";
            if (!serverInfo.IsO365)
            {
                string creds = MapiHelper.GetMapiRegitryMapiCredentials(serverInfo.ServerName);
                if (!String.IsNullOrEmpty(creds))
                {
                    DecodeCredentialsOnPrem(creds, out user, out password);
                    connInfo.userNameStr = user;
                    connInfo.passwordStr = password;
                }
            }
            else
            {
                DecodeCredentialsO365(serverInfo.ADPATH, out user, out password);
                connInfo.szMailboxStr = mbxInfo.Email;
                connInfo.szServerStr = mbxInfo.ServerName;
                connInfo.proxyServerStr = mbxInfo.ServerName;
                connInfo.userNameStr = user;
                connInfo.passwordStr = password;
            }
            return connInfo;
        }
        /// <summary>
        /// Uses the same mapping again, for the MAPI services library's Connect_Info. Keep all
        /// three Build methods in step when changing which fields are filled.
        /// </summary>
        public static PAMMAPISERVICESLib.Connect_Info BuildNorneniaMapiServicesConnectInfo(Common.ExpMailboxInfo mbxInfo, Common.ExpServerInfo serverInfo, bool isPublic = false)
        {
            var connInfo = new PAMMAPISERVICESLib.Connect_Info
            {
                bIsPublic = isPublic ? 1 : 0,
                bsEmailAddress = mbxInfo.Email,
                bsExchangeAlias = mbxInfo.Alias,
                bsExchangeServer = mbxInfo.ServerName,
                bsRDN = mbxInfo.MailboxDN,
                bsSearchName = mbxInfo.ServerDN,
                bExprServerExclusiveConnect = serverInfo.ExprServerExclusiveConnect ? 1 : 0,
                bsExprServer = serverInfo.ExprServer,
                bExprSSL = serverInfo.ExprSSL ? 1 : 0,
                nExchangeVersion = serverInfo.ExchangeVersion,
                bsAuthPackage = serverInfo.AuthPackage 
            };
            string user = "";
            string password = "";
            if (!serverInfo.IsO365)
            {
                string creds = MapiHelper.GetMapiRegitryMapiCredentials(serverInfo.ServerName);
                if (!String.IsNullOrEmpty(creds))
                {
                    DecodeCredentialsOnPrem(creds, out user, out password);
                    connInfo.userNameStr = user;
                    connInfo.passwordStr = password;
                }
            }
            else
            {
                DecodeCredentialsO365(serverInfo.ADPATH, out user, out password);
                connInfo.szMailboxStr = mbxInfo.Email;
                connInfo.szServerStr = mbxInfo.ServerName;
                connInfo.proxyServerStr = mbxInfo.ServerName;
                connInfo.userNameStr = user;
                connInfo.passwordStr = password;
            }
            return connInfo;

        }
        /// <summary>
        /// Gets a VariantType value with its underlying DateTime value.
        /// </summary>
        /// <param name="comDate">Date as VariantType to convert to DateTime type.</param>
        /// <returns>The DateTime stored in the VARIANT or DateTime.MinValue if invalid or non-existing.</returns>
        public static DateTime GetDateTimeFromVariant(object comDate)
        {
            try
            {
                // Convert.ToDateTime returns DateTime.MinValue for null. A DBNull, or any value
                // that cannot convert, throws into the catch, which traces the error and returns
                // DateTime.MinValue; so any input that does not convert yields MinValue.
                DateTime dateTime = Convert.ToDateTime(comDate);
                if (comDate == null || comDate == DBNull.Value)
                    return DateTime.MinValue;
                return dateTime; // All other cases will return its corresponding datetime
            }
            catch (Exception ex)
            {
                exchangeNORNENIA.TraceWriter.Write(typeof(MapiHelper), "GetDateTimeFromVariant >> Exception", ex);
                return DateTime.MinValue;
            }
        }
    }
}
