/*
 * A single test print: its name and description, the command bytes to send for an emulation, the
 * model, emulation and interface combinations it accepts, and whether a given combination can run
 * it.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal interface ITest
    {
        string Name
        {
            get;
        }
        string Description
        {
            get;
        }
        byte[] GetCommand(PrinterEmulation emulation);
        AcceptableModelEmulationInterface[] SupportedModels
        {
            get;
        }

        bool IsSupported(PrinterModel model, PrinterEmulation emulation,
                         InterfaceType interfaceType);
    }
}
