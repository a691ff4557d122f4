/*
 * Supplies two cash drawer 1 pulse tests through the ITestFactory interface. Each is a read-only
 * property whose getter builds a fresh Test on every read. Each getter loads a name and
 * description from the project resources and lists the model, emulation and interface combinations
 * the test accepts. It passes these to the Test constructor with one command set for each of Star
 * line mode, EPOS and page mode. The 200 millisecond test covers TSP100III variants and has an
 * empty page mode slot. The 400 millisecond test covers a different set of models and fills all
 * three slots.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;



namespace Jalmetix.PrinterUtility.TroubleshootingFn

{
    internal partial class TestFactory : ITestFactory

    {

        #region Cash Drawer 1 Tests



        /// <summary>

        /// Cash Drawer 1 FB 200 Milliseconds

        /// </summary>

        ITest ITestFactory.CashDrawer1_200PulseWidthForDP

        {

            // This is an explicit interface implementation, so the property can only be reached
            // through an ITestFactory reference. Nothing is cached: each read allocates a new
            // combination array and a new Test, so two reads never return the same object.
            get

            {

                // Name and description are read from the project resources, so changing the
                // wording means editing those resource entries, not this code.
                string name = Properties.Resources.CASHDRAWER1_200PULSE_NAME;

                string description = Properties.Resources.CASHDRAWER1_200PULSE_DESCRIPTION;

                // There are twelve entries: six TSP100III models, each paired with both Star line
                // mode and EPOS emulation. Every entry allows the same four interfaces: LAN, USB,
                // ETHERNET and BLUETOOTH. No entry uses Star page mode, which matches the empty
                // page command array passed below. Adding a model means adding one entry for each
                // emulation it should run under.
                AcceptableModelEmulationInterface[] acceptableModelEmulationInterface =

                    {

                        // TSP100III FW Emulation All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_FW, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_FW, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP100III 232 Emulation All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_232, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_232, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP100III LAN Emulation All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_LAN, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_LAN, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP100III_W Emulations, All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_W, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_W, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP100III_232-24 Emulation All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_232_24, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_232_24, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP100III_LAN-24 Emulation All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_LAN_24, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP100III_LAN_24, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH})

                    };



                // The three command arguments follow the order Star line, EPOS, page. The Star set
                // comes from a method call and the EPOS set is read as a member. The page slot
                // gets an empty byte array rather than null, matching that no combination above
                // selects page mode.
                return new Test

                    (

                    name,

                    description,

                    acceptableModelEmulationInterface,

                    StarCommands.TP_Peripheral1Activated200Milliseconds(),

                    EPOSCommandBuilder.DP_Peripheral1Activated200Milliseconds,

                    new byte[0]

                    );

            }



        }



        /// <summary>

        /// Cash Drawer 1 FB 400 Milliseconds

        /// </summary>

        ITest ITestFactory.CashDrawer1_400PulseWidth

        {

            // This getter is built the same way as the 200 millisecond property, with a different
            // model list and a page mode command set. It again returns a new Test and a new array
            // on every read.
            get

            {

                // This uses the 400 pulse resource keys. They must stay distinct from the 200
                // pulse keys, or both tests would show the same name and description.
                string name = Properties.Resources.CASHDRAWER1_400PULSE_NAME;

                string description = Properties.Resources.CASHDRAWER1_400PULSE_DESCRIPTION;

                // There are fifteen entries across seven models, and every model has a Star line
                // mode entry and an EPOS entry. TSP847 is the only model with a third entry, for
                // Star page mode. TSP700II is the only model whose interface lists also include
                // LOCALTALK, giving it five interfaces instead of four. Every other entry allows
                // the four interfaces used throughout this file.
                AcceptableModelEmulationInterface[] acceptableModelEmulationInterface =

                    {

                        // TSP650 Emulations, All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP650, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP650, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP650II Emulations, All Interafces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP650II, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP650II, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP700II Emulation, All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP700II, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH, InterfaceType.LOCALTALK}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP700II, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH, InterfaceType.LOCALTALK}),

                        // TSP743II Emulations, All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP743II, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP743II, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP800 Emulations, All interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP800, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP800, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP847 Emulations, All Interfaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP847, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP847, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP847, PrinterEmulation.STAR_PAGE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        // TSP654 Emulations, All Interafaces

                        new AcceptableModelEmulationInterface(PrinterModel.TSP654, PrinterEmulation.STAR_LINE_MODE,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH}),

                        new AcceptableModelEmulationInterface(PrinterModel.TSP654, PrinterEmulation.EPSON_EPOS,

                                                              new [] {InterfaceType.LAN, InterfaceType.USB , InterfaceType.ETHERNET, InterfaceType.BLUETOOTH})

                    };



                // All three command slots are filled here. The PageCommands set pairs with the
                // TSP847 Star page mode entry, the only page mode combination in the list above.
                // All three sources use the TP_ 400 millisecond name, whereas the EPOS source of
                // the 200 millisecond test carries a DP_ prefix. If the page mode entry were
                // removed, this argument would still be passed unless it were replaced with an
                // empty array, as in the 200 millisecond test.
                return new Test

                    (

                    name,

                    description,

                    acceptableModelEmulationInterface,

                    StarCommands.TP_Peripheral1Activated400Milliseconds(),

                    EPOSCommandBuilder.TP_Peripheral1Activated400Milliseconds,

                    PageCommands.TP_Peripheral1Activated400Milliseconds

                    );

            }

        }

        #endregion

    }

}
