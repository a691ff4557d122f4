/*
 * Supplies a macro action whose command bytes are the raw contents of a file chosen by its path.
 * SelectedItem stores the path, and MacroCommand reads the whole file each time it is asked and
 * keeps those bytes. Length reports the file's size on disk until MacroCommand has been read, and
 * the size of the last bytes read after that, so a Length taken after MacroCommand matches what
 * was sent.
 */
namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	using System.IO;
	using System.Windows.Forms;
	using Jalmetix.PrinterUtility.PrinterUtilityFn;
	using Jalmetix.PrinterUtility.TextSearchFn.Properties;

	internal class Action_BinaryFile : IAction, ICommand
	{
		/// <summary>
		/// Null until SelectedItem is set; the SelectedItem getter turns null into an empty string.
		/// </summary>
		private string fullFileName;
		private byte[] command;
		private Language codepage;

		public Action_BinaryFile(Language codepage)
		{
			this.codepage = codepage;
		}

		DataGridViewCell IAction.ParameterCell
		{
			get { return new DataGridViewTextBoxCell(); }
		}

		string[] IAction.ParameterList
		{
			get { throw new System.Exception("The method or operation is not implemented."); }
		}

		string IAction.Description
		{
			get { return ActionFactory.ActionList[10]; }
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
			get
			{
				if (fullFileName != null)
				{
					return fullFileName;
				}
				return "";
			}
			set
			{
				fullFileName = value;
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
			set { }
		}

		byte[] ICommand.MacroCommand
		{
			get
			{
				// Rereads the file on every access and replaces the cached bytes that Length uses
				// from then on.
				command = File.ReadAllBytes(fullFileName);
				return command;
			}
		}

		int ICommand.Length
		{
			get
			{
				// Before MacroCommand has been read, the length of the file (0 for a missing one).
				if (command == null)
				{
					return File.Exists(fullFileName) ? (int)new FileInfo(fullFileName).Length : 0;
				}
				return command.Length;
			}
		}

		byte[] ICommand.MacroDescriptionCommand
		{
			get { throw new System.Exception("The method or operation is not implemented."); }
		}

	}
}
