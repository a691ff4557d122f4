/*
 * Builds a logo-print command from up to two characters typed into a text cell. The typed text is
 * kept in message through IAction.SelectedItem. At build time it is inserted, padded, into a fixed
 * command string, which TextWithHexDecimal turns into bytes for the codepage. Under StarLine or
 * StarPage the build throws, as do reading SelectedIndex and MacroDescriptionCommand.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.CommandBuilders;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
  class Action_Logo2 : IAction, ICommand
	{
    /// <summary>
    /// The raw text from the grid cell; it stays null until SelectedItem is set.
    /// </summary>
    protected string message;

    protected PrinterEmulation emulation;
    protected Language codepage;

    public Action_Logo2(PrinterEmulation emulation, Language codepage)
    {
      this.emulation = emulation;
      this.codepage = codepage;
    }
    #region ICommand 実装

    protected virtual byte[] CreateMacroCommand()
    {
      List<byte> command = new List<byte>();
      TextWithHexDecimal twh = new TextWithHexDecimal(codepage);
      string data = string.Empty;

      // Both Star emulations throw NotImplementedException, so bytes are only produced for
      // emulations that reach the else branch.
      if (emulation == PrinterEmulation.StarLine)
      {
        throw new NotImplementedException();
      }
      else if (emulation == PrinterEmulation.StarPage)
      {
        throw new NotImplementedException();
      }
      else
      {
        // デフォルトビットマップ印字コマンド
        //　「ロゴ２」（ビットマップ）　現状の固定設定
        // %d :ロゴ（２バイト）、%d ：ノベーション（２バイト）、
        // %d : ロゴ数（１バイト）、{1,1}： プリンタにダウンロード済みのロゴ 1 を 1 回印字
        // "\x1D8L\x06\x00\x00\x00\x30\x45" : GS 8 L ロゴ印字
        data = "\u001D8L\u0006\u0000\u0000\u00000E" + (message ?? string.Empty).PadRight(2) +"\x01\x01";

        //デリミタ追加
        data += "\n";
      }

      // For example, message "7" becomes "7 " after PadRight(2), and a null message becomes two
      // spaces. Longer text is not cut, because PadRight only pads. The trailing newline is part
      // of the returned bytes.
      return twh.GetBytes(data);
    }

    protected virtual int GetLength()
    {
      // The length is found by building the whole command, so it throws under the Star emulations
      // just as MacroCommand does.
      return CreateMacroCommand().Length;
    }

    protected virtual string GetDescription()
    {
      return ActionFactory.ActionList[2];
    }
    protected virtual bool IsSimilar(string description)
    {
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
            // MaxInputLength 2 matches the two-character slot the message is padded into.
            DataGridViewTextBoxCell cell =
              new DataGridViewTextBoxCell() { MaxInputLength = 2 };
        return cell;
      }
    }

      string[] IAction.ParameterList
      {
          // Wraps the current text in a one-element array; the element is null if nothing has been
          // set.
          get { return new string[] { message }; }
      }

      string IAction.Description
      {
          get { return GetDescription(); }
      }

      int IAction.SelectedIndex
      {
          get
          {
              // Reading always throws. Writes are accepted and ignored, since this action has no
              // list to index.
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
              if (message != null)
                  return message;
              else
                  return string.Empty;
          }
          set
          {
              // No encoding happens here; the text is encoded each time the command is built.
              message = value;
          }
      }

    ICommand IAction.GetCommandInterface()
    {
      return this;
    }
    bool IAction.IsSameKind(string description)
    {
      // Checks the same three names as IsSimilar, but inline, so a subclass overriding IsSimilar
      // does not change this result.
      if (description == Properties.Resources.ActionType_Logo
        || description == Properties.Resources.ActionType_LogoCut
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
      // Always throws; callers must not ask this action for a description command.
      get { throw new Exception("The method or operation is not implemented."); }
    }
    #endregion
  }
}
