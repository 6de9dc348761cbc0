// Stand-in for the outside library ESG.RcWare.SCADA.Runtime (channels): a Modbus RTU channel on a
// serial port (8 data bits, no parity, one stop bit), telegrams closed by a CRC-16.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ESG.RcWare.SCADA.Runtime.Shared.Channels
{
    public class ModbusSerialChannel : ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels.IDataUpdateChannel
    {
        private readonly SerialPort mPort;

        public ModbusSerialChannel(string portName, int baudRate)
        {
            mPort = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
        }

        public event TelegramReportEventHandler TelegramReport;

        public bool IsOpen
        {
            get { return mPort.IsOpen; }
        }

        public void Open()
        {
            mPort.Open();
        }

        public void Close()
        {
            mPort.Close();
        }

        public byte[] Transact(byte station, byte[] pdu, TimeSpan timeout)
        {
            lock (mPort)
            {
                byte[] request = new byte[pdu.Length + 3];
                request[0] = station;
                Array.Copy(pdu, 0, request, 1, pdu.Length);
                ushort crc = Crc16(request, request.Length - 2);
                request[request.Length - 2] = (byte)crc;
                request[request.Length - 1] = (byte)(crc >> 8);

                mPort.DiscardInBuffer();
                mPort.Write(request, 0, request.Length);
                Report(request, TransmittedDataDirection.Transmitted);

                // Station, function code, then: a byte count and the data for a read, address
                // and value or quantity for a write, an exception code for an error; CRC last.
                byte[] buffer = new byte[260];
                int count = 0;
                int length = 5;
                Stopwatch watch = Stopwatch.StartNew();
                while (count < length)
                {
                    if (watch.Elapsed > timeout)
                        throw new TimeoutException("No answer from station " + station);
                    if (mPort.BytesToRead == 0)
                    {
                        Thread.Sleep(1);
                        continue;
                    }
                    count += mPort.Read(buffer, count, Math.Min(mPort.BytesToRead, buffer.Length - count));
                    if (count >= 3)
                    {
                        if ((buffer[1] & 0x80) != 0)
                            length = 5;
                        else if (buffer[1] == 3 || buffer[1] == 4)
                            length = 5 + buffer[2];
                        else
                            length = 8;
                    }
                }

                byte[] answer = new byte[length];
                Array.Copy(buffer, answer, length);
                Report(answer, TransmittedDataDirection.Received);

                if (answer[0] != station || Crc16(answer, length - 2) != (answer[length - 2] | answer[length - 1] << 8))
                    throw new IOException("Broken answer from station " + station);

                byte[] result = new byte[length - 3];
                Array.Copy(answer, 1, result, 0, result.Length);
                return result;
            }
        }

        private void Report(byte[] rawData, TransmittedDataDirection direction)
        {
            TelegramReportEventHandler handler = TelegramReport;
            if (handler != null)
                handler(rawData, direction);
        }

        private static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 1) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc >>= 1;
                }
            }
            return crc;
        }
    }
}
