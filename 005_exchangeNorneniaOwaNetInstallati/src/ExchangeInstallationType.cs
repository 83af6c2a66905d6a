namespace exchangeNorneniaOwaNetInstallation {
    /// <summary>
    /// Where the Exchange is: on premises, or Office 365.
    /// </summary>
    public enum ExchangeInstallationType {
        LocalExchange,
        Office365
    }
}
