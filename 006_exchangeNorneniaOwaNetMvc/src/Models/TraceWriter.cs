using System;
using System.Diagnostics;


namespace exchangeNorneniaOwaNetMvc.Models
{
	/// <summary>
	/// Summary description for ExNORNENIALogger.
	/// </summary>
	public static class TraceWriter
	{
		/// <summary>
		/// Get or Set the DebugLevel.
		/// <para>Enable to view include any debug display statement</para>
		/// </summary>
		public static int DebugLevel
		{
			get{return TraceWriter._debugLevel;}
			set{TraceWriter._debugLevel = value; }
		}

		/// <summary>
		/// Writes a failure log to Trace object.
		/// </summary>
		/// <param name="strMethod">Called method</param>
		/// <param name="e">Exception thrown</param>
		public static void Error(string methodName, Exception e)
		{
			System.Diagnostics.Trace.WriteLine( methodName + " >> '" + e.Message + "'" );
			System.Diagnostics.Trace.WriteLine("Stacktrace: " + e.StackTrace);
		}

		/// <summary>
		/// Writes a failure log to Trace object.
		/// </summary>
		/// <param name="strMethod">Called method</param>
		/// <param name="e">Exception thrown</param>
		public static void Error(object obj, string methodName, Exception e)
		{			
			// A null obj drops the type name from the line and writes only the method name.
			if(obj==null)
			{
				System.Diagnostics.Trace.WriteLine( _appName + " : " + methodName + " >> '" + e.Message + "'" );
			}
			else
			{
				System.Diagnostics.Trace.WriteLine( _appName + " : " + obj.GetType().Name + "." + methodName+" >> '" + e.Message + "'" );
			}
			System.Diagnostics.Trace.WriteLine("Stacktrace: " + e.StackTrace);
		}

		/// <summary>
		/// Writes a failure log to Trace object.
		/// </summary>
		/// <param name="strMethod">Called method</param>
		/// <param name="strError">Error message</param>
		public static void Error(object obj, string methodName, string message)
		{
			if(obj==null)
			{
				System.Diagnostics.Trace.WriteLine( _appName + " : " + methodName + " >> '" + message + "'");
			}
			else
			{
				System.Diagnostics.Trace.WriteLine( _appName + " : " + obj.GetType().Name + "." + methodName + " >> '" + message + "'");
			}
		}

		/// <summary>
		/// This overload writes the message and the exception text but no stack trace.
		/// </summary>
		public static void Error(object obj, string methodName, string message, Exception e)
		{
			if(obj==null)
			{
				System.Diagnostics.Trace.WriteLine( _appName + " : " + methodName + " >> '" + message + "'"+ "Exception message: "+ e.Message);
			}
			else
			{
				System.Diagnostics.Trace.WriteLine( _appName + " : " + obj.GetType().Name + "." + methodName + " >> '" + message + "'"+"Exception message: "+ e.Message);
			}
		}

		/// <summary>
		/// Writes a debug message to Trace object only when debug level is set.
		/// </summary>
		/// <param name="strMethod">Called method</param>
		/// <param name="strInfo">Info message</param>
		public static void Info(object obj, string methodName, string message)
		{
			// The debug level is read from DEBUGLEVEL once, on the first Info call, while it is
			// still negative; an unparsable value becomes 0, which keeps Info silent.
			if(_debugLevel<0)
			{
				try
				{
					_debugLevel = Convert.ToInt32(ConfigReader.GetKey("DEBUGLEVEL"));
				}
				catch (Exception )
				{
					_debugLevel = 0;
				}	
			}	
			
			// Only a positive level writes Info messages; Error overloads always write.
			if(_debugLevel>0)
			{
				if(obj==null)
				{
					System.Diagnostics.Trace.WriteLine( _appName + " : " + methodName + " >> '" + message + "'");
				}
				else
				{
					System.Diagnostics.Trace.WriteLine( _appName + " : " +obj.GetType().Name + "." + methodName + " >> '" + message + "'");
				}
			}

		}

		private static int _debugLevel = -1;

		private static string _appName = "exchangePAMOWANetMvc";
	}
}
