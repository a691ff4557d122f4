/*
 * Exposes the printer-settings function to the host through IPrinterUtilityFn: the descriptive
 * properties return resources or constants, and Initialize builds the function for the connected
 * printer. Initialize first checks the connection's model against a fixed list and throws
 * FunctionNotSupportedException otherwise. It then asks the shared Factory.I for the settings
 * model, the view and the presenter that joins them with the connection. The view's control
 * becomes the Display value, which stays null until Initialize finishes.
 */
using System;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

using Jalmetix.Helpers;
using Jalmetix.Helpers.CommandBuilders;


using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterSettingsFn.Properties;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
/// <summary>
///  
///  This is the function of setting printer option. 
/// 
/// </summary>
public sealed class PrinterSettingsFn : IPrinterUtilityFn
{
	/// <summary>
	/// Holds the view's root control; set only at the end of Initialize, so it is null before that
	/// call or after a rejected model.
	/// </summary>
	private Control display;

	#region Members
	string IPrinterUtilityFn.Description
	{
		get { 
			return Resources.FnDescription;	
		}
	}

	Control IPrinterUtilityFn.Display
	{
		get { 
		      return display;
		}
	}
	string IPrinterUtilityFn.Help
	{
		get { 
			// Fixed relative path of this function's help page.
			return @"PrinterSettings\index.htm";
		}
	}

	System.Drawing.Image IPrinterUtilityFn.Icon
	{
		get { 
			return Resources.Image_UtilityFnIcon;
		}
	}

	/// <summary>
	/// Order matters: the presenter needs both the model and the view, and Display is assigned
	/// last, so a throw from any earlier step leaves it unset.
	/// </summary>
	void IPrinterUtilityFn.Initialize(IPrinterConnection applicationSettings)
	{
	        if(! (applicationSettings.PrinterModel == PrinterModel.TSP847II          ||
		      applicationSettings.PrinterModel == PrinterModel.TSP847IISK	    ||
                      applicationSettings.PrinterModel == PrinterModel.TSP847IIU       ||
		      applicationSettings.PrinterModel == PrinterModel.TSP847IIU_SK     ||
		      applicationSettings.PrinterModel == PrinterModel.SP700	    ||
                      applicationSettings.PrinterModel == PrinterModel.SP742	            ||
		      applicationSettings.PrinterModel == PrinterModel.SP712 	    ||
		      applicationSettings.PrinterModel == PrinterModel.TUP598	    ||
		      applicationSettings.PrinterModel == PrinterModel.TSP654II	    ||
                      applicationSettings.PrinterModel == PrinterModel.TSP643U        ||
		      applicationSettings.PrinterModel == PrinterModel.TSP654II_SK    ||
		      applicationSettings.PrinterModel == PrinterModel.TSP643II_SK    ||
		      applicationSettings.PrinterModel == PrinterModel.TSP553II       ||
		      applicationSettings.PrinterModel == PrinterModel.TSP558II       ||
		      applicationSettings.PrinterModel == PrinterModel.TSP743II       ||
		      applicationSettings.PrinterModel == PrinterModel.TSP828L        ||
		      applicationSettings.PrinterModel == PrinterModel.TSP828L_EUR   ||
		      applicationSettings.PrinterModel == PrinterModel.TSP828LB       ||
		      applicationSettings.PrinterModel == PrinterModel.TSP828LB_EUR
                    )
               )
              {
                   // Thrown before any object is created, so an unsupported model builds nothing.
                   throw new FunctionNotSupportedException();
               }

		// Create model object.

		IPrinterSettings printerSettings = Factory.I.New_PrinterSettings(applicationSettings);

		// Create display object.

		IFunctionView functionView = Factory.I.New_FunctionView();

		// Create behaviors.

		Factory.I.New_FunctionPresenter(functionView, printerSettings, applicationSettings);
                
		// Set IPrinterUtilityFn.Display property.
		display = functionView.View;
	}

	string IPrinterUtilityFn.Title
	{
		get { 
			return Resources.FnTitle;
		}
	}

        /// <summary>
        /// 
        /// ユーティリティ関数のバージョン情報
        /// ※ユーティリティ関数の生成時に利用したフレームワークのバージョンではありません
        /// 
        /// </summary>
	System.Version  IPrinterUtilityFn.Version 
	{
		get 
		{ 
			// Reads the version stamped on the assembly that contains this class.
			return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
		}

	}
	int IPrinterUtilityFn.DisplayOrderRank 
	{
		get 
		{ 
			return 110 ;
		}
	}
	#endregion
}

}
