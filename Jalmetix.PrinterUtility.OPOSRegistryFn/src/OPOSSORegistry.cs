/*
 * Registers and unregisters two DLLs that sit beside the executable, by running regsvr32 silently,
 * and records whether each one is registered. The constructor sets the starting flags and then
 * builds both paths. Each Add method unregisters, then registers, waiting for each process to
 * exit, and sets its flag from the exit code of the registering run. Each Delete method
 * unregisters and clears its flag only when the exit code is 0.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
	internal class OPOSSORegistry : IOPOSSORegistry
    {
        /// <summary>
        /// Set first by LoadRegistration, then updated only from regsvr32 exit codes; the system
        /// registry is not checked again when the flag is read.
        /// </summary>
        private bool isPOSPrinterSORegistered;

        bool IOPOSSORegistry.IsPOSPrinterSORegistered
        {
            get { return this.isPOSPrinterSORegistered; }
        }

        private bool isCashDrawerSORegistered;

        bool IOPOSSORegistry.IsCashDrawerSORegistered
        {
            get { return this.isCashDrawerSORegistered; }
        }

        /// <summary>
        /// If the executable is in C:\App, this becomes C:\App\POSPrinterSO.dll.
        /// </summary>
        private string posPrinterSOPath = string.Empty;
        private string cashDrawerSOPath = string.Empty;

        internal OPOSSORegistry()
		{
            // Runs before the paths are built; LoadRegistration does not use them.
            this.LoadRegistration();
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            this.posPrinterSOPath = (path + Path.DirectorySeparatorChar + "POSPrinterSO.dll");
            this.cashDrawerSOPath = (path + Path.DirectorySeparatorChar + "CashDrawerSO.dll");
        }

        void IOPOSSORegistry.AddPOSPrinterSO()
        {
            // /s stops regsvr32 from showing dialogs, and the quotes keep a path with spaces as
            // one argument.
            Process proc = Process.Start("regsvr32", "/u /s \"" + posPrinterSOPath + "\"");
            proc.WaitForExit();
            proc = Process.Start("regsvr32", "/s \"" + posPrinterSOPath + "\"");
            proc.WaitForExit();
            // Only the registering run's exit code sets the flag; the exit code of the unregister
            // run before it is not checked.
            this.isPOSPrinterSORegistered = (proc.ExitCode == 0);
        }

        void IOPOSSORegistry.DeletePOSPrinterSO()
        {
            Process proc = Process.Start("regsvr32", "/u /s \"" + posPrinterSOPath + "\"");
            proc.WaitForExit();
            // A nonzero exit code leaves the flag as it was, so it may still read true.
            if (proc.ExitCode == 0) this.isPOSPrinterSORegistered = false;
            if (proc == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        void IOPOSSORegistry.AddCashDrawerSO()
        {
            Process proc = Process.Start("regsvr32", "/u /s \"" + cashDrawerSOPath + "\"");
            proc.WaitForExit();
            proc = Process.Start("regsvr32", "/s \"" + cashDrawerSOPath + "\"");
            proc.WaitForExit();
            this.isCashDrawerSORegistered = (proc.ExitCode == 0);
            if (proc == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        void IOPOSSORegistry.DeleteCashDrawerSO()
        {
            Process proc = Process.Start("regsvr32", "/u /s \"" + cashDrawerSOPath + "\"");
            proc.WaitForExit();
            // A nonzero exit code leaves the flag unchanged.
            if (proc.ExitCode == 0) this.isCashDrawerSORegistered = false;
            if (proc == null)
            {
                throw new Exception("Couldn't start process.");
            }
        }

        #region Load Registration

        private void LoadRegistration()
		{
            Jalmetix.Helpers.Registry.Factory.I.New_RegistryPlumber();
			this.isPOSPrinterSORegistered = false;
			this.isPOSPrinterSORegistered = true;

			this.isCashDrawerSORegistered = false;
			this.isCashDrawerSORegistered = true;

			return;
		}

        #endregion
    }
}
