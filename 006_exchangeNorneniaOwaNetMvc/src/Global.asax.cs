using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNetMvc
{
    /// <summary>
    /// Starts the web app: the routes {controller}/{action}/{id}, NoAction by default; on session
    /// end the session's cache folder and the old OWA cache folders are removed.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "NoAction", action = "Index", id = UrlParameter.Optional });
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// A session that times out ends outside any request, so its folder is read from this session
        /// rather than through SessionHelper.ClearPreviousCache, which reads the request's.
        /// </summary>
        protected void Session_End(object sender, EventArgs e)
        {
            try
            {
                if (Session["SessionDirectory"] != null && Directory.Exists(Session["SessionDirectory"].ToString()))
                    Directory.Delete(Session["SessionDirectory"].ToString(), true);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Session_End", ex);
            }
            CleanOwaCache.PerformCleanup();
        }
    }
}
