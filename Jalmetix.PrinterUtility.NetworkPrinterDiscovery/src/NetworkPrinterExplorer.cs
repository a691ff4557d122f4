/*
 * Finds printers by calling SMJEnumPrintServerEx in smj_discovery.dll, which fills an unmanaged
 * buffer with fixed-layout records, and copies each record into a NetworkPrinterData. Discover
 * sizes the buffer and retries once when the native side reports it needs more bytes, then walks
 * the records at a fixed stride. AssignTemporaryIPAddress runs arp.exe to remove any existing
 * entry for the address and then add a static entry to the given MAC, polling arp after each
 * change until the table reflects it, and finally pings the device. Failures it checks for raise
 * DiscoveryException, except an unrecognised protocol string, which raises
 * ArgumentOutOfRangeException.
 */
namespace Jalmetix.PrinterUtility.NetworkPrinterDiscovery
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.NetworkInformation;
    using System.Runtime.InteropServices;
    using System.Threading;

    using IPAddress = System.Net.IPAddress;

    /// <summary>
    /// Instances keep no fields; every method works only on its arguments, locals, the native
    /// library and child processes, so one instance can serve repeated calls.
    /// </summary>
    internal class NetworkPrinterExplorer : INetworkPrinterExplorer
    {
        /* Internal structures which map data coming from smj_discovery.dll. */

        // Size 4 byes (0+4=4).
        [StructLayout(LayoutKind.Sequential)]
        private struct IPADDR
        {
            /// <summary>
            /// Octet0 is read first from native memory and becomes the first byte of the address.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)] public byte Octet0;
            [MarshalAs(UnmanagedType.U1)] public byte Octet1;
            [MarshalAs(UnmanagedType.U1)] public byte Octet2;
            [MarshalAs(UnmanagedType.U1)] public byte Octet3;

            /// <summary>
            /// Copies the four octets in order into a 4-byte array, which IPAddress takes as IPv4
            /// in network order; octets 192, 168, 1, 20 give 192.168.1.20.
            /// </summary>
            public IPAddress Convert()
            {
                var array = new byte[4];
                array[0] = this.Octet0;
                array[1] = this.Octet1;
                array[2] = this.Octet2;
                array[3] = this.Octet3;
                return new IPAddress(array);
            }

        }


        // Size 6 byes (0+6=6).
        [StructLayout(LayoutKind.Sequential)]
        private struct MACADDR
        {
            [MarshalAs(UnmanagedType.U1)] public byte Octet0;
            [MarshalAs(UnmanagedType.U1)] public byte Octet1;
            [MarshalAs(UnmanagedType.U1)] public byte Octet2;
            [MarshalAs(UnmanagedType.U1)] public byte Octet3;
            [MarshalAs(UnmanagedType.U1)] public byte Octet4;
            [MarshalAs(UnmanagedType.U1)] public byte Octet5;

            /// <summary>
            /// Builds a PhysicalAddress with Octet0 as its first byte; the struct has exactly six
            /// octets, so every address converted here is six bytes long.
            /// </summary>
            public PhysicalAddress Convert()
            {
                var array = new byte[6];
                array[0] = this.Octet0;
                array[1] = this.Octet1;
                array[2] = this.Octet2;
                array[3] = this.Octet3;
                array[4] = this.Octet4;
                array[5] = this.Octet5;
                return new PhysicalAddress(array);
            }

        }


        // Size 20 bytes (2+4+4+4+2+2+2=20).
        [StructLayout(LayoutKind.Sequential)]
        private struct ConfigBlock
        {
            /// <summary>
            /// Each ByValTStr field is a fixed-width inline character array; when reading, the
            /// marshaller stops at the first null character, so shorter text comes back without
            /// padding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)] public string strPrtOutConf;
            public IPADDR ipAddr;
            public IPADDR subnet;
            public IPADDR gateway;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)] public string strDhcpBootp;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)] public string strRarp;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)] public string strRawMulti;
        }
        

        // Size 192 bytes (32+32+64+64=192).
        [StructLayout(LayoutKind.Sequential)]
        private struct DEV
        {
            /// <summary>
            /// Supplies, in this order, the manufacturer, emulation (strCmd), model and class
            /// strings that are handed to NetworkPrinterData.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string strMfg;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string strCmd;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string strMdl;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string strCls;
        }


        // Size 8 bytes.
        [StructLayout(LayoutKind.Sequential)]
        private struct ExtraBlock
        {
            /// <summary>
            /// lpInfo is pointer-sized, so the marshalled size of this struct, and with it the
            /// record stride Discover uses, depends on whether the process is 32-bit or 64-bit.
            /// </summary>
            public ushort wInfoSize;

            [SuppressMessage("Microsoft.Reliability", "CA2006:MarshalStructureWithIntPtr", Justification = "Refactoring would create an unnecessary risk.")]
            public IntPtr lpInfo;
        }


        // 24 bytes (16+8=24).
        [StructLayout(LayoutKind.Sequential)]
        private struct HeaderBlock
        {
            /// <summary>
            /// Discover reads nothing from the header, but the header's width still decides the
            /// offset at which the NIC block starts.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string strDscName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string strDscVersion;
        }


        // 92 bytes (32+8+8+8+2+6+4+16+4+4=92). 
        [StructLayout(LayoutKind.Sequential)]
        private struct NicBlock
        {
            /// <summary>
            /// Discover takes each printer's address, subnet, gateway, MAC and protocol text from
            /// this block.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string strName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string strMainVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string strBootVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string strPldRevision;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)] public string strIPVersion;
            public MACADDR macAddr;
            public IPADDR ipAddr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string strIPPrtcl;
            public IPADDR subnet;
            public IPADDR gateway;
        }


        // The Smj structure.
        // 336 bytes (24+92+20+192+8).
        //
        // This structure must be smaller than the buffer otherwise
        // the structure cannot be marshalled to at all.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct DiscoveryRecord
        {
            /// <summary>
            /// Field order must match the native record exactly: Sequential layout places each
            /// block right after the one before it, and Discover steps through the buffer by
            /// Marshal.SizeOf of this struct, so reordering or resizing a field shifts every later
            /// field and every later record.
            /// </summary>
            public HeaderBlock Header;
            public NicBlock Nic;
            public ConfigBlock Config;
            public DEV Dev;
            public ExtraBlock Extra;
        }


        /// <summary>
        /// CharSet.Auto marshals lpszBroadcast as a Unicode string on Windows; the buffer is passed
        /// as a bare IntPtr, so its contents are interpreted only when Discover reads the records
        /// back.
        /// </summary>
        [DllImport("smj_discovery.dll", SetLastError = true, CharSet = CharSet.Auto)]
        [SuppressMessage("Microsoft.Reliability", "CA2006:MarshalStructureWithIntPtr", Justification = "Refactoring would create an unnecessary risk.")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SMJEnumPrintServerEx(uint hWndParent,
                                                        int iDiscoveryTimeLength,
                                                        bool blJcpMode,
                                                        bool blGuiMode,
                                                        string lpszBroadcast,
                                                        IntPtr lpbServers,
                                                        uint cbBuf,
                                                        out uint lpdwNeeded,
                                                        out uint lpdwReturned,
                                                        out uint lpdwIndex
            );


        /// <summary>
        /// Allocates an unmanaged buffer sized for 100 records and has RawRiscover fill it. If the
        /// reported byte need is larger, it frees the buffer and runs discovery once more with
        /// exactly the reported size. The buffer is freed in the catch before rethrowing, and
        /// otherwise after all records are copied out.
        /// </summary>
        INetworkPrinterData[] INetworkPrinterExplorer.Discover(int timeout)
        {
            uint numNeeded = 0;
            uint bufferSize = 0;
            var receiveBuffer = IntPtr.Zero;
            uint numReturned = 0;

            try
            {
                // We guess the max. number of NICs (FF based) will be 100.
                // and that's way more.
                bufferSize = (uint) (100*Marshal.SizeOf(typeof (DiscoveryRecord)));
                // With a 336-byte record, as the layout comments above give it, this allocates
                // 33,600 bytes; AllocHGlobal takes an int, so the uint size is cast back.
                receiveBuffer = Marshal.AllocHGlobal((int) bufferSize);

                // If we don't have enough buffer space then we must make a second discovery
                // call after allocating the right amount of memory.
                numReturned = RawRiscover(receiveBuffer, bufferSize, out numNeeded, (uint) timeout);
                // numNeeded is a byte count and is compared with the buffer's byte size; the
                // record count arrives separately in numReturned.
                if (numNeeded > bufferSize)
                {
                    // Repeat discovery with a bigger buffer.
                    Marshal.FreeHGlobal(receiveBuffer);

                    // The second buffer is exactly the reported size, for example 40,320 bytes for
                    // 120 records of 336 bytes, with no margin; any further growth is therefore
                    // treated as an error below.
                    bufferSize = numNeeded;

                    receiveBuffer = Marshal.AllocHGlobal((int) bufferSize);
                    numReturned = RawRiscover(receiveBuffer, bufferSize, out numNeeded, (uint) timeout);

                    // This time the number of bytes needed can only be bigger if a new Printer
                    // appeared or if one were to disappear in between. This is highly unlike. In all
                    // cases we throw. 
                    if (numNeeded > bufferSize)
                    {
                        throw new DiscoveryException("The number of printers on the network is changing, and this interferes with the discovery process.");
                    }
                }
            }
            catch
            {
                // receiveBuffer is still IntPtr.Zero only if no allocation happened; otherwise it
                // is released here so that an exception does not leave the native memory
                // allocated.
                if (receiveBuffer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(receiveBuffer);
                }
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }

            // The array length is the native record count, so finding no printers gives an empty
            // array, not null.
            var discoveredPrinters = new INetworkPrinterData[numReturned];
            for (var n = 0; n < numReturned; n++)
            {
                // Record n starts n strides past the buffer start; with a 336-byte record, record
                // 2 starts at byte 672. ToInt64 keeps the arithmetic in 64 bits so the pointer
                // fits on either process bitness.
                var dataPtr = new IntPtr(receiveBuffer.ToInt64() + n * Marshal.SizeOf(typeof (DiscoveryRecord)));
                // ReSharper disable AccessToStaticMemberViaDerivedType
                var receivedData = (DiscoveryRecord) Marshal.PtrToStructure(dataPtr, typeof (DiscoveryRecord));
                // ReSharper restore AccessToStaticMemberViaDerivedType
                discoveredPrinters[n] = new NetworkPrinterData(
                    receivedData.Nic.ipAddr.Convert(),
                    receivedData.Nic.gateway.Convert(),
                    receivedData.Nic.subnet.Convert(),
                    receivedData.Nic.macAddr.Convert(),
                    receivedData.Dev.strMfg,
                    receivedData.Dev.strCmd,
                    receivedData.Dev.strMdl,
                    receivedData.Dev.strCls,
                    ConvertStringToIPProtocol(receivedData.Nic.strIPPrtcl)
                    );
            }

            // Freed only after every record has been copied into managed objects.
            Marshal.FreeHGlobal(receiveBuffer);
            return discoveredPrinters;
        }



        /// <summary>
        /// Maps the protocol text from the NIC block by exact, case-sensitive match; any other
        /// value, including null, throws ArgumentOutOfRangeException, so None is never returned.
        /// </summary>
        private IPProtocol ConvertStringToIPProtocol(string strIpProtocol)
        {
            var retVal = IPProtocol.None;
            switch (strIpProtocol)
            {
            case "Static":
                {
                    retVal = IPProtocol.Static; 
                    break;
                }
            case "DHCP":
                {
                    retVal = IPProtocol.DHCP; 
                    break;
                }
            case "BOOTP":
                {
                    retVal = IPProtocol.BOOTP; 
                    break;
                }
            case "RARP":
                {
                    retVal = IPProtocol.RARP; 
                    break;
                }
            case "ARP/Ping":
                {
                    retVal = IPProtocol.ARP_Ping; 
                    break;
                }
            case "Didn't obtain":
                {
                    retVal = IPProtocol.DidNotObtain; 
                    break;
                }
            default:
                throw new ArgumentOutOfRangeException();
            }

            return retVal;
        }



        /// <summary>
        /// Runs its steps in order, each with the full timeoutMillis on its own: delete an existing
        /// ARP entry for the address and wait until arp stops listing it, add a static entry to the
        /// MAC and wait until it is listed, then ping until a reply comes or the budget runs out.
        /// The total wait can therefore reach several times timeoutMillis.
        /// </summary>
        void INetworkPrinterExplorer.AssignTemporaryIPAddress(IPAddress ipAddress, 
                                                              PhysicalAddress physicalAddress, 
                                                              int timeoutMillis)
        {
            // DoesARPMappingExist compares this text with the tokens in the arp -a output, so the
            // address is found only if this string form matches the way arp prints it.
            var stringyIPAddress = Helpers.IPAddress.AddressConverter.StringifyIPAddress(ipAddress);
            var stringyPhysicalAddress = Helpers.IPAddress.AddressConverter.StringifyPhysicalAddress(physicalAddress);

            // If the ARP mapping table contains an entry for this ip address, delete it.
            if (DoesARPMappingExist(stringyIPAddress))
            {
                DeleteARPMapping(stringyIPAddress);

                // Wait for the ARP mapping entry to go away.
                SpinUntilARPMappingUpdated(false, stringyIPAddress, timeoutMillis);
            }

            // Add a new mapping for the ip address and mac address.
            AddARPMapping(stringyIPAddress, stringyPhysicalAddress);

            // Wait for the ARP mapping entry to appear.
            SpinUntilARPMappingUpdated(true, stringyIPAddress, timeoutMillis);

            while (timeoutMillis > 0)
            {
                if (PingDevice(stringyIPAddress))
                {
                    return;
                }

                // The budget drops by 1000 per attempt, not by measured time: 2500 allows pings at
                // 2500, 1500 and 500 and then throws, and each ping itself waits up to one second
                // for a reply.
                timeoutMillis = timeoutMillis < 1000 ? 0 : timeoutMillis - 1000;
            }

            throw new DiscoveryException("The ARP mapping table was updated but the device cannot be pinged.");
        }


        private static uint RawRiscover(IntPtr buffer, uint bufferSize, out uint requiredBufferSize, uint timeout)
        {
            uint retVal = 0;
            uint index = 0;
            requiredBufferSize = (uint) (Marshal.SizeOf(typeof (DiscoveryRecord)) - 1);

            if (!SMJEnumPrintServerEx(0, (int) timeout, false, false, "255.255.255.255", buffer, bufferSize,
                out requiredBufferSize, out retVal, out index))
            {
                if (requiredBufferSize != 0)
                {
                    throw new DiscoveryException();
                }
                return 0;
            }

            return retVal;
        }


        /// <summary>
        /// Polls arp -a until the entry's presence equals desiredState, checking first and sleeping
        /// one second between checks. 3000 gives checks at 3000, 2000 and 1000 and then throws;
        /// zero or less throws without checking.
        /// </summary>
        private static void SpinUntilARPMappingUpdated(bool desiredState, string stringyIPAddress, int timeoutMillis)
        {
            while (timeoutMillis > 0)
            {
                if (DoesARPMappingExist(stringyIPAddress) == desiredState)
                {
                    return;
                }

                Thread.Sleep(1000);
                timeoutMillis = timeoutMillis < 1000 ? 0 : timeoutMillis - 1000;
            }

            throw new DiscoveryException("The ARP mapping table did not updated as expected.");
        }


        private static bool DoesARPMappingExist(string stringyIPAddress)
        {
            var processStartInfo = new ProcessStartInfo();
            processStartInfo.CreateNoWindow = true;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.FileName = "arp.exe";
            processStartInfo.UseShellExecute = false;            
            processStartInfo.RedirectStandardOutput = true;
            processStartInfo.Verb = string.Empty;
            processStartInfo.Arguments = "-a";

            using (var process = System.Diagnostics.Process.Start(processStartInfo))
            {
                // Output is read to the end before WaitForExit, so a full pipe cannot leave arp
                // blocked on writing while this code waits for it to exit.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new DiscoveryException("The ARP mapping table could not be retrieved.");
                }

                // A null separator array splits on all whitespace, and RemoveEmptyEntries drops
                // the empty strings left by the padded columns.
                return Array.IndexOf(output.Split((char[]) null, StringSplitOptions.RemoveEmptyEntries), stringyIPAddress) >= 0;
            }
        }


        /// <summary>
        /// Runs arp -d through the shell with the runas verb, which on Windows asks for elevation;
        /// using a verb requires shell execution, and shell execution rules out redirecting output.
        /// A nonzero exit code throws.
        /// </summary>
        private static void DeleteARPMapping(string stringyIPAddress)
        {
            var processStartInfo = new ProcessStartInfo();
            processStartInfo.CreateNoWindow = true;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.FileName = "arp.exe";
            processStartInfo.UseShellExecute = true;
            processStartInfo.RedirectStandardOutput = false;
            processStartInfo.Verb = "runas";
            processStartInfo.Arguments = "-d " + stringyIPAddress;

            using (var process = System.Diagnostics.Process.Start(processStartInfo))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new DiscoveryException("The ARP mapping table entry could not be deleted.");
                }
            }
        }


        /// <summary>
        /// Adds a static entry with arp -s, elevated the same way as DeleteARPMapping; the entry is
        /// added only if arp accepts the MAC text that StringifyPhysicalAddress produces.
        /// </summary>
        private static void AddARPMapping(string stringyIPAddress, string stringyPhysicalAddress)
        {
            var processStartInfo = new ProcessStartInfo();
            processStartInfo.CreateNoWindow = true;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.FileName = "arp.exe";
            processStartInfo.UseShellExecute = true;
            processStartInfo.RedirectStandardOutput = false;
            processStartInfo.Verb = "runas";
            processStartInfo.Arguments = "-s " + stringyIPAddress + " " + stringyPhysicalAddress;

            using (var process = System.Diagnostics.Process.Start(processStartInfo))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new DiscoveryException("The ARP mapping table entry could not be added.");
                }
            }
        }


        /// <summary>
        /// Sends one echo request (-n 1) and waits up to 1000 ms for a reply (-w 1000); the result
        /// rests only on ping's exit code, with 0 taken as reachable.
        /// </summary>
        private static bool PingDevice(string stringyIPAddress)
        {
            var processStartInfo = new ProcessStartInfo();
            processStartInfo.CreateNoWindow = true;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processStartInfo.FileName = "ping.exe";
            processStartInfo.UseShellExecute = false;
            processStartInfo.RedirectStandardOutput = false;
            processStartInfo.Verb = string.Empty;
            processStartInfo.Arguments = "-n 1 -w 1000 " + stringyIPAddress;

            using (var process = System.Diagnostics.Process.Start(processStartInfo))
            {
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }
    }
}
