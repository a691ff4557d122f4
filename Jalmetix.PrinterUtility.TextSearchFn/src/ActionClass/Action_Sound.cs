/*
 * Builds a sound action that plays one of 255 numbered sounds. The constructor fills the shared
 * label list. The selected label's index plus one becomes the sound number, written after a fixed
 * six-byte trailer. MacroDescriptionCommand turns the label into a comment in the given codepage.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	using System.Collections.Generic;
	using Jalmetix.PrinterUtility.PrinterUtilityFn;
	using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
	using Jalmetix.PrinterUtility.TextSearchFn.Properties;
	using Jalmetix.Helpers.CommandBuilders;
	using System.Windows.Forms;

	internal class Action_Sound : IAction, ICommand
	{
		/// <summary>
		/// Static, so every instance shares one array, and each constructor call rewrites all 255
		/// entries with the current resource prefix.
		/// </summary>
		private static string[] parameterList = new string[255];
		private static byte[] trailer = { 0x1b, 0x1d, 0x73, 0x4f, 0x00, 0x01 };
		private PrinterEmulation emulation;
		private Language codepage;

		public Action_Sound(PrinterEmulation emulation, Language codepage)
		{
			this.emulation = emulation;
			this.codepage = codepage;
			for (int i = 1; i < 255 + 1; i++)
			{
				// Index i - 1 holds the label for sound i; for example, entry 0 is the prefix
				// followed by " 1".
				parameterList[i - 1] = Resources.ActionParameter_Sound + " " + i.ToString();
			}
		}

		private byte[] CreateMacroCommand()
		{
			List<byte[]> commandList = new List<byte[]>();
			commandList.Add(trailer);
			// Index 0 sends sound 1 and index 254 sends 255; with no selection (-1) the byte is 0.
			commandList.Add(new byte[] { (byte)(parameterIndex + 1), 1, 0, 0, 0, 0, 0 });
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
			get { return ActionFactory.ActionList[5]; }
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
			// Six trailer bytes plus the seven parameter bytes from CreateMacroCommand.
			get { return 13; }
		}

		byte[] ICommand.MacroDescriptionCommand
		{
			get
			{
				string description = parameterList[parameterIndex];
				return CommandCommonFunction.CommentOut(description, codepage);
			}
		}
	}
}
