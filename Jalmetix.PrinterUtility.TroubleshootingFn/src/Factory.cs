/*
 * Provides the single IFactory instance that creates the primary view and wires a presenter to a
 * view and printer connection. It also builds the test collection from the five test classes of
 * TestClassFactory for a given model, emulation and interface.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;


namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    class Factory : IFactory
    {
        #region Private...

        private Factory() { }

        #endregion

        #region Public Static Interface...

        public static IFactory I = new Factory();

        #endregion

        #region IFactory Members...

        IPrimaryView IFactory.New_PrimaryView()
        {
            return new PrimaryView();
        }

        void IFactory.New_PrimaryPresenter(IPrimaryView view, IPrinterConnection applicationSettings)
        {
            // The presenter is not returned. Its constructor subscribes handlers to the view's
            // events, and through those delegates the view keeps it reachable.
            new PrimaryPresenter(view, applicationSettings);
        }

        /// <summary>
        /// Creates a collection of command sets
        /// </summary>
        ITestPrintCollection IFactory.New_TestCollection(PrinterModel model, PrinterEmulation emulation,
            InterfaceType interfaceType)
        {
            // Each TestClassFactory property builds a new TestClass on every read, so every
            // collection gets its own class objects.
            ITestClass[] testClasses = { 
                TestClassFactory.I.Peripherals,
                TestClassFactory.I.Cutter,
                TestClassFactory.I.PrintHead,
                TestClassFactory.I.Feed,
                TestClassFactory.I.PrinterSettings
            };
            
            return new TestPrintClassCollection(model,emulation,
                interfaceType, testClasses);
        }

        #endregion
    }
}
