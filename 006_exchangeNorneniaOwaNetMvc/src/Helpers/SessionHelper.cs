/*
 * Wraps the current HTTP session. It stores a culture under the "Culture" key and deletes the
 * on-disk folder whose path is kept under "SessionDirectory".
 */
using System;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.SessionState;

namespace exchangeNorneniaOwaNetMvc.Helpers
{
    public class SessionHelper
    {
        private static HttpSessionState Session
        {
            // Only valid during a request, because HttpContext.Current is null outside one.
            get{ return HttpContext.Current.Session; }
        }

        public static CultureInfo Culture
        {
            // Returns null when nothing was stored, and the cast fails if something other than a
            // CultureInfo sits under this key.
            get{ return (CultureInfo)Session["Culture"]; }
            set{ Session["Culture"] = value; }
        }

        /// <summary>
        /// Deletes all temp files of currently expiring Session
        /// </summary>
        public static void ClearPreviousCache()
        {
            try
            {
                // Both null checks let this run harmlessly when session state is off or no folder
                // was ever recorded.
                if (HttpContext.Current.Session != null && HttpContext.Current.Session["SessionDirectory"] != null)
                {
                    string sessionDirectory = HttpContext.Current.Session["SessionDirectory"].ToString();
                    if (!string.IsNullOrEmpty(sessionDirectory) && Directory.Exists(sessionDirectory))
                    {
                        // The folder and everything under it are removed; any failure is logged
                        // below and never rethrown.
                        Directory.Delete(sessionDirectory, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Models.TraceWriter.Error("SessionHelper.ClearPreviousCache", ex);
            }
        }
    }
}
