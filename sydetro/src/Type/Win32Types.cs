/*
 * Declares Win32 interop types: ShowWindow command codes, shutdown flags and reason codes, token
 * elevation and information classes, a USB state enum, and struct layouts matching the native
 * POINT and WIN32_FIND_DATA. Marshalling copies struct fields by position, so field order, types
 * and fixed sizes must keep matching the native definitions.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace sydetro.Type
{
    /// <summary>
    /// The values are the Win32 SW_ command codes 0–11, used one at a time. NORMAL, MAXIMIZE and
    /// MAX are aliases of 1, 3 and 11.
    /// </summary>
    [Flags]
    public enum ShowWindowStyles : short
    {
        HIDE = 0,
        SHOWNORMAL = 1,
        NORMAL = 1,
        SHOWMINIMIZED = 2,
        SHOWMAXIMIZED = 3,
        MAXIMIZE = 3,
        SHOWNOACTIVATE = 4,
        SHOW = 5,
        MINIMIZE = 6,
        SHOWMINNOACTIVE = 7,
        SHOWNA = 8,
        RESTORE = 9,
        SHOWDEFAULT = 10,
        FORCEMINIMIZE = 11,
        MAX = 11
    }

    [Flags]
    public enum ShutDownFlag
    {
        /// <summary>
        /// These values combine as bits. FORCED_LOGOFF (4) is the force bit, so FORCED_REBOOT is
        /// REBOOT | 4 = 6 and FORCED_POWEROFF is POWEROFF | 4 = 12. Because LOGOFF is 0,
        /// HasFlag(LOGOFF) is true for every value.
        /// </summary>
        LOGOFF = 0,
        SHUTDOWN = 1,
        REBOOT = 2,
        FORCED_LOGOFF = 4,
        FORCED_SHUTDOWN = 5,
        FORCED_REBOOT = 6,
        POWEROFF = 8,
        FORCED_POWEROFF = 12
    }

    /// <summary>
    /// A reason is built by OR-ing one major code (bits 16–23), one minor code (low bits) and
    /// optional flags (top bits). For example, MajorApplication | MinorMaintenance | FlagPlanned =
    /// 0x80040001. The uint base is needed because FlagPlanned (0x80000000) exceeds int.MaxValue.
    /// </summary>
    [Flags]
    internal enum ShutdownReason : uint
    {
        MajorApplication = 0x00040000,
        MajorHardware = 0x00010000,
        MajorLegacyApi = 0x00070000,
        MajorOperatingSystem = 0x00020000,
        /// <summary>
        /// MajorOther and MinorOther are both 0, so OR-ing them adds nothing to a reason.
        /// </summary>
        MajorOther = 0x00000000,
        MajorPower = 0x00060000,
        MajorSoftware = 0x00030000,
        MajorSystem = 0x00050000,

        MinorBlueScreen = 0x0000000F,
        MinorCordUnplugged = 0x0000000B,
        MinorDisk = 0x00000007,
        MinorEnvironment = 0x0000000C,
        MinorHardwareDriver = 0x0000000D,
        MinorHotfix = 0x00000011,
        MinorHung = 0x00000005,
        MinorInstallation = 0x00000002,
        MinorMaintenance = 0x00000001,
        MinorMMC = 0x00000019,
        MinorNetworkConnectivity = 0x00000014,
        MinorNetworkCard = 0x00000009,
        MinorOther = 0x00000000,
        MinorOtherDriver = 0x0000000E,
        MinorPowerSupply = 0x0000000A,
        MinorProcessor = 0x00000008,
        MinorReconfig = 0x00000004,
        MinorSecurity = 0x00000013,
        MinorSecurityFix = 0x00000012,
        MinorSecurityFixUninstall = 0x00000018,
        MinorServicePack = 0x00000010,
        MinorServicePackUninstall = 0x00000016,
        MinorTermSrv = 0x00000020,
        MinorUnstable = 0x00000006,
        MinorUpgrade = 0x00000003,
        MinorWMI = 0x00000015,

        FlagUserDefined = 0x40000000,
        FlagPlanned = 0x80000000
    }

    public enum TOKEN_ELEVATION_TYPE
    {
        /// <summary>
        /// Windows defines values 1–3. The added 0 lies outside that set, so it stays
        /// distinguishable from any real elevation result.
        /// </summary>
        TokenElevationError = 0,
        TokenElevationTypeDefault = 1,
        TokenElevationTypeFull = 2,
        TokenElevationTypeLimited = 3
    }

    public enum TOKEN_INFORMATION_CLASS
    {
        /// <summary>
        /// Numbering starts at 1 to match the native TOKEN_INFORMATION_CLASS. Each value is passed
        /// to Windows as-is, so renumbering would request a different class.
        /// </summary>
        TokenUser = 1,
        TokenGroups = 2,
        TokenPrivileges = 3,
        TokenOwner = 4,
        TokenPrimaryGroup = 5,
        TokenDefaultDacl = 6,
        TokenSource = 7,
        TokenType = 8,
        TokenImpersonationLevel = 9,
        TokenStatistics = 10,
        TokenRestrictedSids = 11,
        TokenSessionId = 12,
        TokenGroupsAndPrivileges = 13,
        TokenSessionReference = 14,
        TokenSandBoxInert = 15,
        TokenAuditPolicy = 16,
        TokenOrigin = 17,
        TokenElevationType = 18,
        TokenLinkedToken = 19,
        TokenElevation = 20,
        TokenHasRestrictions = 21,
        TokenAccessInformation = 22,
        TokenVirtualizationAllowed = 23,
        TokenVirtualizationEnabled = 24,
        TokenIntegrityLevel = 25,
        TokenUIAccess = 26,
        TokenMandatoryPolicy = 27,
        TokenLogonSid = 28,
        MaxTokenInfoClass = 29
    }

    public enum UsbStateChange
    {
        /// <summary>
        /// AlreadyInserted is 0, so it is the default of an unset UsbStateChange.
        /// </summary>
        AlreadyInserted = 0,
        Added = 1,
        Removing = 2,
        Removed = 3
    }

    /// <summary>
    /// Without a StructLayout attribute, a C# struct is still sequential by default, so x then y
    /// lay out like a native POINT of two 32-bit ints.
    /// </summary>
    public struct W32POINT
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// CharSet.Unicode marshals both strings as UTF-16, matching the wide (W) Win32 file-search
    /// functions.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WIN32_FIND_DATA
    {
        public FileAttributes dwFileAttributes;
        public FILETIME ftCreationTime;
        public FILETIME ftLastAccessTime;
        public FILETIME ftLastWriteTime;
        /// <summary>
        /// The file size is split into two halves: size = ((ulong)nFileSizeHigh &lt;&lt; 32) |
        /// nFileSizeLow. For example, High 1 and Low 0 give 4,294,967,296 bytes.
        /// </summary>
        public uint nFileSizeHigh;
        public uint nFileSizeLow;
        public uint dwReserved0;
        public uint dwReserved1;
        /// <summary>
        /// ByValTStr with SizeConst 260 is an inline buffer of 260 characters (MAX_PATH) including
        /// the terminating null. The buffer therefore holds a name of at most 259 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string cFileName;
        /// <summary>
        /// This is a 14-character inline buffer, including the terminating null, for the short 8.3
        /// form of the name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string cAlternate;
    }
}
