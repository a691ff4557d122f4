/*
 * Contract between the text search form and FunctionPresenter, plus the delegates it uses. The
 * presenter registers one handler per user action through the Subscribe methods, then calls
 * Initialize. After that it reads and writes the three option properties and the macro grid, and
 * passes View when sending to the printer. TextSearchPrintSetting is declared here and stored as
 * an integer in settings files.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    delegate void SwitchTextSearchFeatureHandler(Boolean enabled);
    delegate void PrintCurrentTextSearchSettingsInPrinterHandler();
    delegate void StoreViewSettingsToPrinterHandler();
    /// <summary>
    /// Receives grid rows directly; the presenter builds commands from their Action and
    /// ActionParameter cells.
    /// </summary>
    delegate void SendTextSearchMacroDataToPrinterHandler(List<DataGridViewRow> rows);
    delegate void LoadTextSearchSettingsHandler(String fileName);
    delegate void SaveTextSearchSettingsHandler(String fileName);
    delegate void LoadFormHandler();
    delegate void LeaveFormHandler();

    interface IFunctionView
    {
        void SubscribeSwitchTextSearchFeature(SwitchTextSearchFeatureHandler handler);
        void SubscribePrintCurrentTextSearchSettingsInPrinter(PrintCurrentTextSearchSettingsInPrinterHandler handler);
        void SubscribeStoreViewSettingsToPrinter(StoreViewSettingsToPrinterHandler handler);
        void SubscribeChangeActionTypeHandler(ChangeActionTypeHandler handler);
        void SubscribeSendTextSearchMacroDataToPrinter(SendTextSearchMacroDataToPrinterHandler handler);
        void SubscribeLoadTextSearchSettings(LoadTextSearchSettingsHandler handler);
        void SubscribeSaveTextSearchSettings(SaveTextSearchSettingsHandler handler);
        void SubscribeLoadForm(LoadFormHandler handler);
        void SubscribeLeaveForm(LeaveFormHandler handler);
        /// <summary>
        /// Takes the same delegate type as SubscribeLeaveForm; the presenter registers a handler
        /// that saves without reading MacroView.
        /// </summary>
        void SubscribeLeaveFormWithoutDataGridView(LeaveFormHandler handler);

        void Initialize(PrinterModel model, PrinterEmulation emulation);
        void UpdateActionParameterList(Int32 rowIndex, DataGridViewCell cell);
        DialogResult ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        /// <summary>
        /// Replaces the grid contents with macros read from a settings file.
        /// </summary>
        void SetTable(List<IMacro> macros);

        bool TextSearchEnabled { get; set; }
        bool RepeatCount { get; set; }
        TextSearchPrintSetting SearchTextPrint { get; set; }

        Control View { get; }
        DataGridViewEx MacroView { get; }
    }
}

namespace Jalmetix.PrinterUtility.TextSearchFn.CommandClass
{
    enum TextSearchPrintSetting
    {
        /// <summary>
        /// Numbering starts explicitly at 0, so Print, NoPrint and ReplaceSpace are saved as 0, 1
        /// and 2.
        /// </summary>
        Print = 0,
        NoPrint,
        ReplaceSpace,
    }
}
