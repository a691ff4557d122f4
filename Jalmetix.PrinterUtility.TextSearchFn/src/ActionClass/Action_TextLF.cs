/*
 * Turns a line of text typed into the grid into printer bytes ending in a line feed. Setting
 * SelectedItem stores the text and encodes it immediately with the codepage. CreateMacroCommand
 * later wraps those cached bytes in start and end sequences chosen by codepage and emulation. The
 * bytes therefore reflect the text as it was when set, while the wrapping reflects the emulation
 * at build time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalmetix.Helpers.CommandBuilders;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
  class Action_TextLF : IAction, ICommand
  {
    protected string message_str;
    protected PrinterEmulation emulation;
    protected Language codepage;


    /// <summary>
    /// Encoded form of message_str, refreshed only by the SelectedItem setter; it is empty until
    /// then.
    /// </summary>
    protected byte[] message = new byte[]{};
    /// <summary>
    /// Reused working list, cleared at the start of every build.
    /// </summary>
    protected List<byte[]> message_byte = new List<byte[]>();

    public Action_TextLF(PrinterEmulation emulation, Language codepage)
    {
      this.emulation= emulation;
      this.codepage = codepage;
    }
    #region ICommand 実装

    PrinterEmulation ICommand.Emulation
    {
      set { emulation = value; }
    }

    protected virtual byte[] CreateMacroCommand()
    {
      // With no text set, the command is empty and has no line feed, so GetLength returns 0.
      if (message_str == null)
        return new byte[] { };

      message_byte.Clear();

      // Japanese codepages get a three-byte sequence on each side under both emulation branches.
      // Other codepages are left bare on StarLine and wrapped in two-byte sequences otherwise.
      if (codepage.isJapanese())
      {
        if (emulation == PrinterEmulation.StarLine)
        {
          message_byte.Add(new byte[]{0x1B, 0x24, 0x01});
          message_byte.Add(message);
          message_byte.Add(new byte[] { 0x1B, 0x24, 0x00 });
        }
        else
        {
          message_byte.Add(new byte[] { 0x1C, 0x43, 0x01 });
          message_byte.Add(message);
          message_byte.Add(new byte[] { 0x1C, 0x43, 0x00 });
        }
      }
      else
      {
        if (emulation == PrinterEmulation.StarLine)
        {
          message_byte.Add(message);
        }
        else
        {
          message_byte.Add(new byte[]{0x1C, 0x26});
          message_byte.Add(message);
          message_byte.Add(new byte[]{0x1C, 0x2E});

        }
      }

      // Every non-null text, including an empty string, ends with 0x0A; an empty string on
      // StarLine with a non-Japanese codepage yields just that one byte.
      message_byte.Add(new byte[] { 0x0A });

      return StarCommandBuilder.Projection(message_byte);
    }

    protected virtual string GetDescription()
    {
      return ActionFactory.ActionList[0];
    }
    protected virtual int GetLength()
    {
      // Computed by building the command, so the result follows the current emulation.
      return CreateMacroCommand().Length;
    }

    protected virtual bool IsSimilar(string description)
    {
      // Matches the TestCut and TestLF names.
      if (description == Properties.Resources.ActionType_TestCut
        || description == Properties.Resources.ActionType_TestLF)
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
      get
      {        
        return new DataGridViewTextBoxCell();
      }
    }

    string[] IAction.ParameterList
    {
      get {
        return new string[] { message_str };
      }
    }

    string IAction.Description
    {
      get { return GetDescription(); }
    }

    int IAction.SelectedIndex
    {
      get
      {
        // Reading always throws; writes do nothing.
        throw new Exception("The method or operation is not implemented.");
      }
      set
      {        
      }
    }

    string IAction.SelectedItem
    {
      get
      {
        if (message_str != null)
          return message_str;
        else
          return "";
      }
      set
      {
        message_str = value;
        // Encoding happens here, once per assignment, using the codepage fixed at construction.
        TextWithHexDecimal twh = new TextWithHexDecimal(codepage);
        message = twh.GetBytes(value);        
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
      // Always throws.
      get { throw new Exception("The method or operation is not implemented."); }
    }

    #endregion
  }
}
