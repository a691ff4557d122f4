/*
 * Runs one discovery against the simulated printer listening on the local machine and checks that
 * exactly one record comes back, carrying the loopback address, the MAC, the model and DHCP.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using Jalmetix.PrinterUtility.NetworkPrinterDiscovery;
using Xunit;

namespace Jalmetix.Tests.NetworkPrinterDiscovery
{
    /// <summary>
    /// NetworkPrinterDiscovery against the printer stand-in, which must be running (.ci/run starts it) with the same
    /// JALMETIX_* settings; discovery asks 127.0.0.1.
    /// </summary>
    [Collection("Printer stand-in")]
    public class DiscoveryTests
    {
        /// <summary>
        /// Read from the same variable as the simulated printer, with a fixed fallback when the
        /// variable is unset, so both sides expect the same MAC.
        /// </summary>
        static readonly PhysicalAddress PrinterMac =
            PhysicalAddress.Parse(Environment.GetEnvironmentVariable("JALMETIX_PRINTER_MAC") ?? "02-00-00-00-00-01");

        [Fact]
        public void DiscoverReturnsTheRecordOfThePrinterThatAnswers()
        {
            // Assert.Single below fails if Discover returns no record or more than one.
            INetworkPrinterData[] printers = Factory.Instance.New_NetworkPrinterExplorer().Discover(1000);

            INetworkPrinterData printer = Assert.Single(printers);
            Assert.Equal(IPAddress.Loopback, printer.IPAddress);
            Assert.Equal(PrinterMac, printer.PhysicalAddress);
            // The expected model follows JALMETIX_PRINTER_MODEL in the same way as the MAC above.
            Assert.Equal(Environment.GetEnvironmentVariable("JALMETIX_PRINTER_MODEL") ?? "TSP650II", printer.Model);
            Assert.Equal(IPProtocol.DHCP, printer.IPProtocol);
        }
    }
}
