/*
 * Handles editing of controller and temperature settings in text boxes and turns each accepted
 * entry into a write to a device register. Enter handlers save the box's current text in
 * lastvalue. KeyDown on Return, and Leave, parse the text, check its range, scale it to register
 * units and call SetMaskValue with a mask and register number while the form is locked with
 * Monitor. An entry that is out of range or not a number shows a message box and puts back
 * lastvalue without writing anything. Registers 43 and 38 each hold two settings, one in the high
 * byte and one in the low byte, and the masks keep them apart.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio {
    public partial class Form_id_0509_fw_0109 : Form {

        /// <summary>
        /// Enter or Leave commits a value. Enter only commits when Return is pressed. Both paths
        /// use the same range check, scaling and register write as the Leave handler below.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e) {
            try {
                // Keys.Return has the same value as Keys.Enter. Any other key leaves this handler
                // without parsing or writing, so typing in the box has no effect until Return or
                // Leave.
                if (e.KeyCode == Keys.Return) {
                    // The text is parsed with the current culture's number format, which is why
                    // the messages show a comma as the decimal separator. Both bounds are
                    // inclusive, so 0 and 25.5 pass and 25.6 fails. The non-short-circuit & still
                    // evaluates both parses, but they read the same text, so both give the same
                    // result.
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text)
                        <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0) {
                        // The form itself is the lock, so register writes from different handlers
                        // do not interleave.
                        Monitor.Enter(this);
                        // The value is stored in tenths of a second in the low byte of register
                        // 43. For example, 12.3 * 10 = 123 (0x7B), and 25.5 gives 255, the largest
                        // value that fits in a byte.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                        // Mask 0xFF limits the write to the low byte, so the super long push time
                        // in the high byte of register 43 is kept.
                        SetMaskValue(0xFF, value, 43);
                        // lastvalue is updated only after a successful write, so a later rejection
                        // rolls back to the last committed text.
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        // The lock is held only for the scaling, the register write and the
                        // lastvalue update. The message boxes in the other branches run outside
                        // it.
                        Monitor.Exit(this);
                    }
                    else {
                        // An entry outside 0 to 25.5, for example 30, takes this branch. The
                        // register keeps its previous contents because SetMaskValue is not called
                        // here.
                        DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                        // Resetting Text only changes what the box shows. It does not write the
                        // restored value back to the device.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch(Exception err) {
                // Text that cannot be parsed gets the same message as an out-of-range number, so
                // the user sees no difference between the two cases. An exception thrown inside
                // SetMaskValue also ends up here, and because lastvalue is set only after that
                // call, it still holds the previous text.
                DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box commits the value the same way Return does. A value entered with Return
        /// is written again on Leave.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e) {
            // There is no key filter here, so every loss of focus runs the full parse, check and
            // write, even when the text was not changed.
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <=
                    25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0) {
                    Monitor.Enter(this);
                    // Convert.ToInt64 on a double rounds to the nearest whole number, with halves
                    // going to the even neighbour, and does not truncate. For example, 12.34 gives
                    // 123.4, which becomes 123, and 12.36 gives 123.6, which becomes 124.
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);
                    SetMaskValue(0xFF, value, 43);
                    // After Return has committed a value, this line stores the same text again, so
                    // lastvalue still matches the box.
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                    // A rejected entry is replaced before focus moves on, so the box never keeps
                    // text that was not written.
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception err) {
                // Parse failures on Leave restore lastvalue in the same way as the KeyDown catch
                // does.
                DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every text box on this form. Each Enter handler saves
        /// the text that its own box will be restored to.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e) {
            // The text is saved on Enter, before any typing, so lastvalue holds what the box
            // showed when it got focus, for example "1.5". That is the text a later rejection puts
            // back.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Uses the same range, 0 to 25.5, and the same tenths scaling as the long push time. The
        /// only difference is that the result goes into the other byte of register 43.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // With 25.5 as the upper bound, the scaled value is at most 255. Shifted left
                    // by 8 that is 65280 (0xFF00), so the ushort cast below cannot wrap.
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)
                        <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0) {
                        Monitor.Enter(this);
                        // Tenths of a second are shifted into the high byte of register 43. For
                        // example, 12.3 becomes 123 << 8 = 31488 (0x7B00).
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // Mask 0xFF00 leaves the long push time in the low byte untouched.
                        SetMaskValue(0xFF00, value, 43);
                        // lastvalue is set only after SetMaskValue returns, so an exception in the
                        // write leaves the earlier text to be restored.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // Values outside 0 to 25.5 are rejected with their own caption and the box
                        // goes back to lastvalue.
                        DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss exactly as KeyDown does on Return, including the shift into the
        /// high byte.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <=
                    25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0) {
                    Monitor.Enter(this);
                    // The shift is done on the long before the ushort cast. For example, 25.5
                    // gives 255, and 255 << 8 = 65280, which still fits.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, value, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the P band text when the box gets focus, to be restored if a later entry is
        /// rejected.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// The P band range is 0 to 6553.5 inclusive. Scaled by 10, this covers the full 0 to 65535
        /// span of a 16-bit register.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <=
                        6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0) {
                        Monitor.Enter(this);
                        // P band uses the whole 16-bit register 26, in tenths. For example, 6553.5
                        // * 10 = 65535, the maximum value of the register.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                        // Mask 0xFFFF lets SetMaskValue replace all of register 26, because no
                        // other setting shares it.
                        SetMaskValue(0xFFFF, value, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // Any entry above 6553.5 or below 0 ends here, and nothing is sent to the
                        // register.
                        DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for P band. It uses the same bound check, scaling and mask as the Return
        /// path above.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <=
                    6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0) {
                    Monitor.Enter(this);
                    // Rounding works as in the other handlers. For example, 100.04 * 10 = 1000.4,
                    // which is written as 1000.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                    SetMaskValue(0xFFFF, value, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 &
                        Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0) {
                        Monitor.Enter(this);
                        // Fractions are accepted by the range check and then rounded. For example,
                        // 12.7 becomes 13, and 12.5 becomes 12 because halves round to the even
                        // neighbour.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Mask 0xFFFF writes the whole of register 27.
                        SetMaskValue(0xFFFF, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // A value such as 70000 or -1 fails the range check and shows this
                        // message, and the box goes back to its saved text.
                        DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 &
                    Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0) {
                    Monitor.Enter(this);
                    // The value goes to the register as a whole number, rounded in the same way as
                    // in the KeyDown handler.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time schedule step text when the box gets focus.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// The time schedule step is accepted from 0 to 255 inclusive and is written to the high
        /// byte of register 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // A fractional entry such as 254.6 passes this check and is rounded to 255
                    // below, which shifts to 65280.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 &
                        Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0) {
                        Monitor.Enter(this);
                        // The step count is a whole number in the high byte of register 38. For
                        // example, 10 << 8 = 2560 (0x0A00).
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Register 38 is shared with the temperature step in the low byte. Mask
                        // 0xFF00 keeps that low byte.
                        SetMaskValue(0xFF00, value, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // Rejected entries leave both bytes of register 38 unchanged.
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the time schedule step. Like the Return path, it writes only the high
        /// byte of register 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 &
                    Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0) {
                    Monitor.Enter(this);
                    // The rounding happens before the shift. For example, 9.6 becomes 10, and 10
                    // << 8 = 2560.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, value, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the edit return time text when the box gets focus.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Edit return time goes into the high byte of register 41 as a whole number after
        /// rounding.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The XOR is true only when the value is greater than 0 and at most 255. Zero
                    // makes both sides true, so it is rejected and goes to the warning branch.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^
                        Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0) {
                        Monitor.Enter(this);
                        // The whole number goes into the high byte of register 41. For example, 30
                        // << 8 = 7680 (0x1E00).
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Mask 0xFF00 leaves the low byte of register 41 as it is, so only this
                        // setting changes.
                        SetMaskValue(0xFF00, value, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // Zero, negative values and values above 255 all reach this branch,
                        // because the XOR above is false for each of them.
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the edit return time. It uses the same XOR range test as the Return
        /// path.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e) {
            try {
                // The XOR accepts any value above 0 and up to 255. For example, 0.3 passes (true ^
                // false), and then rounds to 0 in the conversion below.
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^
                    Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0) {
                    Monitor.Enter(this);
                    // A value such as 254.7 rounds to 255, and 255 << 8 = 65280, which still fits
                    // in the ushort.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, value, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature step text when the box gets focus.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Temperature step is written in hundredths to the low byte of register 38. The time
        /// schedule step shares that register.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The upper bound 2.55 scales to 255, the largest value of the low byte.
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 &
                        Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0) {
                        Monitor.Enter(this);
                        // The value is stored in hundredths in the low byte of register 38. For
                        // example, 0.5 * 100 = 50. Multiplying 2.55 by 100 gives a double just
                        // under 255, and the rounding in Convert.ToInt64 brings it back to 255.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100);
                        // Mask 0xFF keeps the time schedule step in the high byte of register 38.
                        SetMaskValue(0xFF, value, 38);
                        // As in the other handlers, lastvalue changes only after the register
                        // write.
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // Rejected entries show the range text both as the message and as the
                        // caption.
                        DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the temperature step. It writes only the low byte of register 38,
        /// using mask 0xFF.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 &
                    Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0) {
                    Monitor.Enter(this);
                    // When the scaled value is exactly halfway, it rounds to the even neighbour.
                    // For example, 0.125 * 100 = 12.5, which is written as 12, while 0.126 gives
                    // 12.6, which becomes 13.
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100);
                    SetMaskValue(0xFF, value, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the sensor correction text when the box gets focus.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// The temperature sensor correction is a signed value in hundredths and fills the whole of
        /// register 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The XOR is true only for values greater than -200 and at most 199.99. Values
                    // of -200 or below make both sides true and are rejected.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200) {
                        Monitor.Enter(this);
                        // The value is stored in hundredths in register 36. For example, -1.5 *
                        // 100 = -150. A negative long is passed to SetMaskValue with mask 0xFFFF.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        // Mask 0xFFFF replaces every bit of register 36 with the value in
                        // hundredths.
                        SetMaskValue(0xFFFF, value, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // Values of -200 or below, and values above 199.99, fail the XOR and reach
                        // this branch.
                        DialogResult result =
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                DialogResult result =
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the sensor correction. It uses the same signed range test and the same
        /// scaling as the Return path.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200) {
                    Monitor.Enter(this);
                    // Values near the lower limit can round past the displayed range. For example,
                    // -199.999 passes the check because it is above -200, scales to -19999.9 and
                    // is written as -20000. At the top, 199.99 gives 19999.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetMaskValue(0xFFFF, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult result =
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception err) {
                DialogResult result =
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the slave count text when the box gets focus.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e) {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// The slave count is checked as a double from 0 to 255 and is then parsed a second time as
        /// an integer before it is written.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 &
                        Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0) {
                        Monitor.Enter(this);
                        // The finally block releases the lock even when the integer parse or
                        // SetMaskValue throws. The exception then goes on to the outer catch,
                        // which restores the saved text.
                        try
                        {
                        // This parses the text as a whole number, not a double. An entry such as
                        // "3.5" passes the range check above but throws here, and the catch
                        // restores the old text.
                        ushort value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        // The slave count goes into the high byte of register 28. For example, 3
                        // << 8 = 768 (0x0300).
                        SetMaskValue(0xFF00, value, 28);
                        // This line is reached only when both the integer parse and the register
                        // write succeed.
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else {
                        // Entries outside 0 to 255 are rejected before the lock is taken.
                        DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for the slave count. It keeps the same try/finally around the lock as the
        /// Return path.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 &
                    Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0) {
                    Monitor.Enter(this);
                    try
                    {
                    // The integer parse also accepts forms such as "007", which gives 7 and is
                    // written as 7 << 8 = 1792. The largest value, 255, gives 65280.
                    ushort value = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xFF00, value, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    // The lock is released here whether or not the write succeeded.
                    Monitor.Exit(this);
                    }
                }
                else {
                    DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception err) {
                DialogResult result = MessageBox.Show("Only number (0 -> 255)", "Number of slave", MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }


        /// <summary>
        /// Saves the temperature correction text when the box gets focus.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// The set temperature correction is written in hundredths to the whole of register 11. Its
        /// limits come from two string fields instead of fixed numbers.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The limits come from valueminreltempcorr and valuemaxreltempcorr, parsed
                    // when the check runs. When min <= max, the XOR accepts exactly min <= x <=
                    // max. Below min both sides are true, and above max both are false.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <=
                        Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)) {
                        // The lock is taken only after the value has passed the limit check.
                        Monitor.Enter(this);
                        // The value is stored in hundredths in register 11. For example, 2.25 *
                        // 100 = 225.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        // Mask 0xFFFF replaces the full register 11.
                        SetMaskValue(0xFFFF, value, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // The warning text is built from the current limit strings, so it shows
                        // the same bounds the check used.
                        DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }

                }
            }
            catch (Exception err) {
                // This catch also runs when valueminreltempcorr or valuemaxreltempcorr cannot be
                // parsed as numbers. In that case the message shows those strings exactly as they
                // are stored.
                DialogResult result = MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
    }
}
