namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// イメージの輝度変更のリクエストイベントハンドラ
    /// </summary>
    internal delegate void ChangeBrightnessRequestedHandler(int newBrightness);
}
