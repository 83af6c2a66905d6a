namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// The captions of the wizard's steps and of its start button.
    /// </summary>
    public interface IInstallationTexts {
        string FilesInstallation { get; }
        string IISInstallation { get; }
        string PowerShellInstallation { get; }
        string Finished { get; }
        string InstallButtonText { get; }
    }
}
