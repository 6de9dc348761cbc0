/*
 * Calibrates and tests a device's analog inputs and outputs, converts sensor resistance to
 * temperature, and sets per-relay start-up and offline behaviour. Every device change goes through
 * SetMaskValue calls, each with a mask, a value and a word index. kalibruj drives a serial
 * calibrator through CalibratorPort, reads results through mDriver and mStatus, and logs each
 * result to TbInitialization. The shared allowwrite flag gates the combobox handlers: kalibruj
 * clears it while readnastaveni runs. The two temperature methods write their results to the
 * shared doublevalue and teplotacidla fields rather than returning them.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;
using System.IO.Ports;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

    public partial class Form_id_8101_fw_0100 : Form
    {

        #region calibration

        /// <summary>
        /// Blocks its caller for the whole run. Each checked range runs in the fixed order 1600
        /// Ohm, 5000 Ohm, 10 V, 20 mA. After that come restoring the range words, rereading
        /// settings, and the optional analog output and relay tests.
        /// </summary>
        private void kalibruj()
        {
            try
            {
                // time is the wait in ms after each calibrator output change. One range branch
                // sleeps 3 × 4000 + 2 × 1000 ms, about 14 s.
                int time = 4000;
                double rozdil;
                double rozdilhod;
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                RuntimeValueAttributes rozdilattributes;

                // The port is opened under the same condition that later closes it, so on the
                // normal path an opened port always gets closed. The single | evaluates every
                // Checked property but gives the same result as ||.
                if (Calibration1600Ohm.Checked | Calibration5000Ohm.Checked | Calibration10V.Checked | Calibration20mA.Checked)
                {

                    message = "Connect calibrator on clips AI1 - AGND";
                    caption = "Connect calibrator";
                    buttons = MessageBoxButtons.OK;
                    // The dialog blocks until the operator confirms the wiring. The returned
                    // result is not examined.
                    result = MessageBox.Show(message, caption, buttons);
                    CalibratorPort.Open();
                    // 500 ms pass between Open and the first command. Every calibrator command is
                    // one text line ended by \n.
                    Thread.Sleep(500);
                    CalibratorPort.Write("REM\n");
                    TbInitialization.AppendText("Calibrator connected\r\n");
                    TbInitialization.AppendText("Calibrating...\r\n");
                }


                if (Calibration1600Ohm.Checked)
                {
                    // Mask 0xFFFF with 13107 (0x3333) puts nibble 3 into all four 4-bit fields of
                    // words 4 and 5. nastavrozsah10v uses the same per-channel field layout, so
                    // all eight channels share one setting while measuring.
                    SetMaskValue(65535, 13107, 4);
                    SetMaskValue(65535, 13107, 5);
                    // Three-point sequence: output 0 and wait, then issue the paired set-cal
                    // writes with 0x20 in bits 4-7 of word 2. Next, output full scale (1600 Ohm)
                    // and wait, then repeat the pair with 0x40. Finally, output half scale (800
                    // Ohm) and check the reading. The 1000 ms sleeps separate each cal write from
                    // the next output change.
                    CalibratorPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(time);
                    SetMaskValue(128, 128, 2); // set cal
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +1.6000e+0003\n");
                    Thread.Sleep(time);
                    SetMaskValue(128, 128, 2); // set cal
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +8.0000e+0002\n");
                    Thread.Sleep(time);

                    // The check value is read from index 0 of mStatus only after
                    // CreateAndRegisterVariables(17) and mDriver.UpdateItem(mStatusItem) have run.
                    // It is compared against 8000, the count expected at 800 Ohm.
                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = mStatus.GetInt64(0, out rozdilattributes, ValueTransformation.Default);
                    // rozdil is the absolute error in counts and alone decides OK or BAD (below 10
                    // passes). rozdilhod is the signed error divided by 10 and is shown in Ohm.
                    // Example: reading 8013 gives rozdil 13 (BAD) and 1.3 Ohm, while 7995 gives 5
                    // (OK) and -0.5 Ohm.
                    rozdil = Math.Abs(longvalue - 8000);
                    rozdilhod = longvalue - 8000;
                    rozdilhod = rozdilhod / 10;

                    string roztext = String.Format("{0:F1}", rozdilhod);
                    if (rozdil < 10)
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-1600 Ohm)\t" + "Dev. pieces: " + rozdil.ToString() + "\t" + "Devi. range: " + roztext + " Ohm" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-1600 Ohm)\t" + "Dev. pieces: " + rozdil.ToString() + "\t" + "Devi. range: " + roztext + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    }

                    // Each branch leaves the calibrator on range V5 with zero output, so the next
                    // branch or the final LOC starts from the same state.
                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                }

                if (Calibration5000Ohm.Checked)
                {
                    // Same sequence as the 1600 Ohm branch, with 21845 (0x5555) in every nibble.
                    // Full scale is 5000 Ohm, and the check point is 2500 Ohm, expected as 25000
                    // counts.
                    SetMaskValue(65535, 21845, 4);
                    SetMaskValue(65535, 21845, 5);
                    CalibratorPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(time);
                    SetMaskValue(128, 128, 2); // set cal
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +5.0000e+0003\n");
                    Thread.Sleep(time);
                    SetMaskValue(128, 128, 2); // set cal
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +2.5000e+0003\n");
                    Thread.Sleep(time);

                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    // The (short) cast keeps the low 16 bits as a signed value. 25000 is below
                    // 32767, so a reading near the target passes through unchanged.
                    longvalue = (short)mStatus.GetInt64(0, out rozdilattributes, ValueTransformation.Default);
                    // Example: reading 25007 gives rozdil 7 (OK) and 0.7 Ohm, while 24985 gives 15
                    // (BAD) and -1.5 Ohm.
                    rozdil = Math.Abs(longvalue - 25000);
                    rozdilhod = longvalue - 25000;
                    rozdilhod = rozdilhod / 10;
                    string roztext = String.Format("{0:F1}", rozdilhod);
                    if (rozdil < 10)
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-5000 Ohm)\t" + "Dev. pieces: " + rozdil.ToString() + "\t" + "Devi. range: " + roztext + " Ohm" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-5000 Ohm)\t" + "Dev. pieces: " + rozdil.ToString() + "\t" + "Devi. range: " + roztext + " Ohm" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                }

                if (Calibration10V.Checked)
                {
                    // 8738 is 0x2222, the nibble value nastavrozsah10v writes for 0-10V. The
                    // calibrator uses range V50, full scale 10 V, and a check at 5 V expected as
                    // 5000 counts.
                    SetMaskValue(65535, 8738, 4);
                    SetMaskValue(65535, 8738, 5);
                    CalibratorPort.Write("RANGE_OUT V50\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(time);
                    SetMaskValue(128, 128, 2); // set cal
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +1.0000e+0001\n");
                    Thread.Sleep(time);
                    SetMaskValue(128, 128, 2); // set cal
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +5.0000e+0000\n");
                    Thread.Sleep(time);

                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = (short)(mStatus.GetInt64(0, out rozdilattributes, ValueTransformation.Default));
                    rozdil = Math.Abs(longvalue - 5000);
                    rozdilhod = longvalue - 5000;
                    // Dividing by 1000 reports the error in volts with three decimals. Example:
                    // reading 5004 gives rozdil 4 (OK) and 0.004 V.
                    rozdilhod = rozdilhod / 1000;
                    string roztext = String.Format("{0:F3}", rozdilhod);
                    if (rozdil < 10)
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-10 V)   \t" + "Dev. pieces: " + rozdil.ToString() + "\t" + "Devi. range: " + roztext + " V" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-10 V)   \t" + "Dev. pieces: " + rozdil.ToString() + "\t" + "Devi. range: " + roztext + " V" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                }

                if (Calibration20mA.Checked)
                {
                    // The operator confirms the range switch before any 20 mA write. After the
                    // calibrator is returned to V5 and zero, a second dialog asks for the switch
                    // back.
                    message = "Switch current range!";
                    caption = "Switch current range!";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);

                    // 17476 is 0x4444, putting nibble 4 into every channel field of words 4 and 5.
                    // The calibrator uses range MA24, full scale 20 mA, and a check at 10 mA.
                    SetMaskValue(65535, 17476, 4);
                    SetMaskValue(65535, 17476, 5);

                    CalibratorPort.Write("RANGE_OUT MA24\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(time);
                    SetMaskValue(128, 128, 2); // set cal
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +2.0000e+0001\n");
                    Thread.Sleep(time);
                    SetMaskValue(128, 128, 2); // set cal
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +1.0000e+0001\n");
                    Thread.Sleep(time);

                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = (short)(mStatus.GetInt64(0, out rozdilattributes, ValueTransformation.Default));
                    // Expected 10000 counts at 10 mA. Example: reading 10012 gives rozdil 12 (BAD)
                    // and 0.012 mA.
                    rozdil = Math.Abs(longvalue - 10000);
                    rozdilhod = longvalue - 10000;
                    rozdilhod = rozdilhod / 1000;
                    string roztext = String.Format("{0:F3}", rozdilhod);
                    if (rozdil < 10)
                    {
                        TbInitialization.AppendText("AI9-AI16 (0-20 mA)   \t" + "Dev. pieces: " + rozdil.ToString() + "\t" + "Devi. range: " + roztext + " mA" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI9-AI16 (0-20 mA)   \t" + "Dev. pieces: " + rozdil.ToString() + "\t" + "Devi. range: " + roztext + " mA" + "\t" + "|BAD|" + "\r\n");
                    }

                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");

                    message = "Switch voltage range!";
                    caption = "Switch voltage range!";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                }

                if (Calibration1600Ohm.Checked | Calibration5000Ohm.Checked | Calibration10V.Checked | Calibration20mA.Checked)
                {
                    // LOC is the last command before the port closes, and it is sent only when the
                    // port was opened above.
                    CalibratorPort.Write("LOC\n");
                    CalibratorPort.Close();
                }


                // Whatever ranges were calibrated, words 4 and 5 end at 0x2222 (the 0-10V nibble
                // on every channel). Each of these writes is issued twice.
                SetMaskValue(65535, 8738, 4);
                SetMaskValue(65535, 8738, 4);
                SetMaskValue(65535, 8738, 5);
                SetMaskValue(65535, 8738, 5);

                Thread.Sleep(1000);
                // The combobox handlers below write nothing while allowwrite is false, so anything
                // they receive during readnastaveni is not written back. The finally block
                // restores the flag even when readnastaveni throws, and that exception then
                // reaches the outer catch.
                allowwrite = false;
                try
                {
                readnastaveni();
                }
                finally
                {
                    allowwrite = true;
                }

                if (CbAnalogOutputsTest.Checked)
                {
                    TbInitialization.AppendText("Setting analog outputs...\r\n");
                    // Output counts follow the line comments: 4095 for 10 V and 819 per 2 V step
                    // (1638, 2457, 3276), with 2047 for 5 V. The CbAO texts mirror each written
                    // value with a comma decimal.
                    SetMaskValue(65535, 819, 10); // 2.000V
                    CbAO1.Text = "2,00";
                    SetMaskValue(65535, 1638, 11); // 4.000V
                    CbAO2.Text = "4,00";
                    SetMaskValue(65535, 2457, 12); // 6.000V
                    CbAO3.Text = "6,00";
                    SetMaskValue(65535, 3276, 13); // 8.000V
                    CbAO4.Text = "8,00";
                    SetMaskValue(65535, 4095, 14); // 10.000V
                    CbAO5.Text = "10,00";
                    SetMaskValue(65535, 2047, 15); // 5.000V
                    CbAO6.Text = "5,00";
                }

                if (CbRelaysTest.Checked)
                {
                    // All bits of word 9 are cleared first. Bits 0 to 7 are then set one at a time
                    // and cleared in the same order, with 17 pauses of 200 ms, about 3.4 s in
                    // total.
                    SetMaskValue(65535, 0, 9);

                    Thread.Sleep(200);
                    SetMaskValue(0x0001, 1, 9); // replay EN
                    Thread.Sleep(200);
                    SetMaskValue(0x0002, 2, 9); // replay EN
                    Thread.Sleep(200);
                    SetMaskValue(0x0004, 4, 9); // replay EN
                    Thread.Sleep(200);
                    SetMaskValue(0x0008, 8, 9); // replay EN
                    Thread.Sleep(200);
                    SetMaskValue(0x0010, 16, 9); // replay EN
                    Thread.Sleep(200);
                    SetMaskValue(0x0020, 32, 9); // replay EN
                    Thread.Sleep(200);
                    SetMaskValue(0x0040, 64, 9); // replay EN
                    Thread.Sleep(200);
                    SetMaskValue(0x0080, 128, 9); // replay EN
                    Thread.Sleep(200);

                    SetMaskValue(0x0001, 0, 9); // replay DIS
                    Thread.Sleep(200);
                    SetMaskValue(0x0002, 0, 9); // replay DIS
                    Thread.Sleep(200);
                    SetMaskValue(0x0004, 0, 9); // replay DIS
                    Thread.Sleep(200);
                    SetMaskValue(0x0008, 0, 9); // replay DIS
                    Thread.Sleep(200);
                    SetMaskValue(0x0010, 0, 9); // replay DIS
                    Thread.Sleep(200);
                    SetMaskValue(0x0020, 0, 9); // replay DIS
                    Thread.Sleep(200);
                    SetMaskValue(0x0040, 0, 9); // replay DIS
                    Thread.Sleep(200);
                    SetMaskValue(0x0080, 0, 9); // replay DIS
                    Thread.Sleep(200);
                }
                // No line break follows this text, so a later AppendText continues on the same
                // line.
                TbInitialization.AppendText("Calibration finish!");
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and the reading timer is restarted. The
                // calibrator port is closed so the next run can open it again.
                if (CalibratorPort.IsOpen) CalibratorPort.Close();
                TbInitialization.AppendText(ex.Message + "\r\n");
                string message = ex.Message;
                string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultsg;
                resultsg = MessageBox.Show(message, caption, buttons);
                
                ReadingTimer.Enabled = true;
            }

            // Reached after normal completion and after the catch, so the reading timer ends up
            // enabled on both paths.
            ReadingTimer.Enabled = true;
        }

        #endregion

        #region temperature

        /// <summary>
        /// Turns a resistance in Ohm into a temperature in teplotacidla by linear interpolation
        /// between table points 10 °C apart, from -20 °C to 100 °C. Readings outside the table are
        /// clamped to those ends. Each segment takes the upper point's temperature minus (upper
        /// point − input) × 10 / segmentWidth.
        /// </summary>
        private void vypocitejNi1000(string text)
        {
            doublevalue = Convert.ToDouble(text);
            if (doublevalue < 913.5)
            {
                teplotacidla = -20;
            }
            else if (doublevalue == 913.5)
            {
                // Exact table points get their own branches because every interpolation range is
                // open at both ends. Each one yields the value the neighbouring formula
                // approaches.
                teplotacidla = -20;
            }
            else if (doublevalue > 913.5 && doublevalue < 956.2)
            {
                // Segment width 956.2 - 913.5 Ohm. Each segmentWidth is the Ohm difference between
                // its two table points, written with floating-point residue.
                double segmentWidth = (42.7000000000000455);
                double subtractor = (956.2000 - doublevalue);
                // Below 0 °C the sum is negated. Example: 935 Ohm gives subtractor 21.2 and 10 /
                // 42.7 × 21.2 ≈ 4.97, so the result is about -14.97 °C.
                teplotacidla = -1 * (10 + (10 / segmentWidth) * subtractor);
            }
            else if (doublevalue == 956.2)
            {
                teplotacidla = -10;
            }
            else if (doublevalue > 956.2 && doublevalue < 1000)
            {
                double segmentWidth = (43.7999999999999545);
                double subtractor = (1000 - doublevalue);
                // With base 0 this segment yields values between -10 and 0. Example: 978.1 Ohm
                // gives 21.9 / 43.8 × 10 = 5, so -5 °C.
                teplotacidla = -1 * (0 + (10 / segmentWidth) * subtractor);
            }
            else if (doublevalue == 1000)
            {
                teplotacidla = 0;
            }
            else if (doublevalue > 1000 && doublevalue < 1044.8)
            {
                double segmentWidth = (44.7999999999999545);
                double subtractor = (1044.8 - doublevalue);
                // Example: 1022.4 Ohm gives subtractor 22.4 and 10 / 44.8 × 22.4 = 5, so 10 − 5 =
                // 5 °C.
                teplotacidla = 10 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1044.8)
            {
                teplotacidla = 10;
            }
            else if (doublevalue > 1044.8 && doublevalue < 1090.7)
            {
                double segmentWidth = (45.9000000000000909);
                double subtractor = (1090.7 - doublevalue);
                teplotacidla = 20 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1090.7)
            {
                teplotacidla = 20;
            }
            else if (doublevalue > 1090.7 && doublevalue < 1137.6)
            {
                double segmentWidth = (46.8999999999998636);
                double subtractor = (1137.6 - doublevalue);
                teplotacidla = 30 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1137.6)
            {
                teplotacidla = 30;
            }
            else if (doublevalue > 1137.6 && doublevalue < 1185.7)
            {
                double segmentWidth = (48.1000000000001364);
                double subtractor = (1185.7 - doublevalue);
                teplotacidla = 40 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1185.7)
            {
                teplotacidla = 40;
            }
            else if (doublevalue > 1185.7 && doublevalue < 1235)
            {
                double segmentWidth = (49.2999999999999545);
                double subtractor = (1235 - doublevalue);
                teplotacidla = 50 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1235)
            {
                teplotacidla = 50;
            }
            else if (doublevalue > 1235 && doublevalue < 1285.4)
            {
                double segmentWidth = (50.4000000000000913);
                double subtractor = (1285.4 - doublevalue);
                teplotacidla = 60 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1285.4)
            {
                teplotacidla = 60;
            }
            else if (doublevalue > 1285.4 && doublevalue < 1337.1)
            {
                double segmentWidth = (51.6999999999998180);
                double subtractor = (1337.1 - doublevalue);
                teplotacidla = 70 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1337.1)
            {
                teplotacidla = 70;
            }
            else if (doublevalue > 1337.1 && doublevalue < 1390.1)
            {
                double segmentWidth = (53);
                double subtractor = (1390.1 - doublevalue);
                teplotacidla = 80 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1390.1)
            {
                teplotacidla = 80;
            }
            else if (doublevalue > 1390.1 && doublevalue < 1444.4)
            {
                double segmentWidth = (54.3000000000001819);
                double subtractor = (1444.4 - doublevalue);
                teplotacidla = 90 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1444.4)
            {
                teplotacidla = 90;
            }
            else if (doublevalue > 1444.4 && doublevalue < 1500)
            {
                double segmentWidth = (55.5999999999999090);
                double subtractor = (1500 - doublevalue);
                teplotacidla = 100 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1500)
            {
                teplotacidla = 100;
            }
            else if (doublevalue > 1500)
            {
                // Every value above the last point stays at 100 °C.
                teplotacidla = 100;
            }
        }

        /// <summary>
        /// Same interpolation and clamping as vypocitejNi1000, but with a second table spanning 893
        /// to 1617.8 Ohm. Both tables pass 1000 Ohm at 0 °C, but elsewhere the same resistance
        /// gives different temperatures. Example: 1027.75 Ohm is 5 °C here and about 6.19 °C in the
        /// other table.
        /// </summary>
        private void vypocitejNi1001(string text)
        {
            doublevalue = Convert.ToDouble(text);
            if (doublevalue < 893)
            {
                teplotacidla = -20;
            }
            else if (doublevalue == 893)
            {
                teplotacidla = -20;
            }
            else if (doublevalue > 893 && doublevalue < 945.8)
            {
                double segmentWidth = (52.7999999999999545);
                double subtractor = (945.8 - doublevalue);
                // Example: 919.4 Ohm gives subtractor 26.4 and 10 / 52.8 × 26.4 = 5, so −(10 + 5)
                // = −15 °C.
                teplotacidla = -1 * (10 + (10 / segmentWidth) * subtractor);
            }
            else if (doublevalue == 945.8)
            {
                teplotacidla = -10;
            }
            else if (doublevalue > 945.8 && doublevalue < 1000)
            {
                double segmentWidth = (54.2000000000000455);
                double subtractor = (1000 - doublevalue);
                teplotacidla = -1 * (0 + (10 / segmentWidth) * subtractor);
            }
            else if (doublevalue == 1000)
            {
                teplotacidla = 0;
            }
            else if (doublevalue > 1000 && doublevalue < 1055.5)
            {
                double segmentWidth = (55.5);
                double subtractor = (1055.5 - doublevalue);
                // Example: 1027.75 Ohm gives subtractor 27.75 and 10 / 55.5 × 27.75 = 5, so 10 − 5
                // = 5 °C.
                teplotacidla = 10 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1055.5)
            {
                teplotacidla = 10;
            }
            else if (doublevalue > 1055.5 && doublevalue < 1112.4)
            {
                double segmentWidth = (56.9000000000000909);
                double subtractor = (1112.4 - doublevalue);
                teplotacidla = 20 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1112.4)
            {
                teplotacidla = 20;
            }
            else if (doublevalue > 1112.4 && doublevalue < 1170.6)
            {
                double segmentWidth = (58.1999999999998181);
                double subtractor = (1170.6 - doublevalue);
                teplotacidla = 30 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1170.6)
            {
                teplotacidla = 30;
            }
            else if (doublevalue > 1170.6 && doublevalue < 1230.1)
            {
                double segmentWidth = (59.5);
                double subtractor = (1230.1 - doublevalue);
                teplotacidla = 40 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1230.1)
            {
                teplotacidla = 40;
            }
            else if (doublevalue > 1230.1 && doublevalue < 1291.1)
            {
                double segmentWidth = (61);
                double subtractor = (1291.1 - doublevalue);
                teplotacidla = 50 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1291.1)
            {
                teplotacidla = 50;
            }
            else if (doublevalue > 1291.1 && doublevalue < 1353.4)
            {
                double segmentWidth = (62.3000000000001819);
                double subtractor = (1353.4 - doublevalue);
                teplotacidla = 60 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1353.4)
            {
                teplotacidla = 60;
            }
            else if (doublevalue > 1353.4 && doublevalue < 1417.2)
            {
                double segmentWidth = (63.7999999999999545);
                double subtractor = (1417.2 - doublevalue);
                teplotacidla = 70 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1417.2)
            {
                teplotacidla = 70;
            }
            else if (doublevalue > 1417.2 && doublevalue < 1482.5)
            {
                double segmentWidth = (65.2999999999999545);
                double subtractor = (1482.5 - doublevalue);
                teplotacidla = 80 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1482.5)
            {
                teplotacidla = 80;
            }
            else if (doublevalue > 1482.5 && doublevalue < 1549.3)
            {
                double segmentWidth = (66.7999999999999545);
                double subtractor = (1549.3 - doublevalue);
                teplotacidla = 90 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1549.3)
            {
                teplotacidla = 90;
            }
            else if (doublevalue > 1549.3 && doublevalue < 1617.8)
            {
                double segmentWidth = (68.5);
                double subtractor = (1617.8 - doublevalue);
                teplotacidla = 100 - (10 / segmentWidth) * subtractor;
            }
            else if (doublevalue == 1617.8)
            {
                teplotacidla = 100;
            }
            else if (doublevalue > 1617.8)
            {
                // Every value above 1617.8 Ohm stays at 100 °C.
                teplotacidla = 100;
            }
        }

        #endregion

        #region set currentrange

        /// <summary>
        /// Sets all eight analog inputs to 0-10V. Each channel owns one 4-bit field: channels 1-4
        /// in word 4 and 5-8 in word 5, lowest nibble first. Each field receives value 2, and the
        /// channel's combo text and unit label change with it. Unlike the combobox handlers, this
        /// method does not check allowwrite.
        /// </summary>
        private void nastavrozsah10v()
        {
            CbRozsah1.Text = "0-10V";
            SetMaskValue(0x000f, 0x0002, 4);
            AI1Jednotka.Text = "V";
            CbRozsah2.Text = "0-10V";
            SetMaskValue(0x00f0, 0x0020, 4);
            AI2Jednotka.Text = "V";
            CbRozsah3.Text = "0-10V";
            SetMaskValue(0x0f00, 0x0200, 4);
            AI3Jednotka.Text = "V";
            CbRozsah4.Text = "0-10V";
            SetMaskValue(0xf000, 0x2000, 4);
            AI4Jednotka.Text = "V";
            CbRozsah5.Text = "0-10V";
            SetMaskValue(0x000f, 0x0002, 5);
            AI5Jednotka.Text = "V";
            CbRozsah6.Text = "0-10V";
            SetMaskValue(0x00f0, 0x0020, 5);
            AI6Jednotka.Text = "V";
            CbRozsah7.Text = "0-10V";
            SetMaskValue(0x0f00, 0x0200, 5);
            AI7Jednotka.Text = "V";
            CbRozsah8.Text = "0-10V";
            SetMaskValue(0xf000, 0x2000, 5);
            AI8Jednotka.Text = "V";
        }

        #endregion

        #region set start upmode

        /// <summary>
        /// Start-up mode of relay 1 lives in word 8: bit 0 enables it and bit 8 selects on (1) or
        /// off (0). None clears only the enable bit and leaves bit 8 as it was. Nothing is written
        /// while allowwrite is false, or when the text matches none of the three options exactly.
        /// </summary>
        private void comboxstart1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxstart1.Text == "None")
                {
                    SetMaskValue(0x0001, 0x0000, 8);
                }

                if (comboxstart1.Text == "Relay On")
                {
                    // The enable bit is written before the state bit, as two separate calls.
                    SetMaskValue(0x0001, 0x0001, 8);
                    SetMaskValue(0x0100, 0x0100, 8);
                }

                if (comboxstart1.Text == "Relay Off")
                {
                    SetMaskValue(0x0001, 0x0001, 8);
                    SetMaskValue(0x0100, 0x0000, 8);
                }
            }
        }

        /// <summary>
        /// Relays 2 to 8 use the same scheme with enable bit n−1 and state bit n+7 of word 8. For
        /// relay 2 these are bits 1 and 9.
        /// </summary>
        private void comboxstart2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxstart2.Text == "None")
                {
                    SetMaskValue(0x0002, 0x0000, 8);
                }

                if (comboxstart2.Text == "Relay On")
                {
                    SetMaskValue(0x0002, 0x0002, 8);
                    SetMaskValue(0x0200, 0x0200, 8);
                }

                if (comboxstart2.Text == "Relay Off")
                {
                    SetMaskValue(0x0002, 0x0002, 8);
                    SetMaskValue(0x0200, 0x0000, 8);
                }
            }
        }

        /// <summary>
        /// Relay 3: enable bit 2 (0x0004) and state bit 10 (0x0400) of word 8.
        /// </summary>
        private void comboxstart3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxstart3.Text == "None")
                {
                    SetMaskValue(0x0004, 0x0000, 8);
                }

                if (comboxstart3.Text == "Relay On")
                {
                    SetMaskValue(0x0004, 0x0004, 8);
                    SetMaskValue(0x0400, 0x0400, 8);
                }

                if (comboxstart3.Text == "Relay Off")
                {
                    SetMaskValue(0x0004, 0x0004, 8);
                    SetMaskValue(0x0400, 0x0000, 8);
                }
            }
        }

        private void comboxstart4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxstart4.Text == "None")
                {
                    SetMaskValue(0x0008, 0x0000, 8);
                }

                if (comboxstart4.Text == "Relay On")
                {
                    SetMaskValue(0x0008, 0x0008, 8);
                    SetMaskValue(0x0800, 0x0800, 8);
                }

                if (comboxstart4.Text == "Relay Off")
                {
                    SetMaskValue(0x0008, 0x0008, 8);
                    SetMaskValue(0x0800, 0x0000, 8);
                }
            }
        }

        private void comboxstart5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxstart5.Text == "None")
                {
                    SetMaskValue(0x0010, 0x0000, 8);
                }

                if (comboxstart5.Text == "Relay On")
                {
                    SetMaskValue(0x0010, 0x0010, 8);
                    SetMaskValue(0x1000, 0x1000, 8);
                }

                if (comboxstart5.Text == "Relay Off")
                {
                    SetMaskValue(0x0010, 0x0010, 8);
                    SetMaskValue(0x1000, 0x0000, 8);
                }
            }
        }

        private void comboxstart6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxstart6.Text == "None")
                {
                    SetMaskValue(0x0020, 0x0000, 8);
                }

                if (comboxstart6.Text == "Relay On")
                {
                    SetMaskValue(0x0020, 0x0020, 8);
                    SetMaskValue(0x2000, 0x2000, 8);
                }

                if (comboxstart6.Text == "Relay Off")
                {
                    SetMaskValue(0x0020, 0x0020, 8);
                    SetMaskValue(0x2000, 0x0000, 8);
                }
            }
        }

        private void comboxstart7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxstart7.Text == "None")
                {
                    SetMaskValue(0x0040, 0x0000, 8);
                }

                if (comboxstart7.Text == "Relay On")
                {
                    SetMaskValue(0x0040, 0x0040, 8);
                    SetMaskValue(0x4000, 0x4000, 8);
                }

                if (comboxstart7.Text == "Relay Off")
                {
                    SetMaskValue(0x0040, 0x0040, 8);
                    SetMaskValue(0x4000, 0x0000, 8);
                }
            }
        }

        /// <summary>
        /// Relay 8 uses the top bit of each half: enable 0x0080 and state 0x8000.
        /// </summary>
        private void comboxstart8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxstart8.Text == "None")
                {
                    SetMaskValue(0x0080, 0x0000, 8);
                }

                if (comboxstart8.Text == "Relay On")
                {
                    SetMaskValue(0x0080, 0x0080, 8);
                    SetMaskValue(0x8000, 0x8000, 8);
                }

                if (comboxstart8.Text == "Relay Off")
                {
                    SetMaskValue(0x0080, 0x0080, 8);
                    SetMaskValue(0x8000, 0x0000, 8);
                }
            }
        }

        #endregion

        #region set offline mode

        /// <summary>
        /// Offline mode reverses the start-up layout. The enable bit sits in the high byte of word
        /// 6 (bit 8 for relay 1), and on/off is bit 0 of word 7. None clears the enable bit only,
        /// and nothing is written while allowwrite is false.
        /// </summary>
        private void comboxoffline1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxoffline1.Text == "None")
                {
                    SetMaskValue(0x0100, 0x0000, 6);
                }

                if (comboxoffline1.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 0x0100, 6);
                    SetMaskValue(0x0001, 0x0001, 7);
                }

                if (comboxoffline1.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 0x0100, 6);
                    SetMaskValue(0x0001, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Relay 2: enable bit 9 of word 6, state bit 1 of word 7.
        /// </summary>
        private void comboxoffline2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxoffline2.Text == "None")
                {
                    SetMaskValue(0x0200, 0x0000, 6);
                }

                if (comboxoffline2.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 0x0200, 6);
                    SetMaskValue(0x0002, 0x0002, 7);
                }

                if (comboxoffline2.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 0x0200, 6);
                    SetMaskValue(0x0002, 0x0000, 7);
                }
            }
        }

        private void comboxoffline3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxoffline3.Text == "None")
                {
                    SetMaskValue(0x0400, 0x0000, 6);
                }

                if (comboxoffline3.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 0x0400, 6);
                    SetMaskValue(0x0004, 0x0004, 7);
                }

                if (comboxoffline3.Text == "Relay Off")
                {
                    SetMaskValue(0x0400, 0x0400, 6);
                    SetMaskValue(0x0004, 0x0000, 7);
                }
            }
        }

        private void comboxoffline4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxoffline4.Text == "None")
                {
                    SetMaskValue(0x0800, 0x0000, 6);
                }

                if (comboxoffline4.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 0x0800, 6);
                    SetMaskValue(0x0008, 0x0008, 7);
                }

                if (comboxoffline4.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 0x0800, 6);
                    SetMaskValue(0x0008, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Relay 5: enable 0x1000 in word 6, state 0x0010 in word 7.
        /// </summary>
        private void comboxoffline5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxoffline5.Text == "None")
                {
                    SetMaskValue(0x1000, 0x0000, 6);
                }

                if (comboxoffline5.Text == "Relay On")
                {
                    SetMaskValue(0x1000, 0x1000, 6);
                    SetMaskValue(0x0010, 0x0010, 7);
                }

                if (comboxoffline5.Text == "Relay Off")
                {
                    SetMaskValue(0x1000, 0x1000, 6);
                    SetMaskValue(0x0010, 0x0000, 7);
                }
            }
        }

        private void comboxoffline6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxoffline6.Text == "None")
                {
                    SetMaskValue(0x2000, 0x0000, 6);
                }

                if (comboxoffline6.Text == "Relay On")
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(0x0020, 0x0020, 7);
                }

                if (comboxoffline6.Text == "Relay Off")
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(0x0020, 0x0000, 7);
                }
            }
        }

        private void comboxoffline7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxoffline7.Text == "None")
                {
                    SetMaskValue(0x4000, 0x0000, 6);
                }

                if (comboxoffline7.Text == "Relay On")
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(0x0040, 0x0040, 7);
                }

                if (comboxoffline7.Text == "Relay Off")
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(0x0040, 0x0000, 7);
                }
            }
        }

        /// <summary>
        /// Relay 8: enable bit 15 of word 6, state bit 7 of word 7.
        /// </summary>
        private void comboxoffline8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (comboxoffline8.Text == "None")
                {
                    SetMaskValue(0x8000, 0x0000, 6);
                }

                if (comboxoffline8.Text == "Relay On")
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(0x0080, 0x0080, 7);
                }

                if (comboxoffline8.Text == "Relay Off")
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(0x0080, 0x0000, 7);
                }
            }
        }

        #endregion

        #region relay test

        /// <summary>
        /// Each relay button passes its relay's single bit to SetRelayValue. Relay 1 is 0x0001, and
        /// the value doubles up to 0x0080 for relay 8, the same bit positions the relay test in
        /// kalibruj steps through.
        /// </summary>
        private void BtRelay1_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0001);
        }

        private void BtRelay2_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0002);
        }

        private void BtRelay3_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0004);
        }

        private void BtRelay4_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0008);
        }

        private void BtRelay5_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0010);
        }

        private void BtRelay6_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0020);
        }

        private void BtRelay7_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0040);
        }

        private void BtRelay8_Click(object sender, System.EventArgs e)
        {
            // Relay 8 uses the highest of the eight bits, 0x0080.
            SetRelayValue(0x0080);
        }

        #endregion
    }
}
