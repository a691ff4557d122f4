/*
 * Factory contract returning the concrete command objects of the text search feature, one method
 * per command kind. Only the search-text and macro commands take arguments: search text with its
 * trigger and macro numbers and a Language for encoding, macro bytes with a number, or a macro
 * number for execute timing.
 */
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
using System;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    interface ICommandFactory
    {
        Command_DefineSearchText New_Command_DefineSearchText(String searchText, Int32 triggerNo, Int32 macroNo, Language codepage);
        Command_DefineTextSearchMacro New_Command_DefineTextSearchMacro(Byte[] macro, Int32 no);
        Command_DefineTextSearchMacro_ExecuteTiming New_Command_DefineTextSearchMacro_ExecuteTiming(Int32 macroNo);
        Command_EnabledTextSearch New_Command_EnabledTextSearch();
        Command_PrintSettingsInPrinter New_Command_PrintSettingsInPrinter();
        Command_RepeatCount New_Command_RepeatCount();
        Command_RegisterTextSearchSettings New_Command_RegisterTextSearchSettings();
        Command_InitializeTextSearch New_Command_InitializeTextSearch();
        Command_PrintSearchText New_Command_PrintSearchText();
        Command_Cut New_Command_Cut();
    }
}
