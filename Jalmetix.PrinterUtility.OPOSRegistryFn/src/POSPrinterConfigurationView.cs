/*
 * Dialog for editing printer settings: a caller pushes values into its controls through the
 * IPOSPrinterConfigurationView members and receives the user's edits back through the nine
 * delegates registered in SubscribeRequests. The expected sequence is to subscribe, fill and
 * display the values (SetRecLineWidth before either DisplayRecLineWidthSetting method, since those
 * select by index in the filled list), then call Show, which blocks until the form closes. Each
 * user edit becomes a typed request: a combo box index becomes an enum or Boolean, the width text
 * becomes a number of dots, and the timeout decimal becomes a UInt32. The shared updating flag
 * keeps programmatic display changes from being sent back as requests. OK raises the save request
 * and closes; Cancel and Escape close without raising anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Jalmetix.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    /// POSプリンタ設定画面のビューです。
    /// </summary>
    public partial class POSPrinterConfigurationView : Form, IPOSPrinterConfigurationView
    {
        /// <summary>
        /// Created once in the constructor and reused for every ShowMessageBox call, whereas
        /// ShowInputBox makes a fresh provider on each call.
        /// </summary>
        private Jalmetix.Helpers.MsgBox.IMsgBoxProvider msgBoxProvider;

        /// <summary>
        /// These delegate fields hold the handler chains combined in SubscribeRequests; each stays
        /// null until something is subscribed, which is why every place that raises one checks for
        /// null first.
        /// </summary>
        private AddNewPOSPrinterLDNRequestHandler addNewPOSPrinterLDNRequestHandlers;
        private DeletePOSPrinterLDNRequestHandler deletePOSPrinterLDNRequestHandlers;
        private POSPrinterCharacterRegionChangeRequestHandler posPrinterCharacterRegionChangeRequestHandlers;
        private UseStoredLogosSettingChangeRequestHandler useStoredLogosSettingChangeRequestHandlers;
        private POSPrinterTimeoutChangeRequestHandler posPrinterTimeoutChangeRequestHandlers;
        private SavePOSPrinterRegistrationRequestHandler savePOSPrinterRegistrationRequestHandlers;
        private RestorePOSPrinterDefaultsRequestHandler restorePOSPrinterDefaultsRequestHandlers;
        private POSPrinterRecLineWidthChangeRequestHandler posPrinterRecLineWidthChangeRequestHandlers;
        private POSPrinterTwoColorSettingChangeRequestHandler posPrinterTwoColorSettingChangeRequestHandlers;
     /// <summary>
     /// Each Display and List method sets this true before changing a control and false afterwards,
     /// so the change handlers below return at once instead of passing the displayed value back to
     /// the subscribers as if the user had picked it.
     /// </summary>
     private bool updating;  // 操作により意図しない変更のイベントが発生することを防止するフラグ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public POSPrinterConfigurationView()
        {
            // Must run first: it creates the controls, fills the fixed combo box items from
            // resources and wires every event handler used below.
            InitializeComponent();
            this.Icon = Properties.Resources.AppIcon;

            updating = false;

            // The provider comes from the helper factory and is kept in a field for the lifetime
            // of the form.
            this.msgBoxProvider = Jalmetix.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();
        }

        #region IPOSPrinterConfigurationView メンバ

        /// <summary>
        /// Uses += so handlers combine into multicast chains: calling this twice registers every
        /// handler twice, and each request then runs both in subscription order. A null argument
        /// adds nothing and leaves that chain as it was.
        /// </summary>
        void IPOSPrinterConfigurationView.SubscribeRequests(AddNewPOSPrinterLDNRequestHandler _addNewPOSPrinterLDNRequestHandler, DeletePOSPrinterLDNRequestHandler _deletePOSPrinterLDNRequestHandler, POSPrinterCharacterRegionChangeRequestHandler _posPrinterCharacterRegionChangeRequestHandler, UseStoredLogosSettingChangeRequestHandler _useStoredLogosSettingChangeRequestHandler, POSPrinterTimeoutChangeRequestHandler _posPrinterTimeoutChangeRequestHandler, SavePOSPrinterRegistrationRequestHandler _savePOSPrinterRegistrationRequestHandler, RestorePOSPrinterDefaultsRequestHandler _restorePOSPrinterDefaultsRequestHandler, POSPrinterRecLineWidthChangeRequestHandler _posPrinterRecLineWidthChangeRequestHandler, POSPrinterTwoColorSettingChangeRequestHandler _posPrinterTwoColorSettingChangeRequestHandler)
        {
            this.addNewPOSPrinterLDNRequestHandlers += _addNewPOSPrinterLDNRequestHandler;
            this.deletePOSPrinterLDNRequestHandlers += _deletePOSPrinterLDNRequestHandler;
            this.posPrinterCharacterRegionChangeRequestHandlers += _posPrinterCharacterRegionChangeRequestHandler;
            this.useStoredLogosSettingChangeRequestHandlers += _useStoredLogosSettingChangeRequestHandler;
            this.posPrinterTimeoutChangeRequestHandlers += _posPrinterTimeoutChangeRequestHandler;
            this.savePOSPrinterRegistrationRequestHandlers += _savePOSPrinterRegistrationRequestHandler;
            this.restorePOSPrinterDefaultsRequestHandlers += _restorePOSPrinterDefaultsRequestHandler;
            this.posPrinterRecLineWidthChangeRequestHandlers += _posPrinterRecLineWidthChangeRequestHandler;
            this.posPrinterTwoColorSettingChangeRequestHandlers += _posPrinterTwoColorSettingChangeRequestHandler;
        }

        /// <summary>
        /// The title is set before showing so it is visible from the start. ShowDialog blocks the
        /// caller until the form closes; with ControlBox turned off in the designer, the ways to
        /// close are OK, Cancel and Escape.
        /// </summary>
        void IPOSPrinterConfigurationView.Show(String windowTitle)
        {
            this.Text = windowTitle;
            this.ShowDialog();
        }

        /// <summary>
        /// Delegates to the provider created in the constructor and returns whichever button result
        /// it reports.
        /// </summary>
        DialogResult IPOSPrinterConfigurationView.ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return this.msgBoxProvider.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Arguments, including acceptsBlackResponse, are passed through unchanged; the text the
        /// user typed comes back through response and the pressed button through the return value.
        /// </summary>
        DialogResult IPOSPrinterConfigurationView.ShowInputBox(String text, String caption, String defaultValue, Boolean acceptsBlackResponse, MessageBoxButtons buttons, out String response)
        {
            Jalmetix.Helpers.InputBox.IInputBoxProvider inputBoxProvider = Jalmetix.Helpers.InputBox.Factory.I.New_InputBoxProvider();
            return inputBoxProvider.ShowInputBox(text, caption, defaultValue, acceptsBlackResponse, buttons, out response);
        }

        /// <summary>
        /// Only the delete button follows this flag; the add button stays enabled, so a name can
        /// still be added when the list is empty.
        /// </summary>
        Boolean IPOSPrinterConfigurationView.LogicalDeviceActionsEnabled
        {
            get
            {
                return this.button_DeleteLDN.Enabled;
            }
            set
            {
                this.button_DeleteLDN.Enabled = value;
            }
        }

        /// <summary>
        /// The getter reads only the combo box, while the setter changes the label as well so both
        /// appear dimmed or active together.
        /// </summary>
        Boolean IPOSPrinterConfigurationView.UseStoredLogosSettingEnabled
        {
            get
            {
                return this.comboBox_UseStoredLogos.Enabled;
            }
            set
            {
                this.label_UseStoredLogos.Enabled = value;
                this.comboBox_UseStoredLogos.Enabled = value;
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch. A null names array leaves it empty. Selection goes
        /// through SelectedItem, so if selectedName is not among names the cleared list keeps no
        /// selection, and the delete button then does nothing until the user picks an item.
        /// </summary>
        void IPOSPrinterConfigurationView.ListLogicalDeviceNames(String[] names, String selectedName)
        {
            this.updating = true;

            this.listBox_LogicalDeviceNames.Items.Clear();

            if (names != null)
            {
                this.listBox_LogicalDeviceNames.Items.AddRange(names);
                this.listBox_LogicalDeviceNames.SelectedItem = selectedName;
            }

            this.updating = false;
        }

        /// <summary>
        /// Japan maps to index 1; Normal and any other value map to index 0. The change handler
        /// reads the same mapping back.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayCharacterRegionSetting(POSPrinterCharacterRegion region)
        {
            this.updating = true;

            switch (region)
            {
                case POSPrinterCharacterRegion.Japan:
                    this.comboBox_CharacterRegion.SelectedIndex = 1;
                    break;
                case POSPrinterCharacterRegion.Normal:
                default:
                    this.comboBox_CharacterRegion.SelectedIndex = 0;
                    break;
            }

            this.updating = false;
        }

        /// <summary>
        /// Changes visibility only; Enabled and the selected index are left alone, so
        /// DisplayUseStoredLogosSetting still sets the index on the hidden box.
        /// </summary>
        void IPOSPrinterConfigurationView.HideUseStoredLogosSetting()
        {
            this.label_UseStoredLogos.Visible = false;
            this.comboBox_UseStoredLogos.Visible = false;
        }

        /// <summary>
        /// true selects index 0 and false selects index 1; the change handler turns index 0 back
        /// into true.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayUseStoredLogosSetting(Boolean useStoredLogos)
        {
            this.updating = true;

            if (useStoredLogos)
            {
                this.comboBox_UseStoredLogos.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_UseStoredLogos.SelectedIndex = 1;
            }

            this.updating = false;
        }

        /// <summary>
        /// Selects the first item whose text contains the width followed by the dot unit resource
        /// string; for example width 576 searches for "576" plus that unit. Index 0 is chosen first
        /// so a width with no matching item shows the first entry; this needs the items already
        /// filled, because setting index 0 on an empty combo box throws.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayRecLineWidthSetting(UInt32 width)
        {
            this.updating = true;
            this.comboBox_RecLineWidth.SelectedIndex = 0;
            for (int i = 0; i < this.comboBox_RecLineWidth.Items.Count; i++)
            {
                // Adding a UInt32 to a string yields its decimal digits, and Contains matches a
                // substring, so the break keeps the earliest matching item.
                if (this.comboBox_RecLineWidth.Items[i].ToString().Contains(width + Properties.Resources.String_Unit_Dots))
                {
                    this.comboBox_RecLineWidth.SelectedIndex = i;
                    break;
                }
            }

            this.updating = false;
        }
        /// <summary>
        /// Selects by fixed position instead of item text: 512 gives index 0, 576 gives 1, 360
        /// gives 2, 406 gives 3, and any other width leaves index 0. The result is right only when
        /// the filled list holds these widths in exactly that order.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayRecLineWidthSetting2(UInt32 width)
        {
            this.updating = true;
            this.comboBox_RecLineWidth.SelectedIndex = 0;

            if (width == 512)
            {
                this.comboBox_RecLineWidth.SelectedIndex = 0;
            }
            if (width == 576)
            {
                this.comboBox_RecLineWidth.SelectedIndex = 1;
            }   
            if (width == 360)
            {
                this.comboBox_RecLineWidth.SelectedIndex = 2;
            }
            if (width == 406)
            {
                this.comboBox_RecLineWidth.SelectedIndex = 3;
            }                
            this.updating = false;
        }

        /// <summary>
        /// Enabled follows the support flag, but the selection is set in both cases, so an
        /// unsupported model still shows its value, greyed out. OneColor selects index 1 and any
        /// other ink type selects index 0, which the change handler reads as two-colour printing.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayTwoColorSetting(InkRibbon inkType, Boolean isTwoColorPrintingSupport)
        {
            this.updating = true;
            //「2色印字サポートしている機種」かどうかの判定
            this.comboBox_TwoColorPrinting.Enabled = isTwoColorPrintingSupport;
            this.comboBox_TwoColorPrinting.SelectedIndex = (inkType == InkRibbon.OneColor) ? 1 : 0;
            this.updating = false;
        }

        /// <summary>
        /// The UInt32 converts implicitly to decimal. The designer limits the control to 200
        /// through 30000, and NumericUpDown.Value throws ArgumentOutOfRangeException outside that
        /// range, so 2000 is accepted while 100 would throw.
        /// </summary>
        void IPOSPrinterConfigurationView.DisplayTimeoutSetting(UInt32 milliseconds)
        {
            this.updating = true;

            this.numericUpDown_Timeout.Value = milliseconds;

            this.updating = false;
        }
        
        /// <summary>
        /// Clears the list, then copies in, in input order, only those entries whose text contains
        /// one of the listed widths followed by the dot unit or one of the model constants; every
        /// other entry is dropped. widthLine must not be null, since its Length is read. The
        /// updating flag is not set here; after the clear the selection is -1, which the change
        /// handler ignores.
        /// </summary>
        void IPOSPrinterConfigurationView.SetRecLineWidth(string[] widthLine)
        {

            this.comboBox_RecLineWidth.Items.Clear();

            for (int i = 0; i < widthLine.Length; i++)
            {
                // This condition should stay in step with the chain in
                // comboBox_RecLineWidth_SelectedIndexChanged: an entry accepted here but not
                // recognised there can be shown, yet choosing it would send no request.
                if (widthLine[i].Contains("832" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("640" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("632" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("624" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("616" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("608" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("600" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("592" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("584" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("576" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("568" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("560" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("552" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("544" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("536" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("528" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("520" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("512" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("504" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("496" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("488" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("480" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("472" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("464" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("456" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("448" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("440" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("432" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("424" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("420" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("416" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("408" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("406" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("400" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("392" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("384" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("376" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("368" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("360" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("352" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("344" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("336" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("328" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("320" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("352" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("210" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("200" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("190" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("180" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("160" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains("150" + Properties.Resources.String_Unit_Dots) ||
                    widthLine[i].Contains(OPOSValues.VAL_BSC10_512DOT_STRING) ||
                    widthLine[i].Contains(OPOSValues.VAL_BSC10_576DOT_STRING) ||
                    widthLine[i].Contains(OPOSValues.VAL_BSC10_360DOT_STRING) ||
                    widthLine[i].Contains(OPOSValues.VAL_BSC10_406DOT_STRING) ||
                    widthLine[i].Contains(OPOSValues.VAL_BSC10BR_512DOT_STRING) ||
                    widthLine[i].Contains(OPOSValues.VAL_BSC10BR_576DOT_STRING) ||
                    widthLine[i].Contains(OPOSValues.VAL_BSC10BR_360DOT_STRING) ||
                    widthLine[i].Contains(OPOSValues.VAL_BSC10BR_406DOT_STRING))
                {
                    this.comboBox_RecLineWidth.Items.Add(widthLine[i]);
                }
            }
        }

        /// <summary>
        /// Hides the combo box and its label together; the items and the selection are kept.
        /// </summary>
        void IPOSPrinterConfigurationView.HideRecLineWidthSetting()
        {
            this.comboBox_RecLineWidth.Visible = false;
            this.labelRecLineWidth.Visible = false;
        }

        #endregion

        /// <summary>
        /// [論理デバイス名の管理 - 追加] ボタン押下時のイベント処理です。 
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void button_AddNewLDN_Click(object sender, EventArgs e)
        {
            // The add request carries no argument, so the subscriber has to obtain the new name
            // itself; ShowInputBox is the view's means of asking the user for text.
            if (this.addNewPOSPrinterLDNRequestHandlers != null)
            {
                this.addNewPOSPrinterLDNRequestHandlers();
            }
        }

        /// <summary>
        /// [論理デバイス名の管理 - 削除] ボタン押下時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void button_DeleteLDN_Click(object sender, EventArgs e)
        {
            // Returning when nothing is selected guarantees the delete request always carries a
            // name taken from the list.
            if (this.listBox_LogicalDeviceNames.SelectedIndex == -1)
            {
                return;
            }

            if (this.deletePOSPrinterLDNRequestHandlers != null)
            {
                // The cast holds because the list is filled only from the String array in
                // ListLogicalDeviceNames.
                this.deletePOSPrinterLDNRequestHandlers((String)this.listBox_LogicalDeviceNames.SelectedItem);
            }
        }

        /// <summary>
        /// [文字数の指定要求時] テキスト変更時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void comboBox_CharacterRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made by DisplayCharacterRegionSetting while updating is set.
            if (this.updating)
            {
                return;
            }

            if (this.posPrinterCharacterRegionChangeRequestHandlers != null)
            {
                // Index 0 sends Normal and index 1 sends Japan, mirroring
                // DisplayCharacterRegionSetting; index -1 or any other index sends nothing.
                switch (this.comboBox_CharacterRegion.SelectedIndex)
                {
                    case 0:
                        this.posPrinterCharacterRegionChangeRequestHandlers(POSPrinterCharacterRegion.Normal);
                        break;
                    case 1:
                        this.posPrinterCharacterRegionChangeRequestHandlers(POSPrinterCharacterRegion.Japan);
                        break;
                }
            }
        }

        /// <summary>
        /// [格納されている画像を使用する設定] 変更時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void comboBox_UseStoredLogos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the change made by DisplayUseStoredLogosSetting.
            if (this.updating)
            {
                return;
            }

            // Index -1 means no selection, for which there is no Boolean to send.
            if (this.comboBox_UseStoredLogos.SelectedIndex == -1)
            {
                return;
            }

            if (this.useStoredLogosSettingChangeRequestHandlers != null)
            {
                // Index 0 means true, matching DisplayUseStoredLogosSetting.
                if (this.comboBox_UseStoredLogos.SelectedIndex == 0)
                {
                    this.useStoredLogosSettingChangeRequestHandlers(true);
                }
                else
                {
                    this.useStoredLogosSettingChangeRequestHandlers(false);
                }
            }
        }

        /// <summary>
        /// [横(ドット)]変更時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void comboBox_RecLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the selection set by either DisplayRecLineWidthSetting method.
            if (this.updating)
            {
                return;
            }

            // A cleared or unselected list gives -1, which has no width to send.
            if (this.comboBox_RecLineWidth.SelectedIndex == -1)
            {
                return;
            }

            if (this.posPrinterRecLineWidthChangeRequestHandlers != null)
            {
                // The width is recovered from the item text rather than the index, so this works
                // whatever order SetRecLineWidth kept the entries in.
                String selectedItem = this.comboBox_RecLineWidth.SelectedItem.ToString();
                String newLine;

                // Checks run top to bottom and the first match wins, so text holding a plain width
                // with the unit resolves to that width before any model constant is tried. For
                // example, text containing "406" plus the unit fails every test from 832 down to
                // 408 and yields "406".
                if (selectedItem.Contains("832" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "832";
                }
                else if (selectedItem.Contains("640" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "640";
                }
                else if (selectedItem.Contains("632" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "632";
                }
                else if (selectedItem.Contains("624" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "624";
                }
                else if (selectedItem.Contains("616" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "616";
                }
                else if (selectedItem.Contains("608" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "608";
                }
                else if (selectedItem.Contains("600" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "600";
                }
                else if (selectedItem.Contains("592" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "592";
                }
                else if (selectedItem.Contains("584" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "584";
                }
                else if (selectedItem.Contains("576" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "576";
                }
                else if (selectedItem.Contains("568" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "568";
                }
                else if (selectedItem.Contains("560" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "560";
                }
                else if (selectedItem.Contains("552" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "552";
                }
                else if (selectedItem.Contains("544" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "544";
                }
                else if (selectedItem.Contains("536" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "536";
                }
                else if (selectedItem.Contains("528" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "528";
                }
                else if (selectedItem.Contains("520" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "520";
                }
                else if (selectedItem.Contains("512" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "512";
                }
                else if (selectedItem.Contains("504" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "504";
                }
                else if (selectedItem.Contains("496" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "496";
                }
                else if (selectedItem.Contains("488" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "488";
                }
                else if (selectedItem.Contains("480" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "480";
                }
                else if (selectedItem.Contains("472" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "472";
                }
                else if (selectedItem.Contains("464" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "464";
                }
                else if (selectedItem.Contains("456" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "456";
                }
                else if (selectedItem.Contains("448" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "448";
                }
                else if (selectedItem.Contains("440" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "440";
                }
                else if (selectedItem.Contains("432" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "432";
                }
                else if (selectedItem.Contains("424" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "424";
                }
                else if (selectedItem.Contains("420" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "420";
                }
                else if (selectedItem.Contains("416" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "416";
                }
                else if (selectedItem.Contains("408" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "408";
                }
                else if (selectedItem.Contains("406" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "406";
                }
                else if (selectedItem.Contains("400" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "400";
                }
                else if (selectedItem.Contains("392" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "392";
                }
                else if (selectedItem.Contains("384" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "384";
                }
                else if (selectedItem.Contains("376" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "376";
                }
                else if (selectedItem.Contains("368" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "368";
                }
                else if (selectedItem.Contains("360" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "360";
                }
                else if (selectedItem.Contains("352" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "352";
                }
                else if (selectedItem.Contains("344" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "344";
                }
                else if (selectedItem.Contains("336" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "336";
                }
                else if (selectedItem.Contains("328" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "328";
                }
                else if (selectedItem.Contains("320" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "320";
                }
                else if (selectedItem.Contains("210" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "210";
                }
                else if (selectedItem.Contains("200" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "200";
                }
                else if (selectedItem.Contains("190" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "190";
                }
                else if (selectedItem.Contains("180" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "180";
                }
                else if (selectedItem.Contains("160" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "160";
                }
                else if (selectedItem.Contains("150" + Properties.Resources.String_Unit_Dots))
                {
                    newLine = "150";
                }
                else if (selectedItem.Contains(OPOSValues.VAL_BSC10_512DOT_STRING) ||
                         selectedItem.Contains(OPOSValues.VAL_BSC10BR_512DOT_STRING))
                {
                    // Either constant of each model pair gives the same width; the four pairs map
                    // to 512, 576, 360 and 406 dots.
                    newLine = "512";
                }
                else if (selectedItem.Contains(OPOSValues.VAL_BSC10_576DOT_STRING) ||
                         selectedItem.Contains(OPOSValues.VAL_BSC10BR_576DOT_STRING))
                {
                    newLine = "576";
                }
                else if (selectedItem.Contains(OPOSValues.VAL_BSC10_360DOT_STRING) ||
                         selectedItem.Contains(OPOSValues.VAL_BSC10BR_360DOT_STRING))
                {
                    newLine = "360";
                }
                else if (selectedItem.Contains(OPOSValues.VAL_BSC10_406DOT_STRING) ||
                         selectedItem.Contains(OPOSValues.VAL_BSC10BR_406DOT_STRING))
                {
                    newLine = "406";
                }
                else
                {
                    // Text that matches nothing ends the handler without raising a request.
                    return;
                }

                // Parse cannot fail here because newLine is always one of the digit literals
                // assigned above, such as "576", which becomes 576.
                this.posPrinterRecLineWidthChangeRequestHandlers(UInt32.Parse(newLine));
            }
        }

        /// <summary>
        /// [2色印字] 変更時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void comboBox_TwoColorPrinting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the selection set by DisplayTwoColorSetting.
            if (this.updating)
            {
                return;
            }

            // Index -1 has no setting to send.
            if (this.comboBox_TwoColorPrinting.SelectedIndex == -1)
            {
                return;
            }

            if (this.posPrinterTwoColorSettingChangeRequestHandlers != null)
            {
                // sender is this combo box, since the designer wires this handler only to it;
                // index 0 means two-colour printing and index 1 means not, the reverse of the
                // OneColor mapping in DisplayTwoColorSetting.
                Boolean isTwoColorPrinting = ((ComboBox)sender).SelectedIndex == 0;
                this.posPrinterTwoColorSettingChangeRequestHandlers(isTwoColorPrinting);
            }
        }

        /// <summary>
        /// [設定可能な最小のタイムアウト値] テキスト変更時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void numericUpDown_Timeout_ValueChanged(object sender, EventArgs e)
        {
            // Skips the value written by DisplayTimeoutSetting.
            if (this.updating)
            {
                return;
            }

            if (this.posPrinterTimeoutChangeRequestHandlers != null)
            {
                // The control keeps Value within 200 through 30000, so it fits in a UInt32; the
                // explicit conversion drops any fractional part.
                this.posPrinterTimeoutChangeRequestHandlers((UInt32)this.numericUpDown_Timeout.Value);
            }
        }

        /// <summary>
        /// [共通設定/ポートの既定値] ボタン押下時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void button_RestoreDefaults_Click(object sender, EventArgs e)
        {
            // No control is changed here; restored values appear only if the subscriber pushes
            // them back through the Display methods.
            if (this.restorePOSPrinterDefaultsRequestHandlers != null)
            {
                this.restorePOSPrinterDefaultsRequestHandlers();
            }
        }

        /// <summary>
        /// [Escape] 押下時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void POSPrinterConfigurationView_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form receives KeyUp even while a child
            // control has focus; requiring no modifiers means Shift+Escape or Ctrl+Escape is
            // ignored.
            if ((e.KeyCode == Keys.Escape) && (e.Modifiers == Keys.None))
            {
                // Marks the key as consumed before the form closes.
                e.Handled = true;

                // Closing a form shown with ShowDialog ends the dialog and lets Show return; no
                // save request is raised, the same as Cancel.
                this.Close();
            }
        }

        /// <summary>
        /// [OK] 押下時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The save request runs before Close, and Close runs whether or not a handler was
            // subscribed; if the handler throws, Close is never reached.
            if (this.savePOSPrinterRegistrationRequestHandlers != null)
            {
                this.savePOSPrinterRegistrationRequestHandlers();
            }
            this.Close();
        }

        /// <summary>
        /// [キャンセル] 押下時のイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Raises no request, so change requests already sent while the user edited are not
            // withdrawn by the view.
            this.Close();
        }

        /// <summary>
        /// コンボボックスの文字列がエリアを超えたときのイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
        {
            // Widens the drop-down list to fit its widest item, never narrowing it below the
            // current DropDownWidth.
            ComboBox senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            System.Drawing.Graphics g = senderComboBox.CreateGraphics();
            System.Drawing.Font font = senderComboBox.Font;
            // The scroll bar width is added only when the list holds more items than
            // MaxDropDownItems, since only then does the drop-down scroll.
            int vertScrollBarWidth =
                (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            int newWidth;
            // The foreach casts each item to string, so every item must be a string; the character
            // region items are resource strings.
            foreach (string s in senderComboBox.Items)
            {
                // Example: with DropDownWidth 121, an item measuring 150.4 pixels and no scroll
                // bar, newWidth is 150 + 0 + 30 = 180, which exceeds 121 and becomes the new
                // width.
                newWidth = (int)g.MeasureString(s, font).Width
                    + vertScrollBarWidth + 30;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            // Applied once after the loop, so the drop-down opens at the widest width found.
            senderComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// コンボボックスの文字列がエリアを超えたときのイベント処理です。
        /// </summary>
        /// <param name="sender">目的のイベント元。</param>
        /// <param name="e">イベント処理にて渡される引数。</param>
        private void comboBox_CharacterRegion_DropDown(object sender, EventArgs e)
        {
            // In the designer only the character region combo box has its DropDown event wired
            // here; this simply forwards the call to the shared width adjustment.
            AdjustWidthComboBox_DropDown(sender, e);
        }
    }
}
