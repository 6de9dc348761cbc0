/*
 * Runs a bench test and calibration of an I/O module, converts resistance readings to temperature,
 * and maps form controls onto bits of the module's configuration words. Almost all device access
 * goes through SetMaskValue(mask, value, word), where the mask picks which bits of the numbered
 * word the value sets. kalibruj drives an external calibrator over the serial port, then reads a
 * result back through mDriver and mStatus. The combo-box handlers only write while the shared flag
 * allowwrite is true, and kalibruj clears that flag while readnastaveni refreshes the controls.
 * The temperature methods leave their result in the shared fields doublevalue and teplotacidla
 * rather than returning it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Threading;




namespace Caldelio
{
    public partial class FormMCIO2_fw_0002 : Form
    {
        #region Kalibrace
        /// <summary>
        /// Runs each checked range: it sets the channel range words, feeds the calibrator zero and
        /// then full scale, and sends the word-2 commands after each point. It then applies a
        /// mid-scale check value and logs the deviation as OK or BAD. Afterwards it restores the
        /// 0-10V ranges, reloads the settings and can run the analog-output and relay tests. Every
        /// step blocks the UI thread with Thread.Sleep, so the form does not respond while a
        /// sequence runs.
        /// </summary>
        private void kalibruj()
        {
            try
            {


                // Settling time in milliseconds after each calibrator output change; after the
                // word-2 writes a fixed 1000 ms pause is used instead.
                int timercal = 4000;
                // The port is opened once for all selected ranges and is closed by the matching
                // check further down. A new range checkbox must be added to both conditions, or
                // its block would write to a closed port.
                if (Calibration1600Ohm.Checked | Calibration5000Ohm.Checked | Calibration10V.Checked | Calibration20mA.Checked)
                {
                    string message = "Connect calibrator on clips AI1 - AGND";
                    const string caption = "Connect calibrator";
                    var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);

                    
                        // The 500 ms pause gives the port time before REM is sent, which is the
                        // first command of the session.
                        CalibratorPort.Open();
                        System.Threading.Thread.Sleep(500);
                        CalibratorPort.Write("REM\n");
                        TbInitialization.AppendText("Calibrator connected\r\n");
                        TbInitialization.AppendText("Calibrating...\r\n");

                }

                // Words 4 and 5 each hold four 4-bit channel range fields, as nastavrozsah10v
                // shows. 0x3333 writes nibble 3 into all eight channels for this range.
                if (Calibration1600Ohm.Checked)
                {
                    SetMaskValue(0xffff, 0x3333, 4);
                    SetMaskValue(0xffff, 0x3333, 5);
                    // The 0-1600 Ohm range is driven on the calibrator's OHM5000 range, starting
                    // from zero output.
                    CalibratorPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(timercal);
                    // Bit 7 of word 2 is set, then bits 4-7 receive 0x2, after the zero point has
                    // settled. The full-scale point later uses 0x4 in the same field.
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +1.6000e+0003\n");
                    System.Threading.Thread.Sleep(timercal);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(1000);
                    // The check point is half of full scale, read only after the calibration
                    // commands above.
                    CalibratorPort.Write("OUT +8.0000e+0002\n");
                    System.Threading.Thread.Sleep(timercal);
                    // The reading is taken from mStatus only after mDriver.UpdateItem(mStatusItem)
                    // has refreshed it.
                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes valueAttributes;
                    longvalue = mStatus.GetInt64(ValueSelection.Value, out valueAttributes);
                    // The expected count is 8000 for 800 Ohm, which is 10 counts per Ohm, so y/10
                    // gives Ohms. Example: a reading of 8012 gives x = 12, y = 1.2 and "1.2 Ohm",
                    // which is BAD because 12 is not below 10.
                    double x = Math.Abs(longvalue - 8000);
                    double y = (longvalue - 8000);
                    y /= 10;
                    String yy = y.ToString("F1");
                    // The pass limit is strictly under 10 counts of deviation in either direction.
                    if (x < 10)
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + x.ToString() + "\tDevi. range: " + yy + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + x.ToString() + "\tDevi. range: " + yy + " Ohm\t|BAD|\r\n");
                    }
                    // Between ranges the calibrator is parked on V5 at zero output.
                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");

                }

                if (Calibration5000Ohm.Checked)
                {
                    // 0x5555 puts range code 5 into all eight channel nibbles.
                    SetMaskValue(0xffff, 0x5555, 4);
                    SetMaskValue(0xffff, 0x5555, 5);
                    CalibratorPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(timercal);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +5.0000e+0003\n");
                    System.Threading.Thread.Sleep(timercal);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +2.5000e+0003\n");
                    System.Threading.Thread.Sleep(timercal);
                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes valueAttributes;
                    // This reading is cast to Int16 before the comparison. The expected 25000
                    // still fits, since the Int16 maximum is 32767.
                    longvalue = (Int16)(mStatus.GetInt64(ValueSelection.Value, out valueAttributes));
                    // 2500 Ohm is expected as 25000 counts, again 10 counts per Ohm. Example:
                    // 24995 gives x = 5 and y = -0.5, which passes.
                    double x = Math.Abs(longvalue - 25000);
                    double y = (longvalue - 25000);
                    y /= 10;
                    String yy = y.ToString("F1");
                    if (x < 10)
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + x.ToString() + "\tDevi. range: " + yy + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + x.ToString() + "\tDevi. range: " + yy + " Ohm\t|BAD|\r\n");
                    }
                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                }

                if (Calibration10V.Checked)
                {
                    // 0x2222 is the 0-10V code 2 in every channel, the same code nastavrozsah10v
                    // writes.
                    SetMaskValue(0xffff, 0x2222, 4);
                    SetMaskValue(0xffff, 0x2222, 5);
                    CalibratorPort.Write("RANGE_OUT V50\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(timercal);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(timercal);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +5.0000e+0000\n");
                    System.Threading.Thread.Sleep(timercal);
                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes valueAttributes;
                    longvalue = (Int16)(mStatus.GetInt64(ValueSelection.Value, out valueAttributes)); 
                    // 5 V is expected as 5000 counts, or 1000 counts per volt, so y/1000 formatted
                    // with F3 gives volts. Example: 5007 gives x = 7 and "0.007 V", which passes.
                    double x = Math.Abs(longvalue - 5000);
                    double y = (longvalue - 5000);
                    y /= 1000;
                    String yy = y.ToString("F3");
                    if (x < 10)
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + x.ToString() + "\tDevi. range: " + yy + " V\t|OK|\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + x.ToString() + "\tDevi. range: " + yy + " V\t|BAD|\r\n");
                    }
                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                }

                // The operator is asked to switch the calibrator's current range before this block
                // and to switch back to voltage after it, because the test waits on these prompts.
                if (Calibration20mA.Checked)
                {
                    const string message2 = "Switch current range!";
                    const string caption2 = "Switch current range!";
                    var result = System.Windows.Forms.MessageBox.Show(message2, caption2, System.Windows.Forms.MessageBoxButtons.OK);


                    // 0x4444 puts code 4 into every channel nibble of words 4 and 5.
                    SetMaskValue(0xffff, 0x4444, 4);
                    SetMaskValue(0xffff, 0x4444, 5);
                    CalibratorPort.Write("RANGE_OUT MA24\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(timercal);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +2.0000e+0001\n");
                    System.Threading.Thread.Sleep(timercal);
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(1000);
                    CalibratorPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(timercal);
                    CreateAndRegisterVariables(17);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes valueAttributes;
                    longvalue = (Int16)(mStatus.GetInt64(ValueSelection.Value, out valueAttributes)); 
                    // 10 mA is expected as 10000 counts, or 1000 counts per mA. The log line
                    // labels these channels AI9-AI16 even though words 4 and 5 are written.
                    double x = Math.Abs(longvalue - 10000);
                    double y = (longvalue - 10000);
                    y /= 1000;
                    String yy = y.ToString("F3");
                    if (x < 10)
                    {
                        TbInitialization.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + x.ToString() + "\tDevi. range: " + yy + " mA\t|OK|\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + x.ToString() + "\tDevi. range: " + yy + " mA\t|BAD|\r\n");
                    }
                    CalibratorPort.Write("RANGE_OUT V5\n");
                    CalibratorPort.Write("OUT 0.0000e+0000\n");

                    const string message3 = "Switch voltage range!";
                    const string caption3 = "Switch voltage range!";
                    var result3 = System.Windows.Forms.MessageBox.Show(message3, caption3, System.Windows.Forms.MessageBoxButtons.OK);
                }


                // LOC is sent before Close, so the calibrator leaves the remote mode that REM
                // started.
                if (Calibration1600Ohm.Checked | Calibration5000Ohm.Checked | Calibration10V.Checked | Calibration20mA.Checked)
                {
                    CalibratorPort.Write("LOC\n");
                    CalibratorPort.Close();
                }

                // Whatever ranges were tested, all eight channels are returned to code 2 (0-10V),
                // and each word is written twice. This runs even when no calibration box was
                // checked.
                SetMaskValue(0xffff, 0x2222, 4);
                SetMaskValue(0xffff, 0x2222, 4);
                SetMaskValue(0xffff, 0x2222, 5);
                SetMaskValue(0xffff, 0x2222, 5);
                System.Threading.Thread.Sleep(1000);
                // allowwrite is cleared while readnastaveni refreshes the controls, so the
                // SelectedIndexChanged handlers below do not write those values back to the
                // module.
                allowwrite = false;
                readnastaveni();
                allowwrite = true;

                // Writes 12-bit values to words 10-15 and sets matching labels. 0x0fff (4095) is
                // paired with "10,00", 0x0333 (819, which is 4095/5) with "2,00", and 0x07ff
                // (2047) with "5,00". The labels use a comma decimal separator.
                if (CbAnalogOutputsTest.Checked)
                {
                    TbInitialization.AppendText("Setting analog outputs...\r\n");
                    SetMaskValue(0xffff, 0x0333, 10);
                    CbAO1.Text = "2,00";
                    SetMaskValue(0xffff, 0x0666, 11);
                    CbAO2.Text = "4,00";
                    SetMaskValue(0xffff, 0x0999, 12);
                    CbAO3.Text = "6,00";
                    SetMaskValue(0xffff, 0x0ccc, 13);
                    CbAO4.Text = "8,00";
                    SetMaskValue(0xffff, 0x0fff, 14);
                    CbAO5.Text = "10,00";
                    SetMaskValue(0xffff, 0x07ff, 15);
                    CbAO6.Text = "5,00";
                }
                
                // Word 9 is first cleared whole, so the sweep starts with all eight relay bits
                // off.
                if (CbRelaysTest.Checked)
                {
                    SetMaskValue(0xffff, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);

                    // Bits 0-7 are switched on one at a time, 200 ms apart, so each relay is heard
                    // in order.
                    SetMaskValue(0x0001, 0x0001, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0002, 0x0002, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0004, 0x0004, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0008, 0x0008, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0010, 0x0010, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0020, 0x0020, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0040, 0x0040, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0080, 0x0080, 9);
                    System.Threading.Thread.Sleep(200);

                    // The bits are then switched off in the same order, leaving word 9 all clear
                    // at the end.
                    SetMaskValue(0x0001, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0002, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0004, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0008, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0010, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0020, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0040, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0080, 0x0000, 9);
                    System.Threading.Thread.Sleep(200);
                }
                // No line break is appended after this final message.
                TbInitialization.AppendText("Calibration finish!");
            }
            catch (Exception vb)
            {
                // The error path only reports the error, closes the port if open and restarts the
                // timer. Words 4 and 5 keep whatever range was last written before the failure.
                TbInitialization.AppendText(vb.Message + "\r\n");
                string message = vb.Message;
                const string caption = "Exception!";
                var result = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK);
                if (CalibratorPort.IsOpen)
                {
                    CalibratorPort.Close();
                }
                ReadingTimer.Enabled = true;
            }

            // ReadingTimer ends enabled on both the normal and the exception path.
            ReadingTimer.Enabled = true;
        }
        #endregion

        #region Propocet Teploty
        /// <summary>
        /// Converts a resistance given as text into teplotacidla by linear interpolation between
        /// breakpoints 10 degrees apart, from -20 at 913.5 up to 100 at 1500. Values outside that
        /// span are held at the end temperatures.
        /// </summary>
        private void vypocitejNi1000(string text)
        {
            doublevalue = System.Convert.ToDouble(text);
            // The if statements are not chained, but their ranges do not overlap, so only one
            // assignment runs. Exact breakpoints get their own equality branch.
            if (doublevalue < 913.5)
            {
                teplotacidla = -20;
            }
            if (doublevalue == 913.5)
            {
                teplotacidla = -20;
            }
            // Below 0 degrees the form is -(T + 10*(hi - v)/(hi - lo)), where T is the temperature
            // at hi. Example: v = 935 gives hodnota 42.7 and odecet 21.2, so the result is about
            // -14.96.
            if (doublevalue > 913.5 & doublevalue < 956.2)
            {
                double hodnota = 956.2 - 913.5;
                double odecet = 956.2 - doublevalue;
                teplotacidla = -1 * (10 + (10 / hodnota) * odecet);
            }
            if (doublevalue == 956.2)
            {
                teplotacidla = -10;
            }
            if (doublevalue > 956.2 & doublevalue < 1000)
            {
                double hodnota = 1000 - 956.2;
                double odecet = 1000 - doublevalue;
                teplotacidla = -1 * (0 + (10 / hodnota) * odecet);
            }
            if (doublevalue == 1000)
            {
                teplotacidla = 0;
            }
            // Segments above 0 degrees compute Thi - 10*(hi - v)/(hi - lo). Example: v = 1022.4
            // gives hodnota 44.8 and odecet 22.4, so the result is 10 - 5 = 5.
            if (doublevalue > 1000 & doublevalue < 1044.8)
            {
                double hodnota = 1044.8 - 1000;
                double odecet = 1044.8 - doublevalue;
                teplotacidla = 10 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1044.8)
            {
                teplotacidla = 10;
            }
            if (doublevalue > 1044.8 & doublevalue < 1090.7)
            {
                double hodnota = 1090.7 - 1044.8;
                double odecet = 1090.7 - doublevalue;
                teplotacidla = 20 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1090.7)
            {
                teplotacidla = 20;
            }
            if (doublevalue > 1090.7 & doublevalue < 1137.6)
            {
                double hodnota = 1137.6 - 1090.7;
                double odecet = 1137.6 - doublevalue;
                teplotacidla = 30 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1137.6)
            {
                teplotacidla = 30;
            }
            if (doublevalue > 1137.6 & doublevalue < 1185.7)
            {
                double hodnota = 1185.7 - 1137.6;
                double odecet = 1185.7 - doublevalue;
                teplotacidla = 40 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1185.7)
            {
                teplotacidla = 40;
            }
            if (doublevalue > 1185.7 & doublevalue < 1235)
            {
                double hodnota = 1235 - 1185.7;
                double odecet = 1235 - doublevalue;
                teplotacidla = 50 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1235)
            {
                teplotacidla = 50;
            }
            if (doublevalue > 1235 & doublevalue < 1285.4)
            {
                double hodnota = 1285.4 - 1235;
                double odecet = 1285.4 - doublevalue;
                teplotacidla = 60 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1285.4)
            {
                teplotacidla = 60;
            }
            if (doublevalue > 1285.4 & doublevalue < 1337.1)
            {
                double hodnota = 1337.1 - 1285.4;
                double odecet = 1337.1 - doublevalue;
                teplotacidla = 70 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1337.1)
            {
                teplotacidla = 70;
            }
            // The literal 53 equals 1390.1 - 1337.1, so it must change if either breakpoint
            // changes.
            if (doublevalue > 1337.1 & doublevalue < 1390.1)
            {
                double hodnota = 53;
                double odecet = 1390.1 - doublevalue;
                teplotacidla = 80 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1390.1)
            {
                teplotacidla = 80;
            }
            if (doublevalue > 1390.1 & doublevalue < 1444.4)
            {
                double hodnota = 1444.4 - 1390.1;
                double odecet = 1444.4 - doublevalue;
                teplotacidla = 90 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1444.4)
            {
                teplotacidla = 90;
            }
            if (doublevalue > 1444.4 & doublevalue < 1500)
            {
                double hodnota = 1500 - 1444.4;
                double odecet = 1500 - doublevalue;
                teplotacidla = 100 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1500)
            {
                teplotacidla = 100;
            }
            // Resistances above 1500 are held at 100 degrees, the same as the top breakpoint.
            if (doublevalue > 1500)
            {
                teplotacidla = 100;
            }
        }

        /// <summary>
        /// Uses the same interpolation scheme as vypocitejNi1000 with a different table: -20 at
        /// 893, 0 at 1000 and 100 at 1617.8, clamped outside that span.
        /// </summary>
        private void vypocitejNi1001(string text)
        {
            doublevalue = System.Convert.ToDouble(text);
            if (doublevalue < 893)
            {
                teplotacidla = -20;
            }
            if (doublevalue == 893)
            {
                teplotacidla = -20;
            }
            if (doublevalue > 893 & doublevalue < 945.8)
            {
                double hodnota = 945.8 - 893;
                double odecet = 945.8 - doublevalue;
                // Example: v = 919.4 gives hodnota 52.8 and odecet 26.4, so the result is -(10 +
                // 5) = -15.
                teplotacidla = -1 * (10 + (10 / hodnota) * odecet);
            }
            if (doublevalue == 945.8)
            {
                teplotacidla = -10;
            }
            if (doublevalue > 945.8 & doublevalue < 1000)
            {
                double hodnota = 1000 - 945.8;
                double odecet = 1000 - doublevalue;
                teplotacidla = -1 * (0 + (10 / hodnota) * odecet);
            }
            if (doublevalue == 1000)
            {
                teplotacidla = 0;
            }
            if (doublevalue > 1000 & doublevalue < 1055.5)
            {
                // The literals 55.5, 59.5, 61 and 68.5 in this method equal the differences
                // between their segment's breakpoints, and they must be kept in step with those
                // breakpoints.
                double hodnota = 55.5;
                double odecet = 1055.5 - doublevalue;
                teplotacidla = 10 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1055.5)
            {
                teplotacidla = 10;
            }
            if (doublevalue > 1055.5 & doublevalue < 1112.4)
            {
                double hodnota = 1112.4 - 1055.5;
                double odecet = 1112.4 - doublevalue;
                teplotacidla = 20 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1112.4)
            {
                teplotacidla = 20;
            }
            if (doublevalue > 1112.4 & doublevalue < 1170.6)
            {
                double hodnota = 1170.6 - 1112.4;
                double odecet = 1170.6 - doublevalue;
                teplotacidla = 30 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1170.6)
            {
                teplotacidla = 30;
            }
            if (doublevalue > 1170.6 & doublevalue < 1230.1)
            {
                double hodnota = 59.5;
                double odecet = 1230.1 - doublevalue;
                teplotacidla = 40 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1230.1)
            {
                teplotacidla = 40;
            }
            if (doublevalue > 1230.1 & doublevalue < 1291.1)
            {
                double hodnota = 61;
                double odecet = 1291.1 - doublevalue;
                teplotacidla = 50 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1291.1)
            {
                teplotacidla = 50;
            }
            if (doublevalue > 1291.1 & doublevalue < 1353.4)
            {
                double hodnota = 1353.4 - 1291.1;
                double odecet = 1353.4 - doublevalue;
                teplotacidla = 60 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1353.4)
            {
                teplotacidla = 60;
            }
            if (doublevalue > 1353.4 & doublevalue < 1417.2)
            {
                double hodnota = 1417.2 - 1353.4;
                double odecet = 1417.2 - doublevalue;
                teplotacidla = 70 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1417.2)
            {
                teplotacidla = 70;
            }
            if (doublevalue > 1417.2 & doublevalue < 1482.5)
            {
                double hodnota = 1482.5 - 1417.2;
                double odecet = 1482.5 - doublevalue;
                teplotacidla = 80 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1482.5)
            {
                teplotacidla = 80;
            }
            if (doublevalue > 1482.5 & doublevalue < 1549.3)
            {
                double hodnota = 1549.3 - 1482.5;
                double odecet = 1549.3 - doublevalue;
                teplotacidla = 90 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1549.3)
            {
                teplotacidla = 90;
            }
            if (doublevalue > 1549.3 & doublevalue < 1617.8)
            {
                double hodnota = 68.5;
                double odecet = 1617.8 - doublevalue;
                teplotacidla = 100 - (10 / hodnota) * odecet;
            }
            if (doublevalue == 1617.8)
            {
                teplotacidla = 100;
            }
            // Above 1617.8 the result stays at 100.
            if (doublevalue > 1617.8)
            {
                teplotacidla = 100;
            }
        }
        #endregion

        /// <summary>
        /// Sets all eight inputs to range code 2 (0-10V): one nibble per channel, channels 1-4 in
        /// word 4 and 5-8 in word 5, lowest nibble first. The range and unit labels are updated
        /// alongside.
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
        #region ComboxStart

        /// <summary>
        /// Start behaviour for output 1 in word 8: bit 0 enables it and bit 8 chooses the state.
        /// Output n uses bit n-1 and bit n+7. Nothing is written while allowwrite is false, or when
        /// the text matches none of the three strings exactly.
        /// </summary>
        private void comboxstart1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // "None" clears only the enable bit, so the old state bit stays in word 8.
                if (comboxstart1.Text == "None")
                {
                    SetMaskValue(0x0001, 0x0000, 8);
                }
                // The enable bit is set first, then the state bit is written: 1 for "Relay On", 0
                // for "Relay Off".
                if (comboxstart1.Text == "Relay On")
                {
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
        /// The same scheme for output 2, using bit 1 and bit 9.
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
        /// Output 3 uses bit 2 and bit 10 of word 8.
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

        /// <summary>
        /// Output 4 uses bit 3 and bit 11 of word 8.
        /// </summary>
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

        /// <summary>
        /// Output 5 uses bit 4 and bit 12 of word 8.
        /// </summary>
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

        /// <summary>
        /// Output 6 uses bit 5 and bit 13 of word 8.
        /// </summary>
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

        /// <summary>
        /// Output 7 uses bit 6 and bit 14 of word 8.
        /// </summary>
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
        /// Output 8 uses bit 7 and bit 15, which fills word 8 completely.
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

        #region ComboxoffLine

        /// <summary>
        /// Offline behaviour splits across two words: the enable bit for output n is bit n+7 of
        /// word 6, and its state is bit n-1 of word 7. The allowwrite guard and exact text matching
        /// work as in the start handlers.
        /// </summary>
        private void comboxoffline1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // "None" clears only the enable bit in word 6 and leaves word 7 untouched.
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
        /// Output 2 uses bit 9 of word 6 and bit 1 of word 7.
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

        /// <summary>
        /// Output 3 uses bit 10 of word 6 and bit 2 of word 7.
        /// </summary>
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

        /// <summary>
        /// Output 4 uses bit 11 of word 6 and bit 3 of word 7.
        /// </summary>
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
        /// Output 5 uses bit 12 of word 6 and bit 4 of word 7.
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

        /// <summary>
        /// Output 6 uses bit 13 of word 6 and bit 5 of word 7.
        /// </summary>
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

        /// <summary>
        /// Output 7 uses bit 14 of word 6 and bit 6 of word 7.
        /// </summary>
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
        /// Output 8 uses bit 15 of word 6 and bit 7 of word 7.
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
        #region Relays
        /// <summary>
        /// Each relay button passes a single-bit mask to SetRelayValue: relay n uses bit n-1. These
        /// are the same bits the relay test in kalibruj sweeps in word 9.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0001);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0002);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0004);
        }

        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0008);
        }

        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0010);
        }

        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0020);
        }

        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0040);
        }

        /// <summary>
        /// Relay 8 uses the highest of the eight bits, 0x0080.
        /// </summary>
        private void BtRelay8_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x0080);
        }
        #endregion
    }
}
