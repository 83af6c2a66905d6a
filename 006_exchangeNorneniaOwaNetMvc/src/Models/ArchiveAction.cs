/*
 * Archives the current message through the service and turns the result into the user-facing info
 * message.
 */
using System;

using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;
using OWAResource = exchangeNorneniaOwaNetMvc.Resources.OWAResource;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class ArchiveAction : ActionBase
    {
        public ArchiveAction(RendererContext rendererContext)
            : base(rendererContext)
        {
        }

        protected override void ProcessImpl()
        {
            // The folder passed is the parent folder of the loaded mail, not the context's
            // FolderId.
            ArchiveResultEx result = ServiceFactory.Instance.ArchiveEx(this.RendererContext.Mailbox, this.RendererContext.Mail.ParentFolderId, this.RendererContext.Id, this.RendererContext.RetentionCategoryId);
            // The success text is set first and may be overwritten: a non-empty ErrorText gives
            // the error message, and error code -102 then gives the permission message even when
            // ErrorText is empty.
            this.RendererContext.InfoMessage = OWAResource.messageArchived;
            if (!String.IsNullOrEmpty(result.ErrorText))
            {
                this.RendererContext.InfoMessage = OWAResource.messageError;
                TraceWriter.Error(this, "ProcessImpl", String.Format("Error while archiving message. Error code = '{0}'. Error text = '{1}'", result.ErrorCode, result.ErrorText));
            }

            if (result.ErrorCode == -102)
            {
                this.RendererContext.InfoMessage = OWAResource.permissionArchive;
            }
        }
    }
}
