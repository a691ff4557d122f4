/*
 * Contracts for the action half of a macro. The factory lists action names for an emulation and
 * builds an IAction from its name, model, emulation and code page. Callers set SelectedItem from a
 * parameter string, then call GetCommandInterface for the bytes.
 */
using System;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    delegate void ChangeActionTypeHandler(DataGridViewCell cell, String beforeValue, String actionTypeName);

    interface IAction
    {
        DataGridViewCell ParameterCell { get; }
        String[] ParameterList { get; }
        String Description { get; }
        Int32 SelectedIndex { get; set; }
        String SelectedItem { get; set; }

        ICommand GetCommandInterface();
        /// <summary>
        /// ChangeActionType uses this to keep the row's parameter cell when the previous cell value
        /// already names the new action kind.
        /// </summary>
        Boolean IsSameKind(String description);
    }

    interface IActionFactory
    {
        String[] GetActionList(PrinterEmulation emulation);
        IAction New_Action(PrinterModel model, PrinterEmulation emulation, String actionName, Language codepage);
    }
}
