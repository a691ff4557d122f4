/*
 * Builds two color-printing test definitions. Each is created fresh on every property read as a
 * Test holding a resource-backed name and description, a table of accepted model, emulation and
 * interface combinations, and three command payloads. The general property covers TSP100-family
 * models. The SP700 property covers four SP7xx models and uses its own description and command
 * sources. Both are explicit ITestFactory members, so callers reach them only through an
 * ITestFactory reference, and the getters use only locals, so reads share no state.
 */
using Jalmetix.Helpers;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal partial class TestFactory : ITestFactory
    {
        /// <summary>
        /// Test for the TSP100 family. Because it is an explicit interface implementation, a
        /// TestFactory variable must be cast to ITestFactory before this property can be read.
        /// </summary>
        ITest ITestFactory.ColorPrinting
        {
            // Every read allocates a new table and a new Test and calls
            // StarCommands.TP_ColorPrinting() again, so two reads never return the same instance.
            get
            {
                // This name resource is shared with the SP700 test, so both tests show the same
                // name and differ only in description.
                string output_name = Resources.COLORPRINTING_NAME;
                string output_description = Resources.COLORPRINTING_DESCRIPTION;

                // Fourteen rows, each one model and emulation pair with its interfaces. Most
                // models get both StarLineMode and StarGraphicMode. TSP100IIIW has only line mode,
                // and TSP100IV_SK adds a third row for StarLineModeCloudConfig. TSP100ECO is the
                // only model whose rows also list IrDA. A model or emulation added here needs its
                // own row, because the pairs are not combined automatically.
                AcceptableModelEmulationInterface[] output_acceptableModelEmulationInterface = new AcceptableModelEmulationInterface[]
                {
                //Model                                                                 //Emulation                            //Interface
                new AcceptableModelEmulationInterface(PrinterModel.TSP100III,           PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice } ),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100III,           PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IIU,           PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice} ),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IIU,           PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice}),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100ECO,           PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice, InterfaceType.IrDA } ),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100ECO,           PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice, InterfaceType.IrDA }),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IIU_PLUS,      PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice}),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IIU_PLUS,      PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice}),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIW,          PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice}),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IV_SK,         PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice} ),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IV_SK,         PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice}),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IV_SK,         PrinterEmulation.StarLineModeCloudConfig,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice} ),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIU,          PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice}),
                new AcceptableModelEmulationInterface(PrinterModel.TSP100IIIU,          PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice}),
                };

                // Arguments go positionally in this order: name, description, the table, the Star
                // command bytes, the EPOS builder member, then the page command member. The SP700
                // getter keeps the same order, so swapping any two changes which payload lands in
                // which slot.
                return new Test(
                    output_name,
                    output_description,
                    output_acceptableModelEmulationInterface,
                    StarCommands.TP_ColorPrinting(),
                    EPOSCommandBuilder.TP_TwoColorBox,
                    PageCommands.TP_ColorPrinting
                );
            }
        }

        /// <summary>
        /// Variant for the SP700 series, built the same way as ColorPrinting but with a different
        /// description and different command sources.
        /// </summary>
        ITest ITestFactory.ColorPrintingForSP700
        {
            get
            {
                string output_name = Resources.COLORPRINTING_NAME;
                // The description uses the _DP resource, while the name resource is the same one
                // ColorPrinting uses.
                string output_description = Resources.COLORPRINTING_DESCRIPTION_DP;

                // Eight rows: SP742, SP747, SP760 and SP762, each with both line and graphic mode.
                // Every row lists the same four interfaces (LAN, COM, Parallel and USBDevice), and
                // none includes IrDA.
                AcceptableModelEmulationInterface[] output_acceptableModelEmulationInterface = new AcceptableModelEmulationInterface[]
                {
                //Model                                                                 //Emulation                            //Interface
                new AcceptableModelEmulationInterface(PrinterModel.SP742,               PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                new AcceptableModelEmulationInterface(PrinterModel.SP742,               PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                new AcceptableModelEmulationInterface(PrinterModel.SP747,               PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                new AcceptableModelEmulationInterface(PrinterModel.SP747,               PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                new AcceptableModelEmulationInterface(PrinterModel.SP760,               PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                new AcceptableModelEmulationInterface(PrinterModel.SP760,               PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                new AcceptableModelEmulationInterface(PrinterModel.SP762,               PrinterEmulation.StarLineMode,          new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                new AcceptableModelEmulationInterface(PrinterModel.SP762,               PrinterEmulation.StarGraphicMode,       new InterfaceType[]{ InterfaceType.LAN, InterfaceType.COM, InterfaceType.Parallel, InterfaceType.USBDevice }),
                };

                // The last argument is a zero-length array rather than a page command member. That
                // slot is therefore non-null but holds no bytes, while the other slots use the DP
                // and SP700 counterparts of the TSP100 sources.
                return new Test(
                    output_name,
                    output_description,
                    output_acceptableModelEmulationInterface,
                    StarCommands.DP_ColorPrinting(),
                    EPOSCommandBuilder.SP700_TwoColorBox,
                    new byte[0]
                );
            }
        }
    }
}
