/*
 * Creates the logo store's views, presenters, printer wrapper, key code input window and progress
 * box. The two presenter methods return nothing and take a view that this same factory can create.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    internal interface IFactory
    {
        ILogoStoreView New_LogoStoreView();
        ILogoEditorView New_LogoEditorView();
        void New_LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection);
        /// <summary>
        /// The editor presenter gets the largest and default printable widths together with the
        /// logo.
        /// </summary>
        void New_LogoEditorPresenter(ILogoEditorView view, int maxPrintableWidth, int defPrintableWidth, ILogo logo, IPrinterConnection printerConnection);
        Printer New_Printer(IPrinterConnection printerConnection, ILogoStoreView view);
        InputKeyCodeWindow New_InputKeyCodeWindow();
        IProgressBox New_ProgressBox(ILogoStoreView view);
    }
}
