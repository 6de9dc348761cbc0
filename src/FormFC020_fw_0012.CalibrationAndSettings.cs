/*
 * Runs a calibration check of the analog inputs and handles the settings controls of this form.
 * kalibrujCalys10 works through up to four input ranges, one for each ticked check box. For each
 * range it prompts the operator, writes range codes through SetMaskValue, drives an external
 * calibrator with text commands over CalibratorSerialPort and waits with Thread.Sleep. It then
 * reads one value back through mDriver and mStatus and logs that value's deviation from an
 * expected count in TbInitialization. The check box, radio button and combo box handlers turn each
 * UI change into a SetMaskValue call, but only while the shared allowwrite flag is set. The
 * numeric text box handlers write whenever their input passes a range check, and they share the
 * field lastvalue to restore rejected input.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio {
    public partial class FormFC020_fw_0012 : System.Windows.Forms.Form {
        /// <summary>
        /// Runs entirely on the UI thread, so the form stays blocked for the whole sequence. The
        /// 1600 Ohm block sleeps 15 seconds in total, each other block 16 seconds, and the closing
        /// step 2 seconds more. Each enabled block appends one OK or BAD line to TbInitialization.
        /// </summary>
        private void kalibrujCalys10() {
            // Processes pending window messages once before the long blocking sequence. After this
            // the method repaints the form only through its Refresh calls.
            Application.DoEvents();
            try {
                double deviceva = 0,
                       deviri = 0;

                // attrs only receives the out argument of the GetInt64 calls below and is not read
                // afterwards.
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes
                    attrs;

                String text = "Connect calibrator on clips AI1 - AGND";
                String caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // The result is not checked: with a single OK button the sequence continues as
                // soon as the box is closed.
                result = MessageBox.Show(text, caption, buttons);

                // If Open throws, control jumps to the catch below, which shows the message and
                // sets ReadingTimer.Enabled to true. No range block runs in that case.
                CalibratorSerialPort.Open();
                // Waits half a second after opening before the first command is written.
                Thread.Sleep(500);

                // Every calibrator command is a text line ending in "\n". This REM is paired with
                // the LOC sent just before the port is closed at the end of the run.
                CalibratorSerialPort.Write("REM\n");

                TbInitialization.AppendText("Calibrator connected\r\n");

                TbInitialization.AppendText("Calibrating...\r\n");

                // 1600 Ohm block: code 3 in all four fields, full scale 1600 Ohm, then a check at
                // 800 Ohm where the expected reading is 8000 counts.
                if (Chb1600Ohm.Checked) {
                    FormMMIOChangeinputs changeinputs = new
                        FormMMIOChangeinputs();

                    // picture and message are static fields of FormMMIOChangeinputs, so they must
                    // be set before ShowDialog. ShowDialog blocks until the operator closes the
                    // dialog.
                    FormMMIOChangeinputs.picture = 1;
                    FormMMIOChangeinputs.message = "Set resistance range";
                    changeinputs.ShowDialog();
                    // Repaints the form after the modal dialog closes, because the Thread.Sleep
                    // calls below keep the UI thread from painting on its own.
                    this.Refresh();

                    // Writes code 3 into each 4-bit field under the full 16-bit mask:
                    // 3<<0|3<<4|3<<8|3<<12 = 0x3333. The nibble positions match the CbAI1Range to
                    // CbAI4Range handlers, which use the same third argument 52.
                    SetMaskValue(65535, 3 << 0 | 3 << 4 | 3 << 8 | 3 << 12, 52);

                    // Selects the calibrator's OHM5000 range and sets its output to zero, then
                    // waits 2 s before the first step.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    // Step taken at zero output: bit 7 of 2 is written first, then the 4-bit field
                    // at mask 15<<4 = 0xF0 (bits 4 to 7, which include bit 7) with value 2<<4 =
                    // 0x20.
                    SetMaskValue(1 << 7, 1 << 7, 2);
                    SetMaskValue(15 << 4, 2 << 4, 2);

                    // Gives the step 4 s before the calibrator output is changed again.
                    Thread.Sleep(4000);

                    // Full scale, 1600 Ohm in the calibrator's exponent notation, followed by a 2
                    // s wait.
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    Thread.Sleep(2000);

                    // Same pair of writes as at zero output, but the field value is 4<<4 = 0x40
                    // and it is issued while the calibrator holds full scale.
                    SetMaskValue(1 << 7, 1 << 7, 2);
                    SetMaskValue(15 << 4, 4 << 4, 2);

                    Thread.Sleep(4000);

                    // Check point at half scale (800 Ohm). The 3 s wait lets the output settle
                    // before the reading.
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");

                    Thread.Sleep(3000);

                    // Reading sequence, shared by all four blocks:
                    // CreateAndRegisterVariables(145), then UpdateItem on mStatusItem, then
                    // GetInt64 on mStatus. The (short) cast keeps only the low 16 bits of the
                    // result before it is stored in the shared field value.
                    CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short) ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable) mStatus).GetInt64(
                        (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection) 0, out attrs,
                        (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation) 2);

                    // deviceva is the absolute deviation in counts, and deviri is the signed
                    // deviation divided by 10 and shown in Ohm. Example: value 8013 gives 13
                    // counts, which is OK, shown as "1.3 Ohm". Value 7975 gives 25 counts, which
                    // is BAD, shown as "-2.5 Ohm".
                    deviceva = Math.Abs(value - 8000);
                    deviri = value - 8000;

                    deviri = deviri / 10;

                    String deci = String.Format("{0:F1}", deviri);

                    // The pass limit is strictly below 20 counts: a deviation of 19 logs OK and a
                    // deviation of 20 logs BAD.
                    if (deviceva < 20) {
                        TbInitialization.AppendText("AI1-AI4 (0-1600 Ohm)\t" + "Dev. pieces: " +
                                                    deviceva + "\t" + "Devi. range: " +
                                                    deci + " Ohm\t" + "|OK|" +
                                                    "\r\n");
                    }

                    else {
                        TbInitialization.AppendText("AI1-AI4 (0-1600 Ohm)\t" + "Dev. pieces: " +
                                                    deviceva + "\t" + "Devi. range: " +
                                                    deci + " Ohm\t" + "|BAD|" +
                                                    "\r\n");
                    }

                    // If the 5000 Ohm block runs next, the calibrator is left on OHM5000 and its
                    // resistance dialog is skipped. Otherwise the calibrator returns to V5 at
                    // zero.
                    if (!Chb5000Ohm.Checked) {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");

                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }
                }

                // 5000 Ohm block: code 5 in all four fields, full scale 5000 Ohm, then a check at
                // 2500 Ohm where the expected reading is 25000 counts.
                if (Chb5000Ohm.Checked) {
                    // The resistance-range dialog appears only if the 1600 Ohm block has not
                    // already shown it in this run.
                    if (!Chb1600Ohm.Checked) {
                        FormMMIOChangeinputs changeinputs = new
                            FormMMIOChangeinputs();

                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range";
                        changeinputs.ShowDialog();
                        this.Refresh();
                    }

                    // 5<<0|5<<4|5<<8|5<<12 = 0x5555.
                    SetMaskValue(65535, 5 << 0 | 5 << 4 | 5 << 8 | 5 << 12, 52);

                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    SetMaskValue(1 << 7, 1 << 7, 2);
                    SetMaskValue(15 << 4, 2 << 4, 2);

                    Thread.Sleep(4000);

                    // Full scale 5000 Ohm. This block waits 3 s here, where the 1600 Ohm block
                    // waits 2 s.
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    Thread.Sleep(3000);

                    SetMaskValue(1 << 7, 1 << 7, 2);
                    SetMaskValue(15 << 4, 4 << 4, 2);

                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");

                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short) ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable) mStatus).GetInt64(
                        (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection) 0, out attrs,
                        (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation) 2);

                    // Same arithmetic as the 1600 Ohm block, around 25000. Example: value 25012
                    // gives 12 counts, which is OK, shown as "1.2 Ohm".
                    deviceva = Math.Abs(value - 25000);
                    deviri = value - 25000;

                    deviri = deviri / 10;

                    String deci = String.Format("{0:F1}", deviri);

                    if (deviceva < 20) {
                        TbInitialization.AppendText("AI1-AI4 (0-5000 Ohm)\t" + "Dev. pieces: " +
                                                    deviceva + "\t" + "Devi. range: " +
                                                    deci + " Ohm\t" + "|OK|" +
                                                    "\r\n");
                    }

                    else {
                        TbInitialization.AppendText("AI1-AI4 (0-5000 Ohm)\t" + "Dev. pieces: " +
                                                    deviceva + "\t" + "Devi. range: " +
                                                    deci + " Ohm\t" + "|BAD|" +
                                                    "\r\n");
                    }

                    // Leaves the calibrator on the V5 range at zero output, the state the next
                    // block starts from.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                // 20 mA block: code 4 in all four fields. The calibrator drives voltages on its V5
                // range here, 2.5 V at full scale and 1.25 V at the check point, where the
                // expected reading is 10000 counts.
                if (Chb20mA.Checked) {
                    FormMMIOChangeinputs changeinputs = new
                        FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 0;
                    FormMMIOChangeinputs.message = "Set current range";
                    changeinputs.ShowDialog();
                    this.Refresh();

                    // 4<<0|4<<4|4<<8|4<<12 = 0x4444.
                    SetMaskValue(65535, 4 << 0 | 4 << 4 | 4 << 8 | 4 << 12, 52);

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    SetMaskValue(1 << 7, 1 << 7, 2);
                    SetMaskValue(15 << 4, 2 << 4, 2);

                    Thread.Sleep(4000);

                    // Full-scale output of 2.5 on the V5 range.
                    CalibratorSerialPort.Write("OUT +2.5000e+0000\n");
                    Thread.Sleep(3000);

                    SetMaskValue(1 << 7, 1 << 7, 2);
                    SetMaskValue(15 << 4, 4 << 4, 2);

                    Thread.Sleep(4000);

                    // Check-point output of 1.25 on the V5 range.
                    CalibratorSerialPort.Write("OUT +1.2500e+0000\n");

                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short) ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable) mStatus).GetInt64(
                        (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection) 0, out attrs,
                        (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation) 2);

                    // The signed deviation is divided by 1000 and printed with three decimals.
                    // Example: value 9985 gives 15 counts, which is OK, shown as "-0.015 mA".
                    // Value 10030 gives 30 counts, which is BAD, shown as "0.030 mA".
                    deviceva = Math.Abs(value - 10000);
                    deviri = value - 10000;

                    deviri = deviri / 1000;

                    String deci = String.Format("{0:F3}", deviri);

                    if (deviceva < 20) {
                        TbInitialization.AppendText("AI1-AI4 (0-20 mA)   " + "\t\t" + "Dev. pieces: " +
                                                    deviceva + "\t" + "Devi. range: " +
                                                    deci + " mA\t" + "|OK|" +
                                                    "\r\n");
                    }

                    else {
                        TbInitialization.AppendText("AI1-AI4 (0-20 mA)   " + "\t\t" + "Dev. pieces: " +
                                                    deviceva + "\t" + "Devi. range: " +
                                                    deci + " mA\t" + "|BAD|" +
                                                    "\r\n");
                    }

                    CalibratorSerialPort.Write("RANGE_OUT V5\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                // 10 V block: code 2 in all four fields (0x2222), calibrator on V50, full scale 10
                // V, then a check at 5 V where the expected reading is 5000 counts.
                if (Chb10V.Checked) {
                    FormMMIOChangeinputs changeinputs = new
                        FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range";
                    changeinputs.ShowDialog();
                    this.Refresh();

                    SetMaskValue(65535, 2 << 0 | 2 << 4 | 2 << 8 | 2 << 12, 52);

                    CalibratorSerialPort.Write("RANGE_OUT V50\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);

                    SetMaskValue(1 << 7, 1 << 7, 2);
                    SetMaskValue(15 << 4, 2 << 4, 2);

                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    Thread.Sleep(3000);

                    SetMaskValue(1 << 7, 1 << 7, 2);
                    SetMaskValue(15 << 4, 4 << 4, 2);

                    Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");

                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short) ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable) mStatus).GetInt64(
                        (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection) 0, out attrs,
                        (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation) 2);

                    // Example: value 5008 gives 8 counts, which is OK, shown as "0.008 V". The
                    // pass limit of 20 counts is the same for every range.
                    deviceva = Math.Abs(value - 5000);
                    deviri = value - 5000;

                    deviri = deviri / 1000;

                    String deci = String.Format("{0:F3}", deviri);

                    if (deviceva < 20) {
                        TbInitialization.AppendText("AI1-AI4 (0-10 V)   " + "\t\t" + "Dev. pieces: " +
                                                    deviceva + "\t" + "Devi. range: " +
                                                    deci + " V\t" + "|OK|" +
                                                    "\r\n");
                    }

                    else {
                        TbInitialization.AppendText("AI1-AI4 (0-10 V)   " + "\t\t" + "Dev. pieces: " +
                                                    deviceva + "\t" + "Devi. range: " +
                                                    deci + " V\t" + "|BAD|" +
                                                    "\r\n");
                    }

                    // Returns the calibrator to V5 at zero.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");

                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                // Runs after all selected blocks, and also when none were ticked. The OK result is
                // not checked.
                text = "Disconnect calibrator!";
                caption = "Disconnect calibrator";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(text, caption, buttons);

                this.Refresh();
                TbInitialization.AppendText("Calibrator disconnected!\r\n");
                // ReadingTimer is enabled here while the calibrator is still driven for about two
                // more seconds.
                ReadingTimer.Enabled = true;

                TbInitialization.AppendText("Protection calibrator ...set 0 V\r\n");

                Thread.Sleep(1000);
                // Sets 0 V on the V50 range, waits, then sends LOC before closing the port.
                CalibratorSerialPort.Write("RANGE_OUT V50\n");

                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                Thread.Sleep(1000);
                CalibratorSerialPort.Write("LOC\n");

                CalibratorSerialPort.Close();

                // Final range codes under the full mask: 1<<0|3<<4|3<<8|1<<12 = 0x1331, so the
                // fields at bits 0-3 and 12-15 get 1 and the middle two get 3.
                SetMaskValue(65535, 1 << 0 | 3 << 4 | 3 << 8 | 1 << 12, 52);

                // The timer is stopped around the write of bit 0 to 2 and the final dialog, and is
                // enabled again only after that dialog closes.
                ReadingTimer.Enabled = false;
                SetMaskValue(1, 1, 2);

                FormMMIOChangeinputs changeinput = new
                    FormMMIOChangeinputs();
                // Same static-field protocol as the earlier dialogs, with picture 15.
                FormMMIOChangeinputs.picture = 15;
                FormMMIOChangeinputs.message = "Set end range";
                changeinput.ShowDialog();
                this.Refresh();
                ReadingTimer.Enabled = true;
            }

            catch (Exception ex) {
                // On any exception the remaining steps are skipped, including the 0 V step and the
                // final range codes. The message is logged and shown, and the timer is enabled
                // again.
                TbInitialization.AppendText(ex.Message + "\r\n");
                String ecx = ex.Message;
                String kap = "Exception!";
                MessageBoxButtons dok = MessageBoxButtons.OK;
                DialogResult res = MessageBox.Show(ecx, kap, dok);
                ReadingTimer.Enabled = true;
            }

            // Runs on both paths, so the port is closed after an exception too. On success it
            // follows the Close already done above.
            CalibratorSerialPort.Close();
        }

        #region Outputs tab events

        /// <summary>
        /// Manual outputs each map to one bit written with the third argument 9: DO4 is bit 3, DO5
        /// is bit 4 and SWCO is bit 5. Checked writes the bit, unchecked writes 0 under the same
        /// mask. Nothing is written while allowwrite is false.
        /// </summary>
        private void ChbOutputsManualDO4_CheckedChanged(object sender,
            EventArgs e) {
            if (allowwrite) {
                if (ChbOutputsManualDO4.Checked) {
                    SetMaskValue(1 << 3, 1 << 3, 9);
                }

                else {
                    SetMaskValue(1 << 3, 0, 9);
                }
            }
        }

        private void ChbOutputsManualDO5_CheckedChanged(object sender,
            EventArgs e) {
            if (allowwrite) {
                if (ChbOutputsManualDO5.Checked) {
                    SetMaskValue(1 << 4, 1 << 4, 9);
                }

                else {
                    SetMaskValue(1 << 4, 0, 9);
                }
            }
        }

        private void ChbOutputsManualSWCO_CheckedChanged(object sender,
            EventArgs e) {
            if (allowwrite) {
                if (ChbOutputsManualSWCO.Checked) {
                    SetMaskValue(1 << 5, (1 << 5), 9);
                }

                else {
                    SetMaskValue(1 << 5, 0, 9);
                }
            }
        }

        /// <summary>
        /// The mask 0xF0FF covers bits 0-7 and 12-15, so each mode writes one of bits 0-4 plus bit
        /// 15 and leaves the other bits under the mask at 0. ComfortDay gives 0x8001. The Checked
        /// test means only the newly selected radio button writes.
        /// </summary>
        private void RbPresenceModeComfortDay_CheckedChanged(object sender,
            EventArgs e) {
            if (allowwrite) {
                if (RbPresenceModeComfortDay.Checked) {
                    SetMaskValue(0xF0FF, (1 << 0) | (1 << 15), 22);
                }
            }
        }

        /// <summary>
        /// Value 0x8002.
        /// </summary>
        private void RbPresenceModeDepressNight_CheckedChanged(object sender,
            EventArgs e) {
            if (allowwrite) {
                if (RbPresenceModeDepressNight.Checked) {
                    SetMaskValue(0xF0FF, (1 << 1) | (1 << 15), 22);
                }
            }
        }

        /// <summary>
        /// Value 0x8004.
        /// </summary>
        private void RbPresenceModeEconomyDepression_CheckedChanged(object sender,
            EventArgs e) {
            if (allowwrite) {
                if (RbPresenceModeEconomyDepression.Checked) {
                    SetMaskValue(0xF0FF, (1 << 2) | (1 << 15), 22);
                }
            }
        }

        /// <summary>
        /// Value 0x8008.
        /// </summary>
        private void RbPresenceModeAuto_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (RbPresenceModeAuto.Checked) {
                    SetMaskValue(0xF0FF, (1 << 3) | (1 << 15), 22);
                }
            }
        }

        /// <summary>
        /// Value 0x8010.
        /// </summary>
        private void RbPresenceModeParty_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (RbPresenceModeParty.Checked) {
                    SetMaskValue(0xF0FF, (1 << 4) | (1 << 15), 22);
                }
            }
        }

        /// <summary>
        /// Writes SelectedIndex+1 into bits 0-3: index 0 writes 1 and index 2 writes 3. A
        /// SelectedIndex of -1 writes 0.
        /// </summary>
        private void CbAI1Range_SelectedIndexChanged(object sender, EventArgs e) {
            if (allowwrite) {
                SetMaskValue(15 << 0, (CbAI1Range.SelectedIndex + 1) << 0, 52);
            }
        }

        /// <summary>
        /// Same rule for bits 4-7: index 1 writes 0x20.
        /// </summary>
        private void CbAI2Range_SelectedIndexChanged(object sender, EventArgs e) {
            if (allowwrite) {
                SetMaskValue(15 << 4, (CbAI2Range.SelectedIndex + 1) << 4, 52);
            }
        }

        /// <summary>
        /// Same rule for bits 8-11: index 1 writes 0x200.
        /// </summary>
        private void CbAI3Range_SelectedIndexChanged(object sender, EventArgs e) {
            if (allowwrite) {
                SetMaskValue(15 << 8, (CbAI3Range.SelectedIndex + 1) << 8, 52);
            }
        }

        /// <summary>
        /// Same rule for bits 12-15: index 3 writes 0x4000.
        /// </summary>
        private void CbAI4Range_SelectedIndexChanged(object sender, EventArgs e) {
            if (allowwrite) {
                SetMaskValue(15 << 12, (CbAI4Range.SelectedIndex + 1) << 12, 52);
            }
        }

        #endregion 'Outputs tab events'

        #region MAX MIN SIZE EVENT

        /// <summary>
        /// Widens the form to 720. When the static FormMain.programuser equals "service", the form
        /// is also made 630 high and the initialization group box is shown.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e) {
            ChangeFormSize(720, 510);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            if (FormMain.programuser == "service") {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Shrinks the form to 310 wide and hides the initialization group box for every user,
        /// which undoes both branches above.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e) {
            ChangeFormSize(310, 510);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        #endregion MAX MIN SIZE EVENT

        #region 'Controller settings events

        /// <summary>
        /// Inverted bit: checked clears bit 0 of 25 and unchecked sets it. Both branches write, so
        /// a change to another button in the group also causes a write through this handler.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked) {
                    SetMaskValue(1 << 0, 0, 25);
                }

                else {
                    SetMaskValue(1 << 0, 1 << 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 1 of 25: set when Absolute is checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_TemperatureCorrection_Absolute_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_TemperatureCorrection_Absolute.Checked) {
                    SetMaskValue(1 << 1, (1 << 1), 25);
                }

                else {
                    SetMaskValue(1 << 1, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 2 of 25: set when checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked) {
                    SetMaskValue(1 << 2, (1 << 2), 25);
                }

                else {
                    SetMaskValue(1 << 2, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 3 of 25: set when checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked) {
                    SetMaskValue(1 << 3, (1 << 3), 25);
                }

                else {
                    SetMaskValue(1 << 3, 0, 25);
                }
            }
        }

        /// <summary>
        /// Fan stage uses bits 4-5 of 25 through two separate writes: stage 1 is bit 5 only (0x20),
        /// stage 2 is bit 4 only (0x10) and stage 3 clears both.
        /// </summary>
        private void Rb_ControllerSettings_NumberOfFanStage_1_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_NumberOfFanStage_1.Checked) {
                    SetMaskValue(1 << 4, 0, 25);
                    SetMaskValue(1 << 5, (1 << 5), 25);
                }
            }
        }

        /// <summary>
        /// Clears bit 5 after setting bit 4, giving 0x10.
        /// </summary>
        private void Rb_ControllerSettings_NumberOfFanStage_2_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_NumberOfFanStage_2.Checked) {
                    SetMaskValue(1 << 4, (1 << 4), 25);
                    SetMaskValue(1 << 5, 0, 25);
                }
            }
        }

        /// <summary>
        /// Clears bits 4 and 5, giving 0x00.
        /// </summary>
        private void Rb_ControllerSettings_NumberOfFanStage_3_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_NumberOfFanStage_3.Checked) {
                    SetMaskValue(1 << 4, 0, 25);
                    SetMaskValue(1 << 5, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 6 of 25: set when checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValveExcercise_On_CheckedChanged(object sender,
            EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_ValveExcercise_On.Checked) {
                    SetMaskValue(1 << 6, (1 << 6), 25);
                }

                else {
                    SetMaskValue(1 << 6, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 7 of 25: set when checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked) {
                    SetMaskValue(1 << 7, (1 << 7), 25);
                }

                else {
                    SetMaskValue(1 << 7, 0, 25);
                }
            }
        }

        /// <summary>
        /// Limitation source uses bits 4-5 of 28 under the mask (1&lt;&lt;4)+(1&lt;&lt;5) = 0x30:
        /// Limitation writes 0x00, AI1 writes 0x10 and Average writes 0x20.
        /// </summary>
        private void Rb_ControllerSettings_Limitation_Limitation_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_Limitation_Limitation.Checked) {
                    SetMaskValue((1 << 4) + (1 << 5), 0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_Limitation_AI1_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_Limitation_AI1.Checked) {
                    SetMaskValue((1 << 4) + (1 << 5), (1 << 4), 28);
                }
            }
        }

        private void Rb_ControllerSettings_Limitation_Average_CheckedChanged(
            object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_Limitation_Average.Checked) {
                    SetMaskValue((1 << 4) + (1 << 5), (1 << 5), 28);
                }
            }
        }

        /// <summary>
        /// Bit 6 of 28: set when checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_RoomUnit_UC010_CheckedChanged(object sender,
            EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_RoomUnit_UC010.Checked) {
                    SetMaskValue(1 << 6, (1 << 6), 28);
                }

                else {
                    SetMaskValue(1 << 6, 0, 28);
                }
            }
        }

        /// <summary>
        /// Records the current text so rejected input can be put back. lastvalue is shared by all
        /// text boxes, so it holds the text of the box entered most recently.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        /// <summary>
        /// Acts only on Return and accepts 0 to 6553.5 inclusive. The value is multiplied by 10 and
        /// rounded by Convert.ToInt64 to the nearest integer, ties to even: "12.34" becomes 123 and
        /// "6553.5" becomes 65535. Text that does not parse in the current culture, including empty
        /// text, throws and is handled by the catch, which restores lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_Pband_KeyDown(object sender,
            KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5
                        && Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0) {
                        // Holds the form's monitor while the shared field value is set and
                        // written. lastvalue is updated only after the write.
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.
                                                Text) * 10);
                        SetMaskValue(65535, value, 26);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit(this);
                    }

                    else {
                        // Rejects input outside the range and restores the text saved on Enter.
                        String text = "Only number (0 -> 6553,5)";
                        String caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }
                }
            }

            catch (Exception) {
                String text = "Only number (0 -> 65535)";
                String caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the Return handler, run when focus leaves the box. Pressing
        /// Return and then leaving therefore writes the same value twice.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5
                    && Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0) {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) *
                                            10);
                    SetMaskValue(65535, value, 26);
                    lastvalue = Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }

                else {
                    String text = "Only number (0 -> 6553,5)";
                    String caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }

            catch (Exception) {
                String text = "Only number (0 -> 65535)";
                String caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        /// <summary>
        /// Accepts 0 to 65535 and writes the value unscaled through a local value that hides the
        /// field. Fractions are rounded ties to even: "12.5" becomes 12 and "13.5" becomes 14.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_KeyDown(object sender,
            KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535
                        && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0) {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.
                                                     Text));
                        SetMaskValue(65535, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }

                    else {
                        String text = "Only number (0 -> 65535)";
                        String caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }

            catch (Exception) {
                String text = "Only number (0 -> 65535)";
                String caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write to 27 as the Return handler, run on losing focus.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535
                    && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0) {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.
                                                 Text));
                    SetMaskValue(65535, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }

                else {
                    String text = "Only number (0 -> 65535)";
                    String caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }

            catch (Exception) {
                String text = "Only number (0 -> 65535)";
                String caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text for restoring after rejected input.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender,
            EventArgs e) {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// The XOR check passes only when the number is at most 199.99 and greater than -200:
        /// 199.99 and -199.99 pass, 200 makes both sides false and -200 makes both sides true, so
        /// both fail. Accepted values are multiplied by 100 before the write to 36: "1.5" writes
        /// 150 and "-1.25" writes -125.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender,
            KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99)
                        ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)) {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.
                                                Text) * 100);
                        SetMaskValue(65535, value, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }

                    else {
                        String text = "Only number (-199,99 -> +199,99)";
                        String caption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }

            catch (Exception) {
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and scaling as the Return handler, run on losing focus.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender,
            EventArgs e) {
            try {
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99)
                    ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)) {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.
                                            Text) * 100);
                    SetMaskValue(65535, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }

                else {
                    String text = "Only number (-199,99 -> +199,99)";
                    String caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }

            catch (Exception) {
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text for restoring after rejected input.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender,
            EventArgs e) {
            lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
        }

        /// <summary>
        /// Same XOR range check and ×100 scaling as the room sensor correction, but writes to 37:
        /// "-0.5" writes -50.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender,
            KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if ((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text)
                        <= 199.99)
                        ^ (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <=
                            -200)) {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.
                                                Text) * 100);
                        SetMaskValue(65535, value, 37);
                        lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                        Monitor.Exit(this);
                    }

                    else {
                        String text = "Only number (-199,99 -> +199,99)";
                        String caption = "Out temp sensor corr";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                    }
                }
            }

            catch (Exception) {
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Out temp sensor corr";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
            }
        }
        #endregion 'Controller settings events
    }
}
