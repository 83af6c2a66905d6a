/*
 * Formats trace lines as "Type.method >> 'message'" and sends them to System.Diagnostics.Trace.
 */
using System;
using System.Diagnostics;

namespace EvleTo
{
    public class TraceWriter
    {

        public TraceWriter()
        {
        }

        public static void Write(object obj, string methodName, string message)
        {
            Trace.WriteLine(obj.GetType().Name + "." + methodName + " >> '" + message + "'");
        }

        public static void Write(Type t, string methodName, string message)
        {
            Trace.WriteLine(t.Name + "." + methodName + " >> '" + message + "'");
        }
        /// <summary>
        /// Writes only the exception message and stack trace, so inner exceptions do not appear in
        /// the output.
        /// </summary>
        public static void Write(object obj, string methodName, Exception e)
        {
            Trace.WriteLine(obj.GetType().Name + "." + methodName + " >> '" + e.Message + "' \n" + e.StackTrace);
        }
    }
}
