/*
 * Declares three COM interop structures that pass mailbox connection settings to unmanaged code as
 * one sequential block of fields. Each TypeIdentifier ties the local struct to a COM type by scope
 * GUID and name, so the runtime can treat it as equivalent to that type. All three share the same
 * first twenty-two fields in the same order and types. The second and third structs add two
 * strings at the end. Layout is positional, so field order, types and packing must match the
 * native definition exactly.
 */
using System.Runtime.InteropServices;

namespace MAPIREADERLib
{
    /// <summary>
    /// Pack = 4 caps alignment at four bytes. On a 64-bit process, the five 8-byte BSTRs fill
    /// offsets 0–39 and the three ints fill 40–51, so bsExprServer starts at 52 rather than 56.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("66aecc21-3fcc-4d68-8051-fca9b6a8acda", "MAPIREADERLib.tagConnect_Info")]
    public struct tagConnect_Info
    {
        /// <summary>
        /// Each BStr field marshals as a pointer to a BSTR, and a null string marshals as a null
        /// pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] public string bsExchangeServer;
        [MarshalAs(UnmanagedType.BStr)] public string bsExchangeAlias;
        [MarshalAs(UnmanagedType.BStr)] public string bsEmailAddress;
        [MarshalAs(UnmanagedType.BStr)] public string bsRDN;
        [MarshalAs(UnmanagedType.BStr)] public string bsSearchName;
        /// <summary>
        /// These int fields are four bytes on any platform and are copied without conversion.
        /// </summary>
        public int bIsPublic;
        public int nExchangeVersion;
        public int bExprServerExclusiveConnect;
        [MarshalAs(UnmanagedType.BStr)] public string bsExprServer;
        public int bExprSSL;
        [MarshalAs(UnmanagedType.BStr)] public string bsAuthPackage;
        [MarshalAs(UnmanagedType.BStr)] public string szProfileStr;
        [MarshalAs(UnmanagedType.BStr)] public string szMailboxStr;
        [MarshalAs(UnmanagedType.BStr)] public string szServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string proxyServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string principalNameStr;
        [MarshalAs(UnmanagedType.BStr)] public string displayNameStr;
        [MarshalAs(UnmanagedType.BStr)] public string homeServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string homeServerDNStr;
        [MarshalAs(UnmanagedType.BStr)] public string profileUserStr;
        [MarshalAs(UnmanagedType.BStr)] public string userNameStr;
        /// <summary>
        /// passwordStr is the last field, giving 18 BSTRs and 4 ints. That is 160 bytes on 64-bit
        /// and 88 bytes on 32-bit.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] public string passwordStr;
    }
}

namespace PAMMAPISERVICESLib
{
    /// <summary>
    /// The first twenty-two fields match MAPIREADERLib.tagConnect_Info, but the TypeIdentifier
    /// differs, so the two are distinct types. A value of one can only become the other by copying
    /// its fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("e0306dc3-38b4-4a7e-a452-afc644056723", "PAMMAPISERVICESLib.Connect_Info")]
    public struct Connect_Info
    {
        [MarshalAs(UnmanagedType.BStr)] public string bsExchangeServer;
        [MarshalAs(UnmanagedType.BStr)] public string bsExchangeAlias;
        [MarshalAs(UnmanagedType.BStr)] public string bsEmailAddress;
        [MarshalAs(UnmanagedType.BStr)] public string bsRDN;
        [MarshalAs(UnmanagedType.BStr)] public string bsSearchName;
        public int bIsPublic;
        public int nExchangeVersion;
        public int bExprServerExclusiveConnect;
        [MarshalAs(UnmanagedType.BStr)] public string bsExprServer;
        public int bExprSSL;
        [MarshalAs(UnmanagedType.BStr)] public string bsAuthPackage;
        [MarshalAs(UnmanagedType.BStr)] public string szProfileStr;
        [MarshalAs(UnmanagedType.BStr)] public string szMailboxStr;
        [MarshalAs(UnmanagedType.BStr)] public string szServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string proxyServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string principalNameStr;
        [MarshalAs(UnmanagedType.BStr)] public string displayNameStr;
        [MarshalAs(UnmanagedType.BStr)] public string homeServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string homeServerDNStr;
        [MarshalAs(UnmanagedType.BStr)] public string profileUserStr;
        [MarshalAs(UnmanagedType.BStr)] public string userNameStr;
        [MarshalAs(UnmanagedType.BStr)] public string passwordStr;
        /// <summary>
        /// The two added strings give 20 BSTRs and 4 ints: 176 bytes on 64-bit and 96 on 32-bit.
        /// They sit after the shared fields, so those fields keep the same offsets as in the
        /// shorter struct.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] public string publicMailboxName;
        [MarshalAs(UnmanagedType.BStr)] public string publicMailboxId;
    }
}

namespace PAMMSGHANDLERLib
{
    /// <summary>
    /// Matches PAMMAPISERVICESLib.Connect_Info field for field; only the namespace and
    /// TypeIdentifier differ, so the two remain separate types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("c2e84c3e-34b0-494f-bb96-e39f136c297d", "PAMMSGHANDLERLib.tagConnect_Info")]
    public struct tagConnect_Info
    {
        [MarshalAs(UnmanagedType.BStr)] public string bsExchangeServer;
        [MarshalAs(UnmanagedType.BStr)] public string bsExchangeAlias;
        [MarshalAs(UnmanagedType.BStr)] public string bsEmailAddress;
        [MarshalAs(UnmanagedType.BStr)] public string bsRDN;
        [MarshalAs(UnmanagedType.BStr)] public string bsSearchName;
        public int bIsPublic;
        public int nExchangeVersion;
        public int bExprServerExclusiveConnect;
        [MarshalAs(UnmanagedType.BStr)] public string bsExprServer;
        public int bExprSSL;
        [MarshalAs(UnmanagedType.BStr)] public string bsAuthPackage;
        [MarshalAs(UnmanagedType.BStr)] public string szProfileStr;
        [MarshalAs(UnmanagedType.BStr)] public string szMailboxStr;
        [MarshalAs(UnmanagedType.BStr)] public string szServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string proxyServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string principalNameStr;
        [MarshalAs(UnmanagedType.BStr)] public string displayNameStr;
        [MarshalAs(UnmanagedType.BStr)] public string homeServerStr;
        [MarshalAs(UnmanagedType.BStr)] public string homeServerDNStr;
        [MarshalAs(UnmanagedType.BStr)] public string profileUserStr;
        [MarshalAs(UnmanagedType.BStr)] public string userNameStr;
        [MarshalAs(UnmanagedType.BStr)] public string passwordStr;
        [MarshalAs(UnmanagedType.BStr)] public string publicMailboxName;
        [MarshalAs(UnmanagedType.BStr)] public string publicMailboxId;
    }
}
