/*
 * Links the view to a test collection built for the connection's printer model, emulation and
 * interface. The constructor subscribes to four view events and fills the view with every class
 * and its tests. Selection events only display descriptions. The run and print-from-file events
 * store bytes in the shared command field, then send them through the connection with a progress
 * bar whose style depends on the byte count.
 */
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Jalmetix.PrinterUtility.TroubleshootingFn.Properties;
using Jalmetix.Helpers.OpenFileDialog;
using System.Windows.Forms;
using System.IO;
using Jalmetix.Helpers.ByteReader;
using System.Runtime.InteropServices;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    class PrimaryPresenter
    {
        public const int WRITE_TIMEOUT = 120000;
        public const int OPENPORT_TIMEOUT = 20000;



        IPrimaryView view;
        IPrinterConnection appSettings;
        ITestPrintCollection testCollection;
        /// <summary>
        /// Holds the last bytes loaded by a run or file print. It starts empty, so
        /// Helper_WriteToFile writes a zero-length file before any load.
        /// </summary>
        byte[] command = new byte[] { };

        #region Presenter events...

        public PrimaryPresenter(IPrimaryView _view, IPrinterConnection _appSettings)
        {
            view = _view;
            appSettings = _appSettings;
            //connect events from view to handlers
            view.RunTestPrintEvent += new RunTestPrintRequestedEventHandler(view_RunTestPrintEvent);
            view.TestClassSelectedEvent += new TestClassSelectedEventHandler(view_TestClassSelectedEvent);
            view.TestSelectedEvent += new TestSelectedEventHandler(view_TestSelectedEvent);
            view.PrintFromFileEvent += new PrintFromFileRequestedEventHandler(view_PrintFromFileEvent);

            // Clears the display. The handlers below pass true for a test and false for a class.
            view.DisplayTest("", "", false);

            testCollection =
                Factory.I.New_TestCollection(appSettings.PrinterModel, appSettings.PrinterEmulation, appSettings.InterfaceType);

            string[] availClasses = testCollection.AvailableClasses;
            // An empty class list makes the constructor throw FunctionNotSupportedException to the
            // caller of New_PrimaryPresenter, after the four subscriptions above are already made.
            if (availClasses.Length == 0)
            {
                throw new FunctionNotSupportedException();
            }

            // Classes are added in the order AvailableClasses returns. Each one is followed
            // straight away by its own tests.
            foreach (string c in availClasses)
            {
                view.AddTestClass(c);

                foreach (string t in testCollection.AvailableTestInClass(c))
                {
                    view.AddTest(c, t);
                }
            }
        }

        private void view_TestSelectedEvent(string className, string testName)
        {
            string description = testCollection.GetTestDescription(className, testName);

            view.DisplayTest(testName, description, true);
        }

        private void view_TestClassSelectedEvent(string className)
        {
            string description = testCollection.GetClassDescription(className);

            view.DisplayTest(className, description, false);
        }

        private void view_RunTestPrintEvent(string className, string testName)
        {

            command = testCollection.GetTestCommand(className, testName);
            ProgressBarStyle style = ProgressBarStyle.Marquee;
            // Above 5000 bytes the bar switches to Blocks. For example, 5000 bytes keeps Marquee
            // and 5001 bytes uses Blocks.
            if (command.Length > 5000)
                style = ProgressBarStyle.Blocks;
            
            
            // The whole command is sent as a one-element jagged array, with an empty int array as
            // the second argument.
            appSettings.SendDataToPrinter(view.View, new byte[][] { command }, new int[]{}, 2000, 30000,
                style ,Resources.PROGRESSBAR_TITLE, true);
        }

        private void view_PrintFromFileEvent()
        {
            IOpenFileDialog dialog = Jalmetix.Helpers.OpenFileDialog.Factory.I.New_OpenFileDialog();

            dialog.Title = Resources.OPENDIALOG_TITLE;
            dialog.Filter = Resources.OPENDIALOG_FILTER;
            

            // Nothing is read or sent unless the user confirms the dialog with OK.
            if (dialog.ShowDialog(view.View) == DialogResult.OK)
            {
                try
                {
                    IByteReader reader = Jalmetix.Helpers.ByteReader.Factory.I.New_ByteReader(dialog.FileName);
                    command = reader.ReadToEnd();
                    ProgressBarStyle style = ProgressBarStyle.Marquee;
                    if (command.Length > 5000)
                        style = ProgressBarStyle.Blocks;
                    
                    appSettings.SendDataToPrinter(view.View, new byte[][] { command }, new int[] { }, 2000, 30000, 
                        style, Resources.PROGRESSBAR_TITLE, true);
                }
                catch
                {
                    // The catch-all also covers exceptions from SendDataToPrinter. A failed send
                    // therefore shows the same read-failed message as a failed read.
                    view.ShowMessage(view.View, Resources.MSG_READFILE_FAILED, Resources.MSG_ERROR,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }            
        }
 
        private void Helper_WriteToFile(string fileName)
        {
            // StreamWriter creates or overwrites the file. Only its BaseStream is used, so the
            // bytes go out raw with no text encoding.
            StreamWriter stream = new StreamWriter(fileName);


            BinaryWriter binaryWriter = new BinaryWriter(stream.BaseStream);

            binaryWriter.Write(command);

            // Closing the StreamWriter closes the underlying file stream that the BinaryWriter
            // wrote to.
            stream.Close();
        }
        #endregion
  
    }
}
