/*
 * Carries out printer administration on Windows for a fixed set of receipt and label printer
 * models through the IPrinterControl interface, reached only through the shared instance I. Each
 * operation goes to one of several back ends. WMI Win32_Printer queries handle renaming and
 * setting the default printer. The printing toolbox handles spooler reads and writes for drivers,
 * printers, forms, share state and COM defaults. The UACHelper singleton handles share and COM
 * writes. PrintDocument reads the default printer. A launcher executable beside this assembly runs
 * printui.dll PrintUIEntry commands. Calls that depend on the model go through
 * WindowsPrinterDriverNameMapper to get a driver name and, for installs, an inf folder. No fields
 * are kept between calls; each method asks the factories for its helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Jalmetix.Helpers.Management;
using Jalmetix.Helpers.Printing;
using Jalmetix.Helpers.Process;
using Jalmetix.Helpers.WindowControl;
using Jalmetix.UACHelper;
using Resources1 = Jalmetix.PrinterUtility.WindowsPrinterQueueFn.Resources;

namespace Jalmetix.PrinterUtility.WindowsPrinterQueueFn
{
    using PrinterModel = Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel;

    internal class PrinterControl : IPrinterControl
    {
        /// <summary>
        /// The private constructor makes this the only instance. Every member is an explicit
        /// interface implementation, so calls must go through this IPrinterControl-typed reference
        /// or a cast to that interface.
        /// </summary>
        public static IPrinterControl I = new PrinterControl();

        private PrinterControl()
        {
        }

        /// <summary>
        /// Looks up the printer with a WQL query on Win32_Printer and calls its RenamePrinter
        /// method with newName. A nonzero return code becomes an Exception with no message, so the
        /// cause is not carried to the caller.
        /// </summary>
        void IPrinterControl.RenamePrinter(string printerName, string newName)
        {
            // Backslashes must be doubled before quotes are escaped; in the other order, the
            // backslash added for each quote would be doubled as well. Example: \\srv\P"1 becomes
            // \\\\srv\\P\"1 inside the WQL string literal.
            printerName = printerName.Replace("\\", "\\\\");
            printerName = printerName.Replace("\"", "\\\"");
            string query = "select * from Win32_Printer where Name =\"" + printerName + "\"";
            IManagementObject mo = Helpers.Management.Factory.I.New_ManagementObject(query);
            // The returned object is unboxed straight to uint, so it must be boxed as exactly that
            // type or the cast throws.
            uint result = (uint)mo.InvokeMethod("RenamePrinter", new object[] { newName });
            if (result != 0)
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Brings an already open properties window forward when one is found; otherwise it
        /// launches a new one. Every exception from either path is swallowed, so a failure is
        /// invisible to the caller.
        /// </summary>
        void IPrinterControl.OpenProperties(string printerName)
        {
            try
            {
                // The window is matched by its title: the printer name, a space, then the
                // PROPERTIES_TITLE resource. A null result means no match, and a new properties
                // process is started.
                IManagedWindow mw = Helpers.WindowControl.Factory.I.New_ManagedWindow(printerName + " " + Resources1.PROPERTIES_TITLE);
                if (mw == null)
                {
                    StartPropertiesProcess(printerName);
                }
                else
                {
                    // Restores the window to its normal state before raising it, so a minimized
                    // window comes forward at its normal size.
                    mw.SetWindowStateNormal();
                    mw.SetWindowToForground();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the print queue view (/o) for the named printer through the launcher. The launched
        /// process is neither returned nor awaited.
        /// </summary>
        void IPrinterControl.OpenQueue(string printerName)
        {
            IProcessStarter ps = Helpers.Process.Factory.I.New_ProcessStarter();
            // The launcher path is built from the folder of this assembly's file. InstallDriver
            // instead takes the running executable's folder as the root for inf files.
            string launcherPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            launcherPath += "\\DrariRio.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            // 修正
            // Windows7でプリンター名に"@"が入っている場合は
            // PrintUI.exeを呼ぶ際、引数に"\@"の形で指定する必要がある
            // Windows8.1では問題なし
            printerName = printerName.Replace("@", "\\@");

            // 修正
            // プリンター名にダブルクオーテーションが含まれていた時は
            // '\'でエスケープしなければならない。
            printerName = printerName.Replace("\"", "\\\"");

            // /n takes the printer name inside quotes, which is why quotes within the name were
            // escaped just above.
            ps.LaunchExecutable(launcherPath, "printui.dll,PrintUIEntry /o /n \"" + printerName + "\"", "");
        }

        /// <summary>
        /// Walks every installed driver and returns true at the first one whose name equals the
        /// model's mapped driver name. An empty enumeration returns false, and the comparison is
        /// ordinal and case-sensitive.
        /// </summary>
        bool IPrinterControl.IsDriverInstalled(PrinterModel model)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            // Empty strings are passed as both the server and the environment arguments of the
            // enumeration.
            DRIVER_INFO_6W[] diArray = wpt.EnumPrinterDrivers("", "");
            foreach (DRIVER_INFO_6W di in diArray)
            {
                // A model with no branch in MapValue maps to the TSP700II driver name, so such a
                // model reports as installed whenever that driver is present.
                if (di.pName == WindowsPrinterDriverNameMapper.MapValue(model))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates a printer on portName with the driver name mapped from model. IsDriverInstalled
        /// and InstallDriver are the members here that check for, and supply, that driver.
        /// </summary>
        void IPrinterControl.AddPrinter(string printerName, string portName, PrinterModel model)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            wpt.AddPrinter(printerName, portName, WindowsPrinterDriverNameMapper.MapValue(model));
        }

        /// <summary>
        /// Passes an empty server argument, the port and the mapped driver name to the toolbox
        /// enumeration, and returns its array as is.
        /// </summary>
        string[] IPrinterControl.GetPrinterNames(string portName, PrinterModel model)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            return wpt.EnumPrinterNames("", portName, WindowsPrinterDriverNameMapper.MapValue(model));
        }

        void IPrinterControl.DeletePrinter(string printerName)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            wpt.DeletePrinter(printerName);
        }

        /// <summary>
        /// Returns true only when the spooler lists at least one job and the status word is zero.
        /// Example: cJobs 2 with Status 0 gives true. cJobs 2 with any status bit set gives false,
        /// and so does cJobs 0.
        /// </summary>
        bool IPrinterControl.IsInUsed(string printerName)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            PRINTER_INFO_2W pi = wpt.GetPrinter(printerName);
            return (pi.cJobs > 0) && (pi.Status == 0);
        }

        /// <summary>
        /// Prints a test page (/k) for the named printer through the same launcher and name
        /// escaping as OpenQueue. The process is not waited on.
        /// </summary>
        void IPrinterControl.PerformTestPrint(string printerName)
        {
            IProcessStarter ps = Helpers.Process.Factory.I.New_ProcessStarter();
            string launcherPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            launcherPath += "\\DrariRio.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            // 修正
            // Windows7でプリンター名に"@"が入っている場合は
            // PrintUI.exeを呼ぶ際、引数に"\@"の形で指定する必要がある
            // Windows8.1では問題なし
            printerName = printerName.Replace("@", "\\@");

            // 修正
            // プリンター名にダブルクオーテーションが含まれていた時は
            // '\'でエスケープしなければならない。
            printerName = printerName.Replace("\"", "\\\"");

            ps.LaunchExecutable(launcherPath, "printui.dll,PrintUIEntry /k /n \"" + printerName + "\"", "");
        }

        /// <summary>
        /// Changes to sharing go through the UACHelper singleton, while IsPrinterShared reads the
        /// share state through the toolbox.
        /// </summary>
        void IPrinterControl.SharePrinter(string printerName, string shareName, bool share)
        {
            UACHelper.UACHelper.I.SharePrinter(printerName, shareName, share);
        }

        bool IPrinterControl.IsPrinterShared(string printerName)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            return wpt.IsPrinterShared(printerName);
        }

        /// <summary>
        /// Uses the same WQL escaping and lookup as RenamePrinter, then calls SetDefaultPrinter
        /// with an empty argument array.
        /// </summary>
        void IPrinterControl.SetDefaultPrinter(string printerName)
        {
            printerName = printerName.Replace("\\", "\\\\");
            printerName = printerName.Replace("\"", "\\\"");
            string query = "select * from Win32_Printer where Name =\"" + printerName + "\"";
            IManagementObject mo = Helpers.Management.Factory.I.New_ManagementObject(query);
            mo.InvokeMethod("SetDefaultPrinter", new object[] { });
        }

        /// <summary>
        /// A new PrintDocument's settings start on the system default printer, so its PrinterName
        /// is the current default.
        /// </summary>
        string IPrinterControl.GetDefaultPrinter()
        {
            PrintDocument pd = new PrintDocument();
            return pd.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// Uses ordinal, case-sensitive equality, so a name that differs from the default only in
        /// letter case gives false.
        /// </summary>
        bool IPrinterControl.IsDefaultPrinter(string printerName)
        {
            string defaultPrinterName;

            PrintDocument pd = new PrintDocument();
            defaultPrinterName = pd.PrinterSettings.PrinterName;

            if (printerName == defaultPrinterName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes go through the UACHelper singleton and reads go through the toolbox in
        /// GetDefaultComConfig. The settings string is passed along untouched.
        /// </summary>
        void IPrinterControl.SetDefaultComConfig(string port, string settings)
        {
            UACHelper.UACHelper.I.SetDefaultComConfig(port, settings);
        }

        string IPrinterControl.GetDefaultComConfig(string port)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            return wpt.GetDefaultComConfig(port);
        }

        /// <summary>
        /// Converts each spooler form record into a FormInfo, copying the name and the cx/cy size
        /// unchanged. An empty enumeration yields an empty array.
        /// </summary>
        FormInfo[] IPrinterControl.GetFormInfo(string printerName)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            FORM_INFO_1W[] w_forms = wpt.EnumForms(printerName);

            FormInfo[] forms = new FormInfo[w_forms.Length];
            for (int i = 0; i < w_forms.Length; i++)
            {
                forms[i].name = w_forms[i].pName;
                forms[i].size = new Size(w_forms[i].Size.cx, w_forms[i].Size.cy);
                // Only bit 0 of Flags decides the result. Example: Flags 0 or 2 give CanBeModified
                // true; Flags 1 or 3 give false.
                forms[i].CanBeModified = ((w_forms[i].Flags & 0x0001) != 1);
            }

            return forms;
        }

        /// <summary>
        /// Only the name and size reach the toolbox; CanBeModified on the FormInfo plays no part in
        /// adding a form.
        /// </summary>
        void IPrinterControl.AddForm(string printerName, FormInfo form)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            wpt.AddForm(printerName, form.name, form.size);
        }

        /// <summary>
        /// Passes the same two fields as AddForm, keyed by form.name on the given printer.
        /// </summary>
        void IPrinterControl.SetForm(string printerName, FormInfo form)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            wpt.SetForm(printerName, form.name, form.size);
        }

        void IPrinterControl.DeleteForm(string printerName, string formName)
        {
            IWindowsPrintingToolbox wpt = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            wpt.DeleteForm(printerName, formName);
        }

        /// <summary>
        /// Builds a PrintUIEntry /ia command that installs the model's driver from an inf file
        /// under the application folder, runs it through the launcher and returns the process. The
        /// /m model name comes from the same mapper constant that IsDriverInstalled compares
        /// against.
        /// </summary>
        IProcess IPrinterControl.InstallDriver(PrinterModel model)
        {
            Factory.I.OSVersionProvider();
            // appRoot is the running executable's folder with its full path resolved. Every inf
            // path below is rooted there.
            string appRoot = Path.GetDirectoryName(Path.GetFullPath(Application.ExecutablePath));
            // A model with no branch below keeps this empty string, and the launcher then starts
            // with empty arguments.
            string param = string.Empty;
            if (model == PrinterModel.TSP800)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TSP800_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TSP800_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt847.inf" + "\"";
            }
            else if (model == PrinterModel.TSP800II)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TSP800II_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TSP800II_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt847ii.inf" + "\"";
            }
            else if (model == PrinterModel.FVP10)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.FVP10_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.FVP10_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjf10.inf" + "\"";
            }
            else if (model == PrinterModel.SP500_Cutter)
            {
                // SP500 Cutter and TearBar share one folder and one inf file; only the /m model
                // name tells them apart.
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.SP500_Cutter_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.SP500_Cutter_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjs500.inf" + "\"";
            }
            else if (model == PrinterModel.SP500_TearBar)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.SP500_TearBar_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.SP500_TearBar_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjs500.inf" + "\"";
            }
            else if (model == PrinterModel.SP700_Cutter_9w)
            {
                // Each SP700 variant first tries smjs700.inf in the shared folder. When that file
                // is absent, it falls back to a subfolder for that variant. Example: with appRoot
                // C:\App, Cutter 9w uses C:\App\<folder>\smjs700.inf if it exists, else
                // C:\App\<folder>\SP742\smjs742.inf.
                string infFile = appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.SP700_Cutter_9w_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjs700.inf";
                if (File.Exists(infFile) == false)
                {
                    infFile = appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.SP700_Cutter_9w_WINDOWSPRINTER_FOLDERNAME
                    + @"\SP742\smjs742.inf";
                }

                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + infFile + "\"";
            }
            else if (model == PrinterModel.SP700_TearBar_9w)
            {
                string infFile = appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.SP700_TearBar_9w_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjs700.inf";
                if (File.Exists(infFile) == false)
                {
                    infFile = appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.SP700_TearBar_9w_WINDOWSPRINTER_FOLDERNAME
                    + @"\SP712\smjs712.inf";
                }

                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + infFile + "\"";
            }
            else if (model == PrinterModel.SP700_Cutter_18w)
            {
                string infFile = appRoot + @"\"
                    + WindowsPrinterDriverNameMapper.SP700_Cutter_18w_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjs700.inf";
                if (File.Exists(infFile) == false)
                {
                    infFile = appRoot + @"\"
                    + WindowsPrinterDriverNameMapper.SP700_Cutter_18w_WINDOWSPRINTER_FOLDERNAME
                    + @"\SP747\smjs747.inf";
                }

                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + infFile + "\"";
            }
            else if (model == PrinterModel.SP700_TearBar_18w)
            {
                string infFile = appRoot + @"\"
                    + WindowsPrinterDriverNameMapper.SP700_TearBar_18w_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjs700.inf";
                if (File.Exists(infFile) == false)
                {
                    infFile = appRoot + @"\"
                    + WindowsPrinterDriverNameMapper.SP700_TearBar_18w_WINDOWSPRINTER_FOLDERNAME
                    + @"\SP717\smjs717.inf";
                }

                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + infFile + "\"";
            }
            else if (model == PrinterModel.TSP650_Cutter)
            {
                // TSP650 Cutter and TearBar likewise share one folder and inf file and differ only
                // in the /m name.
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TSP650_Cutter_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TSP650_Cutter_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt650.inf" + "\"";
            }
            else if (model == PrinterModel.TSP650_TearBar)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TSP650_TearBar_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TSP650_TearBar_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt650.inf" + "\"";
            }
            else if (model == PrinterModel.TSP650II_Cutter)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TSP650II_Cutter_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TSP650II_Cutter_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt6542.inf" + "\"";
            }
            else if (model == PrinterModel.TSP700II)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TSP700II_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TSP700II_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt7432.inf" + "\"";
            }
            else if (model == PrinterModel.TUP542)
            {
                // The TUP branches build the inf path without a File.Exists check and use it
                // exactly as built.
                string infFile = appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TUP542_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt542.inf";
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TUP542_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + infFile + "\"";
            }
            else if (model == PrinterModel.TUP592)
            {
                string infFile = appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TUP592_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt592.inf";
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TUP592_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + infFile + "\"";
            }
            else if (model == PrinterModel.TUP942)
            {
                string infFile = appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TUP942_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt942.inf";
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TUP942_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + infFile + "\"";
            }
            else if (model == PrinterModel.TUP992)
            {
                string infFile = appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.TUP992_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjt992.inf";
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.TUP992_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + infFile + "\"";
            }
            else if (model == PrinterModel.JalmetixT_25)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.JalmetixT_25_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.JalmetixT_25_WINDOWSPRINTER_FOLDERNAME
                    + @"\mpt25.inf" + "\"";
            }
            else if (model == PrinterModel.BSC10BR)
            {
                param = "printui.dll,PrintUIEntry /ia /m " + "\"" + WindowsPrinterDriverNameMapper.BSC10BR_WINDOWSPRINTERDRIVERNAME + "\"" +
                    " /f " + "\"" + appRoot
                    + @"\" + WindowsPrinterDriverNameMapper.BSC10BR_WINDOWSPRINTER_FOLDERNAME
                    + @"\smjb10br.inf" + "\"";
            }
            IProcessStarter ps = Helpers.Process.Factory.I.New_ProcessStarter();
            string launcherPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            launcherPath += "\\DrariRio.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";
            // Unlike the other launcher calls in this class, this one returns the started process
            // to the caller.
            return ps.LaunchExecutable(launcherPath, param, "");
        }

        /// <summary>
        /// Fallback for OpenProperties when no matching window is found. It opens printer
        /// properties (/p) through the launcher, with the same name escaping as OpenQueue.
        /// </summary>
        private void StartPropertiesProcess(string printerName)
        {
            IProcessStarter ps = Helpers.Process.Factory.I.New_ProcessStarter();
            string launcherPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            launcherPath += "\\DrariRio.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            // 修正
            // Windows7でプリンター名に"@"が入っている場合は
            // PrintUI.exeを呼ぶ際、引数に"\@"の形で指定する必要がある
            // Windows8.1では問題なし
            printerName = printerName.Replace("@", "\\@");

            // 修正
            // プリンター名にダブルクオーテーションが含まれていた時は
            // '\'でエスケープしなければならない。
            printerName = printerName.Replace("\"", "\\\"");

            ps.LaunchExecutable(launcherPath, "printui.dll,PrintUIEntry /p /n \"" + printerName + "\"", "");
        }
    }
}
