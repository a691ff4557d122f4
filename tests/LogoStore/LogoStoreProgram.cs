/*
 * Runs the printer utility with the Logo Store function open and lets a test click buttons while
 * answering the modal dialogs they open. The constructor clears the printer's logos and stores the
 * connection. It installs itself as the message-box factory, then starts the program and opens the
 * tile. Dispose undoes these steps. Tests queue dialog answers with On, OnFile and OnKeyCode
 * before Click. Click runs those answers one per timer tick, in queue order, then returns the
 * bytes the printer received during the click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalmetix.Helpers.MsgBox;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.LogoStoreFn2;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using TheProgram = Jalmetix.Tests.MainProgram.MainProgram;

namespace Jalmetix.Tests.LogoStore
{
    /// <summary>
    /// The printer utility with a stored TSP800 ESC/POS connection to the printer stand-in (its pty),
    /// the Logo Store tile opened, the printer's logos deleted before. Message boxes are answered from
    /// Answers; the modal dialogs (file, key code, editor) by the steps queued with On..., one a tick.
    /// </summary>
    internal sealed class LogoStoreProgram : IDisposable, IFactory
    {
        /// <summary>
        /// The file next to the function's assembly that holds the queue between runs. It is
        /// deleted before and after each fixture unless keepLastEdit asks to keep it.
        /// </summary>
        public static readonly string LastEditFile = Path.Combine(Path.GetDirectoryName(typeof(LogoStoreFn2).Assembly.Location), "LogoStoreFn2_LastEditData.bin");
        /// <summary>
        /// Unique for each fixture so that images and exported files of different tests never
        /// collide; it is removed in Dispose.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "logostore-tests-" + Guid.NewGuid().ToString("N"));
        public TheProgram Program;
        /// <summary>
        /// The factory in place before this fixture, restored in Dispose.
        /// </summary>
        private readonly IFactory msgBoxFactory = Factory.I;
        /// <summary>
        /// Pending dialog answers, each pairing a test on the open dialog with the action that
        /// answers it. Only the head is ever tried, so answers run strictly in the order they were
        /// queued.
        /// </summary>
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();

        public LogoStoreProgram(bool keepLastEdit = false, byte[] storeFirst = null)
        {
            Directory.CreateDirectory(Folder);
            // Without an earlier queue file, the function opens with an empty queue.
            if (!keepLastEdit) File.Delete(LastEditFile);
            // Sends the same bytes the Clear All button sends, so each fixture starts with no
            // logos stored in the printer.
            SendToPrinter(0x1D, 0x38, 0x4C, 0x05, 0x00, 0x00, 0x00, 0x30, 0x41, 0x43, 0x4C, 0x52);
            // Lets a test have a logo already stored before the function reads the printer's
            // memory.
            if (storeFirst != null) SendToPrinter(storeFirst);
            Program = new TheProgram();
            // A connection named Logo for a TSP800, switched to ESC/POS, saved and made the active
            // one, so that the function opens against it.
            IManagedPrinterConnection connection = TheProgram.Store("Logo", PrinterModel.TSP800);
            connection.PrinterEmulation = PrinterEmulation.ESCPOS;
            connection.Save();
            connection.TryRegisterAsActiveConnection();
            // Set before Start so that the program's message boxes come from New_MsgBoxProvider
            // below.
            Factory.I = this;
            Program.Start();
            Program.Tile("Logo Store").PerformClick();
            Application.DoEvents();
        }

        public List<string> Messages { get { return Program.Messages; } }

        public Queue<DialogResult> Answers { get { return Program.Answers; } }

        public static void SendToPrinter(params byte[] command)
        {
            // A port with the same name but other settings is refused while it is open, so the
            // port is released straight after the write rather than kept.
            var port = Jalmetix.IOConnection.Factory.I.GetPort(TheProgram.PrinterPort, "9600,n,8,1,h", 5000);
            port.WritePort(command, 0, (uint)command.Length);
            Jalmetix.IOConnection.Factory.I.ReleasePort(port);
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches the program's content recursively by control name, and throws if none is
            // found.
            return (T)Program.Content.Controls.Find(name, true)[0];
        }

        public static T Get<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        public string[][] Rows(string listView)
        {
            // Returns one string array per row: the item text first, then each subitem's text in
            // column order.
            return Get<ListView>(listView).Items.Cast<ListViewItem>().Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        public void Select(string listView, int index)
        {
            ListView list = Get<ListView>(listView);
            // Clears first so that exactly one item ends up selected. It then pumps events so that
            // selection handlers, such as the preview, have run before returning.
            list.SelectedItems.Clear();
            list.Items[index].Selected = true;
            Application.DoEvents();
        }

        /// <summary>
        /// An image file of the given size: black on white.
        /// </summary>
        public string Image(string name, int width, int height)
        {
            string path = Path.Combine(Folder, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                // Uses integer halves: for a 7-pixel side, 3 pixels are black.
                graphics.FillRectangle(Brushes.Black, 0, 0, width / 2, height / 2);
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        public void On(string dialogType, Action<Form> answer)
        {
            // The dialog is matched only by the name of its runtime class, so the action runs on
            // whatever open dialog of that type is found while this step is at the head.
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(dialog => dialog.GetType().Name == dialogType, answer));
        }

        /// <summary>
        /// Picks the file type (1-based, as FilterIndex) and the file in Mono's file dialog, then clicks Open/Save.
        /// </summary>
        public void OnFile(string path, int filterIndex = 1)
        {
            On("DialogForm", dialog =>
            {
                // The DialogForm's non-public owner field holds the file dialog whose controls are
                // set. FilterIndex is 1-based and the combo box index is 0-based, hence
                // filterIndex - 1.
                object fileDialog = Field(dialog, "owner");
                ((ComboBox)Field(fileDialog, "fileTypeComboBox")).SelectedIndex = filterIndex - 1;
                ((ComboBox)Field(fileDialog, "fileNameComboBox")).Text = path;
                ((Button)Field(fileDialog, "openSaveButton")).PerformClick();
            });
        }

        public void OnKeyCode(string keyCode)
        {
            On("InputKeyCodeWindow", dialog =>
            {
                // Types the key code and confirms; whether the code is accepted is up to the
                // window.
                Get<TextBox>(dialog, "textBox_InputKeyCode").Text = keyCode;
                Get<Button>(dialog, "button_OK").PerformClick();
            });
        }

        private static object Field(object target, string name)
        {
            // Walks up the base types, because GetField with NonPublic does not find private
            // fields declared in a base class.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return field.GetValue(target);
            }
            // Reached when no class in the hierarchy declares the field.
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Clicks the button and answers the dialogs it opens with the queued steps; the bytes the
        /// printer received meanwhile, as hex pairs.
        /// </summary>
        public string Click(string button)
        {
            // The printer log length before the click; only what is logged after this point is
            // returned.
            int before = TheProgram.PrinterBytes.Length;
            DateTime start = DateTime.Now;
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside the modal
            // loops the click starts. That is how queued answers reach the dialogs while
            // PerformClick is still blocked.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // The last open form that is modal and visible is taken as the dialog in
                    // front.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    // After 60 seconds, any dialog still open is closed, so an answer that does
                    // not match cannot hang the run.
                    if (dialog != null && DateTime.Now - start > TimeSpan.FromSeconds(60))
                    {
                        dialog.Close();
                    }
                    else if (dialog != null && steps.Count > 0 && steps.Peek().Key(dialog))
                    {
                        Action<Form> answer = steps.Dequeue().Value;
                        // The step is dequeued before the answer runs, so a later tick cannot run
                        // it twice. BeginInvoke defers the answer until this tick returns, and it
                        // then runs inside the dialog's own message loop.
                        dialog.BeginInvoke(answer, dialog);
                    }
                };
                timer.Start();
                Get<Button>(button).PerformClick();
                Application.DoEvents();
            }
            // Steps left over mean that an expected dialog never appeared.
            if (steps.Count > 0) throw new InvalidOperationException(steps.Count + " dialog steps were not taken");
            // The printer stand-in logs what it got a moment later.
            string sent;
            // Rereads the log until two reads 300 ms apart agree.
            do
            {
                sent = TheProgram.PrinterBytes;
                System.Threading.Thread.Sleep(300);
            }
            while (sent != TheProgram.PrinterBytes);
            // Returns only the part logged since the click began, without surrounding whitespace.
            return sent.Substring(before).Trim();
        }

        IMsgBoxProvider IFactory.New_MsgBoxProvider()
        {
            // Hands out the program itself, which answers message boxes from Answers and keeps
            // their text in Messages.
            return Program;
        }

        public void Dispose()
        {
            Program.Dispose();
            Factory.I = msgBoxFactory;
            // The queue file is deleted only after the program has been disposed, so whatever the
            // program last wrote to it goes too.
            File.Delete(LastEditFile);
            Directory.Delete(Folder, true);
        }
    }
}
