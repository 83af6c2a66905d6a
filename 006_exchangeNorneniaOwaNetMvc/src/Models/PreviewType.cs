/*
 * Plain holder of a message preview's strings, such as subject, sender, sent date and body; it has
 * no logic.
 */
using System.Web;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class PreviewType
    {
        public string Subject;
        public string Sender;
        public string SentDate;
        public string Body;
        public string Attachments;
        public string DisplayTo;
        public string DisplayCC;
    }
}
