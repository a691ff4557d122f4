using System.Drawing;
using Jalmetix.Helpers.Imaging;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴのインターフェース
    /// </summary>
    internal interface ILogo
    {
        /// <summary>
        /// 元のビットマップ
        /// </summary>
        IBitmap OriginalBitmap { get; }
        /// <summary>
        /// サイズ調整済みのビットマップ
        /// </summary>
        IBitmap ScaledBitmap { get; }
        /// <summary>
        /// サイズ調整済みディザリング適用済みのビットマップ
        /// </summary>
        IBitmap ScaledAndDitheredBitmap { get; }
        /// <summary>
        /// エクスポート用のビットマップ
        /// </summary>
        Bitmap ExportBitmap { get; }
        /// <summary>
        /// ロゴファイル名
        /// </summary>
        string Filename { get; }
        /// <summary>
        /// ロゴのファイルサイズ
        /// </summary>
        int FileSize { get; }
        /// <summary>
        /// 輝度
        /// </summary>
        float Brightness { get; }
        /// <summary>
        /// ディザリング方式
        /// </summary>
        DitheringMethod DitheringMethod { get; }
        /// <summary>
        /// 画像サイズ
        /// </summary>
        Size Size { get; }
        /// <summary>
        /// 元の画像に戻す
        /// </summary>
        void RestoreOriginal();
        /// <summary>
        /// リサイズ
        /// </summary>
        void Resize(int newWidth);
        /// <summary>
        /// ディザリング
        /// </summary>
        void ApplyDithering(DitheringMethod ditheringMethod, float brightness);
        /// <summary>
        /// 画像ファイルをリロード
        /// </summary>
        void ReloadBitmap();
    }
}
