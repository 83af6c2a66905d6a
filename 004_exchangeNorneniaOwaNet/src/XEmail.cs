namespace exchangeNorneniaOwaNet {
    /// <summary>
    /// information about a email-address
    /// </summary>
    public class XEmail {
        /// <summary>
        /// the DisplayName of an email-Account
        /// </summary>
        public string DisplayName = string.Empty;
        /// <summary>
        /// Email as plain string
        /// </summary>
        public string Email = string.Empty;
    }
}
