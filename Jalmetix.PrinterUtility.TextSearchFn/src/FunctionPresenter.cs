/*
 * Presenter for the text search screen: it subscribes handlers to view events, keeps an
 * ITextSearchSetting model in step with the view, and turns that model into XML files, binary
 * command files or bytes sent to the printer. The view holds the edited values, so UpdateModel or
 * UpdateModelWithoutDataGridView must run before anything reads settings, and the save and store
 * paths start with one of them. An autosave XML file next to the assembly is read when the form
 * loads and rewritten when it is left and after most load, save and store actions.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TextSearchFn.CommandClass;
using Jalmetix.Helpers.CommandBuilders;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Jalmetix.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// Text Search Function
    /// </summary>
    internal class FunctionPresenter
    {
        // 操作している設定のプリンタ情報(自身の持つEmulation情報は使用しない)
        private IPrinterConnection printerConnection;
        /// <summary>
        /// Holds every user-edited value; the presenter reads TextSearchEnabled, RepeatCount,
        /// SearchTextPrint and MacroView from it.
        /// </summary>
        private IFunctionView view;
        /// <summary>
        /// Built for the connection's model and emulation; its CodePage is passed to every action
        /// and macro created here, and it matches the view only after UpdateModel.
        /// </summary>
        private ITextSearchSetting settings;

        /// <summary>
        /// Upper bound on the summed macro command length; both send paths compare against it and
        /// show an oversize message instead of sending when it is exceeded.
        /// </summary>
        private static int MAX_MACRO_DATA_SIZE = 7680;

        /// <summary>
        /// Starts with the directory separator because it is appended directly to a directory path;
        /// the loader also tests for this substring to recognise its own autosave file.
        /// </summary>
        private static String SETTING_FILE_NAME = Path.DirectorySeparatorChar + "TextSearchFn_LastTimeEditData.xml";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view">Function view</param>
        /// <param name="printerConnection">Printer model</param>
        public FunctionPresenter(IFunctionView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerConnection = printerConnection;

            // Settings に情報を追加
            settings = Factory.I.New_TextSearchSetting(printerConnection.PrinterModel, printerConnection.PrinterEmulation);

            // View - Presenterの結合
            view.SubscribeSwitchTextSearchFeature(new SwitchTextSearchFeatureHandler(SwitchTextSearchFeature));
            view.SubscribeLoadTextSearchSettings(new LoadTextSearchSettingsHandler(LoadTextSearchSettings));
            view.SubscribePrintCurrentTextSearchSettingsInPrinter(new PrintCurrentTextSearchSettingsInPrinterHandler(PrintCurrentTextSearchSettingsInPrinter));
            view.SubscribeSaveTextSearchSettings(new SaveTextSearchSettingsHandler(SaveTextSearchSettings));
            view.SubscribeSendTextSearchMacroDataToPrinter(new SendTextSearchMacroDataToPrinterHandler(SendTextSearchMacroDataToPrinter));
            view.SubscribeStoreViewSettingsToPrinter(new StoreViewSettingsToPrinterHandler(StoreViewSettingsToPrinter));
            view.SubscribeChangeActionTypeHandler(new ChangeActionTypeHandler(ChangeActionType));
            view.SubscribeLoadForm(new LoadFormHandler(LoadForm));
            view.SubscribeLeaveForm(new LeaveFormHandler(LeaveForm));
            // Shares the LeaveFormHandler delegate type but saves without reading the macro grid.
            view.SubscribeLeaveFormWithoutDataGridView(new LeaveFormHandler(LeaveFormWithoutDataGridView));

            // Subscriptions are made before Initialize, so the handlers are already in place when
            // the view sets itself up.
            view.Initialize(printerConnection.PrinterModel, printerConnection.PrinterEmulation);

            // Text search starts disabled; LoadForm may turn it on again from the autosave file.
            view.TextSearchEnabled = false;
        }

        // 起動時に設定を読み込む
        private void LoadForm()
        {
            // The autosave path is the directory of this assembly's first module plus
            // SETTING_FILE_NAME; the same steps are repeated in LeaveForm and
            // LeaveFormWithoutDataGridView, so all three must build the same path.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Module myModule = myAssembly.GetModules()[0];
            string assemblyPath = Path.GetDirectoryName(myModule.FullyQualifiedName);
            string fileName = assemblyPath + SETTING_FILE_NAME;
            // Without an autosave file nothing is loaded and the view keeps its initial state.
            if (File.Exists(fileName) == true)
            {
                // ロードした設定をビューに反映させる
                LoadPrinterSettingsFromXml(fileName);
                // Copies the loaded view into settings so later saves and sends use the loaded
                // values.
                UpdateModel();
            }
        }

        // 終了時に設定を保存する
        private void LeaveForm()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Module myModule = myAssembly.GetModules()[0];
            string assemblyPath = Path.GetDirectoryName(myModule.FullyQualifiedName);
            string fileName = assemblyPath + SETTING_FILE_NAME;
            // SavePrinterSettingsToXml writes from settings, not from the view, so the model is
            // refreshed first or the file would hold stale values.
            UpdateModel();
            SavePrinterSettingsToXml(fileName);
        }

        /// <summary>
        /// Leave form without DataGridView instances.
        /// </summary>
        private void LeaveFormWithoutDataGridView()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Module myModule = myAssembly.GetModules()[0];
            string assemblyPath = Path.GetDirectoryName(myModule.FullyQualifiedName);
            string fileName = assemblyPath + SETTING_FILE_NAME;
            // Only the enabled, repeat and print options are copied; the macros written are
            // whatever settings held after the last UpdateModel.
            UpdateModelWithoutDataGridView();
            SavePrinterSettingsToXml(fileName);
        }

        /// <summary>
        /// 文字検索設定のEnable/Disable
        /// </summary>
        /// <param name="enable">true:Enable, false:Disable</param>
        private void SwitchTextSearchFeature(bool enable)
        {
            view.TextSearchEnabled = enable;
        }

        /// <summary>
        /// 設定のプリントアウト
        /// </summary>
        private void PrintCurrentTextSearchSettingsInPrinter()
        {
            ICommandSimple command = CommandFactory.I.New_Command_PrintSettingsInPrinter();
            List<byte[]> commands = new List<byte[]>();
            // Sent in this order: kanji mode on for the settings code page, the print-settings
            // command, kanji mode off, then a cut.
            commands.Add(CommandCommonFunction.Enable_Kanji(printerConnection.PrinterEmulation, settings.CodePage));
            commands.Add(command.Command);
            commands.Add(CommandCommonFunction.Disable_Kanji(printerConnection.PrinterEmulation, settings.CodePage));
            Command_Cut cutcommand = CommandFactory.I.New_Command_Cut();
            // The cut command needs its Emulation set before Command is read.
            cutcommand.Emulation = printerConnection.PrinterEmulation;
            commands.Add(cutcommand.Command);

            printerConnection.SendDataToPrinter(view.View, commands.ToArray(), new int[0], 2000, 30000, ProgressBarStyle.Marquee, Properties.Resources.ProgressBar_Title, true);
        }

        /// <summary>
        /// プリンタ設定をXMLから読み込む
        /// </summary>
        /// <param name="fileName">設定ファイル</param>
        private void LoadPrinterSettingsFromXml(string fileName)
        {
            // Reads in one forward pass. The first element must be textsearch, product and
            // emulation are checked against the connection, option elements set view controls
            // directly, and each macro element becomes an IMacro.
            using (XmlTextReader reader = new XmlTextReader(fileName))
            {
                // With no resolver the reader does not fetch external resources such as a DTD.
                reader.XmlResolver = null;
                try
                {
                    List<IMacro> macros = new List<IMacro>();
                    int no = 0;

                    bool textsearch_flag = false;
                    while (reader.Read() == true)
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            String elementName = reader.LocalName;
                            // printerに関する設定を読む
                            if (elementName.Equals("textsearch"))
                            {
                                // Only LocalName is compared, so the root element's namespace
                                // plays no part.
                                textsearch_flag = true;
                            }
                            else
                            {
                                // 文法が正しくない場合、例外を投げる
                                if (textsearch_flag == false)
                                {
                                    throw new System.IO.InvalidDataException(Properties.Resources.Msg_BrokenFile_Message);
                                }
                                else if (elementName.Equals("product"))
                                {
                                    String name = reader.GetAttribute("name");
                                    // A missing name attribute makes Equals throw on null, which
                                    // the generic catch reports as a broken file.
                                    if (name.Equals(printerConnection.PrinterModel.ToString()) == false)
                                    {
                                        // For the autosave file a mismatch is not an error:
                                        // reading stops, and since product comes before the macros
                                        // in files this class writes, the table is set to an empty
                                        // list.
                                        if (fileName.Contains(SETTING_FILE_NAME))
                                        {
                                            break;
                                        }

                                        // For a user-chosen file the mismatch is reported with the
                                        // file's model name, and the table is left as it was.
                                        String message = String.Format(Properties.Resources.Msg_InvalidFile_DiffModel_Message, name);
                                        throw new System.IO.InvalidDataException(message);
                                    }
                                }
                                else if (elementName.Equals("emulation"))
                                {
                                    String name = reader.GetAttribute("name");
                                    if (name.Equals(printerConnection.PrinterEmulation.ToString()) == false)
                                    {
                                        // Same rule as for product: the autosave file stops
                                        // quietly, and other files raise an error naming the
                                        // emulation.
                                        if (fileName.Contains(SETTING_FILE_NAME))
                                        {
                                            break;
                                        }

                                        String message = String.Format(Properties.Resources.Msg_InvalidFile_DiffEmulation_Message, name);
                                        throw new System.IO.InvalidDataException(message);
                                    }
                                }
                                else if (elementName.Equals("enabled"))
                                {
                                    String index = reader.GetAttribute("selectedoption");
                                    // Only the exact text "0" disables; "1", other text or a
                                    // missing attribute enables. The view changes at once, so
                                    // options read before a later error stay applied.
                                    view.TextSearchEnabled = index == "0" ? false : true;
                                }
                                else if (elementName.Equals("repeat"))
                                {
                                    String index = reader.GetAttribute("selectedoption");
                                    // Same "0" rule as the enabled option.
                                    view.RepeatCount = index == "0" ? false : true;
                                }
                                else if (elementName.Equals("print"))
                                {
                                    String selectedoption = reader.GetAttribute("selectedoption");
                                    // The number is a TextSearchPrintSetting value as written by
                                    // SavePrinterSettingsToXml, e.g. "2" gives ReplaceSpace; a
                                    // missing or non-numeric value throws and is shown as a broken
                                    // file.
                                    view.SearchTextPrint = (TextSearchPrintSetting)int.Parse(selectedoption);
                                }
                                else if (elementName.Equals("macro"))
                                {
                                    // Missing trigger, action or parameter attributes are passed
                                    // on as null.
                                    Boolean enabled = reader.GetAttribute("enabled") == "0" ? false : true;
                                    String trigger = reader.GetAttribute("trigger");
                                    String action = reader.GetAttribute("action");
                                    String parameter = reader.GetAttribute("parameter");

                                    // DPSM対応するけど、とりあえず後方互換する。
                                    if (action == Properties.Resources.ActionType_LogoCut1)
                                    {
                                        action = Properties.Resources.ActionType_LogoCut;
                                    }

                                    IAction actionInterface = ActionFactory.I.New_Action(printerConnection.PrinterModel,
                                        printerConnection.PrinterEmulation, action, settings.CodePage);
                                    // The stored parameter string selects the action's parameter
                                    // before the macro is built around it.
                                    actionInterface.SelectedItem = parameter;

                                    IMacro macroModel = MacroFactory.I.New_Macro(printerConnection.PrinterModel, printerConnection.PrinterEmulation,
                                        enabled, trigger, actionInterface, no, settings.CodePage);
                                    macros.Add(macroModel);

                                    // Macros loaded here are numbered 0, 1, 2 and so on, in file
                                    // order.
                                    ++no;
                                }
                            }
                        }
                    }

                    // The table is replaced only after the loop ends normally or through the
                    // autosave break; an exception leaves the table as it was.
                    view.SetTable(macros);
                }
                catch (InvalidDataException e)
                {
                    // InvalidDataException carries its own text, such as the model or emulation
                    // mismatch message.
                    view.ShowMessageBox(e.Message, Properties.Resources.Msg_BrokenFile_Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception)
                {
                    // Any other failure, e.g. malformed XML or a bad print value, gets the generic
                    // broken-file text.
                    view.ShowMessageBox(Properties.Resources.Msg_BrokenFile_Message,
                        Properties.Resources.Msg_BrokenFile_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Load Text Search Settings from XML.
        /// </summary>
        /// <param name="fileName">Settings file</param>
        private void LoadTextSearchSettings(string fileName)
        {
            // This is a substring test on the lowered path, not an extension test; a name without
            // "xml" is ignored with no message.
            if ( fileName.ToLower().Contains("xml") ) 
            {
                this.LoadPrinterSettingsFromXml(fileName);
                // LeaveForm then copies the view into settings and rewrites the autosave file,
                // even if loading failed.
                this.LeaveForm();
            }
        }

        /// <summary>
        /// XMLでプリンタ設定を保存する
        /// </summary>
        /// <param name="fileName">XMLを保存するファイルフルパス</param>
        private void SavePrinterSettingsToXml(String fileName)
        {
            try
            {
                // The element order matters to LoadPrinterSettingsFromXml: textsearch first, then
                // product and emulation before any macro, so mismatches are found before macros
                // are read.
                using (XmlTextWriter writer = new XmlTextWriter(fileName, null))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();

                    // The root carries a namespace; the loader compares only local names.
                    writer.WriteStartElement("textsearch", "http://www.printer-maker.example/psa/textsearch/2010/");

                    // 対象プリンタ情報
                    writer.WriteStartElement("product");
                    writer.WriteAttributeString("name", printerConnection.PrinterModel.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("emulation");
                    writer.WriteAttributeString("name", printerConnection.PrinterEmulation.ToString());
                    writer.WriteEndElement();

                    // 文字検索固有処理
                    writer.WriteStartElement("enabled");
                    // Booleans are written as "1" or "0" to match the loader's "0" test.
                    writer.WriteAttributeString("selectedoption", settings.Enable ? "1" : "0");
                    writer.WriteEndElement();
                    writer.WriteStartElement("repeat");
                    writer.WriteAttributeString("selectedoption", settings.RepeatCount ? "1" : "0");
                    writer.WriteEndElement();
                    writer.WriteStartElement("print");
                    // The print option is stored as the enum's integer, e.g. NoPrint as "1".
                    writer.WriteAttributeString("selectedoption", ((int)settings.PrintSearchText).ToString());
                    writer.WriteEndElement();

                    // Each row is read by position: 0 enabled, 1 trigger, 2 action, 3 parameter,
                    // matching the attributes the loader reads back.
                    List<String[]> macroDatas = settings.SerializedMacrosData;
                    foreach (String[] macroData in macroDatas)
                    {
                        writer.WriteStartElement("macro");
                        writer.WriteAttributeString("enabled", macroData[0]);
                        writer.WriteAttributeString("trigger", macroData[1]);
                        writer.WriteAttributeString("action", macroData[2]);
                        writer.WriteAttributeString("parameter", macroData[3]);
                        writer.WriteEndElement();
                    }

                    writer.WriteEndDocument();
                }
            }
            catch
            {
                // Every failure in writing, not only denied access, is shown with the
                // unauthorized-access message.
                view.ShowMessageBox(Properties.Resources.Msg_ExportResult_UnauthorizedAccess_Message,
                    Properties.Resources.Msg_ExportResult_UnauthorizedAccess_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // プリンタ設定をbinaryで保存する
        private void SavePrinterSettingsToBinary(String fileName)
        {
            List<byte[]> commands = new List<byte[]>();
            // プリンタモデル情報をマクロの名前にする
            int nameLength = 127;
            // The model, emulation and interface type, space-separated and padded to 127
            // characters, go first as a comment in the settings code page; PadRight does not
            // shorten a longer description.
            String description = printerConnection.PrinterModel.ToString() + " " +
                                 printerConnection.PrinterEmulation.ToString() + " " +
                                 printerConnection.InterfaceType.ToString();
            String comment = description.PadRight(nameLength);
            commands.Add(CommandCommonFunction.CommentOut(comment, settings.CodePage));

            // A fixed two-byte sequence sits between the comment and the registered settings
            // commands, the same prefix SendTextSearchMacroDataToPrinter sends first.
            commands.Add(new byte[] { 27, 64 });
            commands.AddRange(settings.Register());

            try
            {
                // The command list is combined by StarCommandBuilder.Projection and written in one
                // call; any failure is reported as an access error.
                File.WriteAllBytes(fileName, StarCommandBuilder.Projection(commands));
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.Msg_ExportResult_UnauthorizedAccess_Message,
                    Properties.Resources.Msg_ExportResult_UnauthorizedAccess_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 文字検索設定をファイルに保存する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        private void SaveTextSearchSettings(String fileName)
        {
            // The view is copied into settings first, since both writers read settings.
            UpdateModel();

            String lower = fileName.ToLower();
            // "xml" is tested before "prn", so a path containing both is saved as XML; a path with
            // neither writes no file but still autosaves below.
            if (lower.Contains("xml"))
            {
                this.SavePrinterSettingsToXml(fileName);
            }
            else if (lower.Contains("prn"))
            {
                this.SavePrinterSettingsToBinary(fileName);
            }

            // The autosave file is rewritten after every explicit save.
            LeaveForm();
        }

        /// <summary>
        /// Called when a row's action type changes. It builds an action for the new type and,
        /// unless IsSameKind says beforeValue already names that kind, replaces the row's parameter
        /// cell with the new action's ParameterCell.
        /// </summary>
        private void ChangeActionType(DataGridViewCell cell, String beforeValue, String actionTypeName)
        {
            IAction actionInterface
                = ActionFactory.I.New_Action(printerConnection.PrinterModel,
                    printerConnection.PrinterEmulation, actionTypeName, settings.CodePage);
            // ビューの変更前の値から内容に変更がなければ、下記処理は実行しない。
            if (actionInterface.IsSameKind(beforeValue) == true)
            {
                return;
            }

            view.UpdateActionParameterList(cell.RowIndex, actionInterface.ParameterCell);
        }

        /// <summary>
        /// プリンタに文字検索マクロを設定する
        /// </summary>
        private void SendTextSearchMacroDataToPrinter(List<DataGridViewRow> rows)
        {
            // Builds macro bytes directly from the given grid rows, bypassing settings, and sends
            // them only when their summed Length fits.
            List<byte[]> commands = new List<byte[]>();
            commands.Add(new byte[] { 27, 64 });

            Int32 macrolength = 0;
            try
            {
                // ActionCommandの作成
                foreach (DataGridViewRow row in rows)
                {
                    // A non-string cell value or an unusable action name throws, and the catch
                    // below shows it as a broken file.
                    String actionTypeName = (String)row.Cells["Action"].Value;
                    String parameterName = (String)row.Cells["ActionParameter"].Value;

                    IAction actionInterface = ActionFactory.I.New_Action(printerConnection.PrinterModel,
                        printerConnection.PrinterEmulation, actionTypeName, settings.CodePage);
                    actionInterface.SelectedItem = parameterName;
                    commands.Add(actionInterface.GetCommandInterface().MacroCommand);
                    // Lengths are summed over all rows before the check, e.g. three rows of 3000
                    // give 9000, which exceeds 7680 and stops the send.
                    macrolength += actionInterface.GetCommandInterface().Length;
                }

                if (macrolength > MAX_MACRO_DATA_SIZE)
                {
                    String message = String.Format(Properties.Resources.Msg_MacroOverSize_Message, MAX_MACRO_DATA_SIZE);
                    view.ShowMessageBox(message, Properties.Resources.Msg_MacroOverSize_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Sent with the view as owner and a marquee progress bar, like the other send
                // paths.
                printerConnection.SendDataToPrinter(view.View, commands.ToArray(), new int[0], 2000, 30000, ProgressBarStyle.Marquee, Properties.Resources.ProgressBar_Title, true);

            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.Msg_BrokenFile_Message,
                    Properties.Resources.Msg_BrokenFile_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// モデルの更新
        /// </summary>
        private void UpdateModel()
        {
            // Options are copied first, then UpdateMacros reads the macro grid, so both come from
            // the same view state.
            UpdateModelWithoutDataGridView();
            settings.UpdateMacros(view.MacroView);
        }

        /// <summary>
        /// Copies only the three options; the macro list in settings is left unchanged.
        /// </summary>
        private void UpdateModelWithoutDataGridView()
        {
            // Viewの状態をモデルに反映
            settings.Enable = view.TextSearchEnabled;
            settings.RepeatCount = view.RepeatCount;
            settings.PrintSearchText = view.SearchTextPrint;
        }

        /// <summary>
        /// 画面での設定をプリンタに反映する
        /// </summary>
        private void StoreViewSettingsToPrinter()
        {
            // 現在の設定をSettingインスタンスに適用後、プリンタに反映させる
            UpdateModel();

            // Unlike SendTextSearchMacroDataToPrinter, this checks the model's MacroCommandLength,
            // taken after UpdateModel.
            if (settings.MacroCommandLength > MAX_MACRO_DATA_SIZE)
            {
                String message = String.Format(Properties.Resources.Msg_MacroOverSize_Message, MAX_MACRO_DATA_SIZE);
                view.ShowMessageBox(message, Properties.Resources.Msg_MacroOverSize_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Returning here also skips LeaveForm, so an oversize setting is not written to
                // the autosave file.
                return;
            }

            try
            {
                // Register supplies the command blocks, which are sent in list order.
                printerConnection.SendDataToPrinter(view.View, settings.Register().ToArray(), new int[0], 2000, 30000, ProgressBarStyle.Marquee, Properties.Resources.ProgressBar_Title, true);
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.Msg_BrokenFile_Message,
                    Properties.Resources.Msg_BrokenFile_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Reached after both a successful and a failed send, so the autosave file matches what
            // the user tried to store.
            LeaveForm();
        }
    }
}
