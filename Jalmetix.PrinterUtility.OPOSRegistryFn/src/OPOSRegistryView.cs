/*
 * Implements the view side of a presenter-driven screen for POS printers and cash drawers. The
 * presenter hands over one delegate per user request through SubscribeRequests, then drives the
 * controls through mostly write-only properties and the two List methods. User actions flow the
 * other way: each checkbox, button and link handler reads the current control state and invokes
 * the matching stored delegate. Device actions pass the selected list entry as a string and are
 * skipped when nothing is selected. Message and input dialogs go through the MsgBox and InputBox
 * helper providers rather than being built here.
 */
using Jalmetix.Helpers.MsgBox;
using Jalmetix.Helpers.InputBox;

using System;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
    internal partial class OPOSRegistryView : System.Windows.Forms.UserControl, IOPOSRegistryView
    {
        // Message box provider
        private IMsgBoxProvider msgBoxProvider;

        // Request handlers in presenter
        private InstallPOSPrinterCORequestHandler installPOSPrinterCORequestHandlers;
        /// <summary>
        /// Each of these fields holds a multicast delegate that starts as null; every event handler
        /// below tests for null before invoking, so a click or check change that happens before
        /// SubscribeRequests has run is simply ignored.
        /// </summary>
        private UninstallPOSPrinterCORequestHandler uninstallPOSPrinterCORequestHandlers;
        private InstallPOSPrinterSORequestHandler installPOSPrinterSORequestHandlers;
        private UninstallPOSPrinterSORequestHandler uninstallPOSPrinterSORequestHandlers;
        private AddNewPOSPrinterRequestHandler addNewPOSPrinterRequestHandlers;
        private TestPOSPrinterRequestHandler testPOSPrinterRequestHandlers;
        private ConfigurePOSPrinterRequestHandler configurePOSPrinterRequestHandlers;
        private DeletePOSPrinterRequestHandler deletePOSPrinterRequestHandlers;
        private SeeAllPOSPrintersRequestHandler seeAllPOSPrintersRequestHandlers;
        private InstallCashDrawerCORequestHandler installCashDrawerCORequestHandlers;
        private UninstallCashDrawerCORequestHandler uninstallCashDrawerCORequestHandlers;
        private InstallCashDrawerSORequestHandler installCashDrawerSORequestHandlers;
        private UninstallCashDrawerSORequestHandler uninstallCashDrawerSORequestHandlers;
        private AddNewCashDrawerRequestHandler addNewCashDrawerRequestHandlers;
        private TestCashDrawerRequestHandler testCashDrawerRequestHandlers;
        private ConfigureCashDrawerRequestHandler configureCashDrawerRequestHandlers;
        private DeleteCashDrawerRequestHandler deleteCashDrawerRequestHandlers;
        private SeeAllCashDrawersRequestHandler seeAllCashDrawersRequestHandlers;

        /// <summary>
        /// InitializeComponent must run first because it creates every control that the interface
        /// members and event handlers touch; the message box provider is then created once here and
        /// reused by every ShowMessageBox call.
        /// </summary>
        public OPOSRegistryView()
        {
            InitializeComponent();

            // Create message box provider
            msgBoxProvider = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
        }

        /// <summary>
        /// Combines each argument into its field with +=, so calling this again adds the new
        /// handlers alongside the old ones instead of replacing them, and each field then invokes
        /// all of them in subscription order. A null argument leaves that field unchanged. Being an
        /// explicit interface implementation, it can only be called through IOPOSRegistryView.
        /// </summary>
        void IOPOSRegistryView.SubscribeRequests(
                                        InstallPOSPrinterCORequestHandler installPOSPrinterCORequestHandler,
                                        UninstallPOSPrinterCORequestHandler uninstallPOSPrinterCORequestHandler,
                                        InstallPOSPrinterSORequestHandler installPOSPrinterSORequestHandler,
                                        UninstallPOSPrinterSORequestHandler uninstallPOSPrinterSORequestHandler,
                                        AddNewPOSPrinterRequestHandler addNewPOSPrinterRequestHandler,
                                        TestPOSPrinterRequestHandler testPOSPrinterRequestHandler,
                                        ConfigurePOSPrinterRequestHandler configurePOSPrinterRequestHandler,
                                        DeletePOSPrinterRequestHandler deletePOSPrinterRequestHandler,
                                        SeeAllPOSPrintersRequestHandler seeAllPOSPrintersRequestHandler,
                                        InstallCashDrawerCORequestHandler installCashDrawerCORequestHandler,
                                        UninstallCashDrawerCORequestHandler uninstallCashDrawerCORequestHandler,
                                        InstallCashDrawerSORequestHandler installCashDrawerSORequestHandler,
                                        UninstallCashDrawerSORequestHandler uninstallCashDrawerSORequestHandler,
                                        AddNewCashDrawerRequestHandler addNewCashDrawerRequestHandler,
                                        TestCashDrawerRequestHandler testCashDrawerRequestHandler,
                                        ConfigureCashDrawerRequestHandler configureCashDrawerRequestHandler,
                                        DeleteCashDrawerRequestHandler deleteCashDrawerRequestHandler,
                                        SeeAllCashDrawersRequestHandler seeAllCashDrawersRequestHandler)
        {
            // Subscribe requests
            installPOSPrinterCORequestHandlers += installPOSPrinterCORequestHandler;
            uninstallPOSPrinterCORequestHandlers += uninstallPOSPrinterCORequestHandler;
            installPOSPrinterSORequestHandlers += installPOSPrinterSORequestHandler;
            uninstallPOSPrinterSORequestHandlers += uninstallPOSPrinterSORequestHandler;
            addNewPOSPrinterRequestHandlers += addNewPOSPrinterRequestHandler;
            testPOSPrinterRequestHandlers += testPOSPrinterRequestHandler;
            configurePOSPrinterRequestHandlers += configurePOSPrinterRequestHandler;
            deletePOSPrinterRequestHandlers += deletePOSPrinterRequestHandler;
            seeAllPOSPrintersRequestHandlers += seeAllPOSPrintersRequestHandler;
            installCashDrawerCORequestHandlers += installCashDrawerCORequestHandler;
            uninstallCashDrawerCORequestHandlers += uninstallCashDrawerCORequestHandler;
            installCashDrawerSORequestHandlers += installCashDrawerSORequestHandler;
            uninstallCashDrawerSORequestHandlers += uninstallCashDrawerSORequestHandler;
            addNewCashDrawerRequestHandlers += addNewCashDrawerRequestHandler;
            testCashDrawerRequestHandlers += testCashDrawerRequestHandler;
            configureCashDrawerRequestHandlers += configureCashDrawerRequestHandler;
            deleteCashDrawerRequestHandlers += deleteCashDrawerRequestHandler;
            seeAllCashDrawersRequestHandlers += seeAllCashDrawersRequestHandler;
        }

        DialogResult IOPOSRegistryView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Forwards straight to the provider created in the constructor and returns whatever
            // button result it reports.
            return msgBoxProvider.Show(text, caption, buttons, icon);
        }

        DialogResult IOPOSRegistryView.ShowInputBox(string text, string caption, string defaultValue, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response)
        {
            // Unlike the message box provider, an input box provider is requested from the factory
            // on every call instead of being kept in a field.
            IInputBoxProvider inputBoxProvider = Jalmetix.Helpers.InputBox.Factory.I.New_InputBoxProvider();

            // Show input box and return response
            return inputBoxProvider.ShowInputBox(text, caption, defaultValue, acceptsBlankResponse, buttons, out response);
        }

        /// <summary>
        /// Returns this control itself, typed as Control, for the caller to place in a parent
        /// container.
        /// </summary>
        Control IOPOSRegistryView.View { get { return this; } }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value actually changes, so assigning a
        /// new value here after handlers are subscribed also invokes the install or uninstall
        /// request; assigning the current value raises nothing.
        /// </summary>
        bool IOPOSRegistryView.InstalledPOSPrinterCO { set { checkBox_POSPrinterCO.Checked = value; } }
        bool IOPOSRegistryView.InstalledPOSPrinterSO { set { checkBox_POSPrinterSO.Checked = value; } }

        /// <summary>
        /// Shows or hides the whole printer group box, which takes its list, buttons, checkboxes
        /// and labels with it.
        /// </summary>
        bool IOPOSRegistryView.POSPrinterDisplayVisible
        {
            get { return groupBox_POSPrinters.Visible; }
            set { groupBox_POSPrinters.Visible = value; }
        }

        /// <summary>
        /// Enables or disables only the checkbox; the label beside it keeps its own state.
        /// </summary>
        bool IOPOSRegistryView.POSPrinterCCODisplayEnable { set { checkBox_POSPrinterCO.Enabled = value; } }
        /// <summary>
        /// Plain pass-through to the label text; the label is set to AutoEllipsis in the designer,
        /// so text too long to fit is cut off with an ellipsis.
        /// </summary>
        string IOPOSRegistryView.POSPrinterCOInfo
        {
            get { return label_POSPrinterCO.Text; }
            set { label_POSPrinterCO.Text = value; }
        }

        bool IOPOSRegistryView.POSPrinterSODisplayEnable { set { checkBox_POSPrinterSO.Enabled = value; } }
        string IOPOSRegistryView.POSPrinterSOInfo
        {
            get { return label_POSPrinterSO.Text; }
            set { label_POSPrinterSO.Text = value; }
        }

        /// <summary>
        /// Rebuilds the printer list from scratch: old items are removed in both branches, so a
        /// null array yields an empty list rather than keeping the previous items. Elements are
        /// added as given, so a duplicate name shows twice. For example, devices {"A","B"} with
        /// selection "B" gives two rows with the second selected, while a null selection leaves no
        /// row selected and the Test, Configure and Delete clicks then do nothing.
        /// </summary>
        void IOPOSRegistryView.ListPOSPrinterDevices(string[] posPrinterDevices, string selectedPOSPrinterDevice)
        {
            if (posPrinterDevices == null)
            {
                // Clear all items
                listBox_POSPrinters.Items.Clear();
            }
            else
            {
                // Clear all items
                listBox_POSPrinters.Items.Clear();

                // Add all items from devices
                listBox_POSPrinters.Items.AddRange(posPrinterDevices);
            }

            // Selection is applied after the items are added because the entry must already be in
            // the list to be found; the list matches by equality, so an equal string selects the
            // row even if it is a different instance.
            if (selectedPOSPrinterDevice == null)
            {
                // Index none selected
                listBox_POSPrinters.SelectedIndex = -1;
            }
            else
            {
                // Find item index and select
                listBox_POSPrinters.SelectedItem = selectedPOSPrinterDevice;
            }
        }

        /// <summary>
        /// The getter reads only the Test button; it agrees with the other two because this setter
        /// is the one place in this code that changes their Enabled state.
        /// </summary>
        bool IOPOSRegistryView.POSPrinterDeviceActionsEnabled
        {
            get { return button_TestPOSPrinter.Enabled; }
            set
            {
                button_TestPOSPrinter.Enabled = value;
                button_ConfigurePOSPrinter.Enabled = value;
                button_DeletePOSPrinter.Enabled = value;
            }
        }

        /// <summary>
        /// As with the printer checkboxes, assigning a changed value here raises CheckedChanged and
        /// with it the cash drawer install or uninstall request.
        /// </summary>
        bool IOPOSRegistryView.InstalledCashDrawerCO { set { checkBox_CashDrawerCO.Checked = value; } }
        bool IOPOSRegistryView.InstalledCashDrawerSO { set { checkBox_CashDrawerSO.Checked = value; } }

        bool IOPOSRegistryView.CashDrawerDisplayVisible
        {
            get { return groupBox_CashDrawers.Visible; }
            set { groupBox_CashDrawers.Visible = value; }
        }

        /// <summary>
        /// Enables or disables only the checkbox; the label beside it is left as is.
        /// </summary>
        bool IOPOSRegistryView.CashDrawerCCODisplayEnabled { set { checkBox_CashDrawerCO.Enabled = value; } }
        string IOPOSRegistryView.CashDrawerCOInfo
        {
            get { return label_CashDrawerCO.Text; }
            set { label_CashDrawerCO.Text = value; }
        }

        bool IOPOSRegistryView.CashDrawerSODisplayEnabled { set { checkBox_CashDrawerSO.Enabled = value; } }
        string IOPOSRegistryView.CashDrawerSOInfo
        {
            get { return label_CashDrawerSO.Text; }
            set { label_CashDrawerSO.Text = value; }
        }

        /// <summary>
        /// Same rebuild-then-select sequence as the printer list: items are always cleared, the
        /// array is added when present, and the selection is cleared on null or matched by equality
        /// otherwise.
        /// </summary>
        void IOPOSRegistryView.ListCashDrawerDevices(string[] cashDrawerDevices, string selectedCashDrawerDevice)
        {
            if (cashDrawerDevices == null)
            {
                // Clear all items
                listBox_CashDrawers.Items.Clear();
            }
            else
            {
                // Clear all items
                listBox_CashDrawers.Items.Clear();

                // Add all items from devices
                listBox_CashDrawers.Items.AddRange(cashDrawerDevices);
            }

            if (selectedCashDrawerDevice == null)
            {
                // Index none selected
                listBox_CashDrawers.SelectedIndex = -1;
            }
            else
            {
                // Find item index and select
                listBox_CashDrawers.SelectedItem = selectedCashDrawerDevice;
            }
        }

        /// <summary>
        /// Switches the Test, Configure and Delete buttons together; the getter reads the Test
        /// button alone.
        /// </summary>
        bool IOPOSRegistryView.CashDrawerDeviceActionsEnabled
        {
            get { return button_TestCashDrawer.Enabled; }
            set
            {
                button_TestCashDrawer.Enabled = value;
                button_ConfigureCashDrawer.Enabled = value;
                button_DeleteCashDrawer.Enabled = value;
            }
        }

        /// <summary>
        /// Reads Checked after the change, so a tick calls the install delegate and an untick calls
        /// the uninstall delegate; the two conditions exclude each other, so at most one runs per
        /// event. This also runs when the presenter assigns a new value to InstalledPOSPrinterCO.
        /// </summary>
        private void checkBox_POSPrinterCO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_POSPrinterCO.Checked && installPOSPrinterCORequestHandlers != null)
            {
                installPOSPrinterCORequestHandlers();
            }

            if (!checkBox_POSPrinterCO.Checked && uninstallPOSPrinterCORequestHandlers != null)
            {
                uninstallPOSPrinterCORequestHandlers();
            }
        }

        /// <summary>
        /// Same pattern for the other printer checkbox: the new state picks install or uninstall,
        /// and a missing delegate makes the event a no-op.
        /// </summary>
        private void checkBox_POSPrinterSO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_POSPrinterSO.Checked && installPOSPrinterSORequestHandlers != null)
            {
                installPOSPrinterSORequestHandlers();
            }

            if (!checkBox_POSPrinterSO.Checked && uninstallPOSPrinterSORequestHandlers != null)
            {
                uninstallPOSPrinterSORequestHandlers();
            }
        }

        /// <summary>
        /// Passes no device name, unlike Test, Configure and Delete, and so runs whether or not a
        /// list entry is selected.
        /// </summary>
        private void button_AddNewPOSPrinter_Click(object sender, System.EventArgs e)
        {
            if (addNewPOSPrinterRequestHandlers != null)
            {
                addNewPOSPrinterRequestHandlers();
            }
        }

        private void button_TestPOSPrinter_Click(object sender, System.EventArgs e)
        {
            // Guards against an empty selection so the handler never receives null; the cast below
            // holds because the list is only filled with the strings passed to
            // ListPOSPrinterDevices.
            if (listBox_POSPrinters.SelectedIndex == -1) return;

            if (testPOSPrinterRequestHandlers != null)
            {
                testPOSPrinterRequestHandlers((string)listBox_POSPrinters.SelectedItem);
            }
        }

        private void button_ConfigurePOSPrinter_Click(object sender, System.EventArgs e)
        {
            // Same empty-selection guard as Test; the selected name is the only thing passed on.
            if (listBox_POSPrinters.SelectedIndex == -1) return;

            if (configurePOSPrinterRequestHandlers != null)
            {
                configurePOSPrinterRequestHandlers((string)listBox_POSPrinters.SelectedItem);
            }
        }

        private void button_DeletePOSPrinter_Click(object sender, System.EventArgs e)
        {
            // Same empty-selection guard; any confirmation before deleting is left to the
            // subscribed handler.
            if (listBox_POSPrinters.SelectedIndex == -1) return;

            if (deletePOSPrinterRequestHandlers != null)
            {
                deletePOSPrinterRequestHandlers((string)listBox_POSPrinters.SelectedItem);
            }
        }

        /// <summary>
        /// Mirrors the printer checkbox handlers for the cash drawer: the state after the change
        /// chooses the install or uninstall delegate, and it also fires when InstalledCashDrawerCO
        /// is assigned a new value.
        /// </summary>
        private void checkBox_CashDrawerCO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_CashDrawerCO.Checked && installCashDrawerCORequestHandlers != null)
            {
                installCashDrawerCORequestHandlers();
            }

            if (!checkBox_CashDrawerCO.Checked && uninstallCashDrawerCORequestHandlers != null)
            {
                uninstallCashDrawerCORequestHandlers();
            }
        }

        /// <summary>
        /// Same install-or-uninstall choice for the other cash drawer checkbox, driven by its state
        /// after the change.
        /// </summary>
        private void checkBox_CashDrawerSO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_CashDrawerSO.Checked && installCashDrawerSORequestHandlers != null)
            {
                installCashDrawerSORequestHandlers();
            }

            if (!checkBox_CashDrawerSO.Checked && uninstallCashDrawerSORequestHandlers != null)
            {
                uninstallCashDrawerSORequestHandlers();
            }
        }

        /// <summary>
        /// Needs no selection, since no device name is passed to the handler.
        /// </summary>
        private void button_AddNewCashDrawer_Click(object sender, System.EventArgs e)
        {
            if (addNewCashDrawerRequestHandlers != null)
            {
                addNewCashDrawerRequestHandlers();
            }
        }

        /// <summary>
        /// Named differently from the other handlers but wired in the designer to the cash drawer
        /// Test button; it applies the same empty-selection guard before passing the selected name.
        /// </summary>
        private void buttonTest_CashDrawer_Click(object sender, System.EventArgs e)
        {
            if (listBox_CashDrawers.SelectedIndex == -1) return;

            if (testCashDrawerRequestHandlers != null)
            {
                testCashDrawerRequestHandlers((string)listBox_CashDrawers.SelectedItem);
            }
        }

        private void button_ConfigureCashDrawer_Click(object sender, System.EventArgs e)
        {
            // Returns early with nothing selected, so the handler only ever gets a name that is in
            // the list.
            if (listBox_CashDrawers.SelectedIndex == -1) return;

            if (configureCashDrawerRequestHandlers != null)
            {
                configureCashDrawerRequestHandlers((string)listBox_CashDrawers.SelectedItem);
            }
        }

        private void button_DeleteCashDrawer_Click(object sender, System.EventArgs e)
        {
            // Same guard as the other cash drawer actions; the cast is valid because only strings
            // from ListCashDrawerDevices are in the list.
            if (listBox_CashDrawers.SelectedIndex == -1) return;

            if (deleteCashDrawerRequestHandlers != null)
            {
                deleteCashDrawerRequestHandlers((string)listBox_CashDrawers.SelectedItem);
            }
        }

        /// <summary>
        /// The clicked link in the event arguments is ignored; any click on the label raises the
        /// request.
        /// </summary>
        private void linkLabel_SeeAllPOSPrinters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (seeAllPOSPrintersRequestHandlers != null)
            {
                seeAllPOSPrintersRequestHandlers();
            }
        }

        /// <summary>
        /// Same as the printer link: the event arguments are unused and the request carries no
        /// device name.
        /// </summary>
        private void linkLabel_SeeAllCashDrawers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (seeAllCashDrawersRequestHandlers != null)
            {
                seeAllCashDrawersRequestHandlers();
            }
        }
    }
}
