/*
 * Calibrates the device's analog inputs AI1–AI4 on each range the operator ticks, and also handles
 * the relay buttons and the range selector for input 1. kalibrujnew drives the source through a
 * Calib object, while kalibrujCalys10 writes text commands straight to CalibratorSerialPort. Both
 * follow the same pattern for each range. They prompt the operator and write the range code to
 * item 4. Then they apply zero and enable plus offset, apply full scale and enable plus span, and
 * finally apply a midpoint and log the raw reading as OK or BAD. The firmware value picks the
 * dialog picture set, TbInfo collects the log, and ReadingTimer is paused while the inputs are
 * restored.
 */
namespace Caldelio
{
    using System;
    using System.Data;
    using System.Drawing.Text;
    using System.IO.Ports;
    using System.Resources;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using ModComTool;

    public partial class Form_id_8102_fw_0105 : Form
    {
        /// <summary>
        /// Calibration run that uses a Calib instance as the source. Each checked range (1600 Ω,
        /// 5000 Ω, 20 mA, 10 V) is handled in that fixed order, with Thread.Sleep pauses on the
        /// calling thread so the source and the device can settle. Any exception is logged to
        /// TbInfo, shown in a message box, and the reading timer is switched back on.
        /// CalibratorSerialPort is closed afterwards on both the normal and the exception path.
        /// </summary>
        private void kalibrujnew()
        {
            try
            {
                // A fresh Calib is created on every run and stored in the kalibrator field, so the
                // later SET calls in this method all go to this instance.
                kalibrator = new Calib();
                double roz, val;
                RuntimeValueAttributes attributes;

                // The modal prompt blocks until the operator confirms that the calibrator is wired
                // to AI1 and AGND, before any value is applied.
                MessageBox.Show("Connect calibrator on clips AI1 - AGND!", "Connect calibrator", MessageBoxButtons.OK);
                TbInfo.AppendText("Calibrating...\r\n");
                // 0–1600 Ω range: source 0 Ω for the offset, 1600 Ω for the span, then 800 Ω to
                // check the result.
                if (Chb1600Ohm.Checked)
                {
                    // Firmware below 4 uses pictures 0, 1, 2 and 4 in this file, and firmware 4 or
                    // later uses 6, 7, 8 and 10 for the same prompts. Here 1 or 7 shows the
                    // resistance jumper setting. picture and message are static on
                    // FormMMIOChangeinputs, so they are assigned before ShowDialog.
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    // Repaints the form once the modal dialog has closed, before the long blocking
                    // sleeps begin.
                    this.Refresh();

                    // Value 0x3333 repeats code 3 in every nibble of item 4. Code 3 is what the
                    // input‑1 selector below writes for "0-1600Ohm", so all four inputs are
                    // switched to that range.
                    SetMaskValue(0xFFFF, 0x3333,4);

                    // The zero point is applied and held for 2 s before the offset command, so the
                    // device samples a settled input.
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);

                    // povolenikal sets bit 7 of item 2 and offsetkalib then writes 0x20 into its
                    // upper nibble. The enable is repeated before each command, both here and
                    // before the span.
                    povolenikal(); //povolení kalibrace
                    offsetkalib();//offset kalibrace
                    Thread.Sleep(4000);
                    // The full-scale value of the range is applied for the span step. It gets its
                    // own settling time before enable and span are sent.
                    kalibrator.SET("R", 1600);
                    Thread.Sleep(2000);
                    povolenikal(); //povolení kalibrace
                    spankalib();//spank kalibrace
                    Thread.Sleep(4000);
                    // After the span step, the midpoint is applied as a check. 800 Ω is half of
                    // 1600 Ω, so a correct reading is 8000 counts.
                    kalibrator.SET("R", 800); //800 ohm poměr
                    Thread.Sleep((int)(3000 * 1));

                    // The variables are registered again and the status item is refreshed, so
                    // GetInt64 returns a fresh raw reading taken at the midpoint.
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    // The raw value is cast to short, so it is read as a signed 16‑bit count. The
                    // midpoint targets used here (5000 to 25000) fit in that range.
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                    // Counts are 0.1 Ω on this range. For example, a reading of 8004 gives roz 4
                    // and val 0.4, logged as 0.4 Ohm and OK. A reading of 7985 gives roz 15 and
                    // val −1.5, which is BAD.
                    roz = Math.Abs(doublevalue - 8000);
                    val = doublevalue - 8000;
                    val /= 10;
                    string sval = string.Format("{0:F1}", val);
                    // The pass limit is strictly fewer than 10 counts away from the target,
                    // whatever the range's unit. A deviation of exactly 10 is reported as BAD.
                    if (roz < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + roz + "\tDevi. range: " + sval + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + roz + "\tDevi. range: " + sval + " Ohm\t|BAD|\r\n");
                    }
                    if (!Chb5000Ohm.Checked)
                    {
                        kalibrator.SET("OPEN", 0);
                    }
                    kalibrator.SET("OPEN", 0);
                }
                // Lets the form process pending messages, such as TbInfo repaints, between the
                // blocking range blocks.
                Application.DoEvents();

                // 0–5000 Ω range: offset at 0 Ω, span at 5000 Ω, check at 2500 Ω.
                if (Chb5000Ohm.Checked)
                {
                    // The resistance prompt is skipped when the 1600 Ω block has just run, because
                    // the jumpers are already set to resistance.
                    if (!Chb1600Ohm.Checked)
                    {
                        if (firmware < 4)
                        {
                            FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            f.ShowDialog();
                        }
                        else
                        {
                            var f = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            f.ShowDialog();
                        }

                    }
                    // Code 5 in every nibble matches the selector's "0-5000Ohm" code for input 1.
                    SetMaskValue(0xFFFF, 0x5555, 4); // 0-5000Ohm


                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);
                    povolenikal(); //povolení kalibrace
                    offsetkalib();//offset kalibrace
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 5000);

                    Thread.Sleep(3000);
                    povolenikal(); //povolení kalibrace
                    spankalib();//spank kalibrace
                    Thread.Sleep(4000);
                    // 2500 Ω is the midpoint, so the expected raw value is 25000 at 0.1 Ω per
                    // count.
                    kalibrator.SET("R", 2500); //2500 ohm poměr
                    Thread.Sleep((int)(3000 * 1));

                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                    // For example, a reading of 25012 gives roz 12 and val 1.2 Ohm, which is BAD.
                    // A reading of 24995 gives −0.5 Ohm, which is OK.
                    roz = Math.Abs(doublevalue - 25000);
                    val = doublevalue - 25000;
                    val /= 10;
                    string sval = string.Format("{0:F1}", val);
                    if (roz < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + roz + "\tDevi. range: " + sval + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + roz + "\tDevi. range: " + sval + " Ohm\t|BAD|\r\n");
                    }

                    kalibrator.SET("OPEN", 0);
                }
                Application.DoEvents();

                // 0–20 mA range. The current is produced as a voltage from the source, and the
                // device reads it in 0.001 mA counts.
                if (Chb20mA.Checked)
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f.ShowDialog();
                    }


                    this.Refresh();


                    // Code 4 in every nibble matches the selector's "0-20mA" code.
                    SetMaskValue(0xFFFF, 0x4444, 4); // 0-20mA

                    // Both the voltage and the resistance outputs are zeroed before the offset
                    // step.
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);

                    Thread.Sleep(2000);
                    povolenikal(); //povolení kalibrace
                    offsetkalib();//offset kalibrace
                    Thread.Sleep(4000);
                    // 100 Ω is set with 2.5 V for the span step. 2.5 V across the 125 Ω resistor
                    // named in the selector's 20 mA prompt is 20 mA.
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 2.5);
                    Thread.Sleep(4000);
                    povolenikal(); //povolení kalibrace
                    spankalib();//spank kalibrace
                    Thread.Sleep(4000);
                    // 1.25 V is half of the span voltage, so the midpoint check expects 10000
                    // counts, which is 10.000 mA.
                    kalibrator.SET("U", 1.25); //1.25V
                    Thread.Sleep((int)(4000 * 1));

                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                    // For example, a reading of 10007 gives roz 7 and val 0.007, logged with three
                    // decimals as 0.007 mA and OK.
                    roz = Math.Abs(doublevalue - 10000);
                    val = doublevalue - 10000;
                    val /= 1000;
                    string sval = string.Format("{0:F3}", val);
                    if (roz < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + roz + "\tDevi. range: " + sval + " mA\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + roz + "\tDevi. range: " + sval + " mA\t|BAD|\r\n");
                    }

                    // The source output is opened and its resistance zeroed once the current check
                    // is done.
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }
                Application.DoEvents();
                // 0–10 V range: offset at 0 V, span at 10 V, check at 5 V, with 0.001 V per count.
                if (Chb10V.Checked)
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f.ShowDialog();
                    }

                    this.Refresh();

                    // Code 2 in every nibble matches the selector's "0-10V" code.
                    SetMaskValue(0xFFFF, 0X2222, 4);
                    kalibrator.SET("U", 0);
                    Thread.Sleep(2000);
                    povolenikal(); //povolení kalibrace
                    offsetkalib();//offset kalibrace
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10);
                    Thread.Sleep(3000);

                    povolenikal(); //povolení kalibrace
                    spankalib();//spank kalibrace
                    Thread.Sleep(4000);
                    // 5 V is the midpoint, so the expected raw value is 5000 counts, which is
                    // 5.000 V.
                    kalibrator.SET("U", 5);
                    Thread.Sleep((int)(3000 * 1));



                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                    // For example, a reading of 4991 gives roz 9 and val −0.009 V, which is OK. A
                    // reading of 5010 gives roz 10, which is BAD.
                    roz = Math.Abs(doublevalue - 5000);
                    val = doublevalue - 5000;
                    val /= 1000;
                    string sval = string.Format("{0:F3}", val);
                    if (roz < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + roz + "\tDevi. range: " + sval + " V\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + roz + "\tDevi. range: " + sval + " V\t|BAD|\r\n");
                    }

                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }


                // The operator is asked to remove the calibrator only after every selected range
                // has finished.
                MessageBox.Show("Disconnect calibrator!", "Disconnect calibrator", MessageBoxButtons.OK);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                Thread.Sleep((int)(1000 * 1));



                // The analog outputs are optional. Value 0x0FFF (4095) is written under mask
                // 0xFFFF to items 9 and 10, and the AO combo boxes show "10,00" to match.
                if (ChbSetAO.Checked)
                {
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    //analogové výstupy
                    SetMaskValue(0xFFFF, 0x0FFF, 9);
                    CbAO1.Text = "10,00";
                    SetMaskValue(0xFFFF, 0x0FFF, 10);
                    CbAO2.Text = "10,00";
                }

                // Periodic reading is paused while the final dialogs and writes run. It is
                // switched back on after readsettings.
                ReadingTimer.Enabled = false;
                // Sets bit 0 of item 2, the same register the enable, offset and span commands
                // write to.
                SetMaskValue(1, 1, 2);
                // One dialog instance is shown twice: first for the voltage setting, then for the
                // resistance setting. The static picture and message are changed between the two
                // ShowDialog calls.
                if (firmware < 4)
                {
                    FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    f.ShowDialog();

                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    f.ShowDialog();
                }
                else
                {
                    var f = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    f.ShowDialog();

                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    f.ShowDialog();
                }

                this.Refresh();

                // Value 0x1112 puts code 2 (0–10 V) in the low nibble for input 1 and code 1
                // (Pt1000/3850) in the other three nibbles.
                SetMaskValue(0xFFFF, 0x1112, 4);
                // readsettings runs before the timer is enabled, so the form shows the restored
                // configuration before periodic reading resumes.
                readsettings();
                ReadingTimer.Enabled = true;

            }

            catch (Exception ex)
            {
                // The exception text goes both into the TbInfo log and into a blocking message
                // box.
                TbInfo.AppendText(ex.Message + "\r\n");
                var sMessageBoxText = ex.Message;
                var sCaption = "Exception!";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                // The timer is enabled again here as well, so a failure at any step leaves
                // periodic reading running.
                ReadingTimer.Enabled = true;
            }
            // Runs after both the try block and the catch block.
            CalibratorSerialPort.Close();
        }

        /// <summary>
        /// Same calibration sequence as kalibrujnew, but the source is controlled by
        /// newline-terminated text commands written to CalibratorSerialPort. This method does not
        /// open the port, so it must already be open. If it is not, the first Write throws and the
        /// catch block reports the error. The port is closed here after the run.
        /// </summary>
        private void kalibrujCalys10()
        {
            try
            {
                double roz, val;
                RuntimeValueAttributes attributes;

                MessageBox.Show("Connect calibrator on clips AI1 - AGND", "Connect calibrator", MessageBoxButtons.OK);
                TbInfo.AppendText("Calibrating...\r\n");
                if (Chb1600Ohm.Checked)
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    this.Refresh();

                    SetMaskValue(0xFFFF, 0x3333, 4);//0-1600Ohm

                    // RANGE_OUT chooses the source range and OUT sets its value in scientific
                    // notation. Here the source uses the 5000 Ω range, starting at 0.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    povolenikal(); //povolení kalibrace
                    offsetkalib();//offset kalibrace
                    Thread.Sleep(4000);
                    // +1.6000e+0003 is 1600 Ω, the full scale for the span step.
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    Thread.Sleep(2000);

                    povolenikal(); //povolení kalibrace
                    spankalib();//spank kalibrace
                    Thread.Sleep(4000);
                    // +8.0000e+0002 is 800 Ω, the midpoint, so the expected reading is 8000
                    // counts.
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    Thread.Sleep((int)(3000 * 1));


                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                    roz = Math.Abs(doublevalue - 8000);
                    val = doublevalue - 8000;
                    val /= 10;
                    string sval = string.Format("{0:F1}", val);
                    if (roz < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + roz + "\tDevi. range: " + sval + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + roz + "\tDevi. range: " + sval + " Ohm\t|BAD|\r\n");
                    }
                    // When no 5000 Ω block follows, the source is returned to the V5 range at zero
                    // before the next range.
                    if (!Chb5000Ohm.Checked)
                    {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }
                }

                if (Chb5000Ohm.Checked)
                {
                    if (!Chb1600Ohm.Checked)
                    {
                        if (firmware < 4)
                        {
                            FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            f.ShowDialog();
                        }
                        else
                        {
                            var f = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            f.ShowDialog();
                        }
                    }
                    SetMaskValue(0xFFFF, 0x5555, 4); // 0-5000Ohm

                    // The 5000 Ω block uses the same OHM5000 range, with a span of +5.0000e+0003
                    // and a check at +2.5000e+0003.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    povolenikal(); //povolení kalibrace
                    offsetkalib();//offset kalibrace
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");

                    Thread.Sleep(3000);

                    povolenikal(); //povolení kalibrace
                    spankalib();//spank kalibrace
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    Thread.Sleep((int)(3000 * 1));

                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                    roz = Math.Abs(doublevalue - 25000);
                    val = doublevalue - 25000;
                    val /= 10;
                    string sval = string.Format("{0:F1}", val);
                    if (roz < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + roz + "\tDevi. range: " + sval + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + roz + "\tDevi. range: " + sval + " Ohm\t|BAD|\r\n");
                    }

                    // After each range block, the source is left on V5 at 0.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                if (Chb20mA.Checked)
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f.ShowDialog();
                    }


                    this.Refresh();

                    SetMaskValue(0xFFFF, 0x4444, 4); // 0-20mA

                    // The 20 mA range is sourced as voltage on V5: 0 V for the offset, 2.5 V for
                    // the span and 1.25 V for the check, which expects 10000 counts.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    povolenikal(); //povolení kalibrace
                    offsetkalib();//offset kalibrace
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0000\n");

                    Thread.Sleep(3000);

                    povolenikal(); //povolení kalibrace
                    spankalib();//spank kalibrace
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.2500e+0000\n");
                    Thread.Sleep((int)(3000 * 1));

                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                    roz = Math.Abs(doublevalue - 10000);
                    val = doublevalue - 10000;
                    val /= 1000;
                    string sval = string.Format("{0:F3}", val);
                    if (roz < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + roz + "\tDevi. range: " + sval + " mA\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + roz + "\tDevi. range: " + sval + " mA\t|BAD|\r\n");
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                if (Chb10V.Checked)
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f.ShowDialog();
                    }

                    this.Refresh();

                    SetMaskValue(0xFFFF, 0X2222, 4);

                    // 10 V does not fit the V5 range, so V50 is chosen. The span is +1.0000e+0001
                    // (10 V) and the check is +5.0000e+0000 (5 V).
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    povolenikal(); //povolení kalibrace
                    offsetkalib();//offset kalibrace
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    Thread.Sleep(3000);

                    povolenikal(); //povolení kalibrace
                    spankalib();//spank kalibrace
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    Thread.Sleep((int)(3000 * 1));



                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                    roz = Math.Abs(doublevalue - 5000);
                    val = doublevalue - 5000;
                    val /= 1000;
                    string sval = string.Format("{0:F3}", val);
                    if (roz < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + roz + "\tDevi. range: " + sval + " V\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + roz + "\tDevi. range: " + sval + " V\t|BAD|\r\n");
                    }

                    // Drops back to the V5 range at 0 V after the 10 V check.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                MessageBox.Show("Disconnect calibrator!", "Disconnect calibrator", MessageBoxButtons.OK);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                Thread.Sleep((int)(1000 * 1));
                // Once the operator has disconnected, the source is set to 0 on the V50 range. LOC
                // is then sent and the port closed, before the analog outputs and input ranges are
                // restored.
                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                Thread.Sleep((int)(1000 * 1));
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();


                if (ChbSetAO.Checked)
                {
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    //analogové výstupy
                    SetMaskValue(0xFFFF, 0x0FFF, 9);
                    CbAO1.Text = "10,00";
                    SetMaskValue(0xFFFF, 0x0FFF, 10);
                    CbAO2.Text = "10,00";
                }

                // The restore step is identical to kalibrujnew: timer off, bit 0 of item 2, two
                // jumper prompts, code 0x1112, readsettings, timer on.
                ReadingTimer.Enabled = false;
                SetMaskValue(1, 1, 2);
                if (firmware < 4)
                {
                    FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    f.ShowDialog();

                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    f.ShowDialog();
                }
                else
                {
                    var f = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    f.ShowDialog();

                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    f.ShowDialog();
                }

                this.Refresh();

                SetMaskValue(0xFFFF, 0x1112, 4);
                readsettings();
                ReadingTimer.Enabled = true;
            }

            catch (Exception ex)
            {
                TbInfo.AppendText(ex.Message + "\r\n");
                var sMessageBoxText = ex.Message;
                var sCaption = "Exception!";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                // The port is still closed after the catch, because the exception may occur before
                // the Close inside the try block.
                ReadingTimer.Enabled = true;

            }
            CalibratorSerialPort.Close();
        }

        /// <summary>
        /// Sets only bit 7 of item 2 (mask and value are both 128). Each offsetkalib and spankalib
        /// call in this file is preceded by this call.
        /// </summary>
        private void povolenikal()
        {
            SetMaskValue(128, 128, 2);
        }

        /// <summary>
        /// Mask 240 (0xF0) with value 32 (0x20) writes 2 into the upper nibble of item 2 and leaves
        /// bits 0–3 as they are.
        /// </summary>
        private void offsetkalib()
        {
            SetMaskValue(240, 32, 2);
        }

        /// <summary>
        /// Same upper-nibble mask as offsetkalib, but with value 64 (0x40), which writes 4 into
        /// that nibble.
        /// </summary>
        private void spankalib()
        {
            SetMaskValue(240, 64, 2);
        }

        /// <summary>
        /// Each relay button passes a single-bit mask with item 8, where relay n uses 1 &lt;&lt;
        /// (n−1). For example, relay 1 uses 0x01 and relay 7 uses 0x40.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x01, 8);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x02, 8);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x04, 8);
        }

        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x08, 8);
        }

        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x10, 8);
        }

        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x20, 8);
        }

        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x40, 8);
        }


        /// <summary>
        /// Switches input 1 only. The operator is first prompted to set the matching jumpers, then
        /// the range code is written into the low nibble of item 4 under mask 0x0F, and the unit
        /// label is updated. Text that matches no listed range writes nothing.
        /// </summary>
        private void CbAOChangeRange1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, the selection changes without any prompt or register
            // write.
            if (allowwrite)
            {
                if (CbAOChangeRange1.Text == "0-10V")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f.ShowDialog();
                    }

                    // Code 2 selects 0–10 V. Only bits 0–3 change, so inputs 2–4 keep their
                    // ranges.
                    SetMaskValue(0x0F, 0x02, 4);
                    LbAIRange1.Text = "V";
                }
                else if (CbAOChangeRange1.Text == "Pt1000/3850")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }

                    // Code 1 selects Pt1000/3850, and the label shows °C.
                    SetMaskValue(0x0F, 1, 4);
                    LbAIRange1.Text = "°C";
                }
                else if (CbAOChangeRange1.Text == "0-1600Ohm")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }

                    // Code 3 selects 0–1600 Ω, the same code the calibration writes as 0x3333 for
                    // all four inputs.
                    SetMaskValue(0x0F, 0x03, 4);
                    LbAIRange1.Text = "Ohm";
                }
                else if (CbAOChangeRange1.Text == "0-20mA")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        // The 125 Ω resistor turns 20 mA into 2.5 V, the same voltage the
                        // calibration uses as the span point for this range.
                        FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                        f.ShowDialog();
                    }

                    // Code 4 selects 0–20 mA.
                    SetMaskValue(0x0F, 0x04, 4);
                    LbAIRange1.Text = "mA";
                }
                else if (CbAOChangeRange1.Text == "0-5000Ohm")
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        var f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }

                    // Code 5 selects 0–5000 Ω, which uses the same resistance jumper picture as
                    // 0–1600 Ω.
                    SetMaskValue(0x0F, 0x05, 4);
                    LbAIRange1.Text = "Ohm";
                }
            }            
        }
    }
}
