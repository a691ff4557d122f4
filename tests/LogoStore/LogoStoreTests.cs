/*
 * Drives each job of the Logo Store function through LogoStoreProgram. The jobs covered: which
 * printer model and emulation may use it, reading the stored logos on opening, adding, previewing,
 * renaming, editing and deleting queued logos. They continue with exporting and importing the
 * queue, storing it in the printer, printing or deleting stored logos, and keeping the queue for
 * the next run. Each test builds its own fixture, queues the answers a button needs, clicks it,
 * then compares list views, messages and printer bytes. Expected commands come from
 * ESCPOSCommandBuilder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.LogoStoreFn2;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Xunit;

namespace Jalmetix.Tests.LogoStore
{
    /// <summary>
    /// Each job of the Logo Store function, opened from its tile in the printer utility, with the
    /// printer stand-in running (.ci/run starts it).
    /// </summary>
    [Collection("Windows Forms")]
    public class LogoStoreTests
    {
        /// <summary>
        /// The list view of logos queued for storing; its rows read back as key code, file name and
        /// a third value.
        /// </summary>
        private const string Queue = "listViewLogoList";
        /// <summary>
        /// The list view of logos the printer reports as stored; its rows read back as key code and
        /// a number.
        /// </summary>
        private const string Stored = "listView_StoredKeyCode";

        private static byte[] StoreCommand(string path, string keyCode)
        {
            // The image is loaded from the same file the function was given, so the expected
            // command uses the same pixels.
            using (Bitmap bitmap = new Bitmap(path))
            {
                return ESCPOSCommandBuilder.BuildLogoStoreCommand2(bitmap, keyCode.ToCharArray(), ESCPOSCommandBuilder.ColorType.Black);
            }
        }

        /// <summary>
        /// Adds a 200 x 100 image under the key code; returns its path.
        /// </summary>
        private static string AddLogo(LogoStoreProgram program, string keyCode)
        {
            // 200 x 100 fits the printer width, so only the file and key code dialogs need
            // answers; no resize question is asked.
            string path = program.Image("small.png", 200, 100);
            program.OnFile(path);
            program.OnKeyCode(keyCode);
            program.Click("button_AddLogo");
            return path;
        }

        [Fact]
        public void TheFunctionIsOfferedForTSP700AndTSP800InESCPOSAndForTUP900()
        {
            // Initialize on a bare connection either accepts the model and emulation or throws
            // FunctionNotSupportedException; any other exception fails the test.
            Func<PrinterModel, PrinterEmulation, bool> admitted = (model, emulation) =>
            {
                IPrinterConnection connection = InternalFactory.I.New_PrinterConnection(null);
                connection.PrinterModel = model;
                connection.PrinterEmulation = emulation;
                try
                {
                    ((IPrinterUtilityFn)new LogoStoreFn2()).Initialize(connection);
                    return true;
                }
                catch (FunctionNotSupportedException)
                {
                    return false;
                }
            };
            Assert.True(admitted(PrinterModel.TSP800, PrinterEmulation.ESCPOS));
            Assert.True(admitted(PrinterModel.TSP700II, PrinterEmulation.ESCPOS));
            Assert.True(admitted(PrinterModel.TUP942, PrinterEmulation.StarLineMode));
            // The same TSP800 that is admitted in ESC/POS is refused in Star Line mode.
            Assert.False(admitted(PrinterModel.TSP800, PrinterEmulation.StarLineMode));
            Assert.False(admitted(PrinterModel.TSP650II, PrinterEmulation.ESCPOS));
        }

        [Fact]
        public void OpeningTheFunctionShowsTheLogosInThePrinterAndItsMemory()
        {
            byte[] storeCommand;
            using (Bitmap blank = new Bitmap(16, 8))
            {
                // A blank 16 x 8 logo, stored under AB before the program opens, must be listed
                // from the printer's memory.
                storeCommand = ESCPOSCommandBuilder.BuildLogoStoreCommand2(blank, "AB".ToCharArray(), ESCPOSCommandBuilder.ColorType.Black);
            }
            using (LogoStoreProgram program = new LogoStoreProgram(storeFirst: storeCommand))
            {
                Assert.Equal(new[] { new[] { "AB", "0" } }, program.Rows(Stored));
                Assert.Equal("384 [KB]", program.Get<Label>("label_TotalCapacity").Text);
                // With that one small logo stored, the free area is 1 KB below the 384 KB total.
                Assert.Equal("383 [KB]", program.Get<Label>("label_FreeArea").Text);
            }
        }

        [Fact]
        public void AddingChecksTheSizeAndAsksForAFreeUsableKeyCode()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                AddLogo(program, "01");
                string wide = program.Image("wide.png", 700, 200);
                // Yes answers the question raised because a 700-pixel-wide image is too wide, and
                // the image is then taken resized.
                program.Answers.Enqueue(DialogResult.Yes);
                program.OnFile(wide);
                // A key code with a non-ASCII character is refused with a message quoting it, and
                // the key code window asks again, which the next step answers. Then 01 is refused
                // as well, because the first logo holds it.
                program.OnKeyCode("\u00e91");
                program.OnKeyCode("01");
                program.Click("button_AddLogo");
                Assert.Contains(program.Messages, m => m.Contains("\"\u00e91\""));
                Assert.Contains(program.Messages, m => m.Contains("\"01\""));
                // The wide image was not added.
                Assert.Single(program.Rows(Queue));

                program.Answers.Enqueue(DialogResult.Yes);
                program.OnFile(wide);
                // Under the free key code 02, the resized wide logo is queued.
                program.OnKeyCode("02");
                program.Click("button_AddLogo");
                int messages = program.Messages.Count;
                program.OnFile(program.Image("tall.png", 100, 2400));
                program.Click("button_AddLogo");
                // The tall 100 x 2400 image is refused with exactly one message, and the queue
                // does not change.
                Assert.Equal(messages + 1, program.Messages.Count);
                // The resized wide logo shows 11 in the third column, where the 200 x 100 one
                // shows 2.
                Assert.Equal(new[] { new[] { "01", "small.png", "2" }, new[] { "02", "wide.png", "11" } }, program.Rows(Queue));
            }
        }

        [Fact]
        public void SelectingAQueuedLogoPreviewsIt()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                AddLogo(program, "01");
                program.Select(Queue, 0);
                Assert.NotNull(program.Get<PictureBox>("pictureBox_Preview").Image);
                // The preview label gives the queued image's size in pixels.
                Assert.Equal("200 x 100 [pixels]", program.Get<Label>("label_PreviewSize").Text);
            }
        }

        [Fact]
        public void DeletingAQueuedLogoTakesItOffTheQueue()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                AddLogo(program, "01");
                program.Select(Queue, 0);
                // Yes confirms the deletion.
                program.Answers.Enqueue(DialogResult.Yes);
                program.Click("button_DeleteLogo");
                Assert.Empty(program.Rows(Queue));
            }
        }

        [Fact]
        public void AKeyCodeEditedInTheListTakesTwoUsableCharacters()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                AddLogo(program, "01");
                ListView list = program.Get<ListView>(Queue);
                // OnAfterLabelEdit is protected. Calling it with LabelEditEventArgs for row 0 acts
                // as if the user had finished editing that key code in place.
                MethodInfo afterLabelEdit = typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance);
                afterLabelEdit.Invoke(list, new object[] { new LabelEditEventArgs(0, "X") });
                // A one-character key code is refused with one message.
                Assert.Single(program.Messages);
                afterLabelEdit.Invoke(list, new object[] { new LabelEditEventArgs(0, "AB") });
                // Two characters are accepted and replace the key code; file name and size stay as
                // they were.
                Assert.Equal(new[] { new[] { "AB", "small.png", "2" } }, program.Rows(Queue));
            }
        }

        [Fact]
        public void TheEditorChangesALogoAndCancelPutsItBack()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                // Yes accepts resizing the 700-pixel-wide image, and the queued logo ends up 576
                // pixels wide, as the later preview checks show.
                program.Answers.Enqueue(DialogResult.Yes);
                program.OnFile(program.Image("wide.png", 700, 200));
                program.OnKeyCode("01");
                program.Click("button_AddLogo");
                program.Select(Queue, 0);
                string exported = Path.Combine(program.Folder, "edited.png");
                // Each editor step runs on its own tick while the editor stays open, in this
                // order. The export step opens a file dialog, which the OnFile step queued right
                // after it answers.
                program.On("LogoEditorView", editor => LogoStoreProgram.Get<HScrollBar>(editor, "hScrollBar_Size").Value = 300);
                program.On("LogoEditorView", editor => LogoStoreProgram.Get<HScrollBar>(editor, "hScrollBar_Brightness").Value = 150);
                program.On("LogoEditorView", editor => LogoStoreProgram.Get<RadioButton>(editor, "radioButton_Straight_DitheringMethod").Checked = true);
                program.On("LogoEditorView", editor => LogoStoreProgram.Get<Button>(editor, "button_TestPrint").PerformClick());
                program.On("LogoEditorView", editor => LogoStoreProgram.Get<Button>(editor, "button_ExportEditedImage").PerformClick());
                program.OnFile(exported);
                program.On("LogoEditorView", editor => LogoStoreProgram.Get<Button>(editor, "button_RestoreOriginal").PerformClick());
                program.On("LogoEditorView", editor =>
                {
                    LogoStoreProgram.Get<HScrollBar>(editor, "hScrollBar_Size").Value = 200;
                    // Cancel discards every change made in this session, including the export-time
                    // size of 300 and the last change to 200.
                    LogoStoreProgram.Get<Button>(editor, "button_Cancel").PerformClick();
                });
                string sent = program.Click("button_EditLogo");
                // The editor's test print ends with the partial cut with feed that BuildCutCommand
                // produces.
                Assert.Contains("1d 56 42 00", sent);
                using (Bitmap image = new Bitmap(exported))
                {
                    // The export wrote the image at the size set on the scroll bar, 300 pixels
                    // wide.
                    Assert.Equal(300, image.Width);
                }
                program.Select(Queue, 0);
                // After Cancel, the queued logo is still 576 pixels wide.
                Assert.StartsWith("576 x ", program.Get<Label>("label_PreviewSize").Text);

                program.On("LogoEditorView", editor =>
                {
                    LogoStoreProgram.Get<HScrollBar>(editor, "hScrollBar_Size").Value = 200;
                    // Close keeps the edit, so the queued logo becomes 200 pixels wide.
                    LogoStoreProgram.Get<Button>(editor, "button_Close").PerformClick();
                });
                program.Click("button_EditLogo");
                program.Select(Queue, 0);
                Assert.StartsWith("200 x ", program.Get<Label>("label_PreviewSize").Text);

                // Restored, the logo keeps its original width when the queue is read back.
                program.On("LogoEditorView", editor => LogoStoreProgram.Get<Button>(editor, "button_RestoreOriginal").PerformClick());
                program.On("LogoEditorView", editor => LogoStoreProgram.Get<Button>(editor, "button_Close").PerformClick());
                program.Click("button_EditLogo");
                // Export and Import both use this path, so the queue is written as a set and then
                // read back from it.
                string set = Path.Combine(program.Folder, "queue.dat");
                program.OnFile(set);
                program.Click("button_Export");
                program.OnFile(set);
                program.Click("button_Import");
                program.Select(Queue, 0);
                Assert.StartsWith("576 x ", program.Get<Label>("label_PreviewSize").Text);
            }
        }

        [Fact]
        public void TestPrintingAQueuedLogoPrintsItsImageAndCuts()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                string path = AddLogo(program, "01");
                program.Select(Queue, 0);
                using (Bitmap image = new Bitmap(path))
                {
                    // The expected bytes are the image print command built from the queued file,
                    // then the cut, written as hex pairs the way the printer logs them.
                    Assert.Contains(MainProgram.MainProgram.Hex(ESCPOSCommandBuilder.BuildThermalImagePrintCommand(image)) + " 1d 56 42 00", program.Click("button_TestPrintLogo"));
                }
            }
        }

        [Fact]
        public void TheQueueExportsAsASetToImportAndAsPrinterCommands()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                string path = AddLogo(program, "01");
                string set = Path.Combine(program.Folder, "queue.dat"), commands = Path.Combine(program.Folder, "queue.prn");
                // With the first filter, the queue is saved as a set that Import can read.
                program.OnFile(set);
                program.Click("button_Export");
                program.Answers.Enqueue(DialogResult.Yes);
                // With the second filter, printer commands are saved instead; Yes answers the
                // message box this export raises.
                program.OnFile(commands, 2);
                program.Click("button_Export");
                // With one logo queued, the command file holds exactly that logo's key-code store
                // command.
                Assert.Equal(StoreCommand(path, "01"), File.ReadAllBytes(commands));

                program.Select(Queue, 0);
                program.Answers.Enqueue(DialogResult.Yes);
                program.Click("button_DeleteLogo");
                program.OnFile(set);
                // Importing the set into the emptied queue brings the row back unchanged.
                program.Click("button_Import");
                Assert.Equal(new[] { new[] { "01", "small.png", "2" } }, program.Rows(Queue));
            }
        }

        [Fact]
        public void StoringSendsTheQueueAndChecksEachLogosCrcWithThePrinter()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                string path = AddLogo(program, "01");
                string sent = program.Click("button_StoreLogos");
                // The store command sent matches the one ESCPOSCommandBuilder builds for the same
                // file and key code.
                Assert.Contains(MainProgram.MainProgram.Hex(StoreCommand(path, "01")), sent);
                // The CRC check for logo 01 must also be among the bytes sent.
                Assert.Contains("1b 1d 29 4c 03 00 30 30 31", sent);
                Assert.Equal("The logos were stored in the printer.", program.Messages.Last());
                // After storing, the stored list shows the new logo.
                Assert.Equal(new[] { new[] { "01", "2" } }, program.Rows(Stored));
            }
        }

        [Fact]
        public void StoredLogosPrintOneByOneOrAll()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                AddLogo(program, "AB");
                program.Click("button_StoreLogos");
                program.Select(Stored, 0);
                // The print command for stored logo AB, whose key code appears as 41 42, is
                // followed by the cut.
                Assert.Contains("1d 38 4c 06 00 00 00 30 45 41 42 01 01 1d 56 42 00", program.Click("button_TestPrintStoredLogo"));
                // Print All sends its own command rather than the per-logo print command.
                Assert.Contains("1b 1e 4c 00", program.Click("button_TestPrintAllStoredLogo"));
            }
        }

        [Fact]
        public void StoredLogosAreDeletedOneByOneOrAll()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                AddLogo(program, "AB");
                // A second logo, 50 x 50 under CD, gives the stored list two rows.
                program.OnFile(program.Image("other.png", 50, 50));
                program.OnKeyCode("CD");
                program.Click("button_AddLogo");
                program.Click("button_StoreLogos");
                Assert.Equal(2, program.Rows(Stored).Length);

                program.Select(Stored, 0);
                program.Answers.Enqueue(DialogResult.Yes);
                // The delete command for AB carries its key code bytes 41 42, and CD remains.
                Assert.Contains("1d 38 4c 04 00 00 00 30 42 41 42", program.Click("button_DeleteStoredLogo"));
                Assert.Equal("CD", program.Rows(Stored).Single()[0]);
                // Clearing all sends the same bytes the fixture sends before each test.
                Assert.Contains("1d 38 4c 05 00 00 00 30 41 43 4c 52", program.Click("button_ClearAllLogos"));
                Assert.Empty(program.Rows(Stored));
            }
        }

        [Fact]
        public void TheQueueIsKeptForTheNextTime()
        {
            using (LogoStoreProgram program = new LogoStoreProgram())
            {
                AddLogo(program, "01");
                // Only the program is disposed, while the first fixture's folder stays, so the
                // queue file it left is what the next fixture opens.
                program.Program.Dispose();
                // keepLastEdit keeps that file, so the new program opens with the same queue; the
                // outer using later disposes the first program a second time.
                using (LogoStoreProgram next = new LogoStoreProgram(keepLastEdit: true))
                {
                    Assert.Equal(new[] { new[] { "01", "small.png", "2" } }, next.Rows(Queue));
                }
            }
        }
    }
}
