/*
 * Pins the CRC helper to CRC-16/CCITT-FALSE, written as four upper-case hex digits. It also pins
 * the address helpers to dotted IPv4 text and to hyphen-separated MAC text.
 */
using System.Net.NetworkInformation;
using System.Text;
using Jalmetix.Helpers.CRC;
using Jalmetix.Helpers.IPAddress;
using Xunit;

namespace Jalmetix.Tests.Helpers
{
    public class CrcAndAddressTests
    {
        [Fact]
        public void CrcIsCcittFalseInFourUpperCaseHexCharacters()
        {
            // 29B1 is the standard check value of this CRC over "123456789".
            Assert.Equal("29B1", CRCCalculator.CalculateCRC(CRCCalculator.CRC_TYPE.SCRC, Encoding.ASCII.GetBytes("123456789")));
            // With no input bytes, the register keeps its initial value 0xFFFF.
            Assert.Equal("FFFF", CRCCalculator.CalculateCRC(CRCCalculator.CRC_TYPE.SCRC, new byte[0]));
        }

        [Fact]
        public void AddressesAreWrittenAsArpTakesThem()
        {
            Assert.Equal("192.168.0.5", AddressConverter.StringifyIPAddress(System.Net.IPAddress.Parse("192.168.0.5")));
            Assert.Equal("00-11-62-0A-BB-CC", AddressConverter.StringifyPhysicalAddress(PhysicalAddress.Parse("0011620ABBCC")));
        }
    }
}
