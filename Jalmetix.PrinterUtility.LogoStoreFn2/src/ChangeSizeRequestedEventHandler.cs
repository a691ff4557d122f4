namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// イメージの幅変更のリクエストイベントハンドラ
    /// </summary>
    internal delegate void ChangeSizeRequestedHandler(int newWidth);
}
