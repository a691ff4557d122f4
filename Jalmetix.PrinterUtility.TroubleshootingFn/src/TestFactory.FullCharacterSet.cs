/*
 * Builds the troubleshooting test that prints the full character set, and states which printer
 * model, emulation and interface combinations may run it. The test is made in one expression that
 * passes a Test constructor five things: a name and a description from the string resources, a
 * table of acceptable combinations, and one command payload each from StarCommands,
 * EPOSCommandBuilder and PageCommands. The table has 42 entries covering 19 models, each entry
 * pairing one model with one emulation and that entry's list of allowed interfaces. Nothing is
 * cached, so every read of the property builds and returns a fresh Test.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    partial class TestFactory: ITestFactory
    {
        #region ITestFactory メンバ

        /// <summary>
        /// Explicit interface implementation, so this property can be reached only through an
        /// ITestFactory reference and not through a TestFactory-typed variable. Keep the signature
        /// matching the interface member exactly; any change to its name or type makes this class
        /// stop implementing ITestFactory.
        /// </summary>
        ITest ITestFactory.FullCharacterSet
        {
            // The getter keeps no state. On each read it allocates a new Test, a new outer array
            // and a new InterfaceType array for every entry, so two callers never share one list.
            // Because StarCommands.TP_FullCharacterSet() is called here, its payload is also
            // rebuilt on every read.
            get {
                // The acceptable-printer table follows a fixed layout. The first ten models (mPOP
                // through TUP582) each get a StarLine entry and a StarPRNT entry. TSP100LAN,
                // TSP100GT, TSP654II, TSP847II, TSP143III and TSP743II each get a third entry for
                // StarDotImpact, which no other model here has. TSP800IIWK returns to the
                // StarLine/StarPRNT pair, and TSP2000P18_W and SM_T300i get only a StarPRNT entry.
                // Almost every entry allows LAN, Serial, USB and Bluetooth. Both TUP592 entries
                // also allow Bluetooth_HID. The last two entries list the same four interfaces in
                // the order Serial, USB, Bluetooth, LAN. To support a new combination, add an
                // entry here; no other line needs to change. Of the last three arguments,
                // StarCommands.TP_FullCharacterSet is invoked, while the EPOSCommandBuilder and
                // PageCommands members are passed without call syntax, so each value is handed to
                // Test as that member yields it.
                return new Test(Resources.FULLCHARACTERSET_NAME,					// Test Name
                                Resources.FULLCHARACTERSET_DESCRIPTION,				// Test Description
                                new AcceptableModelEmulationInterface[]{			// Acceptable Printers
                                    new AcceptableModelEmulationInterface(
                                        PrinterModel.mPOP,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(
                                        PrinterModel.mPOP,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(
                                        PrinterModel.TSP100SK,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(
                                        PrinterModel.TSP100SK,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(
                                        PrinterModel.TSP100UFP,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(
                                        PrinterModel.TSP100UFP,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(
                                        PrinterModel.TSP100ECO,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(
                                        PrinterModel.TSP100ECO,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface( 							// TSP650II
                                        PrinterModel.TSP650II,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface( 							// TSP650II
                                        PrinterModel.TSP650II,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface( 							// TSP700II
                                        PrinterModel.TSP700II,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface( 							// TSP700II
                                        PrinterModel.TSP700II,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface( 							// TSP800II
                                        PrinterModel.TSP800II,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface( 							// TSP800II
                                        PrinterModel.TSP800II,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface( 							// TSP1000
                                        PrinterModel.TSP1000,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface( 							// TSP1000
                                        PrinterModel.TSP1000,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(	 						// TUP592
                                        PrinterModel.TUP592,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth, InterfaceType.Bluetooth_HID}),
                                    new AcceptableModelEmulationInterface(							// TUP592
                                        PrinterModel.TUP592,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth, InterfaceType.Bluetooth_HID}),
                                    new AcceptableModelEmulationInterface(	 						// TUP582
                                        PrinterModel.TUP582,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TUP582
                                        PrinterModel.TUP582,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB,  InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TSP100LAN
                                        PrinterModel.TSP100LAN,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP100LAN
                                        PrinterModel.TSP100LAN,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP100LAN
                                        PrinterModel.TSP100LAN,
                                        PrinterEmulation.StarDotImpact,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(	 						// TSP100GT
                                        PrinterModel.TSP100GT,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TSP100GT
                                        PrinterModel.TSP100GT,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TSP100GT
                                        PrinterModel.TSP100GT,
                                        PrinterEmulation.StarDotImpact,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TSP654II
                                        PrinterModel.TSP654II,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP654II
                                        PrinterModel.TSP654II,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP654II
                                        PrinterModel.TSP654II,
                                        PrinterEmulation.StarDotImpact,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(	 						// TSP847II
                                        PrinterModel.TSP847II,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TSP847II
                                        PrinterModel.TSP847II,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TSP847II
                                        PrinterModel.TSP847II,
                                        PrinterEmulation.StarDotImpact,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TSP143III
                                        PrinterModel.TSP143III,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP143III
                                        PrinterModel.TSP143III,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP143III
                                        PrinterModel.TSP143III,
                                        PrinterEmulation.StarDotImpact,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP743II
                                        PrinterModel.TSP743II,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP743II
                                        PrinterModel.TSP743II,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP743II
                                        PrinterModel.TSP743II,
                                        PrinterEmulation.StarDotImpact,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    
                                    new AcceptableModelEmulationInterface(		 					// TSP800IIWK
                                        PrinterModel.TSP800IIWK,
                                        PrinterEmulation.StarLine,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(		 					// TSP800IIWK
                                        PrinterModel.TSP800IIWK,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.LAN, InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth}),
                                    new AcceptableModelEmulationInterface(							// TSP2000P18-W
                                        PrinterModel.TSP2000P18_W,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth, InterfaceType.LAN}),
                                    new AcceptableModelEmulationInterface(							// SM-T300i
                                        PrinterModel.SM_T300i,
                                        PrinterEmulation.StarPRNT,
                                        new InterfaceType[]{InterfaceType.Serial, InterfaceType.USB, InterfaceType.Bluetooth, InterfaceType.LAN})},


                                StarCommands.TP_FullCharacterSet(),
                                EPOSCommandBuilder.TP_FullCharacterSet,
                                PageCommands.TP_FullCharacterSet);
            }
        }

        #endregion
    }
}
