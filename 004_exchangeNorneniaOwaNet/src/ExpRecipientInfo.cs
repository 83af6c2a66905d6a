namespace exchangeNorneniaOwaNet
{
        /// <summary>
        /// information about a custom recipient
        /// </summary>
        public class ExpRecipientInfo
        {
            #region public

            /// <summary>
            /// name
            /// </summary>
            protected string _name;
            /// <summary>
            /// name, the displayname
            /// </summary>
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            /// <summary>
            /// address, the emailaddress
            /// </summary>
            protected string _address;
            /// <summary>
            /// Emailaddress (Internetaddress)
            /// </summary>
            public string Address
            {
                get { return _address; }
                set { _address = value; }
            }

            /// <summary>
            /// addresstype
            /// </summary>
            protected string _addressType;
            /// <summary>
            /// type of the emailaddress (for example smtp)
            /// </summary>
            public string AddressType
            {
                get { return _addressType; }
                set { _addressType = value; }
            }
            #endregion
        }
}
