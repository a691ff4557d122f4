/*
 * Builds the views, presenters, printer wrappers and dialogs for the logo store, reached through
 * the shared instance in I. The presenter methods return nothing, because each presenter
 * subscribes to its view's events in its constructor and stays reachable through those handlers.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
	internal class Factory : IFactory
	{
		ILogoStoreView IFactory.New_LogoStoreView()
		{
			return new LogoStoreView();
		}

		void IFactory.New_LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection)
		{
			new LogoStorePresenter(view, printerConnection);
		}

		ILogoEditorView IFactory.New_LogoEditorView()
		{
			return new LogoEditorView();
		}

		void IFactory.New_LogoEditorPresenter(ILogoEditorView view, int maxPrintableWidth, int defPrintableWidth, ILogo logo, IPrinterConnection printerConnection)
		{
			new LogoEditorPresenter(view, maxPrintableWidth, defPrintableWidth, logo, printerConnection);
		}

		/// <summary>
		/// Picks the printer type from the connection's emulation: Star or ESC/POS. Any other
		/// emulation leaves printer null, and null is returned.
		/// </summary>
		Printer IFactory.New_Printer(IPrinterConnection printerConnection, ILogoStoreView view)
		{
			Printer printer = null;

			if (printerConnection.PrinterEmulation == PrinterEmulation.Star)
			{
				printer = new StarLinePrinter(printerConnection, view);
			}

			else if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
			{
				printer = new ESCPOSPrinter(printerConnection, view);
			}

			return printer;
		}

		InputKeyCodeWindow IFactory.New_InputKeyCodeWindow ()
		{
			return new InputKeyCodeWindow();
		}

		IProgressBox IFactory.New_ProgressBox(ILogoStoreView view)
		{
			return new ProgressBox(view);
		}

		public static IFactory I = new Factory();
	}
}
