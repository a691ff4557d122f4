/*
 * Runs the helper executable as a child process under mono, then checks its exit code and the
 * state it leaves behind. Run builds the command line and returns the exit code. Success tests set
 * a known state through the queue tests' Toolbox, run one helper command, then read the state back
 * through Toolbox; the failure test checks only exit codes.
 */
using System;
using System.Diagnostics;
using System.IO;
using Jalmetix.Tests.WindowsPrinterQueue;
using Xunit;

namespace Jalmetix.Tests.UACHelper
{
    /// <summary>
    /// DrariRio.UACHelper.exe run the way a shell runs it (mono beside the tests), working on the
    /// print spooler stand-in that the tests' environment names. In the queue tests' collection, since
    /// those remove every queue with the driver used here.
    /// </summary>
    [Collection("Windows Forms")]
    public class UACHelperProgramTests
    {
        private static int Run(string arguments)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(UACHelperProgramTests).Assembly.Location), "DrariRio.UACHelper.exe");
            // The executable path is quoted so a directory with spaces stays one argument;
            // arguments are appended as given, so callers quote multiword values themselves.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process helper = Process.Start(start))
            {
                // Standard error is read and discarded before WaitForExit, so a full pipe cannot
                // stall the child and hang the wait.
                helper.StandardError.ReadToEnd();
                helper.WaitForExit();
                return helper.ExitCode;
            }
        }

        [Fact]
        public void SetDefaultComConfigSetsThePortsDefaults()
        {
            // Sets a different value first, so the check below proves the helper changed it rather
            // than finding a leftover.
            WindowsPrinterQueueFnTests.Toolbox.SetDefaultComConfig("COM3", "9600,n,8,1,n");

            Assert.Equal(0, Run("SetDefaultComConfig COM3 \"38400,o,8,2,h\""));
            Assert.Equal("38400,o,8,2,h", WindowsPrinterQueueFnTests.Toolbox.GetDefaultComConfig("COM3"));
        }

        [Fact]
        public void SharePrinterSharesAndUnsharesThePrinter()
        {
            // An eight-character hex suffix from a new Guid keeps each run's printer name
            // distinct.
            string printer = "Helper share " + Guid.NewGuid().ToString("N").Substring(0, 8);
            WindowsPrinterQueueFnTests.InstallDriver(WindowsPrinterQueueFnTests.Driver);
            WindowsPrinterQueueFnTests.Toolbox.AddPrinter(printer, "COM1", WindowsPrinterQueueFnTests.Driver);
            try
            {
                Assert.Equal(0, Run("SharePrinter \"" + printer + "\" Receipts True"));
                Assert.True(WindowsPrinterQueueFnTests.Toolbox.IsPrinterShared(printer));
                Assert.Equal("Receipts", WindowsPrinterQueueFnTests.Toolbox.GetPrinter(printer).pShareName);
                Assert.Equal(0, Run("SharePrinter \"" + printer + "\" Receipts False"));
                Assert.False(WindowsPrinterQueueFnTests.Toolbox.IsPrinterShared(printer));
            }
            finally
            {
                // Deletes the printer even when an assertion above fails.
                WindowsPrinterQueueFnTests.Toolbox.DeletePrinter(printer);
            }
        }

        [Fact]
        public void AMissingArgumentAnUnknownCommandOrAFailedChangeGiveAFailureCode()
        {
            Assert.Equal(255, Run(""));
            Assert.Equal(255, Run("ShareEverything"));
            // For these cases only a non-zero code is asserted, not its value.
            Assert.NotEqual(0, Run("SetDefaultComConfig COM3"));
            Assert.NotEqual(0, Run("SharePrinter \"No such printer\" Receipts"));
            // The settings are refused before any Win32 call: no Win32 error, still a failure.
            Assert.Equal(255, Run("SetDefaultComConfig COM3 \"9600,x,8,1,h\""));
            Assert.NotEqual(0, Run("SharePrinter \"No such printer\" Receipts True"));
        }
    }
}
