/*
 * Writes diagnostics to System.Diagnostics.Trace. Error overloads always write, and those taking
 * an exception also log its stack trace, except the one that merges a message. Info writes only
 * when the debug level is above zero. The level is read lazily from DEBUGLEVEL on the first Info
 * call, unless DebugLevel was set before that.
 */
using System;
using System.Diagnostics;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// TraceWriter class is a helper for handling Trace writing
    /// </summary>
    public static class TraceWriter
    {
        #region Private members

        /// <summary>
        /// -1 marks "not loaded yet"; any value of 0 or more skips loading.
        /// </summary>
        private static int _debugLevel = -1; // set on the first call
        private static string _appName = "exchangePAMOWANet";

        #endregion Private members

        public static int DebugLevel
        {
            get { return _debugLevel; }
            // Setting this before the first Info call bypasses reading DEBUGLEVEL.
            set { _debugLevel = value; }
        }

        public static void Error(string methodName, Exception e)
        {
            Trace.WriteLine(methodName + " >> '" + e.Message + "'");
            Trace.WriteLine("Stacktrace: " + e.StackTrace);
        }

        public static void Error(object obj, string methodName, Exception e)
        {
            Trace.WriteLine(_appName + " : " + obj.GetType().Name + "." + methodName + " >> '" + e.Message + "'");
            Trace.WriteLine("Stacktrace: " + e.StackTrace);
        }

        public static void Error(object obj, string methodName, string message)
        {
            Trace.WriteLine(_appName + " : " + obj.GetType().Name + "." + methodName + " >> '" + message + "'");
        }

        public static void Error(object obj, string methodName, string message, Exception e)
        {
            // Only the exception's message is appended here, with no stack trace.
            Trace.WriteLine(_appName + " : " + obj.GetType().Name + "." + methodName +
                " >> '" + message + "'" + "Exception message: " + e.Message);
        }

        public static void Info(object obj, string methodName, string message)
        {
            if (_debugLevel < 0)
            {
                try
                {
                    string dbglevel = ConfigReader.GetKey("DEBUGLEVEL");
                    // A null value converts to 0; a non-numeric value throws, and the catch also
                    // sets 0, so logging stays off.
                    _debugLevel = Convert.ToInt32(dbglevel);
                }
                catch (Exception)
                {
                    _debugLevel = 0;
                }
            }

            if (_debugLevel > 0)
            {
                // Info accepts a null obj and then omits the type name from the line.
                if (obj == null)
                    Trace.WriteLine(_appName + " : " + methodName + " >> '" + message + "'");
                else
                    Trace.WriteLine(_appName + " : " + obj.GetType().Name + "." + methodName + " >> '" + message + "'");
            }
        }
    }
}
