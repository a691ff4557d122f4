/*
 * Builds two pixel-print troubleshooting tests for dot-impact printers. Each is an explicit
 * ITestFactory property whose getter constructs a new Test. Each Test combines shared localized
 * name and description resources, a table of accepted model and emulation pairs, a StarIO
 * staggered-lines command sequence, an ePOS command value and an empty image array. The two
 * properties differ only in their accepted-model tables and the command sources they read, so
 * callers must tell them apart by those and not by name or description. The properties share no
 * state and can be read in any order.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    partial class TestFactory : ITestFactory
    {
        #region ITestFactory メンバ
        /// <summary>
        /// This is an explicit interface implementation, so the property can only be reached
        /// through an ITestFactory reference and not through a TestFactory-typed variable. The same
        /// is true of PixelTestForSP700_18Wire below.
        /// </summary>
        ITest ITestFactory.PixelTestForDot9Wire
        {
            // Nothing is cached. Each read allocates a new Test and new entry arrays and calls
            // StarCommands.SP500_StaggeredLines() again. Two reads therefore never return the same
            // instance, and reference comparison between them is always false.
            get
            {
                // The accepted table has eight entries: SP500II, SP512, SP542 and SP742, each
                // listed once under StarPRNT and once under StarLine, all with the same interface
                // array. Each array is declared as InterfaceType[4] with exactly four
                // initializers. C# rejects a mismatch between the declared size and the
                // initializer count, so adding or removing a slot means changing the size as well.
                // The third slot is the literal 0, which compiles because the constant 0 converts
                // implicitly to any enum type. StarIO commands come from a method call, while the
                // ePOS argument is written without parentheses. The last argument is a zero-length
                // array, not null.
                return new Test(Resources.PIXELPRINT_NAME,							// Name
								Resources.PIXELPRINT_DESCRIPTION_DOTPRINTER,		// Description
								new AcceptableModelEmulationInterface[] {			// AcceptableModelEmulationInterface
		                            new AcceptableModelEmulationInterface(																	
		                                                                PrinterModel.SP500II, 
		                                                                PrinterEmulation.StarPRNT, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(
		                                                                PrinterModel.SP500II, 
		                                                                PrinterEmulation.StarLine, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(												
		                                                                PrinterModel.SP512, 
		                                                                PrinterEmulation.StarPRNT, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(
		                                                                PrinterModel.SP512, 
		                                                                PrinterEmulation.StarLine, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(																	
		                                                                PrinterModel.SP542, 
		                                                                PrinterEmulation.StarPRNT, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),		                            
			                        new AcceptableModelEmulationInterface(
		                                                                PrinterModel.SP542, 
		                                                                PrinterEmulation.StarLine, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(															   
		                                                                PrinterModel.SP742, 
		                                                                PrinterEmulation.StarPRNT, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(
		                                                                PrinterModel.SP742, 
		                                                                PrinterEmulation.StarLine, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                       },
									//	StarIO Commands
		                            StarCommands.SP500_StaggeredLines(), 
									//	ePOS Commands
		                            EPOSCommandBuilder.SP500_StaggeredLines,
									//	Trading Document Image Data
									new byte[0]);
            }
        }

        /// <summary>
        /// Has the same shape as PixelTestForDot9Wire and passes the same PIXELPRINT_NAME and
        /// PIXELPRINT_DESCRIPTION_DOTPRINTER resources. Any listing that shows both tests by name
        /// or description will therefore show identical text for each. The two differ in their
        /// accepted models and in using the SP700 command sources instead of the SP500 ones.
        /// </summary>
        ITest ITestFactory.PixelTestForSP700_18Wire
        {
            // Like the getter above, every read builds a new Test and re-runs
            // StarCommands.SP700_StaggeredLines(). A caller that needs one stable instance must
            // keep the first result itself.
            get
            {
                // The accepted table here has four entries: SP700 and SP700M, each paired with
                // StarPRNT and with StarLine. Every entry uses the same four-slot interface array
                // as the other property, including the literal 0 in the third position. Edits to
                // one entry's interfaces do not carry over to its siblings or to the other
                // property, because each array is written out separately. The StarIO argument
                // comes from a method call and the ePOS argument is read without one, both from
                // their SP700 members. The image argument is again a zero-length array, not null.
                return new Test(Resources.PIXELPRINT_NAME,							// Name
								Resources.PIXELPRINT_DESCRIPTION_DOTPRINTER,		// Description
								new AcceptableModelEmulationInterface[] {			// AcceptableModelEmulationInterface
		                            
		                            new AcceptableModelEmulationInterface(
		                                                                PrinterModel.SP700, 
		                                                                PrinterEmulation.StarPRNT, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(
		                                                                PrinterModel.SP700, 
		                                                                PrinterEmulation.StarLine, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(
		                                                                PrinterModel.SP700M, 
		                                                                PrinterEmulation.StarPRNT, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),
		                            new AcceptableModelEmulationInterface(
		                                                                PrinterModel.SP700M, 
		                                                                PrinterEmulation.StarLine, 
		                                                                new InterfaceType[4] 
		                                                                { InterfaceType.Ethernet, 
		                                                                  InterfaceType.USB, 
		                                                                    0,
		                                                                  InterfaceType.BluetoothEnh }),		                            
		                       },
									//	StarIO Commands
		                            StarCommands.SP700_StaggeredLines(), 
									//	ePOS Commands
		                            EPOSCommandBuilder.SP700_StaggeredLines,
									//	Trading Document Image Data
									new byte[0]);
            }

        }
        #endregion
    }
}
