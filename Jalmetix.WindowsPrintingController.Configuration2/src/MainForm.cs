/*
 * Shows the printer settings editor as a form, either for one printer given at construction or for
 * an installed printer chosen from a combo box. Both constructors pick the UI language from the
 * registry before building the controls. When the form is shown, the printer name goes to
 * Initialize. Initialize creates a Settings object for that printer, hands it to the
 * SettingsDisplay control, and switches between the editor and a failure label. The Settings
 * object is replaced on each printer change and disposed when the form closes; OK saves through
 * the control before closing.
 */
using System;
using System.Windows.Forms;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.WindowsPrintingController.Configuration2.Properties;

namespace Jalmetix.WindowsPrintingController.Configuration2
{
    public partial class MainForm : Form
    {
        IMsgBoxProvider msgBoxProvider;

        string fixedPrinterName;
        /// <summary>
        /// Settings for the printer currently shown; null before the first Initialize, after a
        /// failed construction and after closing.
        /// </summary>
        Settings settings;
        

        public MainForm()
        {
            msgBoxProvider = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
            // Must run before InitializeComponent, because ApplyResources there reads localized
            // texts for the thread's current UI culture.
            SelectUILanguage();
            InitializeComponent();
            this.Icon = Resources.AppIcon;
        }

        public MainForm(string printerName)
        {
            msgBoxProvider = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
            SelectUILanguage();
            InitializeComponent();
            this.Icon = Resources.AppIcon;

            // With the combo box hidden, the label takes over its column so the appended printer
            // name has room.
            this.tableLayoutPanel.SetColumnSpan(this.label_Printer, this.tableLayoutPanel.GetColumnSpan(this.label_Printer) + 1);
            this.fixedPrinterName = printerName;
            this.label_Printer.Text += ": " + this.fixedPrinterName;
            this.comboBox_PrinterName.Visible = false;
        }

        private void SelectUILanguage()
        {
            // Any failure, such as a missing key or value or a culture name the runtime rejects,
            // is swallowed and leaves the default culture in place.
            try
            {
                string strAppKey = "SOFTWARE\\Jalmetix T-25\\Jalmetix T-25\\PrinterUtility\\LocalHandler";
                string strValueName = "PrimaryLanguageId";
                Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser;
                registryKey = registryKey.OpenSubKey(strAppKey);

                string strValue = (string)registryKey.GetValue(strValueName);
                registryKey.Close();

                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strValue, false);

                Resources.Culture = new System.Globalization.CultureInfo(strValue);

                return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// True only when the fixed-printer constructor was used, since only that constructor hides
        /// the combo box.
        /// </summary>
        private bool DidLaunchByUI()
        {
            return (this.comboBox_PrinterName.Visible == false);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (DidLaunchByUI())
            {
                Initialize(this.fixedPrinterName);
                return;
            }

            // Setting SelectedIndex below raises SelectedIndexChanged, which calls Initialize for
            // the first printer in the list.
            foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                this.comboBox_PrinterName.Items.Add(printerName);
            }

            if (comboBox_PrinterName.Items.Count == 0)
            {
                // With no printers, the exception leaves the Shown handler and no Settings object
                // is created.
                throw new Exception("No printers installed");
            }

            this.comboBox_PrinterName.SelectedIndex = 0;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.settings != null)
            {
                this.settings.Dispose();
                this.settings = null;
            }
        }

        private void Initialize(string printerName)
        {
            // Disposes the previous printer's settings before opening the new one, so at most one
            // Settings object is alive.
            if (this.settings != null)
            {
                this.settings.Dispose();
                this.settings = null;
            }

            try
            {
                // If this constructor throws, the outer catch hides the editor and buttons and
                // shows the store failure label.
                this.settings = new Settings(printerName);

                this.label_SettingsStoreFailure.Visible = false;
                this.groupBox_Settings.Visible = true;
                this.settingsDisplay.Visible = true;
                this.button_RestoreDefaults.Visible = true;
                this.button_OK.Visible = true;
                this.button_Cancel.Visible = true;

                try
                {
                    // Errors here, such as the customized-settings exception from
                    // SettingsDisplay.Initialize, only produce a warning; the editor and buttons
                    // stay visible with whatever values were set.
                    settingsDisplay.Initialize(settings);
                }
                catch(Exception ex)
                {
                    msgBoxProvider.Show(ex.Message, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                this.label_SettingsStoreFailure.Visible = true;
                this.settingsDisplay.Visible = false;
                this.button_RestoreDefaults.Visible = false;
                this.button_OK.Visible = false;
                this.button_Cancel.Visible = false;

                msgBoxProvider.Show(Resources.String_SettingsStoreUnavailable, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void comboBox_PrinterName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Initialize((string)this.comboBox_PrinterName.SelectedItem);
        }

        private void button_RestoreDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                settingsDisplay.RestoreDefaults();
            }
            catch
            {
                msgBoxProvider.Show(Resources.String_DefaultSettingsSaveFailure, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // The form closes only when saving succeeded; on failure it stays open so the user
                // can retry or cancel.
                settingsDisplay.SaveSettings();
                this.Close();
            }
            catch
            {
                msgBoxProvider.Show(Resources.String_SettingsSaveFailure, Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
