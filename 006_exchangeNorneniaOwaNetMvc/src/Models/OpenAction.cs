/*
 * Prepares the current message for opening, either by asking the service for a URL to redirect to
 * or by resolving an id from the mail's document GUID.
 */
using System;

using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class OpenAction : ActionBase
    {
        public OpenAction(RendererContext rendererContext)
            : base(rendererContext)
        {
        }

        protected override void ProcessImpl()
        {            
            // In copy mode the id lookup is skipped, and an empty URL leaves RedirectionURL
            // unchanged.
            if (this.RendererContext.UseCopyForOpen)
            {
                string url = ServiceFactory.Instance.OpenMessage(this.RendererContext.Mailbox, this.RendererContext.Id);
                if (!String.IsNullOrEmpty(url))
                {
                    this.RendererContext.RedirectionURL = url;
                }
                return;
            }

            // Without a DOCGUID the existing Id stays as it is.
            if (!String.IsNullOrEmpty(this.RendererContext.Mail.DOCGUID))
            {
                this.RendererContext.Id = ServiceFactory.Instance.GetOwaId(this.RendererContext.Mailbox, this.RendererContext.Mail.DOCGUID);
            }
          
        }
    }
}
