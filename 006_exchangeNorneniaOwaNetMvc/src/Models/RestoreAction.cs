/*
 * Restores a message through the service factory and reports the outcome in the context's info
 * message. That message starts as the success text and is replaced on failure. GetBasicInfo is set
 * before the result is checked, so it is true either way.
 */
using System;
using System.Linq;
using System.Web;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class RestoreAction : ActionBase
    {
        public RestoreAction(RendererContext rendererContext) : base(rendererContext)
        {
        }

        protected override void ProcessImpl()
        {
            //restore message

            string strMessageId = ServiceFactory.Instance.Restore(this.RendererContext.Mailbox, this.RendererContext.FolderId, this.RendererContext.Id, this.RendererContext.Mail.DOCGUID, this.RendererContext.DeleteFromArchive);

            this.RendererContext.InfoMessage = exchangeNorneniaOwaNetMvc.Resources.OWAResource.messageRestored;

            TraceWriter.Info(this, "ProcessImpl", string.Format("Result from restoring message:'{0}'", strMessageId));

            this.RendererContext.GetBasicInfo = true;

            // Success means the result contains "0 success" in any letter case. Otherwise, "-102"
            // selects the permission text and any other result the general error text.
            if(!strMessageId.ToLowerInvariant().Contains("0 success"))
            {
                if(strMessageId.Contains("-102"))
                {
                    this.RendererContext.InfoMessage = exchangeNorneniaOwaNetMvc.Resources.OWAResource.permissionRetrieve;
                }
                else
                {
                    this.RendererContext.InfoMessage = exchangeNorneniaOwaNetMvc.Resources.OWAResource.messageError;
                }
            }
        }
    }
}
