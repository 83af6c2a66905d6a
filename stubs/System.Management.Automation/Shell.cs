// Stands in for PowerShell's own small types (System.Management.Automation): credentials, switches,
// error records, snap-in info and the PowerShell and RunspaceInvoke hosts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Runspaces;
using System.Security;

namespace System.Management.Automation
{
    public sealed class PSCredential
    {
        public PSCredential(string userName, SecureString password)
        {
            // This stub accepts a null user name or password; PowerShell's PSCredential throws for
            // either.
            UserName = userName;
            Password = password;
        }

        public string UserName { get; private set; }

        public SecureString Password { get; private set; }
    }

    public struct SwitchParameter
    {
        public SwitchParameter(bool isPresent)
        {
            IsPresent = isPresent;
        }

        public bool IsPresent { get; private set; }
    }

    /// <summary>
    /// A non-terminating error of a cmdlet; it prints as its message.
    /// </summary>
    public class ErrorRecord
    {
        public ErrorRecord(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }

        public override string ToString()
        {
            return Exception.Message;
        }
    }

    public class PSSnapInInfo
    {
    }

    public sealed class PowerShell : IDisposable
    {
        private PowerShell()
        {
        }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public Runspace Runspace { get; set; }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Runs a script (a pipeline of cmdlets with their parameters) in a runspace.
    /// </summary>
    public class RunspaceInvoke
    {
        private readonly Runspace _runspace;

        public RunspaceInvoke(Runspace runspace)
        {
            if (runspace == null)
            {
                throw new ArgumentNullException("runspace");
            }

            _runspace = runspace;
        }

        public Collection<PSObject> Invoke(string script)
        {
            return Invoke(script, null);
        }

        public Collection<PSObject> Invoke(string script, IEnumerable input)
        {
            IList errors;
            return Invoke(script, input, out errors);
        }

        public Collection<PSObject> Invoke(string script, IEnumerable input, out IList errors)
        {
            var errorList = new List<object>();
            var commands = new CommandCollection();
            commands.AddScript(script);
            errors = errorList;
            return _runspace.Invoke(commands, input, errorList);
        }
    }
}
