/*
 * Runs an operator-guided check of a device's analog input ranges against a calibrator driven over
 * a serial port, then optionally steps through every bit of two relay registers. For each ticked
 * range, kalibruj writes a range value to a device register pair through SetMaskValue and sends
 * text commands over CalibratorSerialPort. At the zero and full-scale outputs it writes two values
 * to a mode register. It then sets a mid-scale output, reads one raw value through
 * CreateAndRegisterVariables, mDriver.UpdateItem and mStatus, and logs OK or BAD to TbInfo. The
 * calibrator must be opened and sent REM before any range command, and it gets LOC before the port
 * closes. State shared with the rest of the form includes longvalue, mStatus, mStatusItem,
 * allowwrite and ReadingTimer.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.IO.Ports;
using System.Threading;

namespace Caldelio
{
    public partial class FormMXIO_fw_0008 : Form
        {
        // kalibrace-------------------------------------
        private void kalibruj()
            {
            // The whole sequence sits in one try, so an exception at any step jumps to the catch
            // below, which tries to return the calibrator and the range registers to a fixed
            // state.
            try
                {
                // One attributes variable receives the out value of every GetInt64 call below;
                // only the returned number is used in the checks.
                RuntimeValueAttributes attributes;
                // 0-1600 Ohm
                if ((ChBRange1.Checked == true) || (ChBRange2.Checked == true)) MessageBox.Show("Connect calibrator on clips AI1 - AGND", "Connect calibrator", MessageBoxButtons.OK);
                // If Open throws, the port stays closed, so the catch skips its calibrator and
                // register cleanup and only reports the message and re-enables the timer.
                CalibratorSerialPort.Open();
                Thread.Sleep(500);
                // REM goes out after a half-second pause and before any RANGE_OUT or OUT command;
                // every later command in the method assumes it has been sent.
                CalibratorSerialPort.Write("REM\n");
                TbInfo.AppendText("Calibrator connected\r\n");
                TbInfo.AppendText("Calibrating...\r\n");
                // Ranges run in the fixed order 1, 2, 5, 6, 3, 4 whatever order the boxes were
                // ticked in, and each block is independent of the others.
                if (ChBRange1.Checked == true)
                    {
                    // The range value goes to both registers 6 and 7 with a full mask. Range 2
                    // writes 21845 to the same pair, while the AI9-AI16 blocks use registers 8 and
                    // 9.
                    SetMaskValue(0xFFFF, 13107, 6);
                    SetMaskValue(0xFFFF, 13107, 7);

                    // The calibrator's resistance range is selected and its output set to zero
                    // before any mode write, so the first mode step sees 0 Ohm.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    // At zero output, register 4 gets 0x80 under mask 0x80 and then 0x20 under
                    // mask 0xF0. The full-scale step repeats the 0x80 write and then writes 0x40,
                    // so each calibrator point gets its own value.
                    SetMaskValue(0x80, 0x80, 4);
                    SetMaskValue(0xF0, 0x20, 4);
                    Thread.Sleep(1000);
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 4);
                    SetMaskValue(0xF0, 0x40, 4);
                    Thread.Sleep(1000);
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    Thread.Sleep(3000);

                    // Item 37 serves every AI1-AI8 check, and item 45 serves the AI9-AI16 checks.
                    // UpdateItem refreshes mStatusItem so the following GetInt64 sees the value
                    // just read.
                    CreateAndRegisterVariables(37);
                    mDriver.UpdateItem(mStatusItem);

                    // The raw value is cast to short, so a reading above 32767 wraps to a negative
                    // number. The scaling below treats one count as 0.1 Ohm, so 800 Ohm is
                    // expected as 8000.
                    longvalue = (short)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    // Example: raw 7995 gives dev 5 and a text of "-0.5", marked OK. Raw 8012
                    // gives dev 12 and "1.2", marked BAD. A result passes only while dev is 9
                    // counts or less.
                    double dev = (Math.Abs(longvalue - 8000));
                    double dev2 = (longvalue - 8000);
                    dev2 = dev2 / 10;
                    string stringdev = string.Format("{0:F1}", dev2);

                    if (dev < 10)
                        {
                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " Ohm\t|OK|\r\n");
                        }
                    else
                        {
                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " Ohm\t|BAD|\r\n");
                        }
                    // Each block leaves the calibrator on the V5 range at zero output, so the next
                    // prompt or block starts from the same state.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                    }

                // 0-5000 Ohm 
                if (ChBRange2.Checked == true)
                    {
                    // Same steps as range 1 with a different range value and longer waits,
                    // including 6 s before the read.
                    SetMaskValue(0xFFFF, 21845, 6);
                    SetMaskValue(0xFFFF, 21845, 7);

                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 4);
                    SetMaskValue(0xF0, 0x20, 4);
                    Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 4);
                    SetMaskValue(0xF0, 0x40, 4);
                    Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    Thread.Sleep(6000);

                    CreateAndRegisterVariables(37);
                    mDriver.UpdateItem(mStatusItem);

                    longvalue = (short)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    // Example: raw 25003 gives dev 3 and "0.3" Ohm, marked OK.
                    double dev = (Math.Abs(longvalue - 25000));
                    double dev2 = (longvalue - 25000);
                    dev2 = dev2 / 10;
                    string stringdev = string.Format("{0:F1}", dev2);

                    if (dev < 10)
                        {
                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " Ohm\t|OK|\r\n");
                        }
                    else
                        {
                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " Ohm\t|BAD|\r\n");
                        }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }
 
                // 0-10 V
                if ((ChBRange5.Checked == true)|| (ChBRange6.Checked == true) || (ChBRange3.Checked == true) || (ChBRange4.Checked == true))
                MessageBox.Show("Connect calibrator on clips AI9 - AGND", "Connect calibrator", MessageBoxButtons.OK);
                // The AI9-AI16 blocks use registers 8 and 9 for the range value, mode register 5
                // and status item 45.
                if (ChBRange5.Checked == true)
                    {
                    // 8738 is also the value written back to registers 8 and 9 once calibration
                    // ends.
                    SetMaskValue(0xFFFF, 8738, 8);
                    SetMaskValue(0xFFFF, 8738, 9);
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 5);
                    SetMaskValue(0xF0, 0x20, 5);
                    Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 5);
                    SetMaskValue(0xF0, 0x40, 5);
                    Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    Thread.Sleep(6000);

                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);

                    longvalue = (short)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    // Counts are treated as millivolts: 5 V is expected as 5000, and dividing by
                    // 1000 gives volts to three places. Raw 5007 gives dev 7 and "0.007", marked
                    // OK.
                    double dev = (Math.Abs(longvalue - 5000));
                    double dev2 = (longvalue - 5000);
                    dev2 = dev2 / 1000;
                    string stringdev = string.Format("{0:F3}", dev2);

                    if (dev < 10)
                        {
                        TbInfo.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " V\t|OK|\r\n");
                        }
                    else
                        {
                        TbInfo.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " V\t|BAD|\r\n");
                        }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }

                // 0-20 mA
                if (ChBRange6.Checked == true)
                    {
                    // This modal prompt blocks until the operator confirms, so the milliamp output
                    // is only set after they answer.
                    MessageBox.Show("Plug current range!", "Plug current range!", MessageBoxButtons.OK);
                    SetMaskValue(0xFFFF, 17476, 8);
                    SetMaskValue(0xFFFF, 17476, 9);
                    CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 5);
                    SetMaskValue(0xF0, 0x20, 5);
                    Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                    Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 5); 
                    SetMaskValue(0xF0, 0x40, 5); 
                    Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    Thread.Sleep(6000);

                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);

                    longvalue = (short)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    // Counts are treated as microamps, so 10 mA is expected as 10000. Raw 9985
                    // gives dev 15 and "-0.015" mA, marked BAD.
                    double dev = (Math.Abs(longvalue - 10000));
                    double dev2 = (longvalue - 10000);
                    dev2 = dev2 / 1000;
                    string stringdev = string.Format("{0:F3}", dev2);

                    if (dev < 10)
                        {
                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " mA\t|OK|\r\n");
                        }
                    else
                        {
                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " mA\t|BAD|\r\n");
                        }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    // The unplug prompt comes only after the output has gone back to 0 on the V5
                    // range.
                    MessageBox.Show("Unplug current range!", "Unplug current range!", MessageBoxButtons.OK);
                    }
                
                // 0-1600 Ohm
                if (ChBRange3.Checked == true)
                    {
                    // Same range value and calibrator points as range 1, applied to registers 8
                    // and 9 with mode register 5 and status item 45.
                    SetMaskValue(0xFFFF, 13107, 8);
                    SetMaskValue(0xFFFF, 13107, 9);
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 5); 
                    SetMaskValue(0xF0, 0x20, 5);
                    Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 5); 
                    SetMaskValue(0xF0, 0x40, 5); 
                    Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    Thread.Sleep(6000);

                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);

                    longvalue = (short)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    double dev = (Math.Abs(longvalue - 8000));
                    double dev2 = (longvalue - 8000);
                    dev2 = dev2 / 10;
                    string stringdev = string.Format("{0:F1}", dev2);

                    if (dev < 10)
                        {
                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " Ohm\t|OK|\r\n");
                        }
                    else
                        {
                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " Ohm\t|BAD|\r\n");
                        }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }

                // 0-5000 Ohm
                if (ChBRange4.Checked == true)
                    {
                    // Same range value and calibrator points as range 2, applied to the AI9-AI16
                    // registers.
                    SetMaskValue(0xFFFF, 21845, 8);
                    SetMaskValue(0xFFFF, 21845, 9);
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 5); 
                    SetMaskValue(0xF0, 0x20, 5);
                    Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 5); 
                    SetMaskValue(0xF0, 0x40, 5);
                    Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    Thread.Sleep(6000);

                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);

                    longvalue = (short)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    double dev = (Math.Abs(longvalue - 25000));
                    double dev2 = (longvalue - 25000);
                    dev2 = dev2 / 10;
                    string stringdev = string.Format("{0:F1}", dev2);

                    if (dev < 10)
                        {
                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " Ohm\t|OK|\r\n");
                        }
                    else
                        {
                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + stringdev + " Ohm\t|BAD|\r\n");
                        }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }
                // This returns the calibrator to local control, matching the REM sent after
                // opening. If an exception skips here, the catch block returns it and closes the port.
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();

                // Whatever ranges ran, registers 6 and 7 end at 21845 and registers 8 and 9 at
                // 8738, the same values ranges 2 and 5 use.
                SetMaskValue(0xFFFF, 21845, 6);
                SetMaskValue(0xFFFF, 21845, 7);
                SetMaskValue(0xFFFF, 8738, 8);
                SetMaskValue(0xFFFF, 8738, 9);

                Thread.Sleep(1000);
                // allowwrite is cleared only while ReadAIRange runs and is set back in a finally
                // block, so it is true again even if that call throws.
                allowwrite = false;
                try { ReadAIRange(); } finally { allowwrite = true; }
                // When CbRelays is ticked, each bit of register 23 and then of register 24 is set
                // in turn from 0x0001 up to 0x8000. The bits are then cleared in the same order,
                // with 101 ms between steps, about 6.4 s for all 64 writes.
                if (CbRelays.Checked) {
                    // In every write of the relay walk, the mask names a single bit, and the value
                    // is either that bit or zero.
                    SetMaskValue(0x0001, 0x0001, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0002, 0x0002, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0004, 0x0004, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0008, 0x0008, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0010, 0x0010, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0020, 0x0020, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0040, 0x0040, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0080, 0x0080, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0100, 0x0100, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0200, 0x0200, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0400, 0x0400, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0800, 0x0800, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x1000, 0x1000, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x2000, 0x2000, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x4000, 0x4000, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x8000, 0x8000, 23);
                    Thread.Sleep(101);

                    // Register 24 is walked only after all 16 bits of register 23 are set, so at
                    // the peak both registers have every bit written as set.
                    SetMaskValue(0x0001, 0x0001, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0002, 0x0002, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0004, 0x0004, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0008, 0x0008, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0010, 0x0010, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0020, 0x0020, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0040, 0x0040, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0080, 0x0080, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0100, 0x0100, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0200, 0x0200, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0400, 0x0400, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0800, 0x0800, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x1000, 0x1000, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x2000, 0x2000, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x4000, 0x4000, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x8000, 0x8000, 24);
                    Thread.Sleep(101);

                    // Clearing starts again with register 23 from its lowest bit, so the bits
                    // released first are the ones set first.
                    SetMaskValue(0x0001, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0002, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0004, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0008, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0010, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0020, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0040, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0080, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0100, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0200, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0400, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x0800, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x1000, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x2000, 0x00, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x4000, 0x0000, 23);
                    Thread.Sleep(101);
                    SetMaskValue(0x8000, 0x0000, 23);
                    Thread.Sleep(101);

                    SetMaskValue(0x0001, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0002, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0004, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0008, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0010, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0020, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0040, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0080, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0100, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0200, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0400, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x0800, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x1000, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x2000, 0x00, 24);
                    Thread.Sleep(101);
                    SetMaskValue(0x4000, 0x0000, 24);
                    Thread.Sleep(101);
                    // The last clear has no pause after it, and the method goes straight on to
                    // re-enable ReadingTimer.
                    SetMaskValue(0x8000, 0x0000, 24);
                    }
                }
            catch(Exception ex)
                {
                if (CalibratorSerialPort.IsOpen)
                    {
                    // The calibrator commands sit in their own try with an empty catch, so a
                    // failing write still lets the port close and the error be reported.
                    try
                        {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                        CalibratorSerialPort.Write("LOC\n");
                        }
                    catch (Exception) { }
                    CalibratorSerialPort.Close();
                    try
                        {
                        // The same register values as the normal path, guarded so that a failed
                        // write cannot hide the original exception message.
                        SetMaskValue(0xFFFF, 21845, 6);
                        SetMaskValue(0xFFFF, 21845, 7);
                        SetMaskValue(0xFFFF, 8738, 8);
                        SetMaskValue(0xFFFF, 8738, 9);
                        }
                    catch (Exception) { }
                    }
                // The original exception's message is logged to TbInfo and shown in a modal box;
                // the catch does not rethrow.
                TbInfo.AppendText(ex.Message+"\r\n");
                MessageBox.Show(ex.Message, "Exception!", MessageBoxButtons.OK);
                ReadingTimer.Enabled = true;
                }
           ReadingTimer.Enabled = true;
            }
        //------------------------------------------------------
        private void timenow()
            {
            // TimeSpan's default text is hours, minutes, seconds and a seven-digit fraction. No
            // line break is added, so the next AppendText continues on the same line after ": ".
            string timevar = Convert.ToString(DateTime.Now.TimeOfDay);
            TbInfo.AppendText(timevar + ": ");
            }

        private void readiniceprom()
            {
            // Selects item 2 and refreshes it through the same CreateAndRegisterVariables,
            // UpdateItem and mStatus path that kalibruj uses for its readings.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attribute;
            // The raw value goes into the shared longvalue field without the short cast used in
            // kalibruj, so readings above 32767 keep their sign.
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attribute, ValueTransformation.Raw);
            bool mWrite = (attribute.Quality & Quality.Writeable) == Quality.Writeable;
            }

        private void iniceprom()
            {
            // Writes 0x10 under mask 0x10 to register 2, the same number readiniceprom passes to
            // CreateAndRegisterVariables.
            SetMaskValue(0x10, 0x10, 2);

            }

        }

    }
