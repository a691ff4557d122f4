namespace Jalmetix.PrinterUtility.OPOSRegistryFn {

    using System;
    using System.Windows.Forms;

    internal class OPOSRegistryPresenter {

        private IOPOSRegistryView view;
        private Jalmetix.PrinterUtility.PrinterUtilityFn.IPrinterConnection printerConnection;
        private IOPOSRegistry oposRegistry;
        private IOPOSCORegistry oposCoRegistry;
        private IOPOSSORegistry oposSoRegistry;

        public OPOSRegistryPresenter(IOPOSRegistryView _view, Jalmetix.PrinterUtility.PrinterUtilityFn.IPrinterConnection _printerConnection) {
            this.view = _view;
            this.printerConnection = _printerConnection;

            // The handlers are subscribed before the view is filled in. Each request type maps to
            // exactly one When... method below.
            this.view.SubscribeRequests(
                new InstallPOSPrinterCORequestHandler(WhenInstallPOSPrinterCORequested),
                new UninstallPOSPrinterCORequestHandler(WhenUninstallPOSPrinterCORequested),
                new InstallPOSPrinterSORequestHandler(WhenInstallPOSPrinterSORequested),
                new UninstallPOSPrinterSORequestHandler(WhenUninstallPOSPrinterSORequested),
                new AddNewPOSPrinterRequestHandler(WhenAddNewPOSPrinterRequested),
                new TestPOSPrinterRequestHandler(WhenTestPOSPrinterRequested),
                new ConfigurePOSPrinterRequestHandler(WhenConfigurePOSPrinterRequested),
                new DeletePOSPrinterRequestHandler(WhenDeletePOSPrinterRequested),
                new SeeAllPOSPrintersRequestHandler(WhenSeeAllPOSPrintersRequested),
                new InstallCashDrawerCORequestHandler(WhenInstallCashDrawerCORequested),
                new UninstallCashDrawerCORequestHandler(WhenUninstallCashDrawerCORequested),
                new InstallCashDrawerSORequestHandler(WhenInstallCashDrawerSORequested),
                new UninstallCashDrawerSORequestHandler(WhenUninstallCashDrawerSORequested),
                new AddNewCashDrawerRequestHandler(WhenAddNewCashDrawerRequested),
                new TestCashDrawerRequestHandler(WhenTestCashDrawerRequested),
                new ConfigureCashDrawerRequestHandler(WhenConfigureCashDrawerRequested),
                new DeleteCashDrawerRequestHandler(WhenDeleteCashDrawerRequested),
                new SeeAllCashDrawersRequestHandler(WhenSeeAllCashDrawersRequested)
            );

            // POSPrinter...
            this.view.POSPrinterDisplayVisible = true;
            #region Update POSPrinter CO Information
            // When no CO is registered, GetCOInformation throws. The catch then shows the failure
            // text, and the check box is left in whatever state the view had.
            try {
                // Step 1: Get OPOSPOSPRinter CO info and Update.
                String posPrinterCoDescription;
                Int32 posPrinterCoVersion;
                // Get da-infomation shall be required ProgID string as a parameter. For example, "OPOS.POSPrinter", "OPOS.CashDrawer", "OPOS.Scanner", etc.
                GetCOInformation("OPOS.POSPrinter", out posPrinterCoDescription, out posPrinterCoVersion);

                // The version is packed as major*1000000 + minor*1000 + revision. 1013000 is
                // 1.13.0, and only that exact value turns on the update option; newer, older and
                // foreign COs are shown as installed without it.
                if (posPrinterCoDescription.StartsWith("OPOS POSPrinter Control") && posPrinterCoVersion > OPOSValues.VAL_POSPRINTER_CCO_VERSION) {
                    // i. installed newer version of CO, so it should be updatable for the installer compatibility.
                    UpdatePOSPrinterCOCheckBox(true /* installed */, false /* yet updatable */);
                } else if (posPrinterCoDescription.StartsWith("OPOS POSPrinter Control") && posPrinterCoVersion == OPOSValues.VAL_POSPRINTER_CCO_VERSION) {
                    // ii. installed previous version of CO
                    UpdatePOSPrinterCOCheckBox(true /* installed */, true /* updatable */);
                } else if (posPrinterCoDescription.StartsWith("OPOS POSPrinter Control") && posPrinterCoVersion < OPOSValues.VAL_POSPRINTER_CCO_VERSION) {
                    // iii. installed previous version of CO, however it shall be upgradable for the upgradable property.
                    UpdatePOSPrinterCOCheckBox(true /* installed */, false /* yet updatable */);
                } else if (posPrinterCoDescription.StartsWith("OPOS POSPrinter Control") == false) {
                    // iv. description does not match.
                    UpdatePOSPrinterCOCheckBox(true /* installed */, false /* yet updatable */);
                }

                // Step 2: Update the result output view string.
                view.POSPrinterCOInfo = posPrinterCoDescription + " " + (posPrinterCoVersion / 1000000 /* major */).ToString() + "." + (posPrinterCoVersion / 1000 % 1000 /* minor */).ToString() + "." + (posPrinterCoVersion % 1000 /* revision */).ToString();
            }
            catch {
                view.POSPrinterCOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetPosPrinterCOInformation_FailureText;
            }
            #endregion

            #region Update POSPrinter SO Information
            try {
                // Step 1: get soProgId
                String soProgId = string.Empty;
                // The SO ProgID depends on the printer model. T25 and BSC10BR each have their own
                // ProgID, and every other model falls back to the shared one. The same mapping is
                // repeated in the install handler and must be kept in step with this one.
                if(printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.T25){
                    soProgId = "T25.OPOSPOSPrinter.Service.2009.T25";
                }
                else if(printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10BR){
                    soProgId = "T25.OPOSPOSPrinter.Service.2009.BSC10BR";
                }
                else{
                    soProgId = "SMJ.OPOSPOSPrinter.Service.2009";
                }

                // Step 2: Get OPOSPOSPRinter SO info and Update.
                String posPrinterSoDescription;
                Int32 posPrinterSoVersion;
                GetSOInformation(soProgId, out posPrinterSoDescription, out posPrinterSoVersion);
                
                // 1013005 (1.13.5) is the only SO version that enables the update option.
                if (posPrinterSoVersion > OPOSValues.VAL_POSPRINTER_SO_VERSION) {
                    // i. installed newer version of SO, so it should be updatable for the installer compatibility.
                    UpdatePOSPrinterSOCheckBox(true /* installed */, false /* yet updatable */);
                } else if (posPrinterSoVersion == OPOSValues.VAL_POSPRINTER_SO_VERSION) {
                    // ii. installed previous version of SO
                    UpdatePOSPrinterSOCheckBox(true /* installed */, true /* updatable */);
                } else if (posPrinterSoVersion < OPOSValues.VAL_POSPRINTER_SO_VERSION) {
                    // iii. installed previous version of SO, however it shall be upgradable for the upgradable property.
                    UpdatePOSPrinterSOCheckBox(true /* installed */, false /* yet updatable */);
                }

                // Step 3: Update the result output view string.                
                view.POSPrinterSOInfo = "T25 OPOS POSPrinter Service Object 2009 " + (posPrinterSoVersion / 1000000 /* major */).ToString() + "." + (posPrinterSoVersion / 1000 % 1000 /* minor */).ToString() + "." + (posPrinterSoVersion % 1000 /* revision */).ToString();

            }
            catch {
                view.POSPrinterSOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetPosPrinterSOInformation_FailureText;
            }
            #endregion

            // CashDrawer...
            if (printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.BSP10 || printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.PRP250 || printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.PRP350) {
                view.CashDrawerDisplayVisible = false;  //  BSP10 ...PRP350 printers does not use CashDrawer SO.
            } else {
                view.CashDrawerDisplayVisible = true;
            }
            #region Update CashDrawerCoInformation
            try {
                // Step 1: Get OPOSCashDrawer CO info and Update.
                String cashDrawerCoDescription;
                Int32 cashDrawerCoVersion;
                // Get da-infomation shall be required ProgID string as a parameter. For example, "OPOS.POSPrinter", "OPOS.CashDrawer", "OPOS.Scanner", etc.
                GetCOInformation("OPOS.CashDrawer", out cashDrawerCoDescription, out cashDrawerCoVersion);

                if (cashDrawerCoDescription.StartsWith("OPOS CashDrawer Control") && cashDrawerCoVersion > OPOSValues.VAL_CASHDRAWER_CCO_VERSION) {
                    // i. installed newer version of CO, so it should be updatable for the installer compatibility.
                    UpdateCashDrawerCOCheckBox(true /* installed */, false /* yet updatable */);
                } else if (cashDrawerCoDescription.StartsWith("OPOS CashDrawer Control") && cashDrawerCoVersion == OPOSValues.VAL_CASHDRAWER_CCO_VERSION) {
                    // ii. installed previous version of CO
                    UpdateCashDrawerCOCheckBox(true /* installed */, true /* updatable */);
                } else if (cashDrawerCoDescription.StartsWith("OPOS CashDrawer Control") && cashDrawerCoVersion < OPOSValues.VAL_CASHDRAWER_CCO_VERSION) {
                    // iii. installed previous version of CO, however it shall be upgradable for the upgradable property.
                    UpdateCashDrawerCOCheckBox(true /* installed */, false /* yet updatable */);
                } else if (cashDrawerCoDescription.StartsWith("OPOS CashDrawer Control") == false) {
                    // iv. description does not match.
                    UpdateCashDrawerCOCheckBox(true /* installed */, false /* yet updatable */);
                }

                // Step 2: Update the result output view string.
                view.CashDrawerCOInfo = cashDrawerCoDescription + " " + (cashDrawerCoVersion / 1000000 /* major */).ToString() + "." + (cashDrawerCoVersion / 1000 % 1000 /* minor */).ToString() + "." + (cashDrawerCoVersion % 1000 /* revision */).ToString();
            }
            catch {
                view.CashDrawerCOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetCashDrawerCOInformation_FailureText;
            }
            #endregion

            #region Update CashDrawerSO Information
            try {
                // Step 1: get soProgId
                String soProgId = string.Empty;
                if(printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.T25){
                    soProgId = "T25.OPOSCashDrawer.Service.2009.T25";
                }
                else if(printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10BR){
                    soProgId = "T25.OPOSCashDrawer.Service.2009.BSC10BR";
                }
                else{
                    soProgId = "SMJ.OPOSCashDrawer.Service.2009";
                }

                // Step 2: Get OPOSCashDrawer SO info and Update.
                String cashDrawerSoDescription;
                Int32 cashDrawerSoVersion;
                GetSOInformation(soProgId, out cashDrawerSoDescription, out cashDrawerSoVersion);
                if (cashDrawerSoVersion > OPOSValues.VAL_CASHDRAWER_SO_VERSION) {
                    // i. installed newer version of SO, so it should be updatable for the installer compatibility.
                    UpdateCashDrawerSOCheckBox(true /* installed */, false /* yet updatable */);
                } else if (cashDrawerSoVersion == OPOSValues.VAL_CASHDRAWER_SO_VERSION) {
                    // ii. installed previous version of SO
                    UpdateCashDrawerSOCheckBox(true /* installed */, true /* updatable */);
                } else if (cashDrawerSoVersion < OPOSValues.VAL_CASHDRAWER_SO_VERSION) {
                    // iii. installed previous version of SO, however it shall be upgradable for the upgradable property.
                    UpdateCashDrawerSOCheckBox(true /* installed */, false /* yet updatable */);
                }

                // Step 3: Update the result output view string.                
                view.CashDrawerSOInfo = "T25 OPOS CashDrawer ServiceObject 2009 " + (cashDrawerSoVersion / 1000000 /* major */).ToString() + "." + (cashDrawerSoVersion / 1000 % 1000 /* minor */).ToString() + "." + (cashDrawerSoVersion % 1000 /* revision */).ToString();
            }
            catch {
                view.CashDrawerSOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetCashDrawerSOInformation_FailureText;
            }
            #endregion

            // Initialize services...
            this.oposCoRegistry = Factory.I.New_OPOSCORegistry();
            this.oposSoRegistry = Factory.I.New_OPOSSORegistry();
            this.oposRegistry = Factory.I.New_OPOSRegistry(printerConnection);

            // Populate device lists.
            UpdatePOSPrinterList(null);
            UpdateCashDrawerList(null);
        }

        /// <summary>
        /// When install/update CO option is selected and Install/Update button has been pushed.
        /// </summary>
        private void WhenInstallPOSPrinterCORequested() {
            try {
                // The version is re-read only after the install call returns. If the install
                // throws, the failure text replaces the old version.
                oposCoRegistry.AddPOSPrinterCO();

                // success!
                // Step 1: Get OPOSPOSPRinter CO info and Update.
                String posPrinterCoDescription;
                Int32 posPrinterCoVersion;
                GetCOInformation("OPOS.POSPrinter", out posPrinterCoDescription, out posPrinterCoVersion);

                // Step 2: Update the result output view string.
                view.POSPrinterCOInfo = posPrinterCoDescription + " " + (posPrinterCoVersion / 1000000 /* major */).ToString() + "." + (posPrinterCoVersion / 1000 % 1000 /* minor */).ToString() + "." + (posPrinterCoVersion % 1000 /* revision */).ToString();

            }
            catch {
                view.POSPrinterCOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetPosPrinterCOInformation_FailureText;
            }
        }

        /// <summary>
        /// When unstall CO option is selected and Uninstall button has been pushed.
        /// </summary>
        private void WhenUninstallPOSPrinterCORequested() {
            try {
                // After an uninstall the CO can no longer be queried, so the info line shows the
                // same text as a failed query.
                oposCoRegistry.DeletePOSPrinterCO();

                //success!
                view.POSPrinterCOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetPosPrinterCOInformation_FailureText;
            }
            catch (System.Exception) {
                view.POSPrinterCOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetPosPrinterCOInformation_FailureText;
            }
        }

        /// <summary>
        /// When install/update SO option is selected and Install/Update button has been pushed.
        /// </summary>
        private void WhenInstallPOSPrinterSORequested() {
            try {
                // This re-reads the SO with the model-specific ProgID, which must match the one
                // the constructor uses.
                oposSoRegistry.AddPOSPrinterSO();

                // Step 1: get soProgId
                String soProgId =  string.Empty;
                if(printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.T25){
                    soProgId = "T25.OPOSPOSPrinter.Service.2009.T25";
                }
                else if(printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10BR){
                    soProgId = "T25.OPOSPOSPrinter.Service.2009.BSC10BR";
                }
                else{
                    soProgId = "SMJ.OPOSPOSPrinter.Service.2009";
                }

                // Step 2: Get OPOSPOSPRinter SO info and Update.
                String posPrinterSoDescription;
                Int32 posPrinterSoVersion;
                GetSOInformation(soProgId, out posPrinterSoDescription, out posPrinterSoVersion);

                // Step 3: Update the result output view string.
                view.POSPrinterSOInfo = "T25 OPOS POSPrinter Service Object 2009 " + (posPrinterSoVersion / 1000000 /* major */).ToString() + "." + (posPrinterSoVersion / 1000 % 1000 /* minor */).ToString() + "." + (posPrinterSoVersion % 1000 /* revision */).ToString();

            }
            catch {
                view.POSPrinterSOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetPosPrinterSOInformation_FailureText;
            }
        }

        /// <summary>
        /// When unstall SO option is selected and Uninstall button has been pushed.
        /// </summary>
        private void WhenUninstallPOSPrinterSORequested() {
            try {
                oposSoRegistry.DeletePOSPrinterSO();

                //success!
                view.POSPrinterSOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetPosPrinterSOInformation_FailureText;
            }
            catch {
                view.POSPrinterSOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetPosPrinterSOInformation_FailureText;
            }
        }

        /// <summary>
        /// When Add button has been pushed.
        /// </summary>
        private void WhenAddNewPOSPrinterRequested() {
            // Get the desired printer name.
            String deviceName;
            // A Cancel ends the add without any change. The input box allows OK only for a
            // non-blank name, which then goes on to the checks below.
            if (view.ShowInputBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_AddPOSPrinter_InputText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_AddPOSPrinter_InputTitle, String.Empty, false, MessageBoxButtons.OKCancel, out deviceName) == DialogResult.Cancel) return;

            // Bad case as does not acceptable character as the registry-key name!
            if(deviceName.Contains(@"\")){
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_BadPOSName, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Missing or different printer driver port name case
            if (!this.IsValidPrinterQueueNameWithUsbPrinterClass()) {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_PrinterQueueNameChanged_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Register the printer driver.
            try {
                // An existing name is overwritten only after the user answers Yes. Answering No
                // returns with the list unchanged.
                if (oposRegistry.IsPOSPrinterDeviceRegistered(deviceName)) {
                    // Object has been already exist case.
                    if (view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_NameAlreadyTaken_Text, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_NameAlreadyTaken_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // overwrite
                        oposRegistry.AddPOSPrinter(deviceName, true);
                    }
                    else {
                        // not
                        return;
                    }
                }
                else {
                    // New device or the device has the different type or name.
                    oposRegistry.AddPOSPrinter(deviceName, false);
                }

                // Success!
                UpdatePOSPrinterList(deviceName);
            }
            catch (System.Exception) {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_AddPOSPrinter_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// When Test button has been pushed.
        /// </summary>
        /// <param name="deviceName">Device Logical Name string</param>
        private void WhenTestPOSPrinterRequested(String deviceName) {
            try {
                // ExecuteOPOSCheckHealth reports its own results. The catch here only swallows
                // exceptions from its finally block.
                ExecuteOPOSCheckHealth("OPOS.POSPrinter", deviceName);
            }
            catch {
                // ignore...
            }
            return;
        }

        /// <summary>
        /// When Configure button has been pushed.
        /// </summary>
        /// <param name="deviceName">Device Logical Name string</param>
        private void WhenConfigurePOSPrinterRequested(String deviceName) {
            try {
                // Launch the configuration form...
                IPOSPrinterConfigurationView configView = Factory.I.New_POSPrinterConfigurationView();

                // Get a present configuration...
                IPOSPrinterRegistration printerInfo = oposRegistry.GetPOSPrinter(deviceName);

                // Initialize the configuration view...
                Factory.I.New_POSPrinterConfigurationPresenter(configView, printerInfo, printerConnection.PrinterModel);
            }
            catch {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_ConfigurePOSPrinter_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When Delete button has been pushed.
        /// </summary>
        /// <param name="deviceName">Device Logical Name string</param>
        private void WhenDeletePOSPrinterRequested(String deviceName) {
            // Confirm...
            if (view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_DeleteDevice_Confirmation, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            try {
                // Regular case : delete printer driver settings.
                oposRegistry.DeletePOSPrinter(deviceName);

                // Success!
                UpdatePOSPrinterList(null);
            }
            catch {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_DeletePOSPrinter_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When See All button has been pushed.
        /// </summary>
        private void WhenSeeAllPOSPrintersRequested() {
            try {
                Factory.I.New_AllPOSPrinterListPresenter(view.View /* parent */, Factory.I.New_AllPOSPrinterListView(), oposRegistry);
                // The list is refreshed afterwards because the All list dialog may have changed
                // the registrations.
                UpdatePOSPrinterList(null);
            }
            catch {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_POSPrinterDeviceEnumeration_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When install/update CO option is selected and Install/Update button has been pushed.
        /// </summary>
        private void WhenInstallCashDrawerCORequested() {
            try {
                oposCoRegistry.AddCashDrawerCO();

                // Step 1: Get OPOSCashDrawer CO info and Update.
                String cashDrawerCoDescription;
                Int32 cashDrawerCoVersion;
                GetCOInformation("OPOS.CashDrawer", out cashDrawerCoDescription, out cashDrawerCoVersion);

                // Step 2: Update the result output view string.
                view.CashDrawerCOInfo = cashDrawerCoDescription + " " + (cashDrawerCoVersion / 1000000 /* major */).ToString() + "." + (cashDrawerCoVersion / 1000 % 1000 /* minor */).ToString() + "." + (cashDrawerCoVersion % 1000 /* revision */).ToString();
            }
            catch {
                view.CashDrawerCOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetCashDrawerCOInformation_FailureText;
            }
        }

        /// <summary>
        /// When unstall CO option is selected and Uninstall button has been pushed.
        /// </summary>
        private void WhenUninstallCashDrawerCORequested() {
            try {
                oposCoRegistry.DeleteCashDrawerCO();

                //success!
                view.CashDrawerCOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetCashDrawerCOInformation_FailureText;
            }
            catch {
                view.CashDrawerCOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetCashDrawerCOInformation_FailureText;
            }
        }

        /// <summary>
        /// When install/update SO option is selected and Install/Update button has been pushed.
        /// </summary>
        private void WhenInstallCashDrawerSORequested() {
            try {
                oposSoRegistry.AddCashDrawerSO();

                // Step 1: get soProgId
                String soProgId =  string.Empty;
                if(printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.T25){
                    soProgId = "T25.OPOSCashDrawer.Service.2009.T25";
                }
                else if(printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10BR){
                    soProgId = "T25.OPOSCashDrawer.Service.2009.BSC10BR";
                }
                else{
                    soProgId = "SMJ.OPOSCashDrawer.Service.2009";
                }

                // Step 2: Get OPOSCashDrawer SO info and Update.
                String cashDrawerSoDescription;
                Int32 cashDrawerSoVersion;
                GetSOInformation(soProgId, out cashDrawerSoDescription, out cashDrawerSoVersion);

                // Step 3: Update the result output view string.
                view.CashDrawerSOInfo = "T25 OPOS CashDrawer ServiceObject 2009 " + (cashDrawerSoVersion / 1000000 /* major */).ToString() + "." + (cashDrawerSoVersion / 1000 % 1000 /* minor */).ToString() + "." + (cashDrawerSoVersion % 1000 /* revision */).ToString();

            }
            catch {
                view.CashDrawerSOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetCashDrawerSOInformation_FailureText;
            }
        }

        /// <summary>
        /// When unstall SO option is selected and Uninstall button has been pushed.
        /// </summary>
        private void WhenUninstallCashDrawerSORequested() {
            try {
                oposSoRegistry.DeleteCashDrawerSO();

                //success!
                view.CashDrawerSOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetCashDrawerSOInformation_FailureText;
            }
            catch {
                view.CashDrawerSOInfo = Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_GetCashDrawerSOInformation_FailureText;
            }
        }
        
        /// <summary>
        /// If the port is a single mode "USBPRN:" port, checks that the Windows printer queue named after the prefix exists,
        /// to avoid incorrectly registering a device which does not have the proper printer queue name.
        /// </summary>
        /// <returns>returns false only if the port is a single mode "USBPRN:" port and its printer queue cannot be found</returns>
        private Boolean IsValidPrinterQueueNameWithUsbPrinterClass() {
            Boolean flag = true;
            // The port name decides the check. Only single-mode ports whose name starts with
            // "USBPRN:" are checked; every other port passes.
            Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType printerInterfaceType = Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceTypeEnumMapper.IOPortNameInterpreter(printerConnection.PortName);
            if (printerInterfaceType == Jalmetix.PrinterUtility.PrinterUtilityFn.InterfaceType.SingleMode && printerConnection.PortName.StartsWith("USBPRN:")) {
                try {
                    Jalmetix.Helpers.Printing.IWindowsPrintingToolbox winPrintingToolbox = Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
                    // Substring(7) removes the 7-character "USBPRN:" prefix. For example,
                    // "USBPRN:Receipt" looks up the queue "Receipt". GetPrinter throwing means the
                    // queue is missing.
                    winPrintingToolbox.GetPrinter(printerConnection.PortName.Substring(7));
                }
                catch {// catch if printer queue name does not exist.
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// When Add button has been pushed.
        /// </summary>
        private void WhenAddNewCashDrawerRequested() {
            // Get the desired device name.
            String deviceName;
            if (view.ShowInputBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_AddCashDrawer_InputText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_AddCashDrawer_InputTitle, String.Empty, false, MessageBoxButtons.OKCancel, out deviceName) == DialogResult.Cancel) return;

            // Bad case as does not acceptable character as the registry-key name!
            if (deviceName.Contains(@"\")) {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_BadPOSName, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // Missing or different printer driver port name case
            if (!this.IsValidPrinterQueueNameWithUsbPrinterClass()) {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_PrinterQueueNameChanged_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Register the printer driver.
            try {
                if (oposRegistry.IsCashDrawerDeviceRegistered(deviceName)) {
                    // Object has been already exist case.
                    if (view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_NameAlreadyTaken_Text, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_NameAlreadyTaken_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // overwrite
                        oposRegistry.AddCashDrawer(deviceName, true);
                    }
                    else {
                        // not
                        return;
                    }
                }
                else {
                    // New device or the device has the different type or name.
                    oposRegistry.AddCashDrawer(deviceName, false);
                }

                // Success!
                UpdateCashDrawerList(deviceName);
            }
            catch {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_AddCashDrawer_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// When Test button has been pushed.
        /// </summary>
        /// <param name="deviceName">Device Logical Name string</param>
        private void WhenTestCashDrawerRequested(String deviceName) {
            try {
                ExecuteOPOSCheckHealth("OPOS.CashDrawer", deviceName);
            }
            catch { // ignore...
            }
            return;
        }

        /// <summary>
        /// When Configure button has been pushed.
        /// </summary>
        /// <param name="deviceName">Device Logical Name string</param>
        private void WhenConfigureCashDrawerRequested(String deviceName) {
            try {
                #region Configuration View selection.
                // The pulse width lists depend on the emulation and model. T25 emulation offers
                // 100 to 1200 in steps of 100. BixolonControl on a T25 or BSC10BR offers 50 to
                // 250. All other cases offer 100 to 500. Each list is passed twice, one copy for
                // each argument of the view.
                Int32[] wPulseWidths = new Int32[] { 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1100, 1200 };
                Int32[] smartOpenPulseWidths = new Int32[] { 100, 200, 300, 400, 500 };
                Int32[] bscPulseWidths = new Int32[] { 50, 100, 150, 200, 250 };
                // Launch the configuration form...
                ICashDrawerConfigurationView configView;
                if(printerConnection.PrinterEmulation == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.T25){
                    configView = Factory.I.New_CashDrawerConfigurationView(wPulseWidths, wPulseWidths);
                }
                else if(printerConnection.PrinterEmulation == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterEmulation.BixolonControl && (printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.T25 || printerConnection.PrinterModel == Jalmetix.PrinterUtility.PrinterUtilityFn.PrinterModel.BSC10BR)){
                    configView = Factory.I.New_CashDrawerConfigurationView(bscPulseWidths, bscPulseWidths);
                }
                else{
                    configView = Factory.I.New_CashDrawerConfigurationView(smartOpenPulseWidths, smartOpenPulseWidths);
                }
                #endregion

                // Get a present configuration...
                ICashDrawerRegistration cashDrawerInfo = oposRegistry.GetCashDrawer(deviceName);

                // Initialize the configuration view...
                Factory.I.New_CashDrawerConfigurationPresenter(configView, cashDrawerInfo, printerConnection);
            }
            catch {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_ConfigureCashDrawer_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When Delete button has been pushed.
        /// </summary>
        /// <param name="deviceName">Device Logical Name string</param>
        private void WhenDeleteCashDrawerRequested(String deviceName) {
            // Confirm...
            if (view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_DeleteDevice_Confirmation, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            try {
                // Regular case : delete printer driver settings.
                oposRegistry.DeleteCashDrawer(deviceName);

                // Success!
                UpdateCashDrawerList(null);
            }
            catch {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_DeleteCashDrawer_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When See All button has been pushed.
        /// </summary>
        private void WhenSeeAllCashDrawersRequested() {
            try {
                // The cash drawer list presenter is given a view from New_AllPOSPrinterListView,
                // the same factory call the printer list uses.
                Factory.I.New_AllCashDrawerListPresenter(view.View /* parent */, Factory.I.New_AllPOSPrinterListView(), oposRegistry);
                UpdateCashDrawerList(null);
            }
            catch {
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_CashDrawerDeviceEnumeration_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Updating POSPrinter CO Indicator Method
        /// </summary>
        /// <param name="IsChecked">Installation state.</param>
        /// <param name="IsEnable">Update-able state.</param>
        private void UpdatePOSPrinterCOCheckBox(Boolean IsChecked, Boolean IsEnable) {
            this.view.InstalledPOSPrinterCO = IsChecked;
            // The second argument only enables the update display. The first always reflects that
            // something answered the query.
            this.view.POSPrinterCCODisplayEnable = IsEnable;
        }

        /// <summary>
        /// Updating POSPrinter SO Indicator Method
        /// </summary>
        /// <param name="isChecked">Installation state.</param>
        /// <param name="isEnable">Update-able state.</param>
        private void UpdatePOSPrinterSOCheckBox(Boolean isChecked, Boolean isEnable) {
            this.view.InstalledPOSPrinterSO = isChecked;
            this.view.POSPrinterSODisplayEnable = isEnable;
        }

        /// <summary>
        /// Updating CashDrawer CO Indicator Method
        /// </summary>
        /// <param name="IsChecked">Installation state.</param>
        /// <param name="IsEnabled">Update-able state.</param>
        private void UpdateCashDrawerCOCheckBox(Boolean IsChecked, Boolean IsEnabled) {
            this.view.InstalledCashDrawerCO = IsChecked;
            this.view.CashDrawerCCODisplayEnabled = IsEnabled;
        }

        /// <summary>
        /// Updating CashDrawer SO Indicator Method
        /// </summary>
        /// <param name="isChecked">Installation state.</param>
        /// <param name="isEnabled">Update-able state.</param>
        private void UpdateCashDrawerSOCheckBox(Boolean isChecked, Boolean isEnabled) {
            this.view.InstalledCashDrawerSO = isChecked;
            this.view.CashDrawerSODisplayEnabled = isEnabled;
        }

        /// <summary>
        /// Lists the POSPrinter devices registered in this system on the view.
        /// </summary>
        /// <param name="selected">Initially selected device name. If null, the first device is selected.</param>
        private void UpdatePOSPrinterList(String selected) {
            try {
                // Get values...
                IPOSPrinterRegistration[] list = oposRegistry.EnumeratePOSPrinters();

                // Populate values...
                String[] names = new String[list.Length];
                // Only the device names reach the view, so the registration objects are not kept
                // after the list is built.
                for (Int32 i = 0; i < list.Length; i++) {
                    names[i] = list[i].DeviceName;
                }

                if (names.Length == 0) {
                    view.ListPOSPrinterDevices(null, null);
                    view.POSPrinterDeviceActionsEnabled = false;
                }
                else {
                    // A selected name that is not in the list is passed through unchanged. The
                    // view decides how to handle it.
                    if (selected == null) selected = names[0];

                    view.ListPOSPrinterDevices(names, selected);
                    view.POSPrinterDeviceActionsEnabled = true;
                }
            }
            catch {
                view.ListPOSPrinterDevices(null, null);
                view.POSPrinterDeviceActionsEnabled = false;
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_POSPrinterDeviceEnumeration_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the CashDrawer devices registered in this system on the view.
        /// </summary>
        /// <param name="selected">Initially selected device name. If null, the first device is selected.</param>
        private void UpdateCashDrawerList(String selected) {
            try {
                // Get values...
                ICashDrawerRegistration[] list = oposRegistry.EnumerateCashDrawers();

                // Populate values...
                String[] names = new String[list.Length];
                for (Int32 i = 0; i < list.Length; i++) {
                    names[i] = list[i].DeviceName;
                }

                if (names.Length == 0) {
                    view.ListCashDrawerDevices(null, null);
                    view.CashDrawerDeviceActionsEnabled = false;
                }
                else {
                    if (selected == null) selected = names[0];

                    view.ListCashDrawerDevices(names, selected);
                    view.CashDrawerDeviceActionsEnabled = true;
                }
            }
            catch {
                view.ListCashDrawerDevices(null, null);
                view.CashDrawerDeviceActionsEnabled = false;
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_CashDrawerDeviceEnumeration_FailureText, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Common internal methods...
        /// <summary>
        /// Gets the ObjectDescription and Version of the specific CO (ControlObject) in this system.
        /// </summary>
        /// <param name="coProgId">The CO ProgID, e.g. "OPOS.POSPrinter"</param>
        /// <param name="description">Stringfy Object Description</param>
        /// <param name="version">Integer Version Code</param>
        private void GetCOInformation(String coProgId, out String description, out Int32 version) {
            Jalmetix.Helpers.ActiveX.IActiveXControl _control = null;
            try {
                // ActiveXControl Class Instantiation
                _control = Jalmetix.Helpers.ActiveX.Factory.I.New_ActiveXControl(coProgId);

                // Set string value to output value by executing method: control.ControlObjectDescription
                description = (System.String)_control.InvokeMember("ControlObjectDescription", System.Reflection.BindingFlags.GetProperty, null, null);

                // Set integer value to output value by executing method: control.ControlObjectVersion
                version = (System.Int32)_control.InvokeMember("ControlObjectVersion", System.Reflection.BindingFlags.GetProperty, null, null);
            }
            finally {
                // The finally block disposes the control even when a property read throws, so a
                // failed query does not leave the COM instance alive. The out parameters stay
                // unassigned then, but callers only reach them on success.
                if(_control != null){
                    _control.Dispose();
                    _control = null;
                }
            }
        }

        /// <summary>
        /// Gets the Version of the specific SO (ServiceObject) in this system.
        /// </summary>
        /// <param name="soProgId">The SO ProgID, e.g. "T25.OPOSPOSPrinter.Service.2009.T25"</param>
        /// <param name="description">Always empty</param>
        /// <param name="version">Integer Version Code</param>
        private void GetSOInformation(String soProgId, out String description, out Int32 version) {
            // Type.GetTypeFromProgID returns null when the ProgID is not registered; throwing here
            // sends every caller to its catch, which shows the failure text instead of a version.
            Type soType = Type.GetTypeFromProgID(soProgId);
            if (soType == null) throw new Exception();

            // Instantiation
            Object soObject = soType.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance, null, null, null);
            if (soObject == null) throw new Exception();

            // The SO description is not queried.
            description = System.String.Empty;

            // Set integer value to output value by querying property number 8 of the SO.
            version = (Int32)soType.InvokeMember("GetPropertyNumber", System.Reflection.BindingFlags.GetProperty, null, soObject, new Object[] { 8 });
        }

        /// <summary>
        /// Checks health of the specific device in this system.
        /// </summary>
        /// <param name="coProgId">The CO ProgID, e.g. "OPOS.POSPrinter" or "OPOS.CashDrawer"</param>
        /// <param name="deviceName">The name of the device registered on the OPOS registry DB.</param>
        private void ExecuteOPOSCheckHealth(String coProgId, String deviceName) {
            // The same control instance is used through Open, Claim, enable, CheckHealth and
            // Close. The finally block closes it if it is still open, so a step that fails part
            // way does not leave the device claimed.
            Jalmetix.Helpers.ActiveX.IActiveXControl _control = null;
            Int32 resultCode;
            String resultString;
            Int32 deviceState;

            try {
                // # A. ACTIVEX INSTANCE INSTANTIATION
                resultCode = 0;
                // Each step below reads ResultCode right after its call, because the OPOS methods
                // report failure through that property rather than by throwing. Any nonzero code
                // jumps to the catch.
                _control = Jalmetix.Helpers.ActiveX.Factory.I.New_ActiveXControl(coProgId);
                // # 1. OPEN!
                _control.InvokeMember("Open",
                                         System.Reflection.BindingFlags.InvokeMethod,
                                         null, new Object[] { deviceName });
                resultCode = (Int32)_control.InvokeMember("ResultCode", System.Reflection.BindingFlags.GetProperty, null, null);
                if (resultCode != 0) throw new Exception();

                // #2. CLAIM!
                _control.InvokeMember("Claim",
                                         System.Reflection.BindingFlags.InvokeMethod,
                                         null, new Object[] { 5000 });                
                resultCode = (Int32)_control.InvokeMember("ResultCode", System.Reflection.BindingFlags.GetProperty, null, null);
                if (resultCode != 0) throw new Exception();

                // #3. ENABLE!
                _control.InvokeMember("DeviceEnabled",
                                         System.Reflection.BindingFlags.SetProperty,
                                         null, new Object[] { true });
                resultCode = (Int32)_control.InvokeMember("ResultCode", System.Reflection.BindingFlags.GetProperty, null, null);
                if (resultCode != 0) throw new Exception();

                // #4. CheckHealth!
                _control.InvokeMember("CheckHealth",
                                         System.Reflection.BindingFlags.InvokeMethod,
                                         null, new Object[] { 3 });
                resultCode = (Int32)_control.InvokeMember("ResultCode", System.Reflection.BindingFlags.GetProperty, null, null);
                if (resultCode != 0) throw new Exception();
                resultString = (System.String)_control.InvokeMember("CheckHealthText", System.Reflection.BindingFlags.GetProperty, null, null);
                resultCode = (Int32)_control.InvokeMember("ResultCode", System.Reflection.BindingFlags.GetProperty, null, null);
                if (resultCode != 0) throw new Exception();

                // # 6. CLOSE!
                _control.InvokeMember("Close",
                                         System.Reflection.BindingFlags.InvokeMethod,
                                         null, null);
                resultCode = (Int32)_control.InvokeMember("ResultCode", System.Reflection.BindingFlags.GetProperty, null, null);
                // After Close, the result codes 0 and 101 are both accepted as a successful close.
                // Any other code counts as a failed test, even though CheckHealth itself passed.
                switch (resultCode) {
                    case 0:
                    case 101: {
                            // Output to the form...
                            view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_Test_ResultMessage + "\n\n" + resultString, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_Test_ResultTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    default: throw new Exception();
                }
            }
            catch {
                // Do not care for refocus the form.
                view.ShowMessageBox(Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_Test_FailureMessage, Jalmetix.PrinterUtility.OPOSRegistryFn.Properties.Resources.String_Test_ResultTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                if (_control != null) {
                    // Any State other than 1 gets an extra Close before Dispose. If reading State
                    // or this Close throws, the exception leaves the method; the Test handlers
                    // catch it and ignore it.
                    deviceState = (Int32)_control.InvokeMember("State", System.Reflection.BindingFlags.GetProperty, null, null);
                    if (deviceState != 1) {
                        // Force-closing...
                        _control.InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, null);
                    }
                    _control.Dispose();
                }
            }
        }

    }
}
