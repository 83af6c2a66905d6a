/*
 * Resolves a setting by name from three sources in turn: ConfigurationManager.AppSettings first,
 * then XmlConfig.Instance, and last a web.config file parsed directly from a folder next to the
 * assembly's directory. Each later source is tried only when the earlier one gives null or empty.
 * The last source throws when the key is absent; GetKey catches that and any other exception and
 * returns null. Callers can therefore treat null as "not configured anywhere", while an empty
 * string comes back only when the file source holds an empty value.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web;
using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Reads the web.config in a transparent way
    /// </summary>
    public class ConfigReader
    {
        /// <summary>
        /// Retrieves the key from the web.config
        /// </summary>
        /// <param name="keyName">the key to retrieve</param>
        /// <returns>the value of the key retrieved</returns>
        public static string GetKey(string keyName)
        {
            try
            {
                // An empty value counts as missing, so the next source is consulted.
                string key = ConfigurationManager.AppSettings.Get(keyName);
                if (string.IsNullOrEmpty(key))
                {
                    key = XmlConfig.Instance.GetValue(keyName);
                    if (String.IsNullOrEmpty(key))
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("ConfigReader >> value is null or empty for key '{0}'", keyName));
                        // This call throws when the key is absent from the file, and the catch
                        // below turns that into null.
                        key = ConfigurationFileManager.GetKey(keyName);
                    }
                }
                return key;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Reads appSettings values by parsing a web.config file with XmlDocument, apart from the
    /// configuration system.
    /// </summary>
    public class ConfigurationFileManager
    {
        #region private

        static string _configfilename = null;

        #endregion

        #region public

        public static string GetKey(string key)
        {
            // get web.config
            System.Xml.XmlDocument config = new System.Xml.XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            config.XmlResolver = null;
            // The file is loaded again on every call; no parsed document is kept between lookups.
            config.Load(configfilename());

            // find key
            System.Xml.XmlNode appSettings =
               config.SelectSingleNode("configuration/appSettings");
            if (appSettings != null)
            {
                System.Xml.XmlNode keyNode =
                   appSettings.SelectSingleNode("*[@key='" + key + "']");
                if (keyNode != null)
                {
                    // return value
                    return keyNode.Attributes["value"].Value;
                }
            }
            // Reached when either the appSettings section or the key is missing.
            throw
               new ApplicationException("could not read key [" + key +
               "] in " + configfilename());
        }

        #endregion

        #region private

        private static string configfilename()
        {
            try
            {
                // Returns the stored name when one is set; otherwise the name is computed on every
                // call.
                if (_configfilename != null)
                    return _configfilename;

                string name = AssemblyDir;
                System.Diagnostics.Trace.WriteLine("ConfigurationFileManager >> configfilename >> EntryAssembly = " + name);
                string path = Path.GetDirectoryName(name);
                System.Diagnostics.Trace.WriteLine("ConfigurationFileManager >> configfilename >> path = " + path);
                // If the assembly directory is "C:\\site\\bin", its parent "C:\\site" gives
                // "C:\\site\\exchangeNorneniaOwaNetPath\\web.config".
                string owaWsPath = Path.Combine(path, @"exchangeNorneniaOwaNetPath");
                return Path.Combine(owaWsPath,"web.config");
            }
            catch (Exception exception)
            {
                
                System.Diagnostics.Trace.WriteLine("ConfigurationFileManager >> configfilename >> Exception >> " + exception.ToString());
                // On any failure, a fixed absolute path is used instead.
                return @"C:\Program Files\NORNENIA\Web\exchangePAMOWANet\web.config";
            }
        }

        /// <summary>
        /// Returns the path of the Assembly file
        /// </summary>
        public static string AssemblyDir
        {
            get
            {
                // CodeBase is a file URI, so its path is escaped; UnescapeDataString restores
                // characters such as spaces (%20) before the directory is taken.
                string codebase =
                   Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codebase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        #endregion
    }
}
