// Device stand-in: plays the Modbus modules that the tool talks to (and, optionally, the calibrator
// on FormMain.calibratorport). It is not a rebuild of any device: each station is a plain register
// array that keeps what is written, with the type id in register 0 and the firmware in register 1
// (or, for a station flagged "oem", the firmware at 0x3E7 and the type id at 0x3E8, as
// FormTransferChannel.showform reads them for MODULENAME columns 9 and 10). It answers Modbus TCP on
// 127.0.0.1 and Modbus RTU on a serial device path (one end of a socat pty pair), function codes
// 3, 4, 6 and 16, and logs each request on stdout. The calibrator side answers "*IDN?" with an
// identity line and takes every other line (REM, LOC, RANGE_OUT, OUT, ...) without an answer, as the
// calibration code in the module windows and ModComTool/Calib.cs expects.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    class Station
    {
        public byte Address;
        public ushort[] Registers = new ushort[Program.RegisterCount];
    }

    class Program
    {
        public const int RegisterCount = 4096;

        static Dictionary<byte, Station> stations = new Dictionary<byte, Station>();
        static object sync = new object();
        static string calibratorId = "DeviceStandIn,CALYS10,0,1.00";

        const string Usage =
@"DeviceStandIn - plays Modbus modules (and a calibrator) for the tool.

Usage:
  mono DeviceStandIn.exe [--tcp PORT] [--rtu PATH] --station ST:TYPE:FW[:oem] ...
                         [--reg ST:REG=VALUE ...] [--calibrator PATH] [--calibrator-id TEXT]

  --tcp PORT          answer Modbus TCP on 127.0.0.1:PORT (MBAP header, unit id = station)
  --rtu PATH          answer Modbus RTU on the serial device PATH (e.g. one end of a socat pty pair)
  --station ST:TYPE:FW[:oem]
                      a module at station ST (decimal 1-247) with type id TYPE and firmware FW,
                      both hex as in the form names (Form_id_0509_fw_0113 -> 5:0509:0113).
                      Type goes to register 0 and firmware to register 1; with :oem the
                      firmware goes to 0x3E7 and the type to 0x3E8 instead. Repeat for more.
  --reg ST:REG=VALUE  set register REG of station ST to VALUE (decimal, or hex with 0x;
                      a negative value is stored as its 16-bit two's complement). Repeat.
  --calibrator PATH   play the calibrator on the serial device PATH: answers ""*IDN?"" with
                      the identity line, takes other lines (REM, OUT, ...) without an answer
  --calibrator-id TEXT
                      identity line the calibrator gives (default: DeviceStandIn,CALYS10,0,1.00)
  --help              print this text

Each station has 4096 registers (0..4095); a read or write beyond them gets exception 2.
Function codes 3 and 4 read the same array, 6 and 16 write it; other codes get exception 1.
A request to a station that is not played gets no answer (RTU and TCP alike).

Example:
  socat -d -d pty,raw,echo=0,link=/tmp/ttyDEV pty,raw,echo=0,link=/tmp/ttyAPP &
  mono DeviceStandIn.exe --tcp 1502 --rtu /tmp/ttyDEV --station 5:0509:0113 --reg 5:10=215
";

        static int Main(string[] args)
        {
            int tcpPort = 0;
            string rtuPath = null, calibratorPath = null;
            List<string> regs = new List<string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    if (a == "--help" || a == "-h")
                    {
                        Console.Write(Usage);
                        return 0;
                    }
                    if (i + 1 >= args.Length)
                    {
                        throw new ArgumentException("missing value after " + a);
                    }
                    string v = args[++i];
                    switch (a)
                    {
                        case "--tcp": tcpPort = int.Parse(v); break;
                        case "--rtu": rtuPath = v; break;
                        case "--calibrator": calibratorPath = v; break;
                        case "--calibrator-id": calibratorId = v; break;
                        case "--reg": regs.Add(v); break;
                        case "--station": AddStation(v); break;
                        default: throw new ArgumentException("unknown option " + a);
                    }
                }
                foreach (string r in regs)
                {
                    string[] p = r.Split(':', '=');
                    Station st = stations[byte.Parse(p[0])];
                    st.Registers[ParseNumber(p[1])] = (ushort)(ParseNumber(p[2]) & 0xFFFF);
                }
                if (tcpPort == 0 && rtuPath == null && calibratorPath == null)
                {
                    throw new ArgumentException("nothing to serve: give --tcp, --rtu or --calibrator");
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("DeviceStandIn: " + ex.Message + " (see --help)");
                return 2;
            }

            foreach (Station st in stations.Values)
            {
                Log("station " + st.Address + ": reg 0..1 = " + Hex(st.Registers, 0, 2) + ", reg 0x3E7..0x3E8 = " + Hex(st.Registers, 0x3E7, 2));
            }
            if (tcpPort != 0)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, tcpPort);
                listener.Start();
                Log("TCP listening on 127.0.0.1:" + tcpPort);
                Start(() => ServeTcp(listener));
            }
            if (rtuPath != null)
            {
                Stream rtu = OpenSerial(rtuPath);
                Log("RTU on " + rtuPath);
                Start(() => ServeRtu(rtu));
            }
            if (calibratorPath != null)
            {
                Stream cal = OpenSerial(calibratorPath);
                Log("calibrator on " + calibratorPath + ", identity \"" + calibratorId + "\"");
                Start(() => ServeCalibrator(cal));
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void AddStation(string v)
        {
            string[] p = v.Split(':');
            if (p.Length < 3)
            {
                throw new ArgumentException("--station wants ST:TYPE:FW[:oem], got " + v);
            }
            Station st = new Station();
            st.Address = byte.Parse(p[0]);
            ushort type = Convert.ToUInt16(p[1], 16);
            ushort fw = Convert.ToUInt16(p[2], 16);
            if (p.Length > 3 && p[3].ToLowerInvariant() == "oem")
            {
                st.Registers[0x3E7] = fw;
                st.Registers[0x3E8] = type;
            }
            else
            {
                st.Registers[0] = type;
                st.Registers[1] = fw;
            }
            stations[st.Address] = st;
        }

        static int ParseNumber(string s)
        {
            s = s.Trim();
            bool negative = s.StartsWith("-");
            if (negative)
            {
                s = s.Substring(1);
            }
            int n = s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
            return negative ? -n : n;
        }

        static void Start(ThreadStart work)
        {
            Thread t = new Thread(work);
            t.IsBackground = true;
            t.Start();
        }

        static void Log(string line)
        {
            lock (sync)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
                Console.Out.Flush();
            }
        }

        static string Hex(ushort[] regs, int first, int count)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                sb.Append((i > 0 ? " " : "") + "0x" + regs[first + i].ToString("X4"));
            }
            return sb.ToString();
        }

        // Opens a serial device path. System.IO.Ports.SerialPort is tried first; if it cannot
        // open the path, the path is set raw with stty and opened as a plain file.
        static Stream OpenSerial(string path)
        {
            try
            {
                SerialPort sp = new SerialPort(path, 9600, Parity.None, 8, StopBits.One);
                sp.ReadTimeout = 200;
                sp.Open();
                return sp.BaseStream;
            }
            catch (Exception ex)
            {
                Log("SerialPort could not open " + path + " (" + ex.Message + "), using stty raw and a file stream");
                Process.Start("stty", "-F " + path + " raw -echo").WaitForExit();
                return new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
        }

        static int ReadSome(Stream s, byte[] buf)
        {
            while (true)
            {
                try
                {
                    int n = s.Read(buf, 0, buf.Length);
                    if (n > 0)
                    {
                        return n;
                    }
                    Thread.Sleep(20);
                }
                catch (TimeoutException)
                {
                }
            }
        }

        // Answers one request PDU (function code first) for a unit; null means no answer.
        static byte[] Handle(string via, byte unit, byte[] pdu)
        {
            byte fc = pdu[0];
            string head = via + " st" + unit + " fc" + fc + " ";
            Station st;
            // A request to address 0 is answered only if a station 0 was added; the Modbus RTU
            // broadcast rule, under which every slave carries out a write to address 0 and none
            // answers, is not followed here.
            if (!stations.TryGetValue(unit, out st))
            {
                Log(head + "unknown station, no answer");
                return null;
            }
            lock (st)
            {
                int start = pdu.Length >= 3 ? (pdu[1] << 8) | pdu[2] : 0;
                int count = pdu.Length >= 5 ? (pdu[3] << 8) | pdu[4] : 0;
                if ((fc == 3 || fc == 4) && pdu.Length >= 5)
                {
                    if (count < 1 || count > 125)
                    {
                        return ExceptionAnswer(head + "read " + start + " count " + count, fc, 3);
                    }
                    if (start + count > RegisterCount)
                    {
                        return ExceptionAnswer(head + "read " + start + ".." + (start + count - 1), fc, 2);
                    }
                    byte[] resp = new byte[2 + 2 * count];
                    resp[0] = fc;
                    resp[1] = (byte)(2 * count);
                    for (int i = 0; i < count; i++)
                    {
                        resp[2 + 2 * i] = (byte)(st.Registers[start + i] >> 8);
                        resp[3 + 2 * i] = (byte)st.Registers[start + i];
                    }
                    Log(head + "read " + start + ".." + (start + count - 1) + " -> " + Hex(st.Registers, start, count));
                    return resp;
                }
                if (fc == 6 && pdu.Length >= 5)
                {
                    if (start >= RegisterCount)
                    {
                        return ExceptionAnswer(head + "write " + start, fc, 2);
                    }
                    st.Registers[start] = (ushort)count;
                    Log(head + "write " + start + " = " + count + " (0x" + count.ToString("X4") + ")");
                    byte[] resp = new byte[5];
                    Array.Copy(pdu, resp, 5);
                    return resp;
                }
                if (fc == 16 && pdu.Length >= 6)
                {
                    int bytes = pdu[5];
                    if (count < 1 || count > 123 || bytes != 2 * count || pdu.Length < 6 + bytes)
                    {
                        return ExceptionAnswer(head + "write " + start + " count " + count, fc, 3);
                    }
                    if (start + count > RegisterCount)
                    {
                        return ExceptionAnswer(head + "write " + start + ".." + (start + count - 1), fc, 2);
                    }
                    for (int i = 0; i < count; i++)
                    {
                        st.Registers[start + i] = (ushort)((pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i]);
                    }
                    Log(head + "write " + start + ".." + (start + count - 1) + " = " + Hex(st.Registers, start, count));
                    byte[] resp = new byte[5];
                    Array.Copy(pdu, resp, 5);
                    return resp;
                }
                return ExceptionAnswer(head + "request of " + pdu.Length + " bytes", fc, 1);
            }
        }

        static byte[] ExceptionAnswer(string what, byte fc, byte code)
        {
            Log(what + " -> exception " + code);
            return new byte[] { (byte)(fc | 0x80), code };
        }

        static void ServeTcp(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Start(() => ServeTcpClient(client));
            }
        }

        static void ServeTcpClient(TcpClient client)
        {
            string who = "TCP";
            try
            {
                who = "TCP " + client.Client.RemoteEndPoint;
                Log(who + " connected");
                NetworkStream ns = client.GetStream();
                byte[] mbap = new byte[7];
                while (ReadExactly(ns, mbap, 7))
                {
                    int length = (mbap[4] << 8) | mbap[5];
                    if (length < 2 || length > 254)
                    {
                        break;
                    }
                    byte[] pdu = new byte[length - 1];
                    if (!ReadExactly(ns, pdu, pdu.Length))
                    {
                        break;
                    }
                    byte[] resp = Handle("TCP", mbap[6], pdu);
                    if (resp == null)
                    {
                        continue;
                    }
                    byte[] frame = new byte[7 + resp.Length];
                    frame[0] = mbap[0];
                    frame[1] = mbap[1];
                    frame[4] = (byte)((resp.Length + 1) >> 8);
                    frame[5] = (byte)(resp.Length + 1);
                    frame[6] = mbap[6];
                    Array.Copy(resp, 0, frame, 7, resp.Length);
                    ns.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception ex)
            {
                Log(who + " " + ex.Message);
            }
            client.Close();
            Log(who + " closed");
        }

        static bool ReadExactly(Stream s, byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = s.Read(buf, got, count - got);
                if (n <= 0)
                {
                    return false;
                }
                got += n;
            }
            return true;
        }

        static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        static bool CrcOk(List<byte> frame)
        {
            byte[] f = frame.ToArray();
            ushort crc = Crc16(f, f.Length - 2);
            return f[f.Length - 2] == (byte)crc && f[f.Length - 1] == (byte)(crc >> 8);
        }

        // RTU: a frame is as long as its function code says (8 bytes for 3, 4 and 6; 9 plus the
        // byte count for 16); other codes are taken once the bytes so far end in a right CRC.
        // A pause of more than 100 ms drops an unfinished frame.
        static void ServeRtu(Stream port)
        {
            List<byte> frame = new List<byte>();
            byte[] buf = new byte[256];
            Stopwatch sinceLast = Stopwatch.StartNew();
            while (true)
            {
                int n = ReadSome(port, buf);
                if (frame.Count > 0 && sinceLast.ElapsedMilliseconds > 100)
                {
                    Log("RTU dropped " + frame.Count + " bytes of an unfinished frame");
                    frame.Clear();
                }
                sinceLast.Restart();
                for (int i = 0; i < n; i++)
                {
                    frame.Add(buf[i]);
                    if (frame.Count < 4)
                    {
                        continue;
                    }
                    byte fc = frame[1];
                    int expected = fc == 3 || fc == 4 || fc == 6 ? 8 : fc == 16 ? (frame.Count >= 7 ? 9 + frame[6] : 0) : -1;
                    bool complete = expected > 0 ? frame.Count == expected : expected < 0 && CrcOk(frame);
                    if (!complete)
                    {
                        continue;
                    }
                    if (!CrcOk(frame))
                    {
                        Log("RTU st" + frame[0] + " fc" + fc + " bad CRC, dropped");
                        frame.Clear();
                        continue;
                    }
                    byte[] pdu = frame.GetRange(1, frame.Count - 3).ToArray();
                    byte[] resp = Handle("RTU", frame[0], pdu);
                    if (resp != null)
                    {
                        byte[] answer = new byte[resp.Length + 3];
                        answer[0] = frame[0];
                        Array.Copy(resp, 0, answer, 1, resp.Length);
                        ushort crc = Crc16(answer, answer.Length - 2);
                        answer[answer.Length - 2] = (byte)crc;
                        answer[answer.Length - 1] = (byte)(crc >> 8);
                        port.Write(answer, 0, answer.Length);
                        port.Flush();
                    }
                    frame.Clear();
                }
            }
        }

        // Calibrator: line based. "*IDN?" gets the identity line; every other line is a setting
        // (REM, LOC, RANGE_OUT ..., OUT ..., F0, FS, FO, A..., SOUR:..., :INST ...) and gets no answer.
        static void ServeCalibrator(Stream port)
        {
            StringBuilder line = new StringBuilder();
            byte[] buf = new byte[256];
            while (true)
            {
                int n = ReadSome(port, buf);
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buf[i];
                    if (c != '\n')
                    {
                        line.Append(c);
                        continue;
                    }
                    string cmd = line.ToString().Trim();
                    line.Clear();
                    if (cmd.Length == 0)
                    {
                        continue;
                    }
                    // Only "*IDN?" gets an answer here; any other query ending in "?" is logged
                    // and left unanswered, whereas an SCPI instrument answers the queries it
                    // supports.
                    if (cmd.ToUpperInvariant() == "*IDN?")
                    {
                        byte[] answer = Encoding.ASCII.GetBytes(calibratorId + "\n");
                        port.Write(answer, 0, answer.Length);
                        port.Flush();
                        Log("CAL " + cmd + " -> " + calibratorId);
                    }
                    else
                    {
                        Log("CAL " + cmd);
                    }
                }
            }
        }
    }
}
