using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
  class CommandFactory : ICommandFactory
  {
    /// <summary>
    /// Created once during static initialization; callers use this field rather than constructing
    /// their own factory.
    /// </summary>
    public static ICommandFactory I = new CommandFactory();
    private CommandFactory(){}

    #region ICommandFactory メンバ

    CommandClass.Command_DefineSearchText ICommandFactory.New_Command_DefineSearchText(string searchText, int triggerNo, int macroNo, Language codepage)
    {
      // Returns a new object on every call, with the arguments forwarded in the same order.
      return new Command_DefineSearchText(searchText, triggerNo, macroNo, codepage);
    }

    CommandClass.Command_DefineTextSearchMacro ICommandFactory.New_Command_DefineTextSearchMacro(byte[] macro, int no)
    {
      return new Command_DefineTextSearchMacro(macro, no);
    }

    CommandClass.Command_EnabledTextSearch ICommandFactory.New_Command_EnabledTextSearch()
    {
      return new Command_EnabledTextSearch();
    }
      //追加
      CommandClass.Command_PrintSettingsInPrinter ICommandFactory.New_Command_PrintSettingsInPrinter()
      {
          return new Command_PrintSettingsInPrinter();
      }
      CommandClass.Command_RepeatCount ICommandFactory.New_Command_RepeatCount()
      {
          return new Command_RepeatCount();
      }
      CommandClass.Command_PrintSearchText ICommandFactory.New_Command_PrintSearchText()
      {
          return new Command_PrintSearchText();
      }
      CommandClass.Command_RegisterTextSearchSettings ICommandFactory.New_Command_RegisterTextSearchSettings()
      {
          return new Command_RegisterTextSearchSettings();
      }
      CommandClass.Command_InitializeTextSearch ICommandFactory.New_Command_InitializeTextSearch()
      {
          return new Command_InitializeTextSearch();
      }
      CommandClass.Command_Cut ICommandFactory.New_Command_Cut()
      {
          return new Command_Cut();
      }
      CommandClass.Command_DefineTextSearchMacro_ExecuteTiming ICommandFactory.New_Command_DefineTextSearchMacro_ExecuteTiming(int macroNo)
      {
          // The macro number is the only value this command takes from the caller.
          return new Command_DefineTextSearchMacro_ExecuteTiming(macroNo);
      }
      #endregion
    }
}
