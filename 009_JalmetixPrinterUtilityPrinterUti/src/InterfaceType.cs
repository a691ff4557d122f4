namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// プリンタの接続に使用可能なインターフェースの種類
    /// </summary>
    public enum InterfaceType
    {
        /// <summary>
        /// The values are explicit, so they stay fixed if they are stored or cast elsewhere.
        /// </summary>
        Serial = 0,
        Parallel = 1,
        USB = 2,
        Ethernet = 3,
        WiFi = 4,
        Bluetooth = 5,
        /// <summary>
        /// NotSet is 999, outside the 0 to 5 range, so it cannot be mistaken for a real interface.
        /// </summary>
        NotSet = 999
    }
}
