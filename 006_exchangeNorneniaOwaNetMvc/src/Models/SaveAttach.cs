/*
 * Asks the service factory for the stored path of the uploaded file, keeps that full path and its
 * folder on the context, and clears the info message. For example, "C:\tmp\a\f.txt" gives the
 * folder "C:\tmp\a".
 */
using System.Linq;
using System.IO;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class SaveAttach : ActionBase
    {
        public SaveAttach(RendererContext rendererContext) : base(rendererContext)
        {

        }

        protected override void ProcessImpl()
        {
            //save attachment
            string strAttachmentFullPath = ServiceFactory.Instance.SaveAttachmentPath(this.RendererContext.Mailbox, this.RendererContext.Id, this.RendererContext.UploadFileName);
            TraceWriter.Info(this, "ProcessImpl", string.Format("Result from adding attachment: '{0}'", strAttachmentFullPath));
            this.RendererContext.SaveAttachmentFullPath = strAttachmentFullPath;
            this.RendererContext.AttachmentTempPath = Path.GetDirectoryName(strAttachmentFullPath);

            this.RendererContext.InfoMessage = string.Empty;
        }
    }
}
