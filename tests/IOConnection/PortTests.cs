/*
 * Exercises the IOConnection factory's shared ports against a printer reached over TCP on the
 * local host. The first test checks that equal name and settings give one port instance and that
 * other settings are refused while it is open. It also checks that the port closes only at its
 * last release. The second test sends a firmware query and polls ReadPort until the reply's
 * terminating zero arrives, then checks the reply and the printer's log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Jalmetix.IOConnection;
using Xunit;

namespace Jalmetix.Tests.IOConnection
{
    /// <summary>
    /// IOConnection's ports over TCP to the printer stand-in, which must be running (.ci/run starts it) with
    /// the same JALMETIX_* settings.
    /// </summary>
    [Collection("Printer stand-in")]
    public class PortTests
    {
        const string PrinterPort = "TCP:127.0.0.1";

        [Fact]
        public void SameNameAndSettingsShareOnePortThatClosesAtTheLastRelease()
        {
            IPort first = Factory.I.GetPort(PrinterPort, "", 5000);
            IPort second = Factory.I.GetPort(PrinterPort, "", 5000);
            Assert.Same(first, second);
            // Different settings for a name that is already open fail, rather than sharing or
            // reopening the port.
            Assert.Throws<PortException>(() => Factory.I.GetPort(PrinterPort, "9600,n,8,1,h", 5000));

            Factory.I.ReleasePort(first);
            // Releasing one of two holders leaves the port open.
            Assert.True(second.GetOnlineStatus());
            Factory.I.ReleasePort(second);
            // After the last release the instance is closed, and using it throws.
            Assert.Throws<PortException>(() => second.GetOnlineStatus());

            // Once closed, the name can be opened with other settings, and it yields a new
            // instance.
            IPort reopened = Factory.I.GetPort(PrinterPort, "9600,n,8,1,h", 5000);
            Assert.NotSame(first, reopened);
            Factory.I.ReleasePort(reopened);
        }

        [Fact]
        public void FirmwareQueryReachesThePrinterAndReadPortReturnsItsReply()
        {
            byte[] query = { 0x1b, 0x23, 0x2a, 0x0a, 0x00 };
            var reply = new List<byte>();
            IPort port = Factory.I.GetPort(PrinterPort, "", 5000);
            try
            {
                // WritePort returns the number of bytes written.
                Assert.Equal(5u, port.WritePort(query, 0, 5));
                var buffer = new byte[32];
                // Polls every 100 ms, at most 50 times (about five seconds), until a zero byte,
                // which ends the reply, has been read.
                for (int i = 0; i < 50 && !reply.Contains(0); i++)
                {
                    Thread.Sleep(100);
                    // ReadPort returns how many bytes it put into buffer, and only those are kept.
                    reply.AddRange(buffer.Take((int)port.ReadPort(ref buffer, 0, 32)));
                }
            }
            finally
            {
                Factory.I.ReleasePort(port);
            }

            string text = Encoding.ASCII.GetString(reply.ToArray());
            Assert.StartsWith("\x1b#*,", text);
            Assert.Contains(" Ver", text);
            Assert.EndsWith("\n\0", text);
            // Falls back to the default directory when the variable is unset. The log holds
            // received bytes as lower-case hex pairs.
            string dir = Environment.GetEnvironmentVariable("JALMETIX_STANDIN_DIR") ?? "/tmp/jalmetix-standin";
            Assert.Contains("1b 23 2a 0a 00", File.ReadAllText(Path.Combine(dir, "printer.log")));
        }
    }
}
