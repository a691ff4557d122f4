/*
 * Checks the emulation and interface mappers in both directions. Each canonical emulation and
 * interface value converts to its name and back to itself. The alias members SeikoEpson and USBPrn
 * are checked only from value to name, where they give "ESCPOS" and "USB". The tests also fix
 * which emulations CanPack accepts and how IOPortNameInterpreter reads port-name prefixes. Members
 * or names with no mapping throw ArgumentOutOfRangeException instead of getting a default.
 */
using System;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Xunit;

namespace Jalmetix.Tests.PrinterUtilityFn
{
    public class EmulationAndInterfaceEnumMapperTests
    {
        [Fact]
        public void EveryCanonicalValueMapsToItsNameAndBackAndAnAliasMapsAsItsMember()
        {
            foreach (PrinterEmulation emulation in new[] { PrinterEmulation.StarLineMode, PrinterEmulation.StarPageMode, PrinterEmulation.ESCPOS })
            {
                // The inner call gives the name and the outer call turns that name back into a
                // value, so this passes only if the name leads back to the same member.
                Assert.Equal(emulation, PrinterEmulationEnumMapper.MapValue(PrinterEmulationEnumMapper.MapValue(emulation)));
            }
            foreach (InterfaceType type in new[] { InterfaceType.Serial, InterfaceType.Parallel, InterfaceType.USB, InterfaceType.Ethernet, InterfaceType.WiFi, InterfaceType.Bluetooth, InterfaceType.NotSet })
            {
                Assert.Equal(type, InterfaceTypeEnumMapper.MapValue(InterfaceTypeEnumMapper.MapValue(type)));
            }
            // A name maps back to a single member, which is why the aliases stay out of the
            // round-trip loops and are checked in this direction only.
            Assert.Equal("ESCPOS", PrinterEmulationEnumMapper.MapValue(PrinterEmulation.SeikoEpson));
            Assert.Equal("USB", InterfaceTypeEnumMapper.MapValue(InterfaceType.USBPrn));
        }

        [Fact]
        public void OnlyTheStarEmulationsArePacked()
        {
            Assert.True(PrinterEmulationEnumMapper.CanPack(PrinterEmulation.StarLineMode));
            Assert.True(PrinterEmulationEnumMapper.CanPack(PrinterEmulation.StarPageMode));
            // ESCPOS gives false rather than throwing, unlike the unmapped S2 further down.
            Assert.False(PrinterEmulationEnumMapper.CanPack(PrinterEmulation.ESCPOS));
        }

        /// <summary>
        /// Each row is one prefix form. "USBPRN:" gives SingleMode while "USBVEN:" gives USB, bare
        /// COM and LPT names give Serial and Parallel, and a plain queue name gives NotSet.
        /// </summary>
        [Theory]
        [InlineData("TCP:127.0.0.1", InterfaceType.Ethernet)]
        [InlineData("USBPRN:Receipt", InterfaceType.SingleMode)]
        [InlineData("USBVEN:COM5", InterfaceType.USB)]
        [InlineData("BT:COM7", InterfaceType.Bluetooth)]
        [InlineData("COM1", InterfaceType.Serial)]
        [InlineData("LPT1", InterfaceType.Parallel)]
        [InlineData("Receipt", InterfaceType.NotSet)]
        public void EachPortNameFormGivesItsInterface(string portName, InterfaceType expected)
        {
            Assert.Equal(expected, InterfaceTypeEnumMapper.IOPortNameInterpreter(portName));
        }

        [Fact]
        public void UnknownValuesAndNamesThrow()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterEmulationEnumMapper.MapValue(PrinterEmulation.Line));
            // The name lookup is case-sensitive, so "EscPos" fails even though the member is
            // spelled ESCPOS.
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterEmulationEnumMapper.MapValue("EscPos"));
            // For an unmapped emulation CanPack throws instead of returning false, so "not
            // packable" and "unknown" stay distinct.
            Assert.Throws<ArgumentOutOfRangeException>(() => PrinterEmulationEnumMapper.CanPack(PrinterEmulation.S2));
            Assert.Throws<ArgumentOutOfRangeException>(() => InterfaceTypeEnumMapper.MapValue(InterfaceType.WSD));
            Assert.Throws<ArgumentOutOfRangeException>(() => InterfaceTypeEnumMapper.MapValue("Wireless LAN"));
            Assert.Throws<ArgumentOutOfRangeException>(() => InterfaceTypeEnumMapper.MapDisplayValue(InterfaceType.NA));
        }
    }
}
