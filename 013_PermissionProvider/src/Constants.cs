/*
 * Enumerations shared by the permission providers. They cover the Exchange version to target, the
 * kinds of management-shell command, and the flag bits and type codes read from access-control
 * entries. AceFlags and MbxRights values are single bits, so several can be combined in one value
 * and tested with a mask, while AceTypes values are plain codes.
 */
using System;
using System.Linq;

namespace PermissionProvider
{
    public enum ExchangeVersion
    {
        /// <summary>
        /// Default for an unset version; PermissionProviderFactory throws NotImplementedException
        /// for it.
        /// </summary>
        Undefined = 0,
        Exchange2007 = 1,
        Exchange2010 = 2,
        Exchange2013 = 3,
    }

    [Serializable]
    public enum EMSCommandType
    {
        CreateOFL,
        GrantOFL,
        GetOFL,
        CreateMailbox,
        CheckEMS,
        GetMailboxPermissions,
        GetAllPublicFolders,
        GetPFPermissions,
        Test
    }

    public enum AceFlags // from AccCtrl.h
    {
        ObjectInheritAce = 0x1,
        ContainerInheritAce = 0x2,
        NoPropagateInheritAce = 0x4,
        InheritOnlyAce = 0x8,
        InheritedAce = 0x10
    }

    public enum AceTypes // from winnt.h
    {
        AccessAllowed = 0,
        AccessDenied = 1,
        SystemAudit = 2,
        /// <summary>
        /// Codes 3 and 4 have no member here, so casting them gives an unnamed value.
        /// </summary>
        AccessAllowedObject = 5,
        AccessDeniedObject = 6,
        SystemAuditObject = 7,
        SystemAlarmObject = 8,
        AccessAllowedCallback = 9,
        AccessDeniedCallback = 10,
        AccessAllowedCallbackObject = 11,
        AccessDeniedCallbackObject = 12,
        SystemAuditCallback = 13,
        SystemAlarmCallback = 14,
        SystemAuditCallbackObject = 15,
        SystemAlarmCallbackObject = 16
    }

    public enum MbxRights // http://msdn.microsoft.com/en-us/library/aa564499(v=EXCHG.80).aspx
    {
        ACE_MB_FULL_ACCESS = 0x00000001,
        ACE_MB_ASSOC_EXT_ACCT = 0x00000004,
        ACE_MB_DELETE_STORAGE = 0x00010000,
        ACE_MB_READ_PERMISSIONS = 0x00020000,
        ACE_MB_CHANGE_PERMISSIONS = 0x00040000,
        ACE_MB_TAKE_OWNERSHIP = 0x00080000
    }
}
