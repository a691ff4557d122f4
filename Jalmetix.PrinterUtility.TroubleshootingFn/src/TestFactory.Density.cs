/*
 * Builds the two variants of the density troubleshooting test that the factory hands out through
 * ITestFactory. Each getter reads the shared name and description resources, fills a table of
 * accepted printer model, emulation and interface combinations, and wraps them in a new Test with
 * one command payload per emulation: Star, ESC/POS and Page. Density covers 26 combinations across
 * all three emulations. The second variant covers only ESC/POS on TP_80N_J1 and TP_80N_J2 and
 * leaves the Star and Page payloads empty. Nothing is cached, so every property access builds a
 * fresh Test.
 */
using Jalmetix.PrinterUtility.TroubleshootingFn;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    partial class TestFactory : ITestFactory
    {

        #region ITestFactory メンバ

        /// <summary>
        /// Explicit interface implementation, so this property is reachable only through an
        /// ITestFactory reference and not through a TestFactory variable.
        /// </summary>
        ITest ITestFactory.Density
        {
            get
            {
                string name = Properties.Resources.DENSITY_NAME;
                string desc = Properties.Resources.DENSITY_DESCRIPTION;
                // The length of 26 must equal the number of assignments below. An index left
                // unassigned stays null, so adding a combination means raising this size as well.
                AcceptableModelEmulationInterface[] ams = new AcceptableModelEmulationInterface[26];
                ams[0] = new AcceptableModelEmulationInterface(PrinterModel.RP_E10_J1, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[1] = new AcceptableModelEmulationInterface(PrinterModel.RP_E10_J1, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[2] = new AcceptableModelEmulationInterface(PrinterModel.TP_E10_J1, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[3] = new AcceptableModelEmulationInterface(PrinterModel.TP_E10_J1, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                // TP_S20_J1 is the only model in either table that also accepts WLAN, for both its
                // Star and ESC/POS entries.
                ams[4] = new AcceptableModelEmulationInterface(PrinterModel.TP_S20_J1, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM, InterfaceType.WLAN });
                ams[5] = new AcceptableModelEmulationInterface(PrinterModel.TP_S20_J1, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM, InterfaceType.WLAN });
                ams[6] = new AcceptableModelEmulationInterface(PrinterModel.TP_Win01_J1, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[7] = new AcceptableModelEmulationInterface(PrinterModel.TP_Win01_J1, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                // TP_M10_J1WL appears with Star emulation only, so its ESC/POS and Page modes are
                // not accepted by this test.
                ams[8] = new AcceptableModelEmulationInterface(PrinterModel.TP_M10_J1WL, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[9] = new AcceptableModelEmulationInterface(PrinterModel.TP_H6000_002, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[10] = new AcceptableModelEmulationInterface(PrinterModel.TP_H6000_002, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                // TP_H6000_002 and the two TP_H8000 models are each listed under all three
                // emulations, so each of them uses all three payloads passed to the Test below.
                ams[11] = new AcceptableModelEmulationInterface(PrinterModel.TP_H6000_002, PrinterEmulation.Page, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                // TP_80N_J1 and TP_80N_J2 are listed here with Star and Page only. Their ESC/POS
                // pairing is in the table of Density_NotSupprtCancelColorPrintMode, so the two
                // properties split these models between them.
                ams[12] = new AcceptableModelEmulationInterface(PrinterModel.TP_80N_J1, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[13] = new AcceptableModelEmulationInterface(PrinterModel.TP_80N_J1, PrinterEmulation.Page, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[14] = new AcceptableModelEmulationInterface(PrinterModel.TP_80N_J2, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[15] = new AcceptableModelEmulationInterface(PrinterModel.TP_80N_J2, PrinterEmulation.Page, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[16] = new AcceptableModelEmulationInterface(PrinterModel.TP_H8000_J1E10, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[17] = new AcceptableModelEmulationInterface(PrinterModel.TP_H8000_J1E10, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[18] = new AcceptableModelEmulationInterface(PrinterModel.TP_H8000_J1E10, PrinterEmulation.Page, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[19] = new AcceptableModelEmulationInterface(PrinterModel.TP_H8000_E10, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[20] = new AcceptableModelEmulationInterface(PrinterModel.TP_H8000_E10, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[21] = new AcceptableModelEmulationInterface(PrinterModel.TP_H8000_E10, PrinterEmulation.Page, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[22] = new AcceptableModelEmulationInterface(PrinterModel.HSP_7000_002, PrinterEmulation.Star, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[23] = new AcceptableModelEmulationInterface(PrinterModel.HSP_7000_002, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                // SP_E10_J1 and SICP_E10_J1 accept ESC/POS only. Their interface arrays hold the
                // same four types as most entries, just with USB listed last.
                ams[24] = new AcceptableModelEmulationInterface(PrinterModel.SP_E10_J1, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM, InterfaceType.USB });
                ams[25] = new AcceptableModelEmulationInterface(PrinterModel.SICP_E10_J1, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM, InterfaceType.USB });
                // StarCommands.TP_Density() is called here, so its Star bytes are produced when
                // the property is read. The ESC/POS and Page arguments are passed without a call,
                // in the same slot order the second property uses.
                return new Test(name, desc, ams, StarCommands.TP_Density(), EPOSCommandBuilder.TP_Density, PageCommands.TP_Density);
            }
        }
        /// <summary>
        /// Shares the name and description resources with Density, so both variants carry the same
        /// label. They differ in the accepted combinations and in which ESC/POS builder is passed.
        /// </summary>
        ITest ITestFactory.Density_NotSupprtCancelColorPrintMode
        {
            get
            {
                string name = Properties.Resources.DENSITY_NAME;
                string desc = Properties.Resources.DENSITY_DESCRIPTION;
                // Two entries, one per TP_80N model, both restricted to ESC/POS on the four common
                // interfaces.
                AcceptableModelEmulationInterface[] ams = new AcceptableModelEmulationInterface[2];
                ams[0] = new AcceptableModelEmulationInterface(PrinterModel.TP_80N_J1, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                ams[1] = new AcceptableModelEmulationInterface(PrinterModel.TP_80N_J2, PrinterEmulation.ESC_POS, new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN, InterfaceType.Bluetooth, InterfaceType.COM });
                // Empty arrays fill the Star and Page slots because no combination in this table
                // uses those emulations. Only the ESC/POS builder carries commands for this
                // variant.
                return new Test(name, desc, ams, new byte[0], EPOSCommandBuilder.TP_Density_NotSupprtCancelColorPrintMode, new byte[0]);
            }
        }

        #endregion
    }
}
