/*
 * Acts as an action that does nothing. It reports an empty description and an empty parameter
 * list, produces empty command and description bytes with a length of 0, and ignores writes to
 * emulation and to the selection. SelectedIndex is the one member that throws, on both read and
 * write.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	using Jalmetix.PrinterUtility.PrinterUtilityFn;
	using System.Windows.Forms;

	internal class Action_Null : IAction, ICommand
	{
		public Action_Null()
		{
		}

		DataGridViewCell IAction.ParameterCell
		{
			get { return new DataGridViewComboBoxCell(); }
		}

		string[] IAction.ParameterList
		{
			get { return new string[0]; }
		}

		string IAction.Description
		{
			get { return ""; }
		}

		int IAction.SelectedIndex
		{
			get
			{
				throw new System.Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new System.Exception("The method or operation is not implemented.");
			}
		}

		string IAction.SelectedItem
		{
			get { return ""; }
			set { }
		}

		ICommand IAction.GetCommandInterface()
		{
			return this;
		}

		bool IAction.IsSameKind(string description)
		{
			return false;
		}

		PrinterEmulation ICommand.Emulation
		{
			set { }
		}

		byte[] ICommand.MacroCommand
		{
			get { return new byte[0]; }
		}

		int ICommand.Length
		{
			get { return 0; }
		}

		byte[] ICommand.MacroDescriptionCommand
		{
			get { return new byte[0]; }
		}
	}
}
