/*
 * Wraps the Action_Logo logo macro with a cut, after the logo in Action_LogoCut and before it in
 * Action_CutLogo. The base logo bytes and a cut command built by CommandFactory.I for the current
 * emulation go into a list in send order, and StarCommandBuilder.Projection turns that list into
 * the single command. GetLength measures that built command rather than adding fixed sizes.
 */
using System.Collections.Generic;
using Jalmetix.PrinterUtility.TextSearchFn.Properties;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.CommandBuilders;

namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	class Action_LogoCut : Action_Logo
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Action_LogoCut(PrinterUtilityFn.PrinterEmulation emulation,Language codepage):base(emulation,codepage)
		{
		}

		/// <summary>
		/// ロゴ印刷コマンド作成
		/// </summary>
		protected override byte[] CreateMacroCommand(){
			// Parts go into this list in the order they will be sent: logo first, then cut.
			List<byte[]> l=new List<byte[]>();
			// ロゴ
			l.Add(base.CreateMacroCommand());

			// カット
			Command_Cut cc=CommandFactory.I.New_Command_Cut();
			// The cut is built for the same emulation as the logo, so its bytes change when the
			// emulation does.
			cc.Emulation=emulation;
			l.Add(cc.Command);

			return StarCommandBuilder.Projection(l);
		}
		/// <summary>
		/// 長さ取得
		/// </summary>
		protected override int GetLength(){
			// Counted from the built command: the cut is 3 bytes in the Star emulations and 5 in ESC/POS.
			return CreateMacroCommand().Length;
		}
		protected override string GetDescription()
		{
			// ActionList index 3 is also used by the other logo-then-cut classes; index 4 marks
			// the cut-first order.
			return ActionFactory.ActionList[3];
		}
		#region 行
		/// <summary>
		/// 自分に似ているか
		/// </summary>
		protected override bool IsSimilar(string description){
			// Returns true for the plain logo description and for either cut order, otherwise
			// false.
			if(description==Resources.ActionType_Logo
				|| description==Resources.ActionType_LogoCut
				|| description==Resources.ActionType_CutLogo
			){	// ロゴカットのチェックのときにも見よう
				return true;
			}
			return false;
		}
		#endregion
	}
}

namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	class Action_CutLogo : Action_Logo
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Action_CutLogo(PrinterUtilityFn.PrinterEmulation emulation,Language codepage):base(emulation,codepage)
		{
		}

		/// <summary>
		/// ロゴ印刷コマンド作成
		/// </summary>
		protected override byte[] CreateMacroCommand(){
			// The cut is added before the logo bytes, reversing the order used in Action_LogoCut.
			List<byte[]> l=new List<byte[]>();
			// カット
			Command_Cut cc=CommandFactory.I.New_Command_Cut();
			cc.Emulation=emulation;
			l.Add(cc.Command);

			// ロゴ
			l.Add(base.CreateMacroCommand());

			return StarCommandBuilder.Projection(l);
		}
		/// <summary>
		/// 長さ取得
		/// </summary>
		protected override int GetLength(){
			// Measured from a fresh build, so it follows the cut order and emulation.
			return CreateMacroCommand().Length;
		}
		protected override string GetDescription()
		{
			return ActionFactory.ActionList[4];
		}
		#region 行
		/// <summary>
		/// 自分に似ているか
		/// </summary>
		protected override bool IsSimilar(string description){
			if(description==Resources.ActionType_Logo
				|| description==Resources.ActionType_LogoCut
				|| description==Resources.ActionType_CutLogo
			){	// ロゴカットのチェックのときにも見よう
				return true;
			}
			return false;
		}
		#endregion
	}
}
