#region コードの変更履歴
/*------------------------------------------------------------------------------
* 【機能名称】PrinterUtility RegistryFn
* 【ファイル名】POSPrinterConfigurationPresenter.cs
* 【概  要】POSプリンター 構成表示プレゼンター定義 class
*------------------------------------------------------------------------------*/
#endregion

//---参照名前空間宣言---//
//----Windows関連---//
using System.Windows.Forms;
//----システム関連---//
using System;
//----プリンター関連---//
using Jalmetix.PrinterUtility.PrinterUtilityFn;
//------------------//

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    /// POSプリンター 構成表示プレゼンター class
    /// </summary>
    internal class POSPrinterConfigurationPresenter
    {
        //---クラス内変数宣言---//
        private IPOSPrinterConfigurationView view;
        /// <summary>
        /// Shows and edits the OPOS registration settings of one POS printer through a view
        /// interface. The constructor stores the view, the registration object and the printer
        /// model, and hooks nine request handlers onto the view. It then fills the logical device
        /// name list, loads the receipt width choices for the model, displays each current setting,
        /// and only then opens the view. After that, each handler writes one value to the
        /// registration object and catches any exception, showing a message box in its place. Only
        /// the save request calls SaveRegistration; the setters above it change the registration
        /// object without it.
        /// </summary>
        private IPOSPrinterRegistration posPrinter;
        /// <summary>
        /// Set once in the constructor and never changed. It decides which width list is offered,
        /// whether the column-style width display is used, and whether two-color printing is
        /// flagged as available; the constructor and the restore handler both branch on it.
        /// </summary>
        private PrinterModel printerModel;
        //------------------//

        /// <summary>
        /// プレゼンター クラス Constructor
        /// </summary>
        /// <param name="_view">参照view</param>
        /// <param name="_posPrinter">参照POSプリンター</param>
        /// <param name="_printerModel">printerModel</param>
        public POSPrinterConfigurationPresenter(IPOSPrinterConfigurationView _view, IPOSPrinterRegistration _posPrinter, PrinterModel _printerModel)
        {
            // All three fields are assigned first because every later step in the constructor, and
            // every request handler, reads them.
            this.view = _view;
            this.posPrinter = _posPrinter;
            this.printerModel = _printerModel;
            //---要求イベントの紐付け---//
            this.view.SubscribeRequests(
                new AddNewPOSPrinterLDNRequestHandler(WhenAddPOSPrinterLDNRequested),
                new DeletePOSPrinterLDNRequestHandler(WhenDeletePOSPrinterLDNRequested),
                new POSPrinterCharacterRegionChangeRequestHandler(WhenPOSPrinterCharacterRegionChangeRequested),
                new UseStoredLogosSettingChangeRequestHandler(WhenUseStoredLogosSettingChangeRequested),
                new POSPrinterTimeoutChangeRequestHandler(WhenPOSPrinterTimeoutChangeRequested),
                new SavePOSPrinterRegistrationRequestHandler(WhenSavePOSPrinterRegistrationRequested),
                new RestorePOSPrinterDefaultsRequestHandler(WhenRestorePOSPrinterDefaultsRequested),
                new POSPrinterRecLineWidthChangeRequestHandler(WhenPOSPrinterRecLineWidthChangeRequested),
                new POSPrinterTwoColorSettingChangeRequestHandler(WhenPOSPrinterTwoColorSettingChangeRequested));

            // The name list and the enabled state of the name actions are filled here, before
            // Show, so they are in place when the view first appears.
            UpdateLDNList();

            //---機種ごとの印字幅候補設定---//
            string mm = Properties.Resources.String_Unit_Mm;
            // mm and dots are resource unit labels joined to each number. For example, "63" + mm +
            // " (210" + dots + ")" builds the 63 entry with its dot count in parentheses.
            string dots = Properties.Resources.String_Unit_Dots;

            // Each case passes an ordered list of width labels to the view. A model not named in
            // any case gets no SetRecLineWidth call and no change to the logos or width controls.
            // The current width is displayed only after this switch.
            switch (this.printerModel)
            {
                case PrinterModel.Impact76E:
                case PrinterModel.Impact76F:
                    // For these impact models each dot count is the width in mm times 10/3. For
                    // example, 63 mm gives 210 dots and 45 mm gives 150 dots.
                    this.view.SetRecLineWidth(new string[]
                    {
                        "63" + mm + " (210" + dots + ")",
                        "48" + mm + " (160" + dots + ")",
                        "60" + mm + " (200" + dots + ")",
                        "45" + mm + " (150" + dots + ")"
                    });
                    // Only these two models disable the stored-logos control. Their current
                    // stored-logos value is still passed to the view below.
                    this.view.UseStoredLogosSettingEnabled = false;
                    break;

                case PrinterModel.Impact76A:
                case PrinterModel.Impact76B:
                case PrinterModel.Impact76C:
                case PrinterModel.Impact76D:
                    // Same 10/3 dots-per-mm scale as above, with four extra widths between 63 and
                    // 45 mm. For example, 57 mm gives 190 dots.
                    this.view.SetRecLineWidth(new string[]
                    {
                        "63" + mm + " (210" + dots + ")",
                        "60" + mm + " (200" + dots + ")",
                        "57" + mm + " (190" + dots + ")",
                        "54" + mm + " (180" + dots + ")",
                        "48" + mm + " (160" + dots + ")",
                        "45" + mm + " (150" + dots + ")"
                    });
                    break;

                case PrinterModel.Thermal104Fixed:
                    // This model has a single fixed width, so the setting is hidden; it still
                    // holds that one choice, which the width display below selects.
                    this.view.SetRecLineWidth(new string[] { "104" + mm + " (832" + dots + ")" });
                    this.view.HideRecLineWidthSetting();
                    break;

                case PrinterModel.Thermal80A:
                case PrinterModel.Thermal80B:
                case PrinterModel.Thermal80C:
                    // From here on each thermal entry uses 8 dots per mm. For example, 72 mm gives
                    // 576 dots, and 50.8 mm gives 406.4, shown as 406.
                    this.view.SetRecLineWidth(new string[]
                    {
                        "72" + mm + " (576" + dots + ")",
                        "50.8" + mm + " (406" + dots + ")"
                    });
                    break;

                case PrinterModel.Thermal80Multi:
                    // Also at 8 dots per mm. For example, 52.5 mm gives 420 dots and 80 mm gives
                    // 640 dots.
                    this.view.SetRecLineWidth(new string[]
                    {
                        "72" + mm + " (576" + dots + ")",
                        "52.5" + mm + " (420" + dots + ")",
                        "80" + mm + " (640" + dots + ")",
                        "50.8" + mm + " (406" + dots + ")",
                        "52" + mm + " (416" + dots + ")"
                    });
                    break;

                case PrinterModel.Thermal104:
                    // The 104 mm entry follows the same 8 dots-per-mm scale: 104 × 8 = 832 dots.
                    this.view.SetRecLineWidth(new string[]
                    {
                        "104" + mm + " (832" + dots + ")",
                        "72" + mm + " (576" + dots + ")"
                    });
                    break;

                case PrinterModel.Wide104A:
                case PrinterModel.Wide104B:
                    this.view.SetRecLineWidth(new string[]
                    {
                        "104" + mm + " (832" + dots + ")",
                        "80" + mm + " (640" + dots + ")",
                        "72" + mm + " (576" + dots + ")"
                    });
                    break;

                case PrinterModel.Adjustable80A:
                case PrinterModel.Adjustable80B:
                    // 72 mm is listed first and then omitted from the 40 to 80 mm run that
                    // follows. Every entry is at 8 dots per mm, so 40 mm gives 320 dots and each
                    // extra millimetre adds 8 dots.
                    this.view.SetRecLineWidth(new string[]
                    {
                        "72" + mm + " (576" + dots + ")",
                        "40" + mm + " (320" + dots + ")",
                        "41" + mm + " (328" + dots + ")",
                        "42" + mm + " (336" + dots + ")",
                        "43" + mm + " (344" + dots + ")",
                        "44" + mm + " (352" + dots + ")",
                        "45" + mm + " (360" + dots + ")",
                        "46" + mm + " (368" + dots + ")",
                        "47" + mm + " (376" + dots + ")",
                        "48" + mm + " (384" + dots + ")",
                        "49" + mm + " (392" + dots + ")",
                        "50" + mm + " (400" + dots + ")",
                        "51" + mm + " (408" + dots + ")",
                        "52" + mm + " (416" + dots + ")",
                        "53" + mm + " (424" + dots + ")",
                        "54" + mm + " (432" + dots + ")",
                        "55" + mm + " (440" + dots + ")",
                        "56" + mm + " (448" + dots + ")",
                        "57" + mm + " (456" + dots + ")",
                        "58" + mm + " (464" + dots + ")",
                        "59" + mm + " (472" + dots + ")",
                        "60" + mm + " (480" + dots + ")",
                        "61" + mm + " (488" + dots + ")",
                        "62" + mm + " (496" + dots + ")",
                        "63" + mm + " (504" + dots + ")",
                        "64" + mm + " (512" + dots + ")",
                        "65" + mm + " (520" + dots + ")",
                        "66" + mm + " (528" + dots + ")",
                        "67" + mm + " (536" + dots + ")",
                        "68" + mm + " (544" + dots + ")",
                        "69" + mm + " (552" + dots + ")",
                        "70" + mm + " (560" + dots + ")",
                        "71" + mm + " (568" + dots + ")",
                        "73" + mm + " (584" + dots + ")",
                        "74" + mm + " (592" + dots + ")",
                        "75" + mm + " (600" + dots + ")",
                        "76" + mm + " (608" + dots + ")",
                        "77" + mm + " (616" + dots + ")",
                        "78" + mm + " (624" + dots + ")",
                        "79" + mm + " (632" + dots + ")",
                        "80" + mm + " (640" + dots + ")"
                    });
                    break;

                case PrinterModel.Thermal80Type2:
                    // Same 8 dots-per-mm scale. This is the multi-width list without its 80 mm
                    // entry.
                    this.view.SetRecLineWidth(new string[]
                    {
                        "72" + mm + " (576" + dots + ")",
                        "52.5" + mm + " (420" + dots + ")",
                        "50.8" + mm + " (406" + dots + ")",
                        "52" + mm + " (416" + dots + ")"
                    });
                    break;

                case PrinterModel.Columns80A:
                    // These labels name a paper width and a column count and carry no dot figure.
                    // The current width for these two models therefore goes through
                    // DisplayRecLineWidthSetting2 below, not the usual display method.
                    this.view.SetRecLineWidth(new string[]
                    {
                        "80mm x Receipt (42 Columns)",
                        "80mm x Receipt (48 Columns)",
                        "50.8mm x Receipt (30 Columns)",
                        "50.8mm x Receipt (33 Columns)"
                    });
                    break;

                case PrinterModel.Columns80B:
                    this.view.SetRecLineWidth(new string[]
                    {
                        "80mm x Receipt (42 Columns)",
                        "80mm x Receipt (48 Columns)",
                        "50.8mm x Receipt (30 Columns)",
                        "50.8mm x Receipt (33 Columns)"
                    });
                    break;
            }

            //---現在の設定値表示---//
            this.view.DisplayCharacterRegionSetting(this.posPrinter.CharacterRegion);
            this.view.DisplayUseStoredLogosSetting(this.posPrinter.CapRecNvBitImage);
            // The same model test and the same pair of display calls are repeated in
            // WhenRestorePOSPrinterDefaultsRequested, so a model added to one place must be added
            // to the other.
            if (this.printerModel == PrinterModel.Columns80A || this.printerModel == PrinterModel.Columns80B)
            {
                this.view.DisplayRecLineWidthSetting2(this.posPrinter.RecLineWidth);
            }
            else
            {
                this.view.DisplayRecLineWidthSetting(this.posPrinter.RecLineWidth);
            }
            this.view.DisplayTimeoutSetting(this.posPrinter.TimeOut);

            // The flag is true only for Impact76A to 76D. The current InkType is passed for every
            // model, together with this flag. The restore handler repeats this test.
            bool isTwoColorCapable = false;
            if (this.printerModel == PrinterModel.Impact76C || this.printerModel == PrinterModel.Impact76A
                || this.printerModel == PrinterModel.Impact76D || this.printerModel == PrinterModel.Impact76B)
            {
                isTwoColorCapable = true;
            }
            this.view.DisplayTwoColorSetting(this.posPrinter.InkType, isTwoColorCapable);

            // Called last, after every Display call. The title is the registration's DeviceName
            // followed by a resource suffix.
            this.view.Show(this.posPrinter.DeviceName + Properties.Resources.String_Configuration);
        }

        /// <summary>
        /// 論理デバイス名 追加要求処理
        /// </summary>
        private void WhenAddPOSPrinterLDNRequested()
        {
            string logicalName;
            // Cancel ends the add with no change. The input box allows OK only for a non-blank
            // name.
            if (this.view.ShowInputBox(Properties.Resources.String_LDNQuery_InputText, Properties.Resources.String_LDNQuery_InputTitle, string.Empty, false, MessageBoxButtons.OKCancel, out logicalName) == DialogResult.Cancel)
            {
                return;
            }
            // A name containing a backslash is refused with a message before the registration
            // object is touched.
            if (logicalName.Contains("\\"))
            {
                this.view.ShowMessageBox(Properties.Resources.String_BadLogicalPOSName, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Duplicate names are not checked here, so that case is left to AddLogicalName. Any
            // exception it throws shows the add-failure message and leaves the list as it was.
            try
            {
                this.posPrinter.AddLogicalName(logicalName);
                // The list is refreshed only after a successful add. Because this call is inside
                // the try, an exception while refreshing also shows the add-failure message.
                UpdateLDNList();
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_AddLDN_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 論理デバイス名 削除要求処理
        /// </summary>
        /// <param name="name">削除する論理デバイス名</param>
        private void WhenDeletePOSPrinterLDNRequested(string name)
        {
            // Only a No answer stops the delete; any other result goes on to DeleteLogicalName.
            if (this.view.ShowMessageBox(Properties.Resources.String_DeleteLogicalDevice_Confirmation, Properties.Resources.String_ConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }
            try
            {
                // The name is passed exactly as the view supplied it, with no check here. A
                // failure leaves the list unrefreshed and shows the delete-failure message.
                this.posPrinter.DeleteLogicalName(name);
                UpdateLDNList();
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_DeleteLDN_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 文字地域 変更要求処理
        /// </summary>
        /// <param name="region">文字地域</param>
        private void WhenPOSPrinterCharacterRegionChangeRequested(POSPrinterCharacterRegion region)
        {
            try
            {
                // The value goes straight to the registration object. On failure this handler does
                // not redisplay the previous value, so the view can keep showing the rejected
                // choice.
                this.posPrinter.CharacterRegion = region;
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_SettingRegistration_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 登録ロゴ使用設定 変更要求処理
        /// </summary>
        /// <param name="useStoredLogos">登録ロゴを使用するか</param>
        private void WhenUseStoredLogosSettingChangeRequested(bool useStoredLogos)
        {
            try
            {
                // Same pattern as the region handler: a failed assignment shows the message and
                // leaves the view unchanged.
                this.posPrinter.CapRecNvBitImage = useStoredLogos;
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_SettingRegistration_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// タイムアウト 変更要求処理
        /// </summary>
        /// <param name="milliseconds">タイムアウト(ミリ秒)</param>
        private void WhenPOSPrinterTimeoutChangeRequested(uint milliseconds)
        {
            try
            {
                // The uint parameter rules out negative values. No upper bound is checked here;
                // any range check is left to the TimeOut setter.
                this.posPrinter.TimeOut = milliseconds;
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_SettingRegistration_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 設定保存要求処理
        /// </summary>
        private void WhenSavePOSPrinterRegistrationRequested()
        {
            try
            {
                // The only call that saves the registration. Changes made by the other handlers
                // are applied to the registration object first and are written out here.
                this.posPrinter.SaveRegistration();
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_SettingRegistration_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 既定値復元要求処理
        /// </summary>
        private void WhenRestorePOSPrinterDefaultsRequested()
        {
            try
            {
                // After the reset, every displayed value is read back from the registration object
                // rather than assumed. If any step throws, the remaining display calls are skipped
                // and the restore-failure message is shown.
                this.posPrinter.ResetDefaults();
                this.view.DisplayCharacterRegionSetting(this.posPrinter.CharacterRegion);
                this.view.DisplayUseStoredLogosSetting(this.posPrinter.CapRecNvBitImage);
                // Must stay in step with the identical model tests in the constructor.
                if (this.printerModel == PrinterModel.Columns80A || this.printerModel == PrinterModel.Columns80B)
                {
                    this.view.DisplayRecLineWidthSetting2(this.posPrinter.RecLineWidth);
                }
                else
                {
                    this.view.DisplayRecLineWidthSetting(this.posPrinter.RecLineWidth);
                }
                this.view.DisplayTimeoutSetting(this.posPrinter.TimeOut);

                bool isTwoColorCapable = false;
                if (this.printerModel == PrinterModel.Impact76C || this.printerModel == PrinterModel.Impact76A
                    || this.printerModel == PrinterModel.Impact76D || this.printerModel == PrinterModel.Impact76B)
                {
                    isTwoColorCapable = true;
                }
                this.view.DisplayTwoColorSetting(this.posPrinter.InkType, isTwoColorCapable);
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_RestoreDefaults_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 印字幅 変更要求処理
        /// </summary>
        /// <param name="width">印字幅</param>
        private void WhenPOSPrinterRecLineWidthChangeRequested(uint width)
        {
            try
            {
                // The width arrives as a number from the view. As in the other setters, a failure
                // is reported and the earlier value is not redisplayed.
                this.posPrinter.RecLineWidth = width;
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_RestoreDefaults_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 2色印字設定 変更要求処理
        /// </summary>
        /// <param name="isTwoColor">2色印字とするか</param>
        private void WhenPOSPrinterTwoColorSettingChangeRequested(bool isTwoColor)
        {
            try
            {
                // true maps to InkRibbon.TwoColor and false to InkRibbon.SingleColor; no other
                // ribbon value can be set from here.
                this.posPrinter.InkType = isTwoColor ? InkRibbon.TwoColor : InkRibbon.SingleColor;
            }
            catch
            {
                this.view.ShowMessageBox(Properties.Resources.String_RestoreDefaults_FailureText, Properties.Resources.String_FailureTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 論理デバイス名一覧 更新
        /// </summary>
        private void UpdateLDNList()
        {
            string[] logicalNames = this.posPrinter.GetLogicalNames();
            // An empty result clears the list by passing null for both arguments and disables the
            // name actions. This keeps delete from being offered when there is nothing to delete.
            if (logicalNames.Length == 0)
            {
                this.view.ListLogicalDeviceNames(null, null);
                this.view.LogicalDeviceActionsEnabled = false;
                return;
            }
            // Otherwise the full array goes to the view with its last element as the second
            // argument. For example, ["A", "B", "C"] passes "C", and the name actions are enabled
            // again.
            this.view.ListLogicalDeviceNames(logicalNames, logicalNames[logicalNames.Length - 1]);
            this.view.LogicalDeviceActionsEnabled = true;
        }
    }
}
