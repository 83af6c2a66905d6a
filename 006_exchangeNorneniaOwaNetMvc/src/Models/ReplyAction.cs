/*
 * Sends a reply to the message named by the context's mailbox and Id. It passes the current mail's
 * HTML body, To and Cc lists and subject to the service factory.
 */
#region References
using System.Web;
#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class ReplyAction : ActionBase
    {
        public ReplyAction(RendererContext rendererContext)
            : base(rendererContext)
        {

        }

        protected override void ProcessImpl()
        {
            ServiceFactory.Instance.ReplyMessage(this.RendererContext.Mailbox, this.RendererContext.Id, this.RendererContext.Mail.HTMLBody, this.RendererContext.Mail.ToAddress, this.RendererContext.Mail.CcAddress, this.RendererContext.Mail.Subject);
        }
    }

}
