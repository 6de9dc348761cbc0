// Stands in for the outside serial Modbus master Modbus_Poll_CS.modbus (used by
// FormDefaultModule, ModComTool.Calib, Form_id_F204_fw_0110 and Form_id_F20E_fw_0111): Modbus RTU
// over System.IO.Ports with CRC-16, function 3 (read holding registers) and function 16 (write
// multiple registers). readerror is true when the last request got no valid answer.
using System;
using System.IO.Ports;

namespace Modbus_Poll_CS
{
    public class modbus
    {
        private SerialPort sp = new SerialPort();

        public bool readerror = false;

        public bool Open(string portName, int baudRate, int databits, Parity parity, StopBits stopBits)
        {
            if (sp.IsOpen)
            {
                sp.Close();
            }
            sp.PortName = portName;
            sp.BaudRate = baudRate;
            sp.DataBits = databits;
            sp.Parity = parity;
            sp.StopBits = stopBits;
            sp.ReadTimeout = 1000;
            sp.WriteTimeout = 1000;
            sp.Open();
            return sp.IsOpen;
        }

        public bool Close()
        {
            if (sp.IsOpen)
            {
                sp.Close();
            }
            return true;
        }

        private static ushort CRC(byte[] message, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= message[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }
            return crc;
        }

        /// <summary>
        /// Sends the request (CRC appended here) and reads the answer of expectedLength bytes, or
        /// the 5 bytes of an exception answer. Returns null when no valid answer came.
        /// </summary>
        private byte[] Transfer(byte[] request, int expectedLength)
        {
            if (!sp.IsOpen)
            {
                return null;
            }
            ushort crc = CRC(request, request.Length - 2);
            request[request.Length - 2] = (byte)(crc & 0xFF);
            request[request.Length - 1] = (byte)(crc >> 8);
            try
            {
                sp.DiscardInBuffer();
                sp.Write(request, 0, request.Length);
                byte[] response = new byte[expectedLength];
                int count = 0;
                while (count < expectedLength)
                {
                    count += sp.Read(response, count, expectedLength - count);
                    // An exception answer has the function code with bit 7 set and is 5 bytes long
                    if (count >= 5 && (response[1] & 0x80) != 0)
                    {
                        return null;
                    }
                }
                if (response[0] != request[0] || response[1] != request[1])
                {
                    return null;
                }
                crc = CRC(response, expectedLength - 2);
                if (response[expectedLength - 2] != (byte)(crc & 0xFF) || response[expectedLength - 1] != (byte)(crc >> 8))
                {
                    return null;
                }
                return response;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Function 3: reads the given number of holding registers from start of the station address
        /// into values.
        /// </summary>
        public bool SendFc3(byte address, ushort start, ushort registers, ref ushort[] values)
        {
            byte[] request = new byte[8];
            request[0] = address;
            request[1] = 3;
            request[2] = (byte)(start >> 8);
            request[3] = (byte)(start & 0xFF);
            request[4] = (byte)(registers >> 8);
            request[5] = (byte)(registers & 0xFF);
            byte[] response = Transfer(request, 5 + 2 * registers);
            if (response == null || response[2] != 2 * registers)
            {
                readerror = true;
                return false;
            }
            if (values == null || values.Length < registers)
            {
                values = new ushort[registers];
            }
            for (int i = 0; i < registers; i++)
            {
                values[i] = (ushort)((response[3 + 2 * i] << 8) | response[4 + 2 * i]);
            }
            readerror = false;
            return true;
        }

        /// <summary>
        /// Function 16: writes the given number of registers from values to start of the station
        /// address.
        /// </summary>
        public bool SendFc16(byte address, ushort start, ushort registers, ushort[] values)
        {
            byte[] request = new byte[9 + 2 * registers];
            request[0] = address;
            request[1] = 16;
            request[2] = (byte)(start >> 8);
            request[3] = (byte)(start & 0xFF);
            request[4] = (byte)(registers >> 8);
            request[5] = (byte)(registers & 0xFF);
            request[6] = (byte)(2 * registers);
            for (int i = 0; i < registers; i++)
            {
                request[7 + 2 * i] = (byte)(values[i] >> 8);
                request[8 + 2 * i] = (byte)(values[i] & 0xFF);
            }
            byte[] response = Transfer(request, 8);
            if (response == null || response[2] != request[2] || response[3] != request[3] || response[4] != request[4] || response[5] != request[5])
            {
                readerror = true;
                return false;
            }
            readerror = false;
            return true;
        }
    }
}
