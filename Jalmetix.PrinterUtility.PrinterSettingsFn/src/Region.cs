/*
 * Two-valued region, Sbcs or Dbcs, passed to the settings' and traits' Enable checks.
 */
namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
	internal enum Region
	{
		Sbcs = 0,
		Dbcs = 1
	}
}
