/*
 * Tracks and changes whether the OPOS POS printer and cash drawer controls are registered as COM
 * components. The constructor first reads the registration state from class keys under
 * HKEY_LOCAL_MACHINE. It then fixes the paths of the two .ocx files, which sit beside the running
 * executable. The Add methods run regsvr32 silently to unregister and then register a control,
 * waiting for each run to finish; the Delete methods run only the unregister step. The Add and
 * Delete methods do not touch the two flags; only LoadRegistration or the setters change them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using Jalmetix.Helpers.Registry;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn {
    class OPOSCORegistry : IOPOSCORegistry{
        #region Class fileds
        /// <summary>
        /// Built by the constructor from the executable's folder, e.g. "&lt;exe
        /// folder&gt;\OPOSPOSPrinter.ocx"; the cash drawer path is built the same way.
        /// </summary>
        private string posPrinterOcxPath;
        private string cashDrawerOcxPath;
        /// <summary>
        /// True only when all five POS printer keys checked by LoadRegistration exist.
        /// </summary>
        private bool isPOSPrinterCORegistered;
        private bool isCashDrawerCORegistered;
        #endregion

        #region Class properties
        public string POSPrinterOcxPath {
            get { return posPrinterOcxPath; }
        }
        public string CashDrawerOcxPath {
            get { return cashDrawerOcxPath; }
        }
        public bool IsPOSPrinterCORegistered {
            get { return isPOSPrinterCORegistered; }
            set { isPOSPrinterCORegistered = value; }
        }
        public bool IsCashDrawerCORegistered {
            get { return isCashDrawerCORegistered; }
            set { isCashDrawerCORegistered = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// LoadRegistration reads only registry keys and not the paths, so it is harmless that it
        /// runs before the paths are assigned.
        /// </summary>
        public OPOSCORegistry() {
            LoadRegistration();
            string currentDir = Path.GetDirectoryName(Application.ExecutablePath);
            posPrinterOcxPath = currentDir + Path.DirectorySeparatorChar + @"OPOSPOSPrinter.ocx";
            cashDrawerOcxPath = currentDir + Path.DirectorySeparatorChar + @"OPOSCashDrawer.ocx";
        }
        #endregion

        #region Methods
        /// <summary>
        /// Unregistering first clears any existing entry, which may point at another copy, before
        /// this folder's copy is registered. Both runs use /s, so regsvr32 shows no dialogs. Its
        /// exit code is not read, so a failed registration still returns normally.
        /// </summary>
        public void AddPOSPrinterCO() {
            // The path is wrapped in quotes so that a folder containing spaces stays a single
            // argument to regsvr32.
            Process proc = Process.Start("regsvr32", @"/u /s """ + this.POSPrinterOcxPath + @"""");
            proc.WaitForExit();
            proc = Process.Start("regsvr32", @"/s """ + this.POSPrinterOcxPath + @"""");
            proc.WaitForExit();
            if (proc == null) {
                throw new Exception("Couldn't start process.");
            }
        }

        void proc_Exited(object sender, EventArgs e) {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Runs only the silent unregister step for the POS printer control and waits for it to
        /// finish.
        /// </summary>
        public void DeletePOSPrinterCO() {
            Process proc = Process.Start("regsvr32", @"/u /s """ + this.POSPrinterOcxPath + @"""");
            proc.WaitForExit();
            if (proc == null) {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// Same unregister-then-register sequence as AddPOSPrinterCO, but for the cash drawer
        /// control.
        /// </summary>
        public void AddCashDrawerCO() {
            Process proc = Process.Start("regsvr32", @"/u /s """ + this.CashDrawerOcxPath + @"""");
            proc.WaitForExit();
            proc = Process.Start("regsvr32", @"/s """ + this.CashDrawerOcxPath + @"""");
            proc.WaitForExit();
            if (proc == null) {
                throw new Exception("Couldn't start process.");
            }
        }

        public void DeleteCashDrawerCO() {
            // regsvr32 accepts the /s and /u switches in either order, so this matches the
            // unregister call in DeletePOSPrinterCO.
            Process proc = Process.Start("regsvr32", @"/s /u """ + this.CashDrawerOcxPath + @"""");
            proc.WaitForExit();
            if (proc == null) {
                throw new Exception("Couldn't start process.");
            }
        }

        /// <summary>
        /// For each device, checks the ProgID key and its CLSID and CurVer subkeys, then the ProgID
        /// key with the ".1.13" suffix and its CLSID subkey. If any one of the five is missing,
        /// that device's flag stays false.
        /// </summary>
        public void LoadRegistration() {
            IRegistryPlumber plumber = Jalmetix.Helpers.Registry.Factory.I.New_RegistryPlumber();

            // The flag is reset before the checks so that a repeat call reports a removal.
            isPOSPrinterCORegistered = false;
            if (plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter") &&
                plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter\CLSID") &&
                plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter\CurVer") &&
                plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter.1.13") &&
                plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.POSPrinter.1.13\CLSID")) {
                isPOSPrinterCORegistered = true;
            }

            isCashDrawerCORegistered = false;
            // The nested ifs follow the same short-circuit logic as the && chain above: checking
            // stops at the first missing key.
            if (plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer")) {
                if(plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer\CLSID")) {
                    if(plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer\CurVer")) {
                        if(plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer.1.13")) {
                            if (plumber.DoesKeyExist(Registry.LocalMachine, @"Software\Classes\OPOS.CashDrawer.1.13\CLSID")) {
                                isCashDrawerCORegistered = true;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
