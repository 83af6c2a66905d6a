/*
 * Runs Exchange commands on a remote server over WS-Management through one shared runspace.
 * Callers go through SetConnection, which builds the connection and an unopened runspace, then
 * Open, then PipelineInvoke as often as needed, then Close or Dispose. The connection and runspace
 * are static, so a later SetConnection replaces them for every user of the singleton. Each
 * successful pipeline is kept in _pipelines so the error reader handed to the caller stays
 * readable until Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;

namespace PermissionProvider
{
    public sealed class RemotePowerShellWrapper
    {
        private static RemotePowerShellWrapper _instance;

        /// <summary>
        /// Double-checked locking on the type object; the inner check keeps two racing threads from
        /// creating two instances.
        /// </summary>
        public static RemotePowerShellWrapper Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (typeof(RemotePowerShellWrapper))
                    {
                        if (_instance == null)
                        {
                            _instance = new RemotePowerShellWrapper();
                        }
                    }
                }
                return _instance;
            }
        }

        private RemotePowerShellWrapper()
        {
        }

        /// <summary>
        /// Static, so every caller shares the last server and credentials set.
        /// </summary>
        private static WSManConnectionInfo _connectionInfo;
        private static Runspace _runspace;
        // The pipelines whose error readers were handed out; Dispose releases them.
        private readonly List<Pipeline> _pipelines = new List<Pipeline>();

        /// <summary>
        /// Compares the state name as text. It is false before SetConnection and in any state other
        /// than Opened, such as BeforeOpen, Broken or Closed.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (_runspace == null)
                {
                    return false;
                }
                if (_runspace.RunspaceStateInfo.State.ToString() == "Opened")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Uses Kerberos authentication and leaves the runspace unopened, so Open must follow
        /// before any PipelineInvoke.
        /// </summary>
        public void SetConnection(string serverName, string userName, string password)
        {
            PSCredential credentials = new PSCredential(userName, this.GetSecurePassword(password));

            _connectionInfo = new WSManConnectionInfo(this.GetLiveConnnectionUri(serverName), this.GetSchemaUri(), credentials);
            _connectionInfo.AuthenticationMechanism = AuthenticationMechanism.Kerberos;
            _runspace = RunspaceFactory.CreateRunspace(_connectionInfo);
        }

        private Uri GetLiveConnnectionUri(string serverName)
        {
            Uri connectionUri = new Uri("http://" + serverName + @"/PowerShell");

            return connectionUri;
        }

        /// <summary>
        /// Copies the password one character at a time; an empty string gives an empty
        /// SecureString, and a null one throws in the foreach.
        /// </summary>
        private SecureString GetSecurePassword(string password)
        {
            SecureString securePassword = new SecureString();

            foreach (char c in password)
            {
                securePassword.AppendChar(c);
            }

            return securePassword;
        }

        private string GetSchemaUri()
        {
            // Selects the Exchange configuration of the remote PowerShell endpoint.
            return "http://schemas.microsoft.com/powershell/Microsoft.Exchange";
        }

        /// <summary>
        /// Drains the reader until EndOfPipeline, returning the error records in the order they
        /// were written.
        /// </summary>
        private IList<object> ConvertErrorsToObjects(PipelineReader<object> errors)
        {
            IList<object> errorList = new List<object>();
            while (!errors.EndOfPipeline)
            {
                errorList.Add(errors.Read());
            }

            return errorList;
        }

        public void Open()
        {
            _runspace.Open();
        }

        public void Close()
        {
            _runspace.Close();
        }

        /// <summary>
        /// Pipelines are disposed before the runspace, and any error reader taken from them can no
        /// longer be read.
        /// </summary>
        public void Dispose()
        {
            foreach (Pipeline pipeline in _pipelines)
            {
                pipeline.Dispose();
            }
            _pipelines.Clear();
            _runspace.Dispose();
        }

        public Collection<PSObject> PipelineInvoke(Command command, out PipelineReader<object> errors)
        {
            Collection<PSObject> result = null;
            Pipeline pipeline = _runspace.CreatePipeline();
               
            try
            {
                pipeline.Commands.Add(command);

                result = pipeline.Invoke();
                errors = pipeline.Error;
                // Kept only after Invoke succeeds, so errors stays tied to a live pipeline until
                // Dispose.
                _pipelines.Add(pipeline);
            }
            catch (Exception ex)
            {
                // Only a failed pipeline is disposed here: the error reader handed out through
                // errors belongs to the pipeline, which the caller reads before Dispose.
                pipeline.Dispose();
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Commands run as one pipeline in list order, each feeding the next; failure handling
        /// matches the single-command overload.
        /// </summary>
        public Collection<PSObject> PipelineInvoke(Collection<Command> CommandsList, out PipelineReader<object> errors)
        {
            Collection<PSObject> result = null;
            Pipeline pipeline = _runspace.CreatePipeline();

            try
            {
                foreach (var command in CommandsList)
                {
                    pipeline.Commands.Add(command);
                }

                result = pipeline.Invoke();
                errors = pipeline.Error;
                _pipelines.Add(pipeline);
            }
            catch (Exception ex)
            {
                pipeline.Dispose();
                throw ex;
            }

            return result;
        }
    }
}
