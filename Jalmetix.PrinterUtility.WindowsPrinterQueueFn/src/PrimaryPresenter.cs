/*
 * Connects the printer list, driver install and main views to PrinterControl operations on Windows
 * printers, using the printer model, interface type and port held in applicationSettings.
 * WhenUpdateWindowsPrinterQueueRequested is the central refresh: it picks the install panel or the
 * printer list, rebuilds the list and resets the button states. Most handlers run one
 * PrinterControl call and, if it throws, show an error box and then call the refresh so the list
 * matches the system again. Renaming depends on WhenBeforeEditInformationEventRequested having
 * saved the old name and row first. Through IProgressDriver the presenter hands the progress
 * display a handler that installs the driver and raises the completion event.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Jalmetix.Helpers.ProgressDisplay;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.Helpers.InputBox;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    using System.Drawing;
    using System.Drawing.Printing;
    /// <summary>
    /// Presenter with no public members beyond its constructor; all behaviour is reached through
    /// the view events it subscribes to and the IProgressDriver members.
    /// </summary>
    internal class PrimaryPresenter : IProgressDriver
    {
        /// <summary>
        /// Source of PrinterModel, InterfaceType, PortName and PortSettings for every operation;
        /// PortName is rewritten after some USB renames.
        /// </summary>
        private IPrinterConnection applicationSettings;
        private IPrimaryView view;
        
        /// <summary>
        /// Set by WhenBeforeEditInformationEventRequested and read by the rename handler, both as
        /// the name to rename and to put the old label back at indexBeforeEdit when a rename is
        /// cancelled or rejected.
        /// </summary>
        private string printerNameBeforeEdit;
        private Int32 indexBeforeEdit;

        private IMsgBoxProvider msBoxProvider;
        private IInputBoxProvider inBoxProvider;

        private IInstallDriverView installDriverView;
        private IPrinterListView printerListView;

        /// <summary>
        /// Filled through the explicit IProgressDriver event accessors and invoked by
        /// InstallPrinterDriver once the installer process has exited.
        /// </summary>
        private ProgressCompleateEventHandler progressCompleateEvent;
        private ProgressEnterValueEventHandler progressEnterValueEvent;

        public PrimaryPresenter(
            IPrimaryView _view,
            IPrinterListView _printerListView,
            IInstallDriverView _installDriverView,
            IPrinterConnection _applicationSettings)
        {
            view = _view;
            printerListView = _printerListView;
            installDriverView = _installDriverView;
            applicationSettings = _applicationSettings;

            msBoxProvider = Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
            inBoxProvider = Helpers.InputBox.Factory.I.New_InputBoxProvider();

            // All list view handlers are attached before Initialize is called on the view.
            printerListView.addPrinterToWindowsPrinterQueueEvent += new AddPrinterToWindowsPrinterQueueEventHandler(WhenAddPrinterToWindowsPrinterQueueRequested);
            printerListView.deletePrinterFromWindowsPrinterQueueEvent += new DeletePrinterFromWindowsPrinterQueueEventHandler(WhenDeletePrinterFromWindowsPrinterQueueRequested);
            printerListView.updateWindowsPrinterQueueEvent += new UpdateWindowsPrinterQueueEventHandler(WhenUpdateWindowsPrinterQueueRequested);
            printerListView.renamePrinterOnWindowsPrinterQueueEvent += new RenamePrinterOnWindowsPrinterQueueEventHandler(RenamePrinterOnWindowsPrinterQueueRequested);
            printerListView.propertiesForPrinterQueueEvent += new PropertiesForPrinterQueueEventHandler(WhenPropertiesForPrinterQueueRequested);
            printerListView.openQueueForPrinterEvent += new OpenQueueForPrinterEventHandler(WhenOpenPrinterQueueRequested);
            printerListView.testPrintForPrinterEvent += new TestPrintForPrinterEventHandler(WhenTestPrintForPrinterEventRequested);
            printerListView.setDefaultPrinterEvent += new SetDefaultPrinterEventHandler(WhenSetDefaultPrinterEventRequested);
            printerListView.openPaperSizesEvent += new OpenPaperSizeEventHandler(WhenOpenPaperSizeRequested);
            printerListView.sharePrinterEvent += new SharePrinterEventHandler(WhenSharePrinterEventRequested);
            printerListView.selectedPrinterEvent += new SelectedPrinterEventHandler(WhenSelectedPrinterEventRequested);
            printerListView.beforeEditInformationEvent += new BeforeEditInformationEventHandler(WhenBeforeEditInformationEventRequested);

            printerListView.Initialize(_applicationSettings.PrinterModel, _applicationSettings.InterfaceType);

            installDriverView.configureComSettingsEvent += new ConfigureComSettingsEventHandler(WhenConfigureComSettingsRequested);
            installDriverView.installDriverEvent += new InstallDriverEventHandler(WhenInstallPrinterRequested);

            // Entering the screen for the first time runs the same refresh as the update button,
            // so the driver and COM checks decide the first panel shown.
            view.firstTimeEnteringEvent +=new FirstTimeEnteringFnEventHandler(WhenUpdateWindowsPrinterQueueRequested);

            // Add is disabled for USB interfaces and enabled for every other interface type.
            EnableAddButton();
        }

        /// <summary>
        /// WhenInstallPrinterRequested
        /// </summary>
        private void WhenInstallPrinterRequested()
        {
            // The presenter passes itself as the progress driver, so the display gets
            // InstallPrinterDriver through IProgressDriver.Function; marquee style is used because
            // the install reports no percentage.
            IProgressDisplay progress = Helpers.ProgressDisplay.Factory.I.New_ProgressDisplay(this, view.View);
            progress.Style = ProgressBarStyle.Marquee;
            progress.MarqueeAnimationSpeed = 50;
            progress.Title = Resources1.INSTALLING_DRIVER;
            progress.Size = new Size(200, 60);
            progress.Show();
            // Runs once Show returns, re-running the driver check that decides whether the install
            // panel or the printer list is shown.
            WhenUpdateWindowsPrinterQueueRequested();
        }

        private void EnableAddButton()
        {
            if (applicationSettings.InterfaceType == InterfaceType.USB)
            {
                printerListView.AddButtonEnabled = false;
            }
            else
            {
                printerListView.AddButtonEnabled = true;
            }
        }

        /// <summary>
        /// Update PrinterQueue
        /// </summary>
        private void WhenUpdateWindowsPrinterQueueRequested()
        {
            // Starts true and is cleared when the driver is missing or the COM settings differ;
            // the printer list is still rebuilt below either way, only the visible panel changes.
            Boolean printerListViewRequired = true;

            try
            {
                // If the driver check throws, the COM check is skipped and the flag stays true, so
                // after the error box the printer list is shown anyway.
                try
                {
                    // Driver
                    if (PrinterControl.I.IsDriverInstalled(applicationSettings.PrinterModel) == false)
                    {
                        view.SetDisplay(installDriverView.View);
                        installDriverView.ShowDriverInstalledDisplay(false);
                        printerListViewRequired = false;

                    }
                    else
                    {
                        installDriverView.ShowDriverInstalledDisplay(true);
                    }

                    // ComportSettings
                    if (applicationSettings.InterfaceType == InterfaceType.Serial)
                    {
                        // A failure reading COM settings only shows an error; the flag is left as
                        // it was.
                        try
                        {
                            // Compares the normalized configured settings with the port's current
                            // default COM config using exact, case-sensitive string equality, e.g.
                            // "9600,n,8,1,c" is compared as "9600,n,8,1,h".
                            if (ReplacePortSettngs(applicationSettings.PortSettings) != PrinterControl.I.GetDefaultComConfig(applicationSettings.PortName))
                            {
                                view.SetDisplay(installDriverView.View);
                                installDriverView.ShowComPortSettingsMismatchDisplay(true);
                                printerListViewRequired = false;

                            }
                            else
                            {
                                installDriverView.ShowComPortSettingsMismatchDisplay(false);
                            }
                        }
                        catch (Exception)
                        {
                            msBoxProvider.Show(Resources1.CANT_GET_COM_SETTINGS, Resources1.ERROR_TITLE,  MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception)
                {
                    msBoxProvider.Show(Resources1.CANT_GET_DRIVERINFO, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                
                // Shown only when both checks passed or failed with an exception; the install
                // panel is then hidden.
                if (printerListViewRequired)
                {
                    view.SetDisplay(printerListView.View);
                    installDriverView.InvisibleDisplay();
                }                  

                // 指定したドライバ名のプリンタを取得する。
                String[] names = PrinterControl.I.GetPrinterNames(applicationSettings.PortName, applicationSettings.PrinterModel);

                // Clearing the list drops any selection, so every per-printer button is disabled
                // until a selection event re-enables them.
                printerListView.ClearAllPrinters();

                printerListView.DeleteButtonEnabled = false;
                printerListView.PropertiesButtonEnabled = false;
                printerListView.QueueButtonEnabled = false;
                printerListView.TestPrintButtonEnabled = false;
                printerListView.PaperSizeButtonEnabled = false;
                printerListView.SetDefaultButtonEnabled = false;

                // Each printer is added with its shared and default flags; an exception here lands
                // in the outer catch, leaving the list filled only up to the failing printer.
                foreach (String name in names)
                {
                    printerListView.AddPrinter(name, PrinterControl.I.IsPrinterShared(name), PrinterControl.I.IsDefaultPrinter(name));
                }
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_UPDATE_PRINTERQUEUE + "\n", Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Add Printer
        /// </summary>
        private void WhenAddPrinterToWindowsPrinterQueueRequested()
        {
            // Init input
            String printerNameInput = PrinterModelEnumMapper.MapValue(applicationSettings.PrinterModel);
            // The suggested name is "<model> - <port>", e.g. "X - COM1"; all three branches below
            // append PortName the same way.
            printerNameInput += " - ";

            if (applicationSettings.InterfaceType == InterfaceType.TCP)
            {
                printerNameInput += applicationSettings.PortName;
            }
            else if (applicationSettings.InterfaceType == InterfaceType.WSD)
            {
                printerNameInput += applicationSettings.PortName;
            }
            else
            {
                printerNameInput += applicationSettings.PortName;
            }

            // The out argument overwrites the suggested name with what the user typed; only OK
            // continues, any other result does nothing.
            if (inBoxProvider.ShowInputBox(
                    Resources1.ADD_PRINTERNAME_DIALOG,
                    Resources1.ADD_PRINTERNAME_DIALOG_TITLE,
                    printerNameInput,
                    false,
                    MessageBoxButtons.OKCancel,
                    out printerNameInput,
                    220u) == DialogResult.OK)
            {
                // Name Check OK
                if (
                    printerNameInput.Contains(",") ||
                    printerNameInput.Contains(@"\") ||
                    printerNameInput.Contains("!")
                )
                {
                    // Names with a comma, backslash or exclamation mark are refused and the method
                    // returns without asking again.
                    msBoxProvider.Show(Resources1.PROHIBITTED_CHARACTER_FOR_PRINTERNAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // TrimStart leaves an empty string for empty or all-whitespace input, so both are
                // refused.
                if (printerNameInput.TrimStart().Equals(""))
                {
                    msBoxProvider.Show(Resources1.CANT_ADD_PRINTER_SPACE_NAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Cannot set 2 printernames
                PrinterSettings.StringCollection stringCollection = PrinterSettings.InstalledPrinters;

                // Comparison ignores case, so "lab" clashes with an installed "LAB".
                foreach (String name in stringCollection)
                {
                    if (String.Compare(printerNameInput, name, true) == 0)
                    {
                        msBoxProvider.Show(Resources1.PRINTER_NAME_CONFLICT, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Re-opens the dialog by recursion with a freshly built suggestion, so the
                        // typed name is not kept; this repeats until the user cancels or enters a
                        // free name.
                        WhenAddPrinterToWindowsPrinterQueueRequested();
                        return;
                    }
                }

                try
                {
                    // The new printer is added to the list and selected only after the system add
                    // succeeds; on failure a full refresh resyncs the list.
                    PrinterControl.I.AddPrinter(printerNameInput, applicationSettings.PortName, applicationSettings.PrinterModel);

                    printerListView.AddPrinter(printerNameInput, PrinterControl.I.IsPrinterShared(printerNameInput), PrinterControl.I.IsDefaultPrinter(printerNameInput));
                    printerListView.SelectedPrinter = printerNameInput;
                }
                catch (Exception)
                {
                    msBoxProvider.Show(Resources1.CANT_ADD_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WhenUpdateWindowsPrinterQueueRequested();
                }
            }
        }

        /// <summary>
        /// DeletePrinter
        /// </summary>
        /// <param name="printerName"></param>
        private void WhenDeletePrinterFromWindowsPrinterQueueRequested(String printerName)
        {
            // Failures of the delete calls themselves end here with CANT_DELETE_PRINTER and a
            // refresh.
            try
            {
                // Confirm: Delete
                if (msBoxProvider.Show(Resources1.DELETE_PRINTER_CONFIRMATION,
                                Resources1.CONFIRMATION,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // A printer in use is not deleted; an exception from this check is
                        // reported as a changed printer name and the list is refreshed.
                        if (PrinterControl.I.IsInUsed(printerName))
                        {
                            msBoxProvider.Show(Resources1.CANT_DELETE_PRINTER_IS_IN_USED, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        msBoxProvider.Show(Resources1.PRINTER_NAME_CHANGED, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        WhenUpdateWindowsPrinterQueueRequested();
                        return;
                    }


                    // Exact string comparison with the current default; deleting the default
                    // printer triggers choosing a new one.
                    if (printerName == PrinterControl.I.GetDefaultPrinter())
                    {
                        PrinterControl.I.DeletePrinter(printerName);
                        printerListView.DeletePrinter(printerName);

                        // Both lists and the installed-printer collection are read after the
                        // deletion; the new default is the first of this port and model, else the
                        // first of this model on any port, else the first installed printer.
                        String[] names = PrinterControl.I.GetPrinterNames(applicationSettings.PortName, applicationSettings.PrinterModel);
                        String[] names2 = PrinterControl.I.GetPrinterNames("", applicationSettings.PrinterModel);

                        PrinterSettings.StringCollection stringCollection = PrinterSettings.InstalledPrinters;

                        try
                        {
                            // When all three are empty no default is set and no message is shown.
                            if (names.Length > 0)
                            {
                                // 一番上に表示されるプリンタを Default とする
                                String name = names[0];
                                PrinterControl.I.SetDefaultPrinter(name);
                                printerListView.SetDefaultPrinter(name);
                                msBoxProvider.Show(Resources1.NEW_DEFAULT_PRINTER + name, Resources1.CONFIRMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (names2.Length > 0)
                            {
                                // 一番上に表示されるプリンタを Default とする
                                String name = names2[0];
                                PrinterControl.I.SetDefaultPrinter(name);
                                printerListView.SetDefaultPrinter(name);
                                msBoxProvider.Show(Resources1.NEW_DEFAULT_PRINTER + name, Resources1.CONFIRMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (stringCollection.Count > 0)
                            {
                                // 一番上に表示されるプリンタを Default とする
                                String name = stringCollection[0];
                                PrinterControl.I.SetDefaultPrinter(name);
                                printerListView.SetDefaultPrinter(name);
                                msBoxProvider.Show(Resources1.NEW_DEFAULT_PRINTER + name, Resources1.CONFIRMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch (Exception)
                        {
                            // The printer is already deleted at this point; only setting the new
                            // default failed, and the refresh resyncs the list.
                            msBoxProvider.Show(Resources1.CANT_SET_NEW_DEFAULT_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            WhenUpdateWindowsPrinterQueueRequested();
                        }

                    }
                    else
                    {
                        PrinterControl.I.DeletePrinter(printerName);
                        printerListView.DeletePrinter(printerName);
                    }
                }
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_DELETE_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        /// <summary>
        /// Rename
        /// </summary>
        /// <param name="newName"></param>
        private void RenamePrinterOnWindowsPrinterQueueRequested(string newName)
        {
            // An empty name is how the view reports cancel; the old label is put back at its saved
            // row.
            if (newName == "")
            {
                // キャンセルボタン
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }
            // Port names longer than six characters that begin with "USBPRN", e.g. "USBPRN:Lab",
            // block renaming and the label is restored without a message.
            if (applicationSettings.PortName.Length > 6 && applicationSettings.PortName.Substring(0, 6) == "USBPRN")
            {
                // USB Printername cannot rename
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }
            // Same forbidden characters as when adding a printer.
            if (
                newName.Contains(",")||
                newName.Contains(@"\") ||
                newName.Contains("!" )
            )
            {
                msBoxProvider.Show(Resources1.PROHIBITTED_CHARACTER_FOR_PRINTERNAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }
            // Empty after TrimStart means the name was only whitespace.
            if (newName.TrimStart().Equals(""))
            {
                msBoxProvider.Show(Resources1.CANT_RENAME_PRINTER_SPACE_NAME, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
                return;
            }

            try
            {
                // Renames the printer recorded before editing, so the before-edit event must have
                // fired for this row.
                PrinterControl.I.RenamePrinter(printerNameBeforeEdit, newName);
                // The && stops the Substring check unless the interface is USB.
                if (
                    applicationSettings.InterfaceType == InterfaceType.USB &&
                    applicationSettings.PortName.Substring(0, 6) == "USBPRN"
                )
                {
                    // Keeps the stored port name in the "USBPRN:<name>" form, e.g. a rename to
                    // "Lab" stores "USBPRN:Lab".
                    applicationSettings.PortName = "USBPRN:" + newName;
                }
            }
            catch (Exception)
            {
                // Any failure puts the old label back at its saved row.
                msBoxProvider.Show(Resources1.CANT_RENAME_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                printerListView.RenamePrinterAtIndex(printerNameBeforeEdit, indexBeforeEdit);
            }
        }

        /// <summary>
        /// Open Properties
        /// </summary>
        /// <param name="printerName"></param>
        private void WhenPropertiesForPrinterQueueRequested(string printerName)
        {
            try
            {
                // On failure the list is refreshed as well, in case the printer no longer exists.
                PrinterControl.I.OpenProperties(printerName);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_OPEN_PROPERTIES, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        /// <summary>
        /// Open Queue
        /// </summary>
        /// <param name="printerName"></param>
        private void WhenOpenPrinterQueueRequested(string printerName)
        {
            try
            {
                // On failure the list is refreshed as well, in case the printer no longer exists.
                PrinterControl.I.OpenQueue(printerName);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_OPEN_PRINTERQUEUE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        private void WhenOpenPaperSizeRequested(string printerName)
        {
            // Creates the paper size presenter for this printer with the main view as owner, then
            // refreshes the list.
            Factory.I.New_PaperSizePresenter(printerName, view.View);
            WhenUpdateWindowsPrinterQueueRequested();
        }

        /// <summary>
        /// Test Print
        /// </summary>
        /// <param name="printerName"></param>
        private void WhenTestPrintForPrinterEventRequested(string printerName)
        {
            try
            {
                // On failure the list is refreshed as well, in case the printer no longer exists.
                PrinterControl.I.PerformTestPrint(printerName);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_PERFORM_TESTPRINT, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        /// <summary>
        /// Set DefaultPrinter
        /// </summary>
        /// <param name="printerName"></param>
        private void WhenSetDefaultPrinterEventRequested(string printerName)
        {
            try
            {
                // The list view is updated only after the system default changes successfully.
                PrinterControl.I.SetDefaultPrinter(printerName);
                printerListView.SetDefaultPrinter(printerName);

                // The selected printer is now the default, matching the rule in
                // WhenSelectedPrinterEventRequested.
                printerListView.SetDefaultButtonEnabled = false;
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_SET_DEFAULT_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        /// <summary>
        /// Share Printer
        /// </summary>
        /// <param name="name"></param>
        private void WhenSharePrinterEventRequested(String name, bool share)
        {
            try
            {
                // The printer name is also passed as the share name.
                PrinterControl.I.SharePrinter(name, name, share);
            }
            catch (Exception)
            {
                msBoxProvider.Show(Resources1.CANT_SHARE_PRINTER, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                WhenUpdateWindowsPrinterQueueRequested();
            }
        }

        /// <summary>
        /// Printer Selected
        /// </summary>
        /// <param name="name"></param>
        private void WhenSelectedPrinterEventRequested(String name)
        {
            // Static over view

            if (PrinterControl.I.IsDefaultPrinter(name))
            {
                // Set default is enabled only for a non-default printer; the empty-name branch
                // below overrides this and disables it too.
                printerListView.SetDefaultButtonEnabled = false;
            }
            else
            {
                printerListView.SetDefaultButtonEnabled = true;
            }
            // Dynamic over view

            if (name == "")
            {
                // An empty name means nothing is selected, so all six per-printer buttons are
                // disabled; a selected non-default printer enables all six, the default printer
                // five.
                printerListView.DeleteButtonEnabled = false;
                printerListView.PropertiesButtonEnabled = false;
                printerListView.QueueButtonEnabled = false;
                printerListView.TestPrintButtonEnabled = false;
                printerListView.PaperSizeButtonEnabled = false;
                printerListView.SetDefaultButtonEnabled = false;
            }
            else
            {
                printerListView.DeleteButtonEnabled = true;
                printerListView.PropertiesButtonEnabled = true;
                printerListView.QueueButtonEnabled = true;
                printerListView.TestPrintButtonEnabled = true;
                printerListView.PaperSizeButtonEnabled = true;
            }
        }

        /// <summary>
        /// Must run before a rename ends, since the rename handler reads both fields.
        /// </summary>
        private void WhenBeforeEditInformationEventRequested(string printerName, int index)
        {
            this.printerNameBeforeEdit = printerName;
            this.indexBeforeEdit = index;
        }

        private void WhenConfigureComSettingsRequested()
        {
            try
            {
                // Writes the normalized settings as the port's default COM config, then refreshes
                // so the mismatch check sees the new values.
                PrinterControl.I.SetDefaultComConfig(applicationSettings.PortName, ReplacePortSettngs(applicationSettings.PortSettings));
                WhenUpdateWindowsPrinterQueueRequested();
            }
            catch (Exception)
            {
                // MsBox will be shown in UACHelper project
            }
        }

        private void InstallPrinterDriver()
        {
            // Waits for the installer process to finish on the calling thread before raising the
            // completion event.
            Helpers.Process.IProcess process = PrinterControl.I.InstallDriver(applicationSettings.PrinterModel);
            process.WaitForExit();
            progressCompleateEvent.Invoke();
        }
        
        /// <summary>
        /// Normalizes COM settings for comparison and writing: every ",np" is removed first, then
        /// every ",c" becomes ",h", e.g. "9600,n,8,1,np,c" gives "9600,n,8,1,h".
        /// </summary>
        private static String ReplacePortSettngs(string comportsettings)
        {
            if (comportsettings.Contains(",np"))
            {
                comportsettings = comportsettings.Replace(",np", String.Empty);
            }

            if (comportsettings.Contains(",c"))
            {
                comportsettings = comportsettings.Replace(",c", ",h");
            }

            return comportsettings;
        }

        #region IProgressDriver メンバ

        /// <summary>
        /// Each read returns a new delegate bound to InstallPrinterDriver.
        /// </summary>
        ProgressHandler IProgressDriver.Function
        {
            get { return new ProgressHandler(InstallPrinterDriver); }
        }

        /// <summary>
        /// Explicit accessors store subscribers in the private field so InstallPrinterDriver can
        /// invoke them.
        /// </summary>
        event ProgressCompleateEventHandler IProgressDriver.ProgressCompleateEvent
        {
            add { progressCompleateEvent += value; }
            remove { progressCompleateEvent -= value; }
        }

        /// <summary>
        /// Subscribers are kept in progressEnterValueEvent.
        /// </summary>
        event ProgressEnterValueEventHandler IProgressDriver.ProgressEnterValueEvent
        {
            add { progressEnterValueEvent += value; }
            remove { progressEnterValueEvent -= value; }
        }

        #endregion
    }
}
