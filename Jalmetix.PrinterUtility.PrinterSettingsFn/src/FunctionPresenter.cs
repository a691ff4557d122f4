/*
 * Answers the settings page's events by working on the settings model and the printer port; the
 * constructor subscribes every handler, and the view raises them. Reading loads each memory-switch
 * bank the model uses, turns the bank bits into each setting's default and selection, then enables
 * writing and rebuilds the rows. Writing and setting defaults send bit-set and bit-reset commands
 * per setting, then a store command, over a port opened and released for each request. Saving and
 * loading use a text file of hex bank and bit values. UpdateView builds fresh row presenters on
 * each refresh and disposes the previous ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.IOConnection;
using Jalmetix.PrinterUtility.PrinterSettingsFn.Properties;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Presenter of the settings page: shows the settings of the chosen category, reads them from
    /// the printer, writes, prints, saves and loads them, and sets the printer's defaults.
    /// </summary>
    internal class FunctionPresenter
    {
        /// <summary>
        /// How the set-defaults dialog closed, and the settings it offered.
        /// </summary>
        public class DefaultSettingWizardResult
        {
            public readonly DialogResult DialogResult;
            /// <summary>
            /// The settings whose selected options are written when DialogResult is OK.
            /// </summary>
            public readonly ISetting[] Settings;

            public DefaultSettingWizardResult(DialogResult dialogResult, ISetting[] settings)
            {
                DialogResult = dialogResult;
                Settings = settings;
            }
        }

        /// <summary>
        /// Port timeout given to GetPort both when reading banks and in Send; printing passes its
        /// own values instead.
        /// </summary>
        private const int PortTimeout = 10000;

        private IFunctionView view;
        private IPrinterSettings printerSettings;
        private IPrinterConnection printerConnection;
        /// <summary>
        /// Presenters of the rows now shown; each UpdateView replaces this list and disposes the
        /// one before it.
        /// </summary>
        private List<IDisposable> settingPresenters = new List<IDisposable>();

        public FunctionPresenter(IFunctionView view, IPrinterSettings printerSettings, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerSettings = printerSettings;
            this.printerConnection = printerConnection;
            view.SubscribeLoadViewRequestedEvent(WhenLoadViewRequested);
            view.SubscribeCategorySelectedEvent(WhenCategorySelected);
            view.SubscribeLoadSettingsRequestedEvent(WhenLoadSettingsRequested);
            view.SubscribeStoreSettingsRequestedEvent(WhenStoreSettingsRequested);
            view.SubscribePrintSettingsRequestedEvent(WhenPrintSettingsRequested);
            view.SubscribeSerializeSettingsRequestedEvent(WhenSerializeSettingsRequested);
            view.SubscribeDeserializeSettingsRequestedEvent(WhenDeserializeSettingsRequested);
            view.SubscribeSetDefaultsEvent(WhenSetDefaults);
        }

        /// <summary>
        /// Shows one row per setting of the current category, enabled for the region the region
        /// setting has chosen.
        /// </summary>
        public void UpdateView()
        {
            // The region setting is searched in SettingsAll, so a hidden region setting still
            // decides the region; with no region setting the rows get Sbcs.
            ISetting regionSetting = printerSettings.SettingsAll.FirstOrDefault(s => s.IsRegionSetting);
            Region region = regionSetting == null || regionSetting.Sbcs ? Region.Sbcs : Region.Dbcs;
            // The old presenters are kept until PopulateCategory has replaced their rows, and only
            // then disposed.
            List<IDisposable> oldPresenters = settingPresenters;
            settingPresenters = new List<IDisposable>();
            List<Control> rows = new List<Control>();
            foreach (ISetting setting in printerSettings.CurrentSettings)
            {
                // Each row gets its own view and presenter, and the presenter is kept so the next
                // refresh can dispose it.
                ISettingView settingView = Factory.I.New_SettingView();
                settingPresenters.Add(Factory.I.New_SettingPresenter(settingView, setting, region));
                rows.Add(settingView.View);
            }
            view.PopulateCategory(rows.ToArray());
            foreach (IDisposable presenter in oldPresenters)
            {
                presenter.Dispose();
            }
        }

        /// <summary>
        /// Looks up the shown name by "Category_" plus the enum name, for example "Category_All"
        /// for CatId.All; the same lookup maps a chosen list item back to its CatId.
        /// </summary>
        private static string CategoryName(CatId category)
        {
            return Resources.ResourceManager.GetString("Category_" + category, Resources.Culture);
        }

        private void ShowMessage(string text, MessageBoxIcon icon)
        {
            view.ShowMessageBox(view.View, text, Resources.FnTitle, MessageBoxButtons.OK, icon);
        }

        private void WhenLoadViewRequested()
        {
            // Writing stays off after the page loads until a read has succeeded.
            view.ShowCategories(printerSettings.Categories.Select(CategoryName).ToArray(), CategoryName(printerSettings.SelectedCategory));
            view.EnableStoreFeature(false);
            UpdateView();
        }

        private void WhenCategorySelected(string category)
        {
            // The list item's text is matched against each category's resource name, and the first
            // match becomes the selection.
            printerSettings.SelectedCategory = printerSettings.Categories.First(c => CategoryName(c) == category);
            UpdateView();
        }

        /// <summary>
        /// Reads every bank the model's settings use; each setting's option found in the printer
        /// becomes its marked default and its selection. Writing is offered once a read succeeded.
        /// </summary>
        private void WhenLoadSettingsRequested()
        {
            // A new facade is made for each request; the finally block releases the port even when
            // a failed bank read returns early.
            ICommunicationFacade facade = Factory.I.New_IOConnectionFacade();
            ISetting[] settings = printerSettings.SettingsAll;
            try
            {
                facade.GetPort(printerConnection.PortName, printerConnection.PortSettings, PortTimeout);
                // Each bank is read once, in ascending order, and from SettingsAll so hidden
                // settings get their defaults too; settings on banks 2, 1 and 2 read bank 1, then
                // bank 2.
                foreach (byte bank in settings.Select(s => (byte)s.Bank).Distinct().OrderBy(b => b))
                {
                    ushort bits = facade.LoadMemorySwitchBankData(bank, StarCommandBuilder.BuildMswBankDataRegularExpression(bank));
                    // 0xFFFF counts as a failed read: the message is shown and writing stays off,
                    // but settings of banks read before this one keep their new defaults.
                    if (bits == 0xFFFF)
                    {
                        ShowMessage(Resources.Message_ReadFailed, MessageBoxIcon.Error);
                        return;
                    }
                    foreach (ISetting setting in settings.Where(s => s.IsBankMatchFor(bank)))
                    {
                        // The whole bank word is passed; each setting picks its own option from
                        // it, and RewindDefault then copies that default into the selection.
                        setting.SetDefaultOptionIndex(bits);
                        setting.RewindDefault();
                    }
                }
            }
            catch (PortException)
            {
                // A port failure while opening or reading gives the same message as a failed bank,
                // and the return skips enabling writing.
                ShowMessage(Resources.Message_ReadFailed, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                facade.ReleasePort();
            }
            // Reached only when every bank was read.
            view.EnableStoreFeature(true);
            UpdateView();
        }

        /// <summary>
        /// Each setting's selected option as a bit-set and a bit-reset command of its bank.
        /// </summary>
        internal static byte[] BuildSettingCommands(IEnumerable<ISetting> settings)
        {
            List<byte[]> commands = new List<byte[]>();
            foreach (ISetting setting in settings)
            {
                // Example with Option: mask 0x0006 and option id 0x0004 give a set command for
                // 0x0004 and a reset command for 0x0002, so both bits of the mask get a defined
                // value.
                commands.Add(StarCommandBuilder.BuildMswBitSetCommand((byte)setting.Bank, setting.Option.GetPositiveBits(setting.BitMask)));
                commands.Add(StarCommandBuilder.BuildMswBitResetCommand((byte)setting.Bank, setting.Option.GetNagativeBits(setting.BitMask)));
            }
            // The list of commands, two per setting with set before reset, is turned into the
            // single byte array returned.
            return StarCommandBuilder.Projection(commands);
        }

        /// <summary>
        /// Returns false after showing the write-failed message on a port failure, so callers can
        /// skip their success message or follow-up read.
        /// </summary>
        private bool Send(byte[] data)
        {
            ICommunicationFacade facade = Factory.I.New_IOConnectionFacade();
            try
            {
                facade.GetPort(printerConnection.PortName, printerConnection.PortSettings, PortTimeout);
                // Whether the data may be packed depends on the connection's emulation.
                facade.SendAllData(data, PrinterEmulationEnumMapper.CanPack(printerConnection.PrinterEmulation));
                return true;
            }
            catch (PortException)
            {
                ShowMessage(Resources.Message_WriteFailed, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                facade.ReleasePort();
            }
        }

        private void WhenStoreSettingsRequested(StarCommandBuilder.MswCmdType commandType)
        {
            // The commands cover Settings, not hidden ones, and the store command comes last;
            // commandType picks store or store with self-print.
            byte[] data = StarCommandBuilder.Projection(new List<byte[]> { BuildSettingCommands(printerSettings.Settings), StarCommandBuilder.BuildMswStoreCommand(commandType) });
            if (Send(data))
            {
                ShowMessage(Resources.Message_WriteDone, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Prints each shown setting with its selected option as text, then cuts.
        /// </summary>
        private void WhenPrintSettingsRequested()
        {
            // Header line of title and model, then a blank line, then one line per setting.
            StringBuilder text = new StringBuilder(Resources.FnTitle + " - " + printerSettings.Model + "\n\n");
            foreach (ISetting setting in printerSettings.Settings)
            {
                text.Append(setting.Title + ": " + setting.Option.Name + "\n");
            }
            // ESC/POS emulation gets the ESC/POS cut command; every other emulation gets the Star
            // one.
            byte[] cut = printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS
                ? ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.FullCutWithFeed)
                : StarCommandBuilder.BuildCutCommand(StarCommandBuilder.CutType.FullCutWithFeed);
            // Encoding.ASCII turns each character outside ASCII into '?', so labels with such
            // characters print with question marks.
            byte[] data = StarCommandBuilder.Projection(new List<byte[]> { Encoding.ASCII.GetBytes(text.ToString()), cut });
            // Sent through the connection's own send, so PortTimeout and the write-failed message
            // of Send do not apply here.
            printerConnection.SendDataToPrinter(view.View, new byte[][] { data }, new int[1], 5000, 30 * 1000, ProgressBarStyle.Continuous, Resources.FnTitle, true);
        }

        /// <summary>
        /// The file holds one line "N=hhhh" per bank: the bits the selected options set.
        /// </summary>
        private void WhenSerializeSettingsRequested(string filename)
        {
            try
            {
                // Only set bits are saved: per bank the positive bits of every selected option are
                // ORed, so options with ids 0x0001 and 0x0020 in one bank give bits "0021";
                // cleared bits need no record because loading masks the word per setting.
                File.WriteAllLines(filename, printerSettings.Settings.GroupBy(s => s.Bank).OrderBy(bank => bank.Key).Select(bank =>
                    string.Format("{0:X}={1:X4}", bank.Key, bank.Aggregate(0, (bits, s) => bits | s.Option.GetPositiveBits(s.BitMask)))));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // Only file errors are caught; any other exception leaves this handler.
                ShowMessage(Resources.Message_FileFailed, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Selects in each shown setting the option whose bits the file gives for its bank.
        /// </summary>
        private void WhenDeserializeSettingsRequested(string filename)
        {
            try
            {
                // A line without '=' fails at line[1] with IndexOutOfRangeException, which the
                // catch below handles.
                foreach (string[] line in File.ReadAllLines(filename).Select(l => l.Split('=')))
                {
                    // A bank value above FF throws OverflowException, also caught below.
                    byte bank = Convert.ToByte(line[0], 16);
                    ushort bits = Convert.ToUInt16(line[1], 16);
                    foreach (ISetting setting in printerSettings.Settings.Where(s => s.IsBankMatchFor(bank)))
                    {
                        // The word is masked to this setting's bits before matching, so bits of
                        // other settings in the same bank are ignored; word 0x0021 with mask
                        // 0x0030 looks for id or alternative id 0x0020.
                        int index = Array.FindIndex(setting.Options, o => o.IsIdMatchFor((ushort)(bits & setting.BitMask)));
                        // With no matching option the setting keeps its current selection.
                        if (index >= 0)
                        {
                            setting.SelectedOptionIndex = index;
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException)
            {
                // Settings applied from lines before the bad one stay selected.
                ShowMessage(Resources.Message_FileFailed, MessageBoxIcon.Error);
            }
            // Runs after success and after failure, so any options already applied are shown.
            UpdateView();
        }

        /// <summary>
        /// On OK the printer returns to its defaults, the dialog's choice is written over them and
        /// stored, and the settings are read again.
        /// </summary>
        private void WhenSetDefaults()
        {
            SetDefaultsWizardPresenter wizard = Factory.I.New_SetDefaultsWizardPresenter(view.View, Factory.I.New_SetDefaultsWizardView(), printerConnection);
            DefaultSettingWizardResult result = wizard.ShowView();
            // Send runs only on OK; the printer first returns to its defaults, then the dialog's
            // choice is written over them and stored, in one buffer.
            bool written = result.DialogResult == DialogResult.OK
                && Send(StarCommandBuilder.Projection(new List<byte[]> { StarCommandBuilder.BuildMswRollbackDefaultCommand(), BuildSettingCommands(result.Settings), StarCommandBuilder.BuildMswStoreCommand(StarCommandBuilder.MswCmdType.Store) }));
            // The dialog's settings are disposed on OK, Cancel and a failed write alike, after
            // their commands were built.
            wizard.DisposeSettings();
            if (written)
            {
                // Reading back shows what the printer now holds and, when it succeeds, enables
                // writing.
                WhenLoadSettingsRequested();
            }
        }
    }
}
