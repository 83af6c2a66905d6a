/*
 * Removes a saved attachment file through the service and points the context at the folder the
 * file was in.
 */
using System;
using System.Linq;


namespace exchangeNorneniaOwaNetMvc.Models
{
    public class DeleteAttach : ActionBase
    {
        public DeleteAttach(RendererContext rendererContext)
            : base(rendererContext)
        {
        }

        protected override void ProcessImpl()
        {
            string result = ServiceFactory.Instance.DeleteAttachment(this.RendererContext.SaveAttachmentFullPath);

            TraceWriter.Info(this, "ProcessImpl", String.Format("Result from removing attachment: '{0}'", result));

            // GetDirectoryName strips the file name, e.g. "C:\t\att\a.pdf" becomes "C:\t\att"; the
            // info message is then cleared.
            this.RendererContext.AttachmentTempPath = System.IO.Path.GetDirectoryName(result);
            this.RendererContext.InfoMessage = "";
        }
    }
}
