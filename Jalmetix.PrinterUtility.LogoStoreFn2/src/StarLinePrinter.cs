/*
 * Builds byte commands for the printer and sends them through the shared printer connection, with
 * progress shown through the view. Each operation that takes a key code first requires exactly two
 * characters and returns false without sending anything otherwise; each character is then cast to
 * one byte. Printing, deleting and storing go out through SendDataToPrinter, while
 * GetPrinterCapacity goes through the base class's QueryPrinterInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.Helpers.Imaging;
using Jalmetix.PrinterUtility.LogoStoreFn2.Properties;
using Jalmetix.PrinterUtility.PrinterUtilityFn;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    sealed class StarLinePrinter : Printer
    {
        internal StarLinePrinter(IPrinterConnection printerConnection, ILogoStoreView view)
            : base(printerConnection, view)
        {
        }

        internal override bool PrintBitmap(IBitmap bitmap)
        {
            // Sends two buffers in one call: the image command built from the bitmap, then the
            // fixed three-byte sequence that also ends PrintLogo. 0x1388 and 0x7530 are 5000 and
            // 30000, the values StoreLogo uses as send and receive timeouts on non-USBPRN ports.
            return this.printerConnection.SendDataToPrinter(this.view.View, new byte[][] {
                StarCommandBuilder.BuildThermalLineModeImagePrintCommand(bitmap.Bitmap),
                new byte[] {
                    27,
                    100,
                    50
                }
            }, new int[2], 0x1388, 0x7530, System.Windows.Forms.ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        internal override bool PrintLogo(string keycode)
        {
            if (keycode.Length != 2)
            {
                return false;
            }
            char[] chArray = keycode.ToCharArray();
            // In every command in this class, the byte after 0x4c equals the count of bytes after
            // the three zeros. Here it is 6, for 0x30, 0x45, the two key bytes, 1 and 1.
            // DeleteLogo uses 4, DeleteAllLogo 5 and GetPrinterCapacity 2, so changing a tail
            // means changing that count.
            return this.printerConnection.SendDataToPrinter(this.view.View, new byte[][] {
                new byte[] {
                    27,
                    29,
                    0x38,
                    0x4c,
                    6,
                    0,
                    0,
                    0,
                    0x30,
                    0x45,
                    (byte) chArray[0],
                    (byte) chArray[1],
                    1,
                    1
                },
                new byte[] {
                    27,
                    100,
                    50
                }
            }, new int[2], 0x1388, 0x7530, System.Windows.Forms.ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        internal override bool DeleteLogo(string KeyCode)
        {
            if (KeyCode.Length != 2)
            {
                return false;
            }
            char[] chArray = KeyCode.ToCharArray();
            return this.printerConnection.SendDataToPrinter(this.view.View, new byte[][] { new byte[] { 27, 0x1d, 0x38, 0x4c, 4, 0, 0, 0, 0x30, 0x42, (byte) chArray[0], (byte) chArray[1] } }, new int[2], 0x1388, 0x7530, System.Windows.Forms.ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        internal override bool DeleteLogo(ICollection<string> keycodes)
        {
            List<byte> bytes = new List<byte>();
            // A bad key anywhere returns false before anything is sent; valid keys are
            // concatenated, so two keys give one 24-byte buffer sent in a single call. An empty
            // collection still sends an empty buffer.
            foreach (string str in keycodes)
            {
                if (str.Length != 2)
                {
                    return false;
                }
                char[] chArray = str.ToCharArray();
                bytes.AddRange(new byte[] { 
                    0x1b, 0x1d, 0x38, 0x4c, 4, 0, 0, 0, 0x30, 0x42, (byte) chArray[0], (byte) chArray[1]
                 });
            }
            return this.printerConnection.SendDataToPrinter(this.view.View, new byte[][] { bytes.ToArray() }, new int[2], 0x1388, 0x7530, System.Windows.Forms.ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        internal override bool DeleteAllLogo()
        {
            return this.printerConnection.SendDataToPrinter(this.view.View, new byte[][] { new byte[] { 0x1b, 0x1d, 0x38, 0x4c, 5, 0, 0, 0, 0x30, 0x41, 0x43, 0x4c, 0x52 } }, new int[2], 0x1388, 0x7530, System.Windows.Forms.ProgressBarStyle.Continuous, Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        internal override int? GetPrinterCapacity(Printer.PRINTER_CAPACITY_TYPE capacityType)
        {
            try
            {
                byte[] commandOfInqueringPrinterStatus = null;
                byte[] responseBytes = null;
                byte[] terminalBytes = null;
                // UNUSED selects the query ending 0x30, 0x33 with response bytes 0x37, 0x31; every
                // other capacity type uses 0x30, 0x30 with 0x37, 0x30.
                if (capacityType == Printer.PRINTER_CAPACITY_TYPE.UNUSED)
                {
                    commandOfInqueringPrinterStatus = new byte[] { 0x1b, 0x1d, 0x38, 0x4c, 2, 0, 0, 0, 0x30, 0x33 };
                    responseBytes = new byte[] { 0x37, 0x31 };
                    terminalBytes = new byte[1];
                }
                else
                {
                    commandOfInqueringPrinterStatus = new byte[] { 0x1b, 0x1d, 0x38, 0x4c, 2, 0, 0, 0, 0x30, 0x30 };
                    responseBytes = new byte[] { 0x37, 0x30 };
                    terminalBytes = new byte[1];
                }
                byte[] infoBytes = base.QueryPrinterInfo(commandOfInqueringPrinterStatus, responseBytes, 0, terminalBytes, false);
                // The returned bytes are read as ASCII text and parsed, so "1024" gives 1024. Text
                // that does not parse, or any exception from the query, ends in null.
                string s = Encoding.ASCII.GetString(infoBytes);
                int result = 0;
                if (int.TryParse(s, out result))
                {
                    return new int?(result);
                }
            }
            catch
            {
            }
            return null;
        }

        internal override bool StoreLogo(string keyCode, ILogo logo, string title)
        {
            if (keyCode.Length != 2)
            {
                return false;
            }
            int sendTimeout = 0;
            int recvTimeout = 0;
            // USB ports whose name starts with "USBPRN:" get a 30000 send and 15000 receive
            // timeout. All other connections get 5000 and 30000, matching the constants used by
            // the other commands.
            if ((this.printerConnection.InterfaceType == InterfaceType.USB) && this.printerConnection.PortName.StartsWith("USBPRN:"))
            {
                sendTimeout = 30000;
                recvTimeout = 15000;
            }
            else
            {
                sendTimeout = 5000;
                recvTimeout = 30000;
            }
            // The whole bitmap and both key characters go into one buffer, and the caller's title
            // is shown on the progress bar instead of a resource string.
            byte[] commandData = StarCommandBuilder.BuildLogoStoreCommand2(logo.ScaledAndDitheredBitmap.Bitmap, keyCode.ToCharArray(), StarCommandBuilder.ColorType.Mono);
            return this.printerConnection.SendDataToPrinter(this.view.View, new byte[][] { commandData }, new int[2], sendTimeout, recvTimeout, System.Windows.Forms.ProgressBarStyle.Continuous, title, true);
        }
    }
}
