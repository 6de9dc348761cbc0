/*
 * Calibrates the four analog inputs AI1-AI4 of the connected device against an external
 * calibrator. It also handles the form's relay buttons and the range selector for the first input.
 * kalibrujnew drives the calibrator through a Calib object, while kalibrujCalys10 writes text
 * commands to CalibratorSerialPort. For each ticked range, both run the same chain: an operator
 * prompt through FormMMIOChangeinputs, range codes written with SetMaskValue to target 4, a zero
 * input, povolenikal then offsetkalib, a full-scale input, povolenikal then spankalib, and a
 * midpoint readback logged to TbInfo as OK or BAD. Both then optionally set the analog outputs and
 * restore a fixed input setup while ReadingTimer is disabled; the firmware field picks the dialog
 * pictures and doublevalue holds the last readback.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.IO.Ports;
using System.Threading;
using ModComTool;

namespace Caldelio {
    public partial class FormRMIO_fw_0100 : Form {

        //funkce pro kalibraci
        private void kalibrujnew() {
            // Any exception in the sequence is caught below, shown to the operator, and
            // ReadingTimer is re-enabled; nothing already written to the device is rolled back
            // there, so earlier range and calibration writes stay in place.
            try {
                // A new Calib is created on every call and kept in the kalibrator field; every
                // calibrator setting in this method goes through its SET calls rather than through
                // CalibratorSerialPort directly.
                kalibrator = new Calib();

                // pointer is the absolute deviation in raw counts and decides OK or BAD;
                // diffpointer is the signed deviation scaled to the range's unit for the log.
                double pointer;
                double diffpointer;

                RuntimeValueAttributes atr;

                string message = "Connect calibrator on clips AI1 - AGND!";
                string caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Modal prompt: the sequence waits here until the operator confirms the wiring,
                // and the returned result is never inspected.
                result = MessageBox.Show(message, caption, buttons);
                TbInfo.AppendText("Calibrating...\r\n");

                String s;
                string caption2;
                MessageBoxButtons buttons2;
                DialogResult result2;

                //pro Pt1600 pokud je zaskrtnuto
                if (Chb1600Ohm.Checked) {
                    //Odpory 0-1600 ohm
                    if (firmware < 4) {
                        // picture and message are static members of FormMMIOChangeinputs, so they
                        // are set on the class before ShowDialog; firmware below 4 uses picture 1
                        // for the resistance prompt, otherwise picture 7.
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    } else {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    }
                    // Refresh repaints the form after the modal dialog closes, before Thread.Sleep
                    // blocks the UI thread. The value 13107 written next is 0x3333: code 3, the
                    // code the range selector writes for 0-1600Ohm, repeated in each 4-bit field
                    // of target 4 with mask 65535, so all four inputs switch together.
                    this.Refresh();
                    //zapis nastaveni
                    SetMaskValue(65535, 13107, 4);
                    //nastaveni kalibratoru
                    kalibrator.SET("R", 0);
                    // The 2 s wait lets the input settle at 0 Ohm before the zero point is
                    // captured.
                    System.Threading.Thread.Sleep(2000);
                    //povoleni kalib
                    povolenikal();
                    //zapis spodni bod
                    offsetkalib();
                    // The 4 s wait follows offsetkalib before the input moves to the 1600 Ohm full
                    // scale. The order is zero input, enable, offset, full-scale input, enable,
                    // span; offsetkalib is tied to the zero input and spankalib to full scale.
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 1600);
                    System.Threading.Thread.Sleep(2000);
                    //povoleni span kalibrace
                    povolenikal();
                    //ulozeni kalibrace
                    spankalib();
                    // The readback is taken at 800 Ohm, half of the calibrated span, as a check on
                    // both stored points.
                    System.Threading.Thread.Sleep(4000);
                    //kalibraator na mereni
                    kalibrator.SET("R", 800);
                    System.Threading.Thread.Sleep(3000);
                    //aktualni hondnota
                    //UpdaterItem
                    CreateAndRegisterVariables(12);
                    // CreateAndRegisterVariables(12) is called before each readback; the driver
                    // then updates mStatusItem, and element 0 of mStatus is decoded as
                    // sign-magnitude and truncated to a 16-bit signed short.
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(0, out atr, ValueTransformation.SignMagnitudeDecoding);
                    //diference
                    pointer = Math.Abs(doublevalue - 8000.0);
                    diffpointer = doublevalue - 8000.0;
                    diffpointer = diffpointer / 10.0;
                    string diffsetpointstr = String.Format("{0:F1}", diffpointer);
                    // The pass limit is fewer than 10 counts, below 1.0 Ohm on this range; a
                    // deviation of exactly 10 counts is BAD.
                    if (pointer < 10) {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " Ohm\t|OK|\r\n");
                    } else {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " Ohm\t|BAD|\r\n");
                    }
                    if (!Chb5000Ohm.Checked) {
                        kalibrator.SET("OPEN", 0);
                    }
                    kalibrator.SET("OPEN", 0);
                }

                // DoEvents processes pending window messages between stages, so TbInfo can show
                // the logged lines while Thread.Sleep otherwise keeps the UI thread busy.
                Application.DoEvents();

                //pro Pt5000 pokud je zaskrtnuto
                if (Chb5000Ohm.Checked) {
                    //prepnuti kanalu na 0-5000ohm
                    if (!Chb1600Ohm.Checked) {//kdyz se Pt1600 nepocitaly
                        // The range prompt is shown only when the 1600 Ohm stage did not run; if
                        // it did, the operator has already answered the same resistance prompt
                        // (picture 1 or 7).
                        if (firmware < 4) {
                            FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            form1.ShowDialog();
                        } else {
                            FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            form1.ShowDialog();
                        }
                    }
                    //zapis nastaveni
                    SetMaskValue(65535, 21845, 4);
                    //nastaveni kalibratoru
                    kalibrator.SET("R", 0);
                    // The value 21845 written just above is 0x5555: the 0-5000Ohm code 5 in all
                    // four 4-bit fields. As for 1600 Ohm, the zero point is taken after 2 s at 0
                    // Ohm.
                    System.Threading.Thread.Sleep(2000);
                    //povoleni kalib
                    povolenikal();
                    //zapis spodni bod
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);
                    // Full scale here is 5000 Ohm, with 3 s to settle, one second more than the
                    // 1600 Ohm stage.
                    kalibrator.SET("R", 5000);
                    System.Threading.Thread.Sleep(3000);
                    //povoleni span kalibrace
                    povolenikal();
                    //ulozeni kalibrace
                    spankalib();
                    System.Threading.Thread.Sleep(4000);
                    //kalibraator na mereni
                    kalibrator.SET("R", 2500);
                    System.Threading.Thread.Sleep(3000);
                    //aktualni hondnota
                    //UpdaterItem
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(0, out atr, ValueTransformation.SignMagnitudeDecoding);
                    //diference
                    pointer = Math.Abs(doublevalue - 25000.0);
                    // At the 2500 Ohm midpoint the expected count is 25000, still in tenths of an
                    // ohm and inside the short range. For example, 25012 gives 12 counts, logged
                    // as +1.2 Ohm and BAD.
                    diffpointer = doublevalue - 25000.0;
                    diffpointer = diffpointer / 10.0;
                    string diffsetpointstr = String.Format("{0:F1}", diffpointer);
                    if (pointer < 10) {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " Ohm\t|OK|\r\n");
                    } else {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " Ohm\t|BAD|\r\n");
                    }
                    kalibrator.SET("OPEN", 0);
                }

                Application.DoEvents();

                //pro mA pokud je zaskrtnuto
                if (Chb20mA.Checked) {
                    // For the current prompt, firmware below 4 uses picture 0, otherwise picture
                    // 6.
                    if (firmware < 4) {
                        //prepnuti kanalu na 0-20mA
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        form1.ShowDialog();
                    } else {
                        //prepnuti kanalu na 0-20mA
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        form1.ShowDialog();
                    }
                    this.Refresh();
                    //zapis nastaveni
                    SetMaskValue(65535, 17476, 4);
                    //nastaveni kalibratoru
                    kalibrator.SET("U", 0.0);
                    // The value 17476 written above is 0x4444: the 0-20mA code 4 in all four
                    // fields. The zero point uses U 0.0 and R 0; the span point uses R 100 and U
                    // 2.5; the check uses U 1.25, half of that span.
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    //povoleni kalib
                    povolenikal();
                    //zapis spodni bod
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 2.5);
                    // The current stage waits 4 s after setting the span and check points, longer
                    // than the 2-3 s used in the other stages.
                    System.Threading.Thread.Sleep(4000);
                    //povoleni span kalibrace
                    povolenikal();
                    //ulozeni kalibrace
                    spankalib();
                    System.Threading.Thread.Sleep(4000);
                    //kalibraator na mereni
                    kalibrator.SET("U", 1.25);
                    System.Threading.Thread.Sleep(4000);
                    //UpdaterItem
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(0, out atr, ValueTransformation.SignMagnitudeDecoding);
                    // Counts on this range are thousandths of a milliampere: 10000 divided by 1000
                    // is logged as 10.000 mA. The 10-count limit is therefore 0.010 mA; for
                    // example, 10004 gives 0.004 mA and OK.
                    pointer = Math.Abs(doublevalue - 10000.0);
                    diffpointer = doublevalue - 10000.0;
                    diffpointer = diffpointer / 1000.0;
                    string diffsetpointstr = String.Format("{0:F3}", diffpointer);
                    if (pointer < 10) {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " mA\t|OK|\r\n");
                    } else {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " mA\t|BAD|\r\n");
                    }
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }

                Application.DoEvents();

                if (Chb10V.Checked) {
                    if (firmware < 4) {
                        //prepnuti kanalu na 0-10V
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        form1.ShowDialog();
                    } else {
                        //prepnuti kanalu na 0-10V
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        form1.ShowDialog();
                    }
                    this.Refresh();
                    //zapis nastaveni
                    SetMaskValue(65535, 8738, 4);
                    //nastaveni kalibratoru
                    kalibrator.SET("U", 0.0);
                    // The value 8738 written above is 0x2222: the 0-10V code 2 in all four fields.
                    // The zero point is at 0 V, the span at 10 V and the check at 5 V.
                    System.Threading.Thread.Sleep(2000);
                    //povoleni kalib
                    povolenikal();
                    //zapis spodni bod
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10.0);
                    System.Threading.Thread.Sleep(3000);
                    //povoleni span kalibrace
                    povolenikal();
                    //ulozeni kalibrace
                    spankalib();
                    System.Threading.Thread.Sleep(4000);
                    //kalibraator na mereni
                    kalibrator.SET("U", 5.0);
                    System.Threading.Thread.Sleep(3000);
                    //UpdaterItem
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(0, out atr, ValueTransformation.SignMagnitudeDecoding);
                    // Counts on this range are millivolts, so 5000 is expected at 5 V. A reading
                    // of 4991 gives pointer 9 and -0.009 V, which is OK.
                    pointer = Math.Abs(doublevalue - 5000.0);
                    diffpointer = doublevalue - 5000.0;
                    diffpointer = diffpointer / 1000.0;
                    string diffsetpointstr = String.Format("{0:F3}", diffpointer);
                    if (pointer < 10) {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " V\t|OK|\r\n");
                    } else {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " V\t|BAD|\r\n");
                    }
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }

                // Reached after every ticked stage. When no range checkbox is ticked, only the two
                // prompts and the restore steps below run.
                s = "Disconnect calibrator!";
                caption2 = "Disconnect calibrator";
                buttons2 = MessageBoxButtons.OK;
                result2 = MessageBox.Show(s, caption2, buttons2);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                //DA1
                if (ChbSetAO.Checked) {
                    // Both analog outputs get 4095, at targets 9 and 10, and their combo boxes are
                    // set to "10,00" so the form shows the written state; this is skipped when
                    // ChbSetAO is unchecked.
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    SetMaskValue(65535, 4095, 9);
                    CbAO1.Text = "10,00";
                    //DA2
                    SetMaskValue(65535, 4095, 10);
                    CbAO2.Text = "10,00";
                }
                //prenastaveni kanalu
                ReadingTimer.Enabled = false;

                //nahrani aktualniho nastaveni
                SetMaskValue(1, 1, 2);
                // Restores a working input setup. The same dialog instance is shown twice, first
                // with the voltage picture (2 or 8), then the resistance picture (4 or 10). Then
                // 4370 (0x1112) puts code 2, 0-10V, in the lowest field (the one the
                // CbAOChangeRange1 handler writes) and code 1, Pt1000/3850, in the other three.
                if (firmware < 4) {
                    FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    form1.ShowDialog();
                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    form1.ShowDialog();
                } else {
                    FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    form1.ShowDialog();
                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    form1.ShowDialog();
                }
                this.Refresh();
                SetMaskValue(65535, 4370, 4);
                // readsettings runs while ReadingTimer is still disabled, and the timer is
                // switched back on only after it returns.
                readsettings();
                ReadingTimer.Enabled = true;
            } catch (Exception exc) {
                // Logs and shows the message, then re-enables ReadingTimer, which also covers a
                // failure after the timer was disabled during the restore step.
                TbInfo.AppendText(exc.Message + "\r\n");
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = exc.Message;
                caption = "Exception!";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                ReadingTimer.Enabled = true;
            }
            // Runs after normal completion and after a caught exception alike, because the catch
            // above handles every exception.
            CalibratorSerialPort.Close();
        }

        /// <summary>
        /// Uses the same stages, range codes, set points and pass limits as kalibrujnew, but drives
        /// the calibrator with newline-terminated text commands written straight to
        /// CalibratorSerialPort. The port must already be open: Write on a closed SerialPort throws
        /// InvalidOperationException, which the catch turns into the exception message box. No
        /// Calib object is used and no DoEvents runs between stages.
        /// </summary>
        private void kalibrujCalys10() {
            try {
                double pointer;
                double diffpointer;

                RuntimeValueAttributes atr;

                string message = "Connect calibrator on clips AI1 - AGND";
                string caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TbInfo.AppendText("Calibrating...\r\n");

                String s;
                string caption2;
                MessageBoxButtons buttons2;
                DialogResult result2;

                //pro Pt1600 pokud je zaskrtnuto
                if (Chb1600Ohm.Checked) {
                    //Odpory 0-1600 ohm
                    if (firmware < 4) {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    } else {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    }
                    this.Refresh();
                    //zapis nastaveni
                    SetMaskValue(65535, 13107, 4);
                    //nastaveni kalibratoru
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    // Set points are sent as signed mantissa and exponent, for example
                    // "+1.6000e+0003" for the 1600 Ohm span and "+8.0000e+0002" for the 800 Ohm
                    // check. The OHM5000 range selected just above serves both the 1600 and the
                    // 5000 Ohm stages.
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    //povoleni kalib
                    povolenikal();
                    //zapis spodni bod
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    System.Threading.Thread.Sleep(2000);
                    //povoleni span kalibrace
                    povolenikal();
                    //ulozeni kalibrace
                    spankalib();
                    System.Threading.Thread.Sleep(4000);
                    //kalibraator na mereni
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    System.Threading.Thread.Sleep(3000);
                    //aktualni hondnota
                    //UpdaterItem
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(0, out atr, ValueTransformation.SignMagnitudeDecoding);
                    //diference
                    pointer = Math.Abs(doublevalue - 8000.0);
                    diffpointer = doublevalue - 8000.0;
                    diffpointer = diffpointer / 10.0;
                    string diffsetpointstr = String.Format("{0:F1}", diffpointer);
                    if (pointer < 10) {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " Ohm\t|OK|\r\n");
                    } else {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " Ohm\t|BAD|\r\n");
                    }
                    if (!Chb5000Ohm.Checked) {
                        // When the 5000 Ohm stage does not follow, the calibrator goes back to V5
                        // at 0; otherwise it stays on OHM5000 for that stage.
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }
                }

                //pro Pt5000 pokud je zaskrtnuto
                if (Chb5000Ohm.Checked) {
                    //prepnuti kanalu na 0-5000ohm
                    if (!Chb1600Ohm.Checked) {//kdyz se Pt1600 nepocitaly
                        if (firmware < 4) {
                            FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 1;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            form1.ShowDialog();
                        } else {
                            FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                            FormMMIOChangeinputs.picture = 7;
                            FormMMIOChangeinputs.message = "Set resistance range!";
                            form1.ShowDialog();
                        }
                    }
                    //zapis nastaveni
                    SetMaskValue(65535, 21845, 4);
                    //nastaveni kalibratoru
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    //povoleni kalib
                    povolenikal();
                    //zapis spodni bod
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    System.Threading.Thread.Sleep(3000);
                    //povoleni span kalibrace
                    povolenikal();
                    //ulozeni kalibrace
                    spankalib();
                    System.Threading.Thread.Sleep(4000);
                    //kalibraator na mereni
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    System.Threading.Thread.Sleep(3000);
                    //aktualni hondnota
                    //UpdaterItem
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(0, out atr, ValueTransformation.SignMagnitudeDecoding);
                    //diference
                    pointer = Math.Abs(doublevalue - 25000.0);
                    diffpointer = doublevalue - 25000.0;
                    diffpointer = diffpointer / 10.0;
                    string diffsetpointstr = String.Format("{0:F1}", diffpointer);
                    if (pointer < 10) {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " Ohm\t|OK|\r\n");
                    } else {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " Ohm\t|BAD|\r\n");
                    }
                    // Each stage ends by returning the calibrator to RANGE_OUT V5 with output 0
                    // before the next range prompt.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                //pro mA pokud je zaskrtnuto
                if (Chb20mA.Checked) {
                    if (firmware < 4) {
                        //prepnuti kanalu na 0-20mA
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        form1.ShowDialog();
                    } else {
                        //prepnuti kanalu na 0-20mA
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        form1.ShowDialog();
                    }
                    this.Refresh();
                    //zapis nastaveni
                    SetMaskValue(65535, 17476, 4);
                    //nastaveni kalibratoru
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    // The current stage is driven from the V5 range: 0 V for zero, +2.5 V for span
                    // and +1.25 V for the 10 mA check. No resistance command is sent here, unlike
                    // the R settings in kalibrujnew.
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    //povoleni kalib
                    povolenikal();
                    //zapis spodni bod
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0000\n");
                    System.Threading.Thread.Sleep(3000);
                    //povoleni span kalibrace
                    povolenikal();
                    //ulozeni kalibrace
                    spankalib();
                    System.Threading.Thread.Sleep(4000);
                    //kalibraator na mereni
                    CalibratorSerialPort.Write("OUT +1.2500e+0000\n");
                    System.Threading.Thread.Sleep(3000);
                    //UpdaterItem
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(0, out atr, ValueTransformation.SignMagnitudeDecoding);
                    pointer = Math.Abs(doublevalue - 10000.0);
                    diffpointer = doublevalue - 10000.0;
                    diffpointer = diffpointer / 1000.0;
                    string diffsetpointstr = String.Format("{0:F3}", diffpointer);
                    if (pointer < 10) {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " mA\t|OK|\r\n");
                    } else {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " mA\t|BAD|\r\n");
                    }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                if (Chb10V.Checked) {
                    if (firmware < 4) {
                        //prepnuti kanalu na 0-10V
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        form1.ShowDialog();
                    } else {
                        //prepnuti kanalu na 0-10V
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        form1.ShowDialog();
                    }
                    this.Refresh();
                    //zapis nastaveni
                    SetMaskValue(65535, 8738, 4);
                    //nastaveni kalibratoru
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    // The voltage stage selects RANGE_OUT V50 for its 0, 10 and 5 V set points and
                    // drops back to V5 at the end.
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    //povoleni kalib
                    povolenikal();
                    //zapis spodni bod
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(3000);
                    //povoleni span kalibrace
                    povolenikal();
                    //ulozeni kalibrace
                    spankalib();
                    System.Threading.Thread.Sleep(4000);
                    //kalibraator na mereni
                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    System.Threading.Thread.Sleep(3000);
                    //UpdaterItem
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)mStatus.GetInt64(0, out atr, ValueTransformation.SignMagnitudeDecoding);
                    pointer = Math.Abs(doublevalue - 5000.0);
                    diffpointer = doublevalue - 5000.0;
                    diffpointer = diffpointer / 1000.0;
                    string diffsetpointstr = String.Format("{0:F3}", diffpointer);
                    if (pointer < 10) {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " V\t|OK|\r\n");
                    } else {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + pointer + "\tDevi. range: " + diffsetpointstr + " V\t|BAD|\r\n");
                    }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                s = "Disconnect calibrator!";
                caption2 = "Disconnect calibrator";
                buttons2 = MessageBoxButtons.OK;
                result2 = MessageBox.Show(s, caption2, buttons2);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                //generator protina na 0V
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                // Before closing, the calibrator is put on V50 at +0 V, LOC is sent after a
                // further 1 s pause, and the port is closed on this success path.
                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                System.Threading.Thread.Sleep(1000);
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();
                //DA1
                if (ChbSetAO.Checked) {
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    SetMaskValue(65535, 4095, 9);
                    CbAO1.Text = "10,00";
                    //DA2
                    SetMaskValue(65535, 4095, 10);
                    CbAO2.Text = "10,00";
                }
                //prenastaveni kanalu
                ReadingTimer.Enabled = false;

                //nahrani aktualniho nastaveni
                SetMaskValue(1, 1, 2);
                // Same restore as in kalibrujnew: two prompts, then 4370 to target 4 and
                // readsettings while ReadingTimer is off.
                if (firmware < 4) {
                    FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    form1.ShowDialog();
                    FormMMIOChangeinputs.picture = 4;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    form1.ShowDialog();
                } else {
                    FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    form1.ShowDialog();
                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    form1.ShowDialog();
                }
                this.Refresh();
                SetMaskValue(65535, 4370, 4);
                readsettings();
                ReadingTimer.Enabled = true;
            } catch (Exception exc) {
                TbInfo.AppendText(exc.Message + "\r\n");
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = exc.Message;
                caption = "Exception!";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                ReadingTimer.Enabled = true;
            }
            // Also reached on failure, so the port is closed even when an exception stopped the
            // sequence before the close above.
            CalibratorSerialPort.Close();
        }

        /// <summary>
        /// Writes value 128 with mask 128 (bit 7) to target 2. Both calibration routines call it
        /// immediately before every offsetkalib and every spankalib.
        /// </summary>
        private void povolenikal() {
            SetMaskValue(128, 128, 2);
        }

        private void offsetkalib() {
            // Mask 240 covers bits 4 to 7 of target 2, and value 32 is bit 5. The mask also
            // includes the bit 128 that povolenikal sets, and each offset or span write in this
            // file is preceded by its own povolenikal call.
            SetMaskValue(240, 32, 2);
        }

        private void spankalib() {
            // Uses the same 240 mask as offsetkalib with value 64 (bit 6). The routines call it
            // only once the full-scale input has settled, while offsetkalib is called at the zero
            // input.
            SetMaskValue(240, 64, 2);
        }

        //nastaveni reset releju pro DO1
        private void BtRelay1_Click(object sender, EventArgs e) {
            // Each relay button passes a single bit, from DO1 = 1 doubling up to DO7 = 64, with
            // the same second argument 8; the seven handlers differ only in that bit.
            SetNegativeValue(1, 8);
        }
        //nastaveni reset releju pro DO2
        private void BtRelay2_Click(object sender, EventArgs e) {
            SetNegativeValue(2, 8);
        }
        //nastaveni reset releju pro DO3
        private void BtRelay3_Click(object sender, EventArgs e) {
            SetNegativeValue(4, 8);
        }
        //nastaveni reset releju pro DO4
        private void BtRelay4_Click(object sender, EventArgs e) {
            SetNegativeValue(8, 8);
        }
        //nastaveni reset releju pro DO5
        private void BtRelay5_Click(object sender, EventArgs e) {
            SetNegativeValue(16, 8);
        }
        //nastaveni reset releju pro DO6
        private void BtRelay6_Click(object sender, EventArgs e) {
            SetNegativeValue(32, 8);
        }
        //nastaveni reset releju pro DO7
        private void BtRelay7_Click(object sender, EventArgs e) {
            SetNegativeValue(64, 8);
        }

        //zmena rozsahu pro analogove vstupy
        private void CbAOChangeRange1_SelectedIndexChanged(object sender, EventArgs e) {
            // While allowwrite is false, a selection change writes nothing and leaves LbAIRange1
            // unchanged; text matching none of the five options is also ignored.
            if (allowwrite) {
                if (CbAOChangeRange1.Text == "0-10V") {
                    // Every option first shows the range prompt, with the picture chosen by
                    // whether firmware is below 4. Only then is the code written into the low 4
                    // bits of target 4 with mask 15 and the unit label updated.
                    if (firmware < 4) {
                        //prepnuti kanalu na 0-10V
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 2;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        form1.ShowDialog();
                    } else {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 8;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        form1.ShowDialog();
                    }
                    // 0-10V is code 2. The calibration routines write these same codes into all
                    // four 4-bit fields at once with mask 65535.
                    SetMaskValue(15, 2, 4);
                    LbAIRange1.Text = "V";
                } else if (CbAOChangeRange1.Text == "Pt1000/3850") {
                    if (firmware < 4) {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    } else {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    }
                    // Pt1000/3850 is code 1 and shows °C; it shares the resistance prompt with
                    // both ohm ranges.
                    SetMaskValue(15, 1, 4);
                    LbAIRange1.Text = "°C";
                } else if (CbAOChangeRange1.Text == "0-1600Ohm") {
                    if (firmware < 4) {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    } else {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    }
                    // 0-1600Ohm is code 3; below, 0-20mA is code 4 and 0-5000Ohm is code 5.
                    SetMaskValue(15, 3, 4);
                    LbAIRange1.Text = "Ohm";
                } else if (CbAOChangeRange1.Text == "0-20mA") {
                    if (firmware < 4) {
                        //prepnuti kanalu na 0-20mA
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 0;
                        FormMMIOChangeinputs.message = "Set current range!";
                        form1.ShowDialog();
                    } else {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 6;
                        FormMMIOChangeinputs.message = "Set current range!";
                        form1.ShowDialog();
                    }
                    SetMaskValue(15, 4, 4);
                    LbAIRange1.Text = "mA";
                } else if (CbAOChangeRange1.Text == "0-5000Ohm") {
                    if (firmware < 4) {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    } else {
                        FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form1.ShowDialog();
                    }
                    SetMaskValue(15, 5, 4);
                    LbAIRange1.Text = "Ohm";
                }
            }
        }
    }
}
