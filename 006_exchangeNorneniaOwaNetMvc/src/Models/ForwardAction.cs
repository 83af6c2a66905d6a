
/*
 * Forwards the current message using the mailbox, the id and the loaded mail's HTML body, To and
 * Cc lists and subject; the service's result is not read.
 */
namespace exchangeNorneniaOwaNetMvc.Models
{
    public class ForwardAction : ActionBase
    {
        public ForwardAction(RendererContext rendererContext)
            : base(rendererContext)
        {            
        }

        protected override void ProcessImpl()
        {            
            ServiceFactory.Instance.ForwardMessage(this.RendererContext.Mailbox, this.RendererContext.Id, this.RendererContext.Mail.HTMLBody, this.RendererContext.Mail.ToAddress, this.RendererContext.Mail.CcAddress, this.RendererContext.Mail.Subject);
        }
    }
}
