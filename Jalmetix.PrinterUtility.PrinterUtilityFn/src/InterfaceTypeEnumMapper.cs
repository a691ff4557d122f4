namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    using System;

    /// <summary>
    /// InterfaceType を文字列に置き換えできるオブジェクトです
    /// InterfaceTypeEnumMapper オブジェクトを作成する事はできません
    /// </summary>
    public sealed class InterfaceTypeEnumMapper
    {
        #region Public Constants

        /// <summary>
        /// Interface names, one per canonical member. The switches below name only the canonical
        /// members, so an alias such as USBPrn maps as USB does.
        /// </summary>
        public const string Serial = "Serial";
        public const string Parallel = "Parallel";
        public const string USB = "USB";
        public const string Ethernet = "Ethernet";
        public const string WiFi = "WiFi";
        public const string Bluetooth = "Bluetooth";
        public const string NotSet = "NotSet";

        #endregion Public Constants

        #region Private Constants

        /// <summary>
        /// Port names are "TCP:&lt;ip&gt;", "USBPRN:&lt;queue&gt;", "USBVEN:COMn", "BT:COMn", "COMn" and "LPTn".
        /// </summary>
        private const string TCP_Prefix = "TCP:";
        private const string USBPRN_Prefix = "USBPRN:";
        private const string USBVEN_Prefix = "USBVEN:";
        private const string BT_Prefix = "BT:";
        private const string COM_Prefix = "COM";
        private const string LPT_Prefix = "LPT";

        #endregion Private Constants

        #region Constructors

        private InterfaceTypeEnumMapper()
        {
        }

        #endregion Constructors

        #region Public Methods (static)

        /// <summary>
        /// InterfaceType列挙型 値 から インターフェース名へ変換します
        /// </summary>
        /// <param name="value">InterfaceType列挙型 値</param>
        /// <returns>インターフェース名</returns>
        public static string MapValue(InterfaceType value)
        {
            switch (value)
            {
                case InterfaceType.Serial:
                    return Serial;
                case InterfaceType.Parallel:
                    return Parallel;
                case InterfaceType.USB:
                    return USB;
                case InterfaceType.Ethernet:
                    return Ethernet;
                case InterfaceType.WiFi:
                    return WiFi;
                case InterfaceType.Bluetooth:
                    return Bluetooth;
                case InterfaceType.NotSet:
                    return NotSet;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// インターフェース名 から InterfaceType列挙型 値 へ変換します
        /// </summary>
        /// <param name="value">インターフェース名</param>
        /// <returns>InterfaceType列挙型 値</returns>
        public static InterfaceType MapValue(string value)
        {
            switch (value)
            {
                case Serial:
                    return InterfaceType.Serial;
                case Parallel:
                    return InterfaceType.Parallel;
                case USB:
                    return InterfaceType.USB;
                case Ethernet:
                    return InterfaceType.Ethernet;
                case WiFi:
                    return InterfaceType.WiFi;
                case Bluetooth:
                    return InterfaceType.Bluetooth;
                case NotSet:
                    return InterfaceType.NotSet;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// InterfaceType列挙型 値 から 表示名へ変換します
        /// </summary>
        /// <param name="value">InterfaceType列挙型 値</param>
        /// <returns>表示名</returns>
        public static string MapDisplayValue(InterfaceType value)
        {
            // Only WiFi reads differently from its name. NotSet has no display name; the main
            // window shows it as an empty text itself.
            switch (value)
            {
                case InterfaceType.Serial:
                    return Serial;
                case InterfaceType.Parallel:
                    return Parallel;
                case InterfaceType.USB:
                    return USB;
                case InterfaceType.Ethernet:
                    return Ethernet;
                case InterfaceType.WiFi:
                    return "Wireless LAN";
                case InterfaceType.Bluetooth:
                    return Bluetooth;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// ポート名 から InterfaceType列挙型 値 へ変換します
        /// </summary>
        /// <param name="portName">ポート名</param>
        /// <returns>InterfaceType列挙型 値 (USBPRN と USBVEN は USB)</returns>
        public static InterfaceType IOPortNameInterpreter(string portName)
        {
            // The prefixed forms come before COM, since "USBVEN:COMn" and "BT:COMn" hold a COM
            // name. Any other name (a Windows queue or port name) gives NotSet.
            if (portName.StartsWith(TCP_Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return InterfaceType.Ethernet;
            }
            if (portName.StartsWith(USBPRN_Prefix, StringComparison.OrdinalIgnoreCase) ||
                portName.StartsWith(USBVEN_Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return InterfaceType.USB;
            }
            if (portName.StartsWith(BT_Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return InterfaceType.Bluetooth;
            }
            if (portName.StartsWith(COM_Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return InterfaceType.Serial;
            }
            if (portName.StartsWith(LPT_Prefix, StringComparison.OrdinalIgnoreCase))
            {
                return InterfaceType.Parallel;
            }
            return InterfaceType.NotSet;
        }

        #endregion Public Methods (static)
    }
}
