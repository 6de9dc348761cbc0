/*
 * Runs an operator-guided check of a module's analog input ranges and, optionally, a walk through
 * its relay outputs. A bench calibrator is driven over CalibratorSerialPort with text commands;
 * the module is written through SetMaskValue (mask, value, target) and read through
 * CreateAndRegisterVariables, mDriver.UpdateItem and mStatus. For each ticked range, the module
 * range is set and the calibrator steps through zero and then full scale, with a module command at
 * each. It then outputs mid-scale, and the reading is logged to TbInfo as |OK| or |BAD|.
 * Afterwards ranges get fixed values, ReadAIRange runs, and ReadingTimer is re-enabled.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Graphs;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Conditioning;
using ESG.RcWare.SCADA.Runtime.Shared.Geometry;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormMXIO_fw_0009 : Form
    {
        /// <summary>
        /// Blocks the thread it runs on with Thread.Sleep pauses and modal message boxes. The range
        /// sections run in a fixed order, each only if its checkbox is ticked: AI1-AI8 at 1600 Ohm
        /// and 5000 Ohm, then AI9-AI16 at 10 V, 20 mA, 1600 Ohm and 5000 Ohm.
        /// </summary>
        private void kalibruj()
        {
            
            // Any failure inside the sequence, including the serial port failing to open, lands in
            // the single catch below, which skips the remaining ranges and the relay walk.
            try
            {
                // The wiring prompt is modal and appears only when at least one AI1-AI8 range is
                // selected; the calibrator port is opened only after the operator presses OK.
                if (ChBRange1.Checked || ChBRange2.Checked)
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show("Connect calibrator on clips AI1 - AGND", "Connect calibrator", buttons); 
                }
                

                // Stays open until after the last range; the catch restores the calibrator and the
                // module ranges only when the port is still open at the time of the failure.
                CalibratorSerialPort.Open();
                // The half-second pause sits between opening the port and the first command, REM,
                // which is paired with the LOC written just before Close.
                System.Threading.Thread.Sleep(500);
                CalibratorSerialPort.Write("REM\n"); 
                TbInfo.AppendText("Calibrator connected\r\n");
                TbInfo.AppendText("Calibrating...\r\n");

                // dev is the absolute deviation in raw counts and drives the pass test; devrange
                // is the signed deviation converted to the range's unit for display. Every range
                // section reuses both.
                double dev;
                double devrange;

                //kalibracia oblast 1

                //kalibracia ai1-ai8 meranie odporu
                if (ChBRange1.Checked)
                {
                    // Targets 6 and 7 receive the same value under a full 16-bit mask. The
                    // AI9-AI16 sections use targets 8 and 9 the same way, so the group's range is
                    // always written before any calibrator output is applied.
                    SetMaskValue(65535, 13107, 6);
                    SetMaskValue(65535, 13107, 7);

                    //nastavenie odporoveho rozsahu na kalibratore

                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    // Every section first selects a calibrator range, sets its output to zero and
                    // waits, so the zero-point step below runs against a zero that has had time to
                    // settle.
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    //kalibracia 0 priamo cez predefinovane kalibracne konstanty
                    SetMaskValue(128, 128, 4);
                    // Zero point: with the source at 0, target 4 gets 128 under mask 128 and then
                    // 32 under mask 240. The full-scale step below sends the same pair with 64 in
                    // place of 32, so the two commands differ only in the value written under mask
                    // 240.
                    SetMaskValue(240, 32, 4);
                    System.Threading.Thread.Sleep(1000);

                    // Full scale for this range is 1600 Ohm. The second module command must come
                    // after this output, so the order zero, full scale, midpoint cannot be
                    // swapped.
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    System.Threading.Thread.Sleep(2000);


                    SetMaskValue(128, 128, 4);
                    SetMaskValue(240, 64, 4);
                    System.Threading.Thread.Sleep(1000);

                    // The check point is half of full scale, 800 Ohm, where a correct reading is
                    // 8000 counts; that is 10 counts per Ohm, matching the divisor below.
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    System.Threading.Thread.Sleep(3000);

                    //precitanie hodnot obsahujucich ine chyby okrem nelinearity pouzitim kalibracnych konstant
                    CreateAndRegisterVariables(37);
                    // CreateAndRegisterVariables is called with 37 for the AI1-AI8 checks and with
                    // 45 for AI9-AI16. The driver then refreshes mStatusItem, and GetInt64 takes
                    // element 0 of mStatus.
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes attributes;
                    // The cast to short keeps the low 16 bits, so the reading lies between -32768
                    // and 32767. The expected counts used across the sections (8000, 25000, 5000,
                    // 10000) all fall inside that span.
                    longvalue = (short) mStatus.GetInt64(0, out attributes, ValueTransformation.None);

                    //odchylka v poctoch hodnot
                    dev = Math.Abs(longvalue - 8000);
                    //odchylka v hodnote
                    devrange = longvalue - 8000;
                    // Worked example: a reading of 8013 gives dev 13, which fails, and devrange 13
                    // / 10 = 1.3, printed as "1.3" Ohm. A reading of 7995 gives dev 5, a pass,
                    // printed as "-0.5" Ohm.
                    devrange = devrange / 10;
                    string devrangestring = String.Format("{0:F1}", devrange);

                    // The pass limit in every section is fewer than 10 counts. Here that means a
                    // displayed deviation under 1.0 Ohm; for the volt and milliamp ranges it means
                    // a displayed deviation under 0.010.
                    if (dev < 10)
                    {
                        // Both branches write the same line and differ only in the |OK| or |BAD|
                        // tag at the end.
                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " Ohm" + "\t" + "|OK|" + "\r\n"); 
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    }

                    // Each section ends with the calibrator on RANGE_OUT V5 at zero output, the
                    // same state the catch block restores; the next section or the closing LOC
                    // starts from there.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                //kalibracia ai1-ai8 5kOhm

                if (ChBRange2.Checked)
                {
                    // Same flow as the 1600 Ohm section, with a different value for targets 6 and
                    // 7 and longer pauses, up to 6 s before the midpoint read.
                    SetMaskValue(65535, 21845, 6);
                    SetMaskValue(65535, 21845, 7);

                    //nastavenie odporoveho rozsahu na kalibratore

                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    //kalibracia 0 priamo cez predefinovane kalibracne konstanty
                    SetMaskValue(128, 128, 4);
                    SetMaskValue(240, 32, 4);
                    System.Threading.Thread.Sleep(3000);

                    // Full scale is 5000 Ohm and the midpoint 2500 Ohm, expected as 25000 counts,
                    // which is still 10 counts per Ohm.
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    System.Threading.Thread.Sleep(3000);

                    SetMaskValue(128, 128, 4);
                    SetMaskValue(240, 64, 4);
                    System.Threading.Thread.Sleep(2000);

                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    System.Threading.Thread.Sleep(6000);

                    //precitanie hodnot obsahujucich ine chyby okrem nelinearity pouzitim kalibracnych konstant
                    CreateAndRegisterVariables(37);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes attributes;
                    // 25000 counts is the largest expected value in any section and stays under
                    // the 32767 limit of the short cast.
                    longvalue = (short)mStatus.GetInt64(0, out attributes, ValueTransformation.None);

                    //odchylka v poctoch hodnot
                    dev = Math.Abs(longvalue - 25000);
                    //odchylka v hodnote
                    devrange = longvalue - 25000;
                    // Example: a reading of 25020 gives dev 20, a BAD result, and devrange 2.0
                    // Ohm.
                    devrange = devrange / 10;
                    string devrangestring = String.Format("{0:F1}", devrange);

                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                //kalibracia oblast 2
                
                if (ChBRange5.Checked || ChBRange6.Checked || ChBRange3.Checked || ChBRange4.Checked)
                {
                    // The second wiring prompt is shown once, before all the AI9-AI16 sections,
                    // when any of them is ticked; the sections run only after the operator
                    // confirms.
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show("Connect calibrator on clips AI9 - AGND", "Connect calibrator", buttons); 
                }

                //kalibracia ai9 - ai16 0-10 V

                if (ChBRange5.Checked)
                {
                    // AI9-AI16 use targets 8 and 9 for range selection and target 5 for the zero
                    // and full-scale commands, in place of targets 6, 7 and 4.
                    SetMaskValue(65535, 8738, 8);
                    SetMaskValue(65535, 8738, 9);

                    // Full scale is 10 V and the midpoint 5 V, expected as a reading of 5000
                    // counts.
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    //kalibracia 0 priamo cez predefinovane kalibracne konstanty
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 32, 5);
                    System.Threading.Thread.Sleep(3000);

                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(3000);

                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 64, 5);
                    System.Threading.Thread.Sleep(2000);

                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    System.Threading.Thread.Sleep(6000);

                    //precitanie hodnot obsahujucich ine chyby okrem nelinearity pouzitim kalibracnych konstant
                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes attributes;
                    longvalue = (short)mStatus.GetInt64(0, out attributes, ValueTransformation.None);

                    //odchylka v poctoch hodnot
                    dev = Math.Abs(longvalue - 5000);
                    //odchylka v hodnote
                    devrange = longvalue - 5000;
                    // Counts are divided by 1000 and shown with three decimals. Example: a reading
                    // of 5007 gives dev 7, a pass, shown as "0.007" V.
                    devrange = devrange / 1000;
                    string devrangestring = String.Format("{0:F3}", devrange);

                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " V" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI9-AI16 (0-10 V)   " + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " V" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                //kalibracia ai9 - ai16 0-20 mA

                if (ChBRange6.Checked)
                {
                    // The current range needs an operator action before and after. The unplug
                    // prompt at the end appears only if the whole section completes without an
                    // exception.
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show("Plug current range!", "Plug current range!", buttons); 

                    SetMaskValue(65535, 17476, 8);
                    SetMaskValue(65535, 17476, 9);

                    // Full scale is 20 mA and the midpoint 10 mA, expected as 10000 counts, and
                    // the divisor of 1000 turns counts into mA. A reading of 9988 gives dev 12, a
                    // BAD result, shown as "-0.012" mA.
                    CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    //kalibracia 0 priamo cez predefinovane kalibracne konstanty
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 32, 5);
                    System.Threading.Thread.Sleep(3000);

                    CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                    System.Threading.Thread.Sleep(3000);

                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 64, 5);
                    System.Threading.Thread.Sleep(2000);

                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(6000);

                    //precitanie hodnot obsahujucich ine chyby okrem nelinearity pouzitim kalibracnych konstant
                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes attributes;
                    longvalue = (short)mStatus.GetInt64(0, out attributes, ValueTransformation.None);

                    //odchylka v poctoch hodnot
                    dev = Math.Abs(longvalue - 10000);
                    //odchylka v hodnote
                    devrange = longvalue - 10000;
                    devrange = devrange / 1000;
                    string devrangestring = String.Format("{0:F3}", devrange);

                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " mA" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   " + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " mA" + "\t" + "|BAD|" + "\r\n");
                    }

                    // The calibrator is back on V5 with zero output before the unplug prompt, so
                    // the output is at zero while the operator changes the wiring.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                    MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                    DialogResult result2 = MessageBox.Show("Unplug current range!", "Unplug current range!", buttons2);
                }
                
                
                
                //kalibracia ai9 - ai16 0-1600 Ohm

                if (ChBRange3.Checked)
                {
                    // Targets 8 and 9 get the same value as in the AI1-AI8 1600 Ohm section, with
                    // target 5 taking the zero and full-scale commands.
                    SetMaskValue(65535, 13107, 8);
                    SetMaskValue(65535, 13107, 9);

                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    //kalibracia 0 priamo cez predefinovane kalibracne konstanty
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 32, 5);
                    System.Threading.Thread.Sleep(3000);

                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    System.Threading.Thread.Sleep(3000);

                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 64, 5);
                    System.Threading.Thread.Sleep(2000);

                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    System.Threading.Thread.Sleep(6000);

                    //precitanie hodnot obsahujucich ine chyby okrem nelinearity pouzitim kalibracnych konstant
                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes attributes;
                    // Same 8000-count target and divisor of 10 as the AI1-AI8 1600 Ohm check, so
                    // the two result lines read in the same unit and scale.
                    longvalue = (short)mStatus.GetInt64(0, out attributes, ValueTransformation.None);

                    //odchylka v poctoch hodnot
                    dev = Math.Abs(longvalue - 8000);
                    //odchylka v hodnote
                    devrange = longvalue - 8000;
                    devrange = devrange / 10;
                    string devrangestring = String.Format("{0:F1}", devrange);

                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                //kalibracia ai9 - ai16 0-5kOhm

                if (ChBRange4.Checked)
                {
                    // Mirrors the AI1-AI8 5000 Ohm section on targets 8, 9 and 5, with the same
                    // 25000-count expectation.
                    SetMaskValue(65535, 21845, 8);
                    SetMaskValue(65535, 21845, 9);

                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    //kalibracia 0 priamo cez predefinovane kalibracne konstanty
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 32, 5);
                    System.Threading.Thread.Sleep(3000);

                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    System.Threading.Thread.Sleep(3000);

                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 64, 5);
                    System.Threading.Thread.Sleep(2000);

                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    System.Threading.Thread.Sleep(6000);

                    //precitanie hodnot obsahujucich ine chyby okrem nelinearity pouzitim kalibracnych konstant
                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes attributes;
                    longvalue = (short)mStatus.GetInt64(0, out attributes, ValueTransformation.None);

                    //odchylka v poctoch hodnot
                    dev = Math.Abs(longvalue - 25000);
                    //odchylka v hodnote
                    devrange = longvalue - 25000;
                    devrange = devrange / 10;
                    string devrangestring = String.Format("{0:F1}", devrange);

                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " Ohm" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + dev.ToString() + "\t" + "Devi. range: " + devrangestring + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                // LOC ends the command exchange started by REM. After Close, a later failure no
                // longer restores the calibrator or the module ranges, because both steps in the
                // catch depend on IsOpen.
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();

                //inicializuj AI rozsahy v module
                
                SetMaskValue(65535, 21845, 6);
                // Fixed end state, whichever ranges were tested: targets 6 and 7 get the value
                // from the AI1-AI8 5000 Ohm section, and targets 8 and 9 the value from the
                // AI9-AI16 10 V section.
                SetMaskValue(65535, 21845, 7);
                SetMaskValue(65535, 8738, 8);
                SetMaskValue(65535, 8738, 9);
                
                System.Threading.Thread.Sleep(1000);

                // allowwrite is false only while ReadAIRange runs. If ReadAIRange throws,
                // allowwrite is set back to true before control jumps to the catch.
                allowwrite = false;
                try { ReadAIRange(); } finally { allowwrite = true; }

                //test reles
                if (CbRelays.Checked)
                {
                
                    // Relay walk: each call passes a single-bit mask together with the same bit as
                    // value, stepping bits 0 to 15 of target 23 with 101 ms between steps.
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

                    // Target 24 is walked with the same 16 single-bit steps, after all of target
                    // 23.
                    SetMaskValue(1, 1, 24);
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


                    // Clearing phase: same bit order, target 23 before target 24, with 0 as the
                    // value for each bit.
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
                    // The final step has no pause after it. The whole walk is 64 calls and 63
                    // pauses of 101 ms, about 6.4 s.
                    SetMaskValue(32768, 0, 24);
                

                }

            }
            catch (Exception e)
            {
                // Clean-up depends on an open port. Failures before Open or after Close, such as
                // in ReadAIRange or the relay walk, go straight to the log and message box.
                if (CalibratorSerialPort.IsOpen)
                {
                    // The restore sequence repeats each section's ending and adds LOC. Write
                    // errors are swallowed so that Close and the module range reset still run.
                    try
                    {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                        CalibratorSerialPort.Write("LOC\n");
                    }
                    catch (Exception)
                    {
                    }
                    CalibratorSerialPort.Close();
                    try
                    {
                        // Writes the same end-state range values as a normal run, with any error
                        // ignored.
                        SetMaskValue(65535, 21845, 6);
                        SetMaskValue(65535, 21845, 7);
                        SetMaskValue(65535, 8738, 8);
                        SetMaskValue(65535, 8738, 9);
                    }
                    catch (Exception)
                    {
                    }
                }
                // The error text goes into the TbInfo log and also into a modal box; the sequence
                // does not resume.
                TbInfo.AppendText(e.Message + "\r\n");
                string message = e.Message;
                string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // ReadingTimer is enabled here and again after the try/catch, so both the normal
                // path and the caught-exception path leave it on.
                ReadingTimer.Enabled = true;
            }
            
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Writes the current time of day followed by ": " with no line break, so the next
        /// AppendText to TbInfo continues the same line after this timestamp.
        /// </summary>
        private void timenow()
        {
            // Convert.ToString on the TimeSpan gives hh:mm:ss, plus a seven-digit fraction when
            // there is one, for example 14:03:27.1234567.
            string nowtime = Convert.ToString(DateTime.Now.TimeOfDay);
            TbInfo.AppendText(nowtime + ": ");
        }

        /// <summary>
        /// Reads through the same CreateAndRegisterVariables, UpdateItem and GetInt64 path as the
        /// range checks, but with 2 as the argument and without the short cast, so the full 64-bit
        /// value lands in longvalue.
        /// </summary>
        private void readiniceprom()
        {
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            longvalue = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            // Quality is tested as a flag set: the value counts as good only when every bit of
            // Quality.Good is present in attributes.Quality. The result is kept in a local only.
            bool isDataValid = (attributes.Quality & Quality.Good) == Quality.Good;
        }

        private void iniceprom()
        {
            // Writes 16 under mask 16 to target 2, the same number readiniceprom passes to
            // CreateAndRegisterVariables.
            SetMaskValue(16, 16, 2);
        }
    }
}
