/*
 * Supplies the two print-speed troubleshooting tests through explicit ITestFactory properties.
 * Each getter builds a new Test from the shared PRINTSPEED name and description resources, an
 * array of AcceptableModelEmulationInterface entries, and command data for three paths. Each entry
 * pairs one model and one emulation with the interface types allowed for that pair. The three
 * command paths are a Star byte array, an EPOSCommandBuilder member and a page-command argument.
 * The two acceptance lists share no model and emulation pair. No state is kept between calls, and
 * every property read rebuilds all of its arguments.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// テストケースを返すファクトリです。
    /// </summary>
    internal partial class TestFactory : ITestFactory
    {
        #region ITestFactory メンバー

        /// <summary>
        /// This is an explicit interface implementation, so it can be reached only through an
        /// ITestFactory reference, and its name must match the interface member exactly. The list
        /// holds 26 entries over 13 models. RP_F10, RM3_SERIES, MCP31L, MPOP and SM_S220I each have
        /// StarPRNT and EscPos. DP8340, SP700 and SM_S210I each have all three emulations. Unlike
        /// SM_S210I, SM_S220I has no StarPRNTL entry. Every entry allows Lan, Usb, Bluetooth and
        /// RS232, and the two TUP entries name the same four with Lan last.
        /// </summary>
        ITest ITestFactory.PrintSpeed
        {
            // Every read allocates a new Test, a new 26-element acceptance array and new entry
            // objects, and calls StarCommands.TP_PrintSpeed() again. Two reads therefore yield
            // distinct Test objects, and a caller that needs one stable object has to keep the
            // first result. The number of interface arguments varies between entries: four for
            // most models and five for MCP31L. The constructor accepts both counts, so adding an
            // interface to one pair means appending one argument to that entry alone.
            get
            {
                // Each model gets one entry per emulation it accepts, and each entry lists the
                // interface types allowed for that pair. The lists are not uniform. Only MCP31L
                // also accepts AndroidAccessory. FVP10 appears only with StarPRNT. TUP900_SERIES
                // and TUP500_SERIES appear only with EscPos. DP8340, SP700 and SM_S210I also
                // accept StarPRNTL. TSP100_SERIES and TSP100GT_SERIES accept StarPRNT and
                // StarPRNTL here, while their EscPos pairs are handled by
                // PrintSpeed_NotSupprtCancelColorPrintMode. When you add a model, check both
                // properties so a pair is not placed in both or left out of both. The Star command
                // data is built by calling StarCommands.TP_PrintSpeed() while this getter runs.
                // The EPOS and page arguments are passed as members of their builders without
                // being invoked here.
                return new Test(
                    Properties.Resources.PRINTSPEED_NAME,
                    Properties.Resources.PRINTSPEED_DESCRIPTION,
                    new AcceptableModelEmulationInterface[] {
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.RP_F10, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.RP_F10, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),

                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.RM3_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.RM3_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.MCP31L, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.AndroidAccessory),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.MCP31L, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.AndroidAccessory),
                        
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.MPOP, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.MPOP, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.FVP10, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.DP8340, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.DP8340, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.DP8340, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNTL, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),

                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP100_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP100_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNTL, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),

                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP100GT_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP100GT_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNTL, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.SP700, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNTL, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S210I, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S210I, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S210I, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNTL, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S220I, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.SM_S220I, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),

                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP900_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan),
                        
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.TUP500_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan),
                    },
                    StarCommands.TP_PrintSpeed(),
                    EPOSCommandBuilder.TP_PrintSpeed,
                    PageCommands.TP_PrintSpeed
                );
            }
        }
        /// <summary>
        /// This is also an explicit ITestFactory implementation. Its name, NotSupprt included, must
        /// match the interface member character for character, or the class stops implementing the
        /// interface. The list has two entries, TSP100_SERIES and TSP100GT_SERIES under EscPos, and
        /// each allows Lan, Usb, Bluetooth and RS232 without AndroidAccessory. The command data
        /// differs from PrintSpeed in every slot. The Star and page arguments are zero-length byte
        /// arrays rather than StarCommands and PageCommands output. The EPOS argument is
        /// EPOSCommandBuilder.TP_PrintSpeed_NotSupprtCancelColorPrintMode instead of
        /// EPOSCommandBuilder.TP_PrintSpeed.
        /// </summary>
        ITest ITestFactory.PrintSpeed_NotSupprtCancelColorPrintMode
        {
            // Each read builds a new Test and two new zero-length arrays, so no array is shared
            // with PrintSpeed or with an earlier read. The Star and page slots here are empty,
            // which makes the EPOS builder member the only non-empty command source in this Test.
            // A StarPRNT or StarPRNTL pair added to this list would get no Star bytes, while
            // PrintSpeed supplies StarCommands.TP_PrintSpeed() for such pairs.
            get
            {
                // The two TSP100 family models running EscPos emulation appear only in this list
                // and never in PrintSpeed, which covers the same models only under StarPRNT and
                // StarPRNTL. That keeps each model and emulation pair in exactly one of the two
                // print-speed variants. Adding these pairs to PrintSpeed as well would put one
                // combination in both variants, each with different command data. The name and
                // description resources are the same as in PrintSpeed, so both variants show up as
                // the same test and differ only in their acceptance list and command data.
                return new Test(
                    Properties.Resources.PRINTSPEED_NAME,
                    Properties.Resources.PRINTSPEED_DESCRIPTION,
                    new AcceptableModelEmulationInterface[] {
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP100_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                        new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.TSP100GT_SERIES, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EscPos, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Lan, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Usb, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Bluetooth, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.RS232),
                    },
                    new byte[] { },
                    EPOSCommandBuilder.TP_PrintSpeed_NotSupprtCancelColorPrintMode,
                    new byte[] { }
                );
            }
        }
        #endregion
    }
}
