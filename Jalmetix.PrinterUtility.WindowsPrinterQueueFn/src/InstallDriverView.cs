using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Panel shown instead of the printer list: one part offers to install the missing driver,
    /// the other to set the COM port defaults to the connection's settings.
    /// </summary>
    internal class InstallDriverView : UserControl, IInstallDriverView
    {
        private Panel comPanel;
        private Panel driverPanel;

        public event ConfigureComSettingsEventHandler configureComSettingsEvent;
        public event InstallDriverEventHandler installDriverEvent;

        public InstallDriverView()
        {
            // Docked parts stack from the last added, so the driver part is above the COM part.
            comPanel = AddPart(Resources1.COM_SETTINGS_MISMATCH, "button_ConfigureComSettings", Resources1.CONFIGURE_COM_SETTINGS,
                delegate { configureComSettingsEvent(); });
            driverPanel = AddPart(Resources1.DRIVER_NOT_INSTALLED, "button_InstallDriver", Resources1.INSTALL_DRIVER,
                delegate { installDriverEvent(); });
        }

        private Panel AddPart(string text, string buttonName, string buttonText, EventHandler click)
        {
            Panel part = new Panel();
            part.Dock = DockStyle.Top;
            part.Height = 84;
            // Hidden until the presenter's checks show it.
            part.Visible = false;
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, 12, 460, 32);
            Button button = new Button();
            button.Name = buttonName;
            button.Text = buttonText;
            button.SetBounds(12, 48, 160, 25);
            button.Click += click;
            part.Controls.Add(label);
            part.Controls.Add(button);
            Controls.Add(part);
            return part;
        }

        Control IInstallDriverView.View
        {
            get { return this; }
        }

        void IInstallDriverView.ShowDriverInstalledDisplay(bool installed)
        {
            driverPanel.Visible = !installed;
        }

        void IInstallDriverView.ShowComPortSettingsMismatchDisplay(bool mismatched)
        {
            comPanel.Visible = mismatched;
        }

        void IInstallDriverView.InvisibleDisplay()
        {
            driverPanel.Visible = false;
            comPanel.Visible = false;
        }
    }
}
