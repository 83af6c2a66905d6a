namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// The administrator's credentials for the Exchange the add-in is installed on.
    /// </summary>
    public interface ICredential {
        bool IsValid();
    }
}
