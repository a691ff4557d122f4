using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Jalmetix.Helpers.Printing;
using Microsoft.CSharp;
using Xunit;

namespace Jalmetix.Tests.Printing
{
    /// <summary>
    /// 003's printing toolbox over the print spooler stand-in, whose state file
    /// (JALMETIX_SPOOLER_STATE) tests/test.runsettings gives the test host and its child processes.
    /// </summary>
    public class WindowsPrintingToolboxTests
    {
        const string Driver = "Jalmetix Test Driver";
        readonly IWindowsPrintingToolbox toolbox = Factory.I.New_WindowsPrintingToolbox();

        public WindowsPrintingToolboxTests()
        {
            // Installed the way the README seeds a driver: a line in the state file.
            if (!toolbox.EnumPrinterDrivers("", "").Any(d => d.pName == Driver))
            {
                File.AppendAllText(Environment.GetEnvironmentVariable("JALMETIX_SPOOLER_STATE"), "driver\t" + Driver + "\n");
            }
        }

        static string Unique(string name)
        {
            return name + " " + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void PrinterAddedOnATcpPortIsFoundByItsAddressAndDriver()
        {
            string printer = Unique("TCP test");
            toolbox.AddPrinter(printer, "TCP:127.0.0.1", Driver);
            try
            {
                Assert.Contains(printer, toolbox.EnumPrinterNames("", "TCP:127.0.0.1", Driver));
                Assert.DoesNotContain(printer, toolbox.EnumPrinterNames("", "TCP:127.0.0.2", Driver));
                Assert.DoesNotContain(printer, toolbox.EnumPrinterNames("", "TCP:127.0.0.1", "Another driver"));
                Assert.Equal("127.0.0.1", toolbox.IPAddressFromIPPort(toolbox.GetPrinter(printer).pPortName));
            }
            finally
            {
                toolbox.DeletePrinter(printer);
            }
            Assert.DoesNotContain(printer, toolbox.EnumPrinterNames("", "TCP:127.0.0.1", Driver));
        }

        [Fact]
        public void SharedPrinterReadsBackAsSharedUntilUnshared()
        {
            string printer = Unique("Share test");
            toolbox.AddPrinter(printer, "COM1", Driver);
            try
            {
                Assert.Contains(printer, toolbox.EnumPrinterNames("", "COM1", Driver));
                Assert.False(toolbox.IsPrinterShared(printer));
                toolbox.SharePrinter(printer, "Receipts", true);
                Assert.True(toolbox.IsPrinterShared(printer));
                Assert.Equal("Receipts", toolbox.GetPrinter(printer).pShareName);
                toolbox.SharePrinter(printer, "Receipts", false);
                Assert.False(toolbox.IsPrinterShared(printer));
            }
            finally
            {
                toolbox.DeletePrinter(printer);
            }
        }

        [Fact]
        public void ComDefaultsSetByAnotherProcessAreReadHere()
        {
            // As with the UAC helper: a second process sets the default through the toolbox.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetDefaultComConfig.exe");
            var parameters = new CompilerParameters(new[] { typeof(IWindowsPrintingToolbox).Assembly.Location }, exe) { GenerateExecutable = true };
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(parameters,
                "class P { static void Main(string[] a) { Jalmetix.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().SetDefaultComConfig(a[0], a[1]); } }");
            Assert.Empty(compiled.Errors);
            foreach (string settings in new[] { "19200,e,7,2,h", "9600,n,8,1,n" })
            {
                using (Process setter = Process.Start(new ProcessStartInfo("mono", exe + " COM2 " + settings) { UseShellExecute = false }))
                {
                    setter.WaitForExit();
                    Assert.Equal(0, setter.ExitCode);
                }
                Assert.Equal(settings, toolbox.GetDefaultComConfig("COM2"));
            }
        }

        [Fact]
        public void UserFormIsAddedChangedAndDeleted()
        {
            string printer = Unique("Form test"), form = Unique("Receipt");
            toolbox.AddPrinter(printer, "COM1", Driver);
            try
            {
                toolbox.AddForm(printer, form, new Size(80000, 200000));
                FORM_INFO_1W added = toolbox.EnumForms(printer).Single(f => f.pName == form);
                Assert.Equal(0u, added.Flags & 1);
                Assert.Equal(200000, added.Size.cy);
                Assert.Throws<Win32Exception>(() => toolbox.AddForm(printer, form, new Size(1, 1)));

                toolbox.SetForm(printer, form, new Size(80000, 300000));
                Assert.Equal(300000, toolbox.EnumForms(printer).Single(f => f.pName == form).Size.cy);

                toolbox.DeleteForm(printer, form);
                Assert.DoesNotContain(toolbox.EnumForms(printer), f => f.pName == form);
            }
            finally
            {
                toolbox.DeletePrinter(printer);
            }
        }

        [Fact]
        public void GetPrinterOfAMissingQueueThrows()
        {
            Assert.Throws<Win32Exception>(() => toolbox.GetPrinter(Unique("No such queue")));
        }
    }
}
