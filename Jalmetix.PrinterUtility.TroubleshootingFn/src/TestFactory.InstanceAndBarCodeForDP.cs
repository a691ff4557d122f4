using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    partial class TestFactory : ITestFactory
    {
        #region Public Static Interface

        /// <summary>
        /// Static field assigned once when the type is initialised. The interface members below are
        /// reached through it.
        /// </summary>
        public static ITestFactory I = new TestFactory();

        #endregion

        #region ITestFactory Members

        ITest ITestFactory.BarCodeForDP
        {
            get
            {
                string testName = Resources.BARCODE_NAME;
                string description = Resources.BARCODE_DESCRIPTION;

                // Both entries accept the same four interface values, including the InterfaceType
                // enum's default value, and differ only in model.
                AcceptableModelEmulationInterface[] acceptParams = {
                    new AcceptableModelEmulationInterface(
                        PrinterModel.DP5NXX,
                        PrinterEmulation.Standard,
                        InterfaceType.RJ45, InterfaceType.Serial, default(InterfaceType), InterfaceType.IrDA),
                    new AcceptableModelEmulationInterface(
                        PrinterModel.DP600,
                        PrinterEmulation.Standard,
                        InterfaceType.RJ45, InterfaceType.Serial, default(InterfaceType), InterfaceType.IrDA)
                };

                // Every read creates a new Test and calls DP_BarCodes again. Two empty byte arrays
                // follow the command.
                return new Test(testName, description, acceptParams, StarCommands.DP_BarCodes(),
                    new byte[] { }, new byte[] { } );
            }
        }

        #endregion
    }
}
