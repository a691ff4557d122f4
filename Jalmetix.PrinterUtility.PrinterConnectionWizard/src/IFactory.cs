using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Factory to produce printer connection wizards.
    /// </summary>
    public interface IFactory
    {
        /// <summary>
        /// A wizard that edits the given connection; it offers cancel only when allowCancellation is true.
        /// </summary>
        IWizard New_PrinterConnectionWizard(bool singleModelRelease, bool allowCancellation, IPrinterConnection printerConnection);
    }
}
