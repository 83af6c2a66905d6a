/*
 * Holds registry key paths and Azure AD and Graph settings, plus two small types:
 * ShortcutCustomization, which packs four boolean options into a ShortcutCreationFlags bit mask,
 * and RetentionCode with one constant. The key paths use the Wow6432Node branch when the process
 * is 64-bit (IntPtr.Size == 8). The Graph and AAD values are read once from HKLM under
 * RegistryBase during static initialization. Each has a built-in default when the key exists but
 * the value does not, and each is null when the key itself is missing.
 */
using System;
using Microsoft.Win32;

namespace exchangeNORNENIA.Common
{
	public class Constants
	{
        public static readonly string RegistryBase = IntPtr.Size == 8 ? "SOFTWARE\\Wow6432Node\\Brabefen\\exchangeNORNENIA" : "SOFTWARE\\Brabefen\\exchangeNORNENIA";
        public static readonly string OEMRegistryBase = IntPtr.Size == 8 ? "SOFTWARE\\Wow6432Node\\Brabefen\\OEM" : "SOFTWARE\\Brabefen\\OEM";
        public static readonly string StorageRegistryBase = IntPtr.Size == 8 ? "SOFTWARE\\Wow6432Node\\Brabefen\\exchangeNORNENIA\\OfflineStorage" : "SOFTWARE\\Brabefen\\exchangeNORNENIA\\OfflineStorage";
        public static readonly string LicenseMSRegistryBase = (IntPtr.Size == 8 ? "SOFTWARE\\Wow6432Node\\Microsoft\\{CCF15762-9873-4ED2-A4F0-8477292E91CB}" : "SOFTWARE\\Microsoft\\{CCF15762-9873-4ED2-A4F0-8477292E91CB}");
        public static readonly string CurrentControlSet = "SYSTEM\\CurrentControlSet\\Services";

        /// <summary>
        /// Static initializers run in textual order, so these depend on RegistryBase being declared
        /// above them; otherwise OpenSubKey would get null and throw.
        /// </summary>
        public static readonly string GraphResourceId = GetGraphResourceId();
        public static readonly string AadInstance = GetAadInstance();
        public static readonly string NativeAppRedirectUri = GetNativeAppRedirectUri();
        public static readonly string ApiVersion = "2013-11-08";
        public static readonly string GraphDomainName = GetGraphDomainName();

		static string GetGraphDomainName()
		{
            string resourceId = GetGraphResourceId();
            if (resourceId == null)
                return null;
            return resourceId.Substring(8).TrimEnd('/');
        }

        private static string GetGraphResourceId()
        {
            // A registry value that is not a string makes the cast throw, which surfaces as a
            // TypeInitializationException on first use of Constants.
            using (var rk = Registry.LocalMachine.OpenSubKey(RegistryBase))
            {
                if (rk != null)
                    return (string)rk.GetValue("GraphResourceId", "https://graph.windows.net");
                return null;
            }
        }

        private static string GetAadInstance()
        {
            using (var rk = Registry.LocalMachine.OpenSubKey(RegistryBase))
            {
                if (rk != null)
                    return (string) rk.GetValue("AadInstance", "https://login.windows.net/{0}");
                return null;
            }
        }

        private static string GetNativeAppRedirectUri()
        {
            using (var rk = Registry.LocalMachine.OpenSubKey(RegistryBase))
            {
                if (rk != null)
                    return (string)rk.GetValue("NativeAppRedirectUri", "");
                return null;
            }
        }
    }

    /// <summary>
    /// Shortcut options are kept as separate booleans and combined into one bit mask by Flag.
    /// </summary>
    public class ShortcutCustomization
    {
        private bool _attachmentLink;
        private bool _keepRTF;
        private bool _keepHTML;
        private bool _overwriteAlways;

        private int _value;
        private string _extra = string.Empty;

        public ShortcutCustomization()
        {
            this._attachmentLink = false;
            this._keepRTF = false;
            this._keepHTML = false;
            this._overwriteAlways = false;
            this._value = 0;
            this._extra = string.Empty;
        }

        public bool CreateAttachmentLink
        {
            get
            {
                return this._attachmentLink;
            }
            set
            {
                this._attachmentLink = value;
            }
        }
        
        public bool KeepRTF
        {
            get
            {
                return this._keepRTF;
            }
            set
            {
                this._keepRTF = value;
            }
        }
        public bool KeepHTML
        {
            get
            {
                return this._keepHTML;
            }
            set
            {
                this._keepHTML = value;
            }
        }
        
        public bool OverwriteAlways
        {
            get
            {
                return this._overwriteAlways;
            }
            set
            {
                this._overwriteAlways = value;
            }
        }

        public int ExtraValue
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
        public string ExtraString
        {
            get
            {
                return this._extra;
            }
            set
            {
                this._extra= value;
            }
        }

        /// <summary>
        /// Sets one ShortcutCreationFlags bit for each enabled option, so with all four off the
        /// result is 0; ExtraValue and ExtraString are not part of the mask.
        /// </summary>
        public int Flag
        {
            get
            {
                int flag = 0;
                if (this._attachmentLink)
                {
                    flag |= (int)ShortcutCreationFlags.CreateLinksForAttachments;
                }
                if (this._keepRTF)
                {
                    flag |= (int)ShortcutCreationFlags.LeaveRTFBody;
                }
                if (this._keepHTML)
                {
                    flag |= (int)ShortcutCreationFlags.LeaveHTMLBody;
                }
                if (this._overwriteAlways)
                {
                    flag |= (int)ShortcutCreationFlags.OverwriteAlways;
                }
                return flag;
            }
        }
    }

    public class RetentionCode
    {
        public const int DELETION_REQUEST = -5;
    }
}
