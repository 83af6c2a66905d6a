// Stands in for System.DirectoryServices.AccountManagement's credential check against a domain controller,
// which Mono 6.8 lacks. The domain is the one of the Exchange shell stand-in (stubs/System.Management.Automation):
// its data file, named by the environment variable EXCHANGE_SHELL_DATA, lists the users with their passwords
// (<ExchangeShell Domain="CORP"> <User Name="John Doe" Alias="jdoe" Password="secret" /> ...). A user name is
// matched as Name, Alias, DOMAIN\Alias or Alias@domain, ignoring case; the password must match exactly.
// With no data file no domain controller answers (PrincipalServerDownException).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain = 1
    }

    [Flags]
    public enum ContextOptions
    {
        Negotiate = 1
    }

    public class PrincipalServerDownException : Exception
    {
        public PrincipalServerDownException(string message) : base(message)
        {
        }
    }

    public class PrincipalContext : IDisposable
    {
        internal const string DataFileSetting = "EXCHANGE_SHELL_DATA";

        private readonly XElement _domain;

        public PrincipalContext(ContextType contextType, string name) : this(contextType, name, null, null)
        {
        }

        /// <summary>
        /// Binds to the domain; the user name and password are checked by ValidateCredentials.
        /// </summary>
        public PrincipalContext(ContextType contextType, string name, string userName, string password)
        {
            string path = Environment.GetEnvironmentVariable(DataFileSetting);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new PrincipalServerDownException("The server could not be contacted.");
            }

            _domain = XDocument.Load(path).Root;
        }

        public bool ValidateCredentials(string userName, string password, ContextOptions options)
        {
            string domain = (string)_domain.Attribute("Domain") ?? string.Empty;
            string name = userName ?? string.Empty;
            if (name.StartsWith(domain + "\\", StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(domain.Length + 1);
            }
            else if (name.EndsWith("@" + domain, StringComparison.OrdinalIgnoreCase) || name.IndexOf('@') > 0 && name.Substring(name.IndexOf('@') + 1).StartsWith(domain + ".", StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(0, name.IndexOf('@'));
            }

            XElement user = _domain.Elements("User").FirstOrDefault(u =>
                string.Equals((string)u.Attribute("Name"), name, StringComparison.OrdinalIgnoreCase) ||
                string.Equals((string)u.Attribute("Alias"), name, StringComparison.OrdinalIgnoreCase));
            return user != null && (string)user.Attribute("Password") == password;
        }

        public void Dispose()
        {
        }
    }
}
