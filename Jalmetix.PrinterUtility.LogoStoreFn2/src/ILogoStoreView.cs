using System.Collections.Generic;
using System.Windows.Forms;
using Jalmetix.Helpers.Imaging;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴストアのインターフェース
    /// </summary>
    internal interface ILogoStoreView
    {
        /// <summary>
        /// ロゴ追加の通知を購読します
        /// </summary>
        void SubscribeAddLogoRequestedEvent(AddLogoRequestedEventHandler handler);
        /// <summary>
        /// ロゴ削除の通知を購読します
        /// </summary>
        void SubscribeDeleteLogoRequestedEvent(DeleteLogoRequestedEventHandler handler);
        /// <summary>
        /// 編集用ロゴテストプリントの通知を購読します
        /// </summary>
        void SubscribeTestPrintRequestedEvent(TestPrintLogoRequestedEventHandler handler);
        /// <summary>
        /// ロゴエクスポートの通知を購読します
        /// </summary>
        void SubscribeExportRequestedEvent(ExportRequestedEventHandler handler);
        /// <summary>
        /// ロゴインポートの通知を購読します
        /// </summary>
        void SubscribeImportRequestedEvent(ImportRequestedEventHandler handler);
        /// <summary>
        /// ロゴ編集の通知を購読します
        /// </summary>
        void SubscribeEditLogoRequestedEventHandler(EditLogoRequestedEventHandler handler);
        /// <summary>
        /// ロゴ転送の通知を購読します
        /// </summary>
        void SubscribeStoreLogoRequestedEventHandler(StoreLogoRequestedEventHandler handler);
        /// <summary>
        /// 選択ロゴ変更の通知を購読します
        /// </summary>
        void SubscribeChangeSelectedLogoRequestedEvent(ChangeSelectedLogoRequestedEventHandler handler);
        /// <summary>
        /// KeyCode編集の通知を購読します
        /// </summary>
        void SubscribeEditKeyCodeRequestedEvent(EditKeyCodeRequestedEventHandler handler);
        /// <summary>
        /// 保存済みロゴテストプリントの通知を購読します
        /// </summary>
        void SubscribeTestPrintStoredLogoRequestedEvent(TestPrintStoredLogoRequestedEventHandler handler);
        /// <summary>
        /// 保存済みロゴ削除の通知を購読します
        /// </summary>
        void SubscribeDeleteStoredLogoRequestedEvent(DeleteStoredLogoRequestedEventHandler handler);
        /// <summary>
        /// 保存済みロゴテストプリント（全ロゴ）の通知を購読します
        /// </summary>
        void SubscribeTestPrintAllStoredLogoRequestedEvent(TestPrintAllStoredLogoRequestedEventHandler handler);
        /// <summary>
        /// 保存済みロゴ削除（すべてのロゴ）の通知を購読します
        /// </summary>
        void SubscribeDeleteAllStoredLogoRequestedEvent(DeleteAllStoredLogoRequestedEventHandler handler);
        /// <summary>
        /// 保存済みロゴ情報のリロード通知を購読します
        /// </summary>
        void SubscribeReloadStoredLogoRequestedEvent(ReloadStoredLogoRequestedEventHandler handler);
        /// <summary>
        /// 前回起動時の状態をロード通知を購読します
        /// </summary>
        void SubscribeLoadLastSettingRequestedEvent(LoadLastSettingRequestedEventHandler handler);
        /// <summary>
        /// ロゴストア機能の終了を購読します
        /// </summary>
        void SubscribeLeaveLogoStoreFnRequestedEvent(LeaveLogoStoreFnRequestedEventHandler handler);
        /// <summary>
        /// 表示コントロールを取得します
        /// </summary>
        Control View { get; }
        /// <summary>
        /// ロゴリストの表示を更新します
        /// </summary>
        void RefreshLogoList(Dictionary<string, ILogo> logoList);
        /// <summary>
        /// UIを更新します
        /// </summary>
        void RefreshUI();
        /// <summary>
        /// 追加ロゴ選択ダイアログ
        /// </summary>
        string[] ShowAddLogoFileDialog();
        /// <summary>
        /// エクスポートダイアログ
        /// </summary>
        bool ShowExportFileDialog(out string filename, out int filterIndex);
        /// <summary>
        /// インポートダイアログ
        /// </summary>
        string ShowImportFileDialog();
        /// <summary>
        /// ロゴリストの個数を取得
        /// </summary>
        int GetLogoListItemCount();
        /// <summary>
        /// 保存済みロゴリストの個数を取得
        /// </summary>
        int GetStoredLogoListItemCount();

        /// <summary>
        /// 選択されたロゴのインデックスを取得
        /// </summary>
        int[] GetSelectedLogoListIndices();


        /// <summary>
        /// 選択された保存済みロゴのキーコードを取得
        /// </summary>
        string[] GetSelectedStoredLogoKeyCodes();
        /// <summary>
        /// プレビュー画像を設定
        /// </summary>
        void SetPreviewImage(IBitmap bitmap);
        /// <summary>
        /// プリンタ容量情報を設定
        /// </summary>
        void SetPrinterCapacity(int? total, int? free, int? stored, int? rest);
        /// <summary>
        /// 指定キー入力機能の表示を変更
        /// </summary>
        void SetSpecifyKeyCodeGroupBoxVisible(bool isVisible);

        /// <summary>
        /// 保存済みロゴのキーコードを表示
        /// </summary>
        void ShowStoredKeyCode(string[] KeyCode);


        /// <summary>
        /// Overload that shows each stored key code with the size of its logo; keyCodeArray and
        /// logoSizeArray are matched by index, so they must be the same length.
        /// </summary>
        void ShowStoredKeyCode(string[] keyCodeArray, int[] logoSizeArray);
        /// <summary>
        /// ロゴリストをクリア
        /// </summary>
        void ClearLogoList();
        /// <summary>
        /// 選択済みキーコードを取得
        /// </summary>
        string[] GetSelectedKeyCode();
        /// <summary>
        /// 入力中のキーコードを取得
        /// </summary>
        string GetEditingKeyCode(int n);
        /// <summary>
        /// ロゴリストにフォーカスを移動
        /// </summary>
        void SetFocusToLogoList();
        /// <summary>
        /// 保存済みロゴリストにフォーカスを移動
        /// </summary>
        void SetFocusToStoredLogoList();
        /// <summary>
        /// Shows a message box over the store screen and returns the button pressed, so callers can
        /// branch on a confirmation.
        /// </summary>
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
