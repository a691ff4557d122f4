/*
 * Builds printer command byte arrays for printing a bitmap and for printing, storing and deleting
 * logos that are addressed by two-character key codes. Each command is sent with
 * printerConnection.SendDataToPrinter, together with the view's window, send and receive timeouts
 * and a progress-bar title. The capacity query differs from the rest: it goes through
 * QueryPrinterInfo and parses the reply bytes as a decimal number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Jalmetix.Helpers.Imaging;
using Jalmetix.Helpers.CommandBuilders;

using Jalmetix.PrinterUtility.PrinterUtilityFn;

using Jalmetix.IOConnection;

namespace Jalmetix.PrinterUtility.LogoStoreFn2
{
    internal sealed class ESCPOSPrinter : Printer
    {
        internal ESCPOSPrinter(IPrinterConnection printerConnection, ILogoStoreView view)
            : base(printerConnection, view)
        { }

        /// <summary>
        /// Sends two buffers in a single call: first the image print command built from the bitmap,
        /// then a fixed four-byte sequence. It uses the same 5000/30000 timeouts as the other fixed
        /// commands.
        /// </summary>
        internal override bool PrintBitmap(IBitmap bitmap)
        {
            var cmd0 = Jalmetix.Helpers.CommandBuilders.ESCPOSCommandBuilder.BuildThermalImagePrintCommand(bitmap.Bitmap);
            var cmd1 = new byte[] { 0x1D, 0x56, 0x42, 0x00 };

            return printerConnection.SendDataToPrinter(
                view.View,
                new[] { cmd0, cmd1 },
                new int[2], 5000, 30000,
                ProgressBarStyle.Continuous,
                Properties.Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        internal override bool PrintLogo(string keycode)
        {
            // Only a key code of exactly two characters is accepted; any other length returns
            // false without sending anything. A null key code would throw here.
            if (keycode.Length != 2)
            {
                return false;
            }

            var charArrKeycode = keycode.ToCharArray();
            var cmd = new byte[] { 0x1D, 0x38, 0x4C, 0x06, 0x00, 0x00, 0x00, 0x30, 0x45, 0x00, 0x00, 0x01, 0x01, 0x1D, 0x56, 0x42, 0x00 };
            // Each character is cast to a byte, which keeps only its low 8 bits. For example, "A1"
            // puts 0x41 at position 9 and 0x31 at position 10.
            cmd[9] = (byte)charArrKeycode[0];
            cmd[10] = (byte)charArrKeycode[1];

            return printerConnection.SendDataToPrinter(
                view.View,
                new[] { cmd },
                new int[2], 5000, 30000,
                ProgressBarStyle.Continuous,
                Properties.Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        internal override bool DeleteLogo(string KeyCode)
        {
            if (KeyCode.Length != 2)
            {
                return false;
            }

            var charArrKeycodes = KeyCode.ToCharArray();
            var cmd = new byte[] { 0x1D, 0x38, 0x4C, 0x04, 0x00, 0x00, 0x00, 0x30, 0x42, 0x00, 0x00 };
            cmd[9] = (byte)charArrKeycodes[0];
            cmd[10] = (byte)charArrKeycodes[1];

            return printerConnection.SendDataToPrinter(
                view.View,
                new[] { cmd },
                new int[2], 5000, 30000,
                ProgressBarStyle.Continuous,
                Properties.Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        /// <summary>
        /// Every key code produces the same eleven-byte command, and all of them are concatenated
        /// into one buffer that is sent in a single call. Three codes give 33 bytes. One bad code
        /// returns false before anything is sent. An empty collection still sends one empty buffer.
        /// </summary>
        internal override bool DeleteLogo(ICollection<string> keycodes)
        {
            var cmdList = new List<byte>();
            foreach (var keycode in keycodes)
            {
                if (keycode.Length != 2)
                {
                    return false;
                }

                var charArrKeycodes = keycode.ToCharArray();
                var cmd = new byte[] { 0x1D, 0x38, 0x4C, 0x04, 0x00, 0x00, 0x00, 0x30, 0x42, 0x00, 0x00 };
                cmd[9] = (byte)charArrKeycodes[0];
                cmd[10] = (byte)charArrKeycodes[1];
                cmdList.AddRange(cmd);
            }

            return printerConnection.SendDataToPrinter(
                view.View,
                new[] { cmdList.ToArray() },
                new int[2], 5000, 30000,
                ProgressBarStyle.Continuous,
                Properties.Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        internal override bool DeleteAllLogo()
        {
            // This command takes no key code, so nothing is patched into it before sending.
            var cmd = new byte[] { 0x1D, 0x38, 0x4C, 0x05, 0x00, 0x00, 0x00, 0x30, 0x41, 0x43, 0x4C, 0x52 };

            return printerConnection.SendDataToPrinter(
                view.View,
                new[] { cmd },
                new int[2], 5000, 30000,
                ProgressBarStyle.Continuous,
                Properties.Resources.String_ProgressBarTitle_ClearAllLogos, true);
        }

        internal override int? GetPrinterCapacity(PRINTER_CAPACITY_TYPE capacityType)
        {
            try
            {
                // Returns null without sending when the connection is not open. Null is also
                // returned when the reply does not parse, and when a PortException or
                // TimeoutException occurs.
                if (!isOpened)
                {
                    return null;
                }

                byte[] cmd, header;
                // UNUSED selects one query and its expected reply header; every other capacity
                // type falls through to the second pair.
                if (capacityType == PRINTER_CAPACITY_TYPE.UNUSED)
                {
                    cmd = new byte[] { 0x1D, 0x38, 0x4C, 0x02, 0x00, 0x00, 0x00, 0x30,  0x33 };
                    header = new byte[] { 0x37, 0x31 };
                }
                else
                {
                    cmd = new byte[] { 0x1D, 0x38, 0x4C, 0x02, 0x00, 0x00, 0x00, 0x30, 0x30 };
                    header = new byte[] { 0x37, 0x30 };
                }
                // QueryPrinterInfo is given a footer made of one zero byte.
                var footer = new byte[1];

                var receptionDataByte = QueryPrinterInfo(cmd, header, 0, footer, false);

                // Each reply byte is mapped directly to a char. The bytes 0x31 0x32 0x38 become
                // "128", which parses to 128.
                var charArr = new char[receptionDataByte.Length];
                for (int i = 0; i < receptionDataByte.Length; i++)
                {
                    charArr[i] = (char)receptionDataByte[i];
                }
                var str = new string(charArr);

                // An empty or non-numeric reply makes TryParse fail, and the method returns null
                // instead of throwing.
                if (int.TryParse(str, out int currentCapacity) == false)
                {
                    return null;
                }

                return currentCapacity;

            }
            catch (PortException)
            {
                return null;
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        internal override bool StoreLogo(string keyCode, ILogo logo, string title)
        {

            if (keyCode.Length != 2)
            {
                return false;
            }

            int sendTimeout = 0;
            int receiveTimeout = 0;

            // This check runs first, so a Windows spooler connection on a "USBPRN:" port gets
            // 30000/15000 even when the model is one of the SRP352 models.
            if (printerConnection.InterfaceType == InterfaceType.WindowsSpooler
                && printerConnection.PortName.StartsWith("USBPRN:"))
            {
                sendTimeout = 30000;
                receiveTimeout = 15000;
            }
            else if (printerConnection.PrinterModel == PrinterModel.SRP352plusIII
                || printerConnection.PrinterModel == PrinterModel.SRP352III)
            {
                // The SRP352 models on a serial connection get a much longer send timeout, 600000.
                // On other interfaces they get the default values.
                if (printerConnection.InterfaceType == InterfaceType.Serial)
                {
                    sendTimeout = 600000;
                    receiveTimeout = 30000;
                }
                else
                {
                    sendTimeout = 5000;
                    receiveTimeout = 30000;
                }
            }
            else
            {
                sendTimeout = 5000;
                receiveTimeout = 30000;
            }

            // The logo's scaled and dithered bitmap is stored under the two key code characters,
            // with the black color type.
            var cmd = ESCPOSCommandBuilder.BuildLogoStoreCommand2(logo.ScaledAndDitheredBitmap.Bitmap, keyCode.ToCharArray(), ESCPOSCommandBuilder.ColorType.Black);

            // Unlike the other methods, the progress title comes from the caller's title argument.
            return printerConnection.SendDataToPrinter(
                view.View,
                new[] { cmd },
                new int[2], sendTimeout, receiveTimeout,
                ProgressBarStyle.Continuous,
                title, true);
        }
    }
}
