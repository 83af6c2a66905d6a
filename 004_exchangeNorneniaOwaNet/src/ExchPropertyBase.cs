using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;

namespace exchangeNorneniaOwaNet
{
        /// <summary>
        /// Base class for Exchange server properties
        /// </summary>
        public abstract class ExchPropertyBase : IExchProperty
        {
            #region Private and protected members

            /// <summary>
            /// Name of the registry value that holds the Exchange install path
            /// </summary>
            protected static readonly string MsiInstallPathRegistry = "MsiInstallPath";

            /// <summary>
            /// Resource name constant
            /// </summary>
            private static readonly string _resourceName = "Microsoft.Exchange.Clients.Strings";

            /// <summary>
            /// Satellite assembly DLL file name constant
            /// </summary>
            private static readonly string _resourceDllName = _resourceName + ".resources.dll";

            /// <summary>
            /// Ids enumeration type name constant
            /// </summary>
            private static readonly string _idsEnumTypeName = string.Format("{0}+IDs", _resourceName);

            /// <summary>
            /// GetLocalizedString method name constant
            /// </summary>
            private static readonly string _localizedStringMethodName = "GetLocalizedString";

            #endregion Private and protected members

            /// <summary>
            /// Gets Exchange server install path
            /// </summary>
            public string ExchangePath
            {
                // Reads the registry on every access, so callers that use ExchangePath more than
                // once per request repeat the lookup.
                get { return GetExchangePath(this.ExchangeSetupRegistry); }
            }

            /// <summary>
            /// Gets Exchange server install path from the specified setup registry key
            /// </summary>
            public static string GetExchangePath(string exchangeSetupRegistry)
            {
                const string functionName = "GetExchangePath";
                try
                {
                    // OpenSubKey returns null when the key is absent, which is reported as an
                    // empty path rather than an error.
                    using (RegistryKey serverKey = Registry.LocalMachine.OpenSubKey(exchangeSetupRegistry))
                    {
                        // The value is cast to string, so a non-string MsiInstallPath value throws
                        // here and ends in the catch below, which also yields an empty path.
                        return serverKey == null ? string.Empty : (string)serverKey.GetValue(MsiInstallPathRegistry);
                    }
                }
                catch (Exception exception)
                {
                    TraceWriter.Error(functionName, exception);
                }

                return string.Empty;
            }

            /// <summary>
            /// Gets Exchange server setup registry key
            /// </summary>
            public abstract string ExchangeSetupRegistry { get; }

            /// <summary>
            /// Gets Exchange server OWA Bin directory path
            /// </summary>
            public abstract string OwaBinDirPath { get; }

            #region IExchProperty Members

            /// <summary>
            /// Gets localized string with specified key using Exchange resources
            /// </summary>
            public string GetLocalizedString(string key)
            {
                // Resolves the resource type, its IDs enum and the static GetLocalizedString
                // method by name through reflection, with key parsed as a member of that enum.
                string localizedResource =
                    (string)ReflectionUtil.RunStaticMethodWithEnumParameter(_resourceName,
                        _resourceName, _idsEnumTypeName, _localizedStringMethodName, key);

                return localizedResource;
            }

            /// <summary>
            /// Gets Exchange-specific string resource
            /// </summary>
            /// <param name="key">String resource key</param>
            /// <returns>String resource for the specified key</returns>
            public string GetResourceString(string key)
            {
                const string functionName = "GetResourceString";
                string userCulture = MailboxUtil.CurrentUserUICulture;

                string localizedString = string.Empty;

                // Cultures starting with "en" skip the satellite assembly and use the built-in
                // strings; a null or empty culture goes on to the satellite path and, if that
                // throws, lands in the fallback below.
                if (!string.IsNullOrEmpty(userCulture) && userCulture.StartsWith("en"))
                {
                    localizedString = GetLocalizedString(key);
                    return localizedString;
                }

                try
                {
                    // Any failure loading the satellite assembly or resource falls back to the
                    // built-in string, so a missing language folder never surfaces to the caller.
                    localizedString = GetResourceString(key, userCulture);
                }
                catch (Exception exception)
                {
                    TraceWriter.Error(functionName + " >> " + userCulture, exception);
                    localizedString = GetLocalizedString(key);
                }
                return localizedString;
            }

            /// <summary>
            /// Gets the Exchange-specific locale string
            /// </summary>
            /// <param name="key">Locale string key</param>
            /// <param name="culture">Locale in xx-xx format that's used to load Exchange DLL resource</param>
            /// <returns>Locale string for the specified user locale</returns>
            public string GetResourceString(string key, string culture)
            {
                // The manifest base name and the satellite folder both use the mapped culture, so
                // they must be derived by the same getCultureLanguage call to match.
                var resourceManager =
                   new System.Resources.ResourceManager(_resourceName + "." + getCultureLanguage(culture),
                       findOwaResourceAssembly(culture));

                return resourceManager.GetString(key);
            }

            #endregion IExchProperty Members

            #region Helper methods

            /// <summary>
            /// Finds OWA's satellite assembly for the specified culture
            /// </summary>
            /// <param name="culture">Culture</param>
            /// <returns>OWA satellite assembly for the specified culture</returns>
            private System.Reflection.Assembly findOwaResourceAssembly(string culture)
            {
                // When OwaBinDirPath is empty this resolves relative to the process working
                // directory.
                string cultureDir = Path.Combine(OwaBinDirPath, getCultureLanguage(culture));
                string assemblyFilePath = Path.Combine(cultureDir, _resourceDllName);

                return System.Reflection.Assembly.LoadFrom(assemblyFilePath);
            }

            /// <summary>
            /// Gets culture/language for the specified culture
            /// </summary>
            /// <param name="culture">Culture</param>
            /// <returns>Culture/language</returns>
            private static string getCultureLanguage(string culture)
            {
                // Chinese cultures are mapped to the folder names used for the satellite
                // assemblies, e.g. "zh-TW" becomes "zh-hk" and "zh-CN", "zh-SG" and "zh-MO" become
                // "zh-hans"; other zh cultures pass through unchanged.
                if (culture.StartsWith("zh", true, CultureInfo.InvariantCulture))
                {
                    if (string.Compare(culture, "zh-tw", true) == 0)
                        return "zh-hk";
                    if (string.Compare(culture, "zh-cn", true) == 0)
                        return "zh-hans";
                    if (string.Compare(culture, "zh-sg", true) == 0)
                        return "zh-hans";
                    if (string.Compare(culture, "zh-mo", true) == 0)
                        return "zh-hans";
                    
                    return culture;
                }
                // Portuguese and Serbian keep the full culture name because their folders are
                // region or script specific.
                if (culture.StartsWith("pt", true, CultureInfo.InvariantCulture))
                    return culture;
                if (culture.StartsWith("sr", true, CultureInfo.InvariantCulture))
                    return culture;
                // All other cultures are cut to the two-letter language, e.g. "de-AT" becomes
                // "de"; a culture shorter than two characters throws here.
                return culture.Substring(0, 2);
            }

            #endregion Helper methods
        }
}
