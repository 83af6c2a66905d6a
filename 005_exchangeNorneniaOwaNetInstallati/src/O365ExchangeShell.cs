/*
 * Adds or removes the add-in as an organization app in Exchange Online through remote PowerShell.
 * CreateRunspace builds a runspace for the fixed Office 365 PowerShell endpoint from the given
 * credentials. Each public method opens it and runs its cmdlets through pipelines created from it.
 * On success or failure the runspace is closed and disposed, and any error is rethrown. Uninstall
 * looks up the app by display name with Get-App before calling Remove-App.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;
using System.Text;


namespace exchangeNorneniaOwaNetInstallation
{
    public class O365ExchangeShell : IExchangeShell
    {
        /// <summary>
        /// Display name that GetAppId matches against Get-App output to find the app to remove.
        /// </summary>
        private string AppDisplayName = "Brabefen Archive Manager";

        /// <summary>
        /// serverName is only traced; the target is always the endpoint fixed in CreateRunspace.
        /// </summary>
        public void InstallThroughPowerShell(string serverName, string username, string password, string url)
        {
            Trace.WriteLine(serverName + " " + username + " " + url);

            Runspace runspace = O365ExchangeShell.CreateRunspace(password, username);
            try
            {
                runspace.Open();
                var commandOutput = new StringBuilder();

                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Runspace = runspace;

                    Pipeline pipeline = runspace.CreatePipeline();
                    // New-App installs the manifest at url as an organization app, provided to
                    // everyone and enabled by default for each user.
                    Command getAppsCommand = new Command("New-App");
                    getAppsCommand.Parameters.Add("OrganizationApp", true);
                    getAppsCommand.Parameters.Add("Url", url);
                    getAppsCommand.Parameters.Add("ProvidedTo", "Everyone");
                    getAppsCommand.Parameters.Add("DefaultStateForUser", "Enabled");
                    pipeline.Commands.Add(getAppsCommand);

                    pipeline.Invoke();
                }

                runspace.Close();
                runspace.Dispose();

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                runspace.Close();
                runspace.Dispose();
                throw;
            }
        }

        public void UninstallApplication(string serverName, string username, string password)
        {
            Runspace runspace = O365ExchangeShell.CreateRunspace(password, username);
            try
            {

                runspace.Open();
                var commandOutput = new StringBuilder();

                using (PowerShell ps = PowerShell.Create())
                {
                    ps.Runspace = runspace;

                    Pipeline getPipeline = runspace.CreatePipeline();
                    // Two pipelines are needed because a Pipeline can be invoked only once, and
                    // GetAppId uses up the first.
                    Pipeline removePipeline = runspace.CreatePipeline();
                    string appId = GetAppId(getPipeline);

                    // An empty id means no app with that display name was found, so nothing is
                    // removed and only a trace line is written.
                    if (!string.IsNullOrEmpty(appId))
                    {
                        Command removeApp = new Command("Remove-App");
                        removeApp.Parameters.Add("Identity", appId);
                        removeApp.Parameters.Add("OrganizationApp", true);
                        removeApp.Parameters.Add("Confirm", false);
                        removePipeline.Commands.Add(removeApp);

                        removePipeline.Invoke();
                    }
                    else
                    {
                        Trace.WriteLine("Application: " + AppDisplayName + " is not installed");
                    }
                }
                runspace.Close();
                runspace.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                runspace.Close();
                runspace.Dispose();
                throw;
            }
        }

        private string GetAppId(Pipeline pipeline)
        {
            Command getAppsCommand = new Command("Get-App");
            pipeline.Commands.Add(getAppsCommand);

            Collection<PSObject> oAppsOutput = pipeline.Invoke();
            // Takes the first app whose DisplayName equals AppDisplayName exactly, and returns its
            // AppId as a string, or an empty string if none matches.
            PSObject appOId = oAppsOutput.FirstOrDefault(x => x.Properties["DisplayName"].Value.ToString() == AppDisplayName);

            string appId = string.Empty;

            if (appOId != null)
            {
                appId = appOId.Properties["AppId"].Value.ToString();
            }

            return appId;
        }

        /// <summary>
        /// Uses Basic authentication over WSMan, with the password copied character by character
        /// into a SecureString. The runspace is returned unopened.
        /// </summary>
        public static Runspace CreateRunspace(string password, string username)
        {
            string schemaUri = "http://schemas.microsoft.com/powershell/Microsoft.Exchange";
            System.Uri connectionUri = new System.Uri("https://outlook.office365.com/PowerShell-LiveID");

            SecureString secPass = new SecureString();

            foreach (char c in password)
                secPass.AppendChar(c);

            PSCredential creds = new PSCredential(username, secPass);
            WSManConnectionInfo connectionInfo = new WSManConnectionInfo(connectionUri, schemaUri, creds);

            connectionInfo.AuthenticationMechanism = AuthenticationMechanism.Basic;

            return RunspaceFactory.CreateRunspace(connectionInfo);
        }
    }
}
