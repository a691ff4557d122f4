namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Settings for one registered cash drawer; property changes are kept in memory until
	/// SaveRegistration writes them.
	/// </summary>
	internal interface ICashDrawerRegistration
	{
		string[] GetLogicalNames();

		void AddLogicalName(string logicalName);

		void DeleteLogicalName(string logicalName);

		string DeviceName { get; }

		bool Channel1 { get; set; }

		uint OffPulseWidth { get; set; }

		uint OnPulseWidth { get; set; }

		bool CapStatus { get; set; }

		bool ActiveHigh { get; set; }

		uint TimeOut { get; set; }

		void SaveRegistration();

		void ResetDefaults();
	}
}
