////////////////////////////////////////////////////////////////////////////////
//
// OPOSValues.cs
//
// OPOS レジストリ登録情報を記述する際に必要となる各種定数（キー名、バリュー名、バリュー値）
// の定義部が記述されている。
//
////////////////////////////////////////////////////////////////////////////////
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Groups the registry paths, value names and value texts for the OPOS entries with static
	/// methods that turn a printer model, character region, ink ribbon, interface type or port text
	/// into the string stored under one value name. Nothing here reads or writes the registry
	/// itself; each method only returns text. When no case matches, most methods return null or a
	/// fixed fallback rather than throwing. Apart from the version numbers, which are int, every
	/// value is a string even when it holds digits.
	/// </summary>
	internal sealed class OPOSValues
	{
		#region 定数定義部：REGKEY_POSPRINTER_CO

		/// <summary>
		/// REGKEY_POSPRINTER_CO：HKEY_CURRENT_USERを初期ディレクトリとしています。
		/// </summary>
		public const string REGKEY_POSPRINTER_CO				= @"Software\Classes\OPOS.POSPrinter";
		/// <summary>
		/// REGKEY_POSPRINTER_CO_CLSID：HKEY_CURRENT_USERを初期ディレクトリとしています。
		/// </summary>
		public const string REGKEY_POSPRINTER_CO_CLSID			= @"Software\Classes\OPOS.POSPrinter\CLSID";
		/// <summary>
		/// REGKEY_POSPRINTER_CO_CURVER：HKEY_CURRENT_USERを初期ディレクトリとしています。
		/// </summary>
		public const string REGKEY_POSPRINTER_CO_CURVER			= @"Software\Classes\OPOS.POSPrinter\CurVer";
		/// <summary>
		/// REGKEY_POSPRINTER_CO_1_13：HKEY_CURRENT_USERを初期ディレクトリとしています。
		/// </summary>
		public const string REGKEY_POSPRINTER_CO_1_13			= @"Software\Classes\OPOS.POSPrinter.1.13";
		/// <summary>
		/// REGKEY_POSPRINTER_CO_1_13_CLSID：HKEY_CURRENT_USERを初期ディレクトリとしています。
		/// </summary>
		public const string REGKEY_POSPRINTER_CO_1_13_CLSID		= @"Software\Classes\OPOS.POSPrinter.1.13\CLSID";

		/// <summary>
		/// Holds only the opening words of VAL_POSPRINTER_CO and VAL_POSPRINTER_CO_1_13, without
		/// the version and bracketed text that follow them.
		/// </summary>
		public const string VAL_POSPRINTER_CO_PREFIX			= "OPOS POSPrinter Control";
		/// <summary>
		/// Has the same text as VAL_POSPRINTER_CO_1_13, but the two are separate constants, so
		/// editing one leaves the other with the old name.
		/// </summary>
		public const string VAL_POSPRINTER_CO					= "OPOS POSPrinter Control 1.13.000 [Public, by CRM/RCS-Dayton]";
		/// <summary>
		/// VAL_POSPRINTER_CO_CLSID：[XYSSSSSS-ZZZZ-WWWW-0000-000000000000]部分は{CC}を強制的に補っている。
		/// </summary>
		public const string VAL_POSPRINTER_CO_CLSID				= @"{CCB90152-B81E-11D2-AB74-0040054C3719}";
		/// <summary>
		/// Same text as the last path segment of REGKEY_POSPRINTER_CO_1_13, so the CurVer entry
		/// names that versioned key; if one is renamed without the other, CurVer points at a key
		/// these constants never build.
		/// </summary>
		public const string VAL_POSPRINTER_CO_CURVER			= "OPOS.POSPrinter.1.13";
		public const string VAL_POSPRINTER_CO_1_13				= "OPOS POSPrinter Control 1.13.000 [Public, by CRM/RCS-Dayton]";
		/// <summary>
		/// VAL_POSPRINTER_CO_1_13_CLSID：[XYSSSSSS-ZZZZ-WWWW-0000-000000000000]部分は{CC}を強制的に補っている。
		/// </summary>
		public const string VAL_POSPRINTER_CO_1_13_CLSID		= @"{CCB90152-B81E-11D2-AB74-0040054C3719}";
		/// <summary>
		/// One of the few int constants in this class; the other numeric-looking values, such as
		/// VAL_TIMEOUT_DEFAULT or the device classes, are held as text.
		/// </summary>
		public const int VAL_POSPRINTER_CCO_VERSION			    = 1013000;
		/// <summary>
		/// SO名
		/// </summary>
		public const string VAL_POSPRINTER_SO					= "T25 OPOS POSPrinter Service Object 2009";
		/// <summary>
		/// Differs from VAL_POSPRINTER_CCO_VERSION (1013000) only in its last digits, 1013005, so
		/// the two version constants are not interchangeable.
		/// </summary>
		public const int VAL_POSPRINTER_SO_VERSION			    = 1013005;

		#endregion

		#region 定数定義部：REGKEY_CASHDRAWER_CO

		/// <summary>
		/// The cash drawer paths follow the same layout as the POSPrinter group above: a root key,
		/// its CLSID and CurVer subkeys, and a versioned key that has its own CLSID subkey.
		/// </summary>
		public const string REGKEY_CASHDRAWER_CO				= @"Software\Classes\OPOS.CashDrawer";
		public const string REGKEY_CASHDRAWER_CO_CLSID			= @"Software\Classes\OPOS.CashDrawer\CLSID";
		public const string REGKEY_CASHDRAWER_CO_CURVER			= @"Software\Classes\OPOS.CashDrawer\CurVer";
		public const string REGKEY_CASHDRAWER_CO_1_13			= @"Software\Classes\OPOS.CashDrawer.1.13";
		public const string REGKEY_CASHDRAWER_CO_1_13_CLSID		= @"Software\Classes\OPOS.CashDrawer.1.13\CLSID";

		/// <summary>
		/// Like VAL_POSPRINTER_CO_PREFIX, it holds only the opening words of VAL_CASHDRAWER_CO and
		/// VAL_CASHDRAWER_CO_1_13, without their version text.
		/// </summary>
		public const string VAL_CASHDRAWER_CO_PREFIX			= "OPOS CashDrawer Control";
		public const string VAL_CASHDRAWER_CO					= "OPOS CashDrawer Control 1.13.000 [Public, by CRM/RCS-Dayton]";
		/// <summary>
		/// VAL_CASHDRAWER_CO_CLSID：[XYPPPDDD-ZZZZ-WWWW-0000-000000000000]部分は{CC}を強制的に補っている。
		/// </summary>
		public const string VAL_CASHDRAWER_CO_CLSID				= @"{CCB90042-B81E-11D2-AB74-0040054C3719}";
		/// <summary>
		/// Matches the last segment of REGKEY_CASHDRAWER_CO_1_13, mirroring
		/// VAL_POSPRINTER_CO_CURVER, so the two must be renamed together.
		/// </summary>
		public const string VAL_CASHDRAWER_CO_CURVER			= "OPOS.CashDrawer.1.13";
		public const string VAL_CASHDRAWER_CO_1_13				= "OPOS CashDrawer Control 1.13.000 [Public, by CRM/RCS-Dayton]";
		/// <summary>
		/// VAL_CASHDRAWER_CO_1_13_CLSID：[XYPPPDDD-ZZZZ-WWWW-0000-000000000000]部分は{CC}を強制的に補っている。
		/// </summary>
		public const string VAL_CASHDRAWER_CO_1_13_CLSID		= @"{CCB90042-B81E-11D2-AB74-0040054C3719}";
		/// <summary>
		/// Holds the same number as VAL_POSPRINTER_CCO_VERSION, but as a separate constant, so
		/// changing one does not change the other.
		/// </summary>
		public const int VAL_CASHDRAWER_CCO_VERSION				= 1013000;
		/// <summary>
		/// SO名
		/// </summary>
		public const string VAL_CASHDRAWER_SO					= "T25 OPOS CashDrawer ServiceObject 2009";
		/// <summary>
		/// Same number as VAL_POSPRINTER_SO_VERSION (1013005), kept separately for the drawer
		/// entries.
		/// </summary>
		public const int VAL_CASHDRAWER_SO_VERSION				= 1013005;

		#endregion

		#region 定数定義部：REGKEY_SERVICEOPOS

		/// <summary>
		/// REGKEY_OPOS_BASE：HKEY_LOCAL_MACHINEを初期ディレクトリとしています。
		/// </summary>
		public const string REGKEY_OPOS_BASE					= @"SOFTWARE\OLEforRetail\ServiceOPOS";
		/// <summary>
		/// REGKEY_POSPRINTER
		/// </summary>
		public const string REGKEY_POSPRINTER					= @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";
		/// <summary>
		/// REGKEY_CASHDRAWER
		/// </summary>
		public const string REGKEY_CASHDRAWER					= @"SOFTWARE\OLEforRetail\ServiceOPOS\CashDrawer";

		/// <summary>
		/// 「規定値」レジストリキー値
		/// </summary>
		/// <remarks>
		/// レジストリキー「規定値」は、定数化できないため、ここで値を設定しています。
		/// </remarks>
		public const string KEY_DEFAULT							= @"";
		/// <summary>
		/// OPOSクラスＩＤ：POSPrinter用
		/// </summary>
		public const string VAL_POSPRINTER_CLASSID				= "T25.OPOSPOSPrinter.Service.2009";
		/// <summary>
		/// OPOSクラスＩＤ：POSPrinter用：BSC10, EDYセット製品用
		/// </summary>
		public const string VAL_POSPRINTER_BSC10_CLASSID		= "T25.OPOSPOSPrinter.Service.2009.T25";
		/// <summary>
		/// OPOSクラスＩＤ：POSPrinter用：BSC10,BSC10BR単体製品用
		/// </summary>
		public const string VAL_POSPRINTER_BSC10BR_CLASSID		= "T25.OPOSPOSPrinter.Service.2009.BSC10BR";
		/// <summary>
		/// OPOSクラスＩＤ：CashDrawer用
		/// </summary>
		public const string VAL_CASHDRAWER_CLASSID				= "T25.OPOSCashDrawer.Service.2009";
		/// <summary>
		/// OPOSクラスＩＤ：CashDrawer用：BSC10, EDYセット製品用
		/// </summary>
		public const string VAL_CASHDRAWER_BSC10_CLASSID		= "T25.OPOSCashDrawer.Service.2009.T25";
		/// <summary>
		/// OPOSクラスＩＤ：CashDrawer用：BSC10,BSC10BR単体製品用
		/// </summary>
		public const string VAL_CASHDRAWER_BSC10BR_CLASSID		= "T25.OPOSCashDrawer.Service.2009.BSC10BR";

		/// <summary>
		/// OPOSサービスオブジェクト：キー名
		/// </summary>
		public const string KEY_SERVICE							= @"Service";
		/// <summary>
		/// OPOSサービスオブジェクト：POSPrinter
		/// </summary>
		public const string VAL_POSPRINTER_SERVICE				= "POSPrinterSO.dll";
		/// <summary>
		/// OPOSサービスオブジェクト：CashDrawer
		/// </summary>
		public const string VAL_CASHDRAWER_SERVICE				= "CashDrawerSO.dll";

		/// <summary>
		/// OPOSバージョン：キー名
		/// </summary>
		public const string KEY_VERSION							= @"Version";
		/// <summary>
		/// OPOSバージョン：POSPrinter用
		/// </summary>
		public const string VAL_POSPRINTER_VERSION				= @"1.13";
		/// <summary>
		/// OPOSバージョン：CashDrawer用
		/// </summary>
		public const string VAL_CASHDRAWER_VERSION				= @"1.13";

		/// <summary>
		/// デバイス記述：キー名
		/// </summary>
		public const string KEY_DESCRIPTION						= @"Description";
		/// <summary>
		/// デバイス記述：POSPrinter用：prefix
		/// </summary>
		public const string VAL_POSPRINTER_DESCRIPTION_PREFIX	= "MP ";
		/// <summary>
		/// デバイス記述：POSPrinter用：suffix
		/// </summary>
		public const string VAL_POSPRINTER_DESCRIPTION_SUFFIX	= " OPOS POSPrinter";
		/// <summary>
		/// デバイス記述：CashDrawer用：prefix
		/// </summary>
		public const string VAL_CASHDRAWER_DESCRIPTION_PREFIX	= "MP ";
		/// <summary>
		/// デバイス記述：CashDrawer用：suffix
		/// </summary>
		public const string VAL_CASHDRAWER_DESCRIPTION_SUFFIX	= " OPOS CashDrawer";

		/// <summary>
		/// デバイスクラス：キー名
		/// </summary>
		public const string KEY_DEVICECLASS						= @"DeviceClass";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP651
		/// </summary>
		public const string VAL_TSP651_DEVICECLASS				= @"9";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP651J
		/// </summary>
		public const string VAL_TSP651J_DEVICECLASS				= @"10";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP654, BSC10U
		/// </summary>
		public const string VAL_TSP654_DEVICECLASS				= @"9";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP654J, BSC10UJ
		/// </summary>
		public const string VAL_TSP654J_DEVICECLASS				= @"10";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP654II, BSC10
		/// </summary>
		public const string VAL_TSP654II_DEVICECLASS			= @"15";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP654IIJ, BSC10J
		/// </summary>
		public const string VAL_TSP654IIJ_DEVICECLASS			= @"16";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP743II
		/// </summary>
		public const string VAL_TSP743II_DEVICECLASS			= @"9";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP743IIJ
		/// </summary>
		public const string VAL_TSP743IIJ_DEVICECLASS			= @"10";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP847
		/// </summary>
		public const string VAL_TSP847_DEVICECLASS				= @"7";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP847J
		/// </summary>
		public const string VAL_TSP847J_DEVICECLASS				= @"8";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP847II
		/// </summary>
		public const string VAL_TSP847II_DEVICECLASS			= @"9";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TSP847IIJ
		/// </summary>
		public const string VAL_TSP847IIJ_DEVICECLASS			= @"10";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TUP942
		/// </summary>
		public const string VAL_TUP942_DEVICECLASS				= @"7";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TUP942J
		/// </summary>
		public const string VAL_TUP942J_DEVICECLASS				= @"8";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TUP992
		/// </summary>
		public const string VAL_TUP992_DEVICECLASS				= @"7";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TUP992J
		/// </summary>
		public const string VAL_TUP992J_DEVICECLASS				= @"8";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TUP542
		/// </summary>
		public const string VAL_TUP542_DEVICECLASS				= @"9";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TUP542J
		/// </summary>
		public const string VAL_TUP542J_DEVICECLASS				= @"10";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TUP592
		/// </summary>
		public const string VAL_TUP592_DEVICECLASS				= @"9";
		/// <summary>
		/// デバイスクラス：POSPrinter用：TUP592J
		/// </summary>
		public const string VAL_TUP592J_DEVICECLASS				= @"10";
		/// <summary>
		/// デバイスクラス：POSPrinter用：FVP10
		/// </summary>
		public const string VAL_FVP10_DEVICECLASS				= @"11";
		/// <summary>
		/// デバイスクラス：POSPrinter用：FVP10J
		/// </summary>
		public const string VAL_FVP10J_DEVICECLASS				= @"12";
		/// <summary>
		/// デバイスクラス：POSPrinter用：Jalmetix T-25
		/// </summary>
		public const string VAL_JalmetixT_25_DEVICECLASS		= @"13";
		/// <summary>
		/// デバイスクラス：POSPrinter用：Jalmetix T-25J
		/// </summary>
		public const string VAL_JalmetixT_25J_DEVICECLASS		= @"14";
		/// <summary>
		/// デバイスクラス：POSPrinter用：BSC10BR
		/// </summary>
		public const string VAL_BSC10BR_DEVICECLASS				= @"13";
		/// <summary>
		/// デバイスクラス：POSPrinter用：BSC10BRJ
		/// </summary>
		public const string VAL_BSC10BRJ_DEVICECLASS			= @"14";
		/// <summary>
		/// デバイスクラス：POSPrinter用：SP512
		/// </summary>
		public const string VAL_SP512_DEVICECLASS				= @"1";
		/// <summary>
		/// デバイスクラス：POSPrinter用：SP512J
		/// </summary>
		public const string VAL_SP512J_DEVICECLASS				= @"2";
		/// <summary>
		/// デバイスクラス：POSPrinter用：SP542
		/// </summary>
		public const string VAL_SP542_DEVICECLASS				= @"1";
		/// <summary>
		/// デバイスクラス：POSPrinter用：SP542J
		/// </summary>
		public const string VAL_SP542J_DEVICECLASS				= @"2";
		/// <summary>
		/// デバイスクラス：POSPrinter用：SP742
		/// </summary>
		public const string VAL_SP742_DEVICECLASS				= @"3";
		/// <summary>
		/// デバイスクラス：POSPrinter用：SP742J
		/// </summary>
		public const string VAL_SP742J_DEVICECLASS				= @"4";
		/// <summary>
		/// デバイスクラス：POSPrinter用：SP746
		/// </summary>
		public const string VAL_SP746_DEVICECLASS				= @"5";
		/// <summary>
		/// デバイスクラス：POSPrinter用：SP746J
		/// </summary>
		public const string VAL_SP746J_DEVICECLASS				= @"6";

		/// <summary>
		/// モデル名
		/// </summary>
		public const string KEY_MODEL							= @"Model";
		/// <summary>
		/// ＊レジストリ構成に必要なもののみ抜粋
		/// </summary>
		public const string VAL_SP542_MODEL						= @"SP542";
		/// <summary>
		/// The model names come in pairs that MapModel chooses between. For TargetDevice.Type1 it
		/// takes the specific name, for example VAL_TSP654_MODEL. For any other target it takes the
		/// family name, for example VAL_TSP650_MODEL. An interface letter is then appended to the
		/// chosen name.
		/// </summary>
		public const string VAL_SP500_MODEL						= @"SP500";
		public const string VAL_SP742_MODEL						= @"SP742";
		public const string VAL_SP746_MODEL						= @"SP746";
		public const string VAL_SP700_MODEL						= @"SP700";
		public const string VAL_TSP654_MODEL					= @"TSP654";
		public const string VAL_TSP650_MODEL					= @"TSP650";
		public const string VAL_TSP654II_MODEL					= @"TSP654II";
		public const string VAL_TSP650II_MODEL					= @"TSP650II";
		public const string VAL_TSP743II_MODEL					= @"TSP743II";
		public const string VAL_TSP700II_MODEL					= @"TSP700II";
		public const string VAL_TSP847_MODEL					= @"TSP847";
		public const string VAL_TSP800_MODEL					= @"TSP800";
		public const string VAL_TSP847II_MODEL					= @"TSP847II";
		public const string VAL_TSP800II_MODEL					= @"TSP800II";
		public const string VAL_TUP942_MODEL					= @"TUP942";
		public const string VAL_TUP992_MODEL					= @"TUP992";
		public const string VAL_TUP900_MODEL					= @"TUP900";
		public const string VAL_TUP542_MODEL					= @"TUP542";
		public const string VAL_TUP592_MODEL					= @"TUP592";
		public const string VAL_TUP500_MODEL					= @"TUP500";
		public const string VAL_FVP10_MODEL						= @"FVP10";
		/// <summary>
		/// MapModel returns this name for PrinterModel.DrariRio whatever targetDevice is, so this
		/// model has no family variant.
		/// </summary>
		public const string VAL_JalmetixT_25_MODEL				= @"Jalmetix T-25";
		/// <summary>
		/// MapModel returns this name for PrinterModel.Jalmetix_BSC10BR whatever targetDevice is.
		/// </summary>
		public const string VAL_BSC10BR_MODEL					= @"BSC10BR";

		/// <summary>
		/// インターフェース指示記号：シリアルインターフェース；D
		/// </summary>
		public const string VAL_SERIAL_INTERFACE_DESIGNATION	= @"D";
		/// <summary>
		/// インターフェース指示記号：パラレルインターフェース；C
		/// </summary>
		public const string VAL_PARALLEL_INTERFACE_DESIGNATION	= @"C";
		/// <summary>
		/// インターフェース指示記号：USBインターフェース；U
		/// </summary>
		public const string VAL_USB_INTERFACE_DESIGNATION		= @"U";
		/// <summary>
		/// インターフェース指示記号：Ethernetインターフェース；E
		/// </summary>
		public const string VAL_ETHERNET_INTERFACE_DESIGNATION	= @"E";
		/// <summary>
		/// インターフェース指示記号：EthernetTYPE2インターフェース；LAN
		/// </summary>
		public const string VAL_ETHERNET_TYPE2_INTERFACE_DESIGNATION	= @"LAN";
		/// <summary>
		/// インターフェース指示記号：Bluetoothインターフェース；B
		/// </summary>
		public const string VAL_BLUETOOTH_INTERFACE_DESIGNATION	= @"B";
		/// <summary>
		/// インターフェース指示記号：日本語領域；-J
		/// </summary>
		public const string VAL_JAPAN_CHARACTER_REGION_DESIGNATION	= @"-J";
		/// <summary>
		/// インターフェース指示記号：リン摺り搬送用ステップモータ；M
		/// </summary>
		public const string VAL_FRICTION_AND_STEPPING_MOTOR		= @"M";

		/// <summary>
		/// 対応インターフェース
		/// </summary>
		public const string KEY_INTERFACE						= @"Interface";
		/// <summary>
		/// 対応インターフェース：Serial：Type1
		/// </summary>
		public const string VAL_SERIAL_TYPE1_INTERFACE			= "1";
		/// <summary>
		/// 対応インターフェース：Serial：Type2
		/// </summary>
		public const string VAL_SERIAL_TYPE2_INTERFACE			= "2";
		/// <summary>
		/// 対応インターフェース：Serial：Type3
		/// </summary>
		public const string VAL_SERIAL_TYPE3_INTERFACE			= "4";
		/// <summary>
		/// 対応インターフェース：Serial：Type4
		/// </summary>
		public const string VAL_SERIAL_TYPE4_INTERFACE			= "8";
		/// <summary>
		/// 対応インターフェース：Parallel：Type1
		/// </summary>
		public const string VAL_PARALLEL_TYPE1_INTERFACE		= "16";
		/// <summary>
		/// 対応インターフェース：Parallel：Type4
		/// </summary>
		public const string VAL_PARALLEL_TYPE4_INTERFACE		= "32";
		/// <summary>
		/// 対応インターフェース：Parallel：Type5
		/// </summary>
		public const string VAL_PARALLEL_TYPE5_INTERFACE		= "8192";
		/// <summary>
		/// 対応インターフェース：USB<Printer>：Type1
		/// </summary>
		public const string VAL_USBPRN_TYPE1_INTERFACE			= "64";
		/// <summary>
		/// 対応インターフェース：USB<Printer>：Type4
		/// </summary>
		public const string VAL_USBPRN_TYPE4_INTERFACE			= "128";
		/// <summary>
		/// 対応インターフェース：USB<Printer>：Type5
		/// </summary>
		public const string VAL_USBPRN_TYPE5_INTERFACE			= "16384";
		/// <summary>
		/// 対応インターフェース：USB<Vendor>：Type1
		/// </summary>
		public const string VAL_USBVEN_TYPE1_INTERFACE			= "256";
		/// <summary>
		/// 対応インターフェース：USB<Vendor>：Type4
		/// </summary>
		public const string VAL_USBVEN_TYPE4_INTERFACE			= "512";
		/// <summary>
		/// 対応インターフェース：Ethernet：Type1
		/// </summary>
		public const string VAL_ETHERNET_TYPE1_INTERFACE		= "1024";
		/// <summary>
		/// 対応インターフェース：Ethernet：Type2
		/// </summary>
		public const string VAL_ETHERNET_TYPE2_INTERFACE		= "4096";
		/// <summary>
		/// 対応インターフェース：Bluetooth：Type1
		/// </summary>
		public const string VAL_BLUETOOTH_TYPE1_INTERFACE		= "65536";
		/// <summary>
		/// 対応インターフェース：Bluetooth：Type4
		/// </summary>
		public const string VAL_BLUETOOTH_TYPE4_INTERFACE		= "131072";

		/// <summary>
		/// ポート番号
		/// </summary>
		public const string KEY_PORT							= @"Port";
		/// <summary>
		/// ボーレート
		/// </summary>
		public const string KEY_BAUD							= @"Baud";
		/// <summary>
		/// ボーレート値：4800
		/// </summary>
		public const string VAL_SERIALBAUDRATE_4800				= @"4800";
		/// <summary>
		/// ボーレート値：9600：Default
		/// </summary>
		public const string VAL_SERIALBAUDRATE_9600				= @"9600";
		/// <summary>
		/// ボーレート値：19200
		/// </summary>
		public const string VAL_SERIALBAUDRATE_19200			= @"19200";
		/// <summary>
		/// ボーレート値：38400
		/// </summary>
		public const string VAL_SERIALBAUDRATE_38400			= @"38400";
		/// <summary>
		/// ボーレート値：57600
		/// </summary>
		public const string VAL_SERIALBAUDRATE_57600			= @"57600";
		/// <summary>
		/// ボーレート値：115200
		/// </summary>
		public const string VAL_SERIALBAUDRATE_115200			= @"115200";
		/// <summary>
		/// パリティ
		/// </summary>
		public const string KEY_PARITY							= @"Parity";
		/// <summary>
		/// パリティ値：None：None
		/// </summary>
		public const string VAL_SERIALPARITY_NONE				= @"0";
		/// <summary>
		/// パリティ値：Odd
		/// </summary>
		public const string VAL_SERIALPARITY_ODD				= @"1";
		/// <summary>
		/// パリティ値：Even
		/// </summary>
		public const string VAL_SERIALPARITY_EVEN				= @"2";
		/// <summary>
		/// データビット数
		/// </summary>
		public const string KEY_DATA							= @"Data";
		/// <summary>
		/// データビット数値：7
		/// </summary>
		public const string VAL_SERIALDATABITS_7				= @"0";
		/// <summary>
		/// データビット数値：8
		/// </summary>
		public const string VAL_SERIALDATABITS_8				= @"1";
		/// <summary>
		/// ストップビット数
		/// </summary>
		public const string KEY_STOP							= @"Stop";
		/// <summary>
		/// ストップビット値：1
		/// </summary>
		public const string VAL_SERIALSTOPBITS_1				= @"0";
		/// <summary>
		/// ストップビット値：2
		/// </summary>
		public const string VAL_SERIALSTOPBITS_2				= @"1";
		/// <summary>
		/// タイムアウト値
		/// </summary>
		public const string KEY_TIMEOUT							= @"Timeout";
		/// <summary>
		/// タイムアウト値：初期値
		/// </summary>
		public const string VAL_TIMEOUT_DEFAULT					= @"10000";

		/// <summary>
		/// ビットイメージ印刷能力
		/// </summary>
		public const string KEY_CAP_POSPRINTER_RECNVBITIMAGE	= @"CapRecNvBitImage";
		/// <summary>
		/// ビットイメージ印刷能力： 非対応
		/// </summary>
		public const string VAL_NOTCAP_POSPRINTER_RECNVBITIMAGE	= @"0";
		/// <summary>
		/// ビットイメージ印刷能力： 対応
		/// </summary>
		public const string VAL_CAP_POSPRINTER_RECNVBITIMAGE	= @"1";
		/// <summary>
		/// 用紙カット能力
		/// </summary>
		public const string KEY_CAP_POSPRINTER_RECPAPERCUT		= @"CapRecPaperCut";
		/// <summary>
		/// 用紙カット能力： 無効
		/// </summary>
		public const string VAL_NOTCAP_POSPRINTER_RECPAPERCUT	= @"0";
		/// <summary>
		/// 用紙カット能力： 有効
		/// </summary>
		public const string VAL_CAP_POSPRINTER_RECPAPERCUT		= @"1";

		/// <summary>
		/// ドロワーコネクタ番号： コネクタ１
		/// </summary>
		public const string KEY_CASHDRAWER_CHANNEL1				= @"Channel1";
			/// <summary>
			/// コネクタ１有効
			/// </summary>
			public const string VAL_CASHDRAWER_CHANNEL1			= @"1";
			/// <summary>
			/// コネクタ１無効：Default
			/// </summary>
			public const string VAL_CASHDRAWER_CHANNEL2			= @"0";
		/// <summary>
		/// ステータス取得能力
		/// </summary>
		public const string KEY_CAP_CASHDRAWER_STATUS			= @"CapStatus";
		/// <summary>
		/// ステータス取得能力： 無効
		/// </summary>
		public const string VAL_NOTCAP_CASHDRAWER_STATUS		= @"0";
		/// <summary>
		/// ステータス取得能力： 有効
		/// </summary>
		public const string VAL_CAP_CASHDRAWER_STATUS			= @"1";
		/// <summary>
		/// ドロワー開放パルスの極性
		/// </summary>
		public const string KEY_CASHDRAWER_ACTIVEHIGH			= @"Active";
		/// <summary>
		/// ドロワー開放パルスの極性：Low−Asserted
		/// </summary>
		public const string VAL_CASHDRAWER_ACTIVE_LOW			= @"0";
		/// <summary>
		/// ドロワー開放パルスの極性：Hi−Asserted
		/// </summary>
		public const string VAL_CASHDRAWER_ACTIVE_HIGH			= @"1";
		/// <summary>
		/// ドロワー開放パルスのオフパルス幅
		/// </summary>
		public const string KEY_CASHDRAWER_OFFPULSE				= @"OffPulse";
		/// <summary>
		/// ドロワー開放パルスのオフパルス幅値：Default
		/// </summary>
		public const string VAL_CASHDRAWER_OFFPULSE_DEFAULT		= "200";
		/// <summary>
		/// ドロワー開放パルスのオンパルス幅
		/// </summary>
		public const string KEY_CASHDRAWER_ONPULSE				= "OnPulse";
		/// <summary>
		/// ドロワー開放パルスのオンパルス幅値：Default
		/// </summary>
		public const string VAL_CASHDRAWER_ONPULSE_DEFAULT		= "200";
		/// <summary>
		/// 2nd Drawer機能存在を含む dot 数を表現する文字列：SP700
		/// </summary>
		public const string VAL_SECONDDRAWER_MODEL_INDICATOR	= @"(2)";

		/// <summary>
		/// PaperCut Position
		/// </summary>
		public const string KEY_RECDOTSTO_PAPERCUT				= @"RecDotsToPaperCut";
		/// <summary>
		/// PaperCut Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_PAPERCUT_72DOT		= @"72";
		/// <summary>
		/// PaperCut Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_PAPERCUT_120DOT		= @"120";
		/// <summary>
		/// PaperCut Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_PAPERCUT_136DOT		= @"136";
		/// <summary>
		/// PaperCut Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_PAPERCUT_144DOT		= @"144";
		/// <summary>
		/// PaperCut Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_PAPERCUT_152DOT		= @"152";
		/// <summary>
		/// Tear Hardware
		/// </summary>
		public const string KEY_RECDOTSTO_TEARBAR				= @"RecDotsToTearBar";
		/// <summary>
		/// Tear Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_TEARBAR_60DOT			= @"60";
		/// <summary>
		/// Tear Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_TEARBAR_96DOT			= @"96";
		/// <summary>
		/// Tear Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_TEARBAR_120DOT		= @"120";
		/// <summary>
		/// Tear Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_TEARBAR_136DOT		= @"136";
		/// <summary>
		/// Tear Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_TEARBAR_152DOT		= @"152";
		/// <summary>
		/// Tear Hardware
		/// </summary>
		public const string VAL_RECDOTSTO_TEARBAR_200DOT		= @"200";
		/// <summary>
		/// ヘッド幅
		/// </summary>
		public const string KEY_RECLINEWIDTH					= @"RecLineWidth";
		/// <summary>
		/// Line widths in dots, listed from 832 down to 150. Most neighbouring entries differ by 8
		/// dots, with 420 and 406 breaking that spacing. No mapping method in this class chooses
		/// among them, so the value is picked by whoever uses these constants.
		/// </summary>
		public const string VAL_RECLINEWIDTH_832DOT				= @"832";
		public const string VAL_RECLINEWIDTH_640DOT				= @"640";
		public const string VAL_RECLINEWIDTH_632DOT				= @"632";
		public const string VAL_RECLINEWIDTH_624DOT				= @"624";
		public const string VAL_RECLINEWIDTH_616DOT				= @"616";
		public const string VAL_RECLINEWIDTH_608DOT				= @"608";
		public const string VAL_RECLINEWIDTH_600DOT				= @"600";
		public const string VAL_RECLINEWIDTH_592DOT				= @"592";
		public const string VAL_RECLINEWIDTH_584DOT				= @"584";
		public const string VAL_RECLINEWIDTH_576DOT				= @"576";
		public const string VAL_RECLINEWIDTH_568DOT				= @"568";
		public const string VAL_RECLINEWIDTH_560DOT				= @"560";
		public const string VAL_RECLINEWIDTH_552DOT				= @"552";
		public const string VAL_RECLINEWIDTH_544DOT				= @"544";
		public const string VAL_RECLINEWIDTH_536DOT				= @"536";
		public const string VAL_RECLINEWIDTH_528DOT				= @"528";
		public const string VAL_RECLINEWIDTH_520DOT				= @"520";
		public const string VAL_RECLINEWIDTH_512DOT				= @"512";
		public const string VAL_RECLINEWIDTH_504DOT				= @"504";
		public const string VAL_RECLINEWIDTH_496DOT				= @"496";
		public const string VAL_RECLINEWIDTH_488DOT				= @"488";
		public const string VAL_RECLINEWIDTH_480DOT				= @"480";
		public const string VAL_RECLINEWIDTH_472DOT				= @"472";
		public const string VAL_RECLINEWIDTH_464DOT				= @"464";
		public const string VAL_RECLINEWIDTH_456DOT				= @"456";
		public const string VAL_RECLINEWIDTH_448DOT				= @"448";
		public const string VAL_RECLINEWIDTH_440DOT				= @"440";
		public const string VAL_RECLINEWIDTH_432DOT				= @"432";
		public const string VAL_RECLINEWIDTH_424DOT				= @"424";
		public const string VAL_RECLINEWIDTH_420DOT				= @"420";
		public const string VAL_RECLINEWIDTH_416DOT				= @"416";
		public const string VAL_RECLINEWIDTH_408DOT				= @"408";
		public const string VAL_RECLINEWIDTH_406DOT				= @"406";
		public const string VAL_RECLINEWIDTH_400DOT				= @"400";
		public const string VAL_RECLINEWIDTH_392DOT				= @"392";
		public const string VAL_RECLINEWIDTH_384DOT				= @"384";
		public const string VAL_RECLINEWIDTH_376DOT				= @"376";
		public const string VAL_RECLINEWIDTH_368DOT				= @"368";
		public const string VAL_RECLINEWIDTH_360DOT				= @"360";
		public const string VAL_RECLINEWIDTH_352DOT				= @"352";
		public const string VAL_RECLINEWIDTH_344DOT				= @"344";
		public const string VAL_RECLINEWIDTH_336DOT				= @"336";
		public const string VAL_RECLINEWIDTH_328DOT				= @"328";
		public const string VAL_RECLINEWIDTH_320DOT				= @"320";
		/// <summary>
		/// Below 320 the spacing changes to steps of 10 or 20 (210, 200, 190, 180, 160, 150).
		/// </summary>
		public const string VAL_RECLINEWIDTH_210DOT				= @"210";
		public const string VAL_RECLINEWIDTH_200DOT				= @"200";
		public const string VAL_RECLINEWIDTH_190DOT				= @"190";
		public const string VAL_RECLINEWIDTH_180DOT				= @"180";
		public const string VAL_RECLINEWIDTH_160DOT				= @"160";
		public const string VAL_RECLINEWIDTH_150DOT				= @"150";

		/// <summary>
		/// Emulation
		/// </summary>
		public const string KEY_EMULATION						= @"Emulation";
		/// <summary>
		/// Emulation Hardware
		/// </summary>
		public const string VAL_EMULATION_STARLINE				= @"1";
		/// <summary>
		/// Emulation Hardware
		/// </summary>
		public const string VAL_EMULATION_ESCPOS				= @"2";

		/// <summary>
		/// FlowControl
		/// </summary>
		public const string KEY_FLOWCONTROL						= @"FlowControl";
		/// <summary>
		/// FlowControl Hardware
		/// </summary>
		public const string VAL_FLOWCONTROL_NON					= @"0";
		/// <summary>
		/// FlowControl Hardware
		/// </summary>
		public const string VAL_FLOWCONTROL_DSR					= @"1";
		/// <summary>
		/// FlowControl Hardware
		/// </summary>
		public const string VAL_FLOWCONTROL_CTS					= @"2";

		/// <summary>
		/// BSC10の用紙文字列：80mm x Receipt (48 Columns)
		/// </summary>
		public const string VAL_BSC10_576DOT_STRING				= "80mm x Receipt (48 Columns)";
		/// <summary>
		/// BSC10の用紙文字列：80mm x Receipt (42 Columns)
		/// </summary>
		public const string VAL_BSC10_512DOT_STRING				= "80mm x Receipt (42 Columns)";
		/// <summary>
		/// BSC10の用紙文字列：50.8mm x Receipt (33 Columns)
		/// </summary>
		public const string VAL_BSC10_406DOT_STRING				= "50.8mm x Receipt (33 Columns)";
		/// <summary>
		/// BSC10の用紙文字列：50.8mm x Receipt (30 Columns)
		/// </summary>
		public const string VAL_BSC10_360DOT_STRING				= "50.8mm x Receipt (30 Columns)";

		/// <summary>
		/// BSC10BRの用紙文字列：80mm x Receipt (48 Columns)
		/// </summary>
		public const string VAL_BSC10BR_576DOT_STRING			= "80mm x Receipt (48 Columns)";
		/// <summary>
		/// BSC10BRの用紙文字列：80mm x Receipt (42 Columns)
		/// </summary>
		public const string VAL_BSC10BR_512DOT_STRING			= "80mm x Receipt (42 Columns)";
		/// <summary>
		/// BSC10BRの用紙文字列：50.8mm x Receipt (33 Columns)
		/// </summary>
		public const string VAL_BSC10BR_406DOT_STRING			= "50.8mm x Receipt (33 Columns)";
		/// <summary>
		/// BSC10BRの用紙文字列：50.8mm x Receipt (30 Columns)
		/// </summary>
		public const string VAL_BSC10BR_360DOT_STRING			= "50.8mm x Receipt (30 Columns)";

		#endregion

		/// <summary>
		/// Private and empty, so no instance can be made; together with sealed, this leaves the
		/// constants and static methods as the only way in.
		/// </summary>
		private OPOSValues()
		{
		}

		#region マッピング部：各値⇔OPOSレジストリエントリ

		/// <summary>
		/// 対応プリンタ機種別RecDOtsToPaperCut用値取得
		/// </summary>
		/// <param name="printerModel">対象機種定義</param>
		/// <returns>機種別値</returns>
		public static string MapRecDotsToPaperCut( PrinterModel printerModel )
		{
			// Only the model decides the RecDotsToPaperCut distance; the character region plays no
			// part, so J and non-J variants get the same value. Several unrelated groups share
			// "120": the TSP650 group, the TUP500 pair, DrariRio and BSC10BR.
			switch( printerModel )
			{
					case PrinterModel.Jalmetix_SP742:
					case PrinterModel.Jalmetix_SP746:
					case PrinterModel.Jalmetix_SP742J:
					case PrinterModel.Jalmetix_SP746J:
					case PrinterModel.Jalmetix_SP500:
					case PrinterModel.Jalmetix_SP500J:
							// Example: PrinterModel.Jalmetix_SP746J reaches this return and gives
							// "72", as do SP500 and SP500J, which MapRecDotsToTearBar sends to a
							// different value.
							return OPOSValues.VAL_RECDOTSTO_PAPERCUT_72DOT;

					// Includes TSP650II here, although MapDeviceClass and MapModel give it a case
					// of its own; for the cutter distance it shares "120" with TSP650 and TSP650J.
					case PrinterModel.Jalmetix_TSP650:
					case PrinterModel.Jalmetix_TSP650J:
					case PrinterModel.Jalmetix_TSP650II:
							return OPOSValues.VAL_RECDOTSTO_PAPERCUT_120DOT;

					case PrinterModel.Jalmetix_TSP700II:
							// TSP700II and FVP10 both give "136", through separate case groups.
							return OPOSValues.VAL_RECDOTSTO_PAPERCUT_136DOT;

					case PrinterModel.Jalmetix_TSP800:
					case PrinterModel.Jalmetix_TSP800II:
							return OPOSValues.VAL_RECDOTSTO_PAPERCUT_144DOT;

					case PrinterModel.Jalmetix_TUP900:
					case PrinterModel.Jalmetix_TUP900J:
							// The TUP900 pair gets the largest cutter distance in this method,
							// "152".
							return OPOSValues.VAL_RECDOTSTO_PAPERCUT_152DOT;

					// The TUP500 pair reaches "120" through its own group rather than sharing the
					// TSP650 case labels; the result is the same text.
					case PrinterModel.Jalmetix_TUP500:
					case PrinterModel.Jalmetix_TUP500J:
							return OPOSValues.VAL_RECDOTSTO_PAPERCUT_120DOT;

					case PrinterModel.Jalmetix_FVP10:
							return OPOSValues.VAL_RECDOTSTO_PAPERCUT_136DOT;

					case PrinterModel.DrariRio:
					case PrinterModel.Jalmetix_BSC10BR:
							// DrariRio and BSC10BR share "120" with the TSP650 and TUP500 groups.
							return OPOSValues.VAL_RECDOTSTO_PAPERCUT_120DOT;

					default:
							// Any PrinterModel value not listed above yields null instead of an
							// exception, so callers get no default distance for it.
							return null;
			}
		}

		/// <summary>
		/// 対応プリンタ機種別RecDOtsToTearBar用値取得
		/// </summary>
		/// <param name="printerModel">対象機種定義</param>
		/// <returns>機種別値</returns>
		public static string MapRecDotsToTearBar( PrinterModel printerModel )
		{
			// Uses the same model list as MapRecDotsToPaperCut but groups it differently. SP500
			// and SP500J get "60" here, while the SP742 group gets "96", although all of them give
			// "72" for the paper cut. Unlisted models yield null.
			switch( printerModel )
			{
					case PrinterModel.Jalmetix_SP500:
					case PrinterModel.Jalmetix_SP500J:
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_60DOT;

					case PrinterModel.Jalmetix_SP742:
					case PrinterModel.Jalmetix_SP746:
					case PrinterModel.Jalmetix_SP742J:
					case PrinterModel.Jalmetix_SP746J:
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_96DOT;

					// The TSP650 group gives "120", the same text as its paper-cut distance.
					case PrinterModel.Jalmetix_TSP650:
					case PrinterModel.Jalmetix_TSP650J:
					case PrinterModel.Jalmetix_TSP650II:
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_120DOT;

					case PrinterModel.Jalmetix_TSP700II:
							// TSP700II gives "200" here but "136" in MapRecDotsToPaperCut, so the
							// two distances cannot be derived from each other.
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_200DOT;

					case PrinterModel.Jalmetix_TSP800:
					case PrinterModel.Jalmetix_TSP800II:
							// TSP800 and TSP800II also give "200"; their paper-cut value is "144".
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_200DOT;

					case PrinterModel.Jalmetix_TUP900:
					case PrinterModel.Jalmetix_TUP900J:
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_152DOT;

					// The TUP500 pair gives "120" for both the tear bar and the paper cut.
					case PrinterModel.Jalmetix_TUP500:
					case PrinterModel.Jalmetix_TUP500J:
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_120DOT;

					case PrinterModel.Jalmetix_FVP10:
							// FVP10 gives "136", the same text as its paper-cut value.
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_136DOT;

					case PrinterModel.DrariRio:
					case PrinterModel.Jalmetix_BSC10BR:
							// DrariRio and BSC10BR give "120", as they do for the paper cut.
							return OPOSValues.VAL_RECDOTSTO_TEARBAR_120DOT;

					default:
							// Any unlisted model returns null, as in MapRecDotsToPaperCut.
							return null;
			}
		}

		/// <summary>
		/// 対応プリンタ機種別DeviceClass用文字列取得
		/// </summary>
		/// <param name="printerModel">対象機種定義</param>
		/// <param name="characterRegion">格納文字領域</param>
		/// <returns>機種別デバイスクラス</returns>
		public static string MapDeviceClass( PrinterModel printerModel, POSPrinterCharacterRegion characterRegion )
		{
			// This overload assumes InkRibbon.BlackAndRed. Only the SP742/SP746 group reads the
			// ribbon, so for every other model both overloads return the same text.
			return MapDeviceClass( printerModel, characterRegion, InkRibbon.BlackAndRed );
		}
		/// <summary>
		/// Picks the DeviceClass text from the model and the character region, and for the
		/// SP742/SP746 group from the ink ribbon as well. Only WesternEurope and Japan are handled.
		/// Any other region leaves through a break and returns null, as does any model without a
		/// case.
		/// </summary>
		public static string MapDeviceClass( PrinterModel printerModel, POSPrinterCharacterRegion characterRegion, InkRibbon inkRibbon )
		{
			switch( printerModel )
			{
					// The region, not the J in the model name, decides the Japan class. SP500J
					// with WesternEurope returns VAL_SP512_DEVICECLASS ("1"), and with Japan
					// returns VAL_SP512J_DEVICECLASS ("2").
					case PrinterModel.Jalmetix_SP500J:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_SP512_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_SP512J_DEVICECLASS;
						}
						break;

					// Written as a separate case, but its branches match the SP500J case above, so
					// both models give the same results.
					case PrinterModel.Jalmetix_SP500:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_SP512_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_SP512J_DEVICECLASS;
						}
						break;

					case PrinterModel.Jalmetix_SP742:
					case PrinterModel.Jalmetix_SP746:
					case PrinterModel.Jalmetix_SP742J:
					case PrinterModel.Jalmetix_SP746J:
						// The ribbon chooses between the SP746 and SP742 classes, and the region
						// chooses the plain or J class. Example: WesternEurope with MonoColor
						// returns VAL_SP742_DEVICECLASS ("3"), and Japan with BlackAndRed returns
						// VAL_SP746J_DEVICECLASS ("6"). Any other InkRibbon value reaches the
						// break.
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope && inkRibbon == InkRibbon.BlackAndRed )
						{
								return OPOSValues.VAL_SP746_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan && inkRibbon == InkRibbon.BlackAndRed )
						{
								return OPOSValues.VAL_SP746J_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.WesternEurope && inkRibbon == InkRibbon.MonoColor )
						{
								return OPOSValues.VAL_SP742_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan && inkRibbon == InkRibbon.MonoColor )
						{
								return OPOSValues.VAL_SP742J_DEVICECLASS;
						}
						// Reached when the region or ribbon matches none of the four pairs;
						// execution then continues to the final return null.
						break;

					// TSP650 and TSP650J share the TSP654 classes. TSP650J with WesternEurope
					// returns "9", the same text the TSP743II, TSP847II, TUP542 and TUP592 classes
					// hold.
					case PrinterModel.Jalmetix_TSP650:
					case PrinterModel.Jalmetix_TSP650J:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_TSP654_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_TSP654J_DEVICECLASS;
						}
						break;

					// TSP650II gets its own classes, "15" and "16", which no other model in this
					// method returns.
					case PrinterModel.Jalmetix_TSP650II:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_TSP654II_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_TSP654IIJ_DEVICECLASS;
						}
						break;

					case PrinterModel.Jalmetix_TSP700II:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_TSP743II_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_TSP743IIJ_DEVICECLASS;
						}
						break;

					// TSP800 and TSP800II are separate cases because their classes differ: "7"/"8"
					// for TSP800 and "9"/"10" for TSP800II.
					case PrinterModel.Jalmetix_TSP800:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_TSP847_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_TSP847J_DEVICECLASS;
						}
						break;

					case PrinterModel.Jalmetix_TSP800II:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_TSP847II_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_TSP847IIJ_DEVICECLASS;
						}
						break;

					// The TUP900 pair returns the TUP992 classes, "7" for WesternEurope and "8"
					// for Japan.
					case PrinterModel.Jalmetix_TUP900:
					case PrinterModel.Jalmetix_TUP900J:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_TUP992_DEVICECLASS;
						} 
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_TUP992J_DEVICECLASS;
						}
						break;

					// TUP500 maps to the TUP542 classes, while TUP500J below maps to the TUP592
					// classes. Both pairs hold "9" and "10", so the returned text is the same
					// either way.
					case PrinterModel.Jalmetix_TUP500:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_TUP542_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_TUP542J_DEVICECLASS;
						}
						break;

					case PrinterModel.Jalmetix_TUP500J:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_TUP592_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_TUP592J_DEVICECLASS;
						}
						break;

					// FVP10 returns "11" or "12" by region.
					case PrinterModel.Jalmetix_FVP10:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_FVP10_DEVICECLASS;
						} 
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_FVP10J_DEVICECLASS;
						}
						break;

					// DrariRio uses VAL_JalmetixT_25_DEVICECLASS and its J form, "13" and "14",
					// which share their text with the BSC10BR pair below.
					case PrinterModel.DrariRio:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_JalmetixT_25_DEVICECLASS;
						} 
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_JalmetixT_25J_DEVICECLASS;
						}
						break;

					case PrinterModel.Jalmetix_BSC10BR:
						if( characterRegion == POSPrinterCharacterRegion.WesternEurope )
						{
								return OPOSValues.VAL_BSC10BR_DEVICECLASS;
						}
						else if( characterRegion == POSPrinterCharacterRegion.Japan )
						{
								return OPOSValues.VAL_BSC10BRJ_DEVICECLASS;
						}
						break;
				}
				// Reached after any break, which happens with an unhandled region, an unhandled
				// ribbon or an unlisted model. The caller gets null and cannot tell these cases
				// apart.
				return null;
		}

		/// <summary>
		/// 対応プリンタ機種別ModelName用文字列取得
		/// </summary>
		/// <param name="printerModel">対象機種定義</param>
		/// <param name="interfaceType">利用インターフェース種別</param>
		/// <param name="targetDevice">ターゲットデバイス定義</param>
		/// <returns>機種別値</returns>
		public static string MapModel( PrinterModel printerModel, InterfaceType interfaceType, TargetDevice targetDevice )
		{
			// This overload passes true for isTwoColorPrinting, so for the SP742/SP746 group with
			// Type1 it yields the SP746 name. For other models the flag has no effect.
			return MapModel( printerModel, interfaceType, targetDevice, true );
		}
		/// <summary>
		/// Builds the Model value in two steps: a base name from printerModel and targetDevice,
		/// then an interface letter. Example: Jalmetix_TSP800II with TargetDevice.Type1 over
		/// Ethernet gives "TSP847II" + "E" = "TSP847IIE". With any other target device it gives
		/// "TSP800IIE".
		/// </summary>
		public static string MapModel( PrinterModel printerModel, InterfaceType interfaceType, TargetDevice targetDevice, bool isTwoColorPrinting )
		{
			// Starts as "" so that an unlisted model adds nothing and only the interface letter is
			// returned, for example "D" over serial. An unlisted model over an unlisted interface
			// returns "".
			string ret = "";
			switch( printerModel )
			{
					case PrinterModel.Jalmetix_SP500:
					case PrinterModel.Jalmetix_SP500J:
						// Example: SP500 with Type1 over parallel becomes "SP542" + "M" + "C" =
						// "SP542MC"; with another target device it becomes "SP500MC".
						ret = ( targetDevice == TargetDevice.Type1 ) ?  OPOSValues.VAL_SP542_MODEL : OPOSValues.VAL_SP500_MODEL;
						// The "M" is appended inside the model switch, so it always comes before
						// the interface letter. It equals VAL_FRICTION_AND_STEPPING_MOTOR but is
						// written as a literal, so editing that constant does not change this
						// output.
						ret += "M";
						break;

				    case PrinterModel.Jalmetix_SP742:
				    case PrinterModel.Jalmetix_SP746:
				    case PrinterModel.Jalmetix_SP742J:
				    case PrinterModel.Jalmetix_SP746J:
				        // Only this group reads isTwoColorPrinting, and the flag only matters for
				        // Type1, because any other target gets VAL_SP700_MODEL either way.
				        // Example: SP742 with Type1, false, over USBPrinter gives "SP742MU".
				        if(isTwoColorPrinting)
				        {
				            ret = (targetDevice == TargetDevice.Type1) ? OPOSValues.VAL_SP746_MODEL : OPOSValues.VAL_SP700_MODEL;
				        }
				        else
				        {
				            ret = (targetDevice == TargetDevice.Type1) ? OPOSValues.VAL_SP742_MODEL : OPOSValues.VAL_SP700_MODEL;
				        }
						ret += "M";
						break;

					case PrinterModel.Jalmetix_TSP650:
					case PrinterModel.Jalmetix_TSP650J:
						ret = ( targetDevice == TargetDevice.Type1 ) ? OPOSValues.VAL_TSP654_MODEL : OPOSValues.VAL_TSP650_MODEL;
						break;

					case PrinterModel.Jalmetix_TSP650II:
						ret = ( targetDevice == TargetDevice.Type1 ) ? OPOSValues.VAL_TSP654II_MODEL : OPOSValues.VAL_TSP650II_MODEL;
						break;

					case PrinterModel.Jalmetix_TSP700II:
						ret = ( targetDevice == TargetDevice.Type1 ) ? OPOSValues.VAL_TSP743II_MODEL : OPOSValues.VAL_TSP700II_MODEL;
						break;

					case PrinterModel.Jalmetix_TSP800:
						ret = ( targetDevice == TargetDevice.Type1 ) ? OPOSValues.VAL_TSP847_MODEL : OPOSValues.VAL_TSP800_MODEL;
						break;

					case PrinterModel.Jalmetix_TSP800II:
						ret = ( targetDevice == TargetDevice.Type1 ) ? OPOSValues.VAL_TSP847II_MODEL : OPOSValues.VAL_TSP800II_MODEL;
						break;

					case PrinterModel.Jalmetix_TUP900:
					case PrinterModel.Jalmetix_TUP900J:
						// The TUP900 pair gives "TUP992" for Type1 and "TUP900" otherwise.
						ret = ( targetDevice == TargetDevice.Type1 ) ? OPOSValues.VAL_TUP992_MODEL : OPOSValues.VAL_TUP900_MODEL;
						break;

					case PrinterModel.Jalmetix_TUP500:
					case PrinterModel.Jalmetix_TUP500J:
						// Both TUP500 and TUP500J take VAL_TUP592_MODEL for Type1, whereas
						// MapDeviceClass sends TUP500 to the TUP542 classes. The model text and
						// the device class are chosen independently.
						ret = ( targetDevice == TargetDevice.Type1 ) ? OPOSValues.VAL_TUP592_MODEL : OPOSValues.VAL_TUP500_MODEL;
						break;

					case PrinterModel.Jalmetix_FVP10:
						// Fixed "FVP10U" whatever targetDevice is. Its trailing U is why the
						// USBPrinter branch below skips adding another one for this model.
						ret = "FVP10U";
						break;

					case PrinterModel.DrariRio:
						// Fixed name for DrariRio; targetDevice does not change it.
						ret = OPOSValues.VAL_JalmetixT_25_MODEL;
						break;

					case PrinterModel.Jalmetix_BSC10BR:
						ret = OPOSValues.VAL_BSC10BR_MODEL;
						break;
			}

			// An interface type not listed here, such as WiFi, adds no suffix.
			switch( interfaceType )
			{
					// The interface letters are literals equal to VAL_SERIAL_INTERFACE_DESIGNATION
					// and its neighbours; changing those constants does not change what this
					// method appends.
					case InterfaceType.Serial:
						ret += "D";
						break;

					case InterfaceType.Parallel:
						ret += "C";
						break;

					case InterfaceType.USBPrinter:
						// Example: FVP10 over USBPrinter returns "FVP10U" rather than "FVP10UU",
						// while over serial it returns "FVP10UD".
						if( printerModel != PrinterModel.Jalmetix_FVP10 )
						{
								ret += "U";
						}
						break;

					case InterfaceType.Ethernet:
						// Only these two models take the three-letter "LAN", the same text as
						// VAL_ETHERNET_TYPE2_INTERFACE_DESIGNATION; every other model gets "E".
						// DrariRio over Ethernet gives VAL_JalmetixT_25_MODEL followed by "LAN".
						if( printerModel == PrinterModel.DrariRio || printerModel == PrinterModel.Jalmetix_BSC10BR )
						{
								ret += "LAN";
						} 
						else
						{
								ret += "E";
						}
						break;

					case InterfaceType.Bluetooth:
						ret += "B";
						break;
			}
			return ret;
		}

		/// <summary>
		/// 対応プリンタ機種別Device用文字列取得
		/// </summary>
		/// <param name="portName">インターフェース機能が存在するデバイス名称</param>
		/// <returns>機種別値</returns>
		public static string MapSerialPort( string portName )
		{
			// Drops the first three characters, parses the rest as an int and subtracts one. A
			// name whose text after three characters is "3" gives "2", and "0" gives "-1". A name
			// too short for Substring, with non-digit text after the prefix, or null throws.
			int portNumber = int.Parse( portName.Substring( 3 ) );
			return (portNumber - 1).ToString();
		}

		/// <summary>
		/// 対応プリンタ機種別Baud用文字列取得
		/// </summary>
		/// <param name="portSettings">ポート詳細設定</param>
		/// <returns>機種別値</returns>
		public static string MapSerialBaudRate( string portSettings )
		{
			// portSettings is split on commas by position. This method reads field 0, and its
			// siblings read fields 1 to 4 (parity, data bits, stop bits, flow control), as in
			// "9600,n,8,1,h". A string with fewer fields throws IndexOutOfRangeException in
			// whichever method needs the missing field.
			string baud = portSettings.Split( ',' )[ 0 ];
			// The comparison is exact and ordinal, so surrounding spaces or other extra characters
			// stop a rate from matching.
			if( baud == OPOSValues.VAL_SERIALBAUDRATE_4800)
			{
					return OPOSValues.VAL_SERIALBAUDRATE_4800;
			} 
			else if( baud == OPOSValues.VAL_SERIALBAUDRATE_9600)
			{
					return OPOSValues.VAL_SERIALBAUDRATE_9600;
			} 
			else if( baud == OPOSValues.VAL_SERIALBAUDRATE_19200)
			{
					return OPOSValues.VAL_SERIALBAUDRATE_19200;
			} 
			else if( baud == OPOSValues.VAL_SERIALBAUDRATE_38400)
			{
					return OPOSValues.VAL_SERIALBAUDRATE_38400;
			} 
			else if( baud == OPOSValues.VAL_SERIALBAUDRATE_57600)
			{
					return OPOSValues.VAL_SERIALBAUDRATE_57600;
			} else
			{
					// Every text not matched above lands here and returns "115200". That includes
					// "115200" itself, and also any other rate or an empty field.
					return OPOSValues.VAL_SERIALBAUDRATE_115200;
			}
		}		

		/// <summary>
		/// 対応プリンタ機種別Parity用文字列取得
		/// </summary>
		/// <param name="portSettings">ポート詳細設定</param>
		/// <returns>機種別値</returns>
		public static string MapSerialParity( string portSettings )
		{
			string parity = portSettings.Split( ',' )[ 1 ];
			// The comparison is case-sensitive: only lower-case "n" and "e" are recognised.
			// Everything else, including "o" and upper-case "N", returns VAL_SERIALPARITY_ODD
			// ("1"). The stored codes are "0" for none, "1" for odd and "2" for even.
			if( parity == "n")
			{
					return OPOSValues.VAL_SERIALPARITY_NONE;
			} 
			else if( parity == "e")
			{
					return OPOSValues.VAL_SERIALPARITY_EVEN;
			} else
			{
					return OPOSValues.VAL_SERIALPARITY_ODD;
			}
		}

		/// <summary>
		/// 対応プリンタ機種別Data用文字列取得
		/// </summary>
		/// <param name="portSettings">ポート詳細設定</param>
		/// <returns>機種別値</returns>
		public static string MapSerialDataBits( string portSettings )
		{
			string data = portSettings.Split( ',' )[ 2 ];

			// The stored codes are not bit counts: the exact text "7" stores "0", and anything
			// else, including "8" or "5", stores "1".
			if( data == "7" )
			{
					return OPOSValues.VAL_SERIALDATABITS_7;
			} else
			{
					return OPOSValues.VAL_SERIALDATABITS_8;
			}
		}

		/// <summary>
		/// 対応プリンタ機種別Stop用文字列取得
		/// </summary>
		/// <param name="portSettings">ポート詳細設定</param>
		/// <returns>機種別値</returns>
		public static string MapSerialStopBits( string portSettings )
		{
			string stop = portSettings.Split(',')[3];
			// "1" stores "0", and every other text, such as "2", stores "1".
			if( stop == "1" )
			{
					return OPOSValues.VAL_SERIALSTOPBITS_1;
			} else
			{
					return OPOSValues.VAL_SERIALSTOPBITS_2;
			}
		}

		/// <summary>
		/// FlowControlのレジストリへの記録文字取得
		/// </summary>
		/// <param name="portSettings">ポート詳細設定</param>
		/// <returns></returns>
		public static string MapSerialFlowControl( string portSettings )
		{
			// Reads the fifth field, so a settings string with only four fields throws here even
			// though the other serial methods succeed on it.
			string flow = portSettings.Split(',')[4];

			// "h" gives the DSR code "1" and "c" gives the CTS code "2". Any other text, such as
			// "n" or an empty field, falls through to "0".
			if( flow == "h" )
			{
					return OPOSValues.VAL_FLOWCONTROL_DSR;
			} 

			if( flow == "c" )
			{
					return OPOSValues.VAL_FLOWCONTROL_CTS;
			}

			return OPOSValues.VAL_FLOWCONTROL_NON;
		}

		/// <summary>
		/// 対応プリンタ機種別Device用用文字列取得
		/// </summary>
		/// <param name="portName">インターフェース機能が存在するデバイス名称</param>
		/// <returns>機種別値</returns>
		public static string MapParallelPort( string portName )
		{	
				// Uses the same derivation as MapSerialPort: drop three characters, parse the
				// rest, subtract one. A suffix of "1" gives "0".
				int portnumber = int.Parse( portName.Substring( 3 ) );
				return ( portnumber - 1 ).ToString();
		}

		/// <summary>
		/// 対応プリンタ機種別Device用用文字列取得
		/// </summary>
		/// <param name="queueInfo">デバイスキューにレジストリに保持された情報</param>
		/// <returns>機種別値</returns>
		public static string MapUSBPrnPort( string queueInfo )
		{
			// Drops the first seven characters of queueInfo to get the printer name used for the
			// lookup. The returned pPortName then goes through the same strip-three, parse and
			// minus-one steps, so a port text of "001" after the prefix yields "0", because
			// int.Parse accepts leading zeros.
			string port = queueInfo.Substring( 7 );
			// The lookup runs on every call and nothing here catches its failures. A null printer
			// record would throw at the pPortName access before any parsing happens.
			string usbPortName = Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().GetPrinter( port ).pPortName;
			int number = int.Parse( usbPortName.Substring( 3 ) );
			return (number - 1).ToString();
		}

		/// <summary>
		/// ベンダUSBポートのOPOSレジストリ記録値を取得
		/// </summary>
		/// <param name="portName">インターフェース機能が存在するデバイス名称</param>
		/// <returns>機種別値</returns>
		public static string MapUSBVenPort( string portName )
		{
			// Drops a ten-character prefix before parsing. Example: digits "2" after the prefix
			// give "1"; a shorter name throws.
			int number = int.Parse( portName.Substring( 10 ) );
			return ( number - 1 ).ToString();
		}

		/// <summary>
		/// 対応プリンタ機種別Device用用文字列取得
		/// </summary>
		/// <param name="portName">インターフェース機能が存在するデバイス名称</param>
		/// <returns>機種別値</returns>
		public static string MapIPAddress( string portName )
		{
			// Drops the first four characters and splits the rest on dots. Only the first four
			// fields are read, so extra fields are ignored and fewer throw
			// IndexOutOfRangeException. byte.Parse throws for any octet above 255 or any
			// non-numeric text.
			string ip = portName.Substring( 4 );
			string[] array = ip.Split( '.' );

			byte ipaddress0, ipaddress1, ipaddress2, ipaddress3;
			ipaddress0 = byte.Parse( array[ 0 ] );
			ipaddress1 = byte.Parse( array[ 1 ] );
			ipaddress2 = byte.Parse( array[ 2 ] );
			ipaddress3 = byte.Parse( array[ 3 ] );
				
			string hexStrIPAddress = ipaddress3.ToString( "X2" ) + ipaddress2.ToString( "X2" ) + ipaddress1.ToString( "X2" ) + ipaddress0.ToString( "X2" );
			// The hex text is parsed into a signed int. "04030201" gives 67305985, but a last
			// octet of 128 or more sets the top bit: with last octet 200 and the others 0,
			// "C8000000" becomes -939524096.
			return int.Parse( hexStrIPAddress, System.Globalization.NumberStyles.HexNumber ).ToString();
		}

		/// <summary>
		/// 対応プリンタ機種別Device用用文字列取得
		/// </summary>
		/// <param name="portName">インターフェース機能が存在するデバイス名称</param>
		/// <returns>機種別値</returns>
		public static string MapBluetoothPort( string portName )
		{
			// Drops a six-character prefix, parses the rest and subtracts one, so digits "1" give
			// "0". A shorter name or non-digit text throws.
			int port = int.Parse( portName.Substring( 6 ) );
			return ( port - 1 ).ToString();
		}
		#endregion
	}
}
