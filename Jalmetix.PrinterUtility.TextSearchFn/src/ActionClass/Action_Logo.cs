/*
 * Represents a logo-printing action whose parameter is chosen from a fixed list of 255 numbered
 * entries and turned into a short printer command. The grid gets a combo box cell from it through
 * IAction, and the selection is stored as an index. ICommand then builds the command bytes from
 * that index and the current emulation. The index is the only per-instance selection state; the
 * entry list is static and shared by all instances.
 */
using System.Collections.Generic;
using Jalmetix.Helpers.CommandBuilders;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
  class Action_Logo : IAction, ICommand
  {
    /// <summary>
    /// Shared by every instance. Each constructor refills all 255 slots with the same text, so slot
    /// i holds the resource label followed by i+1.
    /// </summary>
    protected static string[] parameterList = new string[255];
    protected static byte[] trailer_starline = new byte[] { 0x1B, 0x1C, 0x70 };
    protected static byte[] trailer_starpage = new byte[] { 0x1B, 0x1C, 0x70 };
    protected static byte[] trailer_escpos = new byte[] { 0x1C, 0x70 };

    protected PrinterEmulation emulation;
    /// <summary>
    /// -1 means nothing is selected; otherwise this is an index into parameterList, from 0 to 254.
    /// </summary>
    protected int parameterIndex = -1;
    protected Language codepage;

    public Action_Logo(PrinterEmulation emulation, Language codepage)
    {
      this.emulation = emulation;
      this.codepage = codepage;

      // Entries are numbered from 1, so index 0 reads "... 1" and index 254 reads "... 255".
      for (int i = 1; i < 256; i++)
        parameterList[i-1] = Properties.Resources.ActionParameter_Logo + " " + i.ToString();
    }

    #region ICommand 実装

    protected virtual byte[] CreateMacroCommand()
    {
      List<byte[]> command = new List<byte[]>();

      // StarLine and StarPage get the three-byte sequence; every other emulation falls through to
      // the two-byte sequence.
      if (emulation == PrinterEmulation.StarLine)
        command.Add(trailer_starline);
      else if (emulation == PrinterEmulation.StarPage)
        command.Add(trailer_starpage);
      else
        command.Add(trailer_escpos);
      
        
      // The stored index is zero-based while the number sent is one-based: index 4 sends 5,
      // followed by 0x30.
      command.Add(new byte[] { (byte)(parameterIndex + 1), 0x30 });

      return StarCommandBuilder.Projection(command);
    }

    /// <summary>
    /// Fixed rather than computed: ESC_POS is the two-byte sequence plus two bytes (4), and the
    /// other emulations are the three-byte sequence plus two bytes (5). Keep this in step with
    /// CreateMacroCommand.
    /// </summary>
    protected virtual int GetLength()
    {
      if (emulation == PrinterEmulation.ESC_POS)
        return 4;
      return 5;
    }

    protected virtual string GetDescription()
    {
      // Shares entry 2 of ActionList with Action_Logo2 and Action_Logo3.
      return ActionFactory.ActionList[2];
    }
    protected virtual bool IsSimilar(string description)
    {
      // Logo, LogoCut and CutLogo all count as the same kind, so a row carrying any of these names
      // matches this action.
      if (description == Properties.Resources.ActionType_LogoCut
        || description == Properties.Resources.ActionType_Logo
        || description == Properties.Resources.ActionType_CutLogo)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    #endregion

    #region IAction メンバ

    DataGridViewCell IAction.ParameterCell
    {
      get {
        // A new cell is built on every read and filled with all 255 entries.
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
      get { return GetDescription(); }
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

    string IAction.SelectedItem
    {
      get
      {
        if (parameterIndex < 0)
          return "";
        else
          return parameterList[parameterIndex];
      }
      set
      {
        // Starts at -1, so a value not found in the list clears the selection instead of keeping
        // the old one.
        int pi = -1;

        for (int i = 0; i < parameterList.Length; i++)
        {
          if (parameterList[i] == value)
          {
            pi = i;
            break;
          }
        }

        parameterIndex = pi;
      }
    }

    ICommand IAction.GetCommandInterface()
    {
      return this;
    }

    bool IAction.IsSameKind(string description)
    {
      return IsSimilar(description);
    }
    #endregion

    #region ICommand メンバ

    PrinterEmulation ICommand.Emulation
    {
      set { emulation = value; }
    }

    byte[] ICommand.MacroCommand
    {
      get { return CreateMacroCommand(); }
    }

    int ICommand.Length
    {
      get { return GetLength(); }
    }

    byte[] ICommand.MacroDescriptionCommand
    {
      get
      {
        // An index of -1 means no logo selected and gives an empty description.
        string text = parameterIndex < 0 ? "" : parameterList[parameterIndex];
        // CommentOut receives the label text and the codepage fixed at construction.
        return Jalmetix.PrinterUtility.TextSearchFn.CommandClass.CommandCommonFunction.CommentOut(text, codepage);
      }
    }


    #endregion
  }
}
