/*
 * Defines two cash-drawer tests that drive peripheral 1, one with a 400 millisecond pulse and one
 * with an 800 millisecond pulse. Each explicit ITestFactory property reads its name and
 * description from resource strings. It then lists the model, emulation and interface combinations
 * it accepts. It hands these to the Test constructor together with one command for each emulation
 * family, in a fixed order: Star line, then EPOS, then page mode. The two properties share no
 * state.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    partial class TestFactory : ITestFactory
    {
        #region ITestFactory Members
        /// <summary>
        /// This is an explicit implementation, so the test can only be reached through an
        /// ITestFactory reference, not through a TestFactory variable. Its EPOS command is the DP_
        /// member of EPOSCommandBuilder, while the 800 millisecond test uses a TP_ member.
        /// </summary>
        ITest ITestFactory.CashDrawer1_400PulseWidthForDP
        {
            // Every read builds a new models array and a new Test, so two reads return different
            // objects.
            get
            {
                // The name and description come from the project's resource strings, so their
                // wording is changed in the resources, not in this code.
                var name = Properties.Resources.CASHDRAWER1_400PULSE_NAME;
                var description = Properties.Resources.CASHDRAWER1_400PULSE_DESCRIPTION;

                // There are twelve entries: six models, each paired with StarLineMode and with
                // EPOSCommand. Every entry allows USB, COM, Parallel and LAN. A model is listed
                // once for each emulation, so adding a model that runs under both emulations means
                // adding two lines.
                var models = new[]
                                    {
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100WithoutCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100WithoutCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100WithCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100WithCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100LANWithoutCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100LANWithoutCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100LANWithCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100LANWithCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIwithoutCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIwithoutCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP600ⅡwithoutCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                        new AcceptableModelEmulationInterface(PrinterModel.TSP600ⅡwithoutCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                    };

                // The page-mode argument is an empty byte array, and no entry above uses
                // StarPageMode. The Star command is produced by a method call, while the EPOS
                // command is a member that is read without a call.
                return new Test(name,
                                description,
                                models,
                                StarCommands.TP_Peripheral1Activated400Milliseconds(),
                                EPOSCommandBuilder.DP_Peripheral1Activated400Milliseconds,
                                new byte[] { });
            }
        }

        /// <summary>
        /// This explicit ITestFactory property gives the 800 millisecond pulse test. Unlike the 400
        /// millisecond test, it also supplies a page-mode command.
        /// </summary>
        ITest ITestFactory.CashDrawer1_800PulseWidth
        {
            get
            {
                // As in the 400 millisecond test, the user-facing text comes from resource
                // entries, here the 800PULSE ones.
                var name = Properties.Resources.CASHDRAWER1_800PULSE_NAME;
                var description = Properties.Resources.CASHDRAWER1_800PULSE_DESCRIPTION;
                // There are fifteen entries. TUP900wtihPartialCutterModel is listed under three
                // emulations, and its StarPageMode entry is the only page-mode entry in either
                // list. The two TSP650IIIwithCutter entries are the only ones that also allow
                // Bluetooth. All other entries allow USB, COM, Parallel and LAN.
                var models = new[]
                                             {
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP650IIwithoutCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP650IIwithoutCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP650IIIwithoutCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP650IIIwithoutCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP650IIIwithCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN, InterfaceType.Bluetooth}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP650IIIwithCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN, InterfaceType.Bluetooth}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP700IIwithoutCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP700IIwithoutCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP700IIwithFullCutter, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TSP700IIwithFullCutter, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TUP900wtihPartialCutterModel, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TUP900wtihPartialCutterModel, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TUP900wtihPartialCutterModel, PrinterEmulation.StarPageMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TUP900wtihFullCutterModel, PrinterEmulation.StarLineMode,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                                 new AcceptableModelEmulationInterface(PrinterModel.TUP900wtihFullCutterModel, PrinterEmulation.EPOSCommand,new []{InterfaceType.USB, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.LAN}),
                                             };

                // The commands follow the same positional order as the 400 millisecond test: first
                // the Star line command from a method call, then the EPOS and page-mode members,
                // both read without a call. Keep this order when editing, because the constructor
                // takes them by position.
                return new Test(name,
                                description,
                                models,
                                StarCommands.TP_Peripheral1Activated800Milliseconds(),
                                EPOSCommandBuilder.TP_Peripheral1Activated800Milliseconds,
                                PageCommands.TP_Peripheral1Activated800Milliseconds);
            }
        }
        #endregion
    }
}
