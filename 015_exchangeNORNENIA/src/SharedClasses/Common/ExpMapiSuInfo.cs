/*
 * Serializable holder of account connection settings: SMTP address, user name, password,
 * certificate principal name and a mutual-authentication flag. The constructors set the strings to
 * empty and the flag to false. The exception is the one taking an SMTP address, which stores that
 * address as given. CopyObject returns a new instance with all five values, and CopyValues
 * overwrites all five on this instance from another.
 */
using System;

namespace SharedClasses.Common
{
    [Serializable]
    public class ExpMapiSuInfo
    {
        public ExpMapiSuInfo()
        {
            _smtpAddress = "";
            _userName = "";
            _password = "";
            _certPrincipalName = "";
            _mutualAuth = false;
        }

        /// <summary>
        /// smtpAddress is stored unchecked, so a null argument leaves SmtpAddress null despite the
        /// empty default.
        /// </summary>
        public ExpMapiSuInfo(string smtpAddress)
        {
            _smtpAddress = smtpAddress;
            _userName = "";
            _password = "";
            _certPrincipalName = "";
            _mutualAuth = false;
        }

        public string SmtpAddress
        {
            get
            {
                return _smtpAddress;
            }
            set
            {
                _smtpAddress = value;
            }
        }
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }
        public string CertPrincipalName
        {
            get
            {
                return _certPrincipalName;
            }
            set
            {
                _certPrincipalName = value;
            }
        }
        public bool MutualAuth
        {
            get
            {
                return _mutualAuth;
            }
            set
            {
                _mutualAuth = value;
            }
        }
        private bool _mutualAuth;

        /// <summary>
        /// The values are strings and a bool, so the copy shares no mutable state with the
        /// original.
        /// </summary>
        public ExpMapiSuInfo CopyObject()
        {
            var mailboxInfo = new ExpMapiSuInfo
                                  {
                                      SmtpAddress = SmtpAddress,
                                      UserName = UserName,
                                      Password = Password,
                                      CertPrincipalName = CertPrincipalName,
                                      MutualAuth = MutualAuth
                                  };
            return mailboxInfo;
        }
        /// <summary>
        /// Writes the fields directly instead of going through the setters; the setters do nothing
        /// more, so the effect is the same. A null tempInfo throws NullReferenceException.
        /// </summary>
        public void CopyValues(ExpMapiSuInfo tempInfo)
        {
            _smtpAddress = tempInfo.SmtpAddress;
            _userName = tempInfo.UserName;
            _password = tempInfo.Password;
            _certPrincipalName = tempInfo.CertPrincipalName;
            _mutualAuth = tempInfo.MutualAuth;
        }

        private string _smtpAddress = String.Empty;
        private string _userName = string.Empty;
        private string _password = string.Empty;
        private string _certPrincipalName = string.Empty;
    }
}
