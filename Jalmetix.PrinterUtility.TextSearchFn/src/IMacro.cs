using Jalmetix.PrinterUtility.PrinterUtilityFn;
using System;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    interface IMacro
    {
        /// <summary>
        /// Position given by the creator: zero-based in file order when loaded from a file,
        /// one-based in grid order (new row skipped) when rebuilt by TextSearchSetting.UpdateMacros.
        /// </summary>
        Int32 No { get; }
        Int32 Length { get; }
        String Enabled { get; }
        String TriggerText { get; }
        String ActionTypeName { get; }
        String ActionParameterString { get; }

        Byte[] GetTriggerTextCommand();
        Byte[] GetActionCommand();
        Byte[] GetActionCommandWithDescription();
        Byte[] GetRegisterActionCommand();
        Byte[] GetActionDescription();
        IAction GetActionInterface();
    }
    interface IMacroFactory
    {
        /// <summary>
        /// One overload builds from a grid row, the other from values read out of a file.
        /// </summary>
        IMacro New_Macro(DataGridViewRow macroData, PrinterModel model, PrinterEmulation emulation, Int32 no, Language codepage);
        IMacro New_Macro(PrinterModel model, PrinterEmulation emulation, Boolean enabled, String triggerText, IAction action, Int32 no, Language codepage);
    }
}
