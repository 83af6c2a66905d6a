/*
 * Thin wrappers over ASP.NET session state, with one fixed key each for mailbox, user culture and
 * mail. Each getter returns null when nothing was stored, and every call needs HttpContext.Current
 * with session state enabled. Unlike SessionManager, these values belong to a single session.
 */
#region Require


using System.Web;

#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class SessionUtil
    {
        #region Get/Set Mailbox

        public static object GetMailbox()
        {
            string key = "ssn_Mailbox";
            // Returned as object, so callers cast it back to string.
            return HttpContext.Current.Session[key];
        }

        public static void SetMailbox(string mailbox)
        {
            string key = "ssn_Mailbox";
            // Overwrites any earlier mailbox in this session.
            HttpContext.Current.Session[key] = mailbox;
        }

        #endregion




        #region Get/Set ExchUserCulture

        public static object GetExchUserCulture()
        {
            string key = "ssn_ExchUserCulture";
            return HttpContext.Current.Session[key];
        }

        public static void SetExchUserCulture(string exchUserCulture)
        {
            string key = "ssn_ExchUserCulture";
            HttpContext.Current.Session[key] = exchUserCulture;
        }

        #endregion
        
        
        
        #region Get/Set Mail
        
        public static object GetMail()
        {
            string key = "ssn_Mail";
            return HttpContext.Current.Session[key];
        }

        public static void SetMail(MailProps mail)
        {
            string key = "ssn_Mail";
            // Overwrites any earlier mail in this session; GetMail returns it as object.
            HttpContext.Current.Session[key] = mail;
        }

        #endregion
    }
}
