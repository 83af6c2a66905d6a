/*
 * Wraps the settings store reached through ConfigurationFileManager in static helpers that never
 * throw to the caller. Reads fall back to the caller's default. Writes log the exception through
 * TraceWriter and return false. CreateKeyIfNotExists reads first and then writes, so it stores
 * defaultValue only when the read yields null.
 */
using System;

using exchangeNORNENIA.Common;
using EvleTo;

namespace exchangeNORNENIA.Common
{
	/// <summary>
	/// Config class is responsible for maintaining access to the elements inside a 
	/// configuration file for a particular Application Domain. 
	/// </summary>
	public sealed class Config
	{
		#region Constructor / Destructor
		//Make the constructor private to prevent the class from being instantiated.
		private Config() { }

		#endregion

		#region Methods to access configuration properties
        /// <summary>
        /// Any exception from the lookup yields defaultValue, not just a missing key, so a caller
        /// cannot tell a failed read from an absent setting.
        /// </summary>
        public static string GetConfigKey(string keyName, string defaultValue)
        {
            try
            {
                return ConfigurationFileManager.getNorneniaSetting(keyName, defaultValue);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static bool CreateKeyIfNotExists(string keyName, string defaultValue)
        {
            try
            {
                // Null is passed as the default so that a null result marks the key as absent. An
                // existing value is left untouched, even one equal to defaultValue.
                if (ConfigurationFileManager.getNorneniaSetting(keyName, null) == null)
                {
                    ConfigurationFileManager.setNorneniaSetting(keyName, defaultValue);
                }
                // True is returned both when the key was created and when it already existed.
                return true;
            }
            catch (Exception ex)
            {
                TraceWriter.Write(typeof(Config), "CreateKeyIfNotExists >> Failed to create key", ex);
                return false;
            }
        }

        public static bool SetConfigKey(string keyName, string newValue)
        {
            try
            {
                ConfigurationFileManager.setNorneniaSetting(keyName, newValue);
                return true;
            }
            catch (Exception ex)
            {
                TraceWriter.Write(typeof(Config), "SetConfigKey >> Failed to update key", ex);
                return false;
            }
        }
        #endregion
	}
}
