/*
 * Declares contracts and enumerations with no method bodies. IService groups mailbox operations
 * keyed by a mailbox string and an item id. IExchProperty exposes installation paths and
 * resource-string lookup. IRenderer writes the parts of a message view to a TextWriter, using the
 * context held in its RendererContext property.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Interface of Service Class, for test purpose
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// Returns ArchiveResultEx from the exchangePAMWS namespace, the same namespace as the
        /// SimpleWebService SOAP client, so implementers depend on it; Delete below returns the
        /// same type.
        /// </summary>
        exchangeNorneniaOwaNet.exchangePAMWS.ArchiveResultEx ArchiveEx(string mailbox, string folderId, string id, int retentionCategoryId);
        string Restore(string mailbox, string folderId, string id, string docguid, bool deleteFromArchive);
        exchangeNorneniaOwaNet.exchangePAMWS.ArchiveResultEx Delete(string mailbox, string folderId, string id, bool deleteFromArchive);
        string Search(string mailbox, string searchedText);
        void CopyMessage(string mailbox, string id, string action, string smime);
        string GetOwaId(string mailbox, string docguid);
        void DeleteMailFromDraft(object delitem);
        void ForwardMessage(string mailbox, string id);
        void ReplyMessage(string mailbox, string id);
        void ReplyAllMessage(string mailbox, string id);
        /// <summary>
        /// Takes the same arguments as FillBasicMailProps plus smime, and both carry a getBasicInfo
        /// flag.
        /// </summary>
        MailProps FillMailProps(string mailbox, string id, bool isPost, string targetProtocol, string targetServer, bool getBasicInfo, string smime);
        MailProps FillBasicMailProps(string mailbox, string id, bool isPost, string targetProtocol, string targetServer, bool getBasicInfo);
        string GenerateExtraLinkToFile(string dataURL, string absolutePath, string displayName, string id, string mailbox, string targetProtocol, string targetServer);
        List<RetentionCategory> GetRetentionCategories();
        string OpenMessage(string mailbox, string id);
        string GetRedirectDeletedItemsUrl(string sid);
    }

    /// <summary>
    /// Provides paths and localized resources of the Exchange installation.
    /// </summary>
    public interface IExchProperty
    {
        string ExchangePath { get; }
        string OwaBinDirPath { get; }
        string GetResourceString(string id);
        string GetResourceString(string key, string culture);
    }

    /// <summary>
    /// Renders the parts of a message view.
    /// </summary>
    public interface IRenderer
    {
        void RenderMessage();
        void RenderAttachmentList(TextWriter writer);
        void RenderCategoriesJavascriptArray(TextWriter writer);
        void RenderErrorInfobar(TextWriter writer);
        void RenderInfoBar(TextWriter writer);
        void RenderSender(TextWriter writer);
        void RenderAddressList(TextWriter writer, int type);
        void RenderCategories(TextWriter writer);
        RendererContext RendererContext { get; set; }
    }

    /// <summary>
    /// Members carry explicit numbers 0 to 5, so reordering them does not change the integer each
    /// one stands for.
    /// </summary>
    public enum FormTypes
    {
        Message = 0,
        Post = 1,
        Contact = 2,
        Appointment = 3,
        Task = 4,
        EmbeddedMessage = 5
    }

    public enum AttachmentTypes
    {
        NO_ATTACHMENT = 0,
        ATTACH_BY_VALUE = 1,
        ATTACH_BY_REFERENCE = 2,
        ATTACH_BY_REF_RESOLVE = 3,
        ATTACH_BY_REF_ONLY = 4,
        ATTACH_EMBEDDED_MSG = 5,
        ATTACH_OLE = 6
    };

    /// <summary>
    /// Numbered 0 to 8 explicitly, and C# accepts duplicate values without error, so a new member
    /// needs an unused number such as 9 to stay distinct.
    /// </summary>
    public enum ActionType
    {
        Open = 0,
        OpenAttach = 1,
        Forward = 2,
        Reply = 3,
        ReplyAll = 4,
        Archive = 5,
        Restore = 6,
        Delete = 7,
        Print = 8
    };

    /// <summary>
    /// Used to store a special mime type for the body content of an item
    /// </summary>
    public enum BodyType
    {
        /// <summary>
        /// Plain text
        /// </summary>
        Text = 0,
        /// <summary>
        /// HTML mime type
        /// </summary>
        HTML = 1,
        /// <summary>
        /// RTF
        /// </summary>
        RTF = 2
    }

    /// <summary>
    /// No explicit values, so Exchange2K10 is 0 and Exchange2007 is 1; inserting a member above
    /// them shifts both, and default(Layouts) is Exchange2K10.
    /// </summary>
    public enum Layouts
    {
        Exchange2K10,
        Exchange2007
    };

    /// <summary>
    /// Follow-up flag status of an item (MAPI PR_FLAG_STATUS)
    /// </summary>
    public enum FlagStatus
    {
        /// <summary>
        /// Starts at 1 with no zero member, so default(FlagStatus), which is 0, matches neither
        /// named value.
        /// </summary>
        Completed = 1,
        Flagged = 2
    };

    /// <summary>
    /// Sensitivity of an item (MAPI PR_SENSITIVITY)
    /// </summary>
    public enum MailSensitivity
    {
        /// <summary>
        /// There is also no zero member here, so an unset MailSensitivity field holds 0, and
        /// ToString prints it as "0".
        /// </summary>
        Personal = 1,
        Private = 2,
        Confidential = 3
    };

}
