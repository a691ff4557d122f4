using System.Windows.Forms;

namespace Jalmetix.Helpers.WizardControl
{
    public delegate void WizardCanceledEventHandler();

    public delegate void WizardDoneEventHandler();

    internal delegate void CancelRequestedEventHandler();

    internal delegate void NextTransitionRequestedEventHandler();

    internal delegate void BackTransitionRequestedEventHandler();

    internal delegate void HelpRequestedEventHandler();

    /// <summary>
    /// Raised by a pane to change the navigation buttons while it is shown.
    /// </summary>
    public delegate void WizardNavigationCapabilityChangeEventHandler(WizardBackNavigationButtonState backButtonState,
        WizardNextNavigationButtonState nextButtonState, WizardCancelButtonState cancelButtonState);

    public enum WizardBackNavigationButtonState
    {
        Hidden,
        Visible,
        Enabled
    }

    /// <summary>
    /// The AsDone states label the button as the one that finishes the wizard.
    /// </summary>
    public enum WizardNextNavigationButtonState
    {
        Hidden,
        Visible,
        Enabled,
        VisibleAsDone,
        EnabledAsDone
    }

    public enum WizardCancelButtonState
    {
        Hidden,
        Visible,
        Enabled
    }

    /// <summary>
    /// A wizard as its host sees it.
    /// </summary>
    public interface IWizard
    {
        Control View { get; }
        void SubscribeWizardCanceledEvent(WizardCanceledEventHandler handler);
        void SubscribeWizardDoneEvent(WizardDoneEventHandler handler);
    }

    /// <summary>
    /// One page of a wizard; it names the pages before and after it.
    /// </summary>
    public interface IWizardPane
    {
        void SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler);

        /// <summary>
        /// Called each time the pane is shown; tells what to display and which buttons to offer.
        /// </summary>
        StartingWizardPaneDisplay StartDisplay();

        /// <summary>
        /// True when the wizard may be canceled.
        /// </summary>
        bool ProcessCancelRequest();

        /// <summary>
        /// The next pane, or null when this is the last one.
        /// </summary>
        IWizardPane NextWizardPane { get; }

        /// <summary>
        /// The previous pane, or null when there is none.
        /// </summary>
        IWizardPane PreviousWizardPane { get; }
    }

    /// <summary>
    /// The view of the wizard presenter.
    /// </summary>
    internal interface IWizardView
    {
        Control View { get; }
        void SubscribeCancelRequestedEvent(CancelRequestedEventHandler handler);
        void SubscribeNextTransitionRequestedEvent(NextTransitionRequestedEventHandler handler);
        void SubscribeBackTransitionRequestedEvent(BackTransitionRequestedEventHandler handler);
        void SubscribeHelpRequestedEvent(HelpRequestedEventHandler handler);
        void HideHelpButton();
        void ShowHelpButton();
        void ChangeNavigationButtons(WizardBackNavigationButtonState backButtonState,
            WizardNextNavigationButtonState nextButtonState, WizardCancelButtonState cancelButtonState);
        void DisplayWizardPane(Control wizardPane);
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
