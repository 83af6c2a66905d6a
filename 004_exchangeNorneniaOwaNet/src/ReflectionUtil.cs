/*
 * Calls methods through reflection, so callers can reach types they know only by name at run time.
 * RunStaticMethodWithEnumParameter finds a loaded assembly with GetAssembly, resolves a class and
 * an enum type inside it, and turns a member name into an enum value. It then passes the call to
 * RunMethod. Failures are logged through TraceWriter and returned as null, so a null result can
 * mean an error, a null return value or a void method.
 */
using System;
using System.Reflection;


namespace exchangeNorneniaOwaNet
{
    public class ReflectionUtil
    {       
        public static object RunMethod( Type objectType, object objectInstance, string methodName, ref object[] methodParameters, 
                                        BindingFlags bindingFlags, Type[] paramTypes )
        {
            try
            {
                // The paramTypes array selects one exact overload. If no method matches, GetMethod
                // returns null here instead of throwing.
                MethodInfo info = objectType.GetMethod( methodName, bindingFlags, null, paramTypes, null );
                if( info == null )
                {
                    TraceWriter.Error( string.Format( "There is no method '{0}' for type '{1}'.", methodName, objectType ), null );
                    return null;
                }

                // Invoke writes any out or ref argument values back into the elements of
                // methodParameters, so the caller can read them afterwards.
                return info.Invoke( objectInstance, methodParameters );
            }
            catch( TargetInvocationException tiex )
            {
                // An exception thrown inside the invoked method arrives wrapped in this one.
                // Logging the inner exception records the real cause.
                if ( tiex.InnerException != null )
                {
                    TraceWriter.Error( "RunMethod", tiex.InnerException );
                }
                else
                {
                    TraceWriter.Error( "RunMethod", tiex );
                }
            }
            catch( Exception ex )
            {
                TraceWriter.Error( "RunMethod", ex );
            }

            return null;
        }

        public static object RunStaticMethodWithEnumParameter( string assemblyName, string className, string enumName,
                                                               string methodName, string enumParameterValue )
        {
            try
            {
                Assembly owaSMimeAssembly = GetAssembly(assemblyName);
                
                Type owaSmimeCtlType = owaSMimeAssembly.GetType( className );
                Type enumStreamRenderingOptionType = owaSMimeAssembly.GetType( enumName );

                // The field is looked up by the enum member's exact name. GetValue ignores its
                // argument for a static field, and enum members are static fields.
                FieldInfo enumFieldInfo = enumStreamRenderingOptionType.GetField( enumParameterValue );
                object enumFieldValue = enumFieldInfo.GetValue( enumStreamRenderingOptionType );

                Type[] paramTypes = new Type[] { enumStreamRenderingOptionType };
                object[] methodParameters = new object[] { enumFieldValue };
                BindingFlags bindingFlags = BindingFlags.Static | BindingFlags.Public;

                // Static public binding with a null instance means only a public static method can
                // be found and called.
                return ReflectionUtil.RunMethod( owaSmimeCtlType, null, methodName, ref methodParameters, bindingFlags, paramTypes );
            }
            catch( Exception ex )
            {
                TraceWriter.Error( "RunStaticMethodWithEnumParameter", ex );
            }

            return null;
        }

        public static Assembly GetAssembly(string assemblyName)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                // A name counts as matching when it is a prefix of the full name, so a simple name
                // matches the "Name, Version=…, Culture=…" form. A prefix that belongs to a longer
                // name also matches, and the first match found in the enumeration wins.
                if (asm.FullName.Trim().StartsWith(assemblyName))
                {
                    return asm;
                }
            }

            return null;
        }
    }
}
