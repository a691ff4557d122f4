/*
 * Builds the troubleshooting test that prints bar codes, as one member of the partial TestFactory
 * that implements ITestFactory. The getter combines the test's name and description from the
 * project resources, a table of accepted printer model, emulation and interface combinations, and
 * three bar code command sources: StarCommands, EPOSCommandBuilder and PageCommands. Nothing is
 * cached in a field, so each read of the property assembles a new Test from these inputs.
 */
namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
	using Jalmetix.PrinterUtility.PrinterUtilityFn;
	using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;
	
	internal partial class TestFactory : ITestFactory
	{
		#region ITestFactory メンバ

		/// <summary>
		/// This is an explicit interface implementation, so the property can be reached only
		/// through a reference typed as ITestFactory, not through a TestFactory variable. Other
		/// parts of this partial class supply the rest of the interface's members.
		/// </summary>
		ITest ITestFactory.BarCode
		{
			// Each read creates a new Test and new arrays, and calls StarCommands.TP_BarCodes()
			// again, so two reads never return the same object. A caller that compares results by
			// reference, or that changes the returned table, affects only that one copy.
			get
			{
                // The table has 30 entries, each pairing one model and one emulation with the
                // interfaces allowed for that pair, so a model appears once per emulation it
                // supports. For example, SMT_S280 has three entries (MODEL_ESCPOS, POINT_CARD and
                // MODEL_STAR), while RPS_40 has two because it has no MODEL_STAR entry. RPS_31L is
                // the only model whose interfaces include COM. SM_S210I and SM_S230I have a single
                // MODEL_ESCPOS entry each, with OPOS listed last instead of first. To support a
                // new model, add one entry for each emulation it needs. The last three arguments
                // are passed in the same order as the Star, ESC/POS and page command sources. The
                // first is invoked here, while the other two are referenced without a call.
                return new Test(Resources.BARCODE_NAME, Resources.BARCODE_DESCRIPTION, new AcceptableModelEmulationInterface[]
                {
                new AcceptableModelEmulationInterface(PrinterModel.RPS_40, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// RPS40モデル		
                new AcceptableModelEmulationInterface(PrinterModel.RPS_40, PrinterEmulation.POINT_CARD  ,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),	
                new AcceptableModelEmulationInterface(PrinterModel.RPS_31, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// RPS31モデル
                new AcceptableModelEmulationInterface(PrinterModel.RPS_31, PrinterEmulation.POINT_CARD  ,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.RPS_31L, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100,InterfaceType.COM}),// RPS31Lモデル		
                new AcceptableModelEmulationInterface(PrinterModel.RPS_31L, PrinterEmulation.POINT_CARD  ,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100,InterfaceType.COM}),
                new AcceptableModelEmulationInterface(PrinterModel.RPS_31J, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// RPS31Jモデル
                new AcceptableModelEmulationInterface(PrinterModel.RPS_31J, PrinterEmulation.POINT_CARD  ,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMT_S280, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// SMT-S280モデル
                new AcceptableModelEmulationInterface(PrinterModel.SMT_S280, PrinterEmulation.POINT_CARD,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMT_S280, PrinterEmulation.MODEL_STAR,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMT_S310, PrinterEmulation.POINT_CARD,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// SMT-S310モデル
                new AcceptableModelEmulationInterface(PrinterModel.SMT_S310, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMT_S310, PrinterEmulation.MODEL_STAR,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMR_435, PrinterEmulation.POINT_CARD,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// SMR-435モデル	
                new AcceptableModelEmulationInterface(PrinterModel.SMR_435, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),	
                new AcceptableModelEmulationInterface(PrinterModel.SMR_435, PrinterEmulation.MODEL_STAR,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMF_400, PrinterEmulation.POINT_CARD,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// SMF-400
                new AcceptableModelEmulationInterface(PrinterModel.SMF_400, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),	
                new AcceptableModelEmulationInterface(PrinterModel.SMF_400, PrinterEmulation.MODEL_STAR,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMF_300, PrinterEmulation.POINT_CARD,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// SMF-300モデル
                new AcceptableModelEmulationInterface(PrinterModel.SMF_300, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMF_300, PrinterEmulation.MODEL_STAR,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.BSC_10, PrinterEmulation.POINT_CARD,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// BSC-10モデル	
                new AcceptableModelEmulationInterface(PrinterModel.BSC_10, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.BSC_10, PrinterEmulation.MODEL_STAR,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SMT_S260, PrinterEmulation.POINT_CARD,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),// SMT-S260
                new AcceptableModelEmulationInterface(PrinterModel.SMT_S260, PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.OPOS,InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100}),
                new AcceptableModelEmulationInterface(PrinterModel.SM_S210I,PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100,InterfaceType.OPOS}), // SM-S210ｉモデル
                new AcceptableModelEmulationInterface(PrinterModel.SM_S230I,PrinterEmulation.MODEL_ESCPOS,new InterfaceType[]{InterfaceType.USB,InterfaceType.LAN,InterfaceType.PORT9100,InterfaceType.OPOS})
                
                },
				StarCommands.TP_BarCodes(),
				EPOSCommandBuilder.TP_BarCodes,
				PageCommands.TP_BarCodes);
			}
		}

		#endregion
	}
}
