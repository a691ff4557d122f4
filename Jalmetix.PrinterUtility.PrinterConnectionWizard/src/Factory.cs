/*
 * Builds printer connection wizards through the single instance I; its constructor is private.
 * Each wizard starts on a printer-model pane that edits the given connection and passes along
 * whether cancel is allowed.
 */
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The implementation of the <see cref="IFactory"/> interface.
    /// </summary>
    public class Factory : IFactory
    {
        private Factory() { }

        IWizard IFactory.New_PrinterConnectionWizard(bool singleModelRelease, bool allowCancellation, IPrinterConnection printerConnection)
        {
            Wizard wizard = new Wizard();
            wizard.Initialize(new PrinterModelPane(printerConnection, allowCancellation));
            return wizard;
        }

        /// <summary>
        /// The factory instance.
        /// </summary>
        public static IFactory I = new Factory();
    }
}
