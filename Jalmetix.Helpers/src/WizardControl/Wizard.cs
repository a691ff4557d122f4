using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalmetix.Helpers.Properties;

namespace Jalmetix.Helpers.WizardControl
{
    public partial class Wizard : UserControl, IWizard, IWizardView
    {
        #region Initialization

        /// <summary>
        /// Constructor.  Builds the control's child controls.
        /// </summary>
        public Wizard()
        {           
            // This only builds the child controls. No pane is shown until Initialize is called.
            InitializeComponent();
        }

        /// <summary>
        /// The size of the area in which wizard panes are displayed.
        /// </summary>
        [Browsable(true)]
        public Size WizardPaneSize
        {
            get
            {
                // This is the display panel's current size, so its value depends on layout and the
                // control's current size.
                return this.panel_paneDisplay.Size;
            }
        }

        /// <summary>
        /// Returns a reference to this control which fulfills the IWizardView's interface View property.
        /// </summary>
        public Control View
        {
            // The view is the control itself, so whoever holds IWizardView can place it in a form.
            get { return this; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This initializes the wizard application.  This method constructs the wizard logic in the form
        /// of a presenter, handing it this view, the starting pane and the handlers for the canceled and
        /// done notifications.
        /// </summary>
        /// <param name="startingPane">The wizard pane that the wizard control should display when it is initialized.</param>
        public void Initialize(IWizardPane startingPane)
        {
            // Nothing here keeps the presenter in a field. The view passes its own private
            // handlers, so listeners added through SubscribeWizardCanceledEvent and
            // SubscribeWizardDoneEvent get the canceled and done notifications.
            new WizardPresenter(this, startingPane, this.WizardCanceledHandler, this.WizardDoneHandler);
        }

        /// <summary>
        /// This is the wizard listener subscription method for the wizard canceled event.  The stock event remains private
        /// and can only be listened to via this delegate chain.
        /// </summary>
        /// <param name="handler">The delegate invoked when the wizard is canceled.</param>
        public void SubscribeWizardCanceledEvent(WizardCanceledEventHandler handler)
        {
            // The event is private, so this is the only way to listen for cancel. Adding the same
            // handler twice makes it run twice.
            this.wizardCanceledEvent += handler;
        }

        /// <summary>
        /// This is the wizard listener subscription method for the wizard done event.  The stock event remains private
        /// and can only be listened to via this delegate chain.
        /// </summary>
        /// <param name="handler">The delegate invoked when the wizard is done.</param>
        public void SubscribeWizardDoneEvent(WizardDoneEventHandler handler)
        {
            // The event is private, so this is the only way to listen for done. Adding the same
            // handler twice makes it run twice.
            this.wizardDoneEvent += handler;
        }

        #endregion

        #region Event Invokers

        /// <summary>
        /// A private event to provide a delegate chain for wizard canceled event listeners.
        /// </summary>
        private event WizardCanceledEventHandler wizardCanceledEvent;

        /// <summary>
        /// A private event to provide a delegate chain for wizard done event listeners.
        /// </summary>
        private event WizardDoneEventHandler wizardDoneEvent;

        #endregion

        #region IWizardView Members

        /// <summary>
        /// Private event for delegte chain for cancel requested event listeners.
        /// </summary>
        private event CancelRequestedEventHandler cancelRequestedEvent;

        /// <summary>
        /// Private event for delegte chain for next transition requested event listeners.
        /// </summary>
        private event NextTransitionRequestedEventHandler nextTransitionRequestedEvent;

        /// <summary>
        /// Private event for delegte chain for back transition requested event listeners.
        /// </summary>
        private event BackTransitionRequestedEventHandler backTransitionRequestedEvent;

        /// <summary>
        /// Private event for delegte chain for help requested event listeners.
        /// </summary>
        private event HelpRequestedEventHandler helpRequestedEvent;

        /// <summary>
        /// Subscription method for cancel requests by the interface's listeners.
        /// </summary>
        /// <param name="handler">The delegate to invoke on the cancel request event.</param>
        void IWizardView.SubscribeCancelRequestedEvent(CancelRequestedEventHandler handler)
        {
            // This is an explicit interface member, so it can be called only through an
            // IWizardView reference.
            this.cancelRequestedEvent += handler;
        }

        /// <summary>
        /// Subscription method for next requests by the interface's listeners.
        /// </summary>
        /// <param name="handler">The delegate to invoke on the next request event.</param>
        void IWizardView.SubscribeNextTransitionRequestedEvent(NextTransitionRequestedEventHandler handler)
        {
            // This is an explicit interface member; next clicks reach only handlers added here.
            this.nextTransitionRequestedEvent += handler;
        }

        /// <summary>
        /// Subscription method for back requests by the interface's listeners.
        /// </summary>
        /// <param name="handler">The delegate to invoke on the back request event.</param>
        void IWizardView.SubscribeBackTransitionRequestedEvent(BackTransitionRequestedEventHandler handler)
        {
            // This is an explicit interface member; back clicks reach only handlers added here.
            this.backTransitionRequestedEvent += handler;
        }

        /// <summary>
        /// Subscription method for help requests by the interface's listeners.
        /// </summary>
        /// <param name="handler">The delegate to invoke on the back help event.</param>
        void IWizardView.SubscribeHelpRequestedEvent(HelpRequestedEventHandler handler)
        {
            // This is an explicit interface member; help clicks reach only handlers added here.
            this.helpRequestedEvent += handler;
        }

        /// <summary>
        /// This hides the help button, invoking on the control's thread when required.
        /// </summary>
        void IWizardView.HideHelpButton()
        {
            MethodInvoker safeInvoke = delegate() { this.button_help.Hide(); };

            // Touching child controls from a thread other than the one that created them is not
            // allowed in Windows Forms. Invoke runs the delegate on the UI thread and blocks until
            // it finishes, so the button is hidden by the time this method returns.
            if (this.InvokeRequired)
            {
                this.Invoke(safeInvoke);
            }
            else
                safeInvoke();
        }

        /// <summary>
        /// This shows the help button.
        /// </summary>
        void IWizardView.ShowHelpButton()
        {
            MethodInvoker safeInvoke = delegate() { this.button_help.Show(); };

            if (this.InvokeRequired)
            {
                this.Invoke(safeInvoke);
            }
            else
                safeInvoke();
        }

        /// <summary>
        /// This changes the navigation button state.
        /// </summary>
        /// <param name="backButtonState">The state of the back button.</param>
        /// <param name="nextButtonState">The state of the next button.</param>
        /// <param name="cancelButtonState">The state of the cancel button.</param>
        void IWizardView.ChangeNavigationButtons(WizardBackNavigationButtonState backButtonState,
                                                 WizardNextNavigationButtonState nextButtonState,
                                                 WizardCancelButtonState cancelButtonState)
        {
            MethodInvoker safeInvoke = delegate()
                                           {
                                               // A state that matches no branch leaves the back
                                               // button unchanged. Hidden clears only Visible, so
                                               // Enabled keeps whatever value it had before.
                                               if (backButtonState == WizardBackNavigationButtonState.Hidden)
                                               {
                                                   this.button_back.Visible = false;
                                               }
                                               else if (backButtonState ==
                                                        WizardBackNavigationButtonState.Visible)
                                               {
                                                   // Visible means shown but greyed out; only Enabled
                                                   // lets the user click.
                                                   this.button_back.Enabled = false;
                                                   this.button_back.Visible = true;
                                               }
                                               else if (backButtonState ==
                                                        WizardBackNavigationButtonState.Enabled)
                                               {
                                                   this.button_back.Enabled = true;
                                                   this.button_back.Visible = true;
                                               }

                                               // Hidden leaves the text as it was. Every showing
                                               // branch below sets the text itself, so a button
                                               // hidden as Done comes back with the correct label.
                                               if (nextButtonState == WizardNextNavigationButtonState.Hidden)
                                               {
                                                   this.button_next.Visible = false;
                                               }
                                               else if (nextButtonState ==
                                                        WizardNextNavigationButtonState.Visible)
                                               {
                                                   // The text is reset here because the Done states
                                                   // replace it. Without this, going from a done state
                                                   // back to a normal page would keep the Done label.
                                                   this.button_next.Text = Resources.String_NextButton;
                                                   this.button_next.Enabled = false;
                                                   this.button_next.Visible = true;
                                               }
                                               else if (nextButtonState ==
                                                        WizardNextNavigationButtonState.Enabled)
                                               {
                                                   this.button_next.Text = Resources.String_NextButton;
                                                   this.button_next.Enabled = true;
                                                   this.button_next.Visible = true;
                                               }
                                               else if (nextButtonState ==
                                                        WizardNextNavigationButtonState.VisibleAsDone)
                                               {
                                                   this.button_next.Text = Resources.String_DoneButton;
                                                   this.button_next.Enabled = false;
                                                   this.button_next.Visible = true;
                                               }
                                               else if (nextButtonState ==
                                                        WizardNextNavigationButtonState.EnabledAsDone)
                                               {
                                                   this.button_next.Text = Resources.String_DoneButton;
                                                   this.button_next.Enabled = true;
                                                   this.button_next.Visible = true;
                                               }

                                               // The spacer is shown and hidden with the cancel
                                               // button, so no empty gap is left in the navigation
                                               // bar when cancel is hidden.
                                               if (cancelButtonState == WizardCancelButtonState.Hidden)
                                               {
                                                   this.button_cancel.Visible = false;
                                                   this.panel_cancelSpacer.Visible = false;
                                               }
                                               else if (cancelButtonState == WizardCancelButtonState.Visible)
                                               {
                                                   this.button_cancel.Enabled = false;
                                                   this.button_cancel.Visible = true;
                                                   this.panel_cancelSpacer.Visible = true;
                                               }
                                               else if (cancelButtonState == WizardCancelButtonState.Enabled)
                                               {
                                                   this.button_cancel.Enabled = true;
                                                   this.button_cancel.Visible = true;
                                                   this.panel_cancelSpacer.Visible = true;
                                               }
                                           };

            // All three buttons change in one delegate, so the UI thread applies them together in
            // a single call.
            if (this.InvokeRequired)
            {
                this.Invoke(safeInvoke);
            }
            else
                safeInvoke();
        }

        /// <summary>
        /// Display the specified wizard pane in the display panel.
        /// </summary>
        /// <param name="wizardPane">The wizard pane to display.</param>
        void IWizardView.DisplayWizardPane(Control wizardPane)
        {
            // The null check runs before marshalling, so the exception is raised on the caller's
            // thread and not inside Invoke.
            if (wizardPane == null)
            {
                throw new ArgumentException("wizardPane must not be null");
            }

            MethodInvoker safeInvoke = delegate()
                                           {
                                               // Filling the display panel makes the pane follow
                                               // its size, which is the size WizardPaneSize
                                               // reports.
                                               wizardPane.Dock = DockStyle.Fill;
                                               // Clearing first keeps exactly one pane in the
                                               // panel. Controls.Clear removes the previous pane
                                               // but does not dispose it, so the caller can show it
                                               // again later.
                                               this.panel_paneDisplay.Controls.Clear();
                                               this.panel_paneDisplay.Controls.Add(wizardPane);
                                           };
            
            if (this.InvokeRequired)
            {
                this.Invoke(safeInvoke);
            }
            else
                safeInvoke();
        }

        /// <summary>
        /// Displays a message box from the view, used for outside communication on behalf of the panes.
        /// </summary>
        /// <param name="text">The text within the message box.</param>
        /// <param name="caption">The caption of the message box.</param>
        /// <param name="buttons">Any buttons on the message box.</param>
        /// <param name="icon">Any icon on the message box.</param>
        /// <returns>The resultant DialogResult of the message box.</returns>
        DialogResult IWizardView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons,
                                                MessageBoxIcon icon)
        {
            DialogResult response = DialogResult.None;

            // Control.Invoke waits until the delegate has run on the UI thread, so response holds
            // the user's choice before it is returned. It stays None only if the delegate never
            // assigns it.
            MethodInvoker safeInvoke = delegate()
                                           {
                                               response = MessageBox.Show(text, caption, buttons, icon);
                                           };

            if (this.InvokeRequired)
            {
                this.Invoke(safeInvoke);
            }
            else
            {
                safeInvoke();
            }

            return response;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// This is the wizard canceled handler, it excapsulates the delegate call in another call to provide more context.
        /// </summary>
        private void WizardCanceledHandler()
        {
            // An event with no subscribers is null, so a cancel with no listeners does nothing.
            if (this.wizardCanceledEvent != null)
            {
                this.wizardCanceledEvent();
            }
        }

        /// <summary>
        /// This is the wizard done handler, it excapsulates the delegate call in another call to provide more context.
        /// </summary>
        private void WizardDoneHandler()
        {
            // An event with no subscribers is null, so completion with no listeners does nothing.
            if (this.wizardDoneEvent != null)
            {
                this.wizardDoneEvent();
            }
        }

        /// <summary>
        /// Called when the cancel button is clicked, invokes the cancelRequestedEvent on the view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Standard parameter.</param>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Click handlers run on the UI thread, so cancel listeners are called on that thread.
            // With no listener, the click does nothing.
            if (this.cancelRequestedEvent != null)
            {
                this.cancelRequestedEvent();
            }
        }

        /// <summary>
        /// Called when the next button is clicked, invokes the nextTransitionRequestedEvent on the view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Standard parameter.</param>
        private void button_next_Click(object sender, EventArgs e)
        {
            // With no listener, a next or done click does nothing.
            if (this.nextTransitionRequestedEvent != null)
            {
                this.nextTransitionRequestedEvent();
            }
        }

        /// <summary>
        /// Called when the back button is clicked, invokes the backTransitionRequestedEvent on the view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Standard parameter.</param>
        private void button_back_Click(object sender, EventArgs e)
        {
            // With no listener, a back click does nothing.
            if (this.backTransitionRequestedEvent != null)
            {
                this.backTransitionRequestedEvent();
            }
        }

        /// <summary>
        /// Called when the help button is clicked, invokes the helpRequestedEvent on the view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Standard parameter.</param>
        private void button_help_Click(object sender, EventArgs e)
        {
            // With no listener, a help click does nothing.
            if (this.helpRequestedEvent != null)
            {
                this.helpRequestedEvent();
            }
        }

        #endregion
    }
}
