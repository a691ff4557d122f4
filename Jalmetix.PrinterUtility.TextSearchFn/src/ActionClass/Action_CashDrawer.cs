/*
 * Builds a cash drawer action whose command bytes and list of duration labels depend on the
 * printer emulation and on the drawer value no. ESC/POS uses a five-label list with three
 * parameter bytes after its trailer. Other emulations use thirteen labels and three parameter
 * bytes when no == 1, and otherwise a lone one-byte trailer with a single label. SelectedItem,
 * ParameterList, Length and MacroDescriptionCommand each repeat the same emulation-then-drawer
 * branching.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Jalmetix.Helpers.CommandBuilders;
	using Jalmetix.PrinterUtility.PrinterUtilityFn;
	using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
	using Jalmetix.PrinterUtility.TextSearchFn.Properties;

	internal class Action_CashDrawer : IAction, ICommand
	{
		private static string[] parameterList_1 = new string[] { "10msec", "100msec", "200msec", "300msec", "400msec", "500msec", "600msec", "700msec", "800msec", "900msec", "1000msec", "1100msec", "1200msec" };
		private static string[] parameterList_2 = new string[] { "200msec" };
		private static string[] parameterList_escpos = new string[] { "50msec", "100msec", "150msec", "200msec", "250msec" };
		private static byte[] trailer_1 = { 0x1b, 0x07 };
		private static byte[] trailer_2 = { 0x1a };
		private static byte[] trailer_escpos = { 0x1b, 0x70 };
		private byte no;
		private PrinterEmulation emulation;
		private Language codepage;

		public Action_CashDrawer(PrinterEmulation emulation, byte no, Language codepage)
		{
			this.no = no;
			this.emulation = emulation;
			this.codepage = codepage;
		}

		private byte[] CreateMacroCommand()
		{
			if (emulation == PrinterEmulation.EscPos)
			{
				return CreateMacroCommand_Escpos();
			}
			return CreateMacroCommand_Star();
		}

		private byte[] CreateMacroCommand_Escpos()
		{
			List<byte[]> commandList = new List<byte[]>();
			commandList.Add(trailer_escpos);
			byte t;
			// Maps the index to a byte: "150msec" is index 2, which gives t = 150; no selection or
			// an unlisted index falls back to 50.
			switch (parameterIndex)
			{
				case 0: t = 50; break;
				case 1: t = 100; break;
				case 2: t = 150; break;
				case 3: t = 200; break;
				case 4: t = 250; break;
				default: t = 50; break;
			}
			// no is sent one lower, so no = 1 becomes 0 and no = 2 becomes 1.
			commandList.Add(new byte[] { (byte)(no - 1), t, t });
			return StarCommandBuilder.Projection(commandList);
		}

		private byte[] CreateMacroCommand_Star()
		{
			List<byte[]> commandList = new List<byte[]>();
			if (no == 1)
			{
				commandList.Add(trailer_1);
				byte t;
				// "400msec" is index 4, which gives t = 40, so the parameters become {40, 40,
				// 0x07}; -1 or an unlisted index gives 1.
				switch (parameterIndex)
				{
					case 0: t = 1; break;
					case 1: t = 10; break;
					case 2: t = 20; break;
					case 3: t = 30; break;
					case 4: t = 40; break;
					case 5: t = 50; break;
					case 6: t = 60; break;
					case 7: t = 70; break;
					case 8: t = 80; break;
					case 9: t = 90; break;
					case 10: t = 100; break;
					case 11: t = 110; break;
					case 12: t = 120; break;
					default: t = 1; break;
				}
				commandList.Add(new byte[] { t, t, 0x07 });
			}
			else
			{
				// Any drawer value other than 1 sends only the one-byte trailer with no duration,
				// which matches its single fixed label.
				commandList.Add(trailer_2);
			}
			return StarCommandBuilder.Projection(commandList);
		}

		private string[] CreateParameterList()
		{
			if (emulation == PrinterEmulation.EscPos)
			{
				return parameterList_escpos;
			}
			else if (no == 1)
			{
				return parameterList_1;
			}
			else
			{
				return parameterList_2;
			}
		}

		DataGridViewCell IAction.ParameterCell
		{
			get
			{
				DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
				cell.Items.AddRange(CreateParameterList());
				return cell;
			}
		}

		string[] IAction.ParameterList
		{
			get { return CreateParameterList(); }
		}

		string IAction.Description
		{
			get
			{
				if (no == 1)
				{
					return ActionFactory.ActionList[6];
				}
				else
				{
					return ActionFactory.ActionList[7];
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
		/// Stored as a plain index with no link to a particular list. If Emulation is changed after
		/// a selection, the same index is read against a different list, so set Emulation before
		/// SelectedItem.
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
					if (emulation == PrinterEmulation.EscPos)
					{
						return parameterList_escpos[parameterIndex];
					}
					else if (no == 1)
					{
						return parameterList_1[parameterIndex];
					}
					else
					{
						return parameterList_2[parameterIndex];
					}
				}
			}
			set
			{
				string[] list;
				if (emulation == PrinterEmulation.EscPos)
				{
					list = parameterList_escpos;
				}
				else if (no == 1)
				{
					list = parameterList_1;
				}
				else
				{
					list = parameterList_2;
				}
				// A label that is missing from the current list leaves the previous index
				// unchanged.
				for (int i = 0; i < list.Length; i++)
				{
					if (list[i].Equals(value))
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
			return false;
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
			get
			{
				if (emulation == PrinterEmulation.EscPos)
				{
					// Two trailer bytes plus three parameter bytes. The same count applies to no
					// == 1 outside ESC/POS, while the one-byte trailer on its own gives 1.
					return 5;
				}
				else
				{
					if (no == 1)
					{
						return 5;
					}
					else
					{
						return 1;
					}
				}
			}
		}

		byte[] ICommand.MacroDescriptionCommand
		{
			get
			{
				// Like SelectedItem, this expects parameterIndex to be a valid index into the list
				// for the current branch.
				if (emulation == PrinterEmulation.EscPos)
				{
					return CommandCommonFunction.CommentOut(parameterList_escpos[parameterIndex], codepage);
				}
				string description;
				if (no == 1)
				{
					description = parameterList_1[parameterIndex];
				}
				else
				{
					description = parameterList_2[parameterIndex];
				}
				return CommandCommonFunction.CommentOut(description, codepage);
			}
		}
	}
}
