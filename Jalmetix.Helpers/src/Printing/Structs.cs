/*
 * Declares managed copies of Win32 structures for printers, drivers, ports, forms, serial port
 * configuration, the TCP/IP port monitor and device setup. It also declares the constants passed
 * with them. Every struct uses sequential layout, so its fields sit in the same order as in the
 * native struct. Under CharSet.Unicode, each plain string field crosses as a pointer to a wide,
 * null-terminated string. The enums and constant classes hold the access, flag, error and property
 * values that go into these fields or are compared with them.
 */
using System;
using System.Runtime.InteropServices;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace Jalmetix.Helpers.Printing
{
    /// <summary>
    /// Win32 PRINTER_DEFAULTSW.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct PRINTER_DEFAULTSW
    {
        /// <summary>
        /// With CharSet.Unicode this crosses as a pointer to a wide string, and null passes a null
        /// pointer.
        /// </summary>
        public string pDatatype;
        /// <summary>
        /// Kept as a raw pointer; IntPtr.Zero passes no device mode.
        /// </summary>
        public IntPtr pDevMode;
        /// <summary>
        /// Takes a SetPrinterAccess value.
        /// </summary>
        public uint DesiredAccess;
    }

    /// <summary>
    /// Win32 PRINTER_INFO_2W.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PRINTER_INFO_2W
    {
        /// <summary>
        /// Keep field order and types exactly as they are: the sequential layout maps fields to the
        /// native struct by position, so a moved or dropped field shifts every later offset.
        /// </summary>
        public string pServerName;
        public string pPrinterName;
        public string pShareName;
        public string pPortName;
        public string pDriverName;
        public string pComment;
        public string pLocation;
        public IntPtr pDevMode;
        public string pSepFile;
        public string pPrintProcessor;
        public string pDatatype;
        public string pParameters;
        /// <summary>
        /// Kept as a raw pointer, so the descriptor it points at is not marshaled.
        /// </summary>
        public IntPtr pSecurityDescriptor;
        /// <summary>
        /// Bit set; test a bit such as Attributes.PRINTER_ATTRIBUTE_SHARED (0x8) with a bitwise
        /// AND.
        /// </summary>
        public uint Attributes;
        public uint Priority;
        public uint DefaultPriority;
        public uint StartTime;
        public uint UntilTime;
        public uint Status;
        public uint cJobs;
        public uint AveragePPM;
    }

    /// <summary>
    /// Win32 DRIVER_INFO_6W.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DRIVER_INFO_6W
    {
        public uint cVersion;
        public string pName;
        public string pEnvironment;
        public string pDriverPath;
        public string pDataFile;
        public string pConfigFile;
        public string pHelpFile;
        public string pDependentFiles;
        public string pMonitorName;
        public string pDefaultDataType;
        public string pszzPreviousNames;
        /// <summary>
        /// FILETIME holds the date as two 32-bit halves, low part first.
        /// </summary>
        public FILETIME ftDriverDate;
        /// <summary>
        /// A 64-bit field, which the sequential layout aligns to 8 bytes to match the native 64-bit
        /// field.
        /// </summary>
        public ulong dwlDriverVersion;
        public string pszMfgName;
        public string pszOEMUrl;
        public string pszHardwareID;
        public string pszProvider;
    }

    /// <summary>
    /// Win32 PORT_INFO_2W.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PORT_INFO_2W
    {
        public string pPortName;
        public string pMonitorName;
        public string pDescription;
        public uint fPortType;
        public uint Reserved;
    }

    /// <summary>
    /// Win32 SIZEL.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIZEL
    {
        public int cx;
        public int cy;
    }

    /// <summary>
    /// Win32 RECTL.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECTL
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Win32 FORM_INFO_1W. Flags bit 0 (FORM_BUILTIN) marks a built-in form.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FORM_INFO_1W
    {
        public uint Flags;
        public string pName;
        /// <summary>
        /// SIZEL and RECTL are embedded inline rather than through pointers, so their ints follow
        /// pName directly.
        /// </summary>
        public SIZEL Size;
        public RECTL ImageableArea;
    }

    /// <summary>
    /// Win32 COMMCONFIG with its DCB.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct COMMCONFIG
    {
        /// <summary>
        /// Pack = 4 caps every field's alignment at 4 bytes, which also sets the byte count
        /// Marshal.SizeOf gives for this struct.
        /// </summary>
        public uint dwSize;
        public ushort wVersion;
        public ushort wReserved;
        public DCB dcb;
        public uint dwProviderSubType;
        public uint dwProviderOffset;
        public uint dwProviderSize;
        /// <summary>
        /// Holds only the first character of the provider data, whose offset and size the two
        /// fields above give.
        /// </summary>
        public char wcProviderData;
    }

    /// <summary>
    /// Win32 PORT_DATA_1, the input of the Standard TCP/IP port monitor's "AddPort".
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct PortData
    {
        /// <summary>
        /// ByValTStr stores the string inline as a fixed 64-character buffer, not a pointer; a
        /// longer string is cut to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string sztPortName;
        public uint dwVersion;
        /// <summary>
        /// Takes a PortProtocols value such as raw (1).
        /// </summary>
        public uint dwProtocol;
        public uint cbSize;
        public uint dwReserved;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public string sztHostAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string sztSNMPCommunity;
        public uint dwDoubleSpool;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string sztQueue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string sztIPAddress;
        /// <summary>
        /// 540 bytes stored inline, so the three fields after it land at fixed offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 540)]
        public byte[] Reserved;
        public uint dwPortNumber;
        public uint dwSNMPEnabled;
        public uint dwSNMPDevIndex;
    }

    /// <summary>
    /// Win32 GUID.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct GUID
    {
        public uint Data1;
        public ushort Data2;
        public ushort Data3;
        /// <summary>
        /// Data4 takes 8 bytes inline, making the struct 4 + 2 + 2 + 8 = 16 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data4;
    }

    /// <summary>
    /// Win32 SP_DEVINFO_DATA.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SP_DEVINFO_DATA
    {
        /// <summary>
        /// Must hold the struct's own size before use; with the IntPtr below that is 28 bytes in a
        /// 32-bit process (4 + 16 + 4 + 4) and 32 in a 64-bit one (24 + 8).
        /// </summary>
        public uint cbSize;
        public GUID ClassGuid;
        public uint DevInst;
        public IntPtr Reserved;
    }

    internal enum ErrorMessages
    {
        NO_ERROR = 0,
        /// <summary>
        /// Size-probing calls whose buffer is too small fail with this code and report the size
        /// they need.
        /// </summary>
        ERROR_INSUFFICIENT_BUFFER = 122,
        /// <summary>
        /// The handle value that a failed handle-returning call gives, compared here as an int.
        /// </summary>
        INVALID_HANDLE_VALUE = -1
    }

    internal static class SetPrinterAccess
    {
        /// <summary>
        /// Values for PRINTER_DEFAULTSW.DesiredAccess.
        /// </summary>
        public const uint SERVER_ACCESS_ADMINISTER = 0x1;
        public const uint SERVER_ACCESS_ENUMERATE = 0x2;
        public const uint PRINTER_ALL_ACCESS = 0xF000C;
    }

    internal enum PrinterEnums : uint
    {
        PRINTER_ENUM_LOCAL = 0x2
    }

    internal enum Attributes : uint
    {
        PRINTER_ATTRIBUTE_SHARED = 0x8
    }

    internal enum PortProtocols : uint
    {
        raw = 1
    }

    [Flags]
    internal enum DevGetClasses : uint
    {
        /// <summary>
        /// Flags, so values combine: DIGCF_PRESENT | DIGCF_ALLCLASSES is 0x6, which selects present
        /// devices of every class.
        /// </summary>
        DIGCF_PRESENT = 0x2,
        DIGCF_ALLCLASSES = 0x4
    }

    internal enum SPDRP : uint
    {
        /// <summary>
        /// Selects the friendly-name device property.
        /// </summary>
        SPDRP_FRIENDLYNAME = 0xC
    }

    internal static class DTRControl
    {
        public const uint DTR_CONTROL_HANDSHAKE = 2;
    }

    internal static class RTSControl
    {
        public const uint RTS_CONTROL_HANDSHAKE = 2;
    }
}
