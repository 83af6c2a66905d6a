/*
 * Holds three small model types: a record of a server's name, location ID and type; a factory that
 * picks the backend service from the configured layout; and a holder for a user's culture and mail
 * address, which the directory lookup fills in.
 */
using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class LocationServer
    {
        public string Name;
        public int LocationID;
        public SrvType ServerType;
    }


    public class ServiceFactory
    {
        /// <summary>
        /// Gets the instance of the backend Service.
        /// </summary>
        /// <value>The instance.</value>
        public static IService Instance
        {
            get
            {
                // Each read of Instance builds a new Service2k10, so callers share no instance.
                // Any layout other than Exchange2K10 throws NotSupportedException instead of
                // returning null.
                if (Config.GetInstance.Layout.Equals(Layouts.Exchange2K10))
                {
                    return new Service2k10();
                }
                // otherwise, return not supported
                throw new NotSupportedException(string.Format("Layout '{0}' is not supported", Config.GetInstance.Layout));
            }
        }
    }


    public class ADUserInfo
    {
        public ADUserInfo()
        {
        }

        public ADUserInfo(string msExchUserCulture, string mail)
        {
            _msExchUserCulture = msExchUserCulture;
            _mail = mail;
        }

        private string _msExchUserCulture;
        public string MsExchUserCulture
        {
            get { return _msExchUserCulture; }
            set { _msExchUserCulture = value; }
        }

        private string _mail;
        public string Mail
        {
            get { return _mail; }
            set { _mail = value; }
        }
    }
}
