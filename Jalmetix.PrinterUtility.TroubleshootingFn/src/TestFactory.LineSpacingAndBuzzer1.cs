/*
 * Builds printer troubleshooting tests on demand through two explicitly implemented ITestFactory
 * properties, one for line spacing and one for the buzzer. Each getter reads a localized name and
 * description from the Resources class, lists the printer model, emulation and interface
 * combinations the test accepts, and collects one command byte array per emulation from
 * StarCommands, EPOSCommandBuilder and PageCommands. Both getters then pass these values to the
 * Test constructor in the same argument order. Nothing is cached, so every property read creates a
 * new array and a new Test.
 */
namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
  using PrinterUtilityFn;
  using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;
  internal partial class TestFactory : ITestFactory
  {
    #region ITestFactory Members
    /// <summary>
    /// Callers can reach this only through an ITestFactory reference, because the property is
    /// implemented explicitly; a variable typed as TestFactory does not expose it.
    /// </summary>
    ITest ITestFactory.LineSpacing
    {
      get
      {
        // The name and description come from resources, so the text shown for the test can be
        // changed or localized without editing this code.
        string name = Resources.LINESPACING_NAME;
        string desc = Resources.LINESPACING_DESCRIPTION;
        // Each entry here pairs a model with Star emulation only, and there are no ESC/POS or Page
        // entries for this test. Each entry accepts parallel, USB, serial and network interfaces.
        // The SK003RKTP entry also accepts LAN.
        AcceptableModelEmulationInterface[] amei = new AcceptableModelEmulationInterface[] {
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK004RXTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK004RLTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK004RJTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK004RKTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK004RHTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RXTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RLTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RJTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RKTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network, InterfaceType.Lan),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RHTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK002RXTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK002RLTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK002RJTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK002RKTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK002RHTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK001RXTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK001RHTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network)
        };

        // The Star command bytes are rebuilt by calling StarCommands each time this property is
        // read.
        byte[] printingStarCmd = StarCommands.TP_LineSpacing();
        // The ESC/POS and Page command arrays are left empty, which matches the absence of any
        // ESC/POS or Page entry in the list above.
        byte[] printingEsposCmd = new byte[] { };
        byte[] printingPageCmd = new byte[] { };
        // The arguments go in the order name, description, accepted combinations, then the Star,
        // ESC/POS and Page commands. The buzzer test uses the same order, so swapping two arrays
        // would put one emulation's bytes in another emulation's slot.
        return new Test(name, desc, amei, printingStarCmd, printingEsposCmd, printingPageCmd);
      }
    }

    /// <summary>
    /// The construction is the same as for LineSpacing, but this test lists more than one emulation
    /// for each model.
    /// </summary>
    ITest ITestFactory.Buzzer1400mills
    {
      get
      {
        string name = Resources.BUZZER1400MILLS_NAME;
        string desc = Resources.BUZZER1400MILLS_DESCRIPTION;
        // The models appear in groups, with one Star entry and one Escpos entry each, and
        // SK002RLTP adds a third entry for Page emulation. SK003RKTP is again the only model that
        // also accepts LAN, in both of its entries. Six models are listed here, compared with
        // seventeen for line spacing.
        AcceptableModelEmulationInterface[] amei = new AcceptableModelEmulationInterface[] {
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RLTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RLTP, PrinterEmulation.Escpos, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RJTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RJTP, PrinterEmulation.Escpos, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RKTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network, InterfaceType.Lan),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RKTP, PrinterEmulation.Escpos, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network, InterfaceType.Lan),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RHTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK003RHTP, PrinterEmulation.Escpos, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK002RLTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK002RLTP, PrinterEmulation.Escpos, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK002RLTP, PrinterEmulation.Page, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK001RHTP, PrinterEmulation.Star, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
          new AcceptableModelEmulationInterface(PrinterModel.SP500_SK001RHTP, PrinterEmulation.Escpos, InterfaceType.Parallel, InterfaceType.Usb, InterfaceType.Serial, InterfaceType.Network),
        };

        // Unlike the line spacing test, all three command arrays are filled, one from each command
        // source.
        byte[] printingStarCmd = StarCommands.TP_Buzzer1();
        byte[] printingEsposCmd = EPOSCommandBuilder.TP_Buzzer1();
        // PageCommands.TP_Buzzer1 is read as a member value, while the Star and ESC/POS sources
        // are called as methods.
        byte[] printingPageCmd = PageCommands.TP_Buzzer1;
        // The returned Test holds the full combination list and all three command arrays, and a
        // new instance is produced on each read.
        return new Test(name, desc, amei, printingStarCmd, printingEsposCmd, printingPageCmd);
      }
    }

    #endregion
  }
}
