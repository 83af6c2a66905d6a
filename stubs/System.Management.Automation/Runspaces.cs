// Stands in for PowerShell's runspaces (System.Management.Automation.Runspaces): a local runspace with
// the Exchange snap-in, or a remote one to an Exchange server's PowerShell endpoint, both answered by
// the Exchange Management Shell stand-in (ExchangeShell.cs) over its data file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace System.Management.Automation.Runspaces
{
    public enum RunspaceState
    {
        BeforeOpen,
        Opened,
        Closed,
        Broken
    }

    public sealed class RunspaceStateInfo
    {
        internal RunspaceStateInfo(RunspaceState state)
        {
            State = state;
        }

        public RunspaceState State { get; private set; }
    }

    public enum AuthenticationMechanism
    {
        Basic,
        Kerberos
    }

    public sealed class WSManConnectionInfo
    {
        public WSManConnectionInfo(Uri uri, string shellUri, PSCredential credential)
        {
            // This stub ignores shellUri, while PowerShell's WSManConnectionInfo uses it to pick
            // the shell of the remote endpoint.
            ConnectionUri = uri;
            Credential = credential;
        }

        public Uri ConnectionUri { get; private set; }

        public PSCredential Credential { get; private set; }

        public AuthenticationMechanism AuthenticationMechanism { get; set; }
    }

    public sealed class PSSnapInException : Exception
    {
    }

    /// <summary>
    /// The snap-ins of a local runspace. Installed is the Exchange snap-in of the data file's version.
    /// </summary>
    public sealed class RunspaceConfiguration
    {
        private RunspaceConfiguration()
        {
        }

        public static RunspaceConfiguration Create()
        {
            return new RunspaceConfiguration();
        }

        public PSSnapInInfo AddPSSnapIn(string name, out PSSnapInException warning)
        {
            warning = null;
            if (!string.Equals(name, new ExchangeShell(false, null).SnapIn, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format("The Windows PowerShell snap-in '{0}' is not installed on this machine.", name));
            }

            return new PSSnapInInfo();
        }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace(RunspaceConfiguration runspaceConfiguration)
        {
            // The configuration and its snap-ins are ignored in this stub; PowerShell builds the
            // local runspace from them.
            return new Runspace(null);
        }

        public static Runspace CreateRunspace(WSManConnectionInfo connectionInfo)
        {
            return new Runspace(connectionInfo);
        }
    }

    public class Runspace : IDisposable
    {
        private readonly WSManConnectionInfo _connectionInfo;

        internal Runspace(WSManConnectionInfo connectionInfo)
        {
            _connectionInfo = connectionInfo;
            RunspaceStateInfo = new RunspaceStateInfo(RunspaceState.BeforeOpen);
        }

        public RunspaceStateInfo RunspaceStateInfo { get; private set; }

        /// <summary>
        /// Opens the session; a remote session with a credential needs a user of the data file with
        /// that password.
        /// </summary>
        public void Open()
        {
            var shell = new ExchangeShell(_connectionInfo != null, null);
            PSCredential credential = _connectionInfo == null ? null : _connectionInfo.Credential;
            if (credential != null && !shell.Authenticate(credential.UserName, new NetworkCredential(string.Empty, credential.Password).Password))
            {
                RunspaceStateInfo = new RunspaceStateInfo(RunspaceState.Broken);
                // A refused remote logon throws UnauthorizedAccessException in this stub, where
                // PowerShell throws PSRemotingTransportException.
                throw new UnauthorizedAccessException(string.Format("Connecting to remote server {0} failed: Access is denied.", _connectionInfo.ConnectionUri.Host));
            }

            RunspaceStateInfo = new RunspaceStateInfo(RunspaceState.Opened);
        }

        public void Close()
        {
            RunspaceStateInfo = new RunspaceStateInfo(RunspaceState.Closed);
        }

        public void Dispose()
        {
            Close();
        }

        public Pipeline CreatePipeline()
        {
            return new Pipeline(this);
        }

        internal Collection<PSObject> Invoke(IEnumerable<Command> commands, IEnumerable input, List<object> errors)
        {
            if (RunspaceStateInfo.State != RunspaceState.Opened)
            {
                throw new InvalidOperationException("The runspace is not open; its state is " + RunspaceStateInfo.State + ".");
            }

            return new ExchangeShell(_connectionInfo != null, errors).Run(commands, input);
        }
    }

    public class Pipeline : IDisposable
    {
        private readonly Runspace _runspace;

        internal Pipeline(Runspace runspace)
        {
            _runspace = runspace;
            Commands = new CommandCollection();
            Error = new PipelineReader<object>(new List<object>());
        }

        public CommandCollection Commands { get; private set; }

        /// <summary>
        /// The non-terminating errors of the last Invoke.
        /// </summary>
        public PipelineReader<object> Error { get; private set; }

        public Collection<PSObject> Invoke()
        {
            var errors = new List<object>();
            Error = new PipelineReader<object>(errors);
            return _runspace.Invoke(Commands, null, errors);
        }

        public void Dispose()
        {
        }
    }

    public sealed class CommandCollection : Collection<Command>
    {
        /// <summary>
        /// Adds a script's commands: cmdlets joined by '|', each with -Name value pairs, -Switch,
        /// 'quoted' or "quoted" values, $true and $false, and a first bare value taken as Identity.
        /// </summary>
        public void AddScript(string script)
        {
            // This stub parses the script into cmdlets and parameters; PowerShell's AddScript adds
            // the whole text as one script command.
            Command command = null;
            string parameter = null;
            foreach (Match match in Regex.Matches(script ?? string.Empty, @"'(?:[^']|'')*'|""[^""]*""|\||[^\s|]+"))
            {
                string token = match.Value;
                if (parameter != null && (token == "|" || token.StartsWith("-")))
                {
                    command.Parameters.Add(parameter);
                    parameter = null;
                }

                if (token == "|")
                {
                    command = null;
                }
                else if (command == null)
                {
                    command = new Command(token);
                    Add(command);
                }
                else if (token.StartsWith("-"))
                {
                    parameter = token.Substring(1).TrimEnd(':');
                }
                else
                {
                    object value = token == "$true" ? true : token == "$false" ? (object)false
                        : token[0] == '\'' ? token.Substring(1, token.Length - 2).Replace("''", "'")
                        : token[0] == '"' ? token.Substring(1, token.Length - 2) : token;
                    command.Parameters.Add(parameter ?? "Identity", value);
                    parameter = null;
                }
            }

            if (parameter != null)
            {
                command.Parameters.Add(parameter);
            }
        }
    }

    public class Command
    {
        public Command(string command)
        {
            CommandText = command;
            Parameters = new CommandParameterCollection();
        }

        public string CommandText { get; private set; }

        public CommandParameterCollection Parameters { get; private set; }

        public override string ToString()
        {
            return CommandText;
        }
    }

    public sealed class CommandParameter
    {
        public CommandParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }

    public sealed class CommandParameterCollection : Collection<CommandParameter>
    {
        /// <summary>
        /// A switch parameter, given without a value.
        /// </summary>
        public void Add(string name)
        {
            Add(new CommandParameter(name, null));
        }

        public void Add(string name, object value)
        {
            Add(new CommandParameter(name, value));
        }
    }

    public class PipelineReader<T>
    {
        private readonly List<T> _items;

        internal PipelineReader(List<T> items)
        {
            _items = items;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public bool EndOfPipeline
        {
            get { return _items.Count == 0; }
        }

        /// <summary>
        /// Takes the next object; default(T) when none is left.
        /// </summary>
        public T Read()
        {
            if (_items.Count == 0)
            {
                return default(T);
            }

            T item = _items[0];
            _items.RemoveAt(0);
            return item;
        }

        public Collection<T> ReadToEnd()
        {
            var all = new Collection<T>(_items.ToList());
            _items.Clear();
            return all;
        }
    }
}
