/*
 * Extends the Action_Logo2 logo macro with a paper cut: Action_Logo2Cut puts the cut after the
 * logo bytes and Action_CutLogo2 puts it before them. Each builds a part list, takes a cut command
 * from CommandFactory.I set to the current emulation, and passes the list in order to
 * StarCommandBuilder.Projection. Length comes from building the whole command, so it includes the
 * cut.
 */
using System.Collections.Generic;
using Jalmetix.PrinterUtility.TextSearchFn.Properties;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.CommandBuilders;

namespace Jalmetix.PrinterUtility.TextSearchFn.ActionClass
{
	class Action_Logo2Cut : Action_Logo2
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Action_Logo2Cut(PrinterUtilityFn.PrinterEmulation emulation,Language codepage):base(emulation,codepage)
		{
		}

		/// <summary>
		/// ロゴ印刷コマンド作成
		/// </summary>
		protected override byte[] CreateMacroCommand(){
			// List order is send order, so the logo is added before the cut here.
			List<byte[]> l=new List<byte[]>();
			// ロゴ
			l.Add(base.CreateMacroCommand());

			// カット
			Command_Cut cc=CommandFactory.I.New_Command_Cut();
			cc.Emulation=emulation;
			l.Add(cc.Command);

			return StarCommandBuilder.Projection(l);
		}
		/// <summary>
		/// 長さ取得
		/// </summary>
		protected override int GetLength(){
			// Counted from the built command, cut included, as Action_TextCut does.
			return CreateMacroCommand().Length;
		}
		protected override string GetDescription()
		{
			// Index 3 is shared with the other logo-then-cut classes, while Action_CutLogo2 uses
			// index 4.
			return ActionFactory.ActionList[3];
		}
		#region 行
		/// <summary>
		/// 自分に似ているか
		/// </summary>
		protected override bool IsSimilar(string description){
			// Plain logo and both cut orders all match; a null or any other string gives false.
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
	class Action_CutLogo2 : Action_Logo2
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Action_CutLogo2(PrinterUtilityFn.PrinterEmulation emulation,Language codepage):base(emulation,codepage)
		{
		}

		/// <summary>
		/// ロゴ印刷コマンド作成
		/// </summary>
		protected override byte[] CreateMacroCommand(){
			List<byte[]> l=new List<byte[]>();
			// カット
			Command_Cut cc=CommandFactory.I.New_Command_Cut();
			// The cut must carry the same emulation as the logo, or its bytes would not fit the
			// printer's command set.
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
			// Builds the full command on every call, so the result changes with the emulation in
			// use.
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
