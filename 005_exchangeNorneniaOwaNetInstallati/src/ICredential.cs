using System;

namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// The administrator's credentials for the Exchange the add-in is installed on.
    /// </summary>
    public interface ICredential {
        String Domain { get; }
        String UserName { get; }
        String Password { get; }
        bool IsValid();
    }
}
