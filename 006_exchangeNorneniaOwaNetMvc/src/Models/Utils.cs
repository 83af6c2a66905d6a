/*
 * Collects string constants that name item properties, grouped by kind: mail, calendar, contact,
 * common, task and general item fields. Each value is the literal text used wherever the constant
 * is passed. Changing a value therefore changes every lookup or comparison built on it, while
 * renaming a constant changes only source references.
 */
using System.Web;
using System.Web.Security;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public class Utils
    {
        //---- MAIL -------------------------
        public const string Property_From = "From";
        public const string Property_To = "To";
        public const string Property_Cc = "Cc";
        public const string Property_Bcc = "Bcc";
        /// <summary>
        /// Three keys cover the plain-text, RTF and HTML bodies, one per format.
        /// </summary>
        public const string Property_TextBody = "TextBody";
        public const string Property_RTFBody = "RTFBody";
        public const string Property_HTMLBody = "HTMLBody";
        public const string Property_SenderName = "SenderName";
        public const string Property_Mail_FlagComplete = "FlagComplete";
        public const string Property_Mail_FlagDueBy = "FlagDueBy";
        public const string Property_Mail_FlagDueByNext = "FlagDueByNext";

        //---- CALENDAR ------------------
        public const string Property_Location = "Location";
        public const string Property_AppointmentStartDate = "AppointmentStartDate";
        public const string Property_AppointmentEndDate = "AppointmentEndDate";

        //---- CONTACT --------------
        public const string Property_SenderAddress = "SenderAddress";
        public const string Property_SenderAddressType = "SenderAddressType";

        //---- COMMON ------------
        public const string Property_CreationDate = "CreationDate";
        public const string Property_SentDate = "SentDate";
        public const string Property_ModificationDate = "ModificationDate";
        public const string Property_FlagStatus = "FlagStatus";

        //--- TASKS
        public const string Property_FlagText = "FlagText";
        public const string Property_PercentComplete = "PercentComplete";
        public const string Property_TaskStatus = "TaskStatus";

        //---- CONTACTS
        public const string Property_Email1 = "Email1";
        public const string Property_Email2 = "Email2";
        public const string Property_Email3 = "Email3";
        public const string Property_HomeAddress = "HomeAddress";
        public const string Property_WorkAddress = "WorkAddress";
        public const string Property_OtherAddress = "OtherAddress";

        /// <summary>
        /// Id, Name, Owner, RecDate, Size and Path match property names of Folder and FolderItem
        /// character for character.
        /// </summary>
        public const string Property_Id = "Id";
        public const string Property_Name = "Name";
        public const string Property_Owner = "Owner";
        public const string Property_RecDate = "RecDate";
        /// <summary>
        /// Equals the "Size" sort column in FTSearchResultComparer, just as Property_From equals
        /// "From", so the same text serves as a key here and a sort column there.
        /// </summary>
        public const string Property_Size = "Size";

        public const string Property_Path = "Path";
    }
}
