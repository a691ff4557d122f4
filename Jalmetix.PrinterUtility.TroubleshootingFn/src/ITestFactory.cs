/*
 * Supplies each individual test as its own named property. Many tests come as a base test plus one
 * or more variants whose suffix names a model, a head type or a ForDP form. Each variant is a
 * separate ITest with its own command bytes and its own accepted combinations. Which variant
 * applies to a printer is settled by each test's IsSupported, not by this interface.
 */
namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal interface ITestFactory
    {
        /// <summary>
        /// The cash drawer tests differ by drawer number and by the number in the name. Each of the
        /// 200, 400 and 800 tests for drawer 1 and the 200 test for drawer 2 has a ForDP
        /// counterpart.
        /// </summary>
        ITest CashDrawer1_200PulseWidth
        {
            get;
        }
        ITest CashDrawer1_200PulseWidthForDP
        {
            get;
        }
        ITest CashDrawer1_400PulseWidth
        {
            get;
        }
        ITest CashDrawer1_400PulseWidthForDP
        {
            get;
        }
        ITest CashDrawer1_800PulseWidth
        {
            get;
        }
        ITest CashDrawer1_800PulseWidthForDP
        {
            get;
        }
        ITest Buzzer1400mills
        {
            get;
        }
        ITest Buzzer1400millsForDP
        {
            get;
        }
        ITest Buzzer2400mills
        {
            get;
        }
        ITest Buzzer2400millsForDP
        {
            get;
        }
        ITest CashDrawer2_200PulseWidth
        {
            get;
        }
        ITest CashDrawer2_200PulseWidthForDP
        {
            get;
        }
        ITest PrintSpeed
        {
            get;
        }
        ITest PrintSpeed_NotSupprtCancelColorPrintMode
        {
            get;
        }
        /// <summary>
        /// Each of the three cut tests, FullCut, Cut and PartialCut, pairs with a ForDP variant.
        /// </summary>
        ITest FullCut
        {
            get;
        }
        ITest FullCutForDP
        {
            get;
        }
        ITest Cut
        {
            get;
        }
        ITest CutForDP
        {
            get;
        }
        ITest PartialCut
        {
            get;
        }
        ITest PartialCutForDP
        {
            get;
        }
        ITest ColorPrinting
        {
            get;
        }
        ITest ColorPrintingForSP700
        {
            get;
        }
        ITest Density
        {
            get;
        }
        ITest Density_NotSupprtCancelColorPrintMode
        {
            get;
        }
        ITest FullCharacterSet
        {
            get;
        }
        ITest CharacterPitch
        {
            get;
        }
        ITest LineSpacing
        {
            get;
        }
        /// <summary>
        /// There are four pixel tests: a general one and three named for a page mode width, a
        /// 9-wire head and an SP700 18-wire head.
        /// </summary>
        ITest PixelTest
        {
            get;
        }
        ITest PixelTestForStarPageModeWidth80mm
        {
            get;
        }
        ITest PixelTestForDot9Wire
        {
            get;
        }
        ITest PixelTestForSP700_18Wire
        {
            get;
        }
        ITest BarCode
        {
            get;
        }
        ITest BarCodeForDP
        {
            get;
        }
        ITest SnoutGreen
        {
            get;
        }
        ITest SnoutRed
        {
            get;
        }
    }
}
