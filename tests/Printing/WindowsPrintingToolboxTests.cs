/*
 * Exercises the printing toolbox on print queues, ports and forms. It joins the "Windows Forms"
 * collection, so it does not run in parallel with the queue tests that change the same state. The
 * constructor installs the shared test driver before every test. Each printer gets a GUID-suffixed
 * name and is deleted in finally, so a failed assertion leaves no queue behind. The tests cover
 * port and driver filtering in EnumPrinterNames, reading the IP address from a port name, the add,
 * set and delete cycle of a user form, and the Win32Exception for a missing queue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Jalmetix.Helpers.Printing;
using Jalmetix.Tests.WindowsPrinterQueue;
using Xunit;

namespace Jalmetix.Tests.Printing
{
    /// <summary>
    /// Jalmetix.Helpers' printing toolbox over the print spooler stand-in, whose state file
    /// (JALMETIX_SPOOLER_STATE) tests/Tests.csproj gives the test host, in the queue tests' collection
    /// since both add queues and ports.
    /// </summary>
    [Collection("Windows Forms")]
    public class WindowsPrintingToolboxTests
    {
        const string Driver = "Jalmetix Test Driver";
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own toolbox.
        /// </summary>
        readonly IWindowsPrintingToolbox toolbox = Factory.I.New_WindowsPrintingToolbox();

        public WindowsPrintingToolboxTests()
        {
            // Runs before every test, so each AddPrinter below can name Driver.
            WindowsPrinterQueueFnTests.InstallDriver(Driver);
        }

        static string Unique(string name)
        {
            // The "N" format gives 32 hex digits without hyphens, keeping names distinct across
            // tests and runs.
            return name + " " + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void PrinterAddedOnATcpPortIsFoundByItsAddressAndDriver()
        {
            string printer = Unique("TCP test");
            toolbox.AddPrinter(printer, "TCP:127.0.0.1", Driver);
            try
            {
                // A printer is listed only when both the port and the driver match; the next two
                // lines change one of them at a time.
                Assert.Contains(printer, toolbox.EnumPrinterNames("", "TCP:127.0.0.1", Driver));
                Assert.DoesNotContain(printer, toolbox.EnumPrinterNames("", "TCP:127.0.0.2", Driver));
                Assert.DoesNotContain(printer, toolbox.EnumPrinterNames("", "TCP:127.0.0.1", "Another driver"));
                Assert.Equal("127.0.0.1", toolbox.IPAddressFromIPPort(toolbox.GetPrinter(printer).pPortName));
            }
            finally
            {
                toolbox.DeletePrinter(printer);
            }
            // After deletion the same query no longer lists the printer.
            Assert.DoesNotContain(printer, toolbox.EnumPrinterNames("", "TCP:127.0.0.1", Driver));
        }

        [Fact]
        public void UserFormIsAddedChangedAndDeleted()
        {
            string printer = Unique("Form test"), form = Unique("Receipt");
            toolbox.AddPrinter(printer, "COM1", Driver);
            try
            {
                // Form sizes are in thousandths of a millimetre, so this is 80 mm by 200 mm.
                toolbox.AddForm(printer, form, new Size(80000, 200000));
                FORM_INFO_1W added = toolbox.EnumForms(printer).Single(f => f.pName == form);
                // Bit 1 of Flags is FORM_BUILTIN, so a clear bit marks a user-defined form.
                Assert.Equal(0u, added.Flags & 1);
                Assert.Equal(200000, added.Size.cy);
                // Adding a form name that already exists throws instead of overwriting it.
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
            // The GUID suffix ensures no queue has this name.
            Assert.Throws<Win32Exception>(() => toolbox.GetPrinter(Unique("No such queue")));
        }
    }
}
