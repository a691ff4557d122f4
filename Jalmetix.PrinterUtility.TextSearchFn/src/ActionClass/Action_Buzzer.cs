/*
 * Builds a buzzer action for the buzzer given by no, with a duration picked from a fixed list of
 * labels. The grid selects a label through SelectedItem or SelectedIndex. CreateMacroCommand maps
 * that index to a byte and places it after a fixed trailer. MacroDescriptionCommand turns the same
 * label into a comment in the given codepage.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Jalmetix.Helpers.CommandBuilders;
	using Jalmetix.PrinterUtility.PrinterUtilityFn;
	using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
	using Jalmetix.PrinterUtility.TextSearchFn.Properties;

	internal class Action_Buzzer : IAction, ICommand
	{
		private static string[] parameterList = new string[] { "20msec", "40msec", "100msec", "200msec", "500msec", "1000msec", "2000msec", "5000msec" };
		/// <summary>
		/// A value of 1 selects the first buzzer entry of ActionList and any other value selects
		/// the second; the value is also sent as the first parameter byte.
		/// </summary>
		private byte no;
		private PrinterEmulation emulation;
		private static byte[] trailer = { 0x1b, 0x1d, 0x07 };
		private Language codepage;

		public Action_Buzzer(PrinterEmulation emulation, byte no, Language codepage)
		{
			this.no = no;
			this.emulation = emulation;
			this.codepage = codepage;
		}

		private byte[] CreateMacroCommand()
		{
			List<byte[]> commandList = new List<byte[]>();
			commandList.Add(trailer);
			byte t;
			// Maps the index to a byte: "200msec" is index 3, which gives t = 10 and the parameter
			// bytes {no, 10, 10}; index -1 or any unlisted index falls back to 1, the same as
			// index 0.
			switch (parameterIndex)
			{
				case 0: t = 1; break;
				case 1: t = 2; break;
				case 2: t = 5; break;
				case 3: t = 10; break;
				case 4: t = 25; break;
				case 5: t = 50; break;
				case 6: t = 100; break;
				case 7: t = 250; break;
				default: t = 1; break;
			}
			commandList.Add(new byte[] { no, t, t });
			return StarCommandBuilder.Projection(commandList);
		}

		DataGridViewCell IAction.ParameterCell
		{
			get
			{
				DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
				cell.Items.AddRange(parameterList);
				return cell;
			}
		}

		string[] IAction.ParameterList
		{
			get { return parameterList; }
		}

		string IAction.Description
		{
			get
			{
				if (no == 1)
				{
					return ActionFactory.ActionList[8];
				}
				else
				{
					return ActionFactory.ActionList[9];
				}
			}
		}

		int IAction.SelectedIndex
		{
			get
			{
				return parameterIndex;
			}
			set
			{
				parameterIndex = value;
			}
		}

		/// <summary>
		/// -1 means nothing is selected, and SelectedItem then reads as an empty string.
		/// </summary>
		private int parameterIndex = -1;

		string IAction.SelectedItem
		{
			get
			{
				if (parameterIndex < 0)
				{
					return "";
				}
				else
				{
					return parameterList[parameterIndex];
				}
			}
			set
			{
				// A label that is not in the list leaves the previous index in place.
				for (int i = 0; i < parameterList.Length; i++)
				{
					if (parameterList[i].Equals(value))
					{
						parameterIndex = i;
						break;
					}
				}
			}
		}

		ICommand IAction.GetCommandInterface()
		{
			return this;
		}

		bool IAction.IsSameKind(string description)
		{
			if (description == Resources.ActionType_Buzzer1 || description == Resources.ActionType_Buzzer2)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		PrinterEmulation ICommand.Emulation
		{
			set { this.emulation = value; }
		}

		byte[] ICommand.MacroCommand
		{
			get { return CreateMacroCommand(); }
		}

		int ICommand.Length
		{
			// Three trailer bytes plus the three parameter bytes that CreateMacroCommand builds.
			get { return 6; }
		}

		byte[] ICommand.MacroDescriptionCommand
		{
			get
			{
				// Expects a selection to have been made first, because -1 is not a valid index
				// into parameterList.
				string description = parameterList[parameterIndex];
				return CommandCommonFunction.CommentOut(description, codepage);
			}
		}
	}
}
