using Jalmetix.PrinterUtility.PrinterUtilityFn;
using System.Drawing;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility
{
    /// <summary>
    /// Each delegate below is raised by the main form when the user asks for an action; handlers
    /// are attached through the matching Subscribe method.
    /// </summary>
    delegate void MainWindowLoadedEventHandler();
    delegate void LoadConnectionRequestedEventHandler(string name);
    delegate void ChangeConnectionRequestedEventHandler();
    delegate void SaveConnectionRequestedEventHandler();
    delegate void RenameConnectionRequestedEventHandler();
    delegate void DeleteConnectionReqeustedEventHandler();
    delegate void NewConnectionRequestedEventHandler();
    delegate void CheckConnectionRequestedEventHandler();
    delegate void HelpRequestedEventHandler();
    /// <summary>
    /// The argument reports which view was showing when the user asked to return.
    /// </summary>
    delegate void ReturnToDashboardRequestedEventHandler(MainFormDisplaying displaying);
    delegate void ChangeTSP650IILogoStoreModeEventHandler();

    /// <summary>
    /// Names the three views the main form can display in its content area, one at a time.
    /// </summary>
    enum MainFormDisplaying
    {
        PrinterConnectionWizard,
        UtilityFn,
        UtilityFnSelection
    }

    interface IMainForm
    {
        /// <summary>
        /// Exposes the underlying Form for callers that need the Windows Forms object itself.
        /// </summary>
        Form Form { get; }
        /// <summary>
        /// Owner handle for dialogs, so they open modal to the main window.
        /// </summary>
        IWin32Window Window { get; }
        void SubscribeMainWindowLoadedRequestedEvent(MainWindowLoadedEventHandler handler);
        void SubscribeLoadConnectionRequestedEvent(LoadConnectionRequestedEventHandler handler);
        void SubscribeChangeConnectionRequestedEvent(ChangeConnectionRequestedEventHandler handler);
        void SubscribeSaveConnectionRequestedEvent(SaveConnectionRequestedEventHandler handler);
        void SubscribeRenameConnectionRequestedEvent(RenameConnectionRequestedEventHandler handler);
        void SubscribeDeleteConnectionRequestedEvent(DeleteConnectionReqeustedEventHandler handler);
        void SubscribeNewConnectionRequestedEvent(NewConnectionRequestedEventHandler handler);
        void SubscribeCheckConnectionRequestedEvent(CheckConnectionRequestedEventHandler handler);
        void SubscribeHelpRequestedEvent(HelpRequestedEventHandler handler);
        void SubscribeReturnToDashboardRequestedEvent(ReturnToDashboardRequestedEventHandler handler);
        void SubscribeChangeTSP650IILogoStoreModeEvent(ChangeTSP650IILogoStoreModeEventHandler handler);

        /// <summary>
        /// Fills the connection summary from plain display strings, with the logo store style shown
        /// alongside.
        /// </summary>
        void ShowPrinterConnection(Bitmap printerModelImage, string printerModel, string printerEmulation, string interfaceType, string portName, string portSettings, PrinterUtilityFn.LogoStoreStyle logoStoreStyle);
        /// <summary>
        /// Replaces the listed saved connection names; SelectConnection then picks one of them by
        /// name.
        /// </summary>
        void ListConnections(string[] names);
        void SelectConnection(string name);
        void HideSaveConnectionControl();
        /// <summary>
        /// Displays a Control that contains a wizard for building a PrinterConnection.
        /// </summary>
        /// <param name="control">the wizard</param>
        /// <param name="allowESCClosure">true to allow the user to press the ESC key to exit the wizard; false to disallow it</param>
        void DisplayPrinterConnectionWizard(Control control, bool allowESCClosure);
        /// <summary>
        /// Displays one or more Controls that each launch a Printer Utility Function.
        /// </summary>
        /// <param name="controls">the Controls that launch the Printer Utility Functions</param>
        /// <param name="saveConnectionVisible">true to display the Save Connection button; false to hide it</param>
        void DisplayUtilityFnSelection(Control[] controls, bool saveConnectionVisible);
        /// <summary>
        /// Displays a Printer Utility Function Control with the specified title.
        /// </summary>
        /// <param name="title">the title of the Control</param>
        /// <param name="control">the Printer Utility Function</param>
        void DisplayUtilityFn(string title, Control control);
        /// <summary>
        /// Shows or hides the TSP650II logo-store-mode menu item; no other menu item is affected.
        /// </summary>
        /// <param name="logoStoreStyleSelectableCheckVisible">true to make visible the checkbox that
        /// indicates the LogoStoreStyle; false to hide it</param>
        void DisplayManubarItems(bool logoStoreStyleSelectableCheckVisible);
        /// <summary>
        /// Returns the button the user chose, so callers can branch on a confirmation.
        /// </summary>
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        /// <summary>
        /// Brings the main form to the front of the display, in case it's not already there.
        /// </summary>
        void BringFront();
        /// <summary>
        /// Lets callers read and set whether the main window is minimized, maximized or normal.
        /// </summary>
        FormWindowState TheWindowState { get; set; }
        /// <summary>
        /// Tracks which logo store mode is chosen; the change event above asks for it to be
        /// switched.
        /// </summary>
        bool IsOldStyleLogoStoreType { get; set; }
    }
}
