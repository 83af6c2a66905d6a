/*
 * Serves a restore page for an archived message and two JSON actions behind it: one reads the
 * message's subject and sender, the other asks the renderer to restore it. Both take an IRenderer
 * from RenderFactory.Instance and set its context's action. They don't copy id0 or ea from the
 * request into that context, so the mailbox and id come from the renderer context as it stands.
 */
namespace exchangeNorneniaOwaNetMvc.Controllers
{
    using System;
    using System.Web.Mvc;
    using exchangeNorneniaOwaNetMvc.Models;
    using exchangeNorneniaOwaNetMvc.Resources;

    public class RestoreController : Controller
    {
        public IRenderer Renderer { get; set; }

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

            this.Renderer = RenderFactory.Instance;
            this.Renderer.RendererContext.Action = "Open";
            // The basic properties are fetched through ServiceFactory with the mailbox, id, post
            // flag, protocol and server read from the renderer context, and false as the last
            // argument.
            mail = ServiceFactory.Instance.FillBasicMailProps(
                         this.Renderer.RendererContext.Mailbox,
                         this.Renderer.RendererContext.Id,
                         this.Renderer.RendererContext.IsPost,
                         this.Renderer.RendererContext.TargetProtocol,
                         this.Renderer.RendererContext.TargetServer,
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
                this.Renderer = RenderFactory.Instance;
                this.Renderer.RendererContext.Action = "Restore";
                // Restore runs with DeleteFromArchive set to true; the renderer's info message is
                // the reply, or a generic error text when it is empty.
                this.Renderer.RendererContext.DeleteFromArchive = true;
                this.Renderer.RenderMessage();
                return this.Json(String.IsNullOrEmpty(this.Renderer.RendererContext.InfoMessage) ? OWAResource.messageError : this.Renderer.RendererContext.InfoMessage, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                TraceWriter.Error(this, "Restore", ex);
                return this.Json(ex.Message, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
