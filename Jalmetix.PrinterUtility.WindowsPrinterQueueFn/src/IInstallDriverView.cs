/*
 * Driver installation panel. It raises events to configure COM settings or to install a driver,
 * exposes its control for embedding, and shows installed, mismatched or hidden states.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public interface IInstallDriverView
    {
        event ConfigureComSettingsEventHandler configureComSettingsEvent;
        event InstallDriverEventHandler installDriverEvent;

        Control View
        {
            get;
        }

        void ShowDriverInstalledDisplay(bool installed);
        void ShowComPortSettingsMismatchDisplay(bool mismatched);
        void InvisibleDisplay();
    }
}
