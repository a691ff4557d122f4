/*
 * Maps a printer's Settings onto a small editor: a Watch/NoWatch choice for
 * DoCheckedBlockPrinting, and a checkbox for AutoRestartFailedJobs that applies only with Watch. A
 * number box holds JobProgressTimeout, limited to 2 through 600, with 15 as the designer default.
 * Initialize loads a Settings object into the controls, RestoreDefaults resets the controls, and
 * SaveSettings writes them back along with fixed port and I/O values. Initialize must be called
 * first, since the other two use the stored settings.
 */
using System;
using System.Windows.Forms;
using Jalmetix.WindowsPrintingController.Configuration2.Properties;
using Jalmetix.Helpers.MsgBox;

namespace Jalmetix.WindowsPrintingController.Configuration2
{
    public partial class SettingsDisplay : UserControl
    {
        private Settings settings;
        private ToolTip tooltip;

        public SettingsDisplay()
        {
            InitializeComponent();

            // Create the ToolTip.
            tooltip = new ToolTip();

            // Set up the delays for the ToolTip.
            tooltip.InitialDelay = 500;
            tooltip.ReshowDelay = 1000;
            tooltip.AutoPopDelay = 10000;

            // Force the ToolTip text to be displayed whether or not the form is active.
            tooltip.ShowAlways = true;
            tooltip.SetToolTip(this.linkLabel_BusyTimeout, Resources.String_JobProgressTimeout_Info);
            
            // Read-only text boxes draw with a grey background by default; white makes them blend
            // with the white panel like labels.
            this.textBox_Description1.BackColor = System.Drawing.Color.White;
            this.textBox_Description2.BackColor = System.Drawing.Color.White;
            this.textBox_Description3.BackColor = System.Drawing.Color.White;
        }

        public void Initialize(Settings settings)
        {
            this.settings = settings;

            // A false result resets the controls to defaults and skips reading the stored values.
            if (!settings.Initialize())
            {
                RestoreDefaults();
                return;
            }

            // NumericUpDown throws if the stored value lies outside 2..600; the exception reaches
            // MainForm, which shows it as a warning.
            this.numericUpDown.Value = settings.JobProgressTimeout;

            bool doCheckedBlockPrinting = settings.DoCheckedBlockPrinting;
            bool autoRestartFailedJobs = settings.AutoRestartFailedJobs;
            int backgroundStatusInterval = settings.BackgroundStatusInterval;

            // A zero interval resets the controls and throws an exception whose text the caller
            // shows as a warning; the timeout set above is overwritten by the default.
            if (backgroundStatusInterval == 0)
            {
                RestoreDefaults();
                throw new Exception(Resources.String_CustomizedSettings);
            }

            if (doCheckedBlockPrinting)
            {
                this.radioButton_Watch.Checked = true;
                this.checkBox_AutoRetry.Checked = autoRestartFailedJobs;
            }
            else
            {
                this.radioButton_NoWatch.Checked = true;
                this.checkBox_AutoRetry.Checked = false;
            }
        }

        public void RestoreDefaults()
        {
            this.radioButton_Watch.Checked = true;
            this.radioButton_NoWatch.Checked = false;
            this.checkBox_AutoRetry.Checked = true;
            // The default timeout comes from the Settings object, not from the designer's 15.
            this.numericUpDown.Value = settings.GetJobProgressTimeout(true);
        }

        public void SaveSettings()
        {
            // Written on every save regardless of the controls; because BackgroundStatusInterval
            // becomes 3, a later Initialize does not hit the zero-interval check.
            settings.OpenPortTimeout = 15;
            settings.IOTimeout = 5;
            settings.IOTimeout2 = 3;
            settings.BackgroundStatusInterval = 3;
            settings.ClearCommandParserBeforeJob = false;
            settings.ClearPrintBufferBeforeJob = false;
            settings.RelinkPort = true;
            settings.ResetDeviceOnJobFailure = false;
            
            if(this.radioButton_Watch.Checked)
            {
                settings.DoCheckedBlockPrinting = true;
                settings.AutoRestartFailedJobs = checkBox_AutoRetry.Checked;
            }
            else
            {
                settings.DoCheckedBlockPrinting = false;
                settings.AutoRestartFailedJobs = false;
            }

            // The control keeps Value between 2 and 600, so the int cast cannot overflow.
            settings.JobProgressTimeout = (int)this.numericUpDown.Value;
        }

        private void UpdateUI()
        {
            // Same mapping as Initialize, but reads straight from settings without the load and
            // zero-interval checks.
            if (settings.DoCheckedBlockPrinting)
            {
                this.radioButton_Watch.Checked = true;
                this.radioButton_NoWatch.Checked = false;
                this.checkBox_AutoRetry.Checked = settings.AutoRestartFailedJobs;
            }
            else
            {
                this.radioButton_Watch.Checked = false;
                this.radioButton_NoWatch.Checked = true;
                this.checkBox_AutoRetry.Checked = false;
            }

            this.numericUpDown.Value = settings.JobProgressTimeout;
        }

        private void radioButton_Watch_CheckedChanged(object sender, EventArgs e)
        {
            // Auto retry and its description apply only with Watch selected, so this handler
            // enables them and the NoWatch handler disables them.
            this.checkBox_AutoRetry.Enabled = true;
            this.textBox_Description2.Enabled = true;
        }

        private void radioButton_NoWatch_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBox_AutoRetry.Enabled = false;
            this.textBox_Description2.Enabled = false;
        }

        /// <summary>
        /// The description text boxes act as clickable captions: the first and third select their
        /// radio button, and the second toggles auto retry.
        /// </summary>
        private void textBox_Description1_Click(object sender, EventArgs e)
        {
            this.radioButton_Watch.Checked = true;
        }

        private void textBox_Description2_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while NoWatch is selected, matching the disabled checkbox.
            if (this.radioButton_Watch.Checked)
            {
                if (this.checkBox_AutoRetry.Checked)
                {
                    this.checkBox_AutoRetry.Checked = false;
                }
                else
                {
                    this.checkBox_AutoRetry.Checked = true;
                }
            }
        }

        private void textBox_Description3_Click(object sender, EventArgs e)
        {
            this.radioButton_NoWatch.Checked = true;
        }

        private void WhenSettingInfoRequested(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void numericUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;
            int Value;

            // Empty or non-numeric text brings up a message box; the event is not cancelled.
            if(int.TryParse(nud.Text, out Value) == false)
            {
                IMsgBoxProvider handler = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();                
                handler.Show(Resources.String_SettingIsEmpty_Warning, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
