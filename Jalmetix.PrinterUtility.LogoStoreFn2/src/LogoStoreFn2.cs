/*
 * Plugs the logo store into the printer utility as one function, exposing its title, description,
 * icon, help path, version and display control. Initialize accepts only TSP700 or TSP800 in
 * ESC/POS, or TUP900 in Star or ESC/POS. Any other model or emulation throws
 * FunctionNotSupportedException. On success it builds the view and presenter through Factory.I and
 * keeps the view's control as the display.
 */
using System;
using System.Reflection;
using System.Drawing;
using Jalmetix.PrinterUtility.LogoStoreFn2.Properties;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
	public class LogoStoreFn2 :
    PrinterUtilityFn.IPrinterUtilityFn
	{
		private System.Windows.Forms.Control display;

		string IPrinterUtilityFn.Description
		{
			get { return Resources.String_LogoStore_FnDescription; }
		}

		System.Windows.Forms.Control IPrinterUtilityFn.Display
		{
			// Stays null until Initialize completes without throwing.
			get { return display; }
		}

		int IPrinterUtilityFn.DisplayOrderRank
		{
			get { return 141; }
		}

		void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
		{
			if ((printerConnection.PrinterModel == PrinterModel.TSP700) || (printerConnection.PrinterModel == PrinterModel.TSP800))
			{
				if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
					{ /* yup.. supported */ }

				else
					{ throw new FunctionNotSupportedException(); }
			}

			else if (printerConnection.PrinterModel == PrinterModel.TUP900)
			{
				if (printerConnection.PrinterEmulation == PrinterEmulation.Star)
					{ /* yup.. supported */ }

				else if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
					{ /* yup.. supported */ }

				else
					{ throw new FunctionNotSupportedException(); }
			}

			else
			{
				throw new FunctionNotSupportedException();
			}

			// Reached only after the support checks pass, so no view or presenter is created for
			// an unsupported printer.
			ILogoStoreView view = Factory.I.New_LogoStoreView ();
			Factory.I.New_LogoStorePresenter(view, printerConnection);
			display = view.View;
		}

		string IPrinterUtilityFn.Title
		{
			get { return Resources.String_LogoStore_FnTitle; }
		}

		Version IPrinterUtilityFn.Version
		{
			get { return Assembly.GetExecutingAssembly().GetName().Version; }
		}

		System.Drawing.Image IPrinterUtilityFn.Icon
		{
			get { return Resources.Image_UtilityFnIcon; }
		}

		string IPrinterUtilityFn.Help
		{
			get { return @"LogoStoreFn2\index.htm"; }
		}
	}
}
