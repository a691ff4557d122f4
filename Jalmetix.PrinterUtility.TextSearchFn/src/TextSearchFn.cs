/*
 * Plugs the text-search function into the printer utility. Initialize accepts only four printer
 * models, builds the view and its presenter from the connection, and exposes the view as Display.
 * Title also depends on the model stored during Initialize.
 */
using System;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
  public sealed class TextSearchFn : Object, IPrinterUtilityFn
  {
    #region IPrinterUtilityFn メンバ

    string IPrinterUtilityFn.Description
    {
      get { return Properties.Resources.FnDescription; }
    }

    /// <summary>
    /// Null until Initialize succeeds.
    /// </summary>
    private System.Windows.Forms.Control display;

    Control IPrinterUtilityFn.Display
    {
      get { return display; }
    }

    string IPrinterUtilityFn.Help
    {
      get { return "TextSearch\\index.htm"; }
    }

    System.Drawing.Image IPrinterUtilityFn.Icon
    {
      // Returns a new 1×1 bitmap on each call.
      get { return new Bitmap(1, 1); }
    }

    PrinterModel printermodel;

    void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
    {
      printermodel = printerConnection.PrinterModel;
      // SP532 model requred checking

      if (printerConnection.PrinterModel != PrinterModel.SP532
          && printerConnection.PrinterModel != PrinterModel.HM240 
          && printerConnection.PrinterModel != PrinterModel.HM240BT3
          && printerConnection.PrinterModel != PrinterModel.HM242BT5)
      {
        // Any other model throws before a view is created, leaving display null.
        throw new FunctionNotSupportedException();
      }


      IFunctionView v = Factory.I.New_FunctionView();
      // The presenter is built from the view and the connection; its return value is not kept
      // here.
      Factory.I.New_FunctionPresenter(v, printerConnection);

      display = v.View;

    }

    string IPrinterUtilityFn.Title
    {
   
      get{                
        // Only HM240BT3 gets the ESC/POS title; before Initialize the field holds the enum's
        // default value.
        if(printermodel != PrinterModel.HM240BT3)
            return Properties.Resources.FnTitle;
        return Properties.Resources.FnTitle_ESCPOS;
      }
    }

    Version IPrinterUtilityFn.Version
    {
      // The version of the assembly that contains this class.
      get { return Assembly.GetExecutingAssembly().GetName().Version; }
    }

    #endregion

    int IPrinterUtilityFn.DisplayOrderRank 
    {
      get { return 150; }
    }
  }
}
