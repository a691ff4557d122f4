/*
 * Defines the logo editor window that a presenter drives. The presenter registers handlers through
 * the Subscribe methods, which report brightness, width, dithering, restore, test print, export
 * and closing requests. It then uses Initialize, ShowDialog and UpdateLogoPreview to show a logo
 * and its rendered bitmap. Brightness passes through here as an int, while ILogo keeps it as a
 * float. The closing handler receives a flag that says whether the edits should be kept on the
 * logo.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴエディタのインターフェース
    /// </summary>
    internal interface ILogoEditorView
    {
        /// <summary>
        /// 輝度の変更を通知するイベントを購読します
        /// </summary>
        void SubscribeChangeBrightnessRequestedEvent(ChangeBrightnessRequestedHandler handler);
        /// <summary>
        /// サイズの変更を通知するイベントを購読します
        /// </summary>
        void SubscribeChangeSizeRequestedEvent(ChangeSizeRequestedHandler handler);
        /// <summary>
        /// ディザリングの変更を通知するイベントを購読します
        /// </summary>
        void SubscribeChangeDitheringMethodRequestedEvent(ChangeDitheringMethodRequestedHandler handler);
        /// <summary>
        /// 元に戻す通知するイベントを購読します
        /// </summary>
        void SubscribeRestoreOriginalLogoRequestedEvent(RestoreOriginalLogoRequestedEventHandler handler);
        /// <summary>
        /// テストプリントを通知するイベントを購読します
        /// </summary>
        void SubscribeEditedLogoTestPrintRequestedEvent(EditedLogoTestPrintRequestedEventHandler handler);
        /// <summary>
        /// エクスポートを通知するイベントを購読します
        /// </summary>
        void SubscribeEditedLogoExportRequestedEvent(EditedLogoExportRequestedEventHandler handler);
        /// <summary>
        /// 閉じる通知するイベントを購読します
        /// </summary>
        void SubscribeClosingLogoEditorWindowRequestedEvent(ClosingLogoEditorWindowRequestedEventHandler handler);

        /// <summary>
        /// ロゴエディタを開きます
        /// </summary>
        DialogResult ShowDialog(ILogo logo);
        /// <summary>
        /// エディタの表示ビットマップを更新します
        /// </summary>
        void UpdateLogoPreview(Bitmap bitmap, DitheringMethod ditheringMethod, int brightness);
        /// <summary>
        /// 初期化します
        /// </summary>
        void Initialize(string logoName, int maxWidth);
        /// <summary>
        /// Gives access to the editor as a Windows Forms control.
        /// </summary>
        Control View { get; }
        /// <summary>
        /// Shows a message box and returns the button the user chose as a DialogResult.
        /// </summary>
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
