namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// プリンタとの通信を利用した処理を行なうモジュールのインターフェース
    /// </summary>
    public interface IPrinterUtilityFn
    {
        /// <summary>
        /// プリンタへの通信を行なうオブジェクトを設定します（初期化処理）
        /// </summary>
        /// <param name="printerConnection">
        /// プリンタとの通信を行なうオブジェクト
        /// </param>
        void Initialize(IPrinterConnection printerConnection);

        /// <summary>
        /// プラグインの代表画像を取得します
        /// </summary>
        Image Icon { get; }

        /// <summary>
        /// プラグインのエントリとなるタイトルを取得します
        /// </summary>
        string Title { get; }

        /// <summary>
        /// プラグインの説明を取得します
        /// </summary>
        string Description { get; }

        /// <summary>
        /// プラグインのUIを取得します
        /// </summary>
        Control Display { get; }

        /// <summary>
        /// プラグインのヘルプを取得します
        /// </summary>
        string Help { get; }

        /// <summary>
        /// プラグインのバージョンを取得します
        /// </summary>
        Version Version { get; }
        
        /// <summary>
        /// プラグインの表示順位を取得します
        /// </summary>
        int DisplayOrderRank { get; }
    }
}
