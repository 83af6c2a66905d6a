using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

using exchangeNorneniaOwaNetMvc.Helpers;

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

        protected void Session_End()
        {
            SessionHelper.ClearPreviousCache();
            CleanOwaCache.PerformCleanup();
        }
    }
}
