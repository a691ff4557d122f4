/*
 * Holds six preset trait sets, one for each kind of setting, each fixed at creation except for the
 * Hidden flag. Enable compares the region it is given with the preset's enabled region and ignores
 * regionDependency. Copy builds a new object with the same five values, so changing Hidden on the
 * copy leaves the shared preset untouched.
 */
namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The kinds of settings: shown or hidden, Japanese only, the region choice itself, or enabled
    /// in one region only. The static objects are shared; Copy gives a setting an object of its own.
    /// </summary>
    internal class Traits : ITraits
    {
        /// <summary>
        /// Each preset sets at most one of the four flags. All but the Dbcs preset enable only
        /// Sbcs.
        /// </summary>
        public static readonly ITraits StandardTraits = new Traits(false, false, false, false, Region.Sbcs);
        public static readonly ITraits HiddenTraits = new Traits(true, false, false, false, Region.Sbcs);
        public static readonly ITraits JpOnlySupportTraits = new Traits(false, true, false, false, Region.Sbcs);
        public static readonly ITraits RegionSettingTraits = new Traits(false, false, true, false, Region.Sbcs);
        public static readonly ITraits DependRegionSbcsEnableTraits = new Traits(false, false, false, true, Region.Sbcs);
        public static readonly ITraits DependRegionDbcsEnableTraits = new Traits(false, false, false, true, Region.Dbcs);

        private bool hidden;
        private bool japaneseOnlySupport;
        private bool regionSetting;
        private bool regionDependency;
        private Region enabledRegion;

        /// <summary>
        /// The constructor is private, so instances come only from these presets and from Copy.
        /// </summary>
        private Traits(bool hidden, bool japaneseOnlySupport, bool regionSetting, bool regionDependency, Region enabledRegion)
        {
            this.hidden = hidden;
            this.japaneseOnlySupport = japaneseOnlySupport;
            this.regionSetting = regionSetting;
            this.regionDependency = regionDependency;
            this.enabledRegion = enabledRegion;
        }

        bool ITraits.Hidden
        {
            get { return hidden; }
            // This is the only member that changes state. Set it on a Copy, not on a static
            // preset, or every setting sharing that preset changes too.
            set { hidden = value; }
        }

        bool ITraits.JapaneseOnlySupport
        {
            get { return japaneseOnlySupport; }
        }

        bool ITraits.RegionSetting
        {
            get { return regionSetting; }
        }

        bool ITraits.RegionDependency
        {
            get { return regionDependency; }
        }

        bool ITraits.Enable(Region region)
        {
            // For example, DependRegionDbcsEnableTraits gives true for Dbcs and false for Sbcs,
            // while StandardTraits gives true only for Sbcs.
            return region == enabledRegion;
        }

        ITraits ITraits.Copy
        {
            // Each read allocates a new object.
            get { return new Traits(hidden, japaneseOnlySupport, regionSetting, regionDependency, enabledRegion); }
        }
    }
}
