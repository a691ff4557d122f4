/*
 * Shows a dialog where the user picks a printer model and an emulation from caller-supplied lists
 * and types a port name and port settings. The values are reached only through the explicitly
 * implemented interface properties, and the OK button just closes the form.
 */
using System.Windows.Forms;

namespace Jalmetix.Helpers.PrinterModelEmulationBox
{
    public partial class PrinterModelEmulationBoxView : Form, IPrinterModelEmulationBoxView
    {
        #region Constructors
        public PrinterModelEmulationBoxView(string[] printerModels, string[] printerEmulations)
        {
            // The combo boxes are created here, so this call must come before the AddRange calls
            // below.
            this.InitializeComponent();

            // The array order becomes the list order; a null array makes AddRange throw.
            this.comboBox_PrinterModels.Items.AddRange(printerModels);
            this.comboBox_PrintEmulations.Items.AddRange(printerEmulations);
        }
        #endregion

        #region IMPLEMENTION of IPrinterModelEmulationBoxView
        Form IPrinterModelEmulationBoxView.Form
        {
            get
            {
                return this;
            }
        }

        string IPrinterModelEmulationBoxView.PrinterModel
        {
            get
            {
                // Expects an entry to be selected, since SelectedItem is null when none is.
                return this.comboBox_PrinterModels.SelectedItem.ToString();
            }
            set
            {
                // Matched against the strings added in the constructor.
                this.comboBox_PrinterModels.SelectedItem = value;
            }
        }

        string IPrinterModelEmulationBoxView.PrinterEmulation
        {
            get
            {
                return this.comboBox_PrintEmulations.SelectedItem.ToString();
            }
            set
            {
                this.comboBox_PrintEmulations.SelectedItem = value;
            }
        }

        string IPrinterModelEmulationBoxView.Port
        {
            get
            {
                return this.textBox_PortName.Text;
            }
            set
            {
                this.textBox_PortName.Text = value;
            }
        }

        string IPrinterModelEmulationBoxView.PortSettings
        {
            get
            {
                return this.textBox_PortSettings.Text;
            }
            set
            {
                this.textBox_PortSettings.Text = value;
            }
        }
        #endregion

        #region UI Event Controller
        /// <summary>
        /// OK Button Event Default Handler.
        /// </summary>
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            // Closes without checking the selections or port text.
            this.Close();
        }
        #endregion
    }
}
