/*
 * Tests the main window's printer connection in four ways: which connection names are refused, how
 * SendDataToPrinter delivers several byte sets, how a failed send reports itself and lets go of
 * its port, and how the presenter's private firmware parser splits a reply into model and version.
 * The send tests create a shown MainForm and build the connection for it through InternalFactory.
 * The offline test also gives a MainProgram that form, so WithDialog can answer the dialogs raised
 * during a send. MainProgram.PrinterBytes is read afterwards to see what reached the printer.
 */
using System;
using System.Windows.Forms;
using Jalmetix.PrinterUtility;
using Jalmetix.PrinterUtility.PrinterUtilityFn;
using Xunit;
using Resources = Jalmetix.PrinterUtility.Properties.Resources;

namespace Jalmetix.Tests.MainProgram
{
    /// <summary>
    /// The rules the main window's jobs rest on: connection names, sending data, the firmware reply.
    /// </summary>
    [Collection("Windows Forms")]
    public class PrinterConnectionTests
    {
        [Fact]
        public void NamesThatTheStoreCannotKeepAreRefused()
        {
            // Each of these must be refused: null, empty, whitespace only, "LocalHandler" in two
            // letter cases (so that check ignores case), "New Connection", and a name containing a
            // slash.
            foreach (string name in new[] { null, "", "  ", "LocalHandler", "localhandler", "New Connection", "a/b" })
            {
                Assert.False(PrinterConnection.IsConnectionNameAcceptable(name), name);
            }
            // An ordinary name with a space must pass, so spaces alone do not cause a refusal.
            Assert.True(PrinterConnection.IsConnectionNameAcceptable("Front Counter"));
        }

        [Fact]
        public void EachSetOfDataReachesThePrinterEvenWithFewerPausesThanSets()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(form);
                connection.PortName = MainProgram.PrinterPort;
                connection.PortSettings = "9600,n,8,1,h";
                // The null set in the middle is part of the case: the expected "11 12 13 14" shows
                // the two other sets arriving back to back, with nothing sent for the null one.
                byte[][] sets = { new byte[] { 0x11, 0x12 }, null, new byte[] { 0x13, 0x14 } };

                // new int[1] holds a single pause (value 0) for three sets, and the send must
                // still succeed.
                Assert.True(connection.SendDataToPrinter(form, sets, new int[1], 2000, 5000, ProgressBarStyle.Marquee, "Sending", true));
                connection.SendDataToPrinter(null, true);
                Assert.Contains("11 12 13 14", MainProgram.PrinterBytes);
            }
        }

        [Fact]
        public void AnOfflinePrinterIsAskedAboutAPortErrorIsShownAndThePortIsAlwaysReleased()
        {
            // The old value is kept so it can be put back at the end, because environment
            // variables are process-wide.
            string devices = Environment.GetEnvironmentVariable("JALMETIX_IOPORT_DEVICES");
            // A printer that never answers: the port library reads nothing back, so it counts as offline.
            Environment.SetEnvironmentVariable("JALMETIX_IOPORT_DEVICES", "COM8=/dev/null");
            using (MainProgram program = new MainProgram())
            using (MainForm form = new MainForm())
            {
                form.Show();
                // The program is given the form before any dialog can be raised, and is cleared
                // from it before both are disposed.
                program.Form = form;
                IManagedPrinterConnection connection = InternalFactory.I.New_PrinterConnection(form);
                connection.PortName = "COM8";
                string caption = null;
                bool sent = true;
                // Records the caption of the dialog it receives and closes that dialog with No,
                // which declines the offline question, so the send returns false.
                Action<Form> answerNo = delegate (Form dialog) { caption = dialog.Text; dialog.DialogResult = DialogResult.No; };

                // WithDialog runs the send and hands each dialog raised meanwhile to answerNo; new
                // int[0] means no pauses at all.
                program.WithDialog(delegate { sent = connection.SendDataToPrinter(form, new[] { new byte[] { 0x15 } }, new int[0], 300, 1000, ProgressBarStyle.Marquee, null, true); }, answerNo);
                Assert.False(sent);
                // An offline printer is reported under the Warning caption, while the port error
                // below uses Failure.
                Assert.Equal(Resources.String_MessageBoxCaption_Warning, caption);
                // Getting COM8 again with other settings and then releasing it is how the test
                // checks that the failed send let go of the port.
                Jalmetix.IOConnection.Factory.I.ReleasePort(Jalmetix.IOConnection.Factory.I.GetPort("COM8", "other settings", 1000));

                // A TCP port name with no usable address makes the port fail to open, and that is
                // shown as a message answered with OK.
                connection.PortName = "TCP:no address";
                program.WithDialog(delegate { sent = connection.SendDataToPrinter(form, new[] { new byte[] { 0x15 } }, new int[0], 300, 1000, ProgressBarStyle.Marquee, null, true); },
                    delegate (Form dialog) { caption = dialog.Text; dialog.DialogResult = DialogResult.OK; });
                Assert.False(sent);
                Assert.Equal(Resources.String_MessageBoxCaption_Failure, caption);
                program.Form = null;
            }
            Environment.SetEnvironmentVariable("JALMETIX_IOPORT_DEVICES", devices);
        }

        [Fact]
        public void TheFirmwareReplyGivesModelAndVersion()
        {
            using (MainForm form = new MainForm())
            {
                MainPresenter presenter = new MainPresenter(form);
                // parseFirmwareString is private, so it is reached by reflection; it returns bool
                // and fills two out parameters, the model and then the version.
                System.Reflection.MethodInfo parse = typeof(MainPresenter).GetMethod("parseFirmwareString", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Each row holds the reply, the expected result, the expected model and the
                // expected version. S7 and TB5 map to full model names. A known model with no
                // version still yields the model but returns false. An unknown model yields an
                // empty model.
                foreach (object[] reply in new[]
                {
                    new object[] { "TSP650II Ver1.0", true, "TSP650II", 1.0f },
                    new object[] { "S7 Firmware 4.2", true, "SP700", 4.2f },
                    new object[] { "TB5 Ver3.15", true, "TUP500", 3.15f },
                    new object[] { "TSP650II", false, "TSP650II", 0f },
                    new object[] { "Other Ver1.0", false, "", 0f },
                })
                {
                    // Invoke writes out values back into this array, so slots 1 and 2 start as
                    // null and are read after the call.
                    object[] arguments = { reply[0], null, null };
                    Assert.Equal(reply[1], parse.Invoke(presenter, arguments));
                    Assert.Equal(reply[2], arguments[1]);
                    // Floats are compared exactly, so 4.2f must come out bit for bit equal.
                    Assert.Equal(reply[3], arguments[2]);
                }
            }
        }
    }
}
