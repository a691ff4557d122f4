/*
 * Contract for a setting's traits: a settable hidden flag, read-only language and region flags, a
 * per-region enable check, and a copy.
 */
namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    internal interface ITraits
    {
        #region Members

	bool Hidden
	{
		get;
		set;
	}

	bool JapaneseOnlySupport
	{
		get;
	}


        bool RegionSetting {
            get;
        }

        bool RegionDependency {
            get;
        }
	
	bool Enable(Region region);
	
	ITraits Copy
	{
	        get;
	}
		#endregion
    }
}
