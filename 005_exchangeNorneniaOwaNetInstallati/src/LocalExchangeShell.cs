/*
 * Installs and removes an organization-wide Exchange app by sending New-App, Remove-App and
 * Get-App through the shared RemotePowerShellWrapper instance. Each public method sets the
 * connection to the given server, opens it, runs its cmdlet and closes it. The app is found again
 * by matching the OwaWebConfig display name against Get-App output, which needs the wrapper open,
 * so it runs between Open and Close.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;
using Nornenia.UI;

namespace exchangeNorneniaOwaNetInstallation
{
    class LocalExchangeShell : IExchangeShell
    {
        public void InstallThroughPowerShell(string serverName, string username, string password, string url)
        {
            try
            {
                RemotePowerShellWrapper powerShell = RemotePowerShellWrapper.Instance;

                // Setting the required power-shell variables
                powerShell.SetConnection(serverName, null, null);
                // SetConnection must run before Open, and it gets only the server name, with null
                // for both other arguments.
                powerShell.Open();
                Trace.WriteLine(string.Format("PowerShell command for server[{0}] is preparing", serverName));
                PipelineReader<Object> outputReader = null;
                // OrganizationApp with ProvidedTo Everyone and DefaultStateForUser Enabled adds
                // the app for the whole organization, switched on for every user.
                Command scriptCommand = new Command("New-App");
                scriptCommand.Parameters.Add("OrganizationApp", new SwitchParameter(true));
                scriptCommand.Parameters.Add("Url", url);
                Trace.WriteLine(string.Format("PowerShell command for server[{0}] url [{1}] ", serverName, url));
                scriptCommand.Parameters.Add("ProvidedTo", "Everyone");
                scriptCommand.Parameters.Add("DefaultStateForUser", "Enabled");

                Trace.WriteLine(string.Format("PowerShell command for server[{0}] [{1}] is executed", serverName, scriptCommand.CommandText));
                Collection<PSObject> psOutput = powerShell.PipelineInvoke(scriptCommand, out outputReader);
                
                // Read returns one object. Each message is written to the console only when that
                // object is a collection of error records; otherwise nothing is printed.
                Collection<ErrorRecord> outputErrorRecord = outputReader.Read() as Collection<ErrorRecord>;
                if (outputErrorRecord != null)
                {
                    foreach (ErrorRecord err in outputErrorRecord)
                    {
                        Console.WriteLine("[PowerShell]: Error in cmdlet: " + err.Exception.Message);
                    }
                }



                // Success is judged by looking the app up again. If no app's display name equals
                // the configured one, the user is told to add it from the Exchange Admin Portal,
                // but no exception follows.
                if (string.IsNullOrEmpty(GetAppId(OwaWebConfig.Instance.DisplayName, powerShell)))
                {
                    NorneniaMsgBox.Show(string.Format("The application {0} was not possible to install with PowerShell. Please, add the application into your store from the Exchange Admin Portal.", OwaWebConfig.Instance.DisplayName));
                }

                Trace.WriteLine(string.Format("PowerShell command for server[{0}] finish state [{1}] ", serverName, psOutput));
                powerShell.Close();
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("PowerShell command for server[{0}] finished with error: {1}", serverName, e));
                // Rethrown after tracing so the caller sees the failure, and Close is skipped on
                // this path.
                throw;
            }
        }


        /// <summary>
        /// As in the install, exceptions here reach the caller, and the connection stays open if
        /// one is thrown before Close.
        /// </summary>
        public void UninstallApplication(string serverName, string username, string password)
        {
            RemotePowerShellWrapper powerShell = RemotePowerShellWrapper.Instance;

            // Setting the required power-shell variables
            powerShell.SetConnection(serverName, null, null);
            powerShell.Open();

            PipelineReader<Object> outputReader = null;
            Command scriptCommand = new Command("Remove-App");
            scriptCommand.Parameters.Add("Identity", GetAppId(OwaWebConfig.Instance.DisplayName, powerShell));
            scriptCommand.Parameters.Add("OrganizationApp", new SwitchParameter(true));
            // Confirm set to false keeps Remove-App from prompting. Identity is null when GetAppId
            // finds no match.
            scriptCommand.Parameters.Add("Confirm", new SwitchParameter(false));


            Collection<PSObject> psOutput = powerShell.PipelineInvoke(scriptCommand, out outputReader);
            // close remote PowerShell connection
            powerShell.Close();
        }

        /// <summary>
        /// Runs Get-App on the already open wrapper and returns the AppId of the first app whose
        /// DisplayName equals AppName exactly, comparing case-sensitively. It returns null when
        /// none match.
        /// </summary>
        string GetAppId(string AppName, RemotePowerShellWrapper powerShell)
        {
            PipelineReader<Object> outputReader = null;
            Command scriptCommand = new Command("Get-App");



            Collection<PSObject> psOutput = powerShell.PipelineInvoke(scriptCommand, out outputReader);
            foreach (PSObject obj in psOutput)
            {
                if (obj.Properties["DisplayName"].Value.ToString() == AppName)
                    return obj.Properties["AppId"].Value.ToString();
            }

            return null;


        }




    }
}
