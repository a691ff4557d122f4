/*
 * Plug-in entry point for the printer utility that offers the OPOS registration screen. Initialize
 * decides from the connected model and emulation whether the function is supported, and throws
 * FunctionNotSupportedException if it is not. When it is supported, Initialize builds a view
 * through Factory and creates a presenter from that view and the connection. Display returns the
 * view's control and is null until Initialize succeeds. The Title depends on the model stored by
 * Initialize; the other members return fixed values.
 */
namespace Jalmetix.PrinterUtility.OPOSRegistryFn {
	using System;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Drawing;
	using PrinterUtilityFn;
	using Jalmetix.PrinterUtility.OPOSRegistryFn.Properties;

	public class OPOSRegistryFn : IPrinterUtilityFn {
		private Control display = null;
		private PrinterModel printermodel;

		#region IPrinterUtilityFn メンバ

		/// <summary>
		/// Example: ES32 with ESCPOS jumps on to the Raster case and builds the view. GC102 with
		/// ESCPOS throws, and any model with Line or ESCLabel_CPCL also throws.
		/// </summary>
		void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection) {
			// The model is stored before the support check, so Title reflects it even when
			// Initialize throws.
			printermodel = printerConnection.PrinterModel;
			switch (printerConnection.PrinterModel) {
				case PrinterModel.GXXXXt:
				case PrinterModel.GXXXXtq:
				case PrinterModel.GS21_20JKT:
				case PrinterModel.GS21_20JKTq:
				case PrinterModel.GS21_20C:
				case PrinterModel.GS21_20Cq:
				case PrinterModel.GS21_20EU:
				case PrinterModel.GS21_20EUq:
				case PrinterModel.GS21_3:
				case PrinterModel.GS21_3q:
				case PrinterModel.GC102:
				case PrinterModel.GC021:
				case PrinterModel.GV21_20:
				case PrinterModel.GV21_20q:
				case PrinterModel.GV21_3:
				case PrinterModel.GV21_3q:
				case PrinterModel.LS21_30:
				case PrinterModel.ES32:
				case PrinterModel.Daruma25:
					switch(printerConnection.PrinterEmulation) {
						case PrinterEmulation.ESCLabel_CPCL:
						case PrinterEmulation.Line:
							throw new FunctionNotSupportedException();
						case PrinterEmulation.ESCPOS:
							// Of the models listed, only ES32 and Daruma25 are supported under
							// ESC/POS; the rest are supported only under Raster.
							if (printerConnection.PrinterModel != PrinterModel.ES32 && printerConnection.PrinterModel != PrinterModel.Daruma25)
							{
								throw new FunctionNotSupportedException();
							}
							goto case PrinterEmulation.Raster;
						case PrinterEmulation.Raster:
							IOPOSRegistryView view = Factory.I.New_OPOSRegistryView();
							// The returned presenter is not stored here; only the view's control
							// is kept.
							Factory.I.New_OPOSRegistryPresenter(view, printerConnection);
							display = view.View;
							break;
                        default:
                            throw new FunctionNotSupportedException();
					}
					break;

				default:
					throw new FunctionNotSupportedException();
			}
		}

		Image IPrinterUtilityFn.Icon {
			get { return Resources.Image_UtilityFnIcon; }
		}

		string IPrinterUtilityFn.Title {
            get 
            {
                // Daruma25 gets the ESC/POS-specific title; every other model gets the general
                // title.
                if (printermodel == PrinterModel.Daruma25)
                {
                    return Resources.String_FnTitle_ESCPOS;
                }
                return Resources.String_FnTitle;
            }
		}

		string IPrinterUtilityFn.Description {
			get { return Resources.String_FnDescription; }
		}

		Control IPrinterUtilityFn.Display {
			get { return display; }
		}

		string IPrinterUtilityFn.Help {
			get { return @"OPOSRegistryFn\index.htm"; }
		}

		Version IPrinterUtilityFn.Version {
			get { return Assembly.GetExecutingAssembly().GetName().Version; }
		}

		int IPrinterUtilityFn.DisplayOrderRank {
			get { return 130; }
		}
		#endregion
	}
}
