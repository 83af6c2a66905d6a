using System;

namespace PermissionProvider
{
    /// <summary>
    /// an object which contains the command name and its parameters to be 
    /// passed to remote exchange powershell
    /// </summary>
    [Serializable]
    public class EMSCommand
    {
        /// <summary>
        /// Arguments go with the command in one serializable object.
        /// </summary>
        public object[] Parameters;

        public EMSCommandType CommandType;

        /// <summary>
        /// Result and Errors come back on the same object.
        /// </summary>
        public object Result;

        public String[] Errors;
    }
}
