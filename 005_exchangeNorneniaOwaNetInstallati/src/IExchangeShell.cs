namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// Registers (New-App) and removes (Remove-App) the add-in through an Exchange shell.
    /// </summary>
    public interface IExchangeShell {
        void InstallThroughPowerShell(string serverName, string username, string password, string url);
        void UninstallApplication(string serverName, string username, string password);
    }
}
