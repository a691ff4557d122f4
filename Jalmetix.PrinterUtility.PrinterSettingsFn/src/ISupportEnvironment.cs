using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
	internal interface ISupportEnvironment
	{
		/// <summary>
		/// Applies the connected printer's environment to each setting of the given data that this
		/// model supports.
		/// </summary>
		void SetEnvironment(ISettingData settings);
	}

}
