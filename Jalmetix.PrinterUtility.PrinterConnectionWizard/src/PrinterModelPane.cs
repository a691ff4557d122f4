/*
 * Shows the wizard's first pane, where the user picks the printer model. Start lists every name in
 * PrinterModelEnumMapper.Values and preselects the connection's model. A pick maps the name back
 * to a PrinterModel stored in the connection. Next moves on to a PrinterEmulationPane.
 */
using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The wizard's first pane: the printer model, one of those PrinterModelEnumMapper lists.
    /// </summary>
    internal class PrinterModelPane : Pane
    {
        private IPrinterModelView view = new ChoiceView("Which printer model do you want to connect?");
        private PrinterEmulationPane emulationPane;

        /// <summary>
        /// The base gets null as the previous pane because no pane comes before this one.
        /// </summary>
        public PrinterModelPane(IPrinterConnection connection, bool allowCancellation)
            : base(null, connection, allowCancellation)
        {
            view.SubscribePrinterModelSelectedEvent(WhenPrinterModelSelected);
        }

        protected override Control Start()
        {
            view.ListChoices(PrinterModelEnumMapper.Values);
            view.SelectChoice(PrinterModelEnumMapper.MapValue(connection.PrinterModel));
            return view.View;
        }

        protected override IWizardPane Next()
        {
            // The emulation pane is made on the first Next and reused afterwards. Going back and
            // forward therefore returns the same object, and its view subscription is made only
            // once.
            if (emulationPane == null) emulationPane = new PrinterEmulationPane(this, connection, allowCancellation);
            return emulationPane;
        }

        private void WhenPrinterModelSelected(string name)
        {
            connection.PrinterModel = PrinterModelEnumMapper.MapValue(name);
        }
    }
}
