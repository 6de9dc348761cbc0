/*
 * Detects which serial ports host a supported calibrator, then drives the chosen one to give a
 * resistance, a short, an open circuit or a voltage. The constructor probes every port name found
 * at construction. It sends an identity query over the shared serial port and falls back to a
 * Modbus register check when no known reply arrives. It records the port, model text and a
 * capability tag in the static Founded table. SET searches those tags for the requested quantity,
 * reopens the port, repeats the identity query and sends the matching commands, falling back to
 * Modbus for resistance and open. OPEN does no lookup and reuses the port chosen by the previous
 * SET call, so a searching SET call must come before it.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Modbus_Poll_CS;

namespace ModComTool
{
    /// <summary>
    /// Keeps one probe result per port, plus the state that links successive SET calls: the last
    /// chosen port and the name of the last voltage source used.
    /// </summary>
    class Calib
    {
        /// <summary>
        /// Static, so every instance shares one table and each new Calib replaces it. Rows follow
        /// the order of ports. Column 0 holds the port name, column 1 the model text (empty when
        /// nothing was identified) and column 2 a capability tag that SET searches with Contains.
        /// </summary>
        static public string[,] Founded;
        /// <summary>
        /// Summary built at the end of the constructor: a heading, then one CRLF-separated line per
        /// identified port with its name, model text and tag separated by tabs.
        /// </summary>
        public string message;
        /// <summary>
        /// Set only by the voltage branch of SET. It keeps "none", or its last value, after any
        /// other call.
        /// </summary>
        public string usedkalibrator = "none";
        /// <summary>
        /// Port chosen by the last lookup in SET. The OPEN branch reads it without a lookup of its
        /// own. It stays null until some lookup matches a tag.
        /// </summary>
        private string usedport;

        /// <summary>
        /// Refers to the serial port object held by FormMain, so opening and closing it here acts
        /// on the same instance that code uses. The constructor and every SET call close it before
        /// returning.
        /// </summary>
        private SerialPort Kalibrator = Caldelio.FormMain.calibratorport;
        /// <summary>
        /// One Modbus connection is reused for every probe and setting. Each use opens it on a port
        /// and closes it again on success, failure and exception.
        /// </summary>
        private modbus MODBUS = new modbus();
        /// <summary>
        /// One-register buffer that ModbusReadFunction fills; the device checks compare its element
        /// 0.
        /// </summary>
        private ushort[] mvalues = new ushort[1];
        /// <summary>
        /// Snapshot of port names taken when the object is created. Ports attached later are
        /// neither probed nor searched by SET, whose loops use this array's length as the row count
        /// of Founded.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames(); 

        public Calib()
        {
            // One row per port, so an empty port list leaves the table empty and message holds
            // only its heading. Every row starts with an empty model and tag, which marks it as
            // not identified.
            Founded = new string[ports.Length,3];
            int cc = 0;
            foreach (string p in ports)
            {
                try
                {
                    Founded[cc, 0] = p.ToString();
                    Founded[cc, 1] = "";
                    Founded[cc, 2] = "";
                    // When the shared port is already open, this port is skipped and keeps its
                    // empty fields. The Close after the try then closes the port, so the following
                    // ports are probed normally.
                    if (Kalibrator.IsOpen)
                    {
                    }

                    else
                    {
                        Kalibrator.PortName = p;
                        Kalibrator.BaudRate = 9600;
                        Kalibrator.Open();
                        Kalibrator.ReadTimeout = 500;
                        Kalibrator.DiscardOutBuffer();
                        Kalibrator.DiscardInBuffer();

                        // Identity query. The reply is collected with ReadExisting after a fixed
                        // 500 ms wait, so it holds whatever arrived by then, which may be nothing.
                        Kalibrator.Write("*IDN?\r\n");
                        Thread.Sleep(500);

                        string fcal = Kalibrator.ReadExisting();

                        // Order matters: the three known replies are tested first, and the last
                        // branch takes everything else. The tag sets which SET quantities the port
                        // answers; "URIS", for example, is found by searches for "U", "R" and "S".
                        if (fcal.Contains("CALYS10"))
                        {
                            Founded[cc, 0] = p.ToString();
                            // Substring(0, 25) throws when the reply is shorter than 25
                            // characters; the catch then leaves this port with an empty
                            // model string, so it is left out of the message.
                            Founded[cc, 1] = fcal.Substring(0, 25);
                            Founded[cc, 2] = "URIS";
                            // Sends the same LOC command that SET sends at the end of its remote
                            // sequences, then closes the port.
                            Kalibrator.Write("LOC\n");
                            Kalibrator.Close();
                        }
                        else if (fcal.Contains("RIGOL TECHNOLOGIES,DP832A"))
                        {
                            Founded[cc, 0] = p.ToString();
                            Founded[cc, 1] = fcal.Substring(0, 25);
                            // Tag "US" makes this port a candidate only for voltage and short
                            // searches.
                            Founded[cc, 2] = "US";
                            Kalibrator.Write(":SYST:LOC\r\n");
                            Kalibrator.Close();
                        }
                        else if (fcal.Contains("M622"))
                        {
                            Founded[cc, 0] = p.ToString();
                            Founded[cc, 1] = fcal.Substring(0, 25);
                            // Tag "R2WR4WS" contains "R", "R2W" and "S", so this port answers
                            // resistance, two-wire resistance and short searches. No closing
                            // command is sent for this model.
                            Founded[cc, 2] = "R2WR4WS";
                            Kalibrator.Close();
                        }
                        else if (fcal.Contains(""))//softwareovy mod je predan jako ""   (pokud se pripojuje virt port, tak se vse otevira takhle)
                        {
                            // Contains("") is true for any string, so every reply not matched
                            // above, including an empty one, lands here. The serial port is closed
                            // first so the Modbus connection can open the same port name.
                            Kalibrator.Close();
                            MODBUS.Open(p, 9600, 8, Parity.None, StopBits.One);
                            ModbusReadFunction(1, 1);
                            const ushort fc = 0xF200;
                            // The port counts as a Modbus device only when reading register 1 of
                            // unit 1 reports no error and returns the fixed value in fc. Any other
                            // port keeps its empty row.
                            if (!MODBUS.readerror & mvalues[0] == fc)
                            {
                                Founded[cc, 0] = p.ToString();
                                Founded[cc, 1] = "REDEC (0xF200)";
                                // Tag "RS" places this device in resistance and short searches,
                                // but not in "R2W" or "U" searches.
                                Founded[cc, 2] = "RS";
                                MODBUS.Close();
                            }
                            else
                            {
                                MODBUS.Close();
                            }
                        }
                    }
                }
                catch
                {
                    MODBUS.Close();
                }
                // This Close is reached after both success and failure, so each probe starts with
                // the shared port closed. The Modbus connection is closed on every path as well.
                Kalibrator.Close();
                cc++;
            }
            message = "Founded calibrators:";
            for (int c = 0; c < Founded.GetLength(0); c++)
            {
                // Rows whose model text is empty are left out, so ports that matched nothing or
                // threw during the probe do not appear.
                if (Founded[c, 1] != "")
                {
                    // A Modbus device on COM3 would add "\r\nCOM3", a tab, its model text, a tab
                    // and "RS". Lines follow table order.
                    message = message + "\r\n" + Founded[c, 0] + "\t" + Founded[c, 1] + "\t" + Founded[c, 2];
                }
            }
        }

        /// <summary>
        /// Drives the calibrator for one quantity ("S", "OPEN", "R", "R2W" or "U"), with hodnota as
        /// the value sent to the device. Any other string only closes the port. Each branch is a
        /// separate if, so only one runs per call, though "S" may recurse into "R". The result is
        /// true on every path, so it does not tell the caller whether a device accepted the
        /// setting.
        /// </summary>
        public bool SET(string velicina, double hodnota)
        {
            //SUBRAND
            if (velicina == "S")
            {
                bool done = false;
                try
                {
                    // The loop does not stop at the first match, so the last row whose tag
                    // contains the letter wins. With a "URIS" device on COM1 and an "RS" device on
                    // COM4, "S" selects COM4. When nothing matches, usedport keeps the value from
                    // an earlier call.
                    for (int c = 0; c < ports.Length; c++)
                    {
                        if (Founded[c, 2].Contains(velicina))
                        {
                            usedport = Founded[c, 0];
                        }
                    }
                    // A null usedport makes the PortName setter throw ArgumentNullException. The
                    // empty catch then leaves done false, and the "R" fallback below is tried.
                    Kalibrator.PortName = usedport;
                    Kalibrator.BaudRate = 9600;
                    Kalibrator.Open();
                    Kalibrator.ReadTimeout = 250;

                    Kalibrator.Write("*IDN?\n");
                    Thread.Sleep(250);
                    // ReadLine waits up to ReadTimeout for a newline. A TimeoutException lands in
                    // the empty catch and leaves done false.
                    string rcal = Kalibrator.ReadLine();
                    if (rcal.Contains("M622"))
                    {
                        // Short on this model: remote mode, the FS command, then LOC, with 200 ms
                        // between commands.
                        Kalibrator.Write("REM\n");
                        Thread.Sleep(200);
                        Kalibrator.Write("FS\n");
                        Thread.Sleep(200);
                        Kalibrator.Write("LOC\n");
                        done = true;
                    }
                }
                catch
                {
                }
                Kalibrator.Close();
                // Only the M622 has a short command; the Calys and the decade box are shorted with
                // the 0 ohm setting of the R branch, whose lookup finds the same port (every
                // device that serves S also serves R).
                if (!done)
                {
                    SET("R", 0);
                }
            }

            //OPEN
            if (velicina == "OPEN")
            {
                bool done = false;
                try
                {
                    // No lookup: this branch uses the port chosen by the most recent searching
                    // call. Calling OPEN first leaves usedport null, so the setter throws into the
                    // catch and the Modbus attempt starts with a null port name.
                    Kalibrator.PortName = usedport;
                    Kalibrator.BaudRate = 9600;
                    Kalibrator.Open();
                    Kalibrator.ReadTimeout = 250;
                   
                    Kalibrator.Write("*IDN?\n");
                    Thread.Sleep(250);
                    // Same identity check as the other branches; each known model is switched off
                    // with its own sequence.
                    string ucal = Kalibrator.ReadLine();
                    if (ucal.Contains("CALYS10"))
                    {
                        Kalibrator.Write("REM\n");
                        Thread.Sleep(250);
                        Kalibrator.Write("RANGE_OUT V50\n");
                        Thread.Sleep(250);
                        // 0.0.ToString() gives "0", which has no decimal separator, so no comma
                        // replacement is needed. The line sent is "OUT +0e+0000".
                        string astr = "OUT +" + 0.0.ToString() + "e+0000\n";
                        Kalibrator.Write(astr);
                        Thread.Sleep(250);
                        Kalibrator.Write("LOC\n");
                        done = true;
                    }
                    else if (ucal.Contains("RIGOL TECHNOLOGIES,DP832A"))
                    {
                        Thread.Sleep(250);
                        // Selects channel 2, sets current 1 and voltage 0, then turns that
                        // channel's output off and waits 1000 ms.
                        Kalibrator.Write(":INST CH2\r\n");
                        Thread.Sleep(200);
                        Kalibrator.Write(":CURR 1\r\n");
                        Thread.Sleep(200);
                        Kalibrator.Write(":VOLT " + 0.0.ToString() + "\r\n");
                        Thread.Sleep(200);
                        Kalibrator.Write(":OUTP CH2,OFF\r\n");
                        Thread.Sleep(1000);
                        done = true;
                    }

                    else if (ucal.Contains("M622"))
                    {
                        Kalibrator.Write("REM\n");
                        Thread.Sleep(200);
                        // FO is sent here, while the short branch sends FS.
                        Kalibrator.Write("FO\n");
                        Thread.Sleep(200);
                        Kalibrator.Write("LOC\n");
                        done = true;
                    }
                }
                catch
                {
                }

                if (!done)
                {
                    // Reached when the identity read threw or matched no model. The serial port is
                    // closed so the Modbus connection can take the same port name.
                    Kalibrator.Close();

                    //Software kalibrator             

                    try
                    {
                        MODBUS.Open(usedport, 9600, 8, Parity.None, StopBits.One);
                        ModbusReadFunction(1, 1);
                        const ushort fc = 0xF200;
                        if (!MODBUS.readerror & mvalues[0] == fc)
                        {
                            // After the device check, register 9 is read and 0 is written to
                            // register 5, the same value the resistance branches write before each
                            // setting code.
                            ModbusReadFunction(1, 9);
                            ModbusWriteFunction(1, 5, 0);
                            Thread.Sleep(200);
                            MODBUS.Close();
                        }
                        else
                        {
                            MODBUS.Close();
                        }
                    }
                    catch
                    {
                        MODBUS.Close();
                    }
                }

                // Closes the serial port whichever path ran, including when it was already closed
                // before the Modbus attempt.
                Kalibrator.Close();

            }

            //ODPOR
            if (velicina == "R")
            {
                // Same last-match lookup as the short branch. "R" matches the tags "URIS",
                // "R2WR4WS" and "RS", so with several such devices the one latest in the port list
                // is used.
                for (int c = 0; c < ports.Length; c++)
                {
                    if (Founded[c, 2].Contains(velicina))
                    {
                        usedport = Founded[c, 0];
                    }
                }
                bool done = false;
                try
                {
                    Kalibrator.PortName = usedport;
                    Kalibrator.BaudRate = 9600;
                    Kalibrator.Open();
                    Kalibrator.ReadTimeout = 500;

                    Kalibrator.Write("*IDN?\n");
                    Thread.Sleep(500);
                    string rcal = Kalibrator.ReadLine();
                    if (rcal.Contains("CALYS10"))
                    {
                        Kalibrator.Write("REM\n");
                        Thread.Sleep(500);
                        Kalibrator.Write("RANGE_OUT OHM5000\n");
                        Thread.Sleep(500);
                        // hodnota.ToString() follows the current culture, so 12.5 may come out as
                        // "12,5". Replace turns that into "12.5", and the line sent is "OUT
                        // +12.5e+0000".
                        string astr = "OUT +" + hodnota.ToString().Replace(',', '.') + "e+0000\n";
                        Kalibrator.Write(astr);
                        Thread.Sleep(500);
                        Kalibrator.Write("LOC\n");
                        done = true;
                    }

                    else if (rcal.Contains("M622"))
                    {
                        Thread.Sleep(200);
                        // Sends F0, then FS for a value of exactly 0, or "A" followed by the value
                        // otherwise (100 gives "A100"). This branch sends neither REM nor LOC.
                        Kalibrator.Write("F0\n");
                        if (hodnota == 0.0)
                        {
                            Kalibrator.Write("FS\n");
                        }
                        else
                        {
                            Kalibrator.Write("A" + hodnota.ToString().Replace(',', '.') + "\n");
                        }
                        done = true;
                    }
                }
                catch
                {
                }

                //software kalibrator

                if (!done)
                {
                    try
                    {

                        // Closes the serial port before Modbus opens the same name. This runs both
                        // when the serial attempt threw and when it matched no model.
                        Kalibrator.Close();
                        MODBUS.Open(usedport, 9600, 8, Parity.None, StopBits.One);
                        ModbusReadFunction(1, 1);
                        const ushort fc = 0xF200;
                        if (!MODBUS.readerror & mvalues[0] == fc)
                        {
                            ModbusReadFunction(1, 9);
                            // Each supported resistance is set by writing 0 to register 5 and then
                            // a fixed code for that value, with 20 ms after each write. The 0 case
                            // is a separate if, but 0 equals none of the later values, so only its
                            // pair of writes happens.
                            if (hodnota == 0)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0001);
                                Thread.Sleep(20);
                            }

                            // Values are compared exactly as doubles, so only the listed values
                            // produce a write. Anything else, such as 150 or 975.60001, leaves
                            // register 5 unchanged after the device check.
                            if (hodnota == 100)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0002);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 125)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0004);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 126)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0006);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 220)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0008);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 800)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0010);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 975.6)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0060);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 1600)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0020);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 2500)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0040);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 5000)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0080);
                                Thread.Sleep(20);
                            }
                            // Closing here, in the else and in the catch keeps the Modbus
                            // connection closed on every exit from this block.
                            MODBUS.Close();
                        }
                        else
                        {
                            MODBUS.Close();
                        }
                    }
                    catch
                    {
                        MODBUS.Close();
                    }
                }

                Kalibrator.Close();
            }

            //ODPOR 2W  
            if (velicina == "R2W")
            {
                // Only the "R2WR4WS" tag contains "R2W", so this branch finds just that kind of
                // device. Without one, usedport keeps its earlier value.
                for (int c = 0; c < ports.Length; c++)
                {
                    if (Founded[c, 2].Contains(velicina))
                    {
                        usedport = Founded[c, 0];
                    }
                }
                bool done = false;
                try
                {
                    Kalibrator.PortName = usedport;
                    Kalibrator.BaudRate = 9600;
                    Kalibrator.Open();
                    Kalibrator.ReadTimeout = 500;

                    Kalibrator.Write("*IDN?\n");
                    Thread.Sleep(500);
                    string rcal = Kalibrator.ReadLine();
                    if (rcal.Contains("CALYS10"))
                    {
                        Kalibrator.Write("REM\n");
                        Thread.Sleep(500);
                        Kalibrator.Write("RANGE_OUT OHM5000\n");
                        Thread.Sleep(500);
                        string astr = "OUT +" + hodnota.ToString().Replace(',', '.') + "e+0000\n";
                        Kalibrator.Write(astr);
                        Thread.Sleep(500);
                        Kalibrator.Write("LOC\n");
                        done = true;
                    }

                    else if (rcal.Contains("M622"))
                    {
                        Thread.Sleep(200);
                        Kalibrator.Write("F0\n");
                        if (hodnota == 0.0)
                        {
                            Kalibrator.Write("FS\n");
                        }
                        else
                        {
                            // Differs from the "R" branch only by W0 and a 500 ms wait before the
                            // value; the zero case still sends FS.
                            Kalibrator.Write("W0\n");
                            Thread.Sleep(500);
                            Kalibrator.Write("A" + hodnota.ToString().Replace(',', '.') + "\n");
                        }
                        done = true;
                    }
                }
                catch
                {
                }

                //software kalibrator

                if (!done)
                {
                    try
                    {
                    
                        // Same Modbus fallback and value table as the "R" branch.
                        Kalibrator.Close();
                        MODBUS.Open(usedport, 9600, 8, Parity.None, StopBits.One);
                        ModbusReadFunction(1, 1);
                        const ushort fc = 0xF200;
                        if (!MODBUS.readerror & mvalues[0] == fc)
                        {
                            ModbusReadFunction(1, 9);
                            if (hodnota == 0)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0001);
                                Thread.Sleep(20);
                            }

                            if (hodnota == 100)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0002);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 125)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0004);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 126)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0006);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 220)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0008);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 800)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0010);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 975.6)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0060);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 1600)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0020);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 2500)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0040);
                                Thread.Sleep(20);
                            }
                            else if (hodnota == 5000)
                            {
                                ModbusWriteFunction(1, 5, 0x0000);
                                Thread.Sleep(20);
                                ModbusWriteFunction(1, 5, 0x0080);
                                Thread.Sleep(20);
                            }
                            MODBUS.Close();
                        }
                        else
                        {
                            MODBUS.Close();
                        }
                    }
                    catch
                    {
                        MODBUS.Close();
                    }
                }

                Kalibrator.Close();
            }

            //NAPETI
            if (velicina == "U")
            {
                bool done = false;
                try
                {
                    // The lookup sits inside the try here. "U" matches the tags "URIS" and "US",
                    // with the usual last-match rule.
                    for (int c = 0; c < ports.Length; c++)
                    {
                        if (Founded[c, 2].Contains("U"))
                        {
                            usedport = Founded[c, 0];
                        }
                    }
                    Kalibrator.PortName = usedport;
                    Kalibrator.BaudRate = 9600;
                    Kalibrator.Open();
                    Kalibrator.ReadTimeout = 500;

                    Kalibrator.Write("*IDN?\n");
                    Thread.Sleep(500);
                    // Uses ReadExisting after the 500 ms wait rather than ReadLine, so the reply
                    // is whatever has arrived by then and no timeout is raised.
                    string ucal = Kalibrator.ReadExisting();
                    if (ucal.Contains("CALYS10"))
                    {
                        Kalibrator.Write("REM\n");
                        Thread.Sleep(500);
                        Kalibrator.Write("RANGE_OUT V50\n");
                        Thread.Sleep(500);
                        string astr = "OUT +" + hodnota.ToString().Replace(',', '.') + "e+0000\n";
                        Kalibrator.Write(astr);
                        Thread.Sleep(500);
                        Kalibrator.Write("LOC\n");

                        // usedkalibrator records which source last took a voltage. It is set only
                        // when that device's sequence finished without an exception.
                        usedkalibrator = "CALYS10";
                        done = true;
                    }

                    else if (ucal.Contains("RIGOL TECHNOLOGIES,DP832A"))
                    {
                        Thread.Sleep(200);
                        Kalibrator.Write(":INST CH2\r\n");
                        Thread.Sleep(200);
                        Kalibrator.Write(":CURR 1\r\n");
                        Thread.Sleep(200);
                        // Channel 2 gets current 1 and the requested voltage, formatted like the
                        // resistance values, and its output is switched on. :SYST:LOC, the same
                        // command the constructor sends to this model, follows after a 1000 ms
                        // wait.
                        Kalibrator.Write(":VOLT " + hodnota.ToString().Replace(',', '.') + "\r\n");
                        Thread.Sleep(200);
                        Kalibrator.Write(":OUTP CH2,ON\r\n");
                        Thread.Sleep(1000);
                        Kalibrator.Write(":SYST:LOC\r\n");

                        usedkalibrator = "RIGOL";
                        MODBUS.Close();
                        done = true;
                    }  
                     

                }
                catch
                {
                    MODBUS.Close();
                }
                // No Modbus fallback exists for voltage; when neither model answered, nothing is
                // set.
                if (!done)
                {
                    MODBUS.Close();
                }
            }

            // This final Close runs for every quantity, including unknown strings.
            Kalibrator.Close();
            return true;
        }

        /// <summary>
        /// Reads one holding register of the given unit with function code 3 into mvalues. The
        /// register argument is 1-based and becomes a 0-based address, so register 1 reads address
        /// 0. In the default unchecked context, passing 0 would wrap to 65535.
        /// </summary>
        private void ModbusReadFunction(byte address, ushort register)
        {
            MODBUS.SendFc3(address, (ushort)(register - 1), 1, ref mvalues);
        }

        /// <summary>
        /// Writes one register with function code 16 from a new one-element array. The same 1-based
        /// conversion turns register 5 into address 4.
        /// </summary>
        private void ModbusWriteFunction(byte address, ushort register, ushort setvalue)
        {
            var mwvalues = new ushort[1]; mwvalues[0] = setvalue;
            MODBUS.SendFc16(address, (ushort)(register - 1), 1, mwvalues);
        }
    }
}
