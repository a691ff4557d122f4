using System.Windows.Forms;
using Jalmetix.Helpers.WizardControl;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The wizard's first pane until the connection panes exist: it shows the wizard's title and
    /// finishes the wizard; cancel is offered only when the wizard allows it.
    /// </summary>
    internal class StartPane : IWizardPane
    {
        private bool allowCancellation;
        private Label display = new Label();

        public StartPane(bool allowCancellation)
        {
            this.allowCancellation = allowCancellation;
            display.Text = "Printer Connection Wizard";
        }

        void IWizardPane.SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler)
        {
        }

        StartingWizardPaneDisplay IWizardPane.StartDisplay()
        {
            return new StartingWizardPaneDisplay(display, WizardBackNavigationButtonState.Hidden,
                WizardNextNavigationButtonState.EnabledAsDone,
                allowCancellation ? WizardCancelButtonState.Enabled : WizardCancelButtonState.Hidden, null);
        }

        bool IWizardPane.ProcessCancelRequest()
        {
            return allowCancellation;
        }

        IWizardPane IWizardPane.NextWizardPane
        {
            get { return null; }
        }

        IWizardPane IWizardPane.PreviousWizardPane
        {
            get { return null; }
        }
    }
}
