/*
 * Builds a logo-print command whose form depends on what was typed in a two-character cell. A
 * single character or an all-digit entry is sent as a numbered logo; anything else is inserted as
 * text into a fixed command string. checkInputnum both classifies the text and stores the parsed
 * number in num, which CreateMacroCommand reads afterwards, so it must run before the numbered
 * branch. StarLine and ESC/POS are handled, and StarPage throws. The text reaches the class only
 * through IAction.SelectedItem.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.CommandBuilders;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
  class Action_Logo3 : IAction, ICommand
  {
    protected string message;
    protected PrinterEmulation emulation;
    protected Language codepage;
    /// <summary>
    /// Set only by checkInputnum when the text is all digits; otherwise it keeps its previous
    /// value, starting at 0.
    /// </summary>
    int num;

    /// <summary>
    /// Same sequences as Action_Logo: the Star emulations use the three-byte one, and the others
    /// use the two-byte one.
    /// </summary>
    protected static byte[] trailer_starline = new byte[] { 0x1B, 0x1C, 0x70 };
    protected static byte[] trailer_starpage = new byte[] { 0x1B, 0x1C, 0x70 };
    protected static byte[] trailer_escpos = new byte[] { 0x1C, 0x70 };

    public Action_Logo3(PrinterEmulation emulation, Language codepage)
    {
      this.emulation = emulation;
      this.codepage = codepage;
    }
    #region ICommand 実装

    protected virtual byte[] CreateMacroCommand()
    {
      List<byte[]> command = new List<byte[]>();
      TextWithHexDecimal twh = new TextWithHexDecimal(codepage);
      bool boolChecknum = false;
      string data = string.Empty;


      //string から byte 配列への変換
      System.Text.Encoding.Unicode.GetBytes(message);


      //入力の判定
      boolChecknum = checkInputnum();

      //印字コマンドの判定
      if (emulation == PrinterEmulation.StarLine)
      {
        //Logo3の場合の印字コマンド
        if (message.Length == 1 ||boolChecknum)
        {
          // Reached when the text is one character or all digits. num then gives the logo byte,
          // e.g. "12" sends 12 (0x0C) followed by 0x30.
          command.Add(trailer_starline);
          // The (byte) cast keeps only the low eight bits; with the two-character cell limit, a
          // parsed value is at most 99.
          command.Add(new byte[] { (byte)num, 0x30 });

          // Returns here, so the string-building code below only handles text that is neither one
          // character nor all digits.
          return StarCommandBuilder.Projection(command);
        }

        //Logoの場合の印字コマンド
        // %d :ロゴ（１バイト）、%d ：ノベーション（１バイト）、
        // "\x1B\x1D8L\x06\x00\x00\x00\x30\x45 ```` \x01\x01 "　は固定値
        data = "\u001B\u001D8L\u0006\u0000\u0000\u00000E" + message.PadRight(2) + "\x01\x01";

        //デリミタ追加
        data += "\n";
      }
      else if (emulation == PrinterEmulation.StarPage)
      {
        throw new NotImplementedException();
      }
      else
      {
        if (message.Length == 1 || boolChecknum)
        {
          //ESC_POSの1&3の場合の印字コマンド
          command.Add(trailer_escpos);
          command.Add(new byte[] { (byte)num, 0x30 });

          return StarCommandBuilder.Projection(command);
        }
        else
        {
          //ESC_POSの2の場合の印字コマンド
          // %d :ロゴ（１バイト）、%d ：ノベーション（１バイト）、
          // "\x1D8L\x06\x00\x00\x00\x30\x45 ```` \x01\x01 "　は固定値
          data = "\u001D8L\u0006\u0000\u0000\u00000E" + message.PadRight(2) + "\x01\x01";

          //デリミタ追加
          data += "\n";
        }
      }

      // Only the string form reaches this line, always with text of two or more characters, so
      // PadRight(2) changes nothing for input limited to two characters. TextWithHexDecimal
      // encodes the string with the codepage.
      return twh.GetBytes(data);
    }
      

    protected virtual int GetLength()
    {
      // Builds the full command to measure it, so the length differs by branch and the call throws
      // under StarPage.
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

    /// <summary>
    /// Returns true only when every character is a digit. An empty string returns false.
    /// </summary>
    private bool checkInputnum()
    {
      char checkone;
      bool boolCheck= false;
      if (message.Length == 0)
      {
        return boolCheck;
      }
      //数字かどうかの判定
      foreach (char st in message)
      {
        checkone = st;
        if (checkone < '0' || '9' < checkone)
        {
          boolCheck = false;
          return boolCheck;
        }
      }

      // Reached only when every character is between '0' and '9', so int.Parse sees digits only;
      // e.g. "07" stores 7.
      num = int.Parse(message);
      return true;
    }    
    #endregion

    #region IAction メンバ

    DataGridViewCell IAction.ParameterCell
    {
      get
      {
        // MaxInputLength 2 keeps typed entries within the two-character slot used by both command
        // forms.
        DataGridViewTextBoxCell cell =
          new DataGridViewTextBoxCell() { MaxInputLength = 2 };
        return cell;
      }
    }

    string[] IAction.ParameterList
    {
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
        // Reading always throws; writes are ignored.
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
        // The text is stored as given and classified again on every build.
        message = value;
      }
    }

    ICommand IAction.GetCommandInterface()
    {
      return this;
    }
    bool IAction.IsSameKind(string description)
    {
      // Same three names as IsSimilar, checked inline rather than by calling it.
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
      // Always throws.
      get { throw new Exception("The method or operation is not implemented."); }
    }
    #endregion
  }
}
