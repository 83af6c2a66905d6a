using System.Web;
using exchangeNorneniaOwaNetMvc.ExchangeNORNENIA;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// Kinds of tree node; zero marks a node with no associated object.
    /// </summary>
    public enum EnObjectType
    {
       	EnObjectTypeNotAssociated = 0,
		EnObjectTypeDL,
		EnObjectTypeMBX,
		EnObjectTypeFolder,
		EnObjectTypeItem,
		EnObjectTypePublicFolder,
		EnObjectTypePublicItem,
		EnObjectTypeDLNoExpand,
		EnObjectTypeString,
		EnObjectTypeInt,
		/// <summary>
		/// Missing and corrupt kinds mark entries that could not be loaded and may need different
		/// display.
		/// </summary>
		EnObjectTypeMissingFolder,
		EnObjectTypeMissingItem,
		EnObjectTypeCorruptItem
    }
    #region Enums

    /// <summary>
    /// CDO Taged values
    /// </summary>
    /// <remarks>Taged as it is in CDO</remarks>
    public enum MessageClass
    {
        /// <summary>
        /// Values match CDO message class tags, so do not renumber.
        /// </summary>
        NONE = 0,
        NOTE = 1,
        APPOINTMENT = 2,
        TASK = 3,
        CONTACT = 4
    }

    /// <summary>
    /// OWA Attachment types
    /// </summary>
    public enum AttachmentTypes
    {
        /// <summary>
        /// Values follow the stored attachment method codes, so keep the numbers.
        /// </summary>
        NO_ATTACHMENT = 0,
        ATTACH_BY_VALUE = 1,
        ATTACH_BY_REFERENCE = 2,
        ATTACH_BY_REF_RESOLVE = 3,
        ATTACH_BY_REF_ONLY = 4,
        ATTACH_EMBEDDED_MSG = 5,
        ATTACH_OLE = 6
    }

    public enum ActionType
	{
        /// <summary>
        /// Explicit numbers may be sent or stored; append new actions at the end.
        /// </summary>
        Open = 0,
		OpenAttach = 1,
		Forward = 2,
		Reply = 3,
		ReplyAll = 4,
		Archive = 5,
		Restore = 6,
		Delete = 7,
		Print = 8,
		SaveAttach = 9,
		DeleteAttach = 10
	}

    public enum SensitivityFlag
    {
        Normal = 0,
        Personal = 1,
        Private = 2,
        Confidential = 3,
    }

    
	/// <summary>
	/// EmbeddedMessage covers a message opened from inside another message.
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

	public enum BodyType
	{
		Text = 0,
		HTML = 1,
		RTF = 2
	}

    /// <summary>
    /// Exchange2K10 is the only layout, so zero is always the default.
    /// </summary>
    public enum Layouts
    {
        Exchange2K10 = 0,
        
    }

	/// <summary>
	/// Archive is zero, so an unset server type reads as Archive.
	/// </summary>
	public enum SrvType
    {
        Archive = 0,
        Retrieve = 1,
		PstImport = 2,
		// the SERVERTYPE of the location servers (LocationHandling: 1 passive, 2 active) that serve the web service
		NONE = -1,
		AW = 1,
		BOTH = 2
		}

	/// <summary>
	/// The last verb executed on a message (PR_ICON_INDEX values the renderer reports as Action).
	/// </summary>
	public enum MAPIACTION
	{
		REPLIED = 0x105,
		FORWARDED = 0x106
	}

    /// <summary>
    /// ExchangeFolder is a mailbox folder, Folder an archive-side folder.
    /// </summary>
    public enum ItmType
    {
        None = 0,
        Mail = 1,
        ExchangeFolder = 2,
        Folder = 3,
        File = 4,
        Group = 5,
        LogEntry = 6
    }


    #endregion


}
