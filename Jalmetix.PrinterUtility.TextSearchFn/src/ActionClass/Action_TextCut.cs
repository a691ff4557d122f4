/*
 * Prints a text message and then cuts the paper, building the whole command itself instead of
 * calling the Action_TextLF build. The message bytes are wrapped by code page and emulation, a cut
 * for the current emulation is appended, and StarCommandBuilder.Projection joins the parts in
 * order.
 */
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
using Jalmetix.PrinterUtility.TextSearchFn.Properties;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.CommandBuilders;

namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	/// <summary>
	/// ラインフィード付きカット
	/// </summary>
	class Action_TextCut:Action_TextLF
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Action_TextCut(PrinterUtilityFn.PrinterEmulation emulation,Language codepage):base(emulation,codepage)
		{
		}
		/// <summary>
		/// 説明取得
		/// </summary>
		protected override string GetDescription(){
			return ActionFactory.ActionList[1];
		}
		/// <summary>
		/// テキスト印刷コマンド作成
		/// </summary>
		protected override byte[] CreateMacroCommand(){
			// With no message string nothing is built, so GetLength reports 0 and no cut is sent.
			if(message_str==null){
				return new byte[]{};
			}
			// message_byte is reused on every call, including the one GetLength makes, so it is
			// cleared to stop earlier builds from piling up.
			message_byte.Clear();

			// Japanese code pages wrap the text in a three-byte pair that differs for StarPRNT;
			// otherwise StarPRNT text goes bare and other emulations use a two-byte pair.
			if(codepage.isJapanese()){
				if(emulation==Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT){
					message_byte.Add(new byte[]{0x1B,0x24,0x01});
					message_byte.Add(message);
					message_byte.Add(new byte[]{0x1B,0x24,0x00});
				} else {
					message_byte.Add(new byte[]{0x1C,0x43,0x01});
					message_byte.Add(message);
					message_byte.Add(new byte[]{0x1C,0x43,0x00});
				}
			} else if(emulation==Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.StarPRNT){
				message_byte.Add(message);
			} else{
				message_byte.Add(new byte[]{0x1C,0x26});
				message_byte.Add(message);
				message_byte.Add(new byte[]{0x1C,0x2E});
			}
			Command_Cut cc=CommandFactory.I.New_Command_Cut();
			cc.Emulation=emulation;
			message_byte.Add(cc.Command);

			return StarCommandBuilder.Projection(message_byte);
		}
		/// <summary>
		/// 長さ取得
		/// </summary>
		protected override int GetLength(){
			return CreateMacroCommand().Length;
		}

		#region 行
		/// <summary>
		/// 自分に似ているか
		/// </summary>
		protected override bool IsSimilar(string description){
			// TestLF descriptions match too.
			if(description==Resources.ActionType_TestLF||description==Resources.ActionType_TestCut){		// ラインフィードのチェックのときにも見よう
				return true;
			}
			return false;
		}
		#endregion
	}
}
