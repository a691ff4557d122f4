/*
 * Presents the logo storage screen. It keeps an editable set of bitmap logos keyed by
 * two-character key codes, mirrors the key codes, sizes and memory capacity read from the
 * connected printer, and writes the set to the printer. View events subscribed in the constructor
 * drive the work. The store, delete-stored and reload handlers open the port, work inside
 * try/finally and close it again. Shared state is logoList (the pending logos), storedKeyCodeList
 * and storedLogoSizeList (index-aligned printer contents) and three nullable capacity values;
 * ReloadStoredLogo refills them and CalcRestSize combines them into the remaining space shown.
 * Storing runs a fixed sequence of delete, reload, transfer and CRC check, with some steps run
 * through progress boxes whose results come back in fields, and the pending set is saved beside
 * the executable on leaving, and can be reloaded, exported or imported.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Jalmetix.Helpers.Imaging;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.Helpers.CRC;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// ロゴ保存機能のプレゼンターです。
    /// </summary>
    class LogoStorePresenter
    {
        /// <summary>
        /// 保存可能なロゴの最大数
        /// </summary>
        private const int MaxStorableLogoCount = 512;

        /// <summary>
        /// ロゴ保存機能の画面
        /// </summary>
        private ILogoStoreView view;

        /// <summary>
        /// ロゴ保存機能が接続するプリンター
        /// </summary>
        private Printer printer;

        /// <summary>
        /// ロゴ保存機能が接続するプリンター通信管理のインスタンス
        /// </summary>
        private IPrinterConnection printerConnection;

        /// <summary>
        /// Runs printer.EndCheckedBlock when shown, as wired in the constructor. Its outcome is not
        /// stored here: the store handler reads printer.result_EndCheck after Show.
        /// </summary>
        private IProgressBox progressBox_EndCheckBlocked;

        /// <summary>
        /// シリアル番号リストをプリンターからリロードする処理を実行するProgreeBox_ReloadStoredLogoです。
        /// </summary>
        private IProgressBox progressBox_ReloadStoredLogo;

        /// <summary>
        /// CRCをチェックする処理を実行するProgreeBox_CheckCRCです。
        /// </summary>
        private IProgressBox progressBox_CheckCRC;

        /// <summary>
        /// シリアル番号リストをプリンターからリロードした結果です。
        /// </summary>
        private bool result_ReloadStoredLogo;

        /// <summary>
        /// CRCをチェックした結果です。
        /// </summary>
        private bool result_CheckCRC;

        /// <summary>
        /// 前回、保存に使用したパスを保持します。
        /// </summary>
        private string LastSettingFilePath = string.Empty;

        /// <summary>
        /// リストに追加されているロゴのリストです。
        /// </summary>
        private Dictionary<string, ILogo> logoList = new Dictionary<string, ILogo>();

        /// <summary>
        /// プリンターに保存されているキーコードのリストです。
        /// </summary>
        private List<string> storedKeyCodeList = new List<string>();

        /// <summary>
        /// プリンターに保存されているロゴのキーコードとサイズのリストです。
        /// 表示には使用されませんが、保存時に流用するロゴの容量を計算したりするのに使用されます。
        /// </summary>
        private List<int> storedLogoSizeList = new List<int>();

        /// <summary>
        /// プリンターの空き容量です。取得できなかった場合や取得していない時、nullになります。
        /// </summary>
        private int? freeCapacity = null;

        /// <summary>
        /// プリンター内に保存されているロゴが占有している容量です。取得できなかった場合や取得していない時、nullになります。
        /// </summary>
        private int? storedCapacity = null;

        /// <summary>
        /// プリンターメモリの容量です。取得できなかった場合や取得していない時、nullになります。
        /// </summary>
        private int? totalCapacity = null;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="view">ロゴ保存機能の画面</param>
        /// <param name="printerConnection">プリンター通信管理のインスタンス</param>
        public LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            // Printer wraps the same connection. printerConnection is also kept on its own because
            // export and edit read its emulation and model directly.
            this.printer = Factory.I.New_Printer(printerConnection, view);
            this.printerConnection = printerConnection;

            //前回、保存に使用したパスを取得し保持
            System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The settings file sits in the directory of the first module of the executing
            // assembly, under a fixed name. The load and leave handlers both use this path.
            System.Reflection.Module module = thisAssembly.GetModules()[0];
            LastSettingFilePath = Path.GetDirectoryName(module.FullyQualifiedName) + Path.DirectorySeparatorChar + "LogoStoreFn2_LastEditData.bin";


            // Each user action reaches this presenter through one of these subscriptions. None of
            // the handlers is called from elsewhere in this class.
            view.SubscribeAddLogoRequestedEvent(WhenAddLogoRequested);
            view.SubscribeDeleteLogoRequestedEvent(WhenDeleteLogoRequested);
            view.SubscribeTestPrintRequestedEvent(WhenTestPrintLogoRequested);
            view.SubscribeExportRequestedEvent(WhenExportRequested);
            view.SubscribeImportRequestedEvent(WhenImportRequested);
            view.SubscribeEditLogoRequestedEventHandler(WhenEditLogoRequested);
            view.SubscribeStoreLogoRequestedEventHandler(WhenStoreLogoRequested);
            view.SubscribeChangeSelectedLogoRequestedEvent(WhenChangeSelectedLogoRequested);
            view.SubscribeEditKeyCodeRequestedEvent(WhenEditKeyCodeRequested);
            view.SubscribeTestPrintStoredLogoRequestedEvent(WhenTestPrintStoredLogoRequested);
            view.SubscribeDeleteStoredLogoRequestedEvent(WhenDeleteStoredLogoRequested);
            view.SubscribeTestPrintAllStoredLogoRequestedEvent(WhenTestPrintAllStoredLogoRequested);
            view.SubscribeDeleteAllStoredLogoRequestedEvent(WhenDeleteAllStoredLogoRequested);
            view.SubscribeReloadStoredLogoRequestedEvent(WhenReloadStoredLogoRequested);
            view.SubscribeLoadLastSettingRequestedEvent(WhenLoadLastSettingRequested);
            view.SubscribeLeaveLogoStoreFnRequestedEvent(WhenLeaveLogoStoreFnRequested);

            //プログレスボックスを設定
            progressBox_EndCheckBlocked = Factory.I.New_ProgressBox(view);
            progressBox_ReloadStoredLogo = Factory.I.New_ProgressBox(view);
            progressBox_CheckCRC = Factory.I.New_ProgressBox(view);
            // Each progress box runs the method attached to its ClientRequest when shown.
            // ReloadStoredLogo and CheckCRC record their outcome in result_ReloadStoredLogo and
            // result_CheckCRC, so the store handler can read it once Show returns.
            progressBox_EndCheckBlocked.ClientRequest += printer.EndCheckedBlock;
            progressBox_ReloadStoredLogo.ClientRequest += ReloadStoredLogo;
            progressBox_CheckCRC.ClientRequest += CheckCRC;
        }

        /// <summary>
        /// ロゴ追加ボタンが押された時に呼ばれます。
        /// </summary>
        private void WhenAddLogoRequested()
        {
            //ロゴ追加ダイアログを開いた結果をローカル変数に
            String[] fileNames = view.ShowAddLogoFileDialog();
            // On a null result the handler returns before touching the list or the display.
            if (fileNames == null)
                return;
            //取得したbmpファイルの数だけループ

            int logoListItemCount = view.GetLogoListItemCount();
            int storedLogoListItemCount = view.GetStoredLogoListItemCount();

            // Pending and stored entries together may not exceed 512. Example: 500 stored, 10
            // pending and 5 chosen files make 515, so countToGet is 2 and only the first two file
            // names are kept.
            if ((storedLogoListItemCount + logoListItemCount + fileNames.Length) > MaxStorableLogoCount)
            {
                int countToGet = MaxStorableLogoCount - logoListItemCount - storedLogoListItemCount;
                Array.Resize(ref fileNames, countToGet);
            }

            foreach (string fileName in fileNames)
            {
                ILogo logo = null;
                try
                {
                    // A file that Logo cannot load raises ArgumentException. The error is shown
                    // and the next file is tried.
                    logo = new Logo(fileName);
                }
                catch (ArgumentException)
                {
                    Path.GetFileName(fileName);
                    view.ShowMessageBox(Properties.Resources.String_LogoCouldNotBeAdded, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // For a logo wider than 576 pixels, the user either accepts a resize to width 576
                // or skips this file.
                if (logo.Size.Width > 576)
                {
                    if (view.ShowMessageBox(Properties.Resources.String_LogoWiderThenDef_YesNo, Properties.Resources.String_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                        continue;
                    logo.Resize(576);
                }

                // Height is tested on OriginalBitmap against 2304 pixels, the same height limit
                // GetMaxEditableWidth uses. A taller file is skipped.
                if (logo.OriginalBitmap.Size.Height > 2304)
                {
                    view.ShowMessageBox(Properties.Resources.String_LogoTooTall, logo.Filename, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // Auto assign minimum unused combined_key
                string combined_key_available = FindUnusedMinimumKeyCode();
                // An empty result means every two-character code is taken in the pending or stored
                // list. No later file can get a key either, so the loop stops.
                if (combined_key_available == String.Empty)
                {
                    view.ShowMessageBox(Properties.Resources.String_OverMaxItem, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }

                //キーコード入力ダイアログを開く
                InputKeyCodeWindow inputKeyCodeWindow = Factory.I.New_InputKeyCodeWindow();
                // The dialog is offered the suggested free key. It reopens only when a character
                // is out of range. Any other outcome, added or refused, ends the loop with break,
                // so a duplicate key skips this logo instead of asking again. Closing the dialog
                // without OK leaves the logo unadded.
                while (inputKeyCodeWindow.ShowDialog(logo, view.View, combined_key_available) == System.Windows.Forms.DialogResult.OK)
                {
                    //入力されたキーコードを取得
                    string tmpKeyCode = inputKeyCodeWindow.KeyCode;

                    // キーコードに利用可能な文字列でなかったら、再入力 "XXXXX"
                    if (!IsKeyCodeCharacter(tmpKeyCode[0]) || !IsKeyCodeCharacter(tmpKeyCode[1]))
                    {
                        string outputmessage = Properties.Resources.String_InvalidKeyCodeCharacter;
                        outputmessage = outputmessage.Replace("XXXXX", "\"" + tmpKeyCode + "\"");

                        view.ShowMessageBox(outputmessage, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // Dictionary.Add throws ArgumentException for a key already pending. A key
                    // that already exists on the printer is allowed here and becomes an overwrite
                    // at store time.
                    try
                    {
                        //キーコード入力ウインドウで入力されたキーコードをキーに、logoリストにLogoインスタンスを追加
                        logoList.Add(tmpKeyCode, logo);
                    }
                    catch (ArgumentException)
                    {
                        view.ShowMessageBox(Properties.Resources.String_KeyCodeIsAlreadyUsed.Replace("XXXXX", "\"" + tmpKeyCode + "\""), Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error); // "キーコード \"XXXXX\" はすでに使用されています。"
                    }
                    catch (Exception)
                    {
                        view.ShowMessageBox(Properties.Resources.String_LogoCouldNotBeAdded, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                }
            }

            //ロゴリストを最新の状態に表示
            int? rest = CalcRestSize();
            // Remaining capacity is recomputed after each change to logoList, so the display
            // reflects the pending set.
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, rest);
            view.RefreshLogoList(logoList);
            view.RefreshUI();
            view.SetFocusToLogoList();
        }

        /// <summary>
        /// Returns the free printer memory left once the pending set is stored, or null while free
        /// capacity is unknown. Each pending logo adds its FileSize, and a logo whose key is
        /// already stored first gives back that stored size. Example: free 10000, pending "01" of
        /// 3000 replacing a stored 2000, plus "02" of 1500: change is -2000+3000+1500 = 2500, so
        /// the result is 7500.
        /// </summary>
        private int? CalcRestSize()
        {
            if (freeCapacity == null)
                return null;

            if ((storedLogoSizeList == null) || (storedKeyCodeList == null))
                return null;

            int changeCapacity = 0;

            foreach (string combinedKey in logoList.Keys)
            {
                //すでに保存されているロゴだったら、差し引き計算
                if ((storedLogoSizeList.Count != 0) && (storedKeyCodeList.Contains(combinedKey)))
                {
                    int index = storedKeyCodeList.IndexOf(combinedKey, 0);
                    changeCapacity -= storedLogoSizeList[index];
                }
                changeCapacity += logoList[combinedKey].FileSize;
            }

            // A negative result means the pending set does not fit, and WhenStoreLogoRequested
            // refuses to store.
            return (freeCapacity - changeCapacity);
        }


        /// <summary>
        /// 数字のみ(01-99)、Space-~(32-126)の2文字の順に該当するキーコードを探し、入力保存用dictionaryとプリンターに登録されていないキーコードがみつかったら、そのキーコードを返します
        /// もし見つからなかったら、からっぽの文字列を返却します
        /// </summary>
        /// <returns></returns>
        private string FindUnusedMinimumKeyCode()
        {
            //数字のみ
            for (int k = 1; k <= 99; k++)
            {
                // Codes "01" to "99" are tried first, in order. A code is free only if it is
                // neither pending nor stored. Example: with "01" and "02" taken, "03" is returned.
                if (logoList.ContainsKey(k.ToString("00")) == false)
                {
                    if (storedKeyCodeList.Contains(k.ToString("00")) == false)
                    {
                        return k.ToString("00");
                    }
                }
            }

            //空白～~まで
            for (int ch1 = (int)' '; ch1 <= (int)'~'; ch1++)
            {
                // Next come all pairs of printable ASCII characters 0x20 to 0x7E, with the first
                // character in the outer loop, so the first candidate is two spaces. Digit pairs
                // come up again here in ASCII order, and "00" is reached only here.
                for (int ch2 = (int)' '; ch2 <= (int)'~'; ch2++)
                {
                    string combined_key_string = new string(new char[] { (char)ch1, (char)ch2 });
                    if (logoList.ContainsKey(combined_key_string) == false)
                    {
                        if (storedKeyCodeList.Contains(combined_key_string) == false)
                        {
                            return combined_key_string;
                        }
                    }
                }
            }

            // Reached only when all 95 × 95 pairs are pending or stored.
            return string.Empty;
        }

        /// <summary>
        /// ロゴ削除ボタンが押された時に呼ばれます。
        /// </summary>
        private void WhenDeleteLogoRequested()
        {
            //削除の確認ウインドウを出して"いいえ"ならメソッド抜ける。
            if (view.ShowMessageBox(Properties.Resources.String_DeleteLogo_Confirmation, Properties.Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;

            //ロゴリストで選択されている行からキーを取り出して、同名のキーが登録されているlogoリストの要素を削除
            string[] combined_keys = view.GetSelectedKeyCode();
            foreach (string combined_key in combined_keys)
            {
                // Keys that are not in logoList are ignored by Remove.
                logoList.Remove(combined_key);
            }

            //LogoListを更新
            int? rest = CalcRestSize();
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, rest);
            view.RefreshLogoList(logoList);
            view.RefreshUI();
            view.SetFocusToLogoList();
            // The preview is cleared because the logo it showed may have been removed.
            view.SetPreviewImage(null);
        }

        /// <summary>
        /// テスト印刷のボタンが押された時に呼ばれます。
        /// </summary>
        private void WhenTestPrintLogoRequested()
        {
            //ロゴリストで選択されている行からキーを取り出して、同名のキーが登録されているlogoリストの要素を使ってテスト印刷
            string[] combined_keys = view.GetSelectedKeyCode();
            foreach (string combined_key in combined_keys)
            {
                // Printing stops at the first PrintBitmap that returns false, so the selected
                // logos after it are not printed.
                if (!printer.PrintBitmap(logoList[combined_key].ScaledAndDitheredBitmap))
                    break;
            }
        }

        /// <summary>
        /// ファイルエクスポートが要求された時に呼ばれます。
        /// </summary>
        private void WhenExportRequested()
        {
            string exportFileName = string.Empty;
            int type = 0;
            // Type 1 writes the logo set itself. Any other type writes printer commands and needs
            // a Yes to the confirmation; a No reopens the file dialog, and a false from the dialog
            // ends the export.
            do
            {
                if (view.ShowExportFileDialog(out exportFileName, out type) == false)
                    return;
            } while ((type != 1) && (view.ShowMessageBox(Properties.Resources.String_Export_ByBinaryFile_Confirmation_Message, Properties.Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes));

            List<byte> exportBinary = new List<byte>();
            // Type 1 output is the BinaryFormatter form of logoList. WhenImportRequested reads the
            // same form back through LogoListBinder.
            if (type == 1)
            {
                //logoListをバイナリデータとしてdatファイルでエクスポートする
                FileStream fs = null;
                try
                {
                    fs = new FileStream(exportFileName, System.IO.FileMode.Create);
                    BinaryFormatter binFormat = new BinaryFormatter();
                    binFormat.Serialize(fs, logoList);
                }
                catch
                {
                    view.ShowMessageBox(Properties.Resources.String_FileCouldNotBeSaved, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            else
            {
                //logoListをすべてのロゴsを保存できるコマンドにして、そのバイナリファイルをエクスポートする
                foreach (string combined_key in logoList.Keys)
                {
                    // Only the first two characters of the key are passed to the command builders.
                    char[] combined_key_charray = new char[2] { combined_key[0], combined_key[1] };
                    byte[] commandArray = null;
                    // The command format follows the connection's emulation. Any other emulation
                    // throws NotSupportedException out of this handler before any file is written.
                    if (printerConnection.PrinterEmulation == PrinterEmulation.StarLineMode)
                    {
                        commandArray = StarCommandBuilder.BuildLogoStoreCommand2(logoList[combined_key].ScaledAndDitheredBitmap.Bitmap, combined_key_charray, StarCommandBuilder.ColorType.Black);
                    }
                    else if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOSMode)
                    {
                        commandArray = ESCPOSCommandBuilder.BuildLogoStoreCommand2(logoList[combined_key].ScaledAndDitheredBitmap.Bitmap, combined_key_charray, ESCPOSCommandBuilder.ColorType.Black);
                    }
                    else
                    {
                        throw new System.NotSupportedException();
                    }
                    // The commands for all logos are joined, in dictionary order, into one file.
                    exportBinary.AddRange(commandArray);
                }

                try
                {
                    File.WriteAllBytes(exportFileName, exportBinary.ToArray());
                }
                catch
                {
                    view.ShowMessageBox(Properties.Resources.String_FileCouldNotBeSaved, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// ファイルインポートが要求された時に呼ばれます。
        /// </summary>
        private void WhenImportRequested()
        {
            string fileName = view.ShowImportFileDialog();
            // A null or empty path ends the import and keeps the current list.
            if (string.IsNullOrEmpty(fileName))
                return;

            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch
            {
                // If the file cannot be opened, the current list is kept, since it is cleared only
                // after this point.
                view.ShowMessageBox(Properties.Resources.String_ImportError, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (fs != null)
                {
                    fs.Close();
                }
                return;
            }


            // The file comes from outside: only the types that an exported logo set holds are read.
            BinaryFormatter binFormat = new BinaryFormatter() { Binder = new LogoListBinder() };

            //logoListを引き渡す前にクリア
            logoList.Clear();

            // logoList was cleared beforehand, so any failure leaves an empty list, including a
            // type that LogoListBinder refuses. On success the deserialized dictionary replaces
            // the list object.
            try
            {
                //指定したファイルをダイアログから取得。dictionary型にデシリアライズして、logoListに代入
                logoList = (Dictionary<string, ILogo>)binFormat.Deserialize(fs);
            }
            catch
            {
                view.ShowMessageBox(Properties.Resources.String_ImportError, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                logoList.Clear();
            }
            finally
            {
                fs.Close();
            }

            // Each imported logo rebuilds its bitmap through ReloadBitmap before the display
            // refreshes.
            foreach (string combined_key in logoList.Keys)
            {
                logoList[combined_key].ReloadBitmap();
            }

            //LogoListを更新
            int? rest = CalcRestSize();
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, rest);
            view.RefreshLogoList(logoList);
            view.RefreshUI();
            view.SetFocusToLogoList();
        }

        /// <summary>
        /// ロゴ編集ボタンが押された時に呼ばれます。
        /// </summary>
        private void WhenEditLogoRequested()
        {
            //ロゴリストで選択されている行から0番目(1つめ)のキーを取り出して、同名のキーコード
            //が登録されているlogoリストの要素（ロゴ）を引き渡して、ロゴ編集ウインドウ画面を表示
            string[] combined_keys = view.GetSelectedKeyCode();

            // Editing works only on exactly one selected logo; no selection or several do nothing.
            if (combined_keys.Length != 1)
                return;

            //ロゴ編集画面に編集対象のロゴを引き渡す
            ILogo editLogo = logoList[combined_keys[0]];
            int printHeadWidth;
            int printableWidth;
            MapPrinterModelToPrintableWidths(printerConnection.PrinterModel, out printHeadWidth, out printableWidth);
            // Only the first out value, the print head width, is used, and it is passed as the
            // width limit. For models the mapping does not know, NotSupportedException leaves this
            // handler before the editor opens.
            int tailoredMaxWidth = GetMaxEditableWidth(printerConnection, editLogo, printHeadWidth);

            // The editor gets the same value for both width arguments, together with the logo from
            // logoList. The list and capacity are refreshed after this call returns.
            Factory.I.New_LogoEditorPresenter(Factory.I.New_LogoEditorView(), tailoredMaxWidth, tailoredMaxWidth, editLogo, printerConnection);

            //ロゴリストを最新の状態に表示
            int? rest = CalcRestSize();
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, rest);
            view.RefreshLogoList(logoList);
            view.RefreshUI();
            view.SetFocusToLogoList();
        }

        /// <summary>
        /// 編集対象ロゴを、一括保存可能な高さに収まるようにした時の最大の幅を返します。
        /// </summary>
        /// <param name="printerConnection"></param>
        /// <param name="logo">編集対象ロゴ</param>
        /// <param name="maxPrintableWidth">プリンターでリサイズなしで印刷できる最大の幅</param>
        /// <returns>ピクセル</returns>
        private static int GetMaxEditableWidth(IPrinterConnection printerConnection, ILogo logo, int maxPrintableWidth)
        {
            // The smaller of the two scales keeps the aspect ratio while meeting both limits.
            // Example: a 1000×3000 logo with width 576 gives scales 0.576 and 0.768, so the result
            // is 576. A 400×4608 logo gives 1.44 and 0.5, so the result is 200. A logo within both
            // limits gets a scale above 1 and a width larger than its own.
            int maxStorableHeight = 2304;

            float widthScale = (float)maxPrintableWidth / (float)logo.Size.Width;
            float heigthScale = (float)maxStorableHeight / (float)logo.Size.Height;
            float fitScale = (widthScale < heigthScale) ? widthScale : heigthScale;
            return (int)((float)logo.Size.Width * fitScale);
        }

        private static void MapPrinterModelToPrintableWidths(PrinterModel printerModel, out int maxPrintableWidth, out int defPrintableWidth)
        {
            // The listed models map to a print head width of 576. Any other model throws
            // NotSupportedException.
            switch (printerModel)
            {
                case PrinterModel.TSP143IIIU:
                case PrinterModel.TSP143IIIBI:
                    maxPrintableWidth = 576;  //576
                    defPrintableWidth = MaxStorableLogoCount;
                    break;
                case PrinterModel.G501U:
                    maxPrintableWidth = 576;  //576
                    defPrintableWidth = 576;
                    break;
                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// ロゴ保存ボタンが押された時に呼ばれます。
        /// </summary>
        private void WhenStoreLogoRequested()
        {
            //プリンターの電源きれてたり、データ転送中に保存ボタンが押されたりしたら処理終了
            if (!printer.Open())
            {
                // When the port cannot be opened, the stored lists, capacities and their display
                // are cleared instead of left stale. This is the same reset ReloadStoredLogo
                // begins with.
                storedKeyCodeList.Clear();
                storedLogoSizeList.Clear();
                view.ShowStoredKeyCode(null, null);

                freeCapacity = totalCapacity = storedCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);

                string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // All steps after Open sit in this try, so the finally closes the port on every
            // return.
            try
            {
                //プリンターからデータを取得して、なければダメー
                if (!ReloadStoredLogo())
                    return;

                //保存を上書きかどうか調べ、実行可能かどうか判定。判定変数が"false"だったら実行拒否
                int? rest1 = CalcRestSize();
                // A null rest1 also fails this test, so storing needs known capacity.
                bool enoughCapacity = ((rest1 >= 0) && (rest1 != null));
                List<string> combined_keys = new List<string>();

                //保存する必要のあるロゴのリストが、プリンター内の保存済ロゴのリストに含まれている、つまり上書きなら同じキーコードを除いていくつあるか、代入
                foreach (string combined_key in logoList.Keys)
                {
                    // Pending keys that already exist on the printer will be overwritten. They are
                    // collected here for the confirmation text.
                    if (storedKeyCodeList.Contains(combined_key))
                        combined_keys.Add(combined_key);
                }

                //実行可能かどうか判定変数が偽だったら、プリンター内メモリオーバーフローのダイアログ表示＋メソッド終了
                if (!enoughCapacity)
                {
                    view.ShowMessageBox(Properties.Resources.String_LogoMemoryOverflow_Warning, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (combined_keys.Count > 0)
                {
                    //プリンター内の保存済ロゴのリストに含まれているキー（同じキーであり、上書き対象となっているキー）を、", "で区切った文字を作り、文字列を確認ウインドウで表示して、OK/Cancelを尋ねる
                    string confirmText = Properties.Resources.String_LogoOverwriteKeyCode + "\r\n\r\n";
                    foreach (string combined_key in combined_keys)
                    {
                        confirmText += combined_key + ", ";
                    }
                    // Drops the trailing ", " left by the loop; for example "01, 02, " becomes
                    // "01, 02".
                    confirmText = confirmText.Substring(0, confirmText.Length - 2);

                    //結果がCancelだったらメソッド終了
                    if (view.ShowMessageBox(confirmText, Properties.Resources.String_Confirmation, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                        return;
                }

                //CheckedBlockを始める
                if (!printer.BeginCheckedBlock())
                {
                    string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                    view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //上書き保存の場合は、すでに保存されているロゴで上書きするものをすべて削除
                if (!printer.DeleteLogo(logoList.Keys))
                    return;

                //プリンターから "1"を受け取るまで10秒間ループし、"1"を受け取らずに10秒たった場合も保存を修了する
                progressBox_EndCheckBlocked.Show();
                if (!printer.result_EndCheck)
                {
                    String RlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                    view.ShowMessageBox(RlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //プリンターから取得したデータ表示
                progressBox_ReloadStoredLogo.Show();
                // This reload runs through the progress box, so success is read from
                // result_ReloadStoredLogo, which ReloadStoredLogo sets itself.
                if (!result_ReloadStoredLogo)
                    return;

                //実行可能かどうか判定。計算結果がマイナスの値になったら保存を上書きにするなどしないと、容量が溢れます。
                int? rest2 = CalcRestSize();
                // Capacity is checked again against the freshly reloaded free memory and key list.
                // A null rest2 passes this test because both comparisons with null are false.
                if ((rest2 < 0) && (rest2 != null))
                {
                    view.ShowMessageBox(Properties.Resources.String_LogoMemoryOverflow_Warning, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //プリンターのポートを"Close"
                printer.Close();

                //logoListでKeyでループし、プリンタに転送保存を開始します。（ロゴ数回やる）
                int progressIndex = 1;
                // StoreLogo is called once per pending key while this class has the port closed.
                // Example: for the second of five logos the text ends "(2/5)". The first failed
                // StoreLogo ends the handler, and the later logos are not stored.
                foreach (string combined_key in logoList.Keys)
                {
                    string progressMessage = Properties.Resources.String_ProgressBarTitle_StoringLogo + " (" + progressIndex.ToString() + "/" + logoList.Count + ")";
                    ILogo logo = logoList[combined_key];
                    if (!printer.StoreLogo(combined_key, logo, progressMessage))
                        return;
                    progressIndex++;
                }

                // プリンターのポートを"Open"
                if (!printer.Open())
                {
                    // A failed reopen resets the stored lists and capacities, as at the start of
                    // this handler.
                    storedKeyCodeList.Clear();
                    storedLogoSizeList.Clear();
                    view.ShowStoredKeyCode(null, null);

                    freeCapacity = totalCapacity = storedCapacity = null;
                    view.SetPrinterCapacity(null, null, null, null);

                    string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                    view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //預かったそれぞれのロゴのCRCをプリンタにチェックさせて、しっかりと保存できたか確認。

                progressBox_CheckCRC.Show();
                // CheckCRC runs through the progress box and reports through result_CheckCRC. A
                // missing or different CRC ends the handler after CheckCRC's own message.
                if (!result_CheckCRC)
                    return;

                //ロゴリストを最新の状態に表示
                view.RefreshLogoList(logoList);

                //プリンターに保存されているロゴのキーコードを再取得
                progressBox_ReloadStoredLogo.Show();
                // A final reload shows the printer's contents, new logos included, before the
                // success message.
                if (!result_ReloadStoredLogo)
                    return;

                //保存に成功しました
                view.ShowMessageBox(Properties.Resources.String_LogoStoreSuccess, Properties.Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            finally
            {
                // Closes the port on every exit from the try, early returns included.
                printer.Close();
            }

        }

        /// <summary>
        /// プリンター内に保存されているロゴのCRCのチェックを行います。
        /// </summary>
        /// <returns>成功したかどうか</returns>
        private bool CheckCRC()
        {
            //logoListでKeyでループし、プリンターに保存されたかどうかをCRCを比較することで確認します。
            foreach (string combined_key in logoList.Keys)
            {
                //プリンターに渡して保存してもらったロゴのCRC値をプリンターから取得
                string printerCRC = printer.GetCRC(combined_key);
                // An empty string from GetCRC counts as no answer. The first failure stops
                // checking and sets result_CheckCRC, so the store handler sees it.
                if (printerCRC == string.Empty)
                {
                    view.ShowMessageBox(Properties.Resources.String_LogoCouldNotGetCrc, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result_CheckCRC = false;
                    return false;
                }

                //logoListでこのキーで登録されているロゴのバイナリを取得して、PCで計算したロゴのCRC値とプリンターから取得したロゴのCRC値を比較
                char[] combined_key_charray = new char[2] { combined_key[0], combined_key[1] };
                byte[] logoByte = null;
                //PCから出力したコマンドのビットマップ部分
                logoByte = ESCPOSCommandBuilder.BuildLogoStoreCommand2(logoList[combined_key].ScaledAndDitheredBitmap.Bitmap, combined_key_charray, ESCPOSCommandBuilder.ColorType.Black);
                // The expected CRC comes from the ESC/POS store command for this logo. Bytes from
                // index 18 onward are copied and hashed with the SCRC type, then compared as
                // strings with the printer's value.
                byte[] logoOnlyBitmap = new byte[logoByte.Length - 18];
                System.Array.Copy(logoByte, 18, logoOnlyBitmap, 0, logoOnlyBitmap.Length);  //InputArrayのindex18からコピー、コピー先のOutputArrayのindex 0から
                //コマンドのビットマップ部分のCRC計算
                string pcCrcString = CRCCalculator.CalculateCRC(CRCCalculator.CRC_TYPE.SCRC, logoOnlyBitmap);
                //プリンタ側が計算したCRCと、このCRCを比較して（保存したロゴの画像に誤りがないかどうか）、
                if (pcCrcString != printerCRC)
                {
                    view.ShowMessageBox(Properties.Resources.String_LogoCrcIsNotEqual, Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result_CheckCRC = false;
                    return false;
                }
            }

            // Also reached when logoList is empty, with nothing checked.
            result_CheckCRC = true;
            return true;
        }

        /// <summary>
        /// ロゴリストで選択されているアイテムが変わったら呼ばれます。
        /// </summary>
        private void WhenChangeSelectedLogoRequested()
        {
            // With no selection, the buttons and preview are reset. With several selected, the
            // handler returns and leaves the preview as it is.
            string[] combined_keys = view.GetSelectedKeyCode();
            //+ボタン、-ボタンの活性状態
            if (combined_keys.Length == 0)
            {
                view.RefreshUI();
                view.SetPreviewImage(null);
            }

            if (combined_keys.Length != 1)
                return;
            //プレビュー
            ILogo logo = logoList[combined_keys[0]];
            Jalmetix.Helpers.Imaging.IBitmap image = logo.ScaledAndDitheredBitmap;

            view.RefreshUI();
            view.SetPreviewImage(image);
        }

        /// <summary>
        /// キーコード編集が要求された時に呼ばれます。
        /// </summary>
        /// <param name="e"></param>
        private void WhenEditKeyCodeRequested(LabelEditEventArgs e)
        {
            // In WinForms, Label is null when the edit was cancelled or the text was left
            // unchanged, so nothing is done.
            string newKeyCode = e.Label;
            //newKeyCodeがnullだったらダメー
            if (newKeyCode == null)
                return;

            //newKeyCodeのlengthが2でなかったらダメー("キーコードは2桁である必要があります")
            if (newKeyCode.Length != 2)
            {
                view.ShowMessageBox(Properties.Resources.String_KeyCodeLength, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting CancelEdit makes the list item keep its old text.
                e.CancelEdit = true;
                return;
            }

            //ロゴリスト編集ポップアップで、キーコードの各桁が使用可能文字外 "キーコードには使用可能な～(XXXXXで示された)文字のみを入力してください"
            if (!IsKeyCodeCharacter(newKeyCode[0]) || !IsKeyCodeCharacter(newKeyCode[1]))
            {
                string outputmessage = Properties.Resources.String_InvalidKeyCodeCharacter;
                // The same character check as in WhenAddLogoRequested, with the list of usable
                // characters appended to the message.
                outputmessage = outputmessage.Replace("XXXXX", "\"" + newKeyCode + "\"");

                outputmessage = outputmessage + "\r\n\r\n" + Properties.Resources.String_UsableCharacter;
                view.ShowMessageBox(outputmessage, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
                return;
            }

            //logoListのkeyに、newKeyCodeが、存在していたらダメー
            if (logoList.ContainsKey(newKeyCode))
            {
                // A key already pending is refused. A key that only the printer holds is accepted
                // and later becomes an overwrite.
                view.ShowMessageBox(Properties.Resources.String_KeyCodeIsAlreadyUsed.Replace("XXXXX", "\"" + newKeyCode + "\""), Properties.Resources.String_Failure, MessageBoxButtons.OK, MessageBoxIcon.Error); // "キーコード \"XXXXX\" はすでに使用されています"
                e.CancelEdit = true;
                return;
            }

            //ロゴリスト編集ポップアップで、logoリストの編集対象items行[0]要素の値を取得し、key要素としてこの値を持つロゴを特定
            string oldKeyCode = view.GetEditingKeyCode(e.Item);
            // The old key is read from the edited list item. The logo moves to the new key by
            // remove then add; the add cannot clash, because the new key was checked as absent
            // above.
            ILogo logo = logoList[oldKeyCode];

            //辞書のキーを変更
            logoList.Remove(oldKeyCode);
            logoList.Add(newKeyCode, logo);

            //ロゴリスト更新
            view.RefreshLogoList(logoList);

            // The label edit itself is cancelled even on success. The new key appears through
            // RefreshLogoList instead.
            e.CancelEdit = true;
        }

        private bool IsKeyCodeCharacter(char c)
        {
            // Accepts printable ASCII from 0x20 (space) to 0x7E, the same range
            // FindUnusedMinimumKeyCode walks.
            if ((c < (char)0x20) || (c > (char)0x7e))
                return false;
            return true;
        }

        /// <summary>
        /// ストアされているロゴのテスト印刷が要求された時に呼ばれます。
        /// </summary>
        private void WhenTestPrintStoredLogoRequested()
        {
            // Selected stored keys are printed one by one. A key whose length is not 2, or a
            // PrintLogo that returns false, stops the rest.
            string[] combined_keys = view.GetSelectedStoredLogoKeyCodes();
            foreach (string combined_key in combined_keys)
            {
                //combined_keyの文字列の桁数をチェックして2桁じゃなかったらループ脱出
                if (combined_key.Length != 2)
                    break;

                if (!printer.PrintLogo(combined_key))
                    break;
            }
        }

        /// <summary>
        /// ストアされているロゴの削除が要求された時に呼ばれます。
        /// </summary>
        private void WhenDeleteStoredLogoRequested()
        {
            //確認ウインドウを開いて"いいえ"ならメソッド抜ける。
            if (view.ShowMessageBox(Properties.Resources.String_DeleteLogo_Confirmation, Properties.Resources.String_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;

            //ストアされているロゴ欄で選択されているキーコードを取得
            string[] combined_keys = view.GetSelectedStoredLogoKeyCodes();

            //プリンターの電源きれてたり、Printerクラスで定義されているポートを開くメッソドが失敗したら、それでおしまい
            if (!printer.Open())
            {
                // When the port cannot be opened, the stored lists and capacities are reset and
                // nothing is deleted.
                storedKeyCodeList.Clear();
                storedLogoSizeList.Clear();
                view.ShowStoredKeyCode(null, null);

                freeCapacity = totalCapacity = storedCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);

                string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                //取得したキーコードをプリンターから削除。
                if (printer.DeleteLogo(combined_keys))
                {
                    // プリンターから削除されたロゴは、シリアル番号欄からも削除
                    foreach (string combined_key in combined_keys)
                    {
                        // Deleted keys leave storedKeyCodeList right away. ReloadStoredLogo then
                        // rebuilds both lists and the capacities from the printer.
                        storedKeyCodeList.Remove(combined_key);
                    }
                    ReloadStoredLogo();
                }
                else
                {
                    // The finally still closes the port on this return, but focus is not moved to
                    // the stored list.
                    return;
                }
            }
            finally
            {
                printer.Close();
            }

            //ストアされているロゴ欄のフォーカスを持たせて下さい
            view.SetFocusToStoredLogoList();
        }

        /// <summary>
        /// ストアされているロゴの一括テスト印刷が要求された時に呼ばれます。
        /// </summary>
        private void WhenTestPrintAllStoredLogoRequested()
        {
            // No Open or Close is called in this handler, unlike the delete and reload handlers.
            printer.PrintAllLogo();
        }

        /// <summary>
        /// ストアされているロゴの一括削除が要求された時に呼ばれます。
        /// </summary>
        private void WhenDeleteAllStoredLogoRequested()
        {
            //プリンターが通信できなかったら終了
            if (!printer.Open())
            {
                // When the port cannot be opened, the state is reset and the confirmation is never
                // shown.
                storedKeyCodeList.Clear();
                storedLogoSizeList.Clear();
                view.ShowStoredKeyCode(null, null);

                freeCapacity = totalCapacity = storedCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);

                string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The confirmation comes after Open, so a Cancel still passes through the finally that
            // closes the port.
            try
            {
                //ストアされているロゴの一括削除の確認ウインドウを開いて、"Cancel"が押されたらメソッドを抜ける。
                if (view.ShowMessageBox(Properties.Resources.String_ClearAllLogos_Confirmation, Properties.Resources.String_Confirmation, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                    return;

                //プリンターに格納されているロゴをすべて削除、失敗したらメソッド抜ける。
                if (!printer.DeleteAllLogo())
                    return;
                view.ShowMessageBox(Properties.Resources.String_LogosCleared, Properties.Resources.String_Success, MessageBoxButtons.OK, MessageBoxIcon.Information);

                //ロゴ内容を更新

                ReloadStoredLogo();
            }
            finally
            {
                printer.Close();
            }
        }

        /// <summary>
        /// プリンターからデータを取得しますがその前に、ストアされているロゴ欄と容量表示がクリアされます。
        /// </summary>
        /// <returns>成功したかどうか</returns>
        private bool ReloadStoredLogo()
        {
            // Callers must open the port first. The store, delete and reload handlers do so before
            // calling this.
            if (!printer.IsOpened)
                throw new InvalidOperationException("Printer is not opened.");

            //storedKeyCodeListとstoredLogoSizeListを初期化
            storedKeyCodeList.Clear();
            // Lists, capacities and their display are cleared first. A failure part way through
            // therefore leaves them empty and null instead of stale.
            storedLogoSizeList.Clear();
            view.ShowStoredKeyCode(null, null);

            //容量を初期化
            freeCapacity = totalCapacity = storedCapacity = null;
            view.SetPrinterCapacity(null, null, null, null);

            //プリンターに保存されている各キーコードを取得して配列に代入
            string[] storedKeyCodes = printer.GetAllStoredLogoKeyCode();
            // A null from GetAllStoredLogoKeyCode is a failed query. Each failure branch shows the
            // same message, resets state and sets result_ReloadStoredLogo to false for callers
            // that run this through a progress box.
            if (storedKeyCodes == null)
            {
                string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                freeCapacity = totalCapacity = storedCapacity = null;
                storedKeyCodeList.Clear();
                storedLogoSizeList.Clear();

                result_ReloadStoredLogo = false;
                return false;
            }
            storedKeyCodeList.AddRange(storedKeyCodes);

            //プリンターに渡して保存してもらったロゴのサイズをプリンターから取得
            storedLogoSizeList = new List<int>();
            bool result = true;
            // When passOldLogoKeycodeCommand is set, sizes are not queried and storedLogoSizeList
            // stays empty, which CalcRestSize treats as nothing to give back. Otherwise one size
            // per key is fetched in the same order, so the two lists stay index-aligned.
            if (!printer.passOldLogoKeycodeCommand)
            {
                for (int i = 0; i < storedKeyCodeList.Count; i++)
                {
                    string combined_key = storedKeyCodeList[i];
                    int logoSize = printer.GetLogoSize(combined_key);
                    // GetLogoSize returns -1 on failure. One failure discards all keys and sizes
                    // read so far.
                    if (logoSize == -1)
                    {
                        result = false;
                        break;
                    }
                    storedLogoSizeList.Add(logoSize);
                }
                if (!result)
                {
                    string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                    view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    freeCapacity = totalCapacity = storedCapacity = null;
                    storedKeyCodeList.Clear();
                    storedLogoSizeList.Clear();

                    result_ReloadStoredLogo = false;
                    return false;
                }

                //表示
                view.ShowStoredKeyCode(storedKeyCodeList.ToArray(), storedLogoSizeList.ToArray());
            }
            else
            {
                // This overload shows key codes without sizes.
                view.ShowStoredKeyCode(storedKeyCodeList.ToArray());
            }

            //プリンターからメモリ容量を取得して、取得できない数値が返って来たらダメー
            totalCapacity = printer.GetPrinterCapacity(Printer.PRINTER_CAPACITY_TYPE.TOTAL);
            // A null total or free capacity fails the whole reload, even though the key codes were
            // read.
            if (totalCapacity == null)
            {
                string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                freeCapacity = totalCapacity = storedCapacity = null;
                storedKeyCodeList.Clear();
                storedLogoSizeList.Clear();

                result_ReloadStoredLogo = false;
                return false;
            }
            freeCapacity = printer.GetPrinterCapacity(Printer.PRINTER_CAPACITY_TYPE.UNUSED);
            if (freeCapacity == null)
            {
                string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                freeCapacity = totalCapacity = storedCapacity = null;
                storedKeyCodeList.Clear();
                storedLogoSizeList.Clear();

                result_ReloadStoredLogo = false;
                return false;
            }

            // Memory in use is total minus free. Example: total 65536 and free 40000 give 25536.
            storedCapacity = (totalCapacity == null || freeCapacity == null) ? null : (int?)((int)totalCapacity - (int)freeCapacity);

            //表示
            int? rest2 = CalcRestSize();
            // The remaining size now weighs the pending logos against the fresh figures.
            view.SetPrinterCapacity(totalCapacity, freeCapacity, storedCapacity, rest2);
            view.RefreshUI();

            // The result is set as well as returned, because progress-box callers read the field.
            result_ReloadStoredLogo = true;
            return true;
        }

        /// <summary>
        /// ストアされているロゴの再取得が要求された時に呼ばれます。
        /// </summary>
        private void WhenReloadStoredLogoRequested()
        {
            //プリンターが通信できなかったり、Open()が失敗したら終了
            if (!printer.Open())
            {
                // When the port cannot be opened, the stored lists and capacities are reset and
                // the reload is skipped.
                storedKeyCodeList.Clear();
                storedLogoSizeList.Clear();
                view.ShowStoredKeyCode(null, null);

                freeCapacity = totalCapacity = storedCapacity = null;
                view.SetPrinterCapacity(null, null, null, null);

                string rlString = Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", Properties.Resources.String_Reload);
                view.ShowMessageBox(rlString, Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //プリンターからデータを取得
            try
            {
                // The return value is not used here; ReloadStoredLogo shows its own message on
                // failure.
                ReloadStoredLogo();
            }
            finally
            {
                printer.Close();
            }
        }

        /// <summary>
        /// 前回までの編集情報を読み込むということが要求された時に呼ばれます。
        /// </summary>
        private void WhenLoadLastSettingRequested()
        {
            FileStream fs = null;
            try
            {
                // Reads the file that WhenLeaveLogoStoreFnRequested writes, with a BinaryFormatter
                // that has no binder set.
                fs = new FileStream(LastSettingFilePath, System.IO.FileMode.Open);
                BinaryFormatter binFormat = new BinaryFormatter();
                logoList = (Dictionary<string, ILogo>)binFormat.Deserialize(fs);
                foreach (string combined_key in logoList.Keys)
                {
                    logoList[combined_key].ReloadBitmap();
                }
            }
            catch
            {
                // Any failure, a missing file included, leaves logoList empty and discards what
                // was pending.
                logoList.Clear();
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            //ロゴ欄更新
            view.RefreshLogoList(logoList);
            view.RefreshUI();
        }

        /// <summary>
        /// このフォームを抜けることが要求された時に呼ばれます。
        /// </summary>
        private void WhenLeaveLogoStoreFnRequested()
        {
            FileStream fs = null;
            try
            {
                // FileMode.Create replaces the previous settings file with the current pending
                // set. Any failure is ignored, so leaving the screen never raises here.
                fs = new FileStream(LastSettingFilePath, System.IO.FileMode.Create);
                BinaryFormatter binFormat = new BinaryFormatter();
                binFormat.Serialize(fs, logoList);
            }
            catch (Exception)
            {
                // このフォームを抜けた時に起こるExceptionはここで握りつぶす
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Binds the types that an exported logo set holds and refuses any other.
        /// </summary>
        private sealed class LogoListBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// The comparer entry is the runtime type of the default string comparer, which a
            /// serialized Dictionary&lt;string, ILogo&gt; records. These seven types are the only
            /// ones BindToType returns.
            /// </summary>
            private static readonly Type[] logoListTypes = { typeof(Dictionary<string, ILogo>), typeof(KeyValuePair<string, ILogo>), EqualityComparer<string>.Default.GetType(), typeof(Logo), typeof(Bitmap), typeof(Size), typeof(DitheringMethod) };

            /// <summary>
            /// Matches on full type name only and ignores assemblyName; the first match is
            /// returned. Any other name throws SerializationException, which WhenImportRequested
            /// catches, leaving an empty list.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in logoListTypes)
                {
                    if (type.FullName == typeName)
                    {
                        return type;
                    }
                }
                throw new System.Runtime.Serialization.SerializationException(typeName);
            }
        }
    }
}
