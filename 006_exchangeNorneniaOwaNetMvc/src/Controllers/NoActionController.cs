/*
 * Returns the default view for Index, with no model or data.
 */
using System;
using System.Web.Mvc;

namespace exchangeNorneniaOwaNetMvc.Controllers
{
    public class NoActionController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
