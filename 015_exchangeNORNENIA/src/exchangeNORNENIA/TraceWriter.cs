/*
 * Static helpers that write one Trace line in the form Type.method >> 'message', naming the type
 * from a Type or from an object's runtime type. The exception overloads put the exception message
 * in the quotes and add its stack trace on a new line.
 */
using System;
using System.Diagnostics;

namespace exchangeNORNENIA
{
	public static class TraceWriter
	{
        static public void Write(object obj, string methodName, string message)
        {
            // obj must not be null, because GetType on null throws NullReferenceException.
            Trace.WriteLine(obj.GetType().Name + "." + methodName + " >> " + "'" + message + "'");
        }
        static public void Write(Type t, string methodName, string message)
        {
            Trace.WriteLine(t.Name + "." + methodName + " >> " + "'" + message + "'");
        }
		
		static public void Write(Type t, string message)
		{
            Trace.WriteLine(t.Name + " >> " + "'" + message + "'");
		}
		
		static public void Write(Type t, string methodName, Exception e)
		{
            Trace.WriteLine(t.Name + "." + methodName + " >> " + "'" + e.Message + "' \n" + e.StackTrace);
		}
		static public void Write(object obj, string methodName, Exception e)
		{
            Trace.WriteLine(obj.GetType().Name + "." + methodName + " >> " + "'" + e.Message + "' \n" + e.StackTrace);
		}
	}
}
