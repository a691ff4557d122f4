/*
 * Creation points used at start-up: build the view, connect a new presenter to that view and the
 * printer connection, and build the test collection for one model, emulation and interface.
 */
using System.Windows.Forms;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal interface IFactory
    {
        IPrimaryView New_PrimaryView();
        void New_PrimaryPresenter(
            IPrimaryView view,
            IPrinterConnection applicationSettings);
        ITestPrintCollection New_TestCollection(
            PrinterModel model, PrinterEmulation emulation,
            InterfaceType interfaceType);
    }
}
