/*
 * Supplies the character-pitch troubleshooting test through the ITestFactory interface, as one
 * part of the partial TestFactory class. Each read of the property builds a Test from four things:
 * a localized name and description, a table of the printer model, emulation and interface
 * combinations the test accepts, two command payloads, and an empty byte array. The Star command
 * payload comes from StarCommands and the ESC/POS one from EPOSCommandBuilder. No state is shared
 * with the other parts of the class; the property only assembles values and returns them.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    internal partial class TestFactory : ITestFactory
    {
        #region -- ITestFactory メンバ --

        /// <summary>
        /// This is an explicit interface implementation, so callers can reach it only through an
        /// ITestFactory reference, not through a TestFactory variable. It has no setter, and the
        /// class keeps no field for the result. Changing which printers can run the test means
        /// editing the table below, not the Test type.
        /// </summary>
        ITest ITestFactory.CharacterPitch
        {
            // The getter has no cache, so every read builds a new Test with new arrays. It also
            // calls StarCommands.TP_CharacterPitch() again each time. Two reads therefore give two
            // separate objects, and callers should not compare them by reference. A caller that
            // changes one returned Test, or its arrays, does not affect later reads.
            get
            {
                // The table has 36 entries for 18 models. Sixteen of those models are listed
                // twice, once for EscPos and once for StarPRNT, each with USB, LAN, Serial and
                // BluetoothSPP. UP583_FS is the one model that also lists Wireless, in both of its
                // entries. TSP100III and FVP10W each have only a StarPRNT entry, so no EscPos
                // combination is listed for those two models. For these two the interface order
                // differs, with LAN first, but the set is the same four. When adding a model, add
                // one entry per emulation it should support, or the test will not be offered for
                // the missing emulation.
                return new Test(
                  Resources.CHARACTERPITCH_NAME,
                  Resources.CHARACTERPITCH_DESCRIPTION,
                  new[]
              {
                new AcceptableModelEmulationInterface(
                  PrinterModel.M196II,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.M196II,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.M193II,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.M193II,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.FVP10,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.FVP10,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.FVP10III,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.FVP10III,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.mPOP,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.mPOP,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP992,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP992,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP592,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP592,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP592STB,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP592STB,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.UP583_FS,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP, InterfaceType.Wireless }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.UP583_FS,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP, InterfaceType.Wireless }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.mC_Print3,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.mC_Print3,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.CUTP,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.CUTP,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP652,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP652,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP542,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TUP542,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.SCUP,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.SCUP,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.RV_A,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.RV_A,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.PCUP,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.PCUP,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.UP580,
                  PrinterEmulation.EscPos,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.UP580,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.TSP100III,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP, InterfaceType.USB }),
                new AcceptableModelEmulationInterface(
                  PrinterModel.FVP10W,
                  PrinterEmulation.StarPRNT,
                  new[] { InterfaceType.LAN, InterfaceType.Serial, InterfaceType.BluetoothSPP, InterfaceType.USB }),
              },
              StarCommands.TP_CharacterPitch(),
              EPOSCommandBuilder.TP_CharacterPitch,
              new byte[] { })
              ;
            }
        }

        #endregion
    }
}
