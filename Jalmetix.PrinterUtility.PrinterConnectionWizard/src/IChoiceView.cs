using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The view of a pane that offers one name from a list; each pane's view adds the event of its
    /// choice.
    /// </summary>
    interface IChoiceView
    {
        Control View { get; }
        void ListChoices(string[] choices);
        /// <summary>
        /// Selects a listed name, or nothing for null, without raising the choice's event.
        /// </summary>
        void SelectChoice(string choice);
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }

    interface IPrinterModelView : IChoiceView
    {
        void SubscribePrinterModelSelectedEvent(PrinterModelSelectedEventHandler handler);
    }

    interface IPrinterEmulationView : IChoiceView
    {
        void SubscribePrinterEmulationSelectedEvent(PrinterEmulationSelectedEventHandler handler);
    }

    interface IInterfaceTypeView : IChoiceView
    {
        void SubscribeInterfaceTypeSelectedEvent(InterfaceTypeSelectedEventHandler handler);
    }

    interface IParallelPortView : IChoiceView
    {
        void SubscribeParallelPortConfiguredEvent(ParallelPortConfiguredEventHandler handler);
    }
}
