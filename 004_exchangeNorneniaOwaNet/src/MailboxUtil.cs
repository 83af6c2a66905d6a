using System;
using System.Security.Principal;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Static accessors for the current user, read from the request, the thread principal and the
    /// session.
    /// </summary>
    public class MailboxUtil
    {
        /// <summary>
        /// use the "Identity.Name" property to get the current user
        /// </summary>
        public static string CurrentUserName
        {
            get
            {
                //Get mailbox from request to get a redirect url from main OWA url
                string mailboxFromRequest = CurrentMailboxFromRequest;
                if (!string.IsNullOrEmpty(mailboxFromRequest))
                {
                    TraceWriter.Info(null, "CurrentUserName", "user from mailbox = " + mailboxFromRequest.Substring(0, mailboxFromRequest.IndexOf("@")));
                    return mailboxFromRequest.Substring(0, mailboxFromRequest.IndexOf("@"));
                }
                string username = Thread.CurrentPrincipal.Identity.Name;
                if (string.IsNullOrEmpty(username))
                    return string.Empty;
                return username.Substring(username.IndexOf("\\") + 1);
            }
        }

        /// <summary>
        /// Get the domain name the current user logon to the Exchange server
        /// </summary>
        public static string CurrentDomain
        {
            get
            {
                string username = Thread.CurrentPrincipal.Identity.Name;
                // Identity.Name must not be null here; unlike CurrentUserName, there is no empty
                // check.
                if (username.IndexOf("\\") == -1)
                    return string.Empty;
                return username.Substring(0, (username.Length - (username.Length - username.IndexOf("\\"))));
            }
        }

        /// <summary>
        /// Get the Exchange UI culture the current user is using
        /// </summary>
        public static string CurrentUserUICulture
        {
            get
            {
                return Thread.CurrentThread.CurrentUICulture.Name;
            }
        }

        /// <summary>
        /// Get the current user sid from the Exchange Proxy
        /// </summary>
        public static string CurrentUserSid
        {
            get
            {
                // This server variable carries the X-OWA-ProxySid request header. An absent or
                // empty header both yield string.Empty.
                string sid = HttpContext.Current.Request.ServerVariables.Get("HTTP_X_OWA_ProxySid");
                if (!string.IsNullOrEmpty(sid))
                    return sid;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Get the current user mailbox from the QueryString (for Exchange Server 2010 Primary Mailbox Access)
        /// </summary>
        public static string CurrentMailboxFromRequest
        {
            get
            {
                // Null when the request has no "ea" parameter.
                return HttpContext.Current.Request.QueryString.Get("ea");
            }
        }

        /// <summary>
        /// Get the current user mailbox address-space (by checking the Exchange server side)
        /// </summary>
        public static string CurrentUserMailbox
        {
            get
            {
                // The key depends on CurrentUserName, which itself prefers the "ea" value, so the
                // cache entry follows whichever user name that resolves to.
                string key = String.Format("ssn_{0}", CurrentUserName);
                TraceWriter.Info(null, "CurrentUserMailbox", "sessionKey = " + key);
                // A mailbox in the request overwrites the cached value on every call.
                if (!string.IsNullOrEmpty(CurrentMailboxFromRequest))
                {
                    SessionManager.Current.Add(key, CurrentMailboxFromRequest);
                }

                // The directory is only queried when nothing is cached under this key.
                if (SessionManager.Current.Get(key) == null)
                {
                    ADUserInfo ui = DirectoryServicesUtil.GetADUserInfo(CurrentUserName);
                    SessionManager.Current.Add(key, ui.Mail);
                }
                return (string)SessionManager.Current.Get(key);
            }
        }

        /// <summary>
        /// This method remove the domain part of the email address and return the account part;
        /// </summary>
        /// <param name="mailbox">email address, e.g. user@example.com</param>
        /// <returns>user account</returns>
        public static string GetUserNameFromMailbox(string mailbox)
        {

            if (String.IsNullOrEmpty(mailbox))
                return string.Empty;
            int pos = mailbox.IndexOf("@");
            if (pos != -1)
                return mailbox.Substring(0, mailbox.Length - (mailbox.Length - pos));
            return mailbox;
        }

        /// <summary>
        /// Stores the mail to archive in the session of the current user.
        /// </summary>
        /// <param name="mail">MailProps object</param>
        public static void SetEmailToArchive(MailProps mail)
        {
            // GetEmailToArchive builds the same key. Both depend on CurrentUserName, so they only
            // meet when it resolves to the same name.
            String key = String.Format("ssnEmailToArchive_{0}", CurrentUserName);
            SessionManager.Current.Add(key, mail);
        }

        /// <summary>
        /// Gets the mail to archive from the session of the current user.
        /// </summary>
        /// <returns>MailProps object</returns>
        public static object GetEmailToArchive()
        {
            String key = String.Format("ssnEmailToArchive_{0}", CurrentUserName);
            return SessionManager.Current.Get(key);
        }

        /// <summary>
        /// This method parses the Exchange user culture. 
        /// </summary>
        /// <param name="exchUserCulture">path to Exchange server's language ressource, e.g. "en-GB,1033"</param>
        /// <returns>Exchange server's default language, e.g. "en-GB"</returns>
        public static string GetSingleExchUserCulture(string exchUserCulture)
        {
            // Null or empty input falls back to DefaultExchUserCulture.
            if (string.IsNullOrEmpty(exchUserCulture))
                return DefaultExchUserCulture;
            int pos = exchUserCulture.IndexOf(",");
            // "en-GB,1033" gives "en-GB"; a value without a comma is returned unchanged.
            if (pos != -1)
                return exchUserCulture.Substring(0, exchUserCulture.Length - (exchUserCulture.Length - pos));
            return exchUserCulture;
        }

        /// <summary>
        /// The default culture, English/US
        /// </summary>
        public static string DefaultExchUserCulture
        {
            get { return "en-US"; }
        }


    }
}
