/*
 * Builds the buzzer test definitions that this part of TestFactory exposes through three explicit
 * ITestFactory properties. Each getter creates a new Test from three things: a localized name and
 * description from Properties.Resources, an array of accepted printer model, emulation and
 * interface combinations, and three command byte sequences. The command bytes come from
 * StarCommands, EPOSCommandBuilder and, in one case, PageCommands. The two ForDP properties share
 * one model list and the other property has its own. Nothing is cached, so every read returns a
 * fresh Test with freshly built arrays.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal partial class TestFactory : ITestFactory
    {
        #region ITestFactory メンバー
        /// <summary>
        /// Buzzer 1 test for the model group that also appears in Buzzer2400millsForDP. It is
        /// reachable only through an ITestFactory reference, because the property is an explicit
        /// interface implementation.
        /// </summary>
        ITest ITestFactory.Buzzer1400millsForDP
        {
            // Runs again on every access and allocates new arrays and a new Test each time, so
            // callers that compare by reference get a different object per read.
            get
            {
                string name = Properties.Resources.BUZZER1400MILLS_NAME;
                string description = Properties.Resources.BUZZER1400MILLS_DESCRIPTION;
                // Accepts four models (SP700, TSP700II, TSP100III, TSP650II), each under Standard
                // and NewMode, and each over Ethernet, USB, Parallel and Serial. That makes eight
                // entries, which matches the list in Buzzer2400millsForDP entry for entry, so a
                // change to one list should be checked against the other.
                AcceptableModelEmulationInterface[] acceptableArray = new AcceptableModelEmulationInterface[]
                {
                    new AcceptableModelEmulationInterface(PrinterModel.SP700,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.SP700,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP700II,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP700II,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP100III,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP100III,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP650II,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP650II,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial})
                };
                // Takes the name and description straight from the same two resource keys read
                // above. It pairs the DP_Buzzer1 Star and EPOS command sequences with an empty
                // byte array, in the argument position where Buzzer2400mills passes
                // PageCommands.TP_Buzzer2.
                return new Test(Properties.Resources.BUZZER1400MILLS_NAME, Properties.Resources.BUZZER1400MILLS_DESCRIPTION,
                    acceptableArray, StarCommands.DP_Buzzer1(), EPOSCommandBuilder.DP_Buzzer1(), new byte[0]);
            }
        }

        /// <summary>
        /// Buzzer 2 test for a model group that does not overlap the ForDP list. It uses TP_
        /// command builders instead of DP_ ones.
        /// </summary>
        ITest ITestFactory.Buzzer2400mills
        {
            get
            {
                string name = Properties.Resources.BUZZER2400MILLS_NAME;
                string description = Properties.Resources.BUZZER2400MILLS_DESCRIPTION;
                // Lists thirteen entries covering TSP310, TSP300, TUP500, TUP900, mLRP and TSP100.
                // There are two deviations from the common Standard and NewMode pattern. TUP500
                // adds IrDA to its interfaces, and mLRP has a third entry for the ESCPOS
                // emulation. So, for example, TUP500/Standard/IrDA and mLRP/ESCPOS/USB appear
                // here, while TSP310/ESCPOS does not.
                AcceptableModelEmulationInterface[] acceptableArray = new AcceptableModelEmulationInterface[]
                {
                    new AcceptableModelEmulationInterface(PrinterModel.TSP310,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP310,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP300,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP300,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TUP500,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial, InterfaceType.IrDA}),
                    new AcceptableModelEmulationInterface(PrinterModel.TUP500,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial, InterfaceType.IrDA}),
                    new AcceptableModelEmulationInterface(PrinterModel.TUP900,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TUP900,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.mLRP,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.mLRP,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.mLRP,
                        PrinterEmulation.ESCPOS, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP100,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP100,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial})
                };
                // This is the only test in this part that supplies non-empty page commands.
                // PageCommands.TP_Buzzer2 is read as a member without a call, whereas the Star and
                // EPOS sequences are produced by method calls on each access.
                return new Test(name, description, acceptableArray, StarCommands.TP_Buzzer2(), EPOSCommandBuilder.TP_Buzzer2(), PageCommands.TP_Buzzer2);
            }
        }

        /// <summary>
        /// Same name and description keys as Buzzer2400mills, so both tests show the same text in
        /// the UI. They differ in the models accepted and in the DP_ rather than TP_ commands.
        /// </summary>
        ITest ITestFactory.Buzzer2400millsForDP
        {
            get
            {
                string name = Properties.Resources.BUZZER2400MILLS_NAME;
                string description = Properties.Resources.BUZZER2400MILLS_DESCRIPTION;
                // Eight entries: SP700, TSP700II, TSP100III and TSP650II, each under Standard and
                // NewMode, all over Ethernet, USB, Parallel and Serial. This is identical to the
                // list in Buzzer1400millsForDP.
                AcceptableModelEmulationInterface[] acceptableArray = new AcceptableModelEmulationInterface[]
                {
                    new AcceptableModelEmulationInterface(PrinterModel.SP700,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.SP700,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP700II,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP700II,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP100III,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP100III,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP650II,
                        PrinterEmulation.Standard, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial}),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP650II,
                        PrinterEmulation.NewMode, new InterfaceType[]{InterfaceType.Ethernet, InterfaceType.USB, InterfaceType.Parallel, InterfaceType.Serial})
                };
                // Like Buzzer1400millsForDP, it passes an empty byte array in the page-command
                // position. It uses the name and description locals, whereas the buzzer 1 getter
                // reads the resources again directly.
                return new Test(name, description, acceptableArray, StarCommands.DP_Buzzer2(), EPOSCommandBuilder.DP_Buzzer2(), new byte[0]);
            }
        }
        #endregion
    }
}
