namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// The install steps, run in this order: files, IIS web applications, Exchange app registration.
    /// </summary>
    interface IAppInstall {
        void HandeFiles();
        void HandleWebApp();
        void HandlePowerShell();
    }
}
