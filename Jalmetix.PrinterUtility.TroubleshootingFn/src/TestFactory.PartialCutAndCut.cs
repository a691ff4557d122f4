/*
 * Supplies four cut-related tests through the ITestFactory interface: a partial cut and a full
 * cut, each in a general version and a version for DP models. Each getter takes a name and
 * description from the resources and builds a table of model, emulation and interface
 * combinations. It passes both to the Test constructor along with three command payloads: a
 * StarCommands sequence, an EPOSCommandBuilder member and a third byte payload. Nothing is cached,
 * so every property read builds a new table and a new Test.
 */
namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
	using static Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel;
	using static Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType;
	using static Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation;

	internal partial class TestFactory : ITestFactory
	{
		/// <summary>
		/// Explicit interface implementation, so this property can only be reached through an
		/// ITestFactory reference, not through a TestFactory variable.
		/// </summary>
		ITest ITestFactory.PartialCut
		{
			get
			{
				string name = Properties.Resources.PARTIALCUT_NAME;
				string description = Properties.Resources.PARTIALCUT_DESCRIPTION;

				// Each entry names one model and one emulation, followed by the interfaces
				// accepted for that pair. A model that supports several emulations appears once
				// per emulation, and POP10 is the only model here whose list adds IF_Epson.
				var mds = new AcceptableModelEmulationInterface[]
				{
					new AcceptableModelEmulationInterface(RCB501, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(RCB501, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(POP10, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA, IF_Epson),
					new AcceptableModelEmulationInterface(POP10, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA, IF_Epson),
					new AcceptableModelEmulationInterface(SP700, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(SP700, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(mPOP, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(mPOP, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(mPOP, StarGraphic, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(SM_T300, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(SM_T300, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(SM_T300, StarGraphic, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(SM_T400, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(SM_T400, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(SM_T400, StarGraphic, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(TSP100III, POS, IF_Serial, IF_Ethernet, IF_eSA, IF_USB),
					new AcceptableModelEmulationInterface(SP500, POS, IF_Serial, IF_Ethernet, IF_eSA, IF_USB)
				};

				// Only this test supplies page commands in the third payload position; the other
				// three getters pass an empty byte array there.
				return new Test(
					name, description, mds,
					StarCommands.TP_PartialCut(),
					EPOSCommandBuilder.TP_PartialCutWithFeed,
					PageCommands.TP_PartialCut);
			}
		}

		/// <summary>
		/// Reuses the partial-cut name and description, so it presents as the same test while
		/// accepting only DP880.
		/// </summary>
		ITest ITestFactory.PartialCutForDP
		{
			get
			{
				string name = Properties.Resources.PARTIALCUT_NAME;
				string description = Properties.Resources.PARTIALCUT_DESCRIPTION;

				var mds = new AcceptableModelEmulationInterface[]
				{
					new AcceptableModelEmulationInterface(DP880, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(DP880, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
				};

				// Shares the Star partial-cut sequence with the general test but uses the DP
				// variant of the EPOS payload.
				return new Test(
					name, description, mds,
					StarCommands.TP_PartialCut(),
					EPOSCommandBuilder.DP_PartialCutWithFeed,
					new byte[0]);
			}
		}

		/// <summary>
		/// The full cut is accepted only for RCB301, under StarLine and POS emulation.
		/// </summary>
		ITest ITestFactory.Cut
		{
			get
			{
				string name = Properties.Resources.CUT_NAME;
				string description = Properties.Resources.CUT_DESCRIPTION;

				var mds = new AcceptableModelEmulationInterface[]
				{
					new AcceptableModelEmulationInterface(RCB301, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(RCB301, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA)
				};

				return new Test(
					name, description, mds,
					StarCommands.TP_Cut(),
					EPOSCommandBuilder.TP_CutWithFeed,
					new byte[0]);
			}
		}

		/// <summary>
		/// DP counterpart of Cut, covering DP770 and DP830 in both emulations with the shared cut
		/// name and description.
		/// </summary>
		ITest ITestFactory.CutForDP
		{
			get
			{
				string name = Properties.Resources.CUT_NAME;
				string description = Properties.Resources.CUT_DESCRIPTION;

				var mds = new AcceptableModelEmulationInterface[]
				{
					new AcceptableModelEmulationInterface(DP770, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(DP770, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(DP830, POS, IF_USB, IF_Serial, IF_Ethernet, IF_eSA),
					new AcceptableModelEmulationInterface(DP830, StarLine, IF_USB, IF_Serial, IF_Ethernet, IF_eSA)
				};

				// Keeps the Star cut sequence from Cut and changes only the EPOS payload to its DP
				// variant.
				return new Test(
					name, description, mds,
					StarCommands.TP_Cut(),
					EPOSCommandBuilder.DP_CutWithFeed,
					new byte[0]);
			}
		}
	}
}
