/*
 * Holds one text search macro: its number, enabled flag, trigger text and action. The constructor
 * pushes the emulation into the action's command interface. Each command getter asks that
 * interface for bytes on demand, and while the macro is disabled the getters return empty arrays
 * and a length of 0.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn
{
	using System.Windows.Forms;
	using Jalmetix.PrinterUtility.PrinterUtilityFn;
	using Jalmetix.PrinterUtility.TextSearchFn.ActionClass;
	using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;

	internal class Macro : IMacro
	{
		private int no;
		private bool enabled;
		private string searchText;
		private IAction action;
		private Language codepage;

		public Macro(PrinterEmulation emulation, bool enabled, string searchText, IAction action, int no, Language codepage)
		{
			this.no = no;
			this.enabled = enabled;
			this.searchText = searchText;
			this.action = action;
			// Overrides the emulation the action was built with; for a cash drawer this also
			// changes which label list its index is read against.
			this.action.GetCommandInterface().Emulation = emulation;
			this.codepage = codepage;
		}

		int IMacro.No
		{
			get { return no; }
		}

		int IMacro.Length
		{
			get
			{
				if (!enabled)
					return 0;
				else
					return action.GetCommandInterface().Length;
			}
		}

		byte[] IMacro.GetTriggerTextCommand()
		{
			if (enabled)
			{
				// The macro number is passed for both numeric arguments.
				ICommandSimple c = CommandFactory.I.New_Command_DefineSearchText(searchText, no, no, codepage);
				return c.Command;
			}
			else
				return new byte[0];
		}

		byte[] IMacro.GetActionCommand()
		{
			if (enabled)
				return action.GetCommandInterface().MacroCommand;
			else
				return new byte[0];
		}

		byte[] IMacro.GetActionCommandWithDescription()
		{
			if (enabled)
			{
				byte[] description = action.GetCommandInterface().MacroDescriptionCommand;
				return CommandCommonFunction.AppendParameters(description, action.GetCommandInterface().MacroCommand);
			}
			else
				return new byte[0];
		}

		byte[] IMacro.GetRegisterActionCommand()
		{
			if (enabled)
			{
				ICommandSimple c = CommandFactory.I.New_Command_DefineTextSearchMacro(action.GetCommandInterface().MacroCommand, no);
				return c.Command;
			}
			else
				return new byte[0];
		}

		byte[] IMacro.GetActionDescription()
		{
			// Does not check enabled. Only an action whose description equals the fifth ActionList
			// entry yields an execute-timing command.
			if (action.Description == ActionFactory.ActionList[4])
			{
				ICommandSimple c = CommandFactory.I.New_Command_DefineTextSearchMacro_ExecuteTiming(no);
				return c.Command;
			}
			else
				return new byte[0];
		}

		IAction IMacro.GetActionInterface()
		{
			return this.action;
		}

		string IMacro.Enabled
		{
			get
			{
				if (enabled)
				{
					// Returned as the text "1" or "0" rather than as a bool.
					return "1";
				}
				else
				{
					return "0";
				}
			}
		}

		string IMacro.TriggerText
		{
			get { return searchText; }
		}

		string IMacro.ActionTypeName
		{
			get { return action.Description; }
		}

		string IMacro.ActionParameterString
		{
			get { return action.SelectedItem; }
		}
	}
}
