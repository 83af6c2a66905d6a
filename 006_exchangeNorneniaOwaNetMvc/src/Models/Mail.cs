/*
 * Extends FolderItem with mail data: an importance flag, a list of attachments, extra values in
 * MailProperties, the EMLPath and MSGPath strings, and retention dates. Each reference member
 * starts as a new empty object or empty string, so none is null on a freshly built Mail.
 */
using System.Collections.Generic;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class Mail : FolderItem, IFolderItemEx
    {
        public ImportanceFlag Importance
        { 
            get { return _importance; }
            set { _importance = value; }
        }
        private ImportanceFlag _importance = ImportanceFlag.Normal;

        /// <summary>
        /// Reads the inherited Properties dictionary, which throws KeyNotFoundException for a key
        /// that was never stored.
        /// </summary>
        public object this[string key]
        {
            get
            {
                return Properties[key];
            }
        }

        /// <summary>	
        /// The attachments of of this FolderItem	
        /// </summary>
        public List<IAttachment> Attachments
        {
            // Exposes the list itself with no setter, so callers add or remove attachments on it
            // directly.
            get
            {
                return _attachments;
            }
        }
        private List<IAttachment> _attachments = new List<IAttachment>();

        public MailProperties ExtraProperties
        {
            get { return _extraProps; }
            set { _extraProps = value; }
        }
        private MailProperties _extraProps = new MailProperties();
        
        public string EMLPath
        {
            get { return _emlPath; }
            set { _emlPath = value; }
        }
        private string _emlPath = string.Empty;

        public string MSGPath
        {
            get { return _msgPath; }
            set { _msgPath = value; }
        }
        private string _msgPath = string.Empty;

        public RetentionDate RetentionDates
        {
            get { return _retDate; }
            set { _retDate = value; }
        }
        private RetentionDate _retDate = new RetentionDate();
    }

    public class MailProperties
    {
        /// <summary>
        /// A plain int, separate from the ImportanceFlag on Mail; nothing here keeps the two in
        /// step.
        /// </summary>
        public int Importance { get; set; }

        public SensitivityFlag Sensitivity
        {
            get { return _sensitivity; }
            set { _sensitivity = value; }
        }

        /// <summary>
        /// Holds the enum's default value until set.
        /// </summary>
        private SensitivityFlag _sensitivity;

        public int Priority { get; set; }

        public int Security { get; set; }

        public int Action { get; set; }

        public System.DateTime ActionDate { get; set; }

        public int ActionFlag { get; set; }
    }
}
