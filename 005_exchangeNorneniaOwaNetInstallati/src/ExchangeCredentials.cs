/*
 * Checks a user name and password against Active Directory through a domain-type PrincipalContext,
 * and exposes them read-only through ICredential.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Diagnostics;

namespace exchangeNorneniaOwaNetInstallation
{
    public class ExchangeCredentials : ICredential
    {
        private String _domain;
        private String _userName;
        private String _password;

        public String Domain { get { return _domain; } }
        public String UserName { get { return _userName; } }
        public String Password { get { return _password; } }

        public ExchangeCredentials(String UserName, String Password)
        {
            _userName = UserName;
            _password = Password;
        }

        /// <summary>
        /// Binds with the stored credentials, then validates the same pair using Negotiate, and
        /// disposes the context before returning. A PrincipalServerDownException is traced and
        /// gives false, while other exceptions reach the caller.
        /// </summary>
        public bool IsValid()
        {
            try
            {
                using (PrincipalContext principalContext  = new PrincipalContext(ContextType.Domain, _domain, _userName, _password))
                {
                    return principalContext.ValidateCredentials(_userName, _password, ContextOptions.Negotiate);
                }
                
            }
            catch (PrincipalServerDownException ex)
            {
                Trace.WriteLine("Error: " + ex.Message);
            }

            return false;

        }
    }
    
}
