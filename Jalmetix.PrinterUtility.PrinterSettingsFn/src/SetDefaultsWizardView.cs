/*
 * A fixed-size dialog shown modally over its parent, with a scrolling column of setting rows the
 * presenter supplies and OK and Cancel below. Each button sets DialogResult, which closes the
 * dialog, and then raises its event. Enter presses OK and Escape presses Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterSettingsFn.Properties;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The set-defaults dialog: a note, the settings to choose before the defaults are written,
    /// OK and Cancel.
    /// </summary>
    internal class SetDefaultsWizardView : Form, ISetDefaultsWizardView
    {
        private FlowLayoutPanel settingsPanel;
        private FlowLayoutPanel buttonPanel;
        private Button okButton;
        private Button cancelButton;
        private event ClickOkButtonRequestedEventHandler clickOk;
        private event ClickCancelButtonRequestedEventHandler clickCancel;

        public SetDefaultsWizardView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With right-to-left flow the button added first, Cancel, sits at the right edge and OK to
        /// its left.
        /// </summary>
        private void InitializeComponent()
        {
            settingsPanel = new FlowLayoutPanel();
            buttonPanel = new FlowLayoutPanel();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            settingsPanel.Name = "panel_settings";
            settingsPanel.Dock = DockStyle.Fill;
            settingsPanel.FlowDirection = FlowDirection.TopDown;
            settingsPanel.WrapContents = false;
            settingsPanel.AutoScroll = true;
            okButton.Name = "button_ok";
            okButton.Text = Resources.Button_OK;
            okButton.Click += delegate
            {
                DialogResult = DialogResult.OK;
                clickOk?.Invoke();
            };
            cancelButton.Name = "button_cancel";
            cancelButton.Text = Resources.Button_Cancel;
            cancelButton.Click += delegate
            {
                DialogResult = DialogResult.Cancel;
                clickCancel?.Invoke();
            };
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Height = 34;
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            Controls.Add(settingsPanel);
            Controls.Add(buttonPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(600, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resources.SetDefaults_Title;
            ResumeLayout(false);
        }

        Control ISetDefaultsWizardView.View
        {
            get { return this; }
        }

        DialogResult ISetDefaultsWizardView.Show(IWin32Window parentWindow)
        {
            // Returns the result the buttons set; closing from the title bar gives Cancel.
            return ShowDialog(parentWindow);
        }

        void ISetDefaultsWizardView.PopulateSettings(Control[] settings)
        {
            // Rows are appended to whatever the panel already holds.
            settingsPanel.Controls.AddRange(settings);
        }

        DialogResult ISetDefaultsWizardView.ShowMessageBox(IWin32Window owner, string text, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, title, buttons, icon);
        }

        void ISetDefaultsWizardView.SubScribeClickOkButtonRequestedEvent(ClickOkButtonRequestedEventHandler handler)
        {
            clickOk += handler;
        }

        void ISetDefaultsWizardView.SubScribeClickCancelButtonRequestedEvent(ClickCancelButtonRequestedEventHandler handler)
        {
            clickCancel += handler;
        }
    }
}
