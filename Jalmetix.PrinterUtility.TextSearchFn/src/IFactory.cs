/*
 * Factory contract creating the form view, the settings model for a model and emulation, and the
 * presenter that binds them.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn
{
    interface IFactory
    {
        IFunctionView New_FunctionView();
        ITextSearchSetting New_TextSearchSetting(Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel model, Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation emulation);
        void New_FunctionPresenter(IFunctionView view, Jalmetix.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerSettings);
    }
}
