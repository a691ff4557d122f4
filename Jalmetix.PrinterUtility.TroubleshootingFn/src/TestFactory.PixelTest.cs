/*
 * Builds the pixel print test, which prints staggered lines, in two variants for the test factory.
 * Each property getter makes a new Test from the same localized name and description resources, a
 * table of accepted printer model, emulation and interface combinations, and three command
 * payloads. The general variant accepts 28 combinations and passes the StarCommands,
 * EPOSCommandBuilder and PageCommands staggered-line payloads. The 80mm page-mode variant accepts
 * only the StarGraphic combinations of TUP500II and TUP900II, which the general table lacks, and
 * passes empty byte arrays for the first two payloads. No state is kept between calls.
 */
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    /// <summary>
    /// Factory class that handles a list of pixel test.
    /// </summary>
    partial class TestFactory : ITestFactory
    {

        #region Factory for Pixel Test
        /// <summary>
        /// Generate a pixel test 
        /// </summary>
        ITest ITestFactory.PixelTest
        {
            // The getter builds new arrays and a new Test on every access, so each caller gets its
            // own instance and repeated reads never share or mutate a cached object.
            get
            {
                // The name and description are read from the resources on each access, and the
                // page-mode variant uses the same two keys, so both tests show the same text.
                string PIXELPRINT_NAME = Resources.PIXELPRINT_NAME;
                string PIXELPRINT_DESCRIPTION = Resources.PIXELPRINT_DESCRIPTION;

                // The array length must equal the highest index used plus one. Adding a
                // combination without raising 28 throws IndexOutOfRangeException, and raising it
                // without filling the new slot leaves a null entry in the table passed to Test.
                AcceptableModelEmulationInterface[] ami_Acceptables = new AcceptableModelEmulationInterface[28];

                // Each entry pairs one model and one emulation with a variable-length list of
                // interfaces. Entry 0, for example, accepts trueLANtyle in StarPRNT emulation over
                // USB, LAN, WLAN or Bluetooth.
                ami_Acceptables[0] = new AcceptableModelEmulationInterface(PrinterModel.trueLANtyle, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[1] = new AcceptableModelEmulationInterface(PrinterModel.trueLANtyle, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[2] = new AcceptableModelEmulationInterface(PrinterModel.BA1, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[3] = new AcceptableModelEmulationInterface(PrinterModel.BA1, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                // Both PLANA entries take five interfaces, adding Serial to the four that most
                // other entries list.
                ami_Acceptables[4] = new AcceptableModelEmulationInterface(PrinterModel.PLANA, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth, InterfaceType.Serial);
                ami_Acceptables[5] = new AcceptableModelEmulationInterface(PrinterModel.PLANA, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth, InterfaceType.Serial);
                ami_Acceptables[6] = new AcceptableModelEmulationInterface(PrinterModel.StarIO, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[7] = new AcceptableModelEmulationInterface(PrinterModel.StarIO, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[8] = new AcceptableModelEmulationInterface(PrinterModel.BSC10, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[9] = new AcceptableModelEmulationInterface(PrinterModel.BSC10, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                // BSC10, TUP500, TUP900 and TSP800II each get a third entry for StarGraphic
                // emulation. TUP500II and TUP900II get none here, since their StarGraphic
                // combinations are in the page-mode variant below.
                ami_Acceptables[10] = new AcceptableModelEmulationInterface(PrinterModel.BSC10, PrinterEmulation.StarGraphic, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[11] = new AcceptableModelEmulationInterface(PrinterModel.TUP500, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[12] = new AcceptableModelEmulationInterface(PrinterModel.TUP500, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[13] = new AcceptableModelEmulationInterface(PrinterModel.TUP500, PrinterEmulation.StarGraphic, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[14] = new AcceptableModelEmulationInterface(PrinterModel.TUP900, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[15] = new AcceptableModelEmulationInterface(PrinterModel.TUP900, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[16] = new AcceptableModelEmulationInterface(PrinterModel.TUP900, PrinterEmulation.StarGraphic, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[17] = new AcceptableModelEmulationInterface(PrinterModel.TSP800II, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[18] = new AcceptableModelEmulationInterface(PrinterModel.TSP800II, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[19] = new AcceptableModelEmulationInterface(PrinterModel.TSP800II, PrinterEmulation.StarGraphic, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[20] = new AcceptableModelEmulationInterface(PrinterModel.TUP500II, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[21] = new AcceptableModelEmulationInterface(PrinterModel.TUP500II, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[22] = new AcceptableModelEmulationInterface(PrinterModel.TUP900II, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[23] = new AcceptableModelEmulationInterface(PrinterModel.TUP900II, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[24] = new AcceptableModelEmulationInterface(PrinterModel.SP700, PrinterEmulation.StarLine, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[25] = new AcceptableModelEmulationInterface(PrinterModel.SP700, PrinterEmulation.StarPRNT, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                // Series8 and Series10 are accepted only in StarPRNT emulation, and their
                // interfaces are listed in a different order from the other entries.
                ami_Acceptables[26] = new AcceptableModelEmulationInterface(PrinterModel.Series8, PrinterEmulation.StarPRNT, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth, InterfaceType.USB);
                ami_Acceptables[27] = new AcceptableModelEmulationInterface(PrinterModel.Series10, PrinterEmulation.StarPRNT, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth, InterfaceType.USB);

                // The three payloads follow the table in the argument list.
                // StarCommands.TP_StaggeredLines is called here with parentheses, while the
                // EPOSCommandBuilder and PageCommands members are passed as named, without a call.
                return new Test(PIXELPRINT_NAME, PIXELPRINT_DESCRIPTION, ami_Acceptables, StarCommands.TP_StaggeredLines(), EPOSCommandBuilder.TP_StaggeredLines, PageCommands.TP_StaggeredLines);
            }
        }

        /// <summary>
        /// Generate a pixel test 
        /// </summary>
        ITest ITestFactory.PixelTestForStarPageModeWidth80mm
        {
            // As with the general test, every access builds a new Test.
            get
            {
                string PIXELPRINT_NAME = Resources.PIXELPRINT_NAME;
                string PIXELPRINT_DESCRIPTION = Resources.PIXELPRINT_DESCRIPTION;

                // Two slots, one for each combination filled below. Keep this size in step with
                // the number of entries.
                AcceptableModelEmulationInterface[] ami_Acceptables = new AcceptableModelEmulationInterface[2];


                // Only StarGraphic emulation is listed for these two models, so this variant
                // covers the combinations the general table leaves out for TUP500II and TUP900II.
                ami_Acceptables[0] = new AcceptableModelEmulationInterface(PrinterModel.TUP500II, PrinterEmulation.StarGraphic, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);
                ami_Acceptables[1] = new AcceptableModelEmulationInterface(PrinterModel.TUP900II, PrinterEmulation.StarGraphic, InterfaceType.USB, InterfaceType.LAN, InterfaceType.WLAN, InterfaceType.Bluetooth);

                // The first two payload arguments are empty arrays, so only the
                // PageCommands.TUP500StarPageMode_StaggeredLines payload carries commands for this
                // variant.
                return new Test(PIXELPRINT_NAME, PIXELPRINT_DESCRIPTION, ami_Acceptables, new byte[0], new byte[0], PageCommands.TUP500StarPageMode_StaggeredLines);
            }
        }
        #endregion

    }
}
