/*
 * Singleton that builds five test classes. Each takes its name and description from resources and
 * its tests from TestFactory.I. Every property read creates a new TestClass and reads the
 * TestFactory properties again. Because TestClass.IsSupported returns true if any one test
 * matches, listing variants of a test side by side makes a class supported whenever any variant
 * fits the printer.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    class TestClassFactory : ITestClassFactory
    {
        #region Private...

        private TestClassFactory() { }

        #endregion

        #region Public Static Interface...

        public static ITestClassFactory I = new TestClassFactory();

        #endregion

        #region ITestClassFactory Members...

        ITestClass ITestClassFactory.Peripherals
        {
            get 
            {
                string name = Resources.PERIPHERALCLASS_NAME;
                string description = Resources.PERIPHERALCLASS_DESCRIPTION;

                // Fourteen tests: six for cash drawer 1, two for cash drawer 2, four buzzer tests
                // and two snout colours. Most come as a pair of a plain test and its ForDP
                // variant.
                ITest[] tests = {
                    TestFactory.I.CashDrawer1_200PulseWidth,
                    TestFactory.I.CashDrawer1_200PulseWidthForDP,
                    TestFactory.I.CashDrawer1_400PulseWidth,
                    TestFactory.I.CashDrawer1_400PulseWidthForDP,
                    TestFactory.I.CashDrawer1_800PulseWidth,
                    TestFactory.I.CashDrawer1_800PulseWidthForDP,
                    TestFactory.I.CashDrawer2_200PulseWidth,
                    TestFactory.I.CashDrawer2_200PulseWidthForDP,
                    TestFactory.I.Buzzer1400mills,
                    TestFactory.I.Buzzer1400millsForDP,
                    TestFactory.I.Buzzer2400mills,
                    TestFactory.I.Buzzer2400millsForDP,
                    TestFactory.I.SnoutGreen,
                    TestFactory.I.SnoutRed,
                };

                return new TestClass(name, description, tests);
            }
        }

        ITestClass ITestClassFactory.Cutter
        {
            get
            {
                string name = Resources.CUTTERCLASS_NAME;
                string description = Resources.CUTTERCLASS_DESCRIPTION;

                // Six tests, made of three cut kinds, each paired with its ForDP variant.
                ITest[] tests = {
                    TestFactory.I.FullCut,
                    TestFactory.I.FullCutForDP,
                    TestFactory.I.PartialCut,
                    TestFactory.I.PartialCutForDP,
                    TestFactory.I.Cut,
                    TestFactory.I.CutForDP,
                };

                return new TestClass(name, description, tests);
            }
        }

        ITestClass ITestClassFactory.PrintHead
        {
            get 
            {
                string name = Resources.PRINTHEADCLASS_NAME;
                string description = Resources.PRINTHEADCLASS_DESCRIPTION;

                // Ten tests: four color and density tests, two bar code tests and four pixel
                // tests. BarCodeForDP accepts only the DP5NXX and DP600 models in Standard
                // emulation.
                ITest[] tests = {
                    TestFactory.I.ColorPrinting,
                    TestFactory.I.ColorPrintingForSP700,
                    TestFactory.I.Density,
                    TestFactory.I.Density_NotSupprtCancelColorPrintMode,

                    TestFactory.I.BarCode,
                    TestFactory.I.BarCodeForDP,

                    TestFactory.I.PixelTest,
                    TestFactory.I.PixelTestForStarPageModeWidth80mm,
                    TestFactory.I.PixelTestForDot9Wire,
                    TestFactory.I.PixelTestForSP700_18Wire,
                };

                return new TestClass(name, description, tests);
            }
        }

        ITestClass ITestClassFactory.Feed
        {
            get 
            {
                string name = Resources.FEEDCLASS_NAME;
                string description = Resources.FEEDCLASS_DESCRIPTION;

                // Two print speed variants. The class is supported if either one matches.
                ITest[] tests = {
                    TestFactory.I.PrintSpeed,
                    TestFactory.I.PrintSpeed_NotSupprtCancelColorPrintMode,
                };

                return new TestClass(name, description, tests);
            }
        }

        ITestClass ITestClassFactory.PrinterSettings
        {
            get
            {
                string name = Resources.PRINTERSETTINGSCLASS_NAME;
                string description = Resources.PRINTERSETTINGSCLASS_DESCRIPTION;

                // Three tests with no model-specific variants in the list.
                ITest[] tests = {
                    TestFactory.I.FullCharacterSet,
                    TestFactory.I.CharacterPitch,
                    TestFactory.I.LineSpacing,
                };

                return new TestClass(name, description, tests);
            }
        }

        #endregion
    }
}
