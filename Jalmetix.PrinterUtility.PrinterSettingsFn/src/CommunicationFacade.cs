using System.Collections.Generic;
using System.Threading;
using Jalmetix.Helpers.CommandBuilders;
using Jalmetix.IOConnection;

namespace Jalmetix.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The printer access of this function over the port layer: open and release the connection's
    /// port, send commands, and read one memory switch bank.
    /// </summary>
    internal class CommunicationFacade : ICommunicationFacade
    {
        /// <summary>
        /// Empty reads of about 100 ms each before a bank read gives up.
        /// </summary>
        private const int MaxEmptyReads = 30;

        private IPort port;

        void ICommunicationFacade.GetPort(string portName, string portSettings, int timeout)
        {
            port = Jalmetix.IOConnection.Factory.I.GetPort(portName, portSettings, timeout);
        }

        void ICommunicationFacade.ReleasePort()
        {
            if (port != null)
            {
                Jalmetix.IOConnection.Factory.I.ReleasePort(port);
                port = null;
            }
        }

        void ICommunicationFacade.SendAllData(byte[] data, bool canPack)
        {
            lock (this)
            {
                ((ICommunicationFacade)this).SendAllData_OuterLocking(data, canPack);
            }
        }

        void ICommunicationFacade.SendAllData_OuterLocking(byte[] data, bool canPack)
        {
            byte[] sendData = canPack ? DocPackage.MakeDocPack(data) : data;
            uint total = 0;
            while (total < sendData.Length)
            {
                uint written = port.WritePort(sendData, total, (uint)sendData.Length - total);
                if (written == 0)
                {
                    throw new PortException("WritePort Failure.");
                }
                total += written;
            }
        }

        /// <summary>
        /// Sends the bank read and collects the reply until the pattern matches; its four hex
        /// digits after "ESC # N ?" are the bank's bits.
        /// </summary>
        ushort ICommunicationFacade.LoadMemorySwitchBankData(byte bank, byte[] searchRegularExpression)
        {
            ((ICommunicationFacade)this).SendAllData(StarCommandBuilder.BuildMswLoadCommand(bank), false);
            List<byte> received = new List<byte>();
            byte[] buffer = new byte[1024];
            for (int emptyReads = 0; emptyReads < MaxEmptyReads; )
            {
                uint count = port.ReadPort(ref buffer, 0, (uint)buffer.Length);
                if (count == 0)
                {
                    emptyReads++;
                    Thread.Sleep(100);
                    continue;
                }
                for (int i = 0; i < count; i++)
                {
                    received.Add(buffer[i]);
                }
                string reply = StarCommandBuilder.FindFirstPattern(received.ToArray(), searchRegularExpression, received.Count);
                if (reply.Length > 0)
                {
                    ushort word = 0;
                    for (int position = 1; position <= 4; position++)
                    {
                        word |= StarCommandBuilder.AsciiCharToWord((byte)reply[3 + position], position);
                    }
                    return word;
                }
            }
            return 0xFFFF;
        }
    }
}
