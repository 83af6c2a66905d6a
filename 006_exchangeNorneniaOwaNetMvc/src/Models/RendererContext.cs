namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// What one request renders or does: the item and mailbox it comes from, the action to run,
    /// the message filled for it, and the results the actions leave for the controller.
    /// </summary>
    public class RendererContext
    {
        public string Action { get; set; }

        /// <summary>
        /// The action as its enum value, for messages; the factory matches Action.
        /// </summary>
        public ActionType ActionType { get; set; }

        public string Id { get; set; }

        public string Mailbox { get; set; }

        public string FolderId { get; set; }

        public bool IsPost { get; set; }

        public string Smime { get; set; }

        public string TargetProtocol { get; set; }

        public string TargetServer { get; set; }

        public bool UseCopyForOpen { get; set; }

        public bool GetBasicInfo { get; set; }

        public bool DeleteFromArchive { get; set; }

        public int RetentionCategoryId { get; set; }

        /// <summary>
        /// Null until the controller sets it or RenderMessage fills it from the item.
        /// </summary>
        public MailProps Mail { get; set; }

        public string InfoMessage { get; set; }

        public string ErrorMessage { get; set; }

        public bool ErrorInRedering { get; set; }

        public string RedirectionURL { get; set; }

        public string UploadFileName { get; set; }

        public string SaveAttachmentFullPath { get; set; }

        /// <summary>
        /// The folder whose files are the attachments the user may still remove.
        /// </summary>
        public string AttachmentTempPath { get; set; }
    }
}
