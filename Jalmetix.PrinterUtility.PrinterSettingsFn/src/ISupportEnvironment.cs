using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
	internal interface ISupportEnvironment
	{
		/// <summary>
		/// Applies the connected printer's environment to every setting held in the given data.
		/// </summary>
		void SetEnvironment(ISettingData settings);
	}

}
