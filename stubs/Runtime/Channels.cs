// Stand-in for the outside library ESG.RcWare.SCADA.Runtime (channels): the channel through which
// a driver sends its Modbus telegrams, and the report of each telegram sent and received.
using System;

namespace ESG.RcWare.SCADA.Runtime.Shared.Channels
{
    public enum TransmittedDataDirection
    {
        Transmitted,
        Received,
    }

    /// <summary>
    /// Reports one whole telegram as it went over the line: with the MBAP header on a TCP channel,
    /// with the CRC on a serial channel.
    /// </summary>
    public delegate void TelegramReportEventHandler(byte[] rawData, TransmittedDataDirection direction);

    public interface IDataUpdateChannel
    {
        event TelegramReportEventHandler TelegramReport;

        bool IsOpen { get; }

        void Open();

        void Close();

        /// <summary>
        /// Sends one request to station, pdu being the function code and its data, and gives the
        /// function code and data of the answer. Throws TimeoutException when no whole answer
        /// comes within timeout, IOException when the answer is broken.
        /// </summary>
        byte[] Transact(byte station, byte[] pdu, TimeSpan timeout);
    }
}

namespace ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels
{
    /// <summary>The channel interface under the name some module windows use for it.</summary>
    public interface IDataUpdateChannel : ESG.RcWare.SCADA.Runtime.Shared.Channels.IDataUpdateChannel
    {
    }
}
