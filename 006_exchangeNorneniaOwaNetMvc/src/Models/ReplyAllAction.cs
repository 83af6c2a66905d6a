/*
 * Sends a reply-all for the message named by the context's mailbox and Id. It hands the current
 * mail's HTML body, To and Cc lists and subject to the service factory.
 */
#region References
using System.Web;
#endregion

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class ReplyAllAction : ActionBase
    {
        public ReplyAllAction(RendererContext rendererContext)
            : base(rendererContext)
        {

        }

        protected override void ProcessImpl()
        {
            ServiceFactory.Instance.ReplyAllMessage(this.RendererContext.Mailbox, this.RendererContext.Id, this.RendererContext.Mail.HTMLBody, this.RendererContext.Mail.ToAddress, this.RendererContext.Mail.CcAddress, this.RendererContext.Mail.Subject);
        }
    }

}
