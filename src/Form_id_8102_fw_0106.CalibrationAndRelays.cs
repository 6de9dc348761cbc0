/*
 * Runs the autocalibration of analog inputs AI1-AI4 against an external calibrator, and handles
 * the relay buttons and the AI1 range combo box. The two calibration routines follow one sequence
 * for each checked range. They ask the operator to set the input jumpers, write a range code for
 * all four inputs, and drive the calibrator to zero and then full scale while pulsing the offset
 * and span calibration bits. They then read one status value at mid-scale and log its deviation to
 * TbInfo. kalibrujnew drives the calibrator through a ModComTool.Calib object, while
 * kalibrujCalys10 writes text commands to CalibratorSerialPort. Both then optionally set both
 * analog outputs to full scale, restore temperature mode and the original range codes, reread the
 * settings and re-enable ReadingTimer.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{


    public partial class Form_id_8102_fw_0106 : Form
    {
        /// <summary>
        /// Blocking run of the whole calibration. The Thread.Sleep pauses hold the calling thread
        /// for 15 to 18 seconds per checked range; for example, the 1600 Ω step waits 2+4+2+4+3 =
        /// 15 s. The form repaints only at the Refresh and DoEvents calls in between.
        /// </summary>
        private void kalibrujnew()  // autocalibration
        {
            try
            {
                // A new Calib object is created on every run. All calibrator settings in this
                // method go through its SET calls, each taking a quantity name (R, U) or OPEN and
                // a number.
                kalibrator = new ModComTool.Calib();
                double zvacsenie;
                double dev;
                // voidout only receives the attributes output of GetInt64; its value is never
                // read.
                RuntimeValueAttributes voidout;
                // The operator is prompted before anything is written to the module, so the
                // calibrator is wired to AI1 - AGND before the first range code goes out.
                String message = "Connect calibrator on clips AI1 - AGND!";
                String caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);
                TbInfo.AppendText("Calibrating...\r\n");
                // set MUI to 1.6kΩ and calibrate

                if (Chb1600Ohm.Checked == true)
                {
                    // Firmware below 4 and firmware 4 and up use different pictures for the same
                    // instruction. Here it is 1 versus 7; elsewhere current uses 0/6, voltage 2/8,
                    // and the final restore uses 4/10 for resistance.
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        // picture and message are static members, set on the class rather than on
                        // frm. Whatever is assigned stays in place for the next
                        // FormMMIOChangeinputs shown.
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    // Repaints the form once the modal jumper dialog has closed, before the long
                    // waits start.
                    this.Refresh();

                    // set calib AI to resistance 0-5kΩ, 4mA-20mA
                    SetMaskValue(65535, 13107, 4);  // command calib AI

                    // The range write just before this sends 13107, which is 0x3333. With the full
                    // 65535 mask it puts code 3 into all four nibbles, the same code the AI1 combo
                    // box writes for 0-1600Ohm, so AI1-AI4 switch together. The calibrator then
                    // goes to 0 Ω for the offset point.
                    kalibrator.SET("R", 0);         // set value calibrator
                    // Two seconds let the calibrator output settle before the module is told to
                    // capture the zero point.
                    System.Threading.Thread.Sleep(2000);
                    // Mask and value 128 set bit 7 of target 2 to begin autocalibration. The next
                    // write puts 0x20 into the 0xF0 field of the same target to select offset.
                    // povolenikal and offsetkalib make these same two writes, in the same order.
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    // The module gets 4 s to take the offset point before the calibrator moves to
                    // the span value.
                    System.Threading.Thread.Sleep(4000);
                    // 1600 Ω is the top of this range and serves as the span point.
                    kalibrator.SET("R", 1600);      // set value calibrator
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    // Value 64 (0x40) in the same 0xF0 field selects span instead of offset. As
                    // with offset, it follows the begin bit.
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // Mid-scale check point: half of the 1600 Ω span, used only to verify the new
                    // calibration, not to calibrate.
                    kalibrator.SET("R", 800);      // set value calibrator
                    // check deviations size
                    System.Threading.Thread.Sleep(3000);
                    // CreateAndRegisterVariables(12) and UpdateItem fetch the status value into
                    // mStatus. The result lands in the doublevalue field, not a local, so it stays
                    // set after this method returns.
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    // The reading is cast to short, so only values in -32768..32767 pass
                    // unchanged. Every expected count in this method (8000, 25000, 10000, 5000)
                    // fits that range.
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out voidout, ValueTransformation.None);
                    // On this range the count is in tenths of an ohm, so 800 Ω should read 8000.
                    // zvacsenie is the absolute count error and dev the signed error in ohms.
                    // Example: a reading of 8013 gives zvacsenie 13 and dev 1.3, logged as BAD.
                    zvacsenie = Math.Abs(doublevalue - 8000);
                    dev = doublevalue - 8000;
                    dev = dev / 10;
                    string deviation = string.Format("{0:F1}", dev);
                    // The pass limit is fewer than 10 counts, which here means under 1.0 Ω. An
                    // error of exactly 10 counts already logs BAD.
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    // When 5 kΩ is not checked, OPEN reaches the calibrator twice in a row;
                    // otherwise once. The 5 kΩ block then starts again from R 0.
                    if (Chb5000Ohm.Checked == false)
                    {
                        kalibrator.SET("OPEN", 0);  // ukonci cele kalibratora
                    }
                    kalibrator.SET("OPEN", 0);  // ukonci cele kalibratora
                }

                // DoEvents lets pending window messages, such as the TbInfo repaint for the line
                // just logged, run between ranges.
                System.Windows.Forms.Application.DoEvents();

                // set MUI to 5kΩ and calibrate
                if (Chb5000Ohm.Checked == true)
                {
                    // When both resistance ranges are checked, the jumpers are already in the
                    // resistance position from the 1600 Ω step, so the dialog is skipped.
                    if (Chb1600Ohm.Checked == false)
                    {
                        if (firmware < 4)
                        {
                            //these are dialogs of changing ranges of inputs
                            FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            frm.ShowDialog();
                        }
                        else
                        {
                            FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            frm.ShowDialog();
                        }
                    }

                    // set calib AI to resistance 0-5kΩ, 4mA-20mA
                    SetMaskValue(65535, 21845, 4);  // command calib AI

                    // The preceding range write sends 21845 (0x5555), putting code 5 into every
                    // nibble, which matches 0-5000Ohm in the combo box. The offset point is again
                    // taken at 0 Ω.
                    kalibrator.SET("R", 0);         // set value calibrator
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    // 5000 Ω is the span point. This range waits 3 s after it, instead of 2 s,
                    // before triggering the span.
                    kalibrator.SET("R", 5000);      // set value calibrator

                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // 2500 Ω is mid-scale. In tenths of an ohm it should read 25000, which still
                    // fits the short cast below.
                    kalibrator.SET("R", 2500);      // set value calibrator


                    // check deviations size
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out voidout, ValueTransformation.None);
                    // Same 10-count limit, here 1.0 Ω. Example: a reading of 24995 gives zvacsenie
                    // 5 and dev -0.5 Ω, logged OK.
                    zvacsenie = Math.Abs(doublevalue - 25000);
                    dev = doublevalue - 25000;
                    dev = dev / 10;
                    string deviation = string.Format("{0:F1}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    // A single OPEN ends this range. The current step that may follow starts by
                    // zeroing both U and R itself.
                    kalibrator.SET("OPEN", 0);  // ukonci cele kalibratora
                }

                System.Windows.Forms.Application.DoEvents();

                // set MUI to 20 mA and calibrate
                if (Chb20mA.Checked == true)
                {
                    // Current range prompt: picture 0 for firmware below 4, picture 6 otherwise.
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        frm.ShowDialog();
                    }
                    this.Refresh();

                    // set calib AI to current
                    SetMaskValue(65535, 17476, 4);  // command calib AI

                    // The preceding write sends 17476 (0x4444), code 4 in each nibble, which is
                    // the combo box's 0-20mA code. Both U and R go to zero for the offset point.
                    kalibrator.SET("U", 0);         // set voltage calibrator
                    kalibrator.SET("R", 0);         // set resistance calibrator
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    // For the span point, R is set to 100 first and then U to 2.5.
                    kalibrator.SET("R", 100);       // set resistance calibrator
                    kalibrator.SET("U", 2.5);       // set voltage calibrator

                    // This range waits 4 s before the span trigger, longer than the 2 to 3 s used
                    // on the other ranges.
                    System.Threading.Thread.Sleep(4000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // 1.25 V, half of the 2.5 V span value, is the check point, expected to read
                    // 10000 counts.
                    kalibrator.SET("U", 1.25);         // set voltage calibrator
                    System.Threading.Thread.Sleep(4000);

                    // check deviations size
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out voidout, ValueTransformation.None);
                    // Counts on this range are thousandths of a mA, so 10000 is 10 mA and the
                    // 10-count limit is 0.010 mA. Example: a reading of 9991 gives zvacsenie 9 and
                    // dev -0.009 mA, logged OK.
                    zvacsenie = Math.Abs(doublevalue - 10000);
                    dev = doublevalue - 10000;
                    dev = dev / 1000;
                    string deviation = string.Format("{0:F3}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " mA\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " mA\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    // Teardown order for this step: OPEN, R back to 0, then OPEN again.
                    kalibrator.SET("OPEN", 0);  // end voltage calibrator
                    kalibrator.SET("R", 0);     // set resistance calibrator
                    kalibrator.SET("OPEN", 0);  // end resistance calibrator
                }

                System.Windows.Forms.Application.DoEvents();

                // set MUI to 10 V and calibrate
                if (Chb10V.Checked == true)
                {
                    // Voltage range prompt: picture 2 for firmware below 4, picture 8 otherwise.
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        frm.ShowDialog();
                    }
                    this.Refresh();

                    // set calib AI to  voltage
                    SetMaskValue(65535, 8738, 4);   // command calib AI

                    // The preceding write sends 8738 (0x2222), code 2 in each nibble, which is the
                    // combo box's 0-10V code. Only U is zeroed for the offset point here; R is not
                    // set until the span.
                    kalibrator.SET("U", 0);         // set value calibrator
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    // As in the current step, R goes to 100 together with the span point, here 10
                    // V.
                    kalibrator.SET("R", 100);       // set resistance calibrator
                    kalibrator.SET("U", 10);        // set voltage calibrator

                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // 5 V mid-scale check. Counts here are millivolts, so 5000 is expected.
                    kalibrator.SET("U", 5);         // set value calibrator
                    System.Threading.Thread.Sleep(3000);

                    // check deviations size
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out voidout, ValueTransformation.None);
                    // Example: a reading of 5012 gives zvacsenie 12 and dev 0.012 V, logged BAD
                    // because the limit is under 10 counts (0.010 V).
                    zvacsenie = Math.Abs(doublevalue - 5000);
                    dev = doublevalue - 5000;
                    dev = dev / 1000;
                    string deviation = string.Format("{0:F3}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " V\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " V\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    // Same three-call teardown as the current step.
                    kalibrator.SET("OPEN", 0);  // end voltage calibrator
                    kalibrator.SET("R", 0);     // set resistance calibrator
                    kalibrator.SET("OPEN", 0);  // end resistance calibrator                
                }

                // The locals from the opening prompt are reused. The returned result is not
                // inspected, so the run continues once the box is closed.
                message = "Disconnect calibrator!";
                caption = "Disconnect calibrator";
                buttons = MessageBoxButtons.OK;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                // The analog-output step runs only after the operator has confirmed the calibrator
                // is disconnected.
                if (ChbSetAO.Checked == true)
                {
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    // set AO1 to full scale with mask 65535
                    SetMaskValue(65535, 4095, 9);

                    //show full scale on output 1
                    CbAO1.Text = "10,00";
                    // Target 9 has just received 4095 (2^12 - 1), the value this code writes as
                    // full scale. Target 10 gets the same value for the second output. The combo
                    // texts use a comma decimal, "10,00".
                    SetMaskValue(65535, 4095, 10);

                    //show full scale on output 2
                    CbAO2.Text = "10,00";
                }

                // stop cyclic reading
                ReadingTimer.Enabled = false;

                // change mode back to temperature
                SetMaskValue(1, 1, 2);

                // for all analog inputs set 
                if (firmware < 4)
                {
                    //these are dialogs of changing ranges of inputs
                    FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                    // Restore prompts come in a fixed order, voltage range then resistance range,
                    // using one dialog instance shown twice with the static fields changed in
                    // between.
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    frm.ShowDialog();

                    // Picture 4 (10 on firmware 4 and up) appears only in this restore, not in any
                    // calibration step.
                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    frm.ShowDialog();
                }
                else
                {
                    FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    frm.ShowDialog();

                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    frm.ShowDialog();
                }

                // After the prompts, the range codes return to 4370 (0x1111), code 1 in every
                // nibble. The combo box uses code 1 for Pt1000/3850, matching the temperature mode
                // written just before.
                this.Refresh();

                // set calib AI to original
                SetMaskValue(65535, 4370, 4);

                // readsettings runs while ReadingTimer is off; the timer is turned back on only
                // after it returns.
                readsettings();
                //start cyclic reading
                ReadingTimer.Enabled = true;
            }
            catch (Exception er)
            {
                // Any exception in the try block ends up here. The remaining steps are then
                // skipped, including temperature mode, the 4370 range restore and readsettings, so
                // the inputs keep the last range code written. The message is logged and shown,
                // ReadingTimer is enabled even if the failure came before it was turned off, and
                // CalibratorSerialPort.Close follows on both paths.
                TbInfo.AppendText(er.Message + "\r\n");
                String message = er.Message;
                String caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);

                //start cyclic reading
                ReadingTimer.Enabled = true;
            }

            // close communication with calibrator
            CalibratorSerialPort.Close();
        }


        /// <summary>
        /// Same sequence, limits and expected counts as kalibrujnew, but the calibrator is driven
        /// by newline-terminated text written to CalibratorSerialPort. RANGE_OUT picks an output
        /// range, OUT sets the value, and LOC is sent at the end. The method never opens the port;
        /// a Write on a closed SerialPort throws InvalidOperationException, which the catch block
        /// reports.
        /// </summary>
        private void kalibrujCalys10()  // autocalibration driving the calibrator over the serial port
        {
            try
            {
                // void_out only receives the attributes output of GetInt64 and is not read.
                RuntimeValueAttributes void_out;
                double zvacsenie;
                double dev;

                // As in kalibrujnew, the connection prompt comes before any write to the module or
                // the calibrator.
                String message = "Connect calibrator on clips AI1 - AGND";
                String caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);
                TbInfo.AppendText("Calibrating...\r\n");
                // set MUI to 1.6kΩ and calibrate
                if (Chb1600Ohm.Checked == true)
                {
                    // Resistance prompt: picture 1 below firmware 4, picture 7 otherwise.
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    this.Refresh();

                    // set calib AI to resistance 0-5kΩ, 4mA-20mA
                    SetMaskValue(65535, 13107, 4);  // command calib AI

                    // OHM5000 is chosen for the 1600 Ω step as well, so both resistance steps use
                    // one calibrator range. Values are written as sign, four decimals, e and a
                    // four-digit exponent; for example, +1.6000e+0003 is 1600.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    // 1600 Ω span point, sent after the 4 s offset wait.
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // 8.0000e+0002 is 800 Ω, the mid-scale check that should read 8000.
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");

                    // check deviations size
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    // Same short cast as in kalibrujnew; all expected counts fit.
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out void_out, ValueTransformation.None);
                    // Tenths of an ohm again. Example: a reading of 7994 gives zvacsenie 6 and dev
                    // -0.6 Ω, logged OK.
                    zvacsenie = Math.Abs(doublevalue - 8000);
                    dev = doublevalue - 8000;
                    dev = dev / 10;
                    string deviation = string.Format("{0:F1}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    // If the 5 kΩ step follows, the calibrator stays on OHM5000. Otherwise it is
                    // parked at 0 on the V5 range. The 5 kΩ block resends OHM5000 and 0 either
                    // way.
                    if (Chb5000Ohm.Checked == false)
                    {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }
                }



                // set MUI to 5kΩ and calibrate
                if (Chb5000Ohm.Checked == true)
                {
                    // The dialog is skipped when the 1600 Ω step already had the jumpers set for
                    // resistance.
                    if (Chb1600Ohm.Checked == false)
                    {
                        if (firmware < 4)
                        {
                            //these are dialogs of changing ranges of inputs
                            FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            frm.ShowDialog();
                        }
                        else
                        {
                            FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            frm.ShowDialog();
                        }
                    }

                    // set calib AI to resistance 0-5kΩ, 4mA-20mA
                    SetMaskValue(65535, 21845, 4);  // command calib AI

                    // Resistance range and zero are sent before the 2 s settle, so the offset
                    // point is taken at 0 Ω.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    // 5.0000e+0003 is 5000 Ω, the span point.
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");

                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // 2500 Ω mid-scale, expected to read 25000 counts.
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");

                    // check deviations size
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out void_out, ValueTransformation.None);
                    zvacsenie = Math.Abs(doublevalue - 25000);
                    dev = doublevalue - 25000;
                    dev = dev / 10;
                    string deviation = string.Format("{0:F1}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " Ohm\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    // Every step in this method ends by parking the calibrator at 0 on V5.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                // set MUI to 20 mA and calibrate
                if (Chb20mA.Checked == true)
                {
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        frm.ShowDialog();
                    }
                    this.Refresh();

                    // set calib AI to current
                    SetMaskValue(65535, 17476, 4);  // command calib AI

                    // The current step uses the V5 range, a 2.5 V span and a 1.25 V check. Unlike
                    // kalibrujnew, no resistance value is sent.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0000\n");
                    // This routine waits 3 s before the current span trigger, where kalibrujnew
                    // waits 4 s.
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.2500e+0000\n");

                    // check deviations size
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out void_out, ValueTransformation.None);
                    // Expects 10000 counts in thousandths of a mA; dev is printed in mA with three
                    // decimals.
                    zvacsenie = Math.Abs(doublevalue - 10000);
                    dev = doublevalue - 10000;
                    dev = dev / 1000;
                    string deviation = string.Format("{0:F3}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " mA\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " mA\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                // set MUI to 10 V and calibrate
                if (Chb10V.Checked == true)
                {

                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        frm.ShowDialog();
                    }
                    this.Refresh();

                    // set calib AI to  voltage
                    SetMaskValue(65535, 8738, 4);   // command calib AI

                    // The 10 V span exceeds V5, so this step selects V50.
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 32, 2);       // offset autocalibration
                    System.Threading.Thread.Sleep(4000);
                    // +1.0000e+0001 is 10 V, the span point.
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");

                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);      // begin autocalibration
                    SetMaskValue(240, 64, 2);       // spankalib
                    System.Threading.Thread.Sleep(4000);
                    // 5 V mid-scale check, expected to read 5000 mV counts.
                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    System.Threading.Thread.Sleep(3000);

                    // check deviations size
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out void_out, ValueTransformation.None);
                    // Example: a reading of 4990 gives zvacsenie 10 and dev -0.010 V, logged BAD
                    // because exactly 10 counts fails.
                    zvacsenie = Math.Abs(doublevalue - 5000);
                    dev = doublevalue - 5000;
                    dev = dev / 1000;
                    string deviation = string.Format("{0:F3}", dev);
                    if (zvacsenie < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " V\t|OK|\r\n"); //vypise: zvacsenie
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + zvacsenie + "\tDevi. range: " + deviation + " V\t|BAD|\r\n"); //vypise: zvacsenie
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                // The closing prompt reuses the same locals; its result is not examined.
                message = "Disconnect calibrator!";
                caption = "Disconnect calibrator";
                buttons = MessageBoxButtons.OK;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);

                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                //finally switch the calibrator to 0 V and return it to local mode
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                // Final parking happens before the analog outputs are touched: V50 range at +0, a
                // 1 s wait, then LOC and Close. The port is closed again after the try/catch,
                // which also covers the exception path.
                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                System.Threading.Thread.Sleep(1000);
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();


                // set analog outputs to full scale
                if (ChbSetAO.Checked == true)
                {
                    // Same full-scale write of 4095 to targets 9 and 10 as in kalibrujnew.
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    // set AO1 to full scale with mask 65535
                    SetMaskValue(65535, 4095, 9);

                    //show full scale on output 1
                    CbAO1.Text = "10,00";
                    SetMaskValue(65535, 4095, 10);

                    //show full scale on output 2
                    CbAO2.Text = "10,00";
                }

                // stop cyclic reading
                ReadingTimer.Enabled = false;
                // change mode back to temperature
                SetMaskValue(1, 1, 2);

                // for all analog inputs set 
                if (firmware < 4)
                {
                    //these are dialogs of changing ranges of inputs
                    FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                    // Restore prompts in the same order as kalibrujnew: voltage picture 2/8, then
                    // resistance picture 4/10.
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    frm.ShowDialog();

                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    frm.ShowDialog();
                }
                else
                {
                    FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    frm.ShowDialog();

                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    frm.ShowDialog();
                }
                // Repaint before the 4370 restore, which puts code 1 back into all four nibbles.
                this.Refresh();

                // set calib AI to original
                SetMaskValue(65535, 4370, 4);


                // Settings are reread with the timer still off, then cyclic reading resumes.
                readsettings();
                //start cyclic reading
                ReadingTimer.Enabled = true;
            }
            catch (Exception er)
            {
                // As in kalibrujnew, an exception skips the port parking and LOC as well as the
                // range restore. Only the Close after the catch still runs.
                TbInfo.AppendText(er.Message + "\r\n");
                String message = er.Message;
                String caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Gets the result of the message box
                result = MessageBox.Show(message, caption, buttons);

                //start cyclic reading
                ReadingTimer.Enabled = true;
            }

            // close communication with calibrator
            CalibratorSerialPort.Close();
        }

        /// <summary>
        /// Sets bit 7 of target 2, the write each calibration step makes before choosing offset or
        /// span.
        /// </summary>
        private void povolenikal() //unlock the calibration
        {
            SetMaskValue(128, 128, 2);
        }

        /// <summary>
        /// Puts 0x20 into the 0xF0 field of target 2. The routines above make this write only after
        /// the povolenikal write.
        /// </summary>
        private void offsetkalib() // offset calibration
        {
            SetMaskValue(240, 32, 2);
        }

        /// <summary>
        /// Puts 0x40 into the same 0xF0 field to take the span point, again after the begin bit.
        /// </summary>
        private void spankalib() // spancalibration
        {
            SetMaskValue(240, 64, 2);
        }

        #region Modbus implementation

        /// <summary>
        /// Each relay button passes a single bit for target 8. Relay n uses 2^(n-1), so relay 1 is
        /// 1 and relay 7 is 64.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(1, 8);                 // toggle relay
        }

        /// <summary>
        /// Relay 2 is bit value 2.
        /// </summary>
        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(2, 8);                 // toggle relay
        }

        /// <summary>
        /// Relay 3 is bit value 4.
        /// </summary>
        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(4, 8);                 // toggle relay
        }

        /// <summary>
        /// Relay 4 is bit value 8.
        /// </summary>
        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(8, 8);                 // toggle relay
        }

        /// <summary>
        /// Relay 5 is bit value 16.
        /// </summary>
        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(16, 8);                 // toggle relay
        }

        /// <summary>
        /// Relay 6 is bit value 32.
        /// </summary>
        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(32, 8);                 // toggle relay
        }

        /// <summary>
        /// Relay 7 is bit value 64, the highest bit used by these buttons.
        /// </summary>
        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(64, 8);                 // toggle relay
        }

        /// <summary>
        /// Changes only AI1's range code. Mask 15 limits the write to the low nibble of target 4,
        /// so the other nibbles keep their codes. The codes are 1 Pt1000/3850, 2 0-10V, 3
        /// 0-1600Ohm, 4 0-20mA and 5 0-5000Ohm; the calibration routines write the same codes into
        /// all four nibbles at once.
        /// </summary>
        private void CbAOChangeRange1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, a selection change shows no dialog, writes nothing and
            // leaves the unit label as it was.
            if (allowwrite == true)
            {
                // Texts are compared exactly. Any other entry falls through every branch and
                // changes nothing.
                if (CbAOChangeRange1.Text == "0-10V")
                {
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        frm.ShowDialog();
                    }
                    // The jumper dialog is modal and comes first, so the new code is written and
                    // the label changed only after the operator closes it.
                    SetMaskValue(15, 2, 4); //AI1
                    LbAIRange1.Text = "V";
                }

                else if (CbAOChangeRange1.Text == "Pt1000/3850")
                {
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    SetMaskValue(15, 1, 4); //AI1
                    // Pt1000/3850 uses the resistance jumper picture but labels the reading in °C.
                    LbAIRange1.Text = "°C";
                }

                else if (CbAOChangeRange1.Text == "0-1600Ohm")
                {
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    // 0-1600Ohm shares its picture with Pt1000 and differs only in code 3 and the
                    // Ohm label.
                    SetMaskValue(15, 3, 4); //AI1
                    LbAIRange1.Text = "Ohm";
                }
                else if (CbAOChangeRange1.Text == "0-20mA")
                {
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        // The current range needs an external 125 Ω resistor, so this prompt asks
                        // for it along with the jumper setting.
                        FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                        frm.ShowDialog();
                    }
                    // Code 4, the same per-nibble code the current calibration step writes to all
                    // inputs.
                    SetMaskValue(15, 4, 4); //AI1
                    LbAIRange1.Text = "mA";
                }
                else if (CbAOChangeRange1.Text == "0-5000Ohm")
                {
                    if (firmware < 4)
                    {
                        //these are dialogs of changing ranges of inputs
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs frm = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        frm.ShowDialog();
                    }
                    // 0-5000Ohm shares the resistance picture and Ohm label with 0-1600Ohm and
                    // differs only in code 5.
                    SetMaskValue(15, 5, 4); //AI1
                    LbAIRange1.Text = "Ohm";
                }
            }
        }
        #endregion
    }
}
