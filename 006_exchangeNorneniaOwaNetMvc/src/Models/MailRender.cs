/*
 * Holds recipient, subject and body strings as public fields, with no logic or checks.
 */
using System.Web;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class MailRender
    {
        public string To;
        public string CC;
        public string Subject;
        public string Body;
        public string ea;
        public string id0;
        public string l;
    }
}
