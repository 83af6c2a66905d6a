/*
 * Checks Office 365 credentials by trying to open a PowerShell runspace built from them through
 * O365ExchangeShell.CreateRunspace. The credentials count as valid only if the runspace opens.
 * Domain is never assigned here, so it reads null.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Security.Authentication;
using System.Diagnostics;
using System.Security;

using System.Management.Automation;
using System.Management.Automation.Runspaces;


namespace exchangeNorneniaOwaNetInstallation
 {
    class CredentialO365 : ICredential
    {
        private String _domain;
        private String _userName;
        private String _password;

        public String Domain { get { return _domain; } }
        public String UserName { get { return _userName; } }
        public String Password { get { return _password; } }

        public CredentialO365(String UserName, String Password)
        {
            _userName = UserName;
            _password = Password;
        }

        /// <summary>
        /// Returns true only when the runspace opens. Any exception from creating or opening it is
        /// traced and yields false. The finally block closes and disposes the runspace in both
        /// outcomes, so no session stays open after the check.
        /// </summary>
        public bool IsValid()
        {
            Runspace allSessions = null;
            try
            {
                allSessions = O365ExchangeShell.CreateRunspace(_password, _userName);
                allSessions.Open();
            }
            catch (Exception e1)
            {

                Trace.WriteLine("Error to open Runspace while checking O365 credentials: " + e1.Message);
                return false;

            }
            finally
            {
                // If CreateRunspace throws, allSessions is still null here, so there is nothing
                // to close.
                if (allSessions != null)
                {
                    allSessions.Close();
                    allSessions.Dispose();
                }
            }

            return true;

        }
    }
}
