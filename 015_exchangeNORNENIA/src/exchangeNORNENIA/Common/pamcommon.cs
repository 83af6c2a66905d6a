/*
 * Collects constants and enums used across the program: string keys for extra properties, bit
 * values for shortcut creation, option and authentication selectors, export targets, mailbox
 * rights and roles, and numeric result codes. None of this code holds state or runs logic. The
 * values mean something only through the code that stores or compares them, so changing a number
 * affects anything that has kept or exchanged the old one.
 */
using System;

namespace exchangeNORNENIA.Common
{
    /// <summary>
    /// const strings are copied into each assembly that uses them at compile time. A changed value
    /// takes effect in those assemblies only after they are rebuilt.
    /// </summary>
    public static class ExtraStringProperty
    {
        public const string MsgFile = "MsgFile";
        public const string RemoveEmbedded = "RemoveEmbedded";
        public const string ShortcutOption = "ShortcutOption";
        public const string FileTypes = "FileTypes";
    }
    /// <summary>
    /// Explicit values pin Archiving to 0 and Receiving to 1, so reordering the names does not
    /// change the numbers. Because it is 0, Archiving is also the value of an unset field.
    /// </summary>
    public enum DocumentLifetimeBeginning
    {
        Archiving = 0,
        Receiving = 1
    }
    /// <summary>
    /// Each nonzero member is a single bit, so options are combined with bitwise OR and tested with
    /// AND. For example, CreateLinksForAttachments | LeaveHTMLBody gives 0x14, and (0x14 &amp;
    /// 0x10) != 0 shows that LeaveHTMLBody is set. Bits 0x01, 0x02, 0x08 and 0x40 are unassigned
    /// here. There is no Flags attribute, so ToString on a combination returns its number instead
    /// of member names.
    /// </summary>
    public enum ShortcutCreationFlags
    {
        /// <summary>
        /// None is zero, so ANDing with it is always zero; check for no options by comparing the
        /// whole value to None.
        /// </summary>
        None = 0x00,
        CreateLinksForAttachments = 0x04,
        LeaveHTMLBody = 0x10,
        LeaveRTFBody = 0x20,
        TruncateToXBytes = 0x80,
        KeepShortcutContentClass = 0x00000100,
        OverwriteAlways = 0x200,
        ShortcutTemplate = 0x400,
        EMLPointer = 0x00000800,
        CreateAsNew = 0x00001000,
        ComputeEntryId = 0x00002000
    }
    /// <summary>
    /// Implicit values 0, 1 and 2 follow declaration order, so FilterDisabled is the value of an
    /// unset field. Inserting a member before the end renumbers the members after it.
    /// </summary>
    public enum ShortcutOptionsType
    {
        FilterDisabled,
        IncludeDefined,
        ExcludeDefined
    }
    /// <summary>
    /// Explicit values make ActiveDirectory 0, so it is the value of an unset field.
    /// </summary>
    public enum AutheticationMethod
    {
        ActiveDirectory = 0,
        AzureActiveDirectory = 1
    }
    /// <summary>
    /// Implicit values are Mailbox 0, PST 1 and Excel 2, in declaration order.
    /// </summary>
    [Serializable]
    public enum ExportType
    {
        Mailbox,
        PST,
        Excel
    }

    /// <summary>
    /// Members are numbered 0 to 20 in declaration order, not as bits, so they cannot be combined.
    /// The twelve RIGHTS_ entries take 0–11 and the nine ROLE_ entries take 12–20; for example,
    /// ROLE_AUTHOR is 12.
    /// </summary>
    public enum RDOMbxRights
    {
        RIGHTS_ALL,
        RIGHTS_CREATE_ITEMS,
        RIGHTS_CREATE_SUBFOLDERS,
        RIGHTS_DELETE_ALL,
        RIGHTS_DELETE_OWN,
        RIGHTS_EDIT_ALL,
        RIGHTS_EDIT_OWN,
        RIGHTS_FOLDER_CONTACT,
        RIGHTS_FOLDER_OWNER,
        RIGHTS_FOLDER_VISIBLE,
        RIGHTS_NONE,
        RIGHTS_READ_ITEMS,
        ROLE_AUTHOR,
        ROLE_CONTRIBUTOR,
        ROLE_EDITOR,
        ROLE_NONE,
        ROLE_NONEDITING_AUTHOR,
        ROLE_OWNER,
        ROLE_PUBLISH_AUTHOR,
        ROLE_PUBLISH_EDITOR,
        ROLE_REVIEWER
    }

    /// <summary>
    /// Codes fall into ranges: negative values for Failed and Default, 0 for Success, 1 for
    /// InsideBackupInterval, 512–585 (0x200–0x249) for general errors, and 0x400–0x418 for the
    /// MAPI-prefixed codes. Every value is explicit, so declaration order has no effect. 555
    /// (0x22B) is unassigned.
    /// </summary>
    public enum expErrorCodes
    {
        Failed = -2,
        Default = -1,
        Success = 0,
        InsideBackupInterval = 1,

        CannotOpenFile = 512, // 0x00000200,
        CannotOpenStorage = 513, //0x00000201,
        ReadStorage = 514, // 0x00000202,
        CreateVersion = 515, // 0x00000203,
        /// <summary>
        /// The NotUsed members still hold their values; giving a new member one of those values
        /// would make two names share it.
        /// </summary>
        NotUsed1 = 516, // 0x00000204,
        NotUsed2 = 517, // 0x00000205,
        StorageNotFound = 518, // 0x00000206,
        NotUsed3 = 519, // 0x00000207,
        CreateStreamFailed = 520, // 0x00000208,
        UpdateStreamFailed = 521, // 0x00000209,
        NotUsed4 = 522, // 0x0000020A,
        COMError = 523, // 0x0000020B,
        UnknownException = 524, // 0x0000020C,
        NotUsed5 = 525, // 0x0000020D,
        TempFolderFailed = 526, // 0x0000020E, 
        TempFileFailed = 527, // 0x0000020F,
        /// <summary>
        /// CreateMSGFailed is declared before 528 although its value is 530; explicit values make
        /// the order irrelevant.
        /// </summary>
        CreateMSGFailed = 530, // 0x00000212,
        CannotCreateMailboxService = 528, // 0x00000210,
        NotUsed6 = 529, // 0x00000211,
        SplitFailed = 531, // 0x00000213,
        CannotRenameFile = 532, // 0x00000214,
        CannotReadQuota = 533, // 0x00000215,
        QuotaReached = 534, // 0x00000216,
        UserIdentifyFailed = 535, // 0x00000217,
        CreateShortcutFailed = 536, // 0x00000218,
        WrongMessageClass = 537, // 0x00000219,
        ShortcutError = 538, // 0x0000021A,
        MessageIsNotShortcut = 539, // 0x0000021B,
        CannotCreateAspHandler = 540, // 0x0000021C,
        GetMSGFailed = 541, // 0x0000021D,
        InvalidOperation = 542, // 0x0000021E,
        NotSupportedAction = 543, // 0x0000021F,
        CannotCopyMSG = 544, // 0x00000220,
        NotUsed7 = 545, // 0x00000221,
        DocDelInfoFailed = 546, // 0x00000222,
        WrongDOCID = 547, // 0x00000223,
        GetContentsFailed = 548, // 0x00000224,
        ConnectHSMFailed = 549, // 0x00000225,
        RetrieveHSMFailed = 550, // 0x00000226,
        StreamWasNotSet = 551, // 0x00000227,
        ReadMSGError = 552, // 0x00000228,
        DeleteShortcutFailed = 553, //0x00000229,
        DBError = 554, //0x0000022A,
        StoreHSMFailed = 556, //0x0000022C,
        SaveAttachmentFailed = 557, //0x0000022D,
        CreateDocumentDBFailed = 558, //0x0000022E,
        PutTogetherFailed = 559, //0x0000022F,
        CacheError = 560, //0x00000230,
        NotUsed8 = 561, //0x00000231,
        NotUsed9 = 562, //0x00000232,
        DocumentOwnerInfoFailed = 563, //0x00000233,
        DocumentOwnerWrong = 564, //0x00000234,
        RestoreFailed = 565, //0x00000235,
        DecompressFailed = 566, //0x00000236,
        RecoverFailed = 567, //0x00000237,
        PurgeFailed = 568, //0x00000238,
        MissingDOCGUID = 569, //0x00000239,
        MissingDOCID = 570, //0x0000023A,
        RetentionCategoryUnknown = 571, //0x0000023B,

        UnreadDisabled = 572, // 0x0000023C,
        MessageNotExist = 573, // 0x0000023D,
        MailboxConnect = 574, // 0x0000023E,
        RecurringDisabled = 575, // 0x0000023F,
        /// <summary>
        /// DelayedMessage is 576 (0x240), the only entry in this run without a hex note.
        /// </summary>
        DelayedMessage = 576,
        ExportFailed = 577, // 0x00000241
        AppointmentYoung = 578, // 0x000000242,
        OEMArchiveFailed = 579, // 0x000000243,
        GUIDGenFailed = 580, // 0x000000244,
        VersionMismatch = 581, // 0x000000245,
        DatabaseBusy = 582, // 0x000000246,
        MailboxDeactivated = 583, // 0x000000247,
        DocumentLocked = 584, // 0x000000248,
        NotInitialized = 585, // 0x000000249,

        /// <summary>
        /// 0x400 is 1024, so this block spans 1024 to 1048 (0x418).
        /// </summary>
        MAPICreateMSGFailed = 0x400,
        MAPICreateObjectFailed = 0x401,
        MAPIRestoreCOMError = 0x402,
        MAPIRestoreError = 0x403,
        MAPIException = 0x404,
        MAPINotImplemented = 0x405,
        MAPIRestoreFailed = 0x406,
        MAPIGetMSGInfoFailed = 0x407,
        MAPICreateShortcutFailed = 0x408,
        MAPIGetFoldersFailed = 0x409,
        MAPIGetMessagesFailed = 0x40A,
        MAPIDeleteShortcutFailed = 0x040B,
        MAPICreateFolderFailed = 0x040C,
        MAPIGetMailboxesFailed = 0x040D,
        MAPIProfileAddPSTFailed = 0x040E,
        MAPIProfileDelPSTFailed = 0x040F,
        MAPIConnectMailboxFailed = 0x0410,
        MAPIConnectMailboxRPC = 0x0411,
        MAPICreateProfileFailed = 0x0412,
        MAPIDeleteProfileFailed = 0x0413,
        MAPICheckProfileFailed = 0x0414,
        MAPIPSTOperationFailed = 0x0415,
        MAPIMoveMessageFailed = 0x0416,
        MAPICreatePSTFailed = 0x0417,
        MAPIInitializeFailed = 0x0418,
        /// <summary>
        /// 0x0329 is 809, which lies between the 512–585 range and the 0x400 block, so a check on
        /// 0x400–0x418 does not include it.
        /// </summary>
        MAPIStorageLimitReached = 0x0329,
    };
}
