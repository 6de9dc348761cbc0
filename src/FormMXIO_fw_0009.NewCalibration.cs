/*
 * Checks a device's analog inputs against a serial calibrator for each checked range, in the order
 * 1 to 6. Each range step probes every name in ports with an identification query, then drives the
 * matching instrument to zero, full scale and a mid-point. Between points it writes mask values
 * through SetMaskValue, then reads one value through mDriver and mStatus and logs its deviation
 * from a fixed reference as OK or BAD in TbInfo. All steps share one CalibratorSerialPort object,
 * which is renamed and reopened for every probe, and the longvalue field, which each reading
 * overwrites. After the ranges come the final value writes, ReadAIRange with allowwrite cleared
 * and an optional relay sweep, and ReadingTimer is enabled on every exit; all of it blocks the
 * calling thread with sleeps and modal dialogs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using System.Threading;
using Display_V2;

namespace Caldelio
{
    public partial class FormMXIO_fw_0009 : Form
    {
        /// <summary>
        /// Runs each checked range in a fixed order (1, 2, 3, 4, 5, 6), then writes the final range
        /// setup, rereads the ranges and optionally cycles the relays. Any exception outside the
        /// per-port try blocks skips every remaining step and lands in the catch at the end.
        /// </summary>
        private void kalibrujnew()
        {
            // Delays in ms. dwtime is used with the Meatest, calibtime with the CALYS10 and
            // miniwait with the Calys 75, and wait follows every output or mask change. All of
            // them block the calling thread.
            int dwtime = 2000;
            // calibtime is the pause after every OUT command in the OUT-command branches, three
            // per range step, so 6000 ms of each such step comes from it. Shortening it gives the
            // instrument less time at each point before the mask pair is written or the value is
            // read back.
            int calibtime = 2000;
            // miniwait is used only in the SOUR-command branches of ranges 5 and 6, again three
            // times per step. It can therefore be tuned for that instrument without touching the
            // other branches.
            int miniwait = 2000;
            // wait is slept three times per step after the settle pause. With these values one
            // range step spends about 3 × 2000 + 3 × 4000 = 18000 ms sleeping, before any probing
            // time, and six checked ranges come to roughly 108 s plus probing.
            int wait = 4000;
            // Exceptions from probing and from everything inside a matched branch are swallowed by
            // the per-port catch blocks. This block's catch therefore sees only failures from the
            // prompts, the log writes, the final value writes, ReadAIRange or the relay sweep.
            try
            {
                // itemAttributes is only the out target of every GetInt64 call. Its contents are
                // never inspected here, so each reading simply replaces the attributes of the
                // previous one.
                RuntimeValueAttributes itemAttributes;

                // Only the first four ranges use the AI1 - AGND clips. If neither of them is
                // checked, the operator is not prompted here.
                if (ChBRange1.Checked == true || ChBRange2.Checked == true)
                {
                    // One prompt covers ranges 1 and 2 together, so both steps assume the same
                    // wiring on the first clip pair and nothing between them asks the operator to
                    // change it.
                    string sMessageBoxText = "Connect calibrator on clips AI1 - AGND";
                    string sCaption = "Connect calibrator";

                    // Only an OK button is offered, so the dialog is an acknowledgement and gives
                    // the operator no way to cancel the run from here.
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;

                    // MessageBox.Show is modal and blocks this thread until the dialog is closed.
                    // The returned result does not influence any later step.
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                }

                // Logged unconditionally, whether or not a prompt was shown or a calibrator is
                // later found.
                TbInfo.AppendText("Calibrator connected" + "\r\n");
                // Both log lines are written before any port is opened. If every probe later
                // fails, they are still followed by the missing-calibrator message.
                TbInfo.AppendText("Calibrating..." + "\r\n");
                // A switch on a bool with only a true case acts as an if statement. Its value is
                // that the label at the end of the case gives every successful branch a goto
                // target that skips the missing-calibrator message.
                switch (ChBRange1.Checked)
                {
                    case true:

                        // ports is walked from its first name in every range step. A calibrator on
                        // the third name is only found again after the first two have been probed
                        // once more, which adds roughly 1 to 2 s per silent name to each step.
                        foreach (string port in ports)
                        {
                            // Any exception in this try is swallowed, including a read timeout or
                            // a failure partway through a calibration sequence, and the loop goes
                            // on to probe the next port. A sequence that was interrupted is not
                            // resumed.
                            try
                            {
                                // After a successful step the port is left open. The first
                                // iteration of the next step's loop therefore closes it here and
                                // pays the 1000 ms pause before reopening.
                                if (CalibratorSerialPort.IsOpen)
                                {
                                    CalibratorSerialPort.Close();
                                    // The pause separates Close from the next Open on the same
                                    // object. If Open threw in the previous iteration the port is
                                    // not open, so that iteration's successor skips this pause
                                    // entirely.
                                    System.Threading.Thread.Sleep(1000);
                                }

                                // The same SerialPort object is reused for every candidate port.
                                // PortName cannot be changed while the port is open, which is why
                                // it is closed first.
                                CalibratorSerialPort.PortName = port;
                                // Only BaudRate is set here, so parity, data bits, stop bits,
                                // handshake and NewLine keep whatever values the
                                // CalibratorSerialPort object already holds. Every instrument in
                                // the scan must therefore answer at 9600 with those same settings.
                                CalibratorSerialPort.BaudRate = 9600;
                                // Open throws when the name does not exist or the port is held
                                // elsewhere. The empty catch then moves on to the next name
                                // without logging anything, so an unavailable port is
                                // indistinguishable from a silent one.
                                CalibratorSerialPort.Open();
                                // The timeout is set before the identification read. A port with
                                // nothing attached throws after 1000 ms, and the catch moves on to
                                // the next port.
                                CalibratorSerialPort.ReadTimeout = 1000;

                                // ReadLine below waits for the port's NewLine sequence. A reply
                                // that never ends with it times out after 1000 ms and is treated
                                // exactly like no instrument at all.
                                CalibratorSerialPort.Write("*IDN?\n");
                                string portreadedid = CalibratorSerialPort.ReadLine();
                                // The match uses Contains and is case-sensitive. A CALYS10 answers
                                // this branch, a reply containing "MEATE" takes the next one, and
                                // any other reply leaves the port open for the next iteration to
                                // close.
                                if (portreadedid.Contains("CALYS10"))
                                {
                                    // REM opens the command sequence of this branch, and LOC, sent
                                    // at its end, closes it. Because every step re-identifies the
                                    // instrument, REM is sent again at the start of each later
                                    // step.
                                    CalibratorSerialPort.Write("REM\n");

                                    // 0x3333 on 6 and 7 is written before the 0-1600 Ohm steps for
                                    // AI1-AI8. The 0-5000 Ohm steps write 0x5555 to the same pair.
                                    SetMaskValue(0xFFFF, 0x3333, 6);
                                    // 6 and 7 always receive the same value in every step, and the
                                    // full 0xFFFF mask is passed here, whereas the point marks
                                    // written to 4 use the narrower 0x80 and 0xF0 masks.
                                    SetMaskValue(0xFFFF, 0x3333, 7);

                                    // The output range is selected before the zero point is
                                    // sourced. The same OHM5000 range also serves the 1600 Ohm
                                    // scale, so ranges 1 to 4 all source resistance from one
                                    // output range.
                                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                    // The values use exponent notation: 0.0000e+0000 is 0,
                                    // +1.6000e+0003 is 1600 and +8.0000e+0002 is 800. They are the
                                    // three points of this step in the order zero, full scale,
                                    // mid-point.
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    // Order matters: the calibrator output is set and given
                                    // calibtime before the first pair of mask writes, and wait
                                    // passes before the output changes again. Moving a write
                                    // earlier would issue it while the output is still changing to
                                    // the new point.
                                    Thread.Sleep(calibtime);
                                    // First point: 0x80 and then 0x20 in the upper nibble with the
                                    // output at zero. The second pair, at full scale, uses 0x40
                                    // instead.
                                    SetMaskValue(0x80, 0x80, 4);
                                    // The two writes at each point pass overlapping masks, because
                                    // 0x80 lies inside 0xF0. Neither 0x20 nor 0x40 has the 0x80
                                    // bit set, and the 0x80 write always comes first.
                                    SetMaskValue(0xF0, 0x20, 4);

                                    // wait follows the mask pair, so the next output change
                                    // arrives 4000 ms after the zero point was marked.
                                    System.Threading.Thread.Sleep(wait);

                                    // Full scale is 1600. The second mask pair is written only
                                    // after calibtime has passed at this value.
                                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 4);
                                    SetMaskValue(0xF0, 0x40, 4);

                                    System.Threading.Thread.Sleep(wait);

                                    // The mid-point 800 is marked by no mask write. It is only
                                    // sourced and given calibtime plus wait, and then read back as
                                    // the single value this step checks.
                                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                                    Thread.Sleep(calibtime);
                                    // The mid-point check comes about 18 s into the step (three
                                    // 2000 ms settles plus three 4000 ms waits).
                                    System.Threading.Thread.Sleep(wait);

                                    // 37 is paired with AI1-AI8 readings. The AI9-AI16 steps use
                                    // 45.
                                    CreateAndRegisterVariables(37);
                                    // The value is taken once, with no averaging and no retry. A
                                    // single sample therefore decides OK or BAD for the whole
                                    // range, and a slow-settling input can fail even when the
                                    // calibration points were taken correctly.
                                    mDriver.UpdateItem(mStatusItem);
                                    // The cast keeps only the low 16 bits of the Int64 reading, so
                                    // a raw value above 32767 turns negative. Every reference used
                                    // below (5000, 8000, 10000, 25000) still fits in a short.
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    // Pass window: pieces is the absolute distance from the
                                    // mid-scale reference in raw counts, and fewer than 10 counts
                                    // passes. A reading of 8004 gives 4 pieces (OK), 8010 gives 10
                                    // (BAD) and 7991 gives 9 (OK).
                                    double pieces = Math.Abs(longvalue - 8000);
                                    // range keeps the sign that pieces drops, so the log shows
                                    // whether the reading was above or below the reference. For
                                    // example, 7991 gives pieces 9 and range -9, logged as -0.9.
                                    double range = (longvalue - 8000);
                                    // Dividing by 10 assumes 10 counts per Ohm, which is 8000
                                    // counts at the 800 Ohm mid-point. A reading of 8007 logs a
                                    // deviation of 0.7 Ohm, so the pass window is at most ±0.9
                                    // Ohm.
                                    range = range / 10;

                                    // F1 formats with the current culture, so the decimal
                                    // separator in the log follows the Windows regional settings.
                                    string hodnotaString = string.Format("{0:F1}", range);
                                    // The comparison is strict, so exactly 10 counts off already
                                    // fails. The accepted readings for this step are therefore
                                    // 7991 to 8009.
                                    if (pieces < 10)
                                    {
                                        // Each log line holds the range label, the raw count
                                        // deviation, the scaled deviation with its unit and the
                                        // verdict, separated by tabs and ended with a carriage
                                        // return and line feed so TbInfo starts a new line.
                                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        // A BAD verdict only changes the logged text. It does not
                                        // stop the sequence, and every later checked range still
                                        // runs.
                                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|BAD|" + "\r\n");
                                    }

                                    // Leaves the calibrator at 0 V on its 5 V range before LOC is
                                    // sent, so no resistance output stays on the clips for the
                                    // next step.
                                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    // LOC is written twice back to back, with no pause between the
                                    // writes and nothing read back after either of them.
                                    CalibratorSerialPort.Write("LOC\n");
                                    CalibratorSerialPort.Write("LOC\n");

                                    // DiscardOutBuffer clears whatever is still queued for
                                    // transmission. The port itself stays open until a later scan
                                    // or the end of the method closes it.
                                    CalibratorSerialPort.DiscardOutBuffer();

                                    // The goto leaves both the try and the foreach, so no further
                                    // names are probed once one instrument has completed the step.
                                    goto rangeone;
                                }
                                else if (portreadedid.Contains("MEATE"))
                                {
                                    // Meatest branch: it runs the same zero, full-scale and
                                    // mid-point sequence in that instrument's command syntax. The
                                    // 1600.0 and 800.0 values mirror the CALYS10 branch.
                                    CalibratorSerialPort.Write("FO\n");
                                    // This branch logs the name of the port that answered. The
                                    // OUT-command branch of the same step does not, so the log
                                    // names the port only for this instrument type.
                                    TbInfo.AppendText("Meatest M-622 connected! (" + port + ")" + "\r\n");

                                    SetMaskValue(0xFFFF, 0x3333, 6);
                                    SetMaskValue(0xFFFF, 0x3333, 7);

                                    // FS is sent once before the zero point is marked. The
                                    // following dwtime pause is the only settle time before the
                                    // first mask pair.
                                    CalibratorSerialPort.Write("FS\n");

                                    // dwtime plays the role that calibtime plays for the CALYS10.
                                    Thread.Sleep(dwtime);
                                    SetMaskValue(0x80, 0x80, 4);
                                    SetMaskValue(0xF0, 0x20, 4);

                                    System.Threading.Thread.Sleep(wait);

                                    // F0 is written immediately before the first A command, with
                                    // no pause between the two writes.
                                    CalibratorSerialPort.Write("F0\n");
                                    // The full-scale value is written as plain decimal text after
                                    // an A, where the OUT-command branch used exponent notation
                                    // for the same 1600.
                                    CalibratorSerialPort.Write("A1600.0\n");

                                    Thread.Sleep(dwtime);
                                    SetMaskValue(0x80, 0x80, 4);
                                    SetMaskValue(0xF0, 0x40, 4);
                                    System.Threading.Thread.Sleep(wait);

                                    // Only the value changes for the mid-point. No F command
                                    // precedes it and no mask write follows it.
                                    CalibratorSerialPort.Write("A800.0\n");
                                    Thread.Sleep(dwtime);
                                    System.Threading.Thread.Sleep(wait);

                                    // Both branches read through the same argument 37 against the
                                    // same reference of 8000. A range therefore gets the same
                                    // verdict whichever instrument supplied the points.
                                    CreateAndRegisterVariables(37);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    double pieces = Math.Abs(longvalue - 8000);
                                    double range = (longvalue - 8000);
                                    range = range / 10;

                                    string hodnotaString = string.Format("{0:F1}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|BAD|" + "\r\n");
                                    }

                                    // Sent again at the end, just as at the start of the branch.
                                    CalibratorSerialPort.Write("FO\n");

                                    // This jumps to the same label as the OUT-command branch.
                                    // Unlike that branch, it writes no LOC and does not discard
                                    // the output buffer before leaving.
                                    goto rangeone;
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Reached only when no port in ports gave a matching reply. Every
                        // successful branch jumps to the label below and skips this message.
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                        
                    // Jump target for a finished sequence; it leaves the switch without logging
                    // the missing-calibrator message.
                    rangeone: break;
                }

                // Range 2 repeats the AI1-AI8 check on the 5000 Ohm scale. If range 1 succeeded,
                // the port is still open, and the first iteration below closes it before probing.
                switch (ChBRange2.Checked)
                {
                    case true:

                        foreach (string port in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }

                                CalibratorSerialPort.PortName = port;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;

                                CalibratorSerialPort.Write("*IDN?\n");
                                string portreadedid = CalibratorSerialPort.ReadLine();
                                // The identification tests run in the same order as in range 1. A
                                // reply that contained both strings would therefore always take
                                // the OUT-command branch.
                                if (portreadedid.Contains("CALYS10"))
                                {
                                    CalibratorSerialPort.Write("REM\n");

                                    // 0x5555 is paired with the 0-5000 Ohm range on AI1-AI8.
                                    SetMaskValue(0xFFFF, 0x5555, 6);
                                    SetMaskValue(0xFFFF, 0x5555, 7);

                                    // OHM5000 matches this step's 5000 Ohm full scale, whereas
                                    // range 1 used the same output range for a 1600 Ohm scale.
                                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 4);
                                    SetMaskValue(0xF0, 0x20, 4);
                                    System.Threading.Thread.Sleep(wait);

                                    // Full scale is 5000 Ohm and the check point is 2500 Ohm.
                                    CalibratorSerialPort.Write("OUT +5.000e+0003\n");
                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 4);
                                    SetMaskValue(0xF0, 0x40, 4);

                                    System.Threading.Thread.Sleep(wait);

                                    // +2.5000e+0003 is 2500, half of the 5000 full scale sourced
                                    // just before.
                                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                                    Thread.Sleep(calibtime);

                                    System.Threading.Thread.Sleep(wait);

                                    CreateAndRegisterVariables(37);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    // At 10 counts per Ohm the 2500 Ohm mid-point of the 5000 Ohm
                                    // range reads 25000. A reading of 25012 gives 12 pieces and
                                    // +1.2 Ohm, which is BAD.
                                    double pieces = Math.Abs(longvalue - 25000);
                                    double range = (longvalue - 25000);
                                    // Dividing by 10 keeps the same 10 counts per Ohm as range 1.
                                    // A reading of 24991 gives pieces 9 and -0.9 Ohm (OK), and
                                    // 25000 itself stays positive through the short cast because
                                    // it is below 32768.
                                    range = range / 10;

                                    string hodnotaString = string.Format("{0:F1}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|BAD|" + "\r\n");
                                    }

                                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    CalibratorSerialPort.Write("LOC\n");
                                    CalibratorSerialPort.Write("LOC\n");

                                    // The output buffer is cleared here as in range 1, and the
                                    // port stays open for range 3's first probe to close.
                                    CalibratorSerialPort.DiscardOutBuffer();

                                    goto rangetwo;
                                }
                                else if (portreadedid.Contains("MEATE"))
                                {
                                    // FO is the first command of this branch. It is sent before
                                    // the port name is logged and before any mask values are
                                    // written.
                                    CalibratorSerialPort.Write("FO\n");
                                    TbInfo.AppendText("Meatest M-622 connected! (" + port + ")" + "\r\n");

                                    SetMaskValue(0xFFFF, 0x5555, 6);
                                    SetMaskValue(0xFFFF, 0x5555, 7);

                                    CalibratorSerialPort.Write("FS\n");

                                    Thread.Sleep(dwtime);
                                    SetMaskValue(0x80, 0x80, 4);
                                    SetMaskValue(0xF0, 0x20, 4);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("F0\n");
                                    // 5000.0 is the full scale for this step, again written after
                                    // an A as plain decimal text.
                                    CalibratorSerialPort.Write("A5000.0\n");

                                    Thread.Sleep(dwtime);
                                    SetMaskValue(0x80, 0x80, 4);
                                    SetMaskValue(0xF0, 0x40, 4);
                                    System.Threading.Thread.Sleep(wait);

                                    // The mid-point follows full scale directly, with dwtime and
                                    // wait but no mask writes in between, and the single reading
                                    // below is taken after both pauses.
                                    CalibratorSerialPort.Write("A2500.0\n");
                                    Thread.Sleep(dwtime);
                                    System.Threading.Thread.Sleep(wait);

                                    CreateAndRegisterVariables(37);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    double pieces = Math.Abs(longvalue - 25000);
                                    double range = (longvalue - 25000);
                                    range = range / 10;

                                    string hodnotaString = string.Format("{0:F1}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|BAD|" + "\r\n");
                                    }

                                    CalibratorSerialPort.Write("FO\n");

                                    goto rangetwo;
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The message does not name the range, so two such lines in a row mean
                        // that both the range 1 and the range 2 scans found nothing.
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                        
                        rangetwo: break;
                }

                // The remaining ranges are all wired to AI9 - AGND. One prompt covers all four, so
                // the wiring must not change between them, apart from the current plug dialogs.
                if (ChBRange5.Checked == true || ChBRange6.Checked == true || ChBRange3.Checked == true || ChBRange4.Checked == true)
                {
                    // This prompt appears before range 3 whenever any of ranges 3 to 6 is checked.
                    // When only range 5 or 6 is checked, the operator is therefore still asked to
                    // wire AI9 - AGND here.
                    string sMessageBoxText = "Connect calibrator on clips AI9 - AGND";
                    string sCaption = "Connect calibrator";

                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;

                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                }
                // Range 3 is the 1600 Ohm scale on AI9-AI16. Apart from the arguments 8, 9, 5 and
                // 45 and the label text, its points, timing and reference of 8000 are the same as
                // range 1.
                switch (ChBRange3.Checked)
                {
                    case true:

                        foreach (string port in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }

                                CalibratorSerialPort.PortName = port;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;

                                CalibratorSerialPort.Write("*IDN?\n");
                                string portreadedid = CalibratorSerialPort.ReadLine();
                                if (portreadedid.Contains("CALYS10"))
                                {
                                    CalibratorSerialPort.Write("REM\n");

                                    // AI9-AI16 uses 8 and 9 for the range value and 5 for the 0x80
                                    // / 0x20 / 0x40 sequence, where AI1-AI8 used 6, 7 and 4.
                                    SetMaskValue(0xFFFF, 0x3333, 8);
                                    SetMaskValue(0xFFFF, 0x3333, 9);

                                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    // calibtime here separates the zero output from the first mask
                                    // pair on 5, just as it did for 4 in the AI1-AI8 steps.
                                    Thread.Sleep(calibtime);
                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x20, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x40, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                                    Thread.Sleep(calibtime);
                                    // At this point about 18 s of sleeps have passed in this
                                    // branch, the same as in range 1.
                                    System.Threading.Thread.Sleep(wait);

                                    // 45 is paired with AI9-AI16 readings.
                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    double pieces = Math.Abs(longvalue - 8000);
                                    double range = (longvalue - 8000);
                                    // A reading of 8015 gives pieces 15 and range 1.5, logged as
                                    // 1.5 Ohm and BAD.
                                    range = range / 10;

                                    string hodnotaString = string.Format("{0:F1}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|BAD|" + "\r\n");
                                    }

                                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    CalibratorSerialPort.Write("LOC\n");
                                    CalibratorSerialPort.Write("LOC\n");

                                    CalibratorSerialPort.DiscardOutBuffer();

                                    // The port is left open for range 4's first probe to close.
                                    goto rangethree;
                                }
                                else if (portreadedid.Contains("MEATE"))
                                {
                                    // The same FO, FS, F0 and A sequence as range 1 runs here, but
                                    // the mask writes go to 8, 9 and 5.
                                    CalibratorSerialPort.Write("FO\n");
                                    TbInfo.AppendText("Meatest M-622 connected! (" + port + ")" + "\r\n");

                                    SetMaskValue(0xFFFF, 0x3333, 8);
                                    SetMaskValue(0xFFFF, 0x3333, 9);

                                    CalibratorSerialPort.Write("FS\n");

                                    Thread.Sleep(dwtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x20, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("F0\n");
                                    // 1600.0 is the full scale, matching the OUT-command branch of
                                    // the same step.
                                    CalibratorSerialPort.Write("A1600.0\n");

                                    Thread.Sleep(dwtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x40, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("A800.0\n");
                                    Thread.Sleep(dwtime);
                                    System.Threading.Thread.Sleep(wait);

                                    // This branch also reads through 45, so both instrument types
                                    // check the same input for this range.
                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    double pieces = Math.Abs(longvalue - 8000);
                                    double range = (longvalue - 8000);
                                    range = range / 10;

                                    string hodnotaString = string.Format("{0:F1}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|BAD|" + "\r\n");
                                    }

                                    CalibratorSerialPort.Write("FO\n");

                                    goto rangethree;
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Logged only when every name in ports was probed without a match and
                        // without a completed branch.
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                        
                    rangethree: break;
                }

                // Range 4 mirrors range 2 on AI9-AI16: 0x5555 goes to 8 and 9, full scale is 5000,
                // the mid-point is 2500 and the reference is 25000.
                switch (ChBRange4.Checked)
                {
                    case true:

                        foreach (string port in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }

                                CalibratorSerialPort.PortName = port;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;

                                CalibratorSerialPort.Write("*IDN?\n");
                                string portreadedid = CalibratorSerialPort.ReadLine();
                                if (portreadedid.Contains("CALYS10"))
                                {
                                    CalibratorSerialPort.Write("REM\n");

                                    SetMaskValue(0xFFFF, 0x5555, 8);
                                    SetMaskValue(0xFFFF, 0x5555, 9);

                                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x20, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    // +5.0000e+0003 is 5000, the full scale for this step.
                                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x40, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                                    Thread.Sleep(calibtime);
                                    System.Threading.Thread.Sleep(wait);

                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    // The window is 24991 to 25009 counts, that is within ±0.9 Ohm
                                    // at 10 counts per Ohm.
                                    double pieces = Math.Abs(longvalue - 25000);
                                    double range = (longvalue - 25000);
                                    range = range / 10;

                                    string hodnotaString = string.Format("{0:F1}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|BAD|" + "\r\n");
                                    }

                                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    CalibratorSerialPort.Write("LOC\n");
                                    CalibratorSerialPort.Write("LOC\n");

                                    CalibratorSerialPort.DiscardOutBuffer();

                                    // The port stays open and is closed by range 5's first probe.
                                    goto rangefour;
                                }
                                else if (portreadedid.Contains("MEATE"))
                                {
                                    CalibratorSerialPort.Write("FO\n");
                                    TbInfo.AppendText("Meatest M-622 connected! (" + port + ")" + "\r\n");

                                    SetMaskValue(0xFFFF, 0x5555, 8);
                                    SetMaskValue(0xFFFF, 0x5555, 9);

                                    CalibratorSerialPort.Write("FS\n");

                                    Thread.Sleep(dwtime);
                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x20, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("F0\n");
                                    CalibratorSerialPort.Write("A5000.0\n");

                                    Thread.Sleep(dwtime);
                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x40, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("A2500.0\n");
                                    Thread.Sleep(dwtime);
                                    System.Threading.Thread.Sleep(wait);

                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    double pieces = Math.Abs(longvalue - 25000);
                                    double range = (longvalue - 25000);
                                    range = range / 10;

                                    string hodnotaString = string.Format("{0:F1}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " Ohm" + "\t|BAD|" + "\r\n");
                                    }

                                    CalibratorSerialPort.Write("FO\n");

                                    // The port stays open here as well, but this branch sends no
                                    // LOC and no buffer discard before the jump.
                                    goto rangefour;
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Reached after a full scan in which neither identification string
                        // matched.
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                        
                        rangefour: break;
                }

                // Range 5 differs from the resistance ranges. Its first scan accepts only the
                // OUT-command instrument and has no A-command branch, and a second scan follows
                // for the SOUR-command instrument.
                switch (ChBRange5.Checked)
                {
                    case true:

                        foreach (string port in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }

                                CalibratorSerialPort.PortName = port;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;

                                CalibratorSerialPort.Write("*IDN?\n");
                                string portreadedid = CalibratorSerialPort.ReadLine();
                                if (portreadedid.Contains("CALYS10"))
                                {
                                    CalibratorSerialPort.Write("REM\n");

                                    // 0x2222 is paired with the 0-10 V range.
                                    SetMaskValue(0xFFFF, 0x2222, 8);
                                    SetMaskValue(0xFFFF, 0x2222, 9);

                                    // V50 is the output range used for the 0, 10 and 5 V points of
                                    // this step. Every OUT-command branch still finishes on V5 at
                                    // 0.
                                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x20, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    // +1.0000e+0001 is 10, the full scale in volts, and
                                    // +5.0000e+0000 below is 5, the mid-point.
                                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x40, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                                    Thread.Sleep(calibtime);
                                    System.Threading.Thread.Sleep(wait);


                                    // The same argument 45 as the resistance ranges on AI9-AI16 is
                                    // read, but against a reference of 5000 instead of 8000 or
                                    // 25000.
                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    // For the 0-10 V range the 5 V mid-point reads 5000, which is
                                    // 1000 counts per volt.
                                    double pieces = Math.Abs(longvalue - 5000);
                                    double range = (longvalue - 5000);
                                    // Dividing by 1000 turns counts into volts. A reading of 5003
                                    // logs 0.003 V, and the pass window is ±0.009 V.
                                    range = range / 1000;

                                    // F3 keeps three decimals because one count is 0.001 V here.
                                    // With F1, even 0.009 V would be logged as 0.0.
                                    string hodnotaString = string.Format("{0:F3}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " V" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " V" + "\t|BAD|" + "\r\n");
                                    }

                                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    CalibratorSerialPort.Write("LOC\n");
                                    CalibratorSerialPort.Write("LOC\n");

                                    CalibratorSerialPort.DiscardOutBuffer();
                                    // The goto from here skips the second scan as well as the
                                    // missing-calibrator message.
                                    goto rangefive;
                                }
                            }
                            catch
                            {
                            }
                        }

                        // A second full scan, reached only when the first found no CALYS10. It
                        // looks for a "Calys 75", which uses SCPI-style SOUR commands, so one run
                        // can use either model.
                        foreach (string port in ports)
                        {
                            // Every name is probed again from the start, including the ones that
                            // failed the first test. A port left open by a non-matching reply is
                            // closed here before the next probe.
                            try
                            {
                                if (CalibratorSerialPort.IsOpen)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }

                                CalibratorSerialPort.PortName = port;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;

                                CalibratorSerialPort.Write("*IDN?\n");
                                string portreadedid = CalibratorSerialPort.ReadLine();
                                // The match is case-sensitive and includes the space, so the reply
                                // must contain the text exactly as written.
                                if (portreadedid.Contains("Calys 75"))
                                {
                                    CalibratorSerialPort.Write("REM\n");
                                    TbInfo.AppendText("Calys 75 connected! (" + port + ")" + "\r\n");

                                    SetMaskValue(0xFFFF, 0x2222, 8);
                                    SetMaskValue(0xFFFF, 0x2222, 9);

                                    // The 20 V range covers the 10 V full-scale point. miniwait
                                    // replaces calibtime for this model.
                                    CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                                    // The SOUR:VOLT values are plain decimals with a V unit: 0.0,
                                    // then 10.0 for full scale, then 5.0 for the mid-point.
                                    CalibratorSerialPort.Write("SOUR:VOLT 0.0V\n");

                                    Thread.Sleep(miniwait);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x20, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("SOUR:VOLT 10.0V\n");
                                    Thread.Sleep(miniwait);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x40, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("SOUR:VOLT 5.0V\n");
                                    Thread.Sleep(miniwait);
                                    System.Threading.Thread.Sleep(wait);

                                    // Both scans of range 5 read through 45 against the same
                                    // reference of 5000, so the verdict does not depend on which
                                    // instrument answered.
                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    double pieces = Math.Abs(longvalue - 5000);
                                    double range = (longvalue - 5000);
                                    // A reading of 4988 gives pieces 12 and range -0.012, logged
                                    // as -0.012 V and BAD.
                                    range = range / 1000;

                                    string hodnotaString = string.Format("{0:F3}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " V" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " V" + "\t|BAD|" + "\r\n");
                                    }

                                    // Leaves this calibrator at 0 mA on its 24 mA range before LOC
                                    // is sent.
                                    CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                    CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");

                                    CalibratorSerialPort.Write("LOC\n");
                                    CalibratorSerialPort.Write("LOC\n");

                                    CalibratorSerialPort.DiscardOutBuffer();
                                    // The port stays open here and is closed by range 6's first
                                    // probe or by the close after range 6.
                                    goto rangefive;
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Logged only when neither scan matched. Reaching it takes two full passes
                        // over ports, about twice the probing time of the other ranges.
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                        
                    rangefive: break;
                }

                // Range 6 sources current. It asks the operator to plug the current wiring only
                // after an instrument has been identified, and to unplug it after the output has
                // been set back to zero.
                switch (ChBRange6.Checked)
                {
                    case true:

                        foreach (string port in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }

                                CalibratorSerialPort.PortName = port;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;

                                CalibratorSerialPort.Write("*IDN?\n");
                                string portreadedid = CalibratorSerialPort.ReadLine();
                                if (portreadedid.Contains("CALYS10"))
                                {
                                    // Blocks until the operator confirms the current wiring.
                                    // Output starts only after the dialog is closed.
                                    var result = MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);

                                    // REM is sent only after the plug dialog is closed, so no
                                    // command reaches the instrument while the operator is still
                                    // wiring.
                                    CalibratorSerialPort.Write("REM\n");

                                    // 0x4444 is paired with the 0-20 mA range.
                                    SetMaskValue(0xFFFF, 0x4444, 8);
                                    SetMaskValue(0xFFFF, 0x4444, 9);

                                    // MA24 is the output range for the 0, 20 and 10 points that
                                    // follow.
                                    CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x20, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    // +2.0000e+0001 is 20, the full scale of this step.
                                    CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                                    Thread.Sleep(calibtime);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x40, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    // 10 mA is the mid-point of the 20 mA full scale.
                                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                    Thread.Sleep(calibtime);
                                    System.Threading.Thread.Sleep(wait);

                                    CreateAndRegisterVariables(8);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    // This reading on 45 is the one the check below uses.
                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    // This reading replaces the value that the argument 8 read
                                    // left in longvalue just before.
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    // For the 0-20 mA range the 10 mA mid-point reads 10000, which
                                    // is 1000 counts per mA. A reading of 9995 logs -0.005 mA and
                                    // passes.
                                    double pieces = Math.Abs(longvalue - 10000);
                                    double range = (longvalue - 10000);
                                    // Dividing by 1000 gives mA. A reading of 10012 logs 0.012 mA
                                    // and fails, while 10009 logs 0.009 mA and passes.
                                    range = range / 1000;

                                    string hodnotaString = string.Format("{0:F3}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " mA" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " mA" + "\t|BAD|" + "\r\n");
                                    }

                                    // This branch ends on RANGE_OUT V5 at 0 like the other
                                    // OUT-command branches, so the instrument has left its current
                                    // range before the unplug prompt appears.
                                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                                    CalibratorSerialPort.Write("LOC\n");
                                    CalibratorSerialPort.Write("LOC\n");

                                    CalibratorSerialPort.DiscardOutBuffer();

                                    // Shown after the output is back at zero, so the operator
                                    // unplugs the current wiring with no current being sourced.
                                    result = MessageBox.Show("Unplug current range!", "Unplug current range!", MessageBoxButtons.OK);
                                    // The jump comes after the unplug dialog is closed, so the
                                    // method cannot reach the close and final writes while the
                                    // current wiring is still described as plugged.
                                    goto rangesix;
                                }
                            }
                            catch
                            {
                            }
                        }

                        // As with range 5, this scan runs only when no CALYS10 answered, and it
                        // looks for a "Calys 75".
                        foreach (string port in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }

                                CalibratorSerialPort.PortName = port;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;

                                CalibratorSerialPort.Write("*IDN?\n");
                                CalibratorSerialPort.Write("*IDN?\n");
                                string portreadedid = CalibratorSerialPort.ReadLine();
                                if (portreadedid.Contains("Calys 75"))
                                {
                                    // The plug prompt comes after identification, so the operator
                                    // is asked only once a supported calibrator has been found.
                                    var result = MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);

                                    // REM is sent only after the plug dialog is closed, as in the
                                    // first scan of this range.
                                    CalibratorSerialPort.Write("REM\n");
                                    TbInfo.AppendText("Calys 75 connected! (" + port + ")" + "\r\n");

                                    SetMaskValue(0xFFFF, 0x4444, 8);
                                    SetMaskValue(0xFFFF, 0x4444, 9);

                                    // The SOUR:CURR values put a space before mA and are written
                                    // the same way for 0.0, 20.0 and 10.0.
                                    CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                    CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");

                                    Thread.Sleep(miniwait);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x20, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("SOUR:CURR 20.0 mA\n");
                                    Thread.Sleep(miniwait);

                                    SetMaskValue(0x80, 0x80, 5);
                                    SetMaskValue(0xF0, 0x40, 5);
                                    System.Threading.Thread.Sleep(wait);

                                    CalibratorSerialPort.Write("SOUR:CURR 10.0 mA\n");
                                    Thread.Sleep(miniwait);
                                    System.Threading.Thread.Sleep(wait);

                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out itemAttributes, ValueTransformation.ScaleAdjusted);

                                    double pieces = Math.Abs(longvalue - 10000);
                                    double range = (longvalue - 10000);
                                    // With 1000 counts per mA, the window is 9991 to 10009 counts,
                                    // that is within ±0.009 mA.
                                    range = range / 1000;

                                    string hodnotaString = string.Format("{0:F3}", range);
                                    if (pieces < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " mA" + "\t|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\tDev. pieces: " + pieces.ToString() + "\tDevi. range: " + hodnotaString + " mA" + "\t|BAD|" + "\r\n");
                                    }

                                    // Leaves the output at 0 mA on the 24 mA range before LOC is
                                    // sent and before the unplug prompt.
                                    CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                    CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");

                                    // LOC is sent once here, and the input buffer is cleared as
                                    // well as the output buffer. Unread bytes from the instrument
                                    // therefore do not stay queued while the port remains open.
                                    CalibratorSerialPort.Write("LOC\n");

                                    CalibratorSerialPort.DiscardInBuffer();
                                    CalibratorSerialPort.DiscardOutBuffer();

                                    result = MessageBox.Show("Unplug current range!", "Unplug current range!", MessageBoxButtons.OK);

                                    // The jump comes only after the unplug dialog is closed, the
                                    // same order as the first scan of this range.
                                    goto rangesix;
                                }
                            }
                            catch
                            {
                            }
                        }

                        // As in range 5, this message means two complete scans found nothing. The
                        // plug and unplug prompts are never shown in that case.
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                        
                    rangesix: break;
                }
                // The port can still be open after the last step or after a probe loop that found
                // nothing. It is closed once here rather than inside each branch.
                if (CalibratorSerialPort.IsOpen)
                {
                    // Closing here releases the port before the final value writes, and
                    // ReadingTimer work later finds it closed whichever ranges ran.
                    CalibratorSerialPort.Close();
                }

                // These values are always written, whichever ranges were checked. 6 and 7 get
                // 0x5555, the value written before the 0-5000 Ohm steps, and 8 and 9 get 0x2222,
                // the value written before the 0-10 V steps.
                SetMaskValue(0xFFFF, 0x5555, 6);
                SetMaskValue(0xFFFF, 0x5555, 7);
                SetMaskValue(0xFFFF, 0x2222, 8);
                SetMaskValue(0xFFFF, 0x2222, 9);

                // Gives the final range writes 1000 ms before they are read back.
                Thread.Sleep(1000);
                // allowwrite is false only while ReadAIRange runs. If ReadAIRange throws, allowwrite
                // is set back to true before control goes to the catch.
                allowwrite = false;
                // allowwrite is cleared outside the try. The finally restores it even when
                // ReadAIRange throws, and the exception then continues to the outer catch.
                try { ReadAIRange(); } finally { allowwrite = true; }

                // Relay cycle: each bit of 23, lowest first, is written with value equal to its
                // mask, and then each bit of 24. The same order is then repeated with value 0.
                // That is 64 writes with 101 ms between them, about 6.4 s in all.
                if (CbRelays.Checked == true)
                {
                    // In the setting pass on 23 the mask and value are equal, so each call names
                    // exactly one bit: 1, 2, 4 and so on up to 32768, bits 0 to 15 in turn.
                    SetMaskValue(1, 1, 23);
                    // Each write is followed by 101 ms, so one pass over the 16 bits of one value
                    // takes 1616 ms.
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 2, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 4, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 8, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 16, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 32, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 64, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 128, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 256, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 512, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 1024, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 2048, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 4096, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 8192, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 16384, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 32768, 23);
                    System.Threading.Thread.Sleep(101);

                    // 24 starts only after all 16 bits of 23 have been written.
                    SetMaskValue(1, 1, 24);
                    // The 24 pass uses the same 16 single-bit masks and the same 101 ms spacing as
                    // the pass on 23.
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 2, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 4, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 8, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 16, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 32, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 64, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 128, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 256, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 512, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 1024, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 2048, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 4096, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 8192, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 16384, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 32768, 24);
                    System.Threading.Thread.Sleep(101);
                   
                    // The clearing passes follow the same bit order as the setting passes.
                    SetMaskValue(1, 0, 23);
                    // In the clearing pass the value is 0 with the same single-bit masks, so each
                    // call names one bit to clear, in the same order as it was set.
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 0, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768, 0, 23);
                    System.Threading.Thread.Sleep(101);

                    // Clearing 24 comes last, after every bit of 23 has been cleared.
                    SetMaskValue(1, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384, 0, 24);
                    System.Threading.Thread.Sleep(101);
                    // The last write has no pause after it, because nothing follows in this
                    // method.
                    SetMaskValue(32768, 0, 24);
                }   
            }
            catch (Exception ms)
            {
                // Only the exception message is logged and shown. The steps after the failing one
                // do not run.
                TbInfo.AppendText(ms.Message + "\r\n");


                // The dialog is modal, so ReadingTimer is enabled only after the operator closes
                // the error message.
                var result = MessageBox.Show(ms.Message, "Exception!", MessageBoxButtons.OK);
                // Enabling the timer here and again after the catch leaves it enabled whichever
                // path ends the method.
                ReadingTimer.Enabled = true;
            }
            // Runs after the normal path and after the catch, so the reading timer is enabled
            // again whenever this method returns.
            ReadingTimer.Enabled = true;
        }
    }
}
