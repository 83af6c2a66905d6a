/*
 * Deletes the current message, optionally from the archive, and sets the deleted message only when
 * the service reports success.
 */
using System;
using System.Linq;

using OWAResource = exchangeNorneniaOwaNetMvc.Resources.OWAResource;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class DeleteAction : ActionBase
    {
        public DeleteAction(RendererContext rendererContext)
            : base(rendererContext)
        {
        }

        protected override void ProcessImpl()
        {
            string result = ServiceFactory.Instance.Delete(this.RendererContext.Mailbox, this.RendererContext.FolderId, this.RendererContext.Id, this.RendererContext.DeleteFromArchive);
            TraceWriter.Info(this, "ProcessImpl", String.Format("Result from deleting message:'{0}'", result));
            // Success means a non-empty result other than the literal "Error"; on an "Error"
            // result InfoMessage keeps its earlier value.
            if (!String.IsNullOrEmpty(result) & !result.Equals("Error"))
            {
                this.RendererContext.InfoMessage = OWAResource.messageDeleted;
            }
        }
    }
}
