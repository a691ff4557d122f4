/*
 * Factory contract that creates the main form, function selectors, the function collector, the
 * help launcher and main presenters, and creates printer connections that each take a main form.
 */
using Jalmetix.Helpers.Printing;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility
{
    interface IInternalFactory
    {
        /// <summary>
        /// The three overloads differ only in their starting data: none, a name, or a
        /// PRINTER_INFO_2W spooler queue structure.
        /// </summary>
        IManagedPrinterConnection New_PrinterConnection(IMainForm mainForm);
        IManagedPrinterConnection New_PrinterConnection(string name, IMainForm mainForm);
        IManagedPrinterConnection New_PrinterConnection(PRINTER_INFO_2W printerQueue, IMainForm mainForm);
        IMainForm New_MainForm();
        IFnSelector New_FnSelector();
        /// <summary>
        /// Both presenter overloads return void, so the caller gets no reference to the presenter
        /// created.
        /// </summary>
        void New_MainPresenter(IMainForm mainForm);
        void New_MainPresenter(IMainForm mainForm, string[] commandLineArguments);
        IPrinterUtilityFnCollector New_PrinterUtilityFnCollector();
        IHelpLauncher New_HelpLauncher();
    }
}
