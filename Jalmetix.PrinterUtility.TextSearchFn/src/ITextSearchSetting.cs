/*
 * Settings model for one model and emulation. The presenter writes options through the setters and
 * macros through UpdateMacros. It then reads Register command blocks for sending,
 * MacroCommandLength for the size limit and SerializedMacrosData rows for XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    interface ITextSearchSetting
    {
        Byte[] GetCommand();
        Byte[] GetCommentedCommand();
        void UpdateMacros(DataGridView table);
        Byte[] GetMacroCommand(Int32 index);
        List<Byte[]> Register();

        Boolean Enable { get; set; }
        Boolean RepeatCount { get; set; }
        TextSearchPrintSetting PrintSearchText { get; set; }
        Language CodePage { get; }
        Int32 MacroCount { get; }
        Int32 MacroCommandLength { get; }
        List<String[]> SerializedMacrosData { get; }
    }
}
