namespace exchangeNorneniaOwaNet {
    /// <summary>
    /// the information about a postal address of a contact
    /// </summary>
    public class XAddressInfo {
        /// <summary>
        /// Street Address
        /// </summary>
        public string Street = string.Empty;
        /// <summary>
        /// the City
        /// </summary>
        public string City = string.Empty;
        /// <summary>
        /// the State or Province
        /// </summary>
        public string State = string.Empty;

        /// <summary>
        /// the PostalCode
        /// </summary>
        public string PostalCode = string.Empty;
        /// <summary>
        /// the Country or Region
        /// </summary>
        public string Country = string.Empty;
    }
}
