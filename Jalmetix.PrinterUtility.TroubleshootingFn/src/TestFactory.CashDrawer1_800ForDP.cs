/*
 * Supplies, through an ITestFactory property, a Test that sends a fixed peripheral-1 activation
 * command to a listed set of printer model, emulation and interface combinations. Each read of the
 * property builds a new Test from resource strings, the allow-list, the command bytes and two
 * empty expected-signal arrays, so no instance is shared between callers.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal partial class TestFactory : ITestFactory
    {
        #region ITestFactory メンバ

        /// <summary>
        /// Explicit interface implementation, so this property can only be reached through an
        /// ITestFactory reference, not through a TestFactory-typed variable.
        /// </summary>
        ITest ITestFactory.CashDrawer1_800PulseWidthForDP
        {
            get
            {
                string name = Resources.CASHDRAWER1_800PULSE_NAME;
                string description = Resources.CASHDRAWER1_800PULSE_DESCRIPTION;
                // Six models each appear twice, once per emulation, and every entry allows the
                // same four interfaces. TUP992 pairs StarGraphic with EscPos, where the other
                // models pair StarLine with EscPos.
                AcceptableModelEmulationInterface[] Acceptable = new AcceptableModelEmulationInterface[]
                {
                    new AcceptableModelEmulationInterface(PrinterModel.TSP300III, PrinterEmulation.StarLine, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),
                    new AcceptableModelEmulationInterface(PrinterModel.TSP300III, PrinterEmulation.EscPos, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),

                    new AcceptableModelEmulationInterface(PrinterModel.T300III, PrinterEmulation.StarLine, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),
                    new AcceptableModelEmulationInterface(PrinterModel.T300III, PrinterEmulation.EscPos, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),

                    new AcceptableModelEmulationInterface(PrinterModel.TUP903, PrinterEmulation.StarLine, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),
                    new AcceptableModelEmulationInterface(PrinterModel.TUP903, PrinterEmulation.EscPos, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),

                    new AcceptableModelEmulationInterface(PrinterModel.TUP905, PrinterEmulation.StarLine, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),
                    new AcceptableModelEmulationInterface(PrinterModel.TUP905, PrinterEmulation.EscPos, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),

                    new AcceptableModelEmulationInterface(PrinterModel.TUP942, PrinterEmulation.EscPos, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),
                    new AcceptableModelEmulationInterface(PrinterModel.TUP942, PrinterEmulation.StarLine, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),

                    new AcceptableModelEmulationInterface(PrinterModel.TUP992, PrinterEmulation.StarGraphic, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),
                    new AcceptableModelEmulationInterface(PrinterModel.TUP992, PrinterEmulation.EscPos, InterfaceType.Lan, InterfaceType.Ethernet, InterfaceType.Usb, InterfaceType.BluetoothOBEX),
                };

                //Peripheral1を800[msec]駆動させ実装ドロワの動作パルスを切り替えるコマンド
                byte[] command = StarCommands.TP_Peripheral1Activated800Milliseconds();

                //TPでは、ドロワの状態は参照できないため戻り値は規定しない。
                byte[] signalSettingOpen = new byte[0];
                // Both expected-signal arrays are zero-length rather than null, so the Test is
                // given empty settings instead of missing ones.
                byte[] signalSettingClose = new byte[0];

                // The arguments go in a fixed order: the command, then the open setting, then the
                // close setting. Both settings are empty here, so swapping them would change
                // nothing for this test.
                return new Test(name, description, Acceptable, command, signalSettingOpen, signalSettingClose);
            }
        }

        #endregion
    }
}
