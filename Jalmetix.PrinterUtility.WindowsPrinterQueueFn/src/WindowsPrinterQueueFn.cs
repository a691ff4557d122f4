/*
 * Sets up a printer utility function for the Windows print queue and reports fixed metadata about
 * it. Initialize first rejects port names starting with "USBVEN" and page-mode emulation. When no
 * driver for the model is installed, it requires that model's .inf file under the executable's
 * folder. After the checks it builds three views through the factory, hands them and the settings
 * to a new presenter, and keeps the primary view's control. Display stays null and Title falls
 * back to the default title until Initialize has run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    public class WindowsPrinterQueueFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Null until Initialize reaches its last line, so Display returns null if Initialize threw
        /// or was never called.
        /// </summary>
        private Control display;
        /// <summary>
        /// Stored as the first step of Initialize, so Title reflects the model even when Initialize
        /// later throws.
        /// </summary>
        private PrinterModel printermodel;

        /// <summary>
        /// Explicit interface implementation, so callers reach it only through an IPrinterUtilityFn
        /// reference. Assumes PortName is not null; Substring would otherwise never be reached and
        /// Length would throw.
        /// </summary>
        void IPrinterUtilityFn.Initialize(IPrinterConnection applicationSettings)
        {
            //Set the printer model
            printermodel = applicationSettings.PrinterModel;

            //Check if the printer connection is valid
            if (applicationSettings.PortName.Length >= 6 && applicationSettings.PortName.Substring(0, 6) == "USBVEN")
            {
                // The length test guards Substring: a port name shorter than six characters skips
                // this branch and is accepted.
                throw new FunctionNotSupportedException("USBVEN not supported");
            }
            else if (applicationSettings.PrinterEmulation == PrinterEmulation.PageMode)
            {
                throw new FunctionNotSupportedException("PageMode not supported");
            }

            //Check if drivers are installed
            bool isdriver_specific_sp700 = false;
            try
            {
                // Every file check below runs only when the driver is reported missing; an
                // installed driver skips straight to building the views.
                if (false == PrinterControl.I.IsDriverInstalled(applicationSettings.PrinterModel))
                {
                    // dir is the folder holding the running executable, and each .inf path below
                    // is that folder plus a fixed relative path joined with a backslash.
                    string exe = Path.GetFullPath(Application.ExecutablePath);
                    string dir = Path.GetDirectoryName(exe);
                    OperatingSystem winver = Factory.I.OSVersionProvider();

                    //TSP100
                    if (applicationSettings.PrinterModel == PrinterModel.TSP100 && winver.Version.Major <= 5)
                    {
                        // Only checked when the OS major version is 5 or lower; on major version 6
                        // or above a TSP100 with no installed driver passes without any file
                        // check.
                        if (!File.Exists(dir + "\\Star TSP800\\smjt847.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TSP100II+U
                    if (applicationSettings.PrinterModel == PrinterModel.TSP100II_U)
                    {
                        if (!File.Exists(dir + "\\Star TSP800II (TSP847II)\\smjt847ii.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TSP100ECO
                    if (applicationSettings.PrinterModel == PrinterModel.TSP100ECO)
                    {
                        if (!File.Exists(dir + "\\Star FVP10\\smjf10.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //SP500, SP500D
                    if (applicationSettings.PrinterModel == PrinterModel.SP500 || applicationSettings.PrinterModel == PrinterModel.SP500D)
                    {
                        if (!File.Exists(dir + "\\Star SP500\\smjs500.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    // Each of the four SP700 variants first looks for its own variant-specific
                    // .inf. A hit sets the flag, so the generic SP700 check below is skipped.
                    if (applicationSettings.PrinterModel == PrinterModel.SP700_712)
                    {
                        string file = dir + "\\Star SP700\\SP712\\smjs712.inf";
                        if (File.Exists(file))
                        {
                            isdriver_specific_sp700 = true;
                        }
                    }

                    if (applicationSettings.PrinterModel == PrinterModel.SP700_742)
                    {
                        string file = dir + "\\Star SP700\\SP742\\smjs742.inf";
                        if (File.Exists(file))
                        {
                            isdriver_specific_sp700 = true;
                        }
                    }

                    if (applicationSettings.PrinterModel == PrinterModel.SP700_717)
                    {
                        string file = dir + "\\Star SP700\\SP717\\smjs717.inf";
                        if (File.Exists(file))
                        {
                            isdriver_specific_sp700 = true;
                        }
                    }

                    if (applicationSettings.PrinterModel == PrinterModel.SP700_747)
                    {
                        string file = dir + "\\Star SP700\\SP747\\smjs747.inf";
                        if (File.Exists(file))
                        {
                            isdriver_specific_sp700 = true;
                        }
                    }

                    //SP712, SP742, SP717, SP747
                    if (applicationSettings.PrinterModel == PrinterModel.SP700_712
                        || applicationSettings.PrinterModel == PrinterModel.SP700_742
                        || applicationSettings.PrinterModel == PrinterModel.SP700_747
                        || applicationSettings.PrinterModel == PrinterModel.SP700_717
                        )
                    {
                        // Fallback for the SP700 family: without a variant-specific file, the
                        // shared smjs700.inf must exist.
                        if (false == isdriver_specific_sp700)
                        {
                            if (File.Exists(dir + "\\Star SP700\\smjs700.inf") == false)
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                    }

                    //TSP650, TSP650-HI
                    if (applicationSettings.PrinterModel == PrinterModel.TSP650 || applicationSettings.PrinterModel == PrinterModel.TSP650_HI)
                    {
                        if (!File.Exists(dir + "\\Star TSP650\\smjt650.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TSP650II
                    if (applicationSettings.PrinterModel == PrinterModel.TSP650II)
                    {
                        if (!File.Exists(dir + "\\Star TSP650II\\smjt6542.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TSP700II
                    if (applicationSettings.PrinterModel == PrinterModel.TSP700II)
                    {
                        if (!File.Exists(dir + "\\Star TSP700II (TSP743II)\\smjt7432.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TUP500
                    if (applicationSettings.PrinterModel == PrinterModel.TUP500)
                    {
                        string file = dir + "\\Star TUP542\\smjt542.inf";
                        if (!File.Exists(file))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TUP500II
                    if (applicationSettings.PrinterModel == PrinterModel.TUP500II)
                    {
                        string file = dir + "\\Star TUP592\\smjt592.inf";
                        if (!File.Exists(file))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TUP900
                    if (applicationSettings.PrinterModel == PrinterModel.TUP900)
                    {
                        string file = dir + "\\Star TUP942\\smjt942.inf";
                        if (!File.Exists(file))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TUP900X
                    if (applicationSettings.PrinterModel == PrinterModel.TUP900X)
                    {
                        string file = dir + "\\Star TUP992\\smjt992.inf";
                        if (!File.Exists(file))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //TSP100IV
                    if (applicationSettings.PrinterModel == PrinterModel.TSP100IV)
                    {
                        if (!File.Exists(dir + "\\Jalmetix T-25\\mpt25.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    //BSC10
                    if (applicationSettings.PrinterModel == PrinterModel.BSC10)
                    {
                        if (!File.Exists(dir + "\\Star BSC10BR\\smjb10br.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Every exception from the try block lands here, including the "Cannot find driver
                // file" exceptions thrown above and any failure of IsDriverInstalled. These leave
                // as "Error retrieving installed drivers" unless the flag is set. With the flag
                // set, the exception is discarded and setup continues. The flag is only set after
                // IsDriverInstalled has returned false, so an error from that call always
                // surfaces.
                if (isdriver_specific_sp700 == false)
                {
                    throw new FunctionNotSupportedException("Error retrieving installed drivers");
                }
            }

            // The views are created before the presenter because it takes all three. The presenter
            // is not kept here, so this object only holds the primary view's control.
            IPrimaryView primaryView = Factory.I.New_PrimaryView();
            IInstallDriverView installDriverView = Factory.I.New_InstallDriverView();
            IPrinterListView printerListView = Factory.I.New_PrinterListView();
            Factory.I.New_PrimaryPresenter(primaryView, printerListView, installDriverView, applicationSettings);
            display = primaryView.View;
        }

        /// <summary>
        /// Read from the resource table, so the text comes from the embedded resources rather than
        /// this code.
        /// </summary>
        string IPrinterUtilityFn.Description
        {
            get
            {
                return Resources1.PRIMARY_DESCRIPTION;
            }
        }

        /// <summary>
        /// Returns the control captured at the end of Initialize, or null before that.
        /// </summary>
        Control IPrinterUtilityFn.Display
        {
            get
            {
                return display;
            }
        }

        string IPrinterUtilityFn.Help
        {
            get
            {
                // A path relative to wherever the caller resolves help files, using a Windows
                // backslash separator.
                return @"WindowsPrinterQueue\index.htm";
            }
        }

        Image IPrinterUtilityFn.Icon
        {
            get
            {
                return Resources1.Image_UtilityFnIcon;
            }
        }

        string IPrinterUtilityFn.Title
        {
            get
            {
                // BSC10 gets a separate resource title; every other model, and the enum default
                // before Initialize, uses the general one.
                if (printermodel == PrinterModel.BSC10)
                {
                    return Resources1.PRIMARY_TITLE_ESCPOS;
                }
                return Resources1.PRIMARY_TITLE;
            }
        }

        Version IPrinterUtilityFn.Version
        {
            get
            {
                // The version of the assembly that contains this class, not that of the calling
                // application.
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                // A constant; the same value is returned on every call regardless of state.
                return 100;
            }
        }
    }
}
