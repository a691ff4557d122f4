/*
 * Opens device ports through a native library and shares each open port among callers by name,
 * with a usage count. Callers go through the replaceable Factory.I, which forwards to Port's
 * static registry: GetPort either reuses a listed port or opens a new native handle, and
 * ReleasePort closes the handle when the last user releases it. Every IPort operation checks that
 * the handle is still open, then calls a NativeAPI wrapper. Each wrapper turns a zero native
 * result into a PortException. Status calls marshal a fixed-layout struct that is converted into a
 * new JalmetixPrinterStatus snapshot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace Jalmetix.IOConnection
{
    /// <summary>
    /// Default IFactory. Its single instance is made by the private constructor and stored in i,
    /// and both members forward straight to Port's static registry.
    /// </summary>
    public class Factory : IFactory
    {
        /// <summary>
        /// Global entry point that callers can replace with another IFactory. Since i starts
        /// non-null and the setter rejects null, this getter never returns null.
        /// </summary>
        public static IFactory I
        {
            get
            {
                return i;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                i = value;
            }
        }

        private Factory()
        {
        }

        IPort IFactory.GetPort(string name, string settings, int timeout)
        {
            // The int timeout is cast to uint in the default unchecked context, so -1 arrives as
            // 4294967295. The timeout only takes effect when this call opens a new port; a port
            // that is already open keeps the timeout it was first opened with.
            return Port.GetPort(name, settings, (uint)timeout);
        }

        void IFactory.ReleasePort(IPort port)
        {
            Port.ReleasePort(port);
        }

        private static IFactory i = new Factory();
    }

    /// <summary>
    /// Wraps one native handle that is shared by every caller asking for the same port name.
    /// m_usageCount counts GetPort results not yet matched by a ReleasePort.
    /// </summary>
    internal class Port : IPort
    {
        readonly string m_portName;
        readonly string m_portSettings;
        readonly uint m_ioTimeoutMillis;
        /// <summary>
        /// IntPtr.Zero means closed. Every IPort operation checks this before calling native code
        /// and throws PortException if it is zero.
        /// </summary>
        IntPtr m_nativePort;
        int m_usageCount;

        /// <summary>
        /// Synchronized on a static method locks the Port type, so GetPort and ReleasePort never
        /// run at the same time, and the scan and update of s_ports happen as one step.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static IPort GetPort(string portName, string portSettings, uint ioTimeoutMillis)
        {
            for (int i = 0; i < s_ports.Count; ++i)
            {
                Port port = (Port)s_ports[i];

                // Only the name and settings are compared, with exact case-sensitive
                // string.Equals. A differing timeout does not stop reuse, but differing settings
                // for the same name throw.
                if (port.m_portName.Equals(portName))
                {
                    if (port.m_portSettings.Equals(portSettings))
                    {
                        // lock(port) takes the same monitor as the instance methods marked
                        // Synchronized, so the count change waits for any read, write or status
                        // call already running on that port.
                        lock (port)
                        {
                            // Example: a port opened once has count 1. A second GetPort with the
                            // same name and settings returns the same object with count 2, and
                            // that port closes only after two ReleasePort calls.
                            port.m_usageCount++;
                            return port;
                        }
                    }
                    else
                        throw new PortException("This port is already opened and is configured with different settings.");
                }
            }

            // The constructor opens the native handle before the port is added, so if
            // NativeOpenPort throws, s_ports is left unchanged.
            Port newPort = new Port(portName, portSettings, ioTimeoutMillis);
            s_ports.Add(newPort);
            return newPort;
        }

        /// <summary>
        /// Matches by reference, not by name. A port that is not in s_ports, such as one already
        /// fully released, is ignored without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void ReleasePort(IPort port)
        {
            for (int i = 0; i < s_ports.Count; ++i)
            {
                Port p = (Port)s_ports[i];

                if (p == port)
                {
                    lock (p)
                    {
                        // The close and the removal happen together under both locks, so a later
                        // GetPort for this name opens a new native handle instead of returning
                        // this closed object.
                        if (--p.m_usageCount == 0)
                        {
                            p.CloseNative();
                            s_ports.Remove(p);
                        }
                    }
                    // Stopping at the first match is enough because GetPort adds a port only when
                    // no listed port has that name, so each object appears once.
                    break;
                }
            }
        }

        /// <summary>
        /// The count starts at 1 for the caller whose GetPort triggered the open.
        /// </summary>
        Port(string portName, string portSettings, uint ioTimeoutMillis)
        {
            m_portName = portName;
            m_portSettings = portSettings;
            m_ioTimeoutMillis = ioTimeoutMillis;
            m_nativePort = NativeAPI.NativeOpenPort(m_portName, m_portSettings, m_ioTimeoutMillis);
            m_usageCount = 1;
        }

        /// <summary>
        /// The static s_ports list keeps every listed port reachable, so this runs only for removed
        /// ports or for a port whose constructor threw. In the latter case m_nativePort was never
        /// set and stays zero, so CloseNative does nothing.
        /// </summary>
        ~Port()
        {
            CloseNative();
        }

        /// <summary>
        /// The handle is zeroed only after a successful close, which makes repeat calls harmless.
        /// Any exception from NativeClosePort is swallowed so that neither ReleasePort nor the
        /// finalizer throws; after a failed close the handle stays non-zero, and a later call tries
        /// again.
        /// </summary>
        void CloseNative()
        {
            if (m_nativePort != IntPtr.Zero)
            {
                try
                {
                    NativeAPI.NativeClosePort(m_nativePort);
                    m_nativePort = IntPtr.Zero;
                }
                catch (Exception)
                {
                }
            }
        }




        /// <summary>
        /// These three properties return the values given when the port was first opened, not those
        /// passed by later GetPort calls that reused it.
        /// </summary>
        string IPort.PortName
        {
            get { return m_portName; }
        }

        string IPort.PortSettings
        {
            get { return m_portSettings; }
        }

        uint IPort.Timeout
        {
            get { return m_ioTimeoutMillis; }
        }

        /// <summary>
        /// Each operation is Synchronized on this instance, so calls on one port from several
        /// threads run one at a time. ReleasePort locks the same monitor before closing, so the
        /// handle cannot be closed between the check and the native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        uint IPort.WritePort(byte[] writeBuffer, uint offset, uint size)
        {
            if (m_nativePort == IntPtr.Zero)
                throw new PortException("This port has been closed.");

            return NativeAPI.NativeWritePort(m_nativePort, writeBuffer, offset, size);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        uint IPort.ReadPort(ref byte[] readBuffer, uint offset, uint size)
        {
            if (m_nativePort == IntPtr.Zero)
                throw new PortException("This port has been closed.");

            return NativeAPI.NativeReadPort(m_nativePort, readBuffer, offset, size);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        JalmetixPrinterStatus IPort.GetParsedStatus()
        {
            if (m_nativePort == IntPtr.Zero)
                throw new PortException("This port has been closed.");

            return NativeAPI.NativeGetParsedStatus(m_nativePort);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        bool IPort.GetOnlineStatus()
        {
            if (m_nativePort == IntPtr.Zero)
                throw new PortException("This port has been closed.");

            return NativeAPI.NativeGetOnlineStatus(m_nativePort);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        JalmetixPrinterStatus IPort.BeginCheckedBlock()
        {
            if (m_nativePort == IntPtr.Zero)
                throw new PortException("This port has been closed.");

            return NativeAPI.NativeBeginCheckedBlock(m_nativePort);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        JalmetixPrinterStatus IPort.EndCheckedBlock()
        {
            if (m_nativePort == IntPtr.Zero)
                throw new PortException("This port has been closed.");

            return NativeAPI.NativeEndCheckedBlock(m_nativePort);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        void IPort.ResetDevice()
        {
            if (m_nativePort == IntPtr.Zero)
                throw new PortException("This port has been closed.");

            NativeAPI.NativeResetDevice(m_nativePort);
        }

        /// <summary>
        /// Registry of open ports, holding at most one per name. ArrayList is not thread-safe, and
        /// it is only touched inside GetPort and ReleasePort, which both lock the Port type.
        /// </summary>
        static readonly ArrayList s_ports = new ArrayList();
    }

    /// <summary>
    /// Raised by Port and NativeAPI for closed ports, conflicting settings and any native call that
    /// reports failure.
    /// </summary>
    public class PortException : System.ApplicationException
    {
        /// <summary>
        /// The port is in use failure that may happen when trying to open a port which had been open by any other application.
        /// </summary>
        bool isPortInUseFailure;


        public PortException (string message) : base(message)
        {
            isPortInUseFailure = false;
        }

        /// <summary>
        /// Only NativeOpenPort passes true, and only when the failed open left the
        /// sharing-violation error code.
        /// </summary>
        public PortException(bool _isPortInUseFailure, string message)
            : base(message)
        {
            isPortInUseFailure = _isPortInUseFailure;
        }

        public bool IsPortInUseFailure
        {
            get
            {
                return isPortInUseFailure;
            }
        }
    }





    /// <summary>
    /// Plain settable snapshot of one device status. MakePrinterStatus fills a new instance for
    /// each status call, and nothing in this code updates it afterwards.
    /// </summary>
    public class JalmetixPrinterStatus
    {
        bool m_coverOpen;
        bool m_offline;
        bool m_compulsionSwitch;
        bool m_overTemp;
        bool m_unrecoverableError;
        bool m_cutterError;
        bool m_mechanicalError;
        bool m_headThermistorError;
        bool m_receiveBufferOverflow;
        bool m_pageModeCommandError;
        bool m_blackMarkError;
        bool m_presenterPaperJamError;
        bool m_headUpError;
        bool m_voltageError;
        bool m_receiptBlackMarkDetection;
        bool m_receiptPaperEmpty;
        bool m_receiptPaperNearEmptyInner;
        bool m_receiptPaperNearEmptyOuter;
        bool m_presenterPaperPresent;
        bool m_peelerPaperPresent;
        bool m_stackerFull;
        bool m_slipTOF;
        bool m_slipBOF;
        bool m_slipCOF;
        bool m_validationPaperPresent;
        bool m_slipPaperPresent;
        bool m_etbAvailable;
        byte m_etbCounter;
        byte m_presenterState;
        byte[] m_rawStatus;

        public JalmetixPrinterStatus()
        {
        }

        public bool CoverOpen
        {
            set { m_coverOpen = value; }
            get { return this.m_coverOpen; }
        }

        public bool Offline
        {
            set { m_offline = value; }
            get { return this.m_offline; }
        }

        public bool CompulsionSwitch
        {
            set { m_compulsionSwitch = value; }
            get { return this.m_compulsionSwitch; }
        }

        public bool OverTemp
        {
            set { m_overTemp = value; }
            get { return this.m_overTemp; }
        }

        public bool UnrecoverableError
        {
            set { m_unrecoverableError = value; }
            get { return this.m_unrecoverableError; }
        }

        public bool CutterError
        {
            set { m_cutterError = value; }
            get { return this.m_cutterError; }
        }

        public bool MechanicalError
        {
            set { m_mechanicalError = value; }
            get { return this.m_mechanicalError; }
        }

        public bool HeadThermistorError
        {
            set { m_headThermistorError = value; }
            get { return this.m_headThermistorError; }
        }

        public bool ReceiveBufferOverflow
        {
            set { m_receiveBufferOverflow = value; }
            get { return this.m_receiveBufferOverflow; }
        }

        public bool PageModeCommandError
        {
            set { m_pageModeCommandError = value; }
            get { return this.m_pageModeCommandError; }
        }

        public bool BlackMarkError
        {
            set { m_blackMarkError = value; }
            get { return this.m_blackMarkError; }
        }

        public bool PresenterPaperJamError
        {
            set { m_presenterPaperJamError = value; }
            get { return this.m_presenterPaperJamError; }
        }

        public bool HeadUpError
        {
            set { m_headUpError = value; }
            get { return this.m_headUpError; }
        }

        public bool VoltageError
        {
            set { m_voltageError = value; }
            get { return this.m_voltageError; }
        }

        public bool ReceiptBlackMarkDetection
        {
            set { m_receiptBlackMarkDetection = value; }
            get { return this.m_receiptBlackMarkDetection; }
        }

        public bool ReceiptPaperEmpty
        {
            set { m_receiptPaperEmpty = value; }
            get { return this.m_receiptPaperEmpty; }
        }

        public bool ReceiptPaperNearEmptyInner
        {
            set { m_receiptPaperNearEmptyInner = value; }
            get { return this.m_receiptPaperNearEmptyInner; }
        }

        public bool ReceiptPaperNearEmptyOuter
        {
            set { m_receiptPaperNearEmptyOuter = value; }
            get { return this.m_receiptPaperNearEmptyOuter; }
        }

        public bool PresenterPaperPresent
        {
            set { m_presenterPaperPresent = value; }
            get { return this.m_presenterPaperPresent; }
        }

        public bool PeelerPaperPresent
        {
            set { m_peelerPaperPresent = value; }
            get { return this.m_peelerPaperPresent; }
        }

        public bool StackerFull
        {
            set { m_stackerFull = value; }
            get { return this.m_stackerFull; }
        }

        public bool SlipTOF
        {
            set { m_slipTOF = value; }
            get { return this.m_slipTOF; }
        }

        public bool SlipBOF
        {
            set { m_slipBOF = value; }
            get { return this.m_slipBOF; }
        }

        public bool SlipCOF
        {
            set { m_slipCOF = value; }
            get { return this.m_slipCOF; }
        }

        public bool ValidationPaperPresent
        {
            set { m_validationPaperPresent = value; }
            get { return this.m_validationPaperPresent; }
        }

        public bool SlipPaperPresent
        {
            set { m_slipPaperPresent = value; }
            get { return this.m_slipPaperPresent; }
        }

        public bool ETBAvailable
        {
            set { m_etbAvailable = value; }
            get { return this.m_etbAvailable; }
        }

        public byte ETBCounter
        {
            set { m_etbCounter = value; }
            get { return this.m_etbCounter; }
        }

        public byte PresenterState
        {
            set { m_presenterState = value; }
            get { return this.m_presenterState; }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that changes its bytes changes this
        /// snapshot.
        /// </summary>
        public byte[] RawStatus
        {
            get { return m_rawStatus; }
            set { m_rawStatus = value; }
        }
    }



    /// <summary>
    /// This class encapsulates all Native marshaled functions of the IOPortConnection library
    /// </summary>
    internal sealed class NativeAPI
    {
        /// <summary>
        /// Each flag is a native int that counts as true when non-zero. RawLength tells how many
        /// leading bytes of Raw hold data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct NativeStatus
        {
            public int CoverOpen;
            public int Offline;
            public int CompulsionSwitch;
            public int OverTemp;
            public int UnrecoverableError;
            public int CutterError;
            public int MechError;
            public int HeadThermistorError;
            public int ReceiveBufferOverflow;
            public int PageModeCmdError;
            public int BlackMarkError;
            public int PresenterPaperJamError;
            public int HeadUpError;
            public int VoltageError;
            public int ReceiptBlackMarkDetection;
            public int ReceiptPaperEmpty;
            public int ReceiptPaperNearEmptyInner;
            public int ReceiptPaperNearEmptyOuter;
            public int PresenterPaperPresent;
            public int PeelerPaperPresent;
            public int StackerFull;
            public int SlipTOF;
            public int SlipCOF;
            public int SlipBOF;
            public int ValidationPaperPresent;
            public int SlipPaperPresent;
            public int ETBAvailable;
            public byte ETBCounter;
            public byte PresenterState;
            public uint RawLength;
            /// <summary>
            /// The field order and sizes must match the native struct exactly, because it is
            /// marshaled sequentially by position. Note that SlipCOF comes before SlipBOF here,
            /// unlike in JalmetixPrinterStatus; the mapping code matches fields by name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]public byte[] Raw;
        }

        /// <summary>
        /// OpenPort takes ANSI strings and OpenPortW takes UTF-16 strings. Both set SetLastError so
        /// that NativeOpenPort can read the failure code with Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("IOPortConnection", EntryPoint = "OpenPort", CharSet = CharSet.Ansi, SetLastError = true)]
        static extern IntPtr OpenPortLinux(string portName, string portSettings, uint ioTimeoutMillis);

        [DllImport("IOPortConnection", EntryPoint = "OpenPortW", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr OpenPortWindows(string portName, string portSettings, uint ioTimeoutMillis);

        [DllImport("IOPortConnection", EntryPoint = "ClosePort")]
        static extern int ClosePort(IntPtr port);

        /// <summary>
        /// Buffers are passed as raw pointers, so the caller must pin the array first. The count of
        /// bytes moved comes back through sizeCommunicated, and a return of 0 is treated as
        /// failure, as for the other exports.
        /// </summary>
        [DllImport("IOPortConnection", EntryPoint = "ReadPort")]
        unsafe static extern int ReadPort(IntPtr port, byte* readBuffer, uint size, out uint sizeCommunicated);

        [DllImport("IOPortConnection", EntryPoint = "WritePort")]
        unsafe static extern int WritePort(IntPtr port, byte* writeBuffer, uint size, out uint sizeCommunicated);

        [DllImport("IOPortConnection", EntryPoint = "GetParsedStatusEx")]
        static extern int GetParsedStatusEx(IntPtr port, ref NativeStatus JalmetixPrinterStatus, uint level);

        [DllImport("IOPortConnection", EntryPoint = "GetOnlineStatus")]
        static extern int GetOnlineStatus(IntPtr port, out uint onlineStatus);

        [DllImport("IOPortConnection", EntryPoint = "BeginCheckedBlockEx")]
        static extern int BeginCheckedBlockEx(IntPtr port, ref NativeStatus JalmetixPrinterStatus, uint level);

        [DllImport("IOPortConnection", EntryPoint = "EndCheckedBlockEx")]
        static extern int EndCheckedBlockEx(IntPtr port, ref NativeStatus JalmetixPrinterStatus, uint level);

        [DllImport("IOPortConnection", EntryPoint = "ResetDevice")]
        static extern int ResetDevice(IntPtr port);




        /// <summary>
        /// Private so that NativeAPI is never instantiated; it only holds static wrappers.
        /// </summary>
        private NativeAPI()
        {
        }

        /// <summary>
        /// Turns each non-zero int flag into true and copies the first RawLength bytes of Raw.
        /// Example: RawLength 5 gives a 5-byte RawStatus holding Raw[0] to Raw[4]. A RawLength
        /// above the 63-byte Raw makes Array.Copy throw ArgumentException.
        /// </summary>
        private static JalmetixPrinterStatus MakePrinterStatus(NativeStatus nativeStatus)
        {
            JalmetixPrinterStatus status = new JalmetixPrinterStatus();
            status.CoverOpen = (nativeStatus.CoverOpen != 0);
            status.Offline = (nativeStatus.Offline != 0);
            status.CompulsionSwitch = (nativeStatus.CompulsionSwitch != 0);
            status.OverTemp = (nativeStatus.OverTemp != 0);
            status.UnrecoverableError = (nativeStatus.UnrecoverableError != 0);
            status.CutterError = (nativeStatus.CutterError != 0);
            status.MechanicalError = (nativeStatus.MechError != 0);
            status.HeadThermistorError = (nativeStatus.HeadThermistorError != 0);
            status.ReceiveBufferOverflow = (nativeStatus.ReceiveBufferOverflow != 0);
            status.PageModeCommandError = (nativeStatus.PageModeCmdError != 0);
            status.BlackMarkError = (nativeStatus.BlackMarkError != 0);
            status.PresenterPaperJamError = (nativeStatus.PresenterPaperJamError != 0);
            status.HeadUpError = (nativeStatus.HeadUpError != 0);
            status.VoltageError = (nativeStatus.VoltageError != 0);
            status.ReceiptBlackMarkDetection = (nativeStatus.ReceiptBlackMarkDetection != 0);
            status.ReceiptPaperEmpty = (nativeStatus.ReceiptPaperEmpty != 0);
            status.ReceiptPaperNearEmptyInner = (nativeStatus.ReceiptPaperNearEmptyInner != 0);
            status.ReceiptPaperNearEmptyOuter = (nativeStatus.ReceiptPaperNearEmptyOuter != 0);
            status.PresenterPaperPresent = (nativeStatus.PresenterPaperPresent != 0);
            status.PeelerPaperPresent = (nativeStatus.PeelerPaperPresent != 0);
            status.StackerFull = (nativeStatus.StackerFull != 0);
            status.SlipTOF = (nativeStatus.SlipTOF != 0);
            status.SlipCOF = (nativeStatus.SlipCOF != 0);
            status.SlipBOF = (nativeStatus.SlipBOF != 0);
            status.ValidationPaperPresent = (nativeStatus.ValidationPaperPresent != 0);
            status.SlipPaperPresent = (nativeStatus.SlipPaperPresent != 0);
            status.ETBAvailable = (nativeStatus.ETBAvailable != 0);
            status.ETBCounter = nativeStatus.ETBCounter;
            status.PresenterState = nativeStatus.PresenterState;
            status.RawStatus = new byte[nativeStatus.RawLength];
            Array.Copy(nativeStatus.Raw, 0, status.RawStatus, 0, (int)nativeStatus.RawLength);
            return status;
        }

        // Wrapper method for the OpenPort Native API.
        public static IntPtr NativeOpenPort(string portName, string portSettings, uint ioTimeoutMillis)
        {
            IntPtr port = IntPtr.Zero;

            // Only Windows NT, Windows CE and Unix choose an entry point. On any other platform
            // port stays IntPtr.Zero, and the failure branch below throws.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT || Environment.OSVersion.Platform == PlatformID.WinCE)
                port = OpenPortWindows(portName, portSettings, ioTimeoutMillis);
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
                port = OpenPortLinux(portName, portSettings, ioTimeoutMillis);

            if (port == IntPtr.Zero)
            {
                const int ERROR_SHARING_VIOLATION = 183;
                // SetLastError = true makes GetLastWin32Error return the code saved right after
                // the open call. Only a match with ERROR_SHARING_VIOLATION sets
                // IsPortInUseFailure.
                if (Marshal.GetLastWin32Error() == ERROR_SHARING_VIOLATION)
                    throw new PortException(true, "Native OpenPort operation failed because another process has already got the port opened.");
                else
                    throw new PortException(false, "Native OpenPort operation failed.");
            }
            return port;
        }

        // Wrapper method for the ClosePort Native API.
        public static void NativeClosePort(IntPtr port)
        {
            if (ClosePort(port) == 0)
                throw new PortException("Native ClosePort operation failed.");
        }

        // Wrapper method for the ReadPort Native API.
        public unsafe static uint NativeReadPort(IntPtr port, byte[] readBuffer, uint offset, uint size)
        {
            // Example: a 10-byte buffer with offset 4 passes for size 6 (4 + 6 = 10) and throws
            // for size 7.
            if (offset + size > readBuffer.Length)
                throw new ArgumentOutOfRangeException("offset + size", readBuffer.Length, "The specified offset + size exceeds the array size.");

            // fixed pins the array so the garbage collector cannot move it while native code
            // writes through p.
            fixed (byte* p = &readBuffer[offset])
            {
                uint sizeCommunicated = 0;
                if (ReadPort(port, p, size, out sizeCommunicated) == 0)
                    throw new PortException("Native ReadPort operation failed.");
                return sizeCommunicated;
            }
        }

        // Wrapper method for the WritePort Native API.
        public unsafe static uint NativeWritePort(IntPtr port, byte[] writeBuffer, uint offset, uint size)
        {
            // Same bounds rule as NativeReadPort: offset + size may equal the array length but not
            // exceed it.
            if (offset + size > writeBuffer.Length)
                throw new ArgumentOutOfRangeException("offset + size", writeBuffer.Length, "The specified offset + size exceeds the array size.");

            // Pinning keeps the array in place while native code reads from p.
            fixed (byte* p = &writeBuffer[offset])
            {
                uint sizeCommunicated = 0;
                if (WritePort(port, p, size, out sizeCommunicated) == 0)
                    throw new PortException("Native WritePort operation failed.");
                return sizeCommunicated;
            }
        }

        // Wrapper method for the GetParsedStatus Native API.
        public static JalmetixPrinterStatus NativeGetParsedStatus(IntPtr port)
        {
            NativeStatus nativeStatus = new NativeStatus();
            // A zero result throws, so callers never get a snapshot from a failed call. On success
            // the filled struct is converted into a new status object.
            if (GetParsedStatusEx(port, ref nativeStatus, 2) == 0)
                throw new PortException("Native GetParsedStatusEx operation failed.");
            return MakePrinterStatus(nativeStatus);
        }

        // Wrapper method for the GetOnlineStatus Native API.
        public static bool NativeGetOnlineStatus(IntPtr port)
        {
            uint onlineStatus = 0;
            if (GetOnlineStatus(port, out onlineStatus) == 0)
                throw new PortException("Native GetOnlineStatus operation failed.");
            // Any non-zero value from the native call maps to true.
            return (onlineStatus != 0);
        }

        // Wrapper method for the BeginCheckedBlock Native API.
        public static JalmetixPrinterStatus NativeBeginCheckedBlock(IntPtr port)
        {
            // Both checked-block wrappers use the same struct, failure rule and conversion as
            // NativeGetParsedStatus, and each returns a new snapshot.
            NativeStatus nativeStatus = new NativeStatus();
            if (BeginCheckedBlockEx(port, ref nativeStatus, 2) == 0)
                throw new PortException("Native BeginCheckedBlock operation failed.");
            return MakePrinterStatus(nativeStatus);
        }

        // Wrapper method for the EndCheckedBlock Native API.
        public static JalmetixPrinterStatus NativeEndCheckedBlock(IntPtr port)
        {
            NativeStatus nativeStatus = new NativeStatus();
            if (EndCheckedBlockEx(port, ref nativeStatus, 2) == 0)
                throw new PortException("Native EndCheckedBlock operation failed.");
            return MakePrinterStatus(nativeStatus);
        }

        // Wrapper method for the ResetDevice Native API.
        public static void NativeResetDevice(IntPtr port)
        {
            if (ResetDevice(port) == 0)
                throw new PortException("Native ResetDevice operation failed.");
        }
    }

    /// <summary>
    /// Each GetPort result should be matched by exactly one ReleasePort, because the shared port
    /// closes only when its count returns to zero.
    /// </summary>
    public interface IFactory
    {
        IPort GetPort(string portName, string portSettings, int timeout);
        void ReleasePort(IPort port);
    }

    /// <summary>
    /// Operations on a shared port. After the last release, every method here throws PortException,
    /// because the handle is closed.
    /// </summary>
    public interface IPort
    {
        string PortName
        {
            get;
        }

        string PortSettings
        {
            get;
        }

        uint Timeout
        {
            get;
        }

        // IPort Methods
        uint WritePort(byte[] writeBuffer, uint offset, uint size);
        uint ReadPort(ref byte[] readBuffer, uint offset, uint size);
        JalmetixPrinterStatus GetParsedStatus();
        bool GetOnlineStatus();
        JalmetixPrinterStatus BeginCheckedBlock();
        JalmetixPrinterStatus EndCheckedBlock();
        void ResetDevice();
    }
}
