/*
 * Calibrates the four analog inputs AI1-AI4 for each range ticked on the form, then restores input
 * ranges and re-reads the device settings. kalibrujnew drives the calibrator through a Calib
 * object's SET calls. kalibrujCalys10 writes text commands straight to CalibratorSerialPort. Both
 * follow the same order for every range: a modal range dialog, a range write, a zero output, an
 * offset write, a full-scale output, a span write, and a half-scale output whose raw reading is
 * logged to TbInfo as OK or BAD. Both methods use the firmware value to pick dialog pictures, pass
 * the dialog's text through FormMMIOChangeinputs' static picture and message fields, and turn
 * ReadingTimer off and on again. The relay buttons and the first range combo box call the same
 * masked-write helpers directly.
 */
using System;
using System.Runtime.CompilerServices;
using ESG.Graphs;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using ModComTool;
using Microsoft.Win32;

namespace Caldelio
{
    public partial class FormMMIO_fw_0004 : System.Windows.Forms.Form
    {
        #region kalibrace
        /// <summary>
        /// Runs one calibration pass with the Calib instance as the signal source. The ranges run
        /// in a fixed order: 1600 Ohm, 5000 Ohm, 20 mA, 10 V. Any exception skips the remaining
        /// ranges and the closing steps and goes straight to the catch, and CalibratorSerialPort is
        /// closed on both paths.
        /// </summary>
        private void kalibrujnew()
        {
            //
            //Spusteni kalibrace Calys40//
            //

            try
            {
                // A new Calib is created on every run, before the first dialog, so if it fails the
                // run ends in the catch before anything is written to the device.
                kalibrator = new Calib();
                double mesvalue, numdecimalplaces;
                RuntimeValueAttributes sourceValueAttributes;
                string messageBoxText1 = "Connect calibrator on clips AI1 - AGND!";
                string caption1 = "Connect calibrator";
                MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                // The box offers only OK, so result1 is never inspected. The run always continues
                // once the box is closed.
                DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, buttons1);
                TbInfo.AppendText("Calibrating...\r\n");
                // Each checkbox gates its own block, so any combination can run in sequence. With
                // none checked, only the disconnect and restore steps run.
                if (Chb1600Ohm.Checked == true)
                {

                    // A firmware below 4 selects the picture numbers 0, 1, 2 and 4, and 4 or above
                    // selects 6, 7, 8 and 10. picture and message are static, so they are assigned
                    // before ShowDialog, and the new instance shows whatever they hold at that
                    // moment.
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f1.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f7 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f7.ShowDialog();
                    }

                    // The Sleep calls below block this thread, so the form cannot repaint during
                    // the waits. Refresh draws it once, right after the dialog closes.
                    this.Refresh();
                    // 13107 is 0x3333, the code 3 that CbAOChangeRange1 writes under mask 15 for
                    // "0-1600Ohm", repeated in all four 4-bit groups of the 65535 mask. This fits
                    // the AI1-AI4 label in the result line. In every SetMaskValue call in this
                    // file the second argument lies within the first.
                    SetMaskValue(65535, 13107, 4);
                    // The zero point comes first. The output is held at 0 Ohm through the 2 s wait
                    // and the two index-2 writes that follow.
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);

                    // These are the same two writes that povolenikal and offsetkalib make: 128
                    // within 128, then 32 within 240. The output stays at 0 until the 4 s wait
                    // after them has passed.
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(4000);

                    // The full-scale value of the range is applied, and after 2 s the second pair
                    // of writes follows.
                    kalibrator.SET("R", 1600);

                    Thread.Sleep(2000);

                    // This pair matches povolenikal then spankalib. It differs from the offset
                    // pair only in writing 64 instead of 32 within mask 240.
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(4000);
                    // 800 Ohm, half of the 1600 Ohm span, is the check point read back below after
                    // a 3 s wait.
                    kalibrator.SET("R", 800);
                    Thread.Sleep(3000);
                    // The read needs this order: register the variables, update mStatusItem
                    // through mDriver, then take mStatus's raw internal value. doublevalue is a
                    // field, so the last reading stays in it after the method returns.
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    // The cast to short keeps only the low 16 bits as a signed number, so a raw
                    // value above 32767 would turn negative. Every expected value here (8000,
                    // 25000, 10000, 5000) is below that limit.
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.UseInternalValue, out sourceValueAttributes, ValueTransformation.Raw);
                    // 800 Ohm is expected as raw 8000, so one count is 0.1 Ohm. mesvalue is the
                    // count deviation without sign, and numdecimalplaces is the signed deviation
                    // in Ohm. Raw 8013 gives 13 counts and "1.3". Raw 7995 gives 5 counts and
                    // "-0.5".
                    mesvalue = Math.Abs(doublevalue - 8000d);
                    numdecimalplaces = (doublevalue - 8000d);
                    numdecimalplaces /= 10d;
                    string deviationpresent;
                    deviationpresent = string.Format("{0:F1}", numdecimalplaces);
                    // The pass limit is strictly below 10 counts, which is 1 Ohm on this range.
                    // Raw 8013 (13 counts) logs BAD, 7995 (5 counts) logs OK, and exactly 10
                    // counts logs BAD. The two lines differ only in the tag.
                    if (mesvalue < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresent + " Ohm" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresent + " Ohm" + "\t|BAD|" + "\r\n");
                    }


                    // OPEN is sent here when the 5000 Ohm block will not follow, and again on the
                    // next line in every case, so this block always leaves the source at OPEN.
                    if (Chb5000Ohm.Checked == false)
                    {
                        //close the calibrator and continue closing the program
                        kalibrator.SET("OPEN", 0);
                    }
                    kalibrator.SET("OPEN", 0);
                }

                // The 5000 Ohm block repeats the 1600 Ohm sequence with 5000 Ohm full scale and a
                // 2500 Ohm check point.
                if (Chb5000Ohm.Checked == true)
                {


                    // When both resistance ranges are ticked, the 1600 Ohm block has already shown
                    // the resistance dialog, so this dialog is shown only when the 5000 Ohm block
                    // runs alone.
                    if (Chb1600Ohm.Checked == false)
                    {
                        if (firmware < 4)
                        {
                            FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            f1.ShowDialog();
                        }
                        else
                        {
                            FormMMIOChangeinputs f7 = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            f7.ShowDialog();
                        }
                    }
                    // 21845 is 0x5555, the code 5 that CbAOChangeRange1 uses for "0-5000Ohm", in
                    // every 4-bit group. Unlike the other three blocks, this one has no Refresh
                    // before the write.
                    SetMaskValue(65535, 21845, 4);

                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(4000);

                    kalibrator.SET("R", 5000);

                    // The wait after full scale is 3 s here, against 2 s in the 1600 Ohm block.
                    Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 64, 2);

                    Thread.Sleep(4000);

                    kalibrator.SET("R", 2500);

                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.UseInternalValue, out sourceValueAttributes, ValueTransformation.Raw);
                    // 2500 Ohm is expected as raw 25000, again 0.1 Ohm per count, so the limit of
                    // under 10 counts is still 1 Ohm. Raw 24988 gives 12 counts, BAD, and "-1.2".
                    mesvalue = Math.Abs(doublevalue - 25000);
                    numdecimalplaces = (doublevalue - 25000d);
                    numdecimalplaces /= 10d;
                    string deviationpresentos;
                    deviationpresentos = string.Format("{0:F1}", numdecimalplaces);
                    if (mesvalue < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentos + " Ohm" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentos + " Ohm" + "\t|BAD|" + "\r\n");
                    }

                    kalibrator.SET("OPEN", 0);
                }

                // The 20 mA block uses the same zero, offset, full-scale, span and check sequence,
                // but drives both U and R of the calibrator.
                if (Chb20mA.Checked == true)
                {


                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f1.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f6 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f6.ShowDialog();
                    }
                    this.Refresh();
                    // 17476 is 0x4444, the code 4 that CbAOChangeRange1 uses for "0-20mA", in
                    // every group.
                    SetMaskValue(65535, 17476, 4);

                    // At the zero point both U and R are set to 0. At full scale, R 100 and U 2.5
                    // are set together. The check point changes only U, to 1.25, and leaves R at
                    // 100.
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);

                    Thread.Sleep(2000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 2.5);

                    Thread.Sleep(4000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(4000);

                    kalibrator.SET("U", 1.25);
                    Thread.Sleep(4000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.UseInternalValue, out sourceValueAttributes, ValueTransformation.Raw);
                    // The expected raw value is 10000. The difference is divided by 1000 and
                    // printed to three decimals in mA, so one count reads as 0.001 mA and the pass
                    // limit is under 0.010 mA. Raw 10007 gives 7 counts, OK, and "0.007".
                    mesvalue = Math.Abs(doublevalue - 10000);
                    numdecimalplaces = (doublevalue - 10000d);
                    numdecimalplaces /= 1000d;
                    string deviationpresentoss;
                    deviationpresentoss = string.Format("{0:F3}", numdecimalplaces);
                    if (mesvalue < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   " + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentoss + " mA" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   " + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentoss + " mA" + "\t|BAD|" + "\r\n");
                    }

                    // The block ends with OPEN, R 0, OPEN, the same closing as the 10 V block.
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }

                // The 10 V block follows the same sequence with U 10 at full scale and U 5 as the
                // check point.
                if (Chb10V.Checked == true)
                {


                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f1.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f8 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f8.ShowDialog();
                    }
                    this.Refresh();
                    // 8738 is 0x2222, the code 2 that CbAOChangeRange1 uses for "0-10V", in every
                    // group.
                    SetMaskValue(65535, 8738, 4);

                    // Only U is zeroed here. R 100 is set together with U 10 at the full-scale
                    // step.
                    kalibrator.SET("U", 0);

                    Thread.Sleep(2000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(4000);

                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10);

                    Thread.Sleep(3000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(4000);

                    kalibrator.SET("U", 5);

                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.UseInternalValue, out sourceValueAttributes, ValueTransformation.Raw);
                    // 5 V is expected as raw 5000, so one count is 0.001 V and the limit is under
                    // 0.010 V. Raw 4991 gives 9 counts, OK, and "-0.009". Raw 4990 gives 10 counts
                    // and BAD.
                    mesvalue = Math.Abs(doublevalue - 5000);
                    numdecimalplaces = (doublevalue - 5000d);
                    numdecimalplaces /= 1000d;
                    string deviationpresentosss;
                    deviationpresentosss = string.Format("{0:F3}", numdecimalplaces);
                    if (mesvalue < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentosss + " V" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentosss + " V" + "\t|BAD|" + "\r\n");
                    }

                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }

                string messageBoxText = "Disconnect calibrator!";
                string caption = "Disconnect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(messageBoxText, caption, buttons);

                // These closing steps run whether or not any range was ticked, but only if nothing
                // above threw.
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                // ukonceni kalibrace
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                Thread.Sleep(1000);
                // nastaveni analogovych vystupu
                if (ChbSetAO.Checked == true)
                {
                    // Index 9 and index 10 each get 4095 under mask 65535. The two combo boxes
                    // then show "10,00", written with a comma as the decimal mark.
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    SetMaskValue(65535, 4095, 9);
                    CbAO1.Text = "10,00";
                    SetMaskValue(65535, 4095, 10);
                    CbAO2.Text = "10,00";
                }
                // The timer stays off through the index-2 write, both range dialogs, the range
                // write and readsettings. It is switched on again only once those have finished.
                ReadingTimer.Enabled = false;
                // This writes bit 0 at index 2, the same index that takes the 128, 32 and 64
                // writes during calibration.
                SetMaskValue(1, 1, 2);

                // One dialog instance is shown twice, with the static picture and message changed
                // between the two ShowDialog calls: voltage first, then resistance.
                if (firmware < 4)
                {
                    FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    f1.ShowDialog();
                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    f1.ShowDialog();
                }
                else
                {
                    FormMMIOChangeinputs f8 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    f8.ShowDialog();
                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    f8.ShowDialog();
                }
                this.Refresh();
                // 4370 is 0x1112: code 2 ("0-10V") in the lowest 4-bit group and code 1
                // ("Pt1000/3850") in the other three, in the same order as the voltage and
                // resistance dialogs just shown.
                SetMaskValue(65535, 4370, 4);
                // readsettings runs after the range write, and only then does the timer resume.
                readsettings();
                ReadingTimer.Enabled = true;
            }
            catch (Exception yo)
            {
                // On failure the message goes both to the log and to a box, and the timer is
                // switched back on. The disconnect prompt, the range restore and readsettings do
                // not run.
                TbInfo.AppendText(yo.Message + "\r\n");
                string messageBoxText10 = yo.Message;
                string caption10 = "Exception!";
                MessageBoxButtons buttons10 = MessageBoxButtons.OK;
                DialogResult result10;
                result10 = MessageBox.Show(messageBoxText10, caption10, buttons10);
                ReadingTimer.Enabled = true;

            }
            // Close sits outside the try, so it runs after both success and failure. An exception
            // thrown by Close itself reaches the caller.
            CalibratorSerialPort.Close();
        }
        /// <summary>
        /// Runs the same sequence as kalibrujnew, but sends newline-terminated text commands
        /// directly through CalibratorSerialPort instead of a Calib object. The port has to be open
        /// already, because Write on a closed SerialPort throws InvalidOperationException, which
        /// the catch below only logs. Each block ends with RANGE_OUT V5 and OUT 0.
        /// </summary>
        private void kalibrujCalys10()
        {
            //
            //Spusteni kalibrace//
            //
            try
            {
                double mesvalue, numdecimalplaces;
                RuntimeValueAttributes sourceValueAttributes;
                string messageBoxText1 = "Connect calibrator on clips AI1 - AGND";
                string caption1 = "Connect calibrator";
                MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                // As in kalibrujnew, only OK is offered and the result is not checked.
                DialogResult result1 = MessageBox.Show(messageBoxText1, caption1, buttons1);
                TbInfo.AppendText("Calibrating...\r\n");
                if (Chb1600Ohm.Checked == true)
                {
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f1.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f7 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f7.ShowDialog();
                    }
                    this.Refresh();
                    SetMaskValue(65535, 13107, 4);

                    // RANGE_OUT OHM5000 serves both resistance blocks. The OUT values use exponent
                    // notation: +1.6000e+0003 is 1600 and +8.0000e+0002 is 800, the same points
                    // that kalibrujnew passes to SET.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                    Thread.Sleep(2000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +1.6000e+0003" + "\n");

                    Thread.Sleep(2000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +8.0000e+0002" + "\n");
                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.UseInternalValue, out sourceValueAttributes, ValueTransformation.Raw);
                    // This uses the same check as kalibrujnew: raw 8000 expected at 0.1 Ohm per
                    // count, with a pass limit under 10 counts.
                    mesvalue = Math.Abs(doublevalue - 8000d);
                    numdecimalplaces = (doublevalue - 8000d);
                    numdecimalplaces /= 10d;

                    string deviationpresent;
                    deviationpresent = string.Format("{0:F1}", numdecimalplaces);
                    if (mesvalue < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresent + " Ohm" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresent + " Ohm" + "\t|BAD|" + "\r\n");
                    }
                    // The output goes back to RANGE_OUT V5 and 0 here only when the 5000 Ohm block
                    // will not run. Otherwise that block sends its own RANGE_OUT OHM5000 next.
                    if (Chb5000Ohm.Checked == false)
                    {
                        //uzavreni kalibratoru a pokracuje dal uzavreni programu
                        CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                    }
                }

                if (Chb5000Ohm.Checked == true)
                {
                    if (Chb1600Ohm.Checked == false)
                    {
                        if (firmware < 4)
                        {
                            FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            f1.ShowDialog();
                        }
                        else
                        {
                            FormMMIOChangeinputs f7 = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            f7.ShowDialog();
                        }
                    }
                    // 0x5555 selects code 5 on all four inputs, as in kalibrujnew. The dialog was
                    // already shown above if the 1600 Ohm block ran.
                    SetMaskValue(65535, 21845, 4);

                    CalibratorSerialPort.Write("RANGE_OUT OHM5000" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                    Thread.Sleep(2000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(4000);

                    // +5.0000e+0003 is 5000 and +2.5000e+0003 below is 2500, giving the same 25000
                    // raw check as before.
                    CalibratorSerialPort.Write("OUT +5.0000e+0003" + "\n");
                    Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 64, 2);

                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +2.5000e+0003" + "\n");
                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.UseInternalValue, out sourceValueAttributes, ValueTransformation.Raw);
                    mesvalue = Math.Abs(doublevalue - 25000);
                    numdecimalplaces = (doublevalue - 25000d);
                    numdecimalplaces /= 10d;

                    string deviationpresentos;
                    deviationpresentos = string.Format("{0:F1}", numdecimalplaces);
                    if (mesvalue < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentos + " Ohm" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentos + " Ohm" + "\t|BAD|" + "\r\n");
                    }
                    //uzavreni kalibratoru a pokracuje dal uzavreni programu
                    CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                }

                if (Chb20mA.Checked == true)
                {


                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f1.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f6 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f6.ShowDialog();
                    }
                    this.Refresh();
                    // 0x4444 selects code 4 on all four inputs, as in kalibrujnew.
                    SetMaskValue(65535, 17476, 4);

                    // Unlike kalibrujnew, the 20 mA block here sets only a voltage output on the
                    // V5 range: 0, then 2.5 at full scale, then 1.25 at the check point. It sets
                    // no resistance.
                    CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");

                    Thread.Sleep(2000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +2.5000e+0000" + "\n");

                    Thread.Sleep(3000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +1.2500e+0000" + "\n");
                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.UseInternalValue, out sourceValueAttributes, ValueTransformation.Raw);
                    // Raw 10000 is expected. The difference is scaled by 1000 and shown in mA to
                    // three decimals, with the same limit of under 10 counts.
                    mesvalue = Math.Abs(doublevalue - 10000);
                    numdecimalplaces = (doublevalue - 10000d);
                    numdecimalplaces /= 1000d;

                    string deviationpresentoss;
                    deviationpresentoss = string.Format("{0:F3}", numdecimalplaces);
                    if (mesvalue < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   " + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentoss + " mA" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   " + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentoss + " mA" + "\t|BAD|" + "\r\n");
                    }
                    //uzavreni kalibratoru a pokracuje dal uzavreni programu
                    CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                }

                if (Chb10V.Checked == true)
                {


                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f1.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f8 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f8.ShowDialog();
                    }
                    this.Refresh();
                    // The 10 V block is the only one that selects RANGE_OUT V50. Its full scale is
                    // +1.0000e+0001 (10) and its check point is +5.0000e+0000 (5), which should
                    // read back as raw 5000.
                    SetMaskValue(65535, 8738, 4);

                    //nulovani vystupu
                    CalibratorSerialPort.Write("RANGE_OUT V50" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");

                    Thread.Sleep(2000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 32, 2);
                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +1.0000e+0001" + "\n");

                    Thread.Sleep(3000);

                    SetMaskValue(128, 128, 2);
                    SetMaskValue(240, 64, 2);
                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +5.0000e+0000" + "\n");

                    Thread.Sleep(3000);
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.UseInternalValue, out sourceValueAttributes, ValueTransformation.Raw);
                    // One count is 0.001 V, so raw 5012 gives 12 counts, BAD, and "0.012".
                    mesvalue = Math.Abs(doublevalue - 5000);
                    numdecimalplaces = (doublevalue - 5000d);
                    numdecimalplaces /= 1000d;

                    string deviationpresentosss;
                    deviationpresentosss = string.Format("{0:F3}", numdecimalplaces);
                    if (mesvalue < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentosss + " V" + "\t|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\t" + "Dev. pieces: " + mesvalue.ToString() + "\t" + "Devi. range: " + deviationpresentosss + " V" + "\t|BAD|" + "\r\n");
                    }
                    //uzavreni kalibratoru a pokracuje dal uzavreni programu
                    CalibratorSerialPort.Write("RANGE_OUT V5" + "\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000" + "\n");
                }



                string messageBoxText = "Disconnect calibrator!";
                string caption = "Disconnect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(messageBoxText, caption, buttons);

                this.Refresh();
                //uzavreni kalibratoru
                TbInfo.AppendText("Calibrator disconnected!" + "\r\n");
                // ukonceni kalibrace
                TbInfo.AppendText("Protection calibrator ...set 0 V" + "\r\n");
                Thread.Sleep(1000);
                // After the disconnect box is closed, the output is set to V50 and 0 with a 1 s
                // wait on each side. LOC is sent next and the port is closed inside the try. On
                // the success path the Close after the catch then runs a second time.
                CalibratorSerialPort.Write("RANGE_OUT V50" + "\n");
                CalibratorSerialPort.Write("OUT +0.0000e+0000" + "\n");
                Thread.Sleep(1000);

                CalibratorSerialPort.Write("LOC" + "\n");

                CalibratorSerialPort.Close();

                // nastaveni analogovych vystupu
                if (ChbSetAO.Checked == true)
                {
                    TbInfo.AppendText("Setting analog outputs..." + "\r\n");
                    SetMaskValue(65535, 4095, 9);
                    CbAO1.Text = "10,00";
                    SetMaskValue(65535, 4095, 10);
                    CbAO2.Text = "10,00";
                }

                // The timer stays off through the restore writes and dialogs until readsettings
                // has run, exactly as in kalibrujnew.
                ReadingTimer.Enabled = false;
                SetMaskValue(1, 1, 2);
                if (firmware < 4)
                {
                    FormMMIOChangeinputs f1 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    f1.ShowDialog();
                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    f1.ShowDialog();
                }
                else
                {
                    FormMMIOChangeinputs f8 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    f8.ShowDialog();
                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    f8.ShowDialog();
                }
                this.Refresh();
                // 0x1112 puts code 2 on the lowest group and code 1 on the other three, matching
                // the voltage and resistance dialogs shown just before.
                SetMaskValue(65535, 4370, 4);
                readsettings();
                ReadingTimer.Enabled = true;

            }
            catch (Exception kalibrExep)
            {
                // The message is logged and shown, and the timer is re-enabled. The port is closed
                // after the catch, but the output reset and LOC inside the try are skipped.
                TbInfo.AppendText(kalibrExep.Message + "\r\n");
                string messageBoxText10 = kalibrExep.Message;
                string caption10 = "Exception!";
                MessageBoxButtons buttons10 = MessageBoxButtons.OK;
                DialogResult result10;
                result10 = MessageBox.Show(messageBoxText10, caption10, buttons10);
                ReadingTimer.Enabled = true;
            }
            CalibratorSerialPort.Close();
        }

        /// <summary>
        /// Writes 128 within mask 128 at index 2, the same write that both calibration methods make
        /// inline before each offset and each span write.
        /// </summary>
        private void povolenikal()
        {
            SetMaskValue(128, 128, 2);
        }
        /// <summary>
        /// Writes 32 (0x20) within mask 240 (0xF0), bits 4 to 7 at index 2. This matches the first
        /// write pair of each calibration block.
        /// </summary>
        private void offsetkalib()
        {
            SetMaskValue(240, 32, 2);
        }
        /// <summary>
        /// Writes 64 (0x40) within the same 0xF0 mask, matching the second write pair of each
        /// calibration block.
        /// </summary>
        private void spankalib()
        {
            SetMaskValue(240, 64, 2);
        }
        #endregion
        #region relesforset
        /// <summary>
        /// Relay button n passes the single bit 1 &lt;&lt; (n - 1), so buttons 1 to 7 pass 1, 2, 4,
        /// 8, 16, 32 and 64. Every button passes 8 as the second argument, so the handlers differ
        /// only in that bit.
        /// </summary>
        private void BtRelay1_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(1, 8);
        }
        private void BtRelay2_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(2, 8);
        }
        private void BtRelay3_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(4, 8);
        }
        private void BtRelay4_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(8, 8);
        }
        private void BtRelay5_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(16, 8);
        }
        private void BtRelay6_Click(object sender, System.EventArgs e)
        {
            SetNegativeValue(32, 8);
        }
        private void BtRelay7_Click(object sender, System.EventArgs e)
        {
            // The seventh button passes 64, so bit 7 (128) is not used by any button here.
            SetNegativeValue(64, 8);
        }
        #endregion

        /// <summary>
        /// Writes a code into the lowest 4-bit group (mask 15) at index 4 and sets the unit shown
        /// in LbAIRange1. The codes are 1 "Pt1000/3850", 2 "0-10V", 3 "0-1600Ohm", 4 "0-20mA" and 5
        /// "0-5000Ohm", the same codes the calibration repeats across all four groups.
        /// </summary>
        private void CbAOChangeRange1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is false, a new selection shows no dialog and writes nothing. Text
            // that matches none of the five options also does nothing.
            if (allowwrite == true)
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
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        f.ShowDialog();
                    }
                    // The write follows the modal dialog, so it is sent only after the user has
                    // closed it.
                    SetMaskValue(15, 2, 4);
                    LbAIRange1.Text = "V";
                }
                else if (CbAOChangeRange1.Text == "Pt1000/3850")
                {
                    // Pt1000/3850 shares the resistance dialog with both Ohm ranges. It differs
                    // from them in writing code 1 and showing "°C" as the unit.
                    if (firmware < 4)
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    SetMaskValue(15, 1, 4);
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
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    // 0-1600Ohm writes code 3 and shares "Ohm" as the unit label with 0-5000Ohm.
                    SetMaskValue(15, 3, 4);
                    LbAIRange1.Text = "Ohm";
                }
                else if (CbAOChangeRange1.Text == "0-20mA")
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
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        f.ShowDialog();
                    }
                    // Only the 0-20mA option uses the current dialog (picture 0 or 6), and it
                    // writes code 4.
                    SetMaskValue(15, 4, 4);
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
                        FormMMIOChangeinputs f = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        f.ShowDialog();
                    }
                    // 0-5000Ohm shows the same dialog as 0-1600Ohm and differs only in writing
                    // code 5 instead of 3.
                    SetMaskValue(15, 5, 4);
                    LbAIRange1.Text = "Ohm";
                }
            }
        }
    }
}
