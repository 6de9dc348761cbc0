/*
 * Runs an operator-guided calibration check of analog input ranges, driven by which range check
 * boxes are ticked. For each ticked range it scans the names in ports, identifies a calibrator
 * from its reply to "*IDN?", and drives it through a zero, a full-scale and a midpoint output.
 * Between outputs it writes values to the device through SetMaskValue, then reads back one scaled
 * status value and logs it to TbInfo as OK or BAD against a fixed expected count. Ranges run in
 * the order 1 to 6 and share one CalibratorSerialPort, which each scan closes before reopening it
 * under the next port name. Afterwards fixed values are written back to items 6 to 9, ReadAIRange
 * runs with allowwrite cleared, an optional relay walk steps through every bit of items 23 and 24,
 * and ReadingTimer is enabled again.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_8103_fw_0102 : Form
    {
        /// <summary>
        /// Blocks for the whole run. Every wait is a Thread.Sleep on the calling thread and every
        /// operator prompt is a modal MessageBox, so nothing else on that thread proceeds until the
        /// method returns. Exceptions raised inside a port scan are swallowed port by port; only
        /// failures outside those scans reach the outer catch. A range whose calibrator is found
        /// costs 18 s of fixed sleeps (2000 + 4000, three times). On top of that, each port tried
        /// can add 1 s for the close pause and 1 s for the read timeout.
        /// </summary>
        private void kalibrujnew()
        {
            // delayAI765 is the pause after each CALYS10 output command before the next device
            // write or read. delaySEL plays the same role in the Meatest and Calys 75 branches.
            // Both are 2000 ms, so changing one affects only the instruments that use it.
            int delayAI765 = 2000;
            int delayAI09 = 2000;
            int delaySEL = 2000;
            // ReadingPeriod follows each pair of item-4 or item-5 writes and the final midpoint
            // output. The midpoint read-back therefore happens 6000 ms after its output command:
            // one delay plus one ReadingPeriod.
            int ReadingPeriod = 4000;
            
            try
            {
                // SetMaskBit is reused as the third argument of SetMaskValue throughout the
                // calibration blocks. Because it is a byte, only item numbers up to 255 fit in it.
                // The relay walk at the end passes 23 and 24 as literals instead.
                byte SetMaskBit;
                // Deviace_prac is the absolute distance, in raw counts, between the read-back
                // value and the expected count. It alone decides OK or BAD, using a strict limit
                // of below 10.
                double Deviace_prac;   
                // Deviace_rozsahu keeps the sign of the same difference and is scaled for display
                // only. It is divided by 10 for the resistance ranges and by 1000 for the voltage
                // and current ranges.
                double Deviace_rozsahu;
                // Atributy receives the attributes returned by each GetInt64 call. Whatever they
                // hold has no effect on the OK or BAD decision.
                RuntimeValueAttributes Atributy;

                // The non-short-circuit | evaluates both check boxes. The modal prompt appears
                // once even if both AI1-AI8 ranges are ticked, and no AI1-AI8 range is driven
                // until the operator acknowledges it.
                if (ChBRange1.Checked | ChBRange2.Checked)
                { 
                    string message = "Connect calibrator on clips AI1 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                } 
                // These two lines are logged even when no range box is ticked. In that case the
                // method goes straight to the restore writes, ReadAIRange and the optional relay
                // walk.
                TbInfo.AppendText("Calibrator connected" + "\r\n");
                TbInfo.AppendText("Calibrating..." + "\r\n");
                //Calibration AI1-AI8 (0-1600 Ohm)
                if (ChBRange1.Checked) //Calibration AI1-AI8 (0-1600 Ohm)
                {                     
                    // calibratorFound stays false until a recognised calibrator finishes its whole
                    // sequence. An exception at any point before that is swallowed by the empty
                    // catch and the scan moves on to the next name in ports. A failure partway
                    // through therefore ends as the "None connected calibrator!" line, not in the
                    // outer exception handler.
                    bool calibratorFound = false;
                    // Ports are tried in the order held by ports. The first one whose reply
                    // matches a known calibrator is used and the loop breaks, so a calibrator on a
                    // later port is never contacted. An empty ports collection goes straight to
                    // the not-found message.
                    foreach (string s in ports)
                    {
                        try
                        {
                            // The port object is shared by every scan and is left open after a
                            // successful range, so each attempt first closes it and waits 1000 ms.
                            // SerialPort does not allow PortName to change while the port is open,
                            // so this close must come before the rename.
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            // Every probe uses 9600 baud; only PortName changes between attempts.
                            CalibratorSerialPort.PortName = s;
                            CalibratorSerialPort.BaudRate = 9600;
                            // ReadTimeout is set after Open but before the first ReadLine. A
                            // silent or absent device therefore costs 1000 ms and throws
                            // TimeoutException, which the empty catch turns into a move to the
                            // next port.
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 1000;
                            // The query is terminated with a bare "\n". ReadLine waits for the
                            // port's NewLine sequence, so a reply that never contains it ends in
                            // the timeout, the same as no reply.
                            CalibratorSerialPort.Write("*IDN?" + "\n");

                            // Only substrings are checked, so any reply containing CALYS10 or
                            // MEATE selects that branch. Any other reply leaves this port open and
                            // lets the loop close it and try the next name.
                            string response = CalibratorSerialPort.ReadLine();
                            if (response.Contains("CALYS10"))
                            {
                                // REM goes out before any output command, and this branch ends
                                // with LOC, so the remote session spans exactly one range. Items 6
                                // and 7 get mask 65535 and value 13107 before any output, so they
                                // hold that value while all three points are applied. 13107 is
                                // 0x3333 and 21845, used by the 0-5000 Ohm range, is 0x5555; each
                                // repeats one four-bit pattern in all four nibbles.
                                CalibratorSerialPort.Write("REM" + "\n");                                
                                SetMaskBit = 6;
                                SetMaskValue(65535, 13107, SetMaskBit);
                                SetMaskBit = 7;
                                SetMaskValue(65535, 13107, SetMaskBit);

                                // Zero point: the OHM5000 output range is selected and set to 0.
                                // After delayAI765, item 4 gets two writes: first the 128 bit,
                                // then 32 under mask 240. The ReadingPeriod that follows holds the
                                // output steady for 4000 ms before it changes.
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 4;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 4;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                // The full-scale point, 1600 Ohm, repeats the same two item-4
                                // writes with 64 instead of 32 under mask 240. That value is the
                                // only difference between the zero and full-scale steps.
                                CalibratorSerialPort.Write("OUT +1.6000e+0003" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 4;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 4;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                // The 800 Ohm midpoint gets no item-4 write. It is only applied,
                                // then read back after delayAI765 plus ReadingPeriod.
                                CalibratorSerialPort.Write("OUT +8.0000e+0002" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                // The read-back runs in a fixed order: CreateAndRegisterVariables,
                                // then mDriver.UpdateItem, then the GetInt64 read of mStatus. The
                                // AI1-AI8 ranges pass 37 here and the AI9-AI16 ranges pass 45.
                                CreateAndRegisterVariables(37);
                                mDriver.UpdateItem(mStatusItem);
                                // The unchecked cast keeps only the low 16 bits of the scaled
                                // runtime value and sign-extends them. 8000 and 25000 pass through
                                // unchanged, but a raw 40000 would become -25536, giving a
                                // deviation of 33536 from 8000 and a BAD line.
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                // Worked example: a read-back of 8007 gives Deviace_prac 7, which
                                // is under 10, and Deviace_rozsahu 0.7, logged as "0.7 Ohm" with
                                // OK. A read-back of 8010 gives exactly 10 and is BAD because the
                                // test is strict. The 8000 target at 800 Ohm, together with the
                                // division by 10, makes one count one tenth of an Ohm on display.
                                Deviace_prac = Math.Abs(longvalue - 8000);
                                Deviace_rozsahu = longvalue - 8000;
                                Deviace_rozsahu /= 10;
                                // String.Format uses the current culture, so the decimal separator
                                // in the log follows the machine's regional settings. One decimal
                                // place matches the division by 10.
                                string deviacestring = String.Format("{0:F1}", Deviace_rozsahu);   
                                // The two branches build the same text apart from the final |OK|
                                // or |BAD| tag.
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                                }
                                // CALYS10 teardown: the output moves to the V5 range at 0, LOC is
                                // written twice and pending output is discarded. The port stays
                                // open; the next scan or the close after all ranges shuts it.
                                CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.DiscardOutBuffer();

                                // Both lines are needed. Without the flag, the not-found line
                                // would also be logged. Without the break, the loop would close
                                // this port and probe the next one, possibly running the whole
                                // sequence again on another instrument.
                                calibratorFound = true;
                                break;
                            }
                            else if (response.Contains("MEATE"))
                            {
                                // The Meatest branch uses its own command strings. FO is sent on
                                // entry and again on exit, FS comes before the zero-point writes,
                                // and F0 comes before amplitudes given as A-prefixed values. FO
                                // and F0 are different strings here and are used at different
                                // steps.
                                CalibratorSerialPort.Write("FO" + "\n");
                                // Unlike the CALYS10 branch, this one logs the port the instrument
                                // was found on and sends no REM or LOC.
                                TbInfo.AppendText("Meatest M-622 connected! (" + s + ")" + "\r\n");
                                SetMaskBit = 6;
                                SetMaskValue(65535, 13107, SetMaskBit);
                                SetMaskBit = 7;
                                SetMaskValue(65535, 13107, SetMaskBit);
                                // Here the zero point comes from FS rather than an explicit
                                // amplitude. It is followed by delaySEL and the same item-4 writes
                                // of 128 and 32 as in the CALYS10 branch.
                                CalibratorSerialPort.Write("FS" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                SetMaskBit = 4;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 4;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("F0" + "\n");
                                // A1600.0 and later A800.0 give the full-scale and midpoint
                                // values. The 8000 target and the log text match the CALYS10
                                // branch, so both instruments produce comparable lines.
                                CalibratorSerialPort.Write("A1600.0" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                SetMaskBit = 4;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 4;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("A800.0" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                // The read-back and evaluation repeat the CALYS10 code exactly. A
                                // change to the tolerance, target or scaling has to be made here,
                                // in the CALYS10 branch and in every other range block.
                                CreateAndRegisterVariables(37);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));                                
                                Deviace_prac = Math.Abs(longvalue - 8000);
                                Deviace_rozsahu = longvalue - 8000;
                                Deviace_rozsahu /= 10;
                                string deviacestring = String.Format("{0:F1}", Deviace_rozsahu);
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                                }
                                // FO is written on exit and the port is left open, as in the
                                // CALYS10 branch.
                                CalibratorSerialPort.Write("FO" + "\n");

                                calibratorFound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }                        
                    }
                    // Logged once per range when the scan ended without a completed sequence. That
                    // covers no port answering, no reply matching, or an exception cutting a
                    // sequence short.
                    if (!calibratorFound)
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                }
                // Same structure as the 0-1600 Ohm block, with 21845 written to items 6 and 7,
                // 5000 Ohm as full scale and 2500 Ohm as the midpoint. The expected count is
                // therefore 25000.
                if (ChBRange2.Checked) //Calibration AI1-AI8 (0-5000 Ohm)
                {                    
                    bool calibratorFound = false;
                    foreach (string s in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = s;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?" + "\n");

                            string response = CalibratorSerialPort.ReadLine();
                            if (response.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM" + "\n");
                                SetMaskBit = 6;
                                // 21845 is also the value the restore after all ranges writes to
                                // items 6 and 7, so after this range those items already hold
                                // their end-of-run value.
                                SetMaskValue(65535, 21845, SetMaskBit);
                                SetMaskBit = 7;
                                SetMaskValue(65535, 21845, SetMaskBit);

                                CalibratorSerialPort.Write("RANGE_OUT OHM5000" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 4;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 4;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +5.000e+0003" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 4;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 4;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                // The 2500 Ohm midpoint is the point that is read back and judged.
                                CalibratorSerialPort.Write("OUT +2.5000e+0003" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CreateAndRegisterVariables(37);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                // Worked example: a read-back of 24994 gives Deviace_prac 6 and
                                // OK, with Deviace_rozsahu -0.6 logged as "-0.6 Ohm". 25000 lies
                                // inside the Int16 range, so the 16-bit cast leaves an in-range
                                // reading untouched.
                                Deviace_prac = Math.Abs(longvalue - 25000);
                                Deviace_rozsahu = longvalue - 25000;
                                Deviace_rozsahu /= 10;
                                string deviacestring = String.Format("{0:F1}", Deviace_rozsahu);
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.DiscardOutBuffer();

                                calibratorFound = true;
                                break;
                            } 
                            else if (response.Contains("MEATE"))
                            {
                                // Same Meatest sequence as the 0-1600 Ohm range, with A5000.0 and
                                // A2500.0 as amplitudes and 21845 on items 6 and 7.
                                CalibratorSerialPort.Write("FO" + "\n");
                                TbInfo.AppendText("Meatest M-622 connected! (" + s + ")" + "\r\n");                                
                                SetMaskBit = 6;
                                SetMaskValue(65535, 21845, SetMaskBit);
                                SetMaskBit = 7;
                                SetMaskValue(65535, 21845, SetMaskBit);
                                CalibratorSerialPort.Write("FS" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                SetMaskBit = 4;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 4;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("F0" + "\n");
                                CalibratorSerialPort.Write("A5000.0" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                SetMaskBit = 4;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 4;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("A2500.0" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CreateAndRegisterVariables(37);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                Deviace_prac = Math.Abs(longvalue - 25000);
                                Deviace_rozsahu = longvalue - 25000;
                                Deviace_rozsahu /= 10;
                                string deviacestring = String.Format("{0:F1}", Deviace_rozsahu);
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("FO" + "\n");

                                calibratorFound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }                        
                    }
                    if (!calibratorFound)
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                }
                // Second modal wiring prompt, for the AI9 terminals. It covers all four AI9-AI16
                // ranges and appears after both AI1-AI8 ranges have run, so the operator rewires
                // once between the two groups.
                if (ChBRange5.Checked | ChBRange6.Checked | ChBRange3.Checked | ChBRange4.Checked)
                { 
                    string message = "Connect calibrator on clips AI9 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);                
                }
                // The AI9-AI16 blocks use items 8 and 9 for the 65535-masked value, item 5 for the
                // 128, 32 and 64 writes, and 45 for the read-back. Otherwise this block mirrors
                // the AI1-AI8 0-1600 Ohm block, including the 8000 target.
                if (ChBRange3.Checked) //Cal2ibration AI9-AI16 (0-1600 Ohm)
                {                      
                    bool calibratorFound = false;
                    foreach (string s in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = s;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?" + "\n");

                            string response = CalibratorSerialPort.ReadLine();
                            if (response.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM" + "\n");
                                SetMaskBit = 8;
                                SetMaskValue(65535, 13107, SetMaskBit);
                                SetMaskBit = 9;
                                SetMaskValue(65535, 13107, SetMaskBit);

                                CalibratorSerialPort.Write("RANGE_OUT OHM5000" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +1.6000e+0003" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +8.0000e+0002" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                // 45 is the read-back argument for every AI9-AI16 range, where the
                                // AI1-AI8 blocks use 37.
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                Deviace_prac = Math.Abs(longvalue - 8000);
                                Deviace_rozsahu = longvalue - 8000;
                                Deviace_rozsahu /= 10;
                                string deviacestring = String.Format("{0:F1}", Deviace_rozsahu);
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.DiscardOutBuffer();

                                calibratorFound = true;
                                break;
                            }
                            else if (response.Contains("MEATE"))
                            {
                                // Meatest sequence for this range: item 5 replaces item 4 and
                                // items 8 and 9 replace items 6 and 7, with the same amplitudes
                                // and target as the AI1-AI8 Meatest block.
                                CalibratorSerialPort.Write("FO" + "\n");
                                TbInfo.AppendText("Meatest M-622 connected! (" + s + ")" + "\r\n"); 
                                SetMaskBit = 8;
                                SetMaskValue(65535, 13107, SetMaskBit);
                                SetMaskBit = 9;
                                SetMaskValue(65535, 13107, SetMaskBit);
                                CalibratorSerialPort.Write("FS" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("F0" + "\n");
                                CalibratorSerialPort.Write("A1600.0" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("A800.0" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                Deviace_prac = Math.Abs(longvalue - 8000);
                                Deviace_rozsahu = longvalue - 8000;
                                Deviace_rozsahu /= 10;
                                string deviacestring = String.Format("{0:F1}", Deviace_rozsahu);   
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("FO" + "\n");

                                calibratorFound = true;
                                break;
                            }      
                        }
                        catch
                        {
                        }                        
                    }
                    if (!calibratorFound)
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                }
                // AI9-AI16 0-5000 Ohm: items 8 and 9 get 21845, followed by the same 0, 5000 and
                // 2500 Ohm points and the 25000 target as the AI1-AI8 version.
                if (ChBRange4.Checked) //Cal2ibration AI9-AI16 (0-5000 Ohm)
                {                      
                    bool calibratorFound = false;
                    foreach (string s in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = s;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?" + "\n");

                            string response = CalibratorSerialPort.ReadLine();
                            if (response.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM" + "\n");
                                SetMaskBit = 8;
                                SetMaskValue(65535, 21845, SetMaskBit);
                                SetMaskBit = 9;
                                SetMaskValue(65535, 21845, SetMaskBit);

                                CalibratorSerialPort.Write("RANGE_OUT OHM5000" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +5.0000e+0003" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +2.5000e+0003" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                Deviace_prac = Math.Abs(longvalue - 25000);
                                Deviace_rozsahu = longvalue - 25000;
                                Deviace_rozsahu /= 10;
                                string deviacestring = String.Format("{0:F1}", Deviace_rozsahu);   
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.DiscardOutBuffer();

                                calibratorFound = true;
                                break;
                            }
                            else if (response.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO" + "\n");
                                TbInfo.AppendText("Meatest M-622 connected! (" + s + ")" + "\r\n");                                
                                SetMaskBit = 8;
                                SetMaskValue(65535, 21845, SetMaskBit);
                                SetMaskBit = 9;
                                SetMaskValue(65535, 21845, SetMaskBit);
                                CalibratorSerialPort.Write("FS" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("F0" + "\n");
                                CalibratorSerialPort.Write("A5000.0" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("A2500.0" + "\n");
                                System.Threading.Thread.Sleep(delaySEL);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                Deviace_prac = Math.Abs(longvalue - 25000);
                                Deviace_rozsahu = longvalue - 25000;
                                Deviace_rozsahu /= 10;
                                string deviacestring = String.Format("{0:F1}", Deviace_rozsahu);
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("FO" + "\n");

                                calibratorFound = true;
                                break;
                            }                            
                        }
                        catch
                        {
                        }                        
                    }
                    if (!calibratorFound)
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                }
                // The 0-10 V range uses two passes over the ports. The first accepts only a
                // CALYS10; only when that finds none does a second pass look for a reply
                // containing "Calys 75". A Meatest reply is not recognised for this range.
                if (ChBRange5.Checked)//Cal2ibration AI9-AI16 (0-10V)
                {                      
                    bool calibratorFound = false;
                    foreach (string s in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = s;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?" + "\n");

                            string response = CalibratorSerialPort.ReadLine();
                            if (response.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM" + "\n");                                
                                SetMaskBit = 8;
                                // 8738 is 0x2222. The restore after all ranges writes the same
                                // value to items 8 and 9, so a voltage run leaves them as the
                                // restore sets them.
                                SetMaskValue(65535, 8738, SetMaskBit);
                                SetMaskBit = 9;
                                SetMaskValue(65535, 8738, SetMaskBit);

                                // The V50 output range carries the 0, 10 V and 5 V points sent
                                // below.
                                CalibratorSerialPort.Write("RANGE_OUT V50" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +1.0000e+0001" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +5.0000e+0000" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                // Voltage scaling: the target is 5000 counts at the 5 V midpoint,
                                // and the display divides by 1000 with three decimals. A read-back
                                // of 5012 gives 12, which is BAD, logged as "0.012 V". A read-back
                                // of 4995 gives 5 and OK, logged as "-0.005 V".
                                Deviace_prac = Math.Abs(longvalue - 5000);
                                Deviace_rozsahu = longvalue - 5000;
                                Deviace_rozsahu /= 1000;
                                string deviacestring = String.Format("{0:F3}", Deviace_rozsahu); 
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " V" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " V" + "\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.DiscardOutBuffer();

                                calibratorFound = true;
                                break;
                            }                            
                        }
                        catch
                        {
                        }                        
                    }
                    // The fallback scan starts again from the first port name. A port left open by
                    // the first pass is closed at the top of the fallback's first iteration.
                    if (!calibratorFound)
                    {
                        foreach (string s in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen == true)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }
                                CalibratorSerialPort.PortName = s;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;
                                CalibratorSerialPort.Write("*IDN?" + "\n");

                                string response = CalibratorSerialPort.ReadLine();
                                // Contains is ordinal and case-sensitive, so only the exact
                                // spelling "Calys 75" matches; it is a separate test from the
                                // upper-case CALYS10 check.
                                if (response.Contains("Calys 75"))
                                {
                                    CalibratorSerialPort.Write("REM" + "\n");
                                    TbInfo.AppendText("Calys 75 connected! (" + s + ")" + "\r\n");
                                    SetMaskBit = 8;
                                    SetMaskValue(65535, 8738, SetMaskBit);
                                    SetMaskBit = 9;
                                    SetMaskValue(65535, 8738, SetMaskBit);

                                    // The Calys 75 takes SOUR: commands with the unit inside the
                                    // value. The 20V range covers the 0, 10 V and 5 V points, and
                                    // delaySEL replaces delayAI765 for the pauses.
                                    CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V" + "\n");
                                    CalibratorSerialPort.Write("SOUR:VOLT 0.0V" + "\n");
                                    System.Threading.Thread.Sleep(delaySEL);
                                    SetMaskBit = 5;
                                    SetMaskValue(128, 128, SetMaskBit);
                                    SetMaskBit = 5;
                                    SetMaskValue(240, 32, SetMaskBit);
                                    System.Threading.Thread.Sleep(ReadingPeriod);
                                    CalibratorSerialPort.Write("SOUR:VOLT 10.0V" + "\n"); 
                                    System.Threading.Thread.Sleep(delaySEL);
                                    SetMaskBit = 5;
                                    SetMaskValue(128, 128, SetMaskBit);
                                    SetMaskBit = 5;
                                    SetMaskValue(240, 64, SetMaskBit);
                                    System.Threading.Thread.Sleep(ReadingPeriod);
                                    CalibratorSerialPort.Write("SOUR:VOLT 5.0V" + "\n"); 
                                    System.Threading.Thread.Sleep(delaySEL);
                                    System.Threading.Thread.Sleep(ReadingPeriod);
                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                    Deviace_prac = Math.Abs(longvalue - 5000);
                                    Deviace_rozsahu = longvalue - 5000;
                                    Deviace_rozsahu /= 1000;
                                    string deviacestring = String.Format("{0:F3}", Deviace_rozsahu); 
                                    if (Deviace_prac < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " V" + "\t" + "|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " V" + "\t" + "|BAD|" + "\r\n");
                                    }
                                    // On exit the Calys 75 is set to its 24mA current range at 0
                                    // mA before LOC, instead of the V5 range used for CALYS10.
                                    CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA" + "\n");
                                    CalibratorSerialPort.Write("SOUR:CURR 0.0 mA" + "\n");
                                    CalibratorSerialPort.Write("LOC" + "\n");
                                    CalibratorSerialPort.Write("LOC" + "\n");
                                    CalibratorSerialPort.DiscardOutBuffer();

                                    calibratorFound = true;
                                    break;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (!calibratorFound)
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");

                }
                // The 0-20 mA range uses the same two-pass scan as 0-10 V and adds modal prompts
                // to plug and later unplug the current range. The unplug prompt appears only after
                // a sequence completes; if a step throws, the empty catch skips it.
                if (ChBRange6.Checked) //Cal2ibration AI9-AI16 (0-20 mA)
                {                      
                    bool calibratorFound = false;
                    foreach (string s in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true)
                            {
                                CalibratorSerialPort.Close();
                                System.Threading.Thread.Sleep(1000);
                            }
                            CalibratorSerialPort.PortName = s;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = 1000;
                            CalibratorSerialPort.Write("*IDN?" + "\n");

                            string response = CalibratorSerialPort.ReadLine();
                            if (response.Contains("CALYS10"))
                            {
                                // The plug prompt comes after the CALYS10 has been identified and
                                // before REM, so the instrument is already chosen when the
                                // operator is asked.
                                string message = "Plug current range!";
                                string caption = "Plug current range!";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result;
                                result = MessageBox.Show(message, caption, buttons);

                                CalibratorSerialPort.Write("REM" + "\n");                                
                                SetMaskBit = 8;
                                // 17476 is 0x4444 and is written to items 8 and 9 for the current
                                // range. The restore after all ranges puts 8738 back.
                                SetMaskValue(65535, 17476, SetMaskBit);
                                SetMaskBit = 9;
                                SetMaskValue(65535, 17476, SetMaskBit);

                                // The MA24 output range carries the 0, 20 mA and 10 mA points.
                                CalibratorSerialPort.Write("RANGE_OUT MA24" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 32, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +2.0000e+0001" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                SetMaskBit = 5;
                                SetMaskValue(128, 128, SetMaskBit);
                                SetMaskBit = 5;
                                SetMaskValue(240, 64, SetMaskBit);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CalibratorSerialPort.Write("OUT +1.0000e+0001" + "\n"); 
                                System.Threading.Thread.Sleep(delayAI765);
                                System.Threading.Thread.Sleep(ReadingPeriod);
                                CreateAndRegisterVariables(8);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));

                                //Cal2ibration AI9-AI16 (0-20 mA)
                                CreateAndRegisterVariables(45);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                // Current scaling: the target is 10000 counts at the 10 mA
                                // midpoint, and the display divides by 1000. A read-back of 9995
                                // gives 5 and OK, logged as "-0.005 mA". A read-back of 10015
                                // gives 15 and BAD, logged as "0.015 mA".
                                Deviace_prac = Math.Abs(longvalue - 10000);
                                Deviace_rozsahu = longvalue - 10000;
                                Deviace_rozsahu /= 1000;
                                string deviacestring = String.Format("{0:F3}", Deviace_rozsahu);   
                                if (Deviace_prac < 10)
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " mA" + "\t" + "|OK|" + "\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " mA" + "\t" + "|BAD|" + "\r\n");
                                }
                                CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.Write("LOC" + "\n");
                                CalibratorSerialPort.DiscardOutBuffer();
                                // The message, caption, buttons and result variables from the plug
                                // prompt are reused. The unplug prompt appears only after the
                                // CALYS10 output has returned to 0 on the V5 range.
                                message = "Unplug current range!";
                                caption = "Unplug current range!";
                                result = MessageBox.Show(message, caption, buttons);

                                calibratorFound = true;
                                break;
                            } 
                        }
                        catch
                        {
                        }
                    }
                    if (!calibratorFound)
                    {
                        // Second pass for the current range, looking only for a Calys 75, as in
                        // the voltage range.
                        foreach (string s in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen == true)
                                {
                                    CalibratorSerialPort.Close();
                                    System.Threading.Thread.Sleep(1000);
                                }
                                CalibratorSerialPort.PortName = s;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = 1000;
                                CalibratorSerialPort.Write("*IDN?" + "\n");
                                CalibratorSerialPort.Write("*IDN?" + "\n");
                                string response = CalibratorSerialPort.ReadLine();
                                if (response.Contains("Calys 75"))
                                {
                                    string message = "Plug current range!";
                                    string caption = "Plug current range!";
                                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                                    DialogResult result;
                                    result = MessageBox.Show(message, caption, buttons);
                                    CalibratorSerialPort.Write("REM" + "\n");
                                    TbInfo.AppendText("Calys 75 connected! (" + s + ")" + "\r\n");
                                    SetMaskBit = 8;
                                    SetMaskValue(65535, 17476, SetMaskBit);
                                    SetMaskBit = 9;
                                    SetMaskValue(65535, 17476, SetMaskBit);

                                    // Current is driven with SOUR:CURR commands on the 24mA range:
                                    // 0, then 20 mA, then the 10 mA midpoint.
                                    CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA" + "\n");
                                    CalibratorSerialPort.Write("SOUR:CURR 0.0 mA" + "\n");
                                    System.Threading.Thread.Sleep(delaySEL);
                                    SetMaskBit = 5;
                                    SetMaskValue(128, 128, SetMaskBit);
                                    SetMaskBit = 5;
                                    SetMaskValue(240, 32, SetMaskBit);
                                    System.Threading.Thread.Sleep(ReadingPeriod);
                                    CalibratorSerialPort.Write("SOUR:CURR 20.0 mA" + "\n"); 
                                    System.Threading.Thread.Sleep(delaySEL);
                                    SetMaskBit = 5;
                                    SetMaskValue(128, 128, SetMaskBit);
                                    SetMaskBit = 5;
                                    SetMaskValue(240, 64, SetMaskBit);
                                    System.Threading.Thread.Sleep(ReadingPeriod);
                                    CalibratorSerialPort.Write("SOUR:CURR 10.0 mA" + "\n"); 
                                    System.Threading.Thread.Sleep(delaySEL);
                                    System.Threading.Thread.Sleep(ReadingPeriod);
                                    CreateAndRegisterVariables(45);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = unchecked((Int16)mStatus.GetInt64(ValueSelection.Runtime, out Atributy, ValueTransformation.Scaled));
                                    Deviace_prac = Math.Abs(longvalue - 10000);
                                    Deviace_rozsahu = longvalue - 10000;
                                    Deviace_rozsahu /= 1000;
                                    string deviacestring = String.Format("{0:F3}", Deviace_rozsahu);  
                                    if (Deviace_prac < 10)
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " mA" + "\t" + "|OK|" + "\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\t" + "Dev. pieces: " + Deviace_prac.ToString() + "\t" + "Devi. range: " + deviacestring + " mA" + "\t" + "|BAD|" + "\r\n");
                                    }
                                    // Unlike the voltage teardown, LOC is sent once here, and the
                                    // input buffer is discarded as well as the output buffer
                                    // before the unplug prompt.
                                    CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA" + "\n");
                                    CalibratorSerialPort.Write("SOUR:CURR 0.0 mA" + "\n");
                                    CalibratorSerialPort.Write("LOC" + "\n");
                                    CalibratorSerialPort.DiscardInBuffer();
                                    CalibratorSerialPort.DiscardOutBuffer();
                                    message = "Unplug current range!";
                                    caption = "Unplug current range!";
                                    result = MessageBox.Show(message, caption, buttons);

                                    calibratorFound = true;
                                    break;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (!calibratorFound)
                        TbInfo.AppendText("None connected calibrator!" + "\r\n");
                }
                              
                // The port is closed once, after all ranges, whichever scan left it open. This
                // line sits outside every per-port catch, so a failure here goes to the outer
                // handler.
                if (CalibratorSerialPort.IsOpen == true)
                    CalibratorSerialPort.Close();
                
                // Items 6 and 7 get 21845 and items 8 and 9 get 8738, whichever ranges ran or
                // passed. These are the values the AI1-AI8 0-5000 Ohm and AI9-AI16 0-10 V ranges
                // write, and they are written even when no range box was ticked.
                SetMaskBit = 6;
                SetMaskValue(65535, 21845, SetMaskBit);
                SetMaskBit = 7;
                SetMaskValue(65535, 21845, SetMaskBit);                               
                SetMaskBit = 8;
                SetMaskValue(65535, 8738, SetMaskBit);
                SetMaskBit = 9;
                SetMaskValue(65535, 8738, SetMaskBit);                

                // One second passes after the last restore write before the ranges are read back.
                System.Threading.Thread.Sleep(1000);

                // allowwrite is cleared only while ReadAIRange runs. The finally block sets it
                // back even if ReadAIRange throws, and the exception then continues to the outer
                // catch.
                allowwrite = false;
                try
                {
                ReadAIRange();
                }
                finally
                {
                    allowwrite = true;
                }
                
                // Relay walk over items 23 and 24. Each of the 16 bits of item 23 is set in turn,
                // lowest first, then each bit of item 24, then the bits of item 23 are cleared in
                // the same order, then those of item 24. In every call the first argument names a
                // single bit and the second is either that bit or 0.
                if (CbRelays.Checked)
                {                
                    // Each call is followed by a 101 ms pause, giving 63 pauses across the 64
                    // calls, about 6.4 s in all; the final clear of item 24 has no pause after it.
                    SetMaskValue(1, 1, 23);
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
                    
                    // Item 24 starts only after all 16 bits of item 23 have had their set call.
                    SetMaskValue(1, 1, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2, 2, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4, 4, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8,8, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16,16, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32,32, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(64,64, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(128,128, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(256,256, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(512,512, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(1024,1024, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(2048,2048, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(4096, 4096, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(8192, 8192, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(16384,16384, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(32768,32768, 24);
                    System.Threading.Thread.Sleep(101); 
                   
                    // Clearing passes 0 as the value, lowest bit first, and starts only after all
                    // set calls on both items.
                    SetMaskValue(1, 0, 23);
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
                    
                    // Item 24 is cleared last, ending with its 32768 bit.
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
                    SetMaskValue(32768, 0, 24); 
                }
            }
              
            catch (Exception ExceptionInfo)
            {
                // Anything thrown outside the per-port catches lands here. The message goes to
                // TbInfo and to a modal box, and ReadingTimer is enabled. Steps after the failing
                // one, such as the restore writes, ReadAIRange or the relay walk, do not run.
                TbInfo.AppendText(ExceptionInfo.Message + "\r\n");
                string message = ExceptionInfo.Message;
                string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                ReadingTimer.Enabled = true;          
            }            
            // Runs both on the normal path and after the catch, so ReadingTimer ends enabled
            // whenever the method returns.
            ReadingTimer.Enabled = true;
        }
    }
}
