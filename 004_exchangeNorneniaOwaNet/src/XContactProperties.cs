/*
 * Holds one contact's properties: public string fields that start empty, plus three address slots
 * and three e-mail slots exposed through read-only properties. Each slot object is created on its
 * first read and kept afterwards. The getters therefore never return null, and callers fill in the
 * returned object rather than assign a new one.
 */
namespace exchangeNorneniaOwaNet
{
	/// <summary>
	/// XContactProperties class
	/// </summary>

	public class XContactProperties
	{
		#region member values 
		public string FirstName = string.Empty; 
		public string LastName = string.Empty; 
		public string MiddleName = string.Empty; 
		public string JobTitle = string.Empty; 
		public string Company = string.Empty; 
		public string BusinessPhone = string.Empty; 
		public string HomePhone = string.Empty; 
		public string MobilePhone = string.Empty; 
		public string AssistantPhone = string.Empty; 
		public string BusinessPhone2 = string.Empty; 
		public string BusinessFax = string.Empty; 
		public string CallbackPhone = string.Empty; 
		public string CarPhone = string.Empty; 
		public string CompanyPhone = string.Empty; 
		public string HomePhone2 = string.Empty; 
		public string HomeFax = string.Empty; 
		public string ISDN = string.Empty; 
		public string OtherPhone = string.Empty; 
		public string OtherFax = string.Empty; 
		public string Pager = string.Empty; 
		/// <summary>
		/// FileAs and MailingAddressID are the only fields that start as "1" instead of an empty
		/// string.
		/// </summary>
		public string FileAs = "1"; 
		public string MailingAddressID = "1"; 
		public string WebPageAddress = string.Empty;
		public string Department = string.Empty; 
		public string Office = string.Empty; 
		public string Profession = string.Empty; 
		public string Manager = string.Empty; 
		public string Assistant = string.Empty; 
		public string Nickname = string.Empty; 
		public string Partner = string.Empty; 
		public string FreeBusyAddress = string.Empty;

        /// <summary>
        /// Protected and null until the matching property is first read, so subclass code that
        /// reads these fields directly can see null.
        /// </summary>
        protected XAddressInfo _homeAddress = null;
        protected XAddressInfo _businessAddress = null;
        protected XAddressInfo _otherAddress = null;

        /// <summary>
        /// Repeated reads return the same object, so changes made through it persist on this
        /// contact.
        /// </summary>
        public XAddressInfo HomeAddress
        {
            get 
            {
                if (_homeAddress == null)
                {
                    _homeAddress = new XAddressInfo();
                }
                return _homeAddress; 
            }
        }
        public XAddressInfo BusinessAddress
        {
            get 
            {
                if (_businessAddress == null)
                {
                    _businessAddress = new XAddressInfo();
                }
                return _businessAddress; 
            }
        }
        public XAddressInfo OtherAddress
        {
            get 
            {
                if (_otherAddress == null)
                {
                    _otherAddress = new XAddressInfo();
                }
                return _otherAddress; 
            }
        }

        /// <summary>
        /// Same lazy pattern as the address fields: each stays null until Email1, Email2 or Email3
        /// is read.
        /// </summary>
        protected XEmail _email1 = null;
        protected XEmail _email2 = null;
        protected XEmail _email3 = null;

        public XEmail Email1
        {
            get
            {
                if (_email1 == null)
                {
                    _email1 = new XEmail();
                }
                return _email1;
            }
        }

        public XEmail Email2
        {
            get
            {
                if (_email2 == null)
                {
                    _email2 = new XEmail();
                }
                return _email2;
            }
        }

        public XEmail Email3
        {
            get
            {
                if (_email3 == null)
                {
                    _email3 = new XEmail();
                }
                return _email3;
            }
        }
		#endregion

		// ctor
		public XContactProperties(){}


	} // end class

} // end namespace
