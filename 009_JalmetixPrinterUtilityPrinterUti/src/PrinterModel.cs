namespace Jalmetix.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// プリンタの機種
    /// </summary>
    public enum PrinterModel
    {
        /// <summary>
        /// These values are used as indexes into the mapper's models and drivers arrays, so they
        /// must stay contiguous from 0 and in this order; inserting or renumbering a member would
        /// pair it with the wrong names.
        /// </summary>
        TSP800 = 0,
        TSP800II = 1,
        FVP10 = 2,
        TSP650_Cutter = 3,
        TSP650_TearBar = 4,
        TSP650II_Cutter = 5,
        TSP700II = 6,
        TUP942 = 7,
        TUP992 = 8,
        TUP542 = 9,
        TUP592 = 10,
        SP700_Cutter_9w = 11,
        SP700_TearBar_9w = 12,
        SP700_Cutter_18w = 13,
        SP700_TearBar_18w = 14,
        SP500_Cutter = 15,
        SP500_TearBar = 16,
        JalmetixT_25 = 17,
        BSC10BR = 18,
    }
}
