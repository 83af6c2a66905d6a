/*
 * Process-wide singleton holding one remote PowerShell runspace to an Exchange server. The
 * connection lives in static fields, so every caller shares it. The call order is SetConnection to
 * build the runspace, then Open, then any PipelineInvoke overload, then Close. Each PipelineInvoke
 * creates a fresh pipeline on that runspace, returns its output, and passes back the pipeline's
 * error reader through the out parameter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;

namespace exchangeNorneniaOwaNetInstallation
{
    public sealed class RemotePowerShellWrapper
    {
        static readonly RemotePowerShellWrapper _instance = new RemotePowerShellWrapper();

        static WSManConnectionInfo _connectionInfo;
        static Runspace _runspace;

        private RemotePowerShellWrapper() { }

        public bool IsOpen
        {
            get
            {
                if (_runspace == null)
                {
                    return false;
                }

                // Compares the state by name, so any state other than Opened, such as Opening or
                // Broken, reports false.
                if (_runspace.RunspaceStateInfo.State.ToString() == "Opened")
                {
                    return true;
                }
                return false;

            }
        }

        public static RemotePowerShellWrapper Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// The credential is null only when both user name and password are null. Calling this
        /// again replaces the stored connection info and runspace.
        /// </summary>
        public void SetConnection(string serverName, string userName, string password)
        {

            PSCredential credential;
            if (userName == null && password == null)
            {
                credential = null;
            }
            else
            {
                credential = new PSCredential(userName, GetSecurePassword(password));
            }

            _connectionInfo = new WSManConnectionInfo(GetLiveConnnectionUri(serverName), GetSchemaUri(), credential);
            _connectionInfo.AuthenticationMechanism = AuthenticationMechanism.Kerberos;
            _runspace = RunspaceFactory.CreateRunspace(_connectionInfo);
        }

        private Uri GetLiveConnnectionUri(string serverName)
        {
            return new Uri(string.Format("http://{0}/powershell?serializationLevel=Full", serverName));
        }

        private SecureString GetSecurePassword(string password)
        {
            SecureString securePassword = new SecureString();

            foreach (var c in password)
            {
                securePassword.AppendChar(c);
            }
            return securePassword;
        }

        private string GetSchemaUri()
        {
            return "http://schemas.microsoft.com/powershell/Microsoft.Exchange";
        }

        /// <summary>
        /// Reads the error reader until the end of the pipeline and returns the errors in the order
        /// read.
        /// </summary>
        private IList<object> ConvertErrorsToObjects(PipelineReader<Object> errors)
        {
            IList<object> objects = new List<object>();

            while (!errors.EndOfPipeline)
            {
                objects.Add(errors.Read());
            }
            return objects;

        }

        /// <summary>
        /// Requires SetConnection first; before that, _runspace is null.
        /// </summary>
        public void Open()
        {
            _runspace.Open();
        }

        public void Close()
        {
            _runspace.Close();
        }

        /// <summary>
        /// Runs a single command; the runspace must already be open.
        /// </summary>
        public Collection<PSObject> PipelineInvoke(Command command, out PipelineReader<object> errors)
        {
            Collection<PSObject> output;
            try
            {
                var pipeline = _runspace.CreatePipeline();
                pipeline.Commands.Add(command);
                output = pipeline.Invoke();
                errors = pipeline.Error;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return output;
        }

        /// <summary>
        /// Sets the execution policy to Unrestricted in the same runspace, then runs the script
        /// text through a fresh pipeline.
        /// </summary>
        public Collection<PSObject> PipelineInvoke(string script, out PipelineReader<object> errors)
        {
            Collection<PSObject> output;
            try
            {
                var pipeline = _runspace.CreatePipeline();
                RunspaceInvoke invoker = new RunspaceInvoke(_runspace);
                invoker.Invoke("Set-ExecutionPolicy Unrestricted");
                pipeline.Commands.AddScript(script);
                output = pipeline.Invoke();
                errors = pipeline.Error;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return output;
        }

        /// <summary>
        /// Adds the commands in list order to one pipeline, so each command receives the output of
        /// the one before it.
        /// </summary>
        public Collection<PSObject> PipelineInvoke(Collection<Command> CommandsList, out PipelineReader<object> errors)
        {
            Collection<PSObject> output;
            try
            {
                var pipeline = _runspace.CreatePipeline();
                foreach (Command command in CommandsList)
                {
                    pipeline.Commands.Add(command);
                }
                output = pipeline.Invoke();
                errors = pipeline.Error;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return output;
        }
    }
}
