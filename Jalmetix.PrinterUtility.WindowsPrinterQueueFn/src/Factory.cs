/*
 * Creates the plug-in's views and presenters through a single instance reached by the static field
 * I. Each view method returns a new control, while the presenter methods construct a presenter
 * from the given views and settings and keep no reference to it. The OS version is also read
 * through this interface.
 */
using System;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Creates the plug-in's views and presenters.
    /// </summary>
    internal class Factory : IFactory
    {
        /// <summary>
        /// The constructor is private, so the field below holds the only instance this class makes.
        /// </summary>
        private Factory()
        {
        }

        /// <summary>
        /// The field is not readonly, so code can assign another IFactory to it.
        /// </summary>
        public static IFactory I = new Factory();

        IPrimaryView IFactory.New_PrimaryView()
        {
            return new PrimaryView();
        }

        void IFactory.New_PrimaryPresenter(IPrimaryView view, IPrinterListView printerListView, IInstallDriverView installDriverView, IPrinterConnection applicationSettings)
        {
            // The presenter is created but neither returned nor stored here.
            new PrimaryPresenter(view, printerListView, installDriverView, applicationSettings);
        }

        IPaperSizesView IFactory.New_PaperSizeView()
        {
            return new PaperSizeView();
        }

        IInstallDriverView IFactory.New_InstallDriverView()
        {
            return new InstallDriverView();
        }

        IPrinterListView IFactory.New_PrinterListView()
        {
            return new PrinterListView();
        }

        void IFactory.New_PaperSizePresenter(string printerName, IWin32Window parent)
        {
            new PaperSizePresenter(printerName, parent);
        }

        OperatingSystem IFactory.OSVersionProvider()
        {
            // Callers get the OS version from IFactory instead of from Environment directly.
            return Environment.OSVersion;
        }
    }
}
