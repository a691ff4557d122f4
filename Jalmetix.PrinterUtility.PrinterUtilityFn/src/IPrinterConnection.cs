namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    using System.Windows.Forms;

    /// <summary>
    /// プリンタへ接続を行なうインターフェースです
    /// </summary>
    public interface IPrinterConnection
    {
        /// <summary>
        /// プリンタへ接続様式の情報をセットした時
        /// PrinterConnectionChangedEventHandler を呼び出せるようにします
        /// </summary>
        /// <param name="handler">PrinterConnectionChangedEventHandler</param>
        void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler);

        /// <summary>
        /// プリンタで対応する機種のリストを取得・設定します
        /// </summary>
        PrinterModel[] SupportedPrinterModels { get; set; }

        /// <summary>
        /// プリンタの機種を取得・設定します
        /// </summary>
        PrinterModel PrinterModel { get; set; }

        /// <summary>
        /// プリンタで対応するモードのリストを取得・設定します
        /// </summary>
        PrinterEmulation[] SupportedPrinterEmulations { get; set; }

        /// <summary>
        /// プリンタで対応するモードを取得・設定します
        /// </summary>
        PrinterEmulation PrinterEmulation { get; set; }

        /// <summary>
        /// プリントを行なうインターフェースの種類のリストを取得・設定します
        /// </summary>
        InterfaceType[] SupportedInterfaceTypes { get; set; }

        /// <summary>
        /// プリントを行なうインターフェースの種類を取得・設定します
        /// </summary>
        InterfaceType InterfaceType { get; set; }

        /// <summary>
        /// ロゴ保存様式を取得・設定します。
        /// </summary>
        LogoStoreStyle LogoStoreStyle { get; set; }

        /// <summary>
        /// プリントを行なうポートの名前を取得・設定します
        /// </summary>
        string PortName { get; set; }

        /// <summary>
        /// プリントを行なうポートの設定を取得・設定します
        /// </summary>
        string PortSettings { get; set; }

        /// <summary>
        /// プリンタにデータを送信し,状態の監視を行ないます
        /// </summary>
        /// <param name="parentWindow">プログレスバーの親ウィンドウ</param>
        /// <param name="setsOfData">
        /// プリンタに対して送信するデータ列の列を指定します
        /// </param>
        /// <param name="pausesAfterData">
        /// 各データの送信後にウェイトを入れるかを指定します
        /// </param>
        /// <param name="openPortTimeout">
        /// タイムアウト時間（秒）（オンラインになるまで試行が継続する待ち時間）
        /// </param>
        /// <param name="dataWriteTimeout">ポートへのデータの書き込みに対するタイムアウト</param>
        /// <param name="progressBarStyle">プログレスバーの表示タイプ</param>
        /// <param name="progressBarTitle">プログレスバーのタイトル</param>
        /// <param name="checkOnlineStatus">オンライン状態をチェックするかどうか</param>
        /// <returns>
        /// データのプリント（送信）に成功した場合はtrue
        /// 失敗した場合はfalse
        /// </returns>
        bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus);

        /// <summary>
        /// プリンタにデータを送信し,状態の監視を行ないます
        /// </summary>
        /// <param name="data">プリンタに対して送信するデータ列</param>
        /// <param name="checkOnlineStatus">オンライン状態をチェックするかどうか</param>
        void SendDataToPrinter(byte[] data, bool checkOnlineStatus);
    }
}
