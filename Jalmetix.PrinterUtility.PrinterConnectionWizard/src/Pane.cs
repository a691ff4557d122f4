using System.Collections.Generic;
using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// A pane of the connection wizard. It writes each choice to the connection as it is made (the
    /// host keeps a rollback point for cancel), goes back to the pane that opened it, and offers
    /// cancel only when the wizard allows it.
    /// </summary>
    internal abstract class Pane : IWizardPane
    {
        protected const string Caption = "Printer Connection Wizard";

        protected readonly IPrinterConnection connection;
        protected readonly bool allowCancellation;
        private readonly IWizardPane previous;

        protected Pane(IWizardPane previous, IPrinterConnection connection, bool allowCancellation)
        {
            this.previous = previous;
            this.connection = connection;
            this.allowCancellation = allowCancellation;
        }

        /// <summary>
        /// Shows the connection's current choice; returns the view.
        /// </summary>
        protected abstract Control Start();

        /// <summary>
        /// The next pane, null when the wizard is done, or this pane again once a message has told
        /// what is missing.
        /// </summary>
        protected abstract IWizardPane Next();

        /// <summary>
        /// The port panes finish the wizard.
        /// </summary>
        protected virtual bool IsLast
        {
            get { return false; }
        }

        /// <summary>
        /// The ports of the local machine whose names start with prefix ("COM", "LPT"), as the
        /// print spooler lists them, without the colon.
        /// </summary>
        protected static string[] LocalPorts(string prefix)
        {
            List<string> ports = new List<string>();
            foreach (string port in Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().EnumPrinterPortNames(prefix, "", ""))
            {
                if (port.StartsWith(prefix)) ports.Add(port.TrimEnd(':'));
            }
            return ports.ToArray();
        }

        void IWizardPane.SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler)
        {
            // The buttons of a pane stay as StartDisplay sets them.
        }

        StartingWizardPaneDisplay IWizardPane.StartDisplay()
        {
            return new StartingWizardPaneDisplay(Start(),
                previous == null ? WizardBackNavigationButtonState.Hidden : WizardBackNavigationButtonState.Enabled,
                IsLast ? WizardNextNavigationButtonState.EnabledAsDone : WizardNextNavigationButtonState.Enabled,
                allowCancellation ? WizardCancelButtonState.Enabled : WizardCancelButtonState.Hidden, null);
        }

        bool IWizardPane.ProcessCancelRequest()
        {
            return allowCancellation;
        }

        IWizardPane IWizardPane.NextWizardPane
        {
            get { return Next(); }
        }

        IWizardPane IWizardPane.PreviousWizardPane
        {
            get { return previous; }
        }
    }
}
