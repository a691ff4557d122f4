/*
 * Supplies the full-paper-cut test in two variants, and each read of either ITestFactory property
 * builds a new Test. Each getter pairs the shared name and description resource strings with a
 * table of model and emulation combinations, and hands them to the Test constructor along with
 * three command payloads. Every combination in both tables accepts the same four interface types.
 * The first variant covers twenty combinations and takes its page command from PageCommands. The
 * second covers one model in two emulations, passes an empty page command and uses a different
 * EPOSCommandBuilder member.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// This special factory class based on Factory Method Pattern (http://www.dofactory.com/javascript/factory-method-pattern) is 
    /// intended to centralize all places, where names and description of tests are created. 
    /// Also here are defined AcceptableModelEmulationInterface arrays for all tests.
    /// 
    /// For possibility to add new test it is necessary to add new property (creator function), which will
    /// return instance of Test class with parameters. 
    /// How to add new test see Test and ITestFactory.
    /// </summary>
    internal partial class TestFactory : ITestFactory
    {
        #region FullCut
        /// <summary>
        /// Test of full paper cut.
        /// </summary>
        ITest ITestFactory.FullCut
        {
            // This is an explicit interface implementation, so it can be reached only through an
            // ITestFactory reference. Each read allocates a new array and a new Test, so two reads
            // never return the same object.
            get
            {
                // FullCutForDP uses the same resource keys, so both variants show identical text
                // and differ only in their combination tables and commands.
                string name = Resources.FULLCUT_NAME;
                string description = Resources.FULLCUT_DESCRIPTION;
                // The explicit size must equal the number of initializer rows or the code does not
                // compile, so adding or removing a row means changing this number too. The first
                // model listed has only StarLine and EscPos rows, while the other six models also
                // have an EscPosMobile row, giving 2 + 6 × 3 = 20. Every row lists Lan, Wireless,
                // Usb and Bluetooth.
                AcceptableModelEmulationInterface[] necessaryModelEmulationInterfaces = 
                    new AcceptableModelEmulationInterface[20] { 
                        // model			    emulation	        interface
                        new AcceptableModelEmulationInterface(PrinterModel.TSP143,    PrinterEmulation.StarLine,    InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP143,    PrinterEmulation.EscPos,      InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP100,    PrinterEmulation.EscPos,      InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP100,    PrinterEmulation.StarLine,    InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP100,    PrinterEmulation.EscPosMobile,InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP650,    PrinterEmulation.StarLine,    InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP650,    PrinterEmulation.EscPos,      InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP650,    PrinterEmulation.EscPosMobile,InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP700II,  PrinterEmulation.StarLine,    InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP700II,  PrinterEmulation.EscPos,      InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP700II,  PrinterEmulation.EscPosMobile,InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP800II,  PrinterEmulation.StarLine,    InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP800II,  PrinterEmulation.EscPos,      InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP800II,  PrinterEmulation.EscPosMobile,InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP650II,  PrinterEmulation.StarLine,    InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP650II,  PrinterEmulation.EscPos,      InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TSP650II,  PrinterEmulation.EscPosMobile,InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TUP592,    PrinterEmulation.StarLine,    InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TUP592,    PrinterEmulation.EscPos,      InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                        new AcceptableModelEmulationInterface(PrinterModel.TUP592,    PrinterEmulation.EscPosMobile,InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
                    };
                // The Test constructor takes its arguments by position, so this order must be
                // kept. StarCommands.TP_FullCut is called afresh on every read, while the
                // EPOSCommandBuilder and PageCommands members are referenced without an argument
                // list.
                return new Test(name, 
                                description, 
                                necessaryModelEmulationInterfaces, 
                                StarCommands.TP_FullCut(),
                                EPOSCommandBuilder.TP_FullCutWithFeed,
                                PageCommands.TP_FullCut
                                );
            }
        }
        /// <summary>
        /// Test of full paper cut for DP.
        /// </summary>
        ITest ITestFactory.FullCutForDP
        {
            // Like FullCut, this getter builds a fresh array and Test on every read through
            // ITestFactory.
            get
            {
                // These are the same two resource strings FullCut reads, so a user sees the same
                // name and description for either variant.
                string name = Resources.FULLCUT_NAME;
                string description = Resources.FULLCUT_DESCRIPTION;
                // The size 2 must match the two rows below. Unlike the first table, this one has
                // no EscPosMobile row, so that emulation is not listed for this model here.
                AcceptableModelEmulationInterface[] necessaryModelEmulationInterfaces = new AcceptableModelEmulationInterface[2] { 
                        // model			emulation	    interface
						new AcceptableModelEmulationInterface(PrinterModel.SP700,   PrinterEmulation.StarLine,  InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
						new AcceptableModelEmulationInterface(PrinterModel.SP700,   PrinterEmulation.EscPos,    InterfaceType.Lan,    InterfaceType.Wireless,    InterfaceType.Usb,    InterfaceType.Bluetooth),
					};
                // For this variant, the page command slot gets a zero-length array rather than
                // null.
                byte[] pageCommand = new byte[] { };
                // This passes the same StarCommands call as FullCut, but DP_FullCutWithFeed takes
                // the place of TP_FullCutWithFeed, and the empty array takes the place of a
                // PageCommands member.
                return new Test(name, 
                                description, 
                                necessaryModelEmulationInterfaces, 
                                StarCommands.TP_FullCut(),
                                EPOSCommandBuilder.DP_FullCutWithFeed,
                                pageCommand
                                );
            }
        }
        #endregion
    }
}
