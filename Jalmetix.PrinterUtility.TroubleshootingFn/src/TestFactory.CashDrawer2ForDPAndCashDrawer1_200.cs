/*
 * Defines two cash-drawer troubleshooting tests, each exposed as an explicit ITestFactory
 * property. Each getter builds a new Test from localized name and description resources, a table
 * of accepted printer model, emulation and interface combinations, and one command payload per
 * emulation (Star, EPOS and page mode). Nothing is cached, so every read of a property allocates a
 * new model table and a new Test. The first property drives peripheral 2 and gives an empty
 * page-mode payload, while the second drives peripheral 1 and supplies a real page-mode command.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;


namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal partial class TestFactory: ITestFactory
    {
       
        /// <summary>
        /// Because this is an explicit interface implementation, callers can reach it only through
        /// an ITestFactory reference, not through a TestFactory variable. Its table has twelve
        /// entries: six models, each listed once for STAR and once for EPOS, all accepting LAN,
        /// USB, Serial and Parallel. No entry uses the PageMode emulation, which matches the empty
        /// page-mode payload passed to Test.
        /// </summary>
        ITest ITestFactory.CashDrawer2_200PulseWidthForDP
        {
            // Locals are rebuilt on every access, so changes to the resources or the model table
            // take effect on the next read without any reset.
            get
            {

                //Set NAME
                string NAME = Resources.CASHDRAWER2_NAME;
                //Set DESCRIPTION
                string DESCRIPTION = Resources.CASHDRAWER2_DESCRIPTION;
                //Set COMPATANT MODELS
                AcceptableModelEmulationInterface[] COMPATANT_MODELS = 
							{																				
								new AcceptableModelEmulationInterface(PrinterModel.TUP992,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TUP992,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel), 
                                new AcceptableModelEmulationInterface(PrinterModel.TUP592,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TUP592,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP847II,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP847II,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP743II,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP743II,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP743IISK,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP743IISK,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP241III,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP241III,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel)
							};
                // The constructor takes its arguments by position, so they must stay in this
                // order: name, description, models, Star, EPOS, page mode. The Star payload comes
                // from a method call, while the EPOS payload is a member read without a call. The
                // page-mode slot gets a zero-length byte array rather than null, so this test
                // sends no bytes in page mode.
                return new Test(
                        NAME,//Name of test
                        DESCRIPTION,//Description of test
                        COMPATANT_MODELS,//Compatant models
                        StarCommands.TP_Peripheral2Activated200Milliseconds(),//StarCommand
                        EPOSCommandBuilder.DP_Peripheral2Activated200Milliseconds, //eposCommand
                            new byte[]{}//pageModeCommand
                        );


            }
        }


        /// <summary>
        /// Its table has seventeen entries. Five models (UTubeS1, UTubeU, TUP992X, BSC10, BSC30)
        /// each appear once for STAR and once for EPOS. TUP992X is the only model that also accepts
        /// WIRELESSLAN. TSP100LAN appears three times, covering STAR, EPOS and PageMode, and it is
        /// the only entry that can select the page-mode payload. TSP100 has STAR and EPOS entries.
        /// SMPL3I and UniTube2PlusRev5 each have a single EPOS entry. Adding a model here means
        /// writing one entry per emulation it should pass, because each entry carries exactly one
        /// emulation.
        /// </summary>
        ITest ITestFactory.CashDrawer1_200PulseWidth
        {
            // As with the peripheral-2 test, this getter holds no state between calls and returns
            // a separate Test instance each time.
            get
            {

                //Set NAME
                string NAME = Resources.CASHDRAWER1_200PULSE_NAME;
                //Set DESCRIPTION
                string DESCRIPTION = Resources.CASHDRAWER1_200PULSE_DESCRIPTION;
                //Set COMPATANT MODELS
                AcceptableModelEmulationInterface[] COMPATANT_MODELS = 
							{																				
								
                                new AcceptableModelEmulationInterface(PrinterModel.UTubeS1,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),								
                                new AcceptableModelEmulationInterface(PrinterModel.UTubeS1,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),

                                new AcceptableModelEmulationInterface(PrinterModel.UTubeU,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),								
                                new AcceptableModelEmulationInterface(PrinterModel.UTubeU,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),

                                new AcceptableModelEmulationInterface(PrinterModel.TUP992X,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel, InterfaceType.WIRELESSLAN),
                                new AcceptableModelEmulationInterface(PrinterModel.TUP992X,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel, InterfaceType.WIRELESSLAN),                                 


                                new AcceptableModelEmulationInterface(PrinterModel.BSC10,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),								
                                new AcceptableModelEmulationInterface(PrinterModel.BSC10,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),

                                new AcceptableModelEmulationInterface(PrinterModel.BSC30,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),								
                                new AcceptableModelEmulationInterface(PrinterModel.BSC30,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),

                                new AcceptableModelEmulationInterface(PrinterModel.TSP100LAN,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP100LAN,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP100LAN,  PrinterEmulation.PageMode, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),

                                new AcceptableModelEmulationInterface(PrinterModel.TSP100,  PrinterEmulation.STAR, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),
                                new AcceptableModelEmulationInterface(PrinterModel.TSP100,  PrinterEmulation.EPOS, InterfaceType.LAN, InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel),

								new AcceptableModelEmulationInterface(PrinterModel.SMPL3I,PrinterEmulation.EPOS ,  InterfaceType.USB, InterfaceType.Serial, InterfaceType.Parallel, InterfaceType.LAN),


							new AcceptableModelEmulationInterface(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.UniTube2PlusRev5, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.EPOS, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.USB, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Serial, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.Parallel, Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.LAN)

							};
                // The same positional order applies as in the peripheral-2 test. Here all three
                // payloads target peripheral 1, and the page-mode slot receives
                // PageCommands.TP_Peripheral1Activated200Milliseconds instead of an empty array,
                // because TSP100LAN's PageMode entry needs a command.
                return new Test(
                        NAME,//Name of test
                        DESCRIPTION,//Description of test
                        COMPATANT_MODELS,//Compatant models
                        StarCommands.TP_Peripheral1Activated200Milliseconds(),//StarCommand
                        EPOSCommandBuilder.TP_Peripheral1Activated200Milliseconds,//eposCommand
                        PageCommands.TP_Peripheral1Activated200Milliseconds //pageModeCommand
                        );


            }
        }


    }
}
