/*
 * Runs a bench test of an analog-input module against an external calibrator on a serial port,
 * then an optional relay walk. For each checked range box it probes every name in ports with an
 * identification query. On the first recognised calibrator it writes a zero, a full-scale and a
 * half-scale setpoint, calling SetMaskValue pairs in between, then reads one raw value through the
 * driver and grades its distance from an expected count. Results go to TbInfo as OK or BAD lines,
 * and a range with no matching port gets a not-found line. Afterwards the port is closed, fixed
 * SetMaskValue settings are written, ReadAIRange runs with allowwrite cleared, and ReadingTimer is
 * enabled on both the normal and the exception path.
 */
using System;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;

namespace Caldelio {
    public partial class FormMXIO_fw_0008 : Form {
        /// <summary>
        /// Blocks the calling thread for the whole run. Each calibrator test sleeps 18000 ms in
        /// fixed steps, plus 1000 ms for every port that has to be closed before reopening, and
        /// modal message boxes wait for the operator. The four delay locals are in milliseconds.
        /// CalibratorControl paces the CALYS10 branches, RelayControl the MEATE branches and
        /// valueMeasure the Calys 75 branches, while MeasureControl follows every SetMaskValue
        /// pair. Changing one of the first three delays therefore alters only the calibrator family
        /// that uses it.
        /// </summary>
        private void kalibrujnew() {
            Int32 kalibrujDelay_RelayControl = 2000; // kontrola pozice relatek
            Int32 kalibrujDelay_CalibratorControl = 2000; // kontrola pozice kalibratoru
            Int32 kalibrujDelay_valueMeasure = 2000; // doba cekani na ustaleni hodnoty na vstupech
            // Used twice in every test: once after each SetMaskValue pair and once more just
            // before the reading. That makes 12000 of the 18000 ms each test sleeps.
            Int32 kalibrujDelay_MeasureControl = 4000; // kontrola ustaleni namerene hodnoty

            // Only exceptions raised outside the per-port try blocks reach the catch at the
            // bottom. These come from the prompts, the closing SetMaskValue calls, ReadAIRange and
            // the relay walk. Anything thrown while probing or measuring on a port is swallowed
            // where it happens, and the scan moves on to the next port name.
            try {

                // The non-short-circuit | reads both Checked properties and gives the same result
                // as || here. The prompt is shown once when either AI1 range test is selected,
                // before any port is touched. MessageBox.Show does not return until the operator
                // clicks OK.
                if (ChBRange1.Checked | ChBRange2.Checked) {

                    String message = "Connect calibrator on clips AI1 - AGND";
                    String caption = "Connect calibrator";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult connectnotice = MessageBox.Show(message, caption, buttons);

                }

                // Appended whether or not any range box is checked and before any calibrator has
                // been found. The search for a calibrator happens separately inside each range
                // test below.
                TbInfo.AppendText("Calibrator connected\r\n");
                TbInfo.AppendText("Calibrating...\r\n");

                // range 0 - 1600R

                if (ChBRange1.Checked) {

                    // Tries each name in ports in order. The first port whose reply contains
                    // CALYS10 or MEATE runs the 1600 Ω test and jumps to Range1Done, so later
                    // ports are not tried. If ports is empty, or every port throws or answers with
                    // some other string, the loop ends and the not-found line below is written.
                    foreach (String port in ports)
                        try {

                            // SerialPort does not allow PortName to change while the port is open,
                            // so any port left open by an earlier range or an earlier non-matching
                            // name is closed first. At most one port is therefore open at a time.
                            // The 1000 ms pause separates the close from the next Open.
                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port; CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();

                            // ReadLine below waits at most 1000 ms for a newline-terminated reply.
                            // A port that stays silent throws TimeoutException, which the empty
                            // catch turns into a move to the next port name.
                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?\n");

                            // Matching uses the ordinal, case-sensitive String.Contains, so the
                            // reply must hold CALYS10 or MEATE in exactly that case. A reply that
                            // matches neither leaves the port open, and the loop continues.
                            var IdentificationString = CalibratorSerialPort.ReadLine();

                            // CALYS10
                            if (IdentificationString.Contains("CALYS10")) {

                                // rezistencni mod + zmena dane range az behem mereni
                                CalibratorSerialPort.Write("REM\n"); SetMaskValue(0xFFFF, 13107, 6); SetMaskValue(0xFFFF, 13107, 7);

                                // The CALYS10 is put into its OHM5000 output range for both the
                                // 1600 Ω and the 5000 Ω tests; only the OUT setpoints differ.
                                // Every OUT command uses the same mantissa-and-exponent text form,
                                // for example +1.6000e+0003 for 1600.
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n"); // nastav na nulu

                                // Order from here: setpoint 0, pause, a SetMaskValue pair ending
                                // in 0b00100000, pause, setpoint 1600, pause, a pair ending in
                                // 0b01000000, pause, setpoint 800, then the reading. Each pair is
                                // called while the calibrator still holds the setpoint written
                                // just before it. Swapping writes and pairs would match each call
                                // with a different output.
                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                // Both calls target index 4. The first passes the same literal
                                // 0b10000000 as mask and value. The second masks 0b11110000 and
                                // sets a single bit inside that group, 0b00100000 here and
                                // 0b01000000 in the next pair. That bit is the only difference
                                // between the two steps.
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 4); SetMaskValue(0b0000000011110000, 0b0000000000100000, 4); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                // Full-scale setpoint for this range, applied before the second
                                // pair.
                                CalibratorSerialPort.Write("OUT +1.6000e+0003\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 4); SetMaskValue(0b0000000011110000, 0b0000000001000000, 4); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                // Half of full scale is the check point. The grading below expects
                                // 8000 counts for 800 Ω, which is 10 counts per ohm and matches
                                // the division by 10 used for the ohm figure.
                                CalibratorSerialPort.Write("OUT +8.0000e+0002\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                // The two sleeps back to back give 6000 ms between the last
                                // setpoint and the reading.
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // The AI1-AI8 blocks pass 37 here, and the AI9-AI16 blocks pass
                                // 45. After UpdateItem refreshes mStatusItem, mStatus is cast to
                                // CommunicationVariable and read as a raw Int64 with
                                // ValueReadScaling. A failing cast or read is swallowed by the
                                // per-port catch.
                                CreateAndRegisterVariables(37);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                // Narrowing to Int16 keeps the low 16 bits in the default
                                // unchecked context, so a raw value above 32767 comes out
                                // negative. The largest expected count in this method, 25000,
                                // still fits. The result goes into the longvalue member rather
                                // than a local, so it stays set after the test ends.
                                longvalue = (Int16)value;

                                // dif is the absolute error in raw counts and is printed as Dev.
                                // pieces. Example: longvalue 8006 gives dif 6, under the limit, so
                                // the line ends |OK|; longvalue 7985 gives dif 15 and |BAD|.
                                Double dif = Math.Abs(longvalue - 8000);

                                // realdif keeps the sign and converts counts to ohms by dividing
                                // by 10. Example: 7985 gives -15, then -1.5, which F1 formats with
                                // one decimal using the current culture's decimal separator.
                                Double realdif = longvalue - 8000;
                                realdif = realdif / 10;
                                String stredif = String.Format("{0:F1}", realdif);

                                // The limit is strict, so a deviation of exactly 10 counts (1.0 Ω
                                // on this range) is reported as BAD.
                                if (dif < 10) {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|BAD|\r\n");
                                }

                                // Calys 10

                                CalibratorSerialPort.Write("RANGE_OUT V5\n"); CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                // Before this, the CALYS10 is switched to the V5 range with zero
                                // output; LOC is then sent twice. DiscardOutBuffer drops any bytes
                                // still queued for transmission. The port stays open, and the next
                                // range scan or the close after all tests shuts it.
                                CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.DiscardOutBuffer();
                                // goto leaves both the try and the foreach and skips the not-found
                                // message. A plain break would exit the loop but still fall
                                // through to that message.
                                goto Range1Done;

                            }

                            // MEATE
                            if (IdentificationString.Contains("MEATE")) {

                                // rezistencni mod + zmena dane range az behem mereni
                                CalibratorSerialPort.Write("FO\n"); TbInfo.AppendText("Meatest M-622 connected! (" + port + ")\r\n"); SetMaskValue(0xFFFF, 13107, 6); SetMaskValue(0xFFFF, 13107, 7);
                                // The MEATE branch names the meter and its port in TbInfo. It
                                // passes SetMaskValue the same 13107 on 6 and 7 as the CALYS10
                                // branch. The command strings are sent exactly as written: FO uses
                                // the letter O and F0 the digit zero, so they are distinct
                                // commands.
                                CalibratorSerialPort.Write("FS\n");

                                // This branch paces with kalibrujDelay_RelayControl instead of
                                // CalibratorControl. Both are 2000 ms, so its total sleep matches
                                // the CALYS10 branch. The first pair follows FO and FS with no
                                // setpoint written in between.
                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 4); SetMaskValue(0b0000000011110000, 0b0000000000100000, 4); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                // F0 and then A1600.0 are written before the second pair. The
                                // half-scale A800.0 below is held for the reading and graded
                                // against 8000 counts.
                                CalibratorSerialPort.Write("F0\n"); CalibratorSerialPort.Write("A1600.0\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 4); SetMaskValue(0b0000000011110000, 0b0000000001000000, 4); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("A800.0\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // Readback and grading from here on are the same as in the CALYS10
                                // branch: index 37, an expected count of 8000, 10 counts per ohm,
                                // and a limit of fewer than 10 counts.
                                CreateAndRegisterVariables(37);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                Double dif = Math.Abs(longvalue - 8000);

                                Double realdif = longvalue - 8000;
                                realdif = realdif / 10;
                                String stredif = String.Format("{0:F1}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|BAD|\r\n");
                                }

                                // Meatest M-622
                                CalibratorSerialPort.Write("FO\n");
                                // This branch ends after the single FO write: it sends no range
                                // reset and no LOC, and discards no buffers before jumping past
                                // the not-found line.
                                goto Range1Done;

                            }
                            
                        }

                        catch { }

                    // Reached only when the loop ends without a goto. That happens when no port
                    // gave a matching reply, or every attempt threw, including a throw during
                    // measurement after a match.
                    TbInfo.AppendText("None connected calibrator!\r\n");
                    // A C# label must precede a statement, hence the empty statement. The label
                    // sits inside the if, so each range test has its own jump target.
                    Range1Done:;

                }

                // range 0 - 5000R

                if (ChBRange2.Checked) {

                    // Same scan as the 1600 Ω test. The port left open there is closed and
                    // reopened here even when it has the same name, which costs the 1000 ms pause
                    // again.
                    foreach (String port in ports)
                        try {

                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port; CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();

                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?\n");

                            var IdentificationString = CalibratorSerialPort.ReadLine();

                            // CALYS10
                            if (IdentificationString.Contains("CALYS10")) {

                                // rezistencni mod + zmena dane range az behem mereni
                                CalibratorSerialPort.Write("REM\n"); SetMaskValue(0xFFFF, 21845, 6); SetMaskValue(0xFFFF, 21845, 7);

                                // For 5000 Ω, SetMaskValue on 6 and 7 gets 21845 instead of 13107.
                                // The setpoints become 5000 for full scale and 2500 for half
                                // scale, while the output range stays OHM5000.
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n"); // nastav na nulu

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 4); SetMaskValue(0b0000000011110000, 0b0000000000100000, 4); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("OUT +5.000e+0003\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 4); SetMaskValue(0b0000000011110000, 0b0000000001000000, 4); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                // Half-scale setpoint; at 10 counts per ohm the expected reading
                                // is 25000 counts.
                                CalibratorSerialPort.Write("OUT +2.5000e+0003\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // Same index 37 readback as the 1600 Ω test; only the expected
                                // count changes.
                                CreateAndRegisterVariables(37);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                // Expected 25000 counts. Example: a reading of 25012 gives dif 12,
                                // so BAD, with realdif 1.2 Ω. Because of the Int16 narrowing, any
                                // raw value from 32768 to 65535 becomes negative, which gives a
                                // dif above 25000 and a BAD grade.
                                Double dif = Math.Abs(longvalue - 25000);

                                Double realdif = longvalue - 25000;
                                realdif = realdif / 10;
                                String stredif = String.Format("{0:F1}", realdif);

                                // Both resistance ranges scale at 10 counts per ohm, so passing
                                // means a deviation under 1.0 Ω here as well.
                                if (dif < 10) {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|BAD|\r\n");
                                }

                                // Calys 10

                                CalibratorSerialPort.Write("RANGE_OUT V5\n"); CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                // Same CALYS10 exit as the 1600 Ω test: V5 range at zero, LOC
                                // twice, and the output buffer discarded.
                                CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.DiscardOutBuffer();

                                // Jumps past the not-found line exactly as Range1Done does for the
                                // first test.
                                goto Range2Done;

                            }

                            // Same MEATE sequence as the 1600 Ω test, with 21845 passed to
                            // SetMaskValue and A5000.0 and A2500.0 as setpoints.
                            if (IdentificationString.Contains("MEATE")) {

                                // rezistencni mod + zmena dane range az behem mereni
                                CalibratorSerialPort.Write("FO\n"); TbInfo.AppendText("Meatest M-622 connected! (" + port + ")\r\n"); SetMaskValue(0xFFFF, 21845, 6); SetMaskValue(0xFFFF, 21845, 7);
                                CalibratorSerialPort.Write("FS\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 4); SetMaskValue(0b0000000011110000, 0b0000000000100000, 4); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                // F0 precedes the full-scale A5000.0 so that both are written
                                // before the second SetMaskValue pair.
                                CalibratorSerialPort.Write("F0\n"); CalibratorSerialPort.Write("A5000.0\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 4); SetMaskValue(0b0000000011110000, 0b0000000001000000, 4); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("A2500.0\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                CreateAndRegisterVariables(37);
                                mDriver.UpdateItem(mStatusItem);
                                // Index 37 read with the same scaling; the expected count below is
                                // 25000.
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                Double dif = Math.Abs(longvalue - 25000);

                                Double realdif = longvalue - 25000;
                                realdif = realdif / 10;
                                String stredif = String.Format("{0:F1}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|BAD|\r\n");
                                }

                                // Meatest M-622
                                CalibratorSerialPort.Write("FO\n");
                                // As in the other MEATE exits, only FO is sent before leaving.
                                goto Range2Done;

                            }

                        }

                        catch { }

                    // Written only when no port completes a matching branch for the 5000 Ω test.
                    TbInfo.AppendText("None connected calibrator!\r\n");
                    Range2Done:;

                }

                // AI9-AI16 -----------------------------------------

                // range 0 - 1600R

                if (ChBRange5.Checked | ChBRange6.Checked | ChBRange3.Checked | ChBRange4.Checked) {

                    // Shown once if any of boxes 3 to 6 is checked. All four AI9-AI16 tests then
                    // run after this single prompt without asking again. The operator must click
                    // OK before any probing continues.
                    String message = "Connect calibrator on clips AI9 - AGND";
                    String caption = "Connect calibrator";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult connectnotice = MessageBox.Show(message, caption, buttons);

                }

                // AI9-AI16 version of the 1600 Ω test. SetMaskValue targets 8 and 9 with the range
                // value and index 5 for the step pairs. CreateAndRegisterVariables is called with
                // 45 instead of 37.
                if (ChBRange3.Checked) {

                    foreach (String port in ports)
                        try {

                            // Same close, pause and reopen per port name as the AI1 scans, at 9600
                            // baud with a 1000 ms read timeout.
                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port; CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();

                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?\n");

                            var IdentificationString = CalibratorSerialPort.ReadLine();

                            // CALYS10
                            if (IdentificationString.Contains("CALYS10")) {

                                // rezistencni mod + zmena dane range az behem mereni
                                CalibratorSerialPort.Write("REM\n"); SetMaskValue(0xFFFF, 13107, 8); SetMaskValue(0xFFFF, 13107, 9);

                                // OHM5000 again serves the 1600 Ω test; 13107 on 8 and 9 is what
                                // distinguishes it from the 5000 Ω test.
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n"); // nastav na nulu

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                // Index 5 replaces index 4 for the AI9-AI16 pairs. The mask and
                                // value literals are identical to the AI1 blocks.
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000000100000, 5); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("OUT +1.6000e+0003\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000001000000, 5); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("OUT +8.0000e+0002\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // 45 is used for every AI9-AI16 readback, both resistance and
                                // voltage.
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                // Expected 8000 counts at 800 Ω, with the same strict limit of 10
                                // counts.
                                Double dif = Math.Abs(longvalue - 8000);

                                Double realdif = longvalue - 8000;
                                realdif = realdif / 10;
                                String stredif = String.Format("{0:F1}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|BAD|\r\n");
                                }

                                // Calys 10

                                CalibratorSerialPort.Write("RANGE_OUT V5\n"); CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.DiscardOutBuffer();
                                // Jumps to Range3Done, skipping the not-found line for this test.
                                goto Range3Done;

                            }

                            // MEATE
                            if (IdentificationString.Contains("MEATE")) {

                                // rezistencni mod + zmena dane range az behem mereni
                                CalibratorSerialPort.Write("FO\n"); TbInfo.AppendText("Meatest M-622 connected! (" + port + ")\r\n"); SetMaskValue(0xFFFF, 13107, 8); SetMaskValue(0xFFFF, 13107, 9);
                                // MEATE branch for AI9-AI16 at 1600 Ω: same commands as the AI1
                                // MEATE branch, with the settings written to 8, 9 and 5.
                                CalibratorSerialPort.Write("FS\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000000100000, 5); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("F0\n"); CalibratorSerialPort.Write("A1600.0\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000001000000, 5); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("A800.0\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // Same readback through index 45 as the CALYS10 branch above.
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                Double dif = Math.Abs(longvalue - 8000);

                                Double realdif = longvalue - 8000;
                                realdif = realdif / 10;
                                String stredif = String.Format("{0:F1}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|BAD|\r\n");
                                }

                                // Meatest M-622
                                CalibratorSerialPort.Write("FO\n");
                                // Leaves the loop after FO, so any later port names are not
                                // probed.
                                goto Range3Done;

                            }

                        }

                        catch { }

                    // Written only if neither branch completed on any port.
                    TbInfo.AppendText("None connected calibrator!\r\n");
                    Range3Done:;

                }

                // range 0 - 5000R

                if (ChBRange4.Checked) {

                    // AI9-AI16 version of the 5000 Ω test, using 21845 on 8 and 9 and the step
                    // pairs on 5.
                    foreach (String port in ports)
                        try {

                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port; CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();

                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?\n");

                            var IdentificationString = CalibratorSerialPort.ReadLine();

                            // CALYS10
                            if (IdentificationString.Contains("CALYS10")) {

                                // rezistencni mod + zmena dane range az behem mereni
                                CalibratorSerialPort.Write("REM\n"); SetMaskValue(0xFFFF, 21845, 8); SetMaskValue(0xFFFF, 21845, 9);

                                // OHM5000 covers the 5000 Ω full scale used here.
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n"); // nastav na nulu

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000000100000, 5); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                // Full scale 5000 Ω, written before the second SetMaskValue pair
                                // on index 5.
                                CalibratorSerialPort.Write("OUT +5.0000e+0003\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000001000000, 5); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("OUT +2.5000e+0003\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // Read through 45, then graded against 25000 counts below.
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                // Example: 24995 gives dif 5, OK, and realdif -0.5 Ω; 25010 gives
                                // dif 10, BAD, at +1.0 Ω.
                                Double dif = Math.Abs(longvalue - 25000);

                                Double realdif = longvalue - 25000;
                                realdif = realdif / 10;
                                String stredif = String.Format("{0:F1}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|BAD|\r\n");
                                }

                                // Calys 10

                                CalibratorSerialPort.Write("RANGE_OUT V5\n"); CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.DiscardOutBuffer();

                                // Jumps to Range4Done after the CALYS10 has been returned to V5 at
                                // zero.
                                goto Range4Done;

                            }

                            // MEATE branch for the AI9-AI16 5000 Ω test, with A5000.0 and A2500.0.
                            if (IdentificationString.Contains("MEATE")) {

                                // rezistencni mod + zmena dane range az behem mereni
                                CalibratorSerialPort.Write("FO\n"); TbInfo.AppendText("Meatest M-622 connected! (" + port + ")\r\n"); SetMaskValue(0xFFFF, 21845, 8); SetMaskValue(0xFFFF, 21845, 9);
                                CalibratorSerialPort.Write("FS\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000000100000, 5); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("F0\n"); CalibratorSerialPort.Write("A5000.0\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000001000000, 5); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("A2500.0\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_RelayControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // Same index 45 readback and 25000-count grading as the CALYS10
                                // branch.
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                Double dif = Math.Abs(longvalue - 25000);

                                Double realdif = longvalue - 25000;
                                realdif = realdif / 10;
                                String stredif = String.Format("{0:F1}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " Ohm\t|BAD|\r\n");
                                }

                                // Meatest M-622
                                CalibratorSerialPort.Write("FO\n");
                                // Leaves after FO without resetting the meter's range.
                                goto Range4Done;

                            }

                        }

                        catch { }

                    // Written only when no port completes either branch for this test.
                    TbInfo.AppendText("None connected calibrator!\r\n");
                    Range4Done:;

                }

                // 0 - 10 V

                if (ChBRange5.Checked) {

                    // The 10 V test scans the ports twice: first for a CALYS10 only, then for a
                    // Calys 75. A CALYS10 found in the first pass jumps to Relative3, past the
                    // second pass. This range has no MEATE branch, so a port answering MEATE is
                    // passed over in both scans.
                    foreach (String port in ports)
                        try {

                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port; CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();

                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?\n");

                            var IdentificationString = CalibratorSerialPort.ReadLine();

                            // CALYS10
                            if (IdentificationString.Contains("CALYS10")) {

                                // zmena dane range az behem mereni
                                CalibratorSerialPort.Write("REM\n"); SetMaskValue(0xFFFF, 8738, 8); SetMaskValue(0xFFFF, 8738, 9); // 8738 = HI/LOW: 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2

                                // V50 output range with 10 V full scale and 5 V half scale. The
                                // expected reading of 5000 counts at 5 V means 1000 counts per
                                // volt, hence the division by 1000 and three decimals below.
                                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n"); // nastav na nulu

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                // Same index 5 pairs as the resistance tests. The range value 8738
                                // on 8 and 9 is the part that differs.
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000000100000, 5); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000001000000, 5); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("OUT +5.0000e+0000\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // Read through index 45 like the other AI9-AI16 tests.
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                // Example: 5007 gives dif 7, OK, with realdif 0.007 V. The limit
                                // of 10 counts is 0.010 V on this range, and 4990 or 5010 both
                                // grade BAD.
                                Double dif = Math.Abs(longvalue - 5000);

                                Double realdif = longvalue - 5000;
                                realdif = realdif / 1000;
                                // F3 gives three decimals, so one count of 1/1000 V is still
                                // visible in the printed deviation.
                                String stredif = String.Format("{0:F3}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " V\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " V\t|BAD|\r\n");
                                }


                                // Calys 10
                                CalibratorSerialPort.Write("RANGE_OUT V5\n"); CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                // Same CALYS10 exit as the resistance tests: V5 at zero, LOC
                                // twice, output buffer discarded.
                                CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.DiscardOutBuffer();

                                // Relative3 lies after both the Calys 75 pass and the not-found
                                // line, so a CALYS10 result ends the 10 V test here.
                                goto Relative3;

                            }
                        }

                        catch { }

                    // Second pass: every port name is probed again, including ones already
                    // identified as something else in the first pass. Each gets the same close,
                    // 1000 ms pause and reopen. The match string here is Calys 75 in mixed case
                    // with a space, which the CALYS10 check above would not match.
                    foreach (String port in ports)
                        try {

                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port; CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();

                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?\n");

                            var IdentificationString = CalibratorSerialPort.ReadLine();

                            // Calys 75
                            if (IdentificationString.Contains("Calys 75")) {

                                // zmena dane range az behem mereni
                                CalibratorSerialPort.Write("REM\n"); TbInfo.AppendText("Calys 75 connected! (" + port + ")\r\n"); SetMaskValue(0xFFFF, 8738, 8); SetMaskValue(0xFFFF, 8738, 9); // 8738 = HI/LOW: 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2 0 2 2 2

                                // The Calys 75 takes SCPI-style SOUR commands with explicit units;
                                // the 20V range covers the 10 V full scale used here.
                                CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                                CalibratorSerialPort.Write("SOUR:VOLT 0.0V\n"); // nastav na nulu

                                // Calys 75 branches pace with kalibrujDelay_valueMeasure. All
                                // three 2000 ms delays are equal, so the timing matches the
                                // CALYS10 branch.
                                System.Threading.Thread.Sleep(kalibrujDelay_valueMeasure);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000000100000, 5); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                // Full-scale 10 V setpoint, held during the second SetMaskValue
                                // pair.
                                CalibratorSerialPort.Write("SOUR:VOLT 10.0V\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_valueMeasure);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000001000000, 5); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                // 5 V half scale, held for the reading and graded against 5000
                                // counts.
                                CalibratorSerialPort.Write("SOUR:VOLT 5.0V\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_valueMeasure);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // Same index 45 readback and 1000-counts-per-volt grading as the
                                // CALYS10 voltage branch.
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                Double dif = Math.Abs(longvalue - 5000);

                                Double realdif = longvalue - 5000;
                                realdif = realdif / 1000;
                                String stredif = String.Format("{0:F3}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " V\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " V\t|BAD|\r\n");
                                }


                                // Calys 75
                                CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                // The Calys 75 is left on its 24mA current range at zero after the
                                // voltage test rather than on a voltage range.
                                CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");
                                // LOC is sent twice and the output buffer discarded before jumping
                                // to Relative3.
                                CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.DiscardOutBuffer();
                                goto Relative3;

                            }

                        }

                        catch { }

                    // Reached only if neither pass jumps, meaning no CALYS10 and no Calys 75
                    // completed on any port.
                    TbInfo.AppendText("None connected calibrator!\r\n");
                    // Serves the same purpose as the RangeNDone labels despite its different name.
                    Relative3:;

                }

                // 0 - 20 mA

                if (ChBRange6.Checked) {

                    // Same two-pass layout as the 10 V test, CALYS10 first and then Calys 75, both
                    // jumping to Range6Done. Each pass asks the operator to plug in and later
                    // unplug the current range, but only after a calibrator has been identified on
                    // a port.
                    foreach (String port in ports)
                        try {

                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port; CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();

                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?\n");

                            var IdentificationString = CalibratorSerialPort.ReadLine();

                            // CALYS 10

                            if (IdentificationString.Contains("CALYS10")) {

                                // Shown only for the port that answered CALYS10, so the operator
                                // is prompted once per successful run of this branch.
                                String message = "Plug current range!";
                                String caption = "Plug current range!";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult plugnotice = MessageBox.Show(message, caption, buttons);

                                // zmena dane range az behem mereni
                                CalibratorSerialPort.Write("REM\n"); SetMaskValue(0xFFFF, 17476, 8); SetMaskValue(0xFFFF, 17476, 9); // 17476 = HI/LOW: 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2

                                // MA24 output range with 20 mA full scale and 10 mA half scale.
                                // The expected 10000 counts at 10 mA means 1000 counts per mA.
                                CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n"); // nastav na nulu

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                // Same index 5 pairs as the other AI9-AI16 tests; 17476 on 8 and 9
                                // selects the current configuration set above.
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000000100000, 5); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("OUT +2.0000e+0001\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000001000000, 5); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_CalibratorControl);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                CreateAndRegisterVariables(8);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                // Example: 9991 gives dif 9, OK, shown as -0.009 mA; 9990 gives
                                // dif 10, BAD, at -0.010 mA.
                                Double dif = Math.Abs(longvalue - 10000);

                                Double realdif = longvalue - 10000;
                                realdif = realdif / 1000;
                                String stredif = String.Format("{0:F3}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " mA\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " mA\t|BAD|\r\n");
                                }

                                // The CALYS10 is returned to V5 at zero before the operator is
                                // told to unplug. The unplug prompt reuses the buttons value and
                                // caption variable from the plug prompt.
                                CalibratorSerialPort.Write("RANGE_OUT V5\n"); CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.DiscardOutBuffer();

                                // The same variables are reassigned for the second prompt rather
                                // than declared again in this scope.
                                message = "Unplug current range!";
                                caption = "Unplug current range!";
                                plugnotice = MessageBox.Show(message, caption, buttons);

                                // Skips both the Calys 75 pass and the not-found line.
                                goto Range6Done;

                            }

                        }

                        catch { }

                    // Second pass for a Calys 75, reached when the CALYS10 pass ended without a
                    // jump.
                    foreach (String port in ports)
                        try {

                            if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }
                            CalibratorSerialPort.PortName = port; CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();

                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?\n");
                            CalibratorSerialPort.Write("*IDN?\n");

                            var IdentificationString = CalibratorSerialPort.ReadLine();

                            // Calys 75
                            if (IdentificationString.Contains("Calys 75")) {

                                // As in the CALYS10 branch, the plug prompt appears only after a
                                // Calys 75 has been identified on this port.
                                String message = "Plug current range!";
                                String caption = "Plug current range!";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult plugnotice = MessageBox.Show(message, caption, buttons);

                                // zmena dane range az behem mereni
                                CalibratorSerialPort.Write("REM\n"); TbInfo.AppendText("Calys 75 connected! (" + port + ")\r\n"); SetMaskValue(0xFFFF, 17476, 8); SetMaskValue(0xFFFF, 17476, 9); // 17476 = HI/LOW: 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2 0 1 2 2

                                // 24mA current range with 0, 20 and 10 mA setpoints. The
                                // SetMaskValue steps are the same as in the CALYS10 current
                                // branch.
                                CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n"); // nastav na nulu

                                System.Threading.Thread.Sleep(kalibrujDelay_valueMeasure);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000000100000, 5); // nastav LOW napeti kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("SOUR:CURR 20.0 mA\n");

                                System.Threading.Thread.Sleep(kalibrujDelay_valueMeasure);
                                SetMaskValue(0b0000000010000000, 0b0000000010000000, 5); SetMaskValue(0b0000000011110000, 0b0000000001000000, 5); // nastav HIGH proud kalibratoru
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);
                                CalibratorSerialPort.Write("SOUR:CURR 10.0 mA\n");

                                // cekani na ustaleni hodnoty
                                System.Threading.Thread.Sleep(kalibrujDelay_valueMeasure);
                                System.Threading.Thread.Sleep(kalibrujDelay_MeasureControl);

                                // Read through 45 and graded against 10000 counts with three
                                // decimals in mA, as in the CALYS10 branch.
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                Int64 value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RuntimeValueAttributes attributes, ValueTransformation.ValueReadScaling);
                                longvalue = (Int16)value;

                                Double dif = Math.Abs(longvalue - 10000);

                                Double realdif = longvalue - 10000;
                                realdif = realdif / 1000;
                                String stredif = String.Format("{0:F3}", realdif);

                                if (dif < 10) {
                                    TbInfo.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " mA\t|OK|\r\n");
                                }
                                else {
                                    TbInfo.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + dif.ToString() + "\tDevi. range: " + stredif + " mA\t|BAD|\r\n");
                                }


                                // Calys 75
                                CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");
                                // This exit sends LOC once and discards both the input and output
                                // buffers before the unplug prompt.
                                CalibratorSerialPort.Write("LOC\n"); CalibratorSerialPort.DiscardInBuffer();
                                CalibratorSerialPort.DiscardOutBuffer();
                                message = "Unplug current range!";
                                caption = "Unplug current range!";

                                buttons = MessageBoxButtons.OK;
                                plugnotice = MessageBox.Show(message, caption, buttons);
                                // Jumps past the not-found line once the operator has dismissed
                                // the unplug prompt.
                                goto Range6Done;
                            }


                        }

                        catch { }

                    // Written only when neither pass completes on any port; no plug prompt was
                    // shown in that case.
                    TbInfo.AppendText("None connected calibrator!\r\n");
                    Range6Done:;

                }

                // ******************* Zjisti kalibraci
                if (CalibratorSerialPort.IsOpen) { CalibratorSerialPort.Close(); } // zavri port pokud je otevren
                // These values match the ones used for the 5000 Ω test on 6 and 7 and for the 10 V
                // test on 8 and 9. This state is written regardless of which tests ran or whether
                // any calibrator was found.
                SetMaskValue(0xFFFF, 21845, 6); SetMaskValue(0xFFFF, 21845, 7); // AI1 - AI8
                SetMaskValue(0xFFFF, 8738, 8); SetMaskValue(0xFFFF, 8738, 9);        // AI9 - AI16
                // 1000 ms pause between the final SetMaskValue writes and ReadAIRange.
                System.Threading.Thread.Sleep(1000);
                // allowwrite stays cleared only while ReadAIRange runs. If ReadAIRange throws,
                // allowwrite is set back to true before control goes to the outer catch.
                allowwrite = false;
                try { ReadAIRange(); } finally { allowwrite = true; }

                // Relay test
                if (CbRelays.Checked) {

                    // Relay walk over indexes 23 and 24. The first argument steps through the
                    // sixteen single-bit values 1 to 32768 and the second equals it, one call
                    // every 101 ms, first on 23 and then on 24. The second half repeats the same
                    // masks in the same order with 0 as the value. The 64 calls with 63 pauses
                    // take 6363 ms.
                    SetMaskValue(1, 0b0000000000000001, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 0b0000000000000010, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 0b0000000000000100, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 0b0000000000001000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 0b0000000000010000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 0b0000000000100000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 0b0000000001000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 0b0000000010000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 0b0000000100000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 0b0000001000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 0b0000010000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 0b0000100000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 0b0001000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 0b0010000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 0b0100000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 0b1000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    // The same sixteen single-bit masks on index 24, started only after all of
                    // index 23 has been set.
                    SetMaskValue(1, 0b0000000000000001, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 0b0000000000000010, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 0b0000000000000100, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 0b0000000000001000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 0b0000000000010000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 0b0000000000100000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 0b0000000001000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 0b0000000010000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 0b0000000100000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 0b0000001000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 0b0000010000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 0b0000100000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 0b0001000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 0b0010000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 0b0100000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 0b1000000000000000, 24);
                    System.Threading.Thread.Sleep(101);

                    // Clearing pass: same order and masks with 0 as the value, so the first bit
                    // set is also the first cleared.
                    SetMaskValue(1, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 0b0000000000000000, 23);
                    System.Threading.Thread.Sleep(101);
                    // Index 24 is cleared after all sixteen of index 23, mirroring the order of
                    // the setting pass.
                    SetMaskValue(1, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 0b0000000000000000, 24);
                    System.Threading.Thread.Sleep(101);
                    // The last call has no pause after it; control goes straight on to enabling
                    // ReadingTimer.
                    SetMaskValue(32768, 0b0000000000000000, 24);

                }
            }

            catch (Exception ex) {

                // The exception text is shown twice: appended to TbInfo and then in a modal box
                // that waits for OK.
                TbInfo.AppendText(ex.Message + "\r\n");

                String message = ex.Message;
                String caption = "Exception!";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult plugnotice = MessageBox.Show(message, caption, buttons);

                // Re-enables the timer on the exception path. The line after the catch sets it again, which has no
                // further effect.
                ReadingTimer.Enabled = true;
            }

            // Runs both after the try completes and after the catch, so ReadingTimer is enabled on
            // both paths.
            ReadingTimer.Enabled = true;

        }
    }
}
