namespace exchangeNorneniaOwaNetMvc.Controllers
{
    using System;
    using System.Web.Mvc;
    using exchangeNorneniaOwaNetMvc.Models;
    using exchangeNorneniaOwaNetMvc.Resources;

    public class RestoreController : Controller
    {
        public IRenderer X { get; set; }

        public ActionResult Index()
        {
            this.ViewBag.id0 = Request.QueryString["id0"];
            this.ViewBag.ea = Request.QueryString["ea"];
            this.ViewBag.l = Request.QueryString["l"];
            return this.View();
        }

        public JsonResult LoadBasicMsgInfo()
        {
            MailProps mail = new MailProps();

            this.X = RenderFactory.Instance;
            this.X.RendererContext.Action = "Open";
            mail = ServiceFactory.Instance.FillBasicMailProps(
                         this.X.RendererContext.Mailbox,
                         this.X.RendererContext.Id,
                         this.X.RendererContext.IsPost,
                         this.X.RendererContext.TargetProtocol,
                         this.X.RendererContext.TargetServer,
                         false);
            MailboxUtil.SetEmailToArchive(mail);

            return this.Json(new
            {
                Subject = mail.Subject,
                From = mail.Sender.Name                
            }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult Restore()
        {
            try
            {
                this.X = RenderFactory.Instance;
                this.X.RendererContext.Action = "Restore";
                this.X.RendererContext.DeleteFromArchive = true;
                this.X.RenderMessage();
                return this.Json(String.IsNullOrEmpty(this.X.RendererContext.InfoMessage) ? OWAResource.messageError : this.X.RendererContext.InfoMessage, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Restore", ex);
                return this.Json(ex.Message, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
