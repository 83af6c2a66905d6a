/*
 * Gets and sets the current thread's culture by name. Setting it changes both formatting and
 * resource lookup, and the short date pattern is derived from whatever culture is current.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.SessionState;

namespace exchangeNorneniaOwaNetMvc.Helpers
{
    public static class CultureHelper
    {
        public static string DefaultCulture
        {
            get{ return "en-US"; }
        }

        public static string SystemCulture
        {
            get
            {
                // Cached culture data is cleared first so the returned name reflects current
                // settings rather than stale cached values.
                Thread.CurrentThread.CurrentCulture.ClearCachedData();
                Thread.CurrentThread.CurrentUICulture.ClearCachedData();
                return Thread.CurrentThread.CurrentUICulture.Name;
            }
            set
            {
                // use the specified culture for representing localized resources
                var culture = CultureInfo.CreateSpecificCulture(value);
                Thread.CurrentThread.CurrentUICulture = culture;
                // The formatting culture is set along with the UI culture, so dates and numbers
                // match the resource language.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        public static void SetCulture(string lang)
        {
            // A null or empty name leaves the thread culture unchanged.
            if (!string.IsNullOrEmpty(lang))
                SystemCulture = lang;
        }

        public static string CultureShortDateFormat
        {
            get
            {
                // The pattern is lowercased; for example, en-US "M/d/yyyy" becomes "m/d/yyyy".
                return new CultureInfo(SystemCulture).DateTimeFormat.ShortDatePattern.ToLowerInvariant();
            }
        }
    
    }
}
