/*
 * Invokes methods chosen at run time by name through reflection, logging failures through
 * TraceWriter and returning null instead of throwing. RunStaticMethodWithEnumParameter finds a
 * loaded assembly by name prefix with GetAssembly, resolves a class and an enum value from it, and
 * passes them to RunMethod.
 */
#region Require

using System;
using System.Reflection;
using System.Resources;
using System.Security;

#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class ReflectionUtil
    {
        #region Run Methods

        /// <summary>
        /// Run method of object.
        /// </summary>
        /// <param name="objectType"></param>
        /// <param name="objectInstance"></param>
        /// <param name="methodName"></param>
        /// <param name="methodParameters"></param>
        /// <param name="bindingFlags"></param>
        /// <param name="paramTypes"></param>
        /// <returns></returns>
        public static object RunMethod(Type objectType, object objectInstance, string methodName, ref object[] methodParameters, BindingFlags bindingFlags, Type[] paramTypes)
        {
            try
            {
                // The lookup matches name, binding flags and exact parameter types, so paramTypes
                // selects between overloads.
                MethodInfo method = objectType.GetMethod(methodName, bindingFlags, null, paramTypes, null);
                if (method == null)
                    TraceWriter.Error(string.Format("There is no method '{0}' for type '{1}'.", methodName, objectType), null);

                // Invoke writes by-ref and out results back into methodParameters, which is why
                // the array is passed by ref; a null instance serves for static methods.
                return method.Invoke(objectInstance, methodParameters);
            }
            catch (TargetInvocationException tie)
            {
                // Exceptions thrown inside the invoked method arrive wrapped, so the inner one is
                // logged when present. A null return means failure, a null result or a void method
                // alike.
                if (tie.InnerException != null)
                    TraceWriter.Error("RunMethod", tie.InnerException);
                else
                    TraceWriter.Error("RunMethod", tie);
            }
            catch (Exception ex)
            {
                TraceWriter.Error("RunMethod", ex);
            }

            return null;
        }

        public static object RunStaticMethodWithEnumParameter(string assemblyName, string className, string enumName, string methodName, string enumParameterValue)
        {
            try
            {
                Assembly assembly = GetAssembly(assemblyName);
                Type type = assembly.GetType(className);
                Type enumType = assembly.GetType(enumName);
                // The enum member is read as a public static field by name, for example a member
                // named X; the object passed to GetValue is ignored for static fields.
                object enumObject = enumType.GetField(enumParameterValue).GetValue(enumType);
                Type[] paramTypes = new Type[] { enumType };
                BindingFlags bindingFlags = BindingFlags.Static | BindingFlags.Public;
                object[] methodParam = new object[] { enumObject };

                return RunMethod(type, null, methodName, ref methodParam, bindingFlags, paramTypes);
            }
            catch (Exception ex)
            {
                TraceWriter.Error("RunStaticMethodWithEnumParameter", ex);
            }

            return null;
        }

        public static Assembly GetAssembly(string assemblyName)
        {
            foreach (Assembly assm in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Prefix match on the full name, so the first loaded assembly whose name starts
                // with the text wins; null when none matches.
                if (assm.FullName.Trim().StartsWith(assemblyName))
                {
                    return assm;
                }
            }

            return null;
        }
        
        #endregion

    }
}
