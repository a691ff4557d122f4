/*
 * Creates macros either from a grid row or from parts passed in directly, and both paths use the
 * same Macro constructor.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn
{
	using System.Windows.Forms;
	using Jalmetix.PrinterUtility.PrinterUtilityFn;

	internal class MacroFactory : IMacroFactory
	{
		public static IMacroFactory I = new MacroFactory();
		private MacroFactory() { }

		IMacro IMacroFactory.New_Macro(DataGridViewRow macroData, PrinterModel model, PrinterEmulation emulation, int no, Language codepage)
		{
			// Row layout: column 0 is the enabled check box, 1 the trigger text, 2 the action type
			// name and 3 the action parameter label. An unset check box counts as disabled.
			DataGridViewCheckBoxCell enableCell = (DataGridViewCheckBoxCell)macroData.Cells[0];
			bool enable = enableCell.Value != null && ((bool)enableCell.Value == true);

			DataGridViewCell textCell = macroData.Cells[1];
			string text = (string)textCell.Value;

			DataGridViewCell typeCell = macroData.Cells[2];
			IAction action = ActionFactory.I.New_Action(model, emulation, (string)typeCell.Value, codepage);
			DataGridViewCell actionCell = macroData.Cells[3];
			// Set after the action exists, so the label is matched against that action's own list;
			// a label with no match leaves the action's index unchanged.
			action.SelectedItem = (string)actionCell.Value;

			return new Macro(emulation, enable, text, action, no, codepage);
		}

		IMacro IMacroFactory.New_Macro(PrinterModel model, PrinterEmulation emulation, bool enabled, string triggerText, IAction action, int no, Language codepage)
		{
			return new Macro(emulation, enabled, triggerText, action, no, codepage);
		}
	}
}
