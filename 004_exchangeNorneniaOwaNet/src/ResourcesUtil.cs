using System;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace exchangeNorneniaOwaNet {
    /// <summary>
    /// Get localized string from Exchange.
    /// We recommend always use internal solution, which is GetLocalizedString(). For non-English UI cultures, we use OWA resource from the installed language folder.
    /// </summary>
    public class ResourcesUtil {
        private static readonly string _resourceName = @"Microsoft.Exchange.Clients.Strings";
        private static readonly string _resourceDllName = _resourceName + ".resources.dll";
        /// <summary>
        /// '+' is the reflection separator for the nested IDs enum.
        /// </summary>
        private static readonly string _idsEnumTypeName = string.Format("{0}+IDs", _resourceName);
        // this is the internal method, which can be used by any internal code
        private static readonly string _localizedStringMethodName = "GetLocalizedString";

        /// <summary>
        /// Get resource string by id
        /// </summary>
        /// <param name="key">The resource ID in enum: Microsoft.Exchange.Clients.Strings.IDs</param>
        /// <returns>The localized value of resource string</returns>
        public static string GetResourceString(string key) {
            string str = string.Empty;
            try {
                str = getLocalizedString(key);
                if (!string.IsNullOrEmpty(currentUserUICulture) && currentUserUICulture.StartsWith("en")) {
                    // skip the fallback and return directly
                    return str;
                }
                // else, we use OWA resource
                str = getResourceString(key.ToString(), currentUserUICulture);
            } catch (Exception e) {
                TraceWriter.Error(new ResourcesUtil(), "GetResourceString", e);
                // Any failure in the file fallback, such as a missing registry value or DLL,
                // yields the built-in translation.
                str = getLocalizedString(key);
            }
            TraceWriter.Info(new ResourcesUtil(), "GetResourceString", " key = " + key + "   value = " + str);
            return str;
        }
        private static string getLocalizedString(string key) {
            string str = (string)ReflectionUtil.RunStaticMethodWithEnumParameter(_resourceName, _resourceName, _idsEnumTypeName, _localizedStringMethodName, key);
            return null == str ? string.Empty : str;
        }
        private static string currentUserUICulture {
            // Per-thread culture, so results follow the current request thread.
            get { return Thread.CurrentThread.CurrentUICulture.Name; }
        }
        private static string getResourceString(string key, string culture) {
            // The base name must match the folder language, e.g.
            // "Microsoft.Exchange.Clients.Strings.fr".
            ResourceManager rm = new ResourceManager(_resourceName + "." + getCultureLanguage(culture), findOwaResourceAssembly(culture));
            return rm.GetString(key);
        }
        private static Assembly findOwaResourceAssembly(string culture) {
            // With no install path, the DLL path stays relative, e.g.
            // "fr\Microsoft.Exchange.Clients.Strings.resources.dll".
            string rootPath = string.IsNullOrEmpty(exchangeRegistryPath) ? string.Empty : Path.Combine(exchangeRegistryPath, @"ClientAccess\Owa\Bin\");
            string langPath = Path.Combine(rootPath, getCultureLanguage(culture));
            string resourceDllPath = Path.Combine(langPath, _resourceDllName);
            return Assembly.LoadFrom(resourceDllPath);
        }
        private static string exchangeRegistryPath {
            get { return getExchangeRegistryPath(@"SOFTWARE\Microsoft\Exchange\Setup"); }
        }
        private static string getExchangeRegistryPath(string exchangeSetupRegistry) {
            try {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(exchangeSetupRegistry)) {
                    // A missing MsiInstallPath value casts to null, which the caller treats like
                    // empty.
                    return null == key ? string.Empty : (string)key.GetValue("MsiInstallPath");
                }
            } catch (Exception e) {
                TraceWriter.Error(new ResourcesUtil(), "getExchangePath", e);
            }
            return string.Empty;
        }
        private static string getCultureLanguage(string culture) {
            // zh, pt and sr keep the full culture name as the folder name; other cultures use only
            // the two-letter prefix, so "de-AT" becomes "de".
            if (culture.StartsWith("zh", true, CultureInfo.InvariantCulture)) { // zh-chs, zh-cht, zh-CN,  zh-HK, zh-MO, zh-SG, zh-TW
                return culture;
            } else if (culture.StartsWith("pt", true, CultureInfo.InvariantCulture)) {
                return culture;
            } else if (culture.StartsWith("sr", true, CultureInfo.InvariantCulture)) {
                return culture;
            }
            // Culture names shorter than two characters, such as the invariant culture's empty
            // name, make Substring throw; the caller catches this and returns the built-in string.
            return culture.Substring(0, 2);
        }
    }
}
