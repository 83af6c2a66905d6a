/*
 * Carries the display values of one archived message to a view: header text, body, attachment
 * info, retention, version and restore flags, and reply and forward links. Apart from
 * RetentionDateFormat, every member is an auto-property with no checks, so values are stored
 * exactly as given.
 */
using System;
using System.Web;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class MessageDetail
    {
        /// <summary>
        /// Read from CultureHelper on each access rather than stored, so it follows whatever
        /// culture that helper reports at that moment.
        /// </summary>
        public string RetentionDateFormat
        {
            get
            {
                return exchangeNorneniaOwaNetMvc.Helpers.CultureHelper.CultureShortDateFormat;               
            }
        }

        public string Subject { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string RecDate { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public int AttachmentsCount { get; set; }
        public string AttachmentsList { get; set; }
        public string AppointmentDates { get; set; }
        public string ExtraProperties { get; set; }
        public string Location { get; set; }
        public string Importance { get; set; }
        public string Status { get; set; }
        public double PercentComplete { get; set; }
        public string DueDate { get; set; }
        public string Attendees { get; set; }
        public string Body { get; set; }
        public string DocGUID { get; set; }
        public long DocSEQId { get; set; }
        public string MSGDownloadLink { get; set; }
        public string EMLDownloadLink { get; set; }
        public string RetentionTimeBegin {get;set;}
        public string RetentionTime { get; set; }
        public int Version { get; set; }
        public bool IsLatestVersion { get; set; }
        public string LocationName { get; set; }
        public bool IsFullRestore { get; set; }
        public bool IsSearch { get; set; }
        public bool AllowPSTExport { get; set; }
        public bool CanRestore { get; set; }
        public bool IsMarkedForDeletion { get; set; }

        /// <summary>
        /// These hold link strings as set by the caller; nothing here builds or checks them.
        /// </summary>
        public string ReplyLink { get; set; }
        public string ReplyAllLink { get; set; }
        public string ForwardLink { get; set; }
    }
}
