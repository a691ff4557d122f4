/*
 * Holds one POS printer device's settings: logical names, character region, ink type, a capability
 * flag, timeout, line width, model and description. Saving and resetting to defaults are separate
 * calls from the setters. The enums below give several values more than one name.
 */
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal interface IPOSPrinterRegistration
	{
		string[] GetLogicalNames();

		void AddLogicalName(string logicalName);

		void DeleteLogicalName(string logicalName);

		string DeviceName { get; }

		POSPrinterCharacterRegion CharacterRegion { get; set; }

		InkRibbon InkType { get; set; }

		bool CapRecNvBitImage { get; set; }

		uint TimeOut { get; set; }

		uint RecLineWidth { get; set; }

		string Model { get; set; }
		string Description { get; set; }

		void SaveRegistration();

		void ResetDefaults();
	}

	/// <summary>
	/// WesternEurope aliases Normal, so ToString on value 0 may give either name. A switch also
	/// cannot list both names as cases, because duplicate labels do not compile.
	/// </summary>
	internal enum POSPrinterCharacterRegion
	{
		Normal = 0,
		Japan = 1,
		// The name OPOSValues uses for Normal.
		WesternEurope = Normal
	}

	/// <summary>
	/// Value 0 has four names (Black, MonoColor, OneColor, SingleColor) and value 1 has two.
	/// Casting any other integer yields a value none of these names match.
	/// </summary>
	internal enum InkRibbon
	{
		Black = 0,
		BlackAndRed = 1,
		// The names the view, the presenter and OPOSValues use for these two.
		MonoColor = Black,
		OneColor = Black,
		SingleColor = Black,
		TwoColor = BlackAndRed
	}

	/// <summary>
	/// Change handlers carry the new value as the type its setting uses, except two-color, which
	/// passes a bool rather than an InkRibbon.
	/// </summary>
	internal delegate void AddNewPOSPrinterLDNRequestHandler();
	internal delegate void DeletePOSPrinterLDNRequestHandler(string logicalName);
	internal delegate void POSPrinterCharacterRegionChangeRequestHandler(POSPrinterCharacterRegion region);
	internal delegate void UseStoredLogosSettingChangeRequestHandler(bool useStoredLogos);
	internal delegate void POSPrinterTimeoutChangeRequestHandler(uint milliseconds);
	internal delegate void POSPrinterRecLineWidthChangeRequestHandler(uint width);
	internal delegate void POSPrinterTwoColorSettingChangeRequestHandler(bool isTwoColor);
	internal delegate void SavePOSPrinterRegistrationRequestHandler();
	internal delegate void RestorePOSPrinterDefaultsRequestHandler();
}
