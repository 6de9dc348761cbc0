// Stand-in for the outside library ESG.RcWare.SCADA.Runtime (channels): a Modbus TCP channel to a
// host and port, telegrams led by the MBAP header (transaction id, protocol 0, length, unit).
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

namespace ESG.RcWare.SCADA.Runtime.Shared.Channels
{
    public class ModbusTcpChannel : ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels.IDataUpdateChannel
    {
        private readonly string mHost;
        private readonly int mPort;
        private TcpClient mClient;
        private NetworkStream mStream;
        private ushort mTransaction;

        public ModbusTcpChannel(string host, int port)
        {
            mHost = host;
            mPort = port;
        }

        public event TelegramReportEventHandler TelegramReport;

        public bool IsOpen
        {
            get { return mClient != null && mClient.Connected; }
        }

        public void Open()
        {
            mClient = new TcpClient();
            mClient.Connect(mHost, mPort);
            mStream = mClient.GetStream();
        }

        public void Close()
        {
            if (mClient != null)
            {
                mClient.Close();
                mClient = null;
                mStream = null;
            }
        }

        public byte[] Transact(byte station, byte[] pdu, TimeSpan timeout)
        {
            lock (this)
            {
                if (mStream == null)
                    throw new InvalidOperationException("The channel is not open.");

                mTransaction++;
                byte[] request = new byte[pdu.Length + 7];
                request[0] = (byte)(mTransaction >> 8);
                request[1] = (byte)mTransaction;
                request[4] = (byte)((pdu.Length + 1) >> 8);
                request[5] = (byte)(pdu.Length + 1);
                request[6] = station;
                Array.Copy(pdu, 0, request, 7, pdu.Length);
                mStream.Write(request, 0, request.Length);
                Report(request, TransmittedDataDirection.Transmitted);

                Stopwatch watch = Stopwatch.StartNew();
                while (true)
                {
                    byte[] header = ReadBytes(7, timeout, watch);
                    int length = (header[4] << 8 | header[5]) - 1;
                    if (length < 1)
                        throw new IOException("Broken answer from station " + station);
                    byte[] result = ReadBytes(length, timeout, watch);

                    byte[] answer = new byte[7 + length];
                    Array.Copy(header, answer, 7);
                    Array.Copy(result, 0, answer, 7, length);
                    Report(answer, TransmittedDataDirection.Received);

                    // An answer with another transaction id is a late one to an earlier request.
                    if ((header[0] << 8 | header[1]) == mTransaction)
                    {
                        if (header[6] != station)
                            throw new IOException("Answer from another station than " + station);
                        return result;
                    }
                }
            }
        }

        private byte[] ReadBytes(int count, TimeSpan timeout, Stopwatch watch)
        {
            byte[] data = new byte[count];
            int received = 0;
            while (received < count)
            {
                TimeSpan left = timeout - watch.Elapsed;
                if (left <= TimeSpan.Zero)
                    throw new TimeoutException("No answer from " + mHost + ":" + mPort);
                mStream.ReadTimeout = Math.Max(1, (int)left.TotalMilliseconds);
                int read = mStream.Read(data, received, count - received);
                if (read == 0)
                    throw new IOException("The connection to " + mHost + ":" + mPort + " was closed.");
                received += read;
            }
            return data;
        }

        private void Report(byte[] rawData, TransmittedDataDirection direction)
        {
            TelegramReportEventHandler handler = TelegramReport;
            if (handler != null)
                handler(rawData, direction);
        }
    }
}
