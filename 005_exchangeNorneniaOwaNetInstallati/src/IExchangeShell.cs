namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// Registers the add-in (New-App) through an Exchange shell.
    /// </summary>
    public interface IExchangeShell {
        void InstallThroughPowerShell(string serverName, string username, string password, string url);
    }
}
