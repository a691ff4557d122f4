/*
 * Drives a wizard by listening to the view's next, back, cancel and help requests and moving
 * between panes. Each pane supplies its own successor, predecessor, button states and help page.
 * Every move goes through SwitchCurrentPane, which makes the pane current, subscribes to its
 * button-state changes and pushes its starting display to the view. The parent learns the outcome
 * only through the canceled and done events passed to the constructor.
 */
using System;
using Jalmetix.Helpers.Process;
using System.Windows.Forms;
using System.IO;

namespace Jalmetix.Helpers.WizardControl
{
    /// <summary>
    /// Presenter of the MVP pattern
    /// </summary>
    class WizardPresenter
    {
        private IWizardView view;
        private IWizardPane currentPane;
        /// <summary>
        /// This is null when the current pane has no help page, and the help button is hidden in
        /// that case.
        /// </summary>
        private string currentPaneHelpHtmlPath;

        private event WizardCanceledEventHandler wizardCanceledEvent;
        private event WizardDoneEventHandler wizardDoneEvent;

        /// <summary>
        /// Holds the delegate handed to the current pane, so that the pane's button-state changes
        /// reach the view.
        /// </summary>
        private WizardNavigationCapabilityChangeEventHandler currentSubscribeWizardNavigationCapabilityChangeEventHandler;

        /// <summary>
        /// Constructs a new wizard controller.
        /// </summary>
        /// <param name="_view"> The wizard view. </param>
        /// <param name="_startingPane"> The starting wizard pane. </param>
        /// <param name="wizardCanceledHandler"> Delegeate invoker of the wizard cancel event. If the wizard is canceled they wizardcanceled event will be raised.  </param>
        /// <param name="wizardDoneHandler"> Delegate invoker of the wizard done event If the wizard is done the wizarddone event will be raised. </param>
        public WizardPresenter(IWizardView _view, IWizardPane _startingPane, WizardCanceledEventHandler wizardCanceledHandler,
            WizardDoneEventHandler wizardDoneHandler)
        {

            view = _view;

            // Subscribe self to view events
            view.SubscribeNextTransitionRequestedEvent(new NextTransitionRequestedEventHandler(
                NextTransitionRequestedHandler));
            view.SubscribeBackTransitionRequestedEvent(new BackTransitionRequestedEventHandler(
                BackTransitionRequestedHandler));
            view.SubscribeCancelRequestedEvent(new CancelRequestedEventHandler(
                CancelRequestedHandler));
            view.SubscribeHelpRequestedEvent(new HelpRequestedEventHandler(
                HelpRequestedHandler));

            // Start the wizard
            SwitchCurrentPane(_startingPane);

            // Subscribe parent to wizard events
            wizardCanceledEvent += wizardCanceledHandler;
            // Parent handlers are attached after the first pane is shown; SwitchCurrentPane never
            // raises these events, so no notification is missed.
            wizardDoneEvent += wizardDoneHandler;
        }

        private void SwitchCurrentPane(IWizardPane nextPane)
        {
            currentPane = nextPane;
            currentSubscribeWizardNavigationCapabilityChangeEventHandler = new WizardNavigationCapabilityChangeEventHandler(
                WizardNavigationCapabilityChangeHandler);
            currentPane.SubscribeWizardNavigationCapabilityChangeEvent(currentSubscribeWizardNavigationCapabilityChangeEventHandler);
            StartingWizardPaneDisplay display = currentPane.StartDisplay();
            // The display record sets both the help button and the initial button states, so the
            // view is fully updated for the new pane before that pane is displayed.
            currentPaneHelpHtmlPath = display.HelpHtmlPath;
            
            if(currentPaneHelpHtmlPath==null)
                view.HideHelpButton();
            else
                view.ShowHelpButton();
            
            view.ChangeNavigationButtons(display.BackButtonState,
                display.NextButtonState, display.CancelButtonState);
            view.DisplayWizardPane(display.Display);
        }

        private void CancelRequestedHandler()
        {
            // The pane may refuse to cancel. The event fires only when the pane agrees and a
            // parent has subscribed, because an event with no subscribers is null.
            if (currentPane.ProcessCancelRequest() && wizardCanceledEvent != null)
            {
                wizardCanceledEvent();
            }
        }

        private void NextTransitionRequestedHandler()
        {
            IWizardPane nextPane = currentPane.NextWizardPane;
            // A null successor means the last pane was reached, so Next finishes the wizard
            // instead of moving on.
            if (nextPane != null)
            {
                SwitchCurrentPane(nextPane);
            }
            else if (wizardDoneEvent != null)
            {
                wizardDoneEvent();
            }
        }

        private void BackTransitionRequestedHandler()
        {
            IWizardPane prevPane = currentPane.PreviousWizardPane;
            // On the first pane the predecessor is null, and Back does nothing.
            if (prevPane != null)
            {
                SwitchCurrentPane(prevPane);
            }
        }

        private void HelpRequestedHandler()
        {
            try
            {
                IProcessStarter starter = Process.Factory.I.New_ProcessStarter();
                // The help path is taken relative to the executable's folder and opened with the
                // open verb in that folder. The returned process is only disposed, not waited on.
                IProcess process = starter.DoFileVerb(Directory.GetParent(Application.ExecutablePath).FullName + "\\" + currentPaneHelpHtmlPath,
                    "open", Directory.GetParent(Application.ExecutablePath).FullName);
                if (process != null)
                    process.Dispose();
            }
            catch (Exception)
            {
                // Any exception while starting the help viewer is shown to the user in a message
                // box instead of being thrown.
                view.ShowMessageBox("The help file could not be shown.",
                    "Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void WizardNavigationCapabilityChangeHandler(WizardBackNavigationButtonState backButtonState,
            WizardNextNavigationButtonState nextButtonState, WizardCancelButtonState cancelButtonState)
        {
            // Button-state changes raised by the pane are passed unchanged to the view.
            view.ChangeNavigationButtons(backButtonState, nextButtonState, cancelButtonState);
        }
    }
}
