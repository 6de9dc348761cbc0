/*
 * Handlers for the controller-settings controls on the form turn user input into masked writes to
 * device registers through SetMaskValue. Each write targets a register index plus FA_MB_OFFSET,
 * together with a mask that shows which bits the value is meant for. Several settings share one
 * register: one takes the low byte and another the high byte. The radio-button handlers write only
 * while allowwrite is true. The text-box handlers share one lastvalue field. Enter saves the box's
 * text, a valid commit on Return or on Leave replaces it, and invalid input shows a message box
 * and puts the saved text back.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio {
    //#####################################################################
    public partial class FormFA010_fw_0104 : Form {

        //=====================================================================
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e) {

            // Nothing is written while allowwrite is false, so setting Checked from code at that
            // time leaves the register alone. The text-box handlers below do not test this flag.
            if (allowwrite) {


                // CheckedChanged fires both when the button becomes checked and when it becomes
                // unchecked. Both branches write, so the bit follows this button's state in either
                // direction.
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked) {
                    // Mask 0x0010 with value 0x0010 is meant for bit 4 of register 28 and passes
                    // no other bits.
                    SetMaskValue(0x0010, 0x0010, 28 + FA_MB_OFFSET);
                }
                else {
                    // Same mask with value 0 clears bit 4 when the button is unchecked.
                    SetMaskValue(0x0010, 0x0000, 28 + FA_MB_OFFSET);

                }
            }
        }

        //=====================================================================
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e) {

            // The three quick-edit-mode handlers share register 42 and mask 0x00FF, and each sends
            // its own code for the low byte.
            if (allowwrite) {

                // Only the newly checked button writes. The button being unchecked in the same
                // group also gets CheckedChanged but sends nothing, so a switch makes a single
                // write.
                if (Rb_ControllerSettings_QuickEditMode_None.Checked) {
                    // Code 0 in the low byte goes with the None choice.
                    SetMaskValue(0x00FF, 0x0000, 42 + FA_MB_OFFSET);
                }
            }
        }

        //=====================================================================
        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e) {

            if (allowwrite) {

                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked) {
                    // Code 1 in the low byte of register 42 goes with the Presence choice.
                    SetMaskValue(0x00FF, 0x0001, 42 + FA_MB_OFFSET);
                }
            }
        }

        //=====================================================================
        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e) {

            if (allowwrite) {

                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked) {
                    // Code 2 in the low byte of register 42 goes with the Fan choice.
                    SetMaskValue(0x00FF, 0x0002, 42 + FA_MB_OFFSET);
                }
            }
        }




        //=====================================================================
        private void Tb_ControllerSettings_ShowTime_Enter(System.Object sender, System.EventArgs e) {
            // Saves the text as it was when focus arrived, so a rejected edit can be undone.
            // lastvalue is a single field shared by every text box in this file, and each Enter
            // handler overwrites it.
            lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_ShowTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            // The double is named int_val but holds the parsed value with any fraction.
            Double int_val;
            ushort low_byte;
            try {

                // Only the Return key commits. Other keys pass through so the user can keep
                // typing.
                if (e.KeyCode == Keys.Return) {
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text);

                    // The range 0 to 25.5 in tenths keeps the scaled value within one byte: 25.5 ×
                    // 10 = 255 = 0xFF.
                    if ((int_val <= 25.5) && (int_val >= 0)) {
                        // Locking the form instance serializes the register write and the
                        // lastvalue update with any other code that locks on this form.
                        Monitor.Enter(this); // --- enter crit. section

                        // Scales to tenths. For 12.3 this gives 123 (0x7B). Convert.ToInt64 rounds
                        // to nearest and sends an exact half to the even neighbour, so 0.25 gives
                        // 2.5, then 2, and the stored value means 0.2.
                        low_byte = (ushort)(Convert.ToInt64(int_val * 10));
                        // The low byte of register 41 holds show time, and the high byte of the
                        // same register holds edit return time. The 0x00FF mask goes with a value
                        // that never exceeds 0xFF.
                        SetMaskValue(0x00FF, low_byte, 41 + FA_MB_OFFSET);
 
                        // The accepted text becomes the new restore point, so a later bad entry
                        // reverts to this value and not to the text from focus entry.
                        lastvalue = this.Tb_ControllerSettings_ShowTime.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {
                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (0 -> 25.5)",
                        "Show time",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        // Out-of-range input is not written. The box goes back to the text saved
                        // on Enter or at the last successful commit.
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                // Any exception raised in the try block ends here, including a parse failure. The
                // user gets the same message as for out-of-range input, and the text is restored.
                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 25.5)",
                "Show time",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                // Restoring lastvalue leaves the box showing the last value that was accepted or
                // saved on entry.
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when focus leaves the box, whatever key was pressed last. It parses and validates
        /// the same way as KeyDown, so after a Return commit, leaving the box sends the same value
        /// again.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e) {
            Double int_val;
            ushort low_byte;

            try {

                // There is no key check here: every Leave goes through parse, range check and
                // either a write or a restore.
                int_val = Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text);

                if ((int_val <= 25.5) && (int_val >= 0)) {
                    Monitor.Enter(this); // --- enter crit. section

                    // Same tenths scaling as the Return path, for example 25.5 → 255.
                    low_byte = (ushort)(Convert.ToInt64(int_val * 10));
                    // Same low byte of register 41 as the KeyDown path, so both paths produce
                    // identical writes for identical text.
                    SetMaskValue(0x00FF, low_byte, 41 + FA_MB_OFFSET);

                    lastvalue = this.Tb_ControllerSettings_ShowTime.Text; ;
                    Monitor.Exit(this); // --- leave crit. section
                }
                else {

                    System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                    result = System.Windows.Forms.MessageBox.Show(
                    "Only number (0 -> 25.5)",
                    "Show time",
                    System.Windows.Forms.MessageBoxButtons.OK
                    );

                    // Restores the saved text on an out-of-range value when leaving, after the
                    // message box is closed.
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 25.5)",
                "Show time",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                // A parse failure on leave also puts back the saved text instead of leaving it
                // unparsable in the box.
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }









        //=====================================================================
        private void Tb_ControllerSettings_LongPushTime_Enter(System.Object sender, System.EventArgs e) {
            // Overwrites the shared lastvalue with this box's text. Restores in this box's
            // handlers use the text saved here.
            lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_LongPushTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            Double int_val;
            ushort low_byte;
            try {

                if (e.KeyCode == Keys.Return) {
                    // Long push time goes through the same parse, range and tenths steps as show
                    // time.
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text);

                    // 0 to 25.5 scaled by 10 fits one byte.
                    if ((int_val <= 25.5) && (int_val >= 0)) {
                        Monitor.Enter(this); // --- enter crit. section

                        // For example, 1.2 becomes 12 (0x0C), sent as the low byte.
                        low_byte = (ushort)(Convert.ToInt64(int_val * 10));
                        // Register 43 is split: long push time goes in the low byte and super long
                        // push time in the high byte (mask 0xFF00).
                        SetMaskValue(0x00FF, low_byte, 43 + FA_MB_OFFSET);

                        lastvalue = this.Tb_ControllerSettings_LongPushTime.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {

                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (0 -> 25,5)",
                        "Long push time",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        // Rejected values leave register 43 untouched and restore the saved text.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 25,5)",
                "Long push time",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave version of the long-push commit. It writes again after a Return commit because it
        /// does not track whether the text changed.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e) {
            Double int_val;
            ushort low_byte;

            try {

                int_val = Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text);

                if ((int_val <= 25.5) && (int_val >= 0)) {
                    Monitor.Enter(this); // --- enter crit. section

                    // Same tenths scaling, for example 0.8 → 8.
                    low_byte = (ushort)(Convert.ToInt64(int_val * 10));
                    // The write goes to the low byte of register 43 only.
                    SetMaskValue(0x00FF, low_byte, 43 + FA_MB_OFFSET);

                    lastvalue = this.Tb_ControllerSettings_LongPushTime.Text; ;
                    Monitor.Exit(this); // --- leave crit. section
                }
                else {

                    System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                    result = System.Windows.Forms.MessageBox.Show(
                    "Only number (0 -> 25,5)",
                    "Long push time",
                    System.Windows.Forms.MessageBoxButtons.OK
                    );

                    // An out-of-range value on leave is discarded and the previous text comes
                    // back.
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 25,5)",
                "Long push time",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }










        //=====================================================================
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(System.Object sender, System.EventArgs e) {
            // Saves this box's text in the shared lastvalue for restoring on bad input.
            lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            Double int_val;
            ushort high_byte;
            try {

                if (e.KeyCode == Keys.Return) {
                    // Parsed the same way as long push time. Only the byte position in register 43
                    // differs.
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text);

                    if ((int_val <= 25.5) && (int_val >= 0)) {
                        Monitor.Enter(this); // --- enter crit. section

                        // Scales to tenths and shifts into the high byte. For 1.5: 15, then 15 <<
                        // 8 = 3840 = 0x0F00. The largest accepted value, 25.5, gives 255 << 8 =
                        // 0xFF00, which still fits the ushort cast.
                        high_byte = (ushort)(Convert.ToInt64(int_val * 10) << 8);
                        // The 0xFF00 mask goes with a value whose bits lie only in the high byte
                        // of register 43, next to long push time in the low byte.
                        SetMaskValue(0xFF00, high_byte, 43 + FA_MB_OFFSET);

                        lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {

                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (0 -> 25,5)",
                        "Super long push time",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 25,5)",
                "Super long push time",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                // Bad text goes back to the saved value, and nothing is sent.
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the super-long-push commit, with the same scaling, shift and
        /// register.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e) {
            Double int_val;
            ushort high_byte;

            try {

                int_val = Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text);

                if ((int_val <= 25.5) && (int_val >= 0)) {
                    Monitor.Enter(this); // --- enter crit. section

                    // Same tenths-then-shift encoding, for example 2.0 → 20 → 0x1400.
                    high_byte = (ushort)(Convert.ToInt64(int_val * 10) << 8);
                    SetMaskValue(0xFF00, high_byte, 43 + FA_MB_OFFSET);

                    lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text; ;
                    Monitor.Exit(this); // --- leave crit. section
                }
                else {

                    System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                    result = System.Windows.Forms.MessageBox.Show(
                    "Only number (0 -> 25,5)",
                    "Super long push time",
                    System.Windows.Forms.MessageBoxButtons.OK
                    );

                    // An out-of-range value on leave is dropped, and the saved text is shown
                    // again.
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 25,5)",
                "Super long push time",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }








        //=====================================================================
        private void Tb_ControllerSettings_PBand_Enter(System.Object sender, System.EventArgs e) {
            // Saves the P band text as the restore point.
            lastvalue = this.Tb_ControllerSettings_PBand.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_PBand_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            Double int_val;
            long full_val;
            try {

                if (e.KeyCode == Keys.Return) {
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text);

                    // P band is stored in tenths over a full 16-bit register. The upper limit
                    // 6553.5 × 10 = 65535 = 0xFFFF is the largest 16-bit value.
                    if ((int_val <= 6553.5) && (int_val >= 0)) {
                        Monitor.Enter(this); // --- enter crit. section

                        // For 100.4 the result is 1004. The value is kept as long, so no ushort
                        // cast is applied.
                        full_val = (Convert.ToInt64(int_val * 10));
                        // Mask 0xFFFF covers the whole of register 26.
                        SetMaskValue(0xFFFF, full_val, 26 + FA_MB_OFFSET);

                        lastvalue = this.Tb_ControllerSettings_PBand.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {

                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (0 -> 6553,5)",
                        "P band",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        // Out-of-range text is replaced by the saved value, and no write is made.
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                // Parse failures and any other exception in the try block land here and restore
                // the saved text.
                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 65535)",
                "P band",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for P band, with the same checks and encoding as the Return path.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e) {
            Double int_val;
            long full_val;

            try {

                int_val = Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text);

                if ((int_val <= 6553.5) && (int_val >= 0)) {
                    Monitor.Enter(this); // --- enter crit. section

                    // Tenths scaling over the full word, for example 6553.5 → 65535.
                    full_val = (Convert.ToInt64(int_val * 10));
                    // Same register and full mask as the KeyDown path.
                    SetMaskValue(0xFFFF, full_val, 26 + FA_MB_OFFSET);  //P band

                    lastvalue = this.Tb_ControllerSettings_PBand.Text; ;
                    Monitor.Exit(this); // --- leave crit. section
                }
                else {

                    System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                    result = System.Windows.Forms.MessageBox.Show(
                    "Only number (0 -> 6553,5)",
                    "P band",
                    System.Windows.Forms.MessageBoxButtons.OK
                    );

                    // On leave, a rejected value is discarded and the saved text comes back.
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 65535)",
                "P band",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }








        //=====================================================================
        private void Tb_ControllerSettings_Iconst_Enter(System.Object sender, System.EventArgs e) {
            lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_Iconst_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            Double int_val;
            long full_val;
            try {

                if (e.KeyCode == Keys.Return) {
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text);

                    if ((int_val <= 65535) && (int_val >= 0)) {
                        Monitor.Enter(this); // --- enter crit. section

                        // Fractions are rounded, not rejected: 10.5 → 10 and 11.5 → 12 (halves go
                        // to even), and 65534.6 → 65535.
                        full_val = Convert.ToInt64(int_val);
                        // The whole of register 27 is written through the 0xFFFF mask.
                        SetMaskValue(0xFFFF, full_val, 27 + FA_MB_OFFSET);

                        lastvalue = this.Tb_ControllerSettings_Iconst.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {

                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (0 -> 65535)",
                        "I const",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        // Values outside 0..65535 leave register 27 unchanged and restore the
                        // text.
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 65535)",
                "I const",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e) {
            Double int_val;
            long full_val;

            try {

                int_val = Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text);

                if ((int_val <= 65535) && (int_val >= 0)) {
                    Monitor.Enter(this); // --- enter crit. section

                    // Rounded to a whole number with no scale factor.
                    full_val = Convert.ToInt64(int_val);
                    // Full-word write to register 27, as on Return.
                    SetMaskValue(0xFFFF, full_val, 27 + FA_MB_OFFSET);

                    lastvalue = this.Tb_ControllerSettings_Iconst.Text; ;
                    Monitor.Exit(this); // --- leave crit. section
                }
                else {

                    System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                    result = System.Windows.Forms.MessageBox.Show(
                    "Only number (0 -> 65535)",
                    "I const",
                    System.Windows.Forms.MessageBoxButtons.OK
                    );

                    // Restores the saved text when an out-of-range value is left in the box.
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 65535)",
                "I const",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }










        //=====================================================================
        private void Tb_ControllerSettings_TimeSchedStep_Enter(System.Object sender, System.EventArgs e) {
            // Saves the time-schedule-step text as the restore point.
            lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            Double int_val;
            ushort high_byte;
            try {

                if (e.KeyCode == Keys.Return) {
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text);

                    // An unscaled value from 0 to 255 fits one byte.
                    if ((int_val <= 255) && (int_val >= 0)) {
                        Monitor.Enter(this); // --- enter crit. section

                        // Rounds, then shifts into the high byte. For 3: 3 << 8 = 0x0300. 254.6
                        // rounds to 255 and becomes 0xFF00.
                        high_byte = (ushort)(Convert.ToInt64(int_val) << 8);
                        // The high byte of register 38 holds this step, and the low byte of the
                        // same register holds the temperature step (mask 0x00FF below).
                        SetMaskValue(0xFF00, high_byte, 38 + FA_MB_OFFSET);

                        lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {

                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (0 -> 255)",
                        "Time sched. step",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        // Nothing is written for rejected input, and the box shows the saved text
                        // again.
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 255)",
                "Time sched. step",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path with the same rounding, shift and register as the Return path.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e) {
            Double int_val;
            ushort high_byte;

            try {

                int_val = Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text);

                if ((int_val <= 255) && (int_val >= 0)) {
                    Monitor.Enter(this); // --- enter crit. section

                    // Whole-number value shifted into the high byte, for example 10 → 0x0A00.
                    high_byte = (ushort)(Convert.ToInt64(int_val) << 8);
                    // Mask 0xFF00 on register 38, matching the KeyDown path.
                    SetMaskValue(0xFF00, high_byte, 38 + FA_MB_OFFSET);

                    lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text; ;
                    Monitor.Exit(this); // --- leave crit. section
                }
                else {

                    System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                    result = System.Windows.Forms.MessageBox.Show(
                    "Only number (0 -> 255)",
                    "Time sched. step",
                    System.Windows.Forms.MessageBoxButtons.OK
                    );

                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 255)",
                "Time sched. step",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }










        //=====================================================================
        private void Tb_ControllerSettings_EditReturnTime_Enter(System.Object sender, System.EventArgs e) {
            // Saves the edit-return-time text before editing.
            lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            Double int_val;
            ushort high_byte;
            try {

                if (e.KeyCode == Keys.Return) {
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text);

                    // The lower bound is strict here, so 0 is rejected and the smallest accepted
                    // value is just above zero. 0.4 passes the check but rounds to 0.
                    if ((int_val <= 255) && (int_val > 0)) {
                        Monitor.Enter(this); // --- enter crit. section

                        // Rounded and shifted into the high byte, for example 30 → 30 << 8 =
                        // 0x1E00.
                        high_byte = (ushort)(Convert.ToInt64(int_val) << 8);
                        // Register 41's high byte, alongside show time in its low byte.
                        SetMaskValue(0xFF00, high_byte, 41 + FA_MB_OFFSET);

                        lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {

                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (0 -> 255)",
                        "Edit return time",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        // A rejected value, including 0, restores the saved text without writing.
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 255)",
                "Edit return time",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart. It applies the same strict lower bound as the Return path.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e) {
            Double int_val;
            ushort high_byte;

            try {

                int_val = Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text);

                // Zero and negative values fail this test and go to the message branch.
                if ((int_val <= 255) && (int_val > 0)) {
                    Monitor.Enter(this); // --- enter crit. section

                    // Same high-byte encoding as on Return.
                    high_byte = (ushort)(Convert.ToInt64(int_val) << 8);
                    SetMaskValue(0xFF00, high_byte, 41 + FA_MB_OFFSET);

                    lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text; ;
                    Monitor.Exit(this); // --- leave crit. section
                }
                else {

                    System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                    result = System.Windows.Forms.MessageBox.Show(
                    "Only number (0 -> 255)",
                    "Edit return time",
                    System.Windows.Forms.MessageBoxButtons.OK
                    );

                    // On leave, rejected input is replaced by the saved text.
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 255)",
                "Edit return time",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }












        //=====================================================================
        private void Tb_ControllerSettings_TemperatureStep_Enter(System.Object sender, System.EventArgs e) {
            // Saves the temperature-step text before editing.
            lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            Double int_val;
            ushort low_byte;
            try {

                if (e.KeyCode == Keys.Return) {
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text);

                    // Temperature step is kept in hundredths, so 2.55 × 100 = 255 is the most one
                    // byte can hold.
                    if ((int_val <= 2.55) && (int_val >= 0)) {
                        Monitor.Enter(this); // --- enter crit. section

                        // For 0.5 the result is 50 (0x32). Rounding also absorbs the binary error
                        // in decimal inputs, so 2.55 still yields 255.
                        low_byte = (ushort)(Convert.ToInt64(int_val * 100));
                        // The low byte of register 38. The time-schedule step occupies the high
                        // byte.
                        SetMaskValue(0x00FF, low_byte, 38 + FA_MB_OFFSET);

                        lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {

                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (0 -> 2,55)",
                        "Only number (0 -> 2,55)",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        // An out-of-range value leaves register 38 untouched and restores the
                        // text.
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 2,55)",
                "Only number (0 -> 2,55)",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                // A parse failure also brings back the saved text.
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart with the same hundredths scaling and low-byte target.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e) {
            Double int_val;
            ushort low_byte;

            try {

                int_val = Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text);

                if ((int_val <= 2.55) && (int_val >= 0)) {
                    Monitor.Enter(this); // --- enter crit. section

                    // Hundredths scaling, for example 1.25 → 125.
                    low_byte = (ushort)(Convert.ToInt64(int_val * 100));
                    // Low byte of register 38, matching the Return path.
                    SetMaskValue(0x00FF, low_byte, 38 + FA_MB_OFFSET);

                    lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text; ;
                    Monitor.Exit(this); // --- leave crit. section
                }
                else {

                    System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                    result = System.Windows.Forms.MessageBox.Show(
                    "Only number (0 -> 2,55)",
                    "Only number (0 -> 2,55)",
                    System.Windows.Forms.MessageBoxButtons.OK
                    );

                    // On leave, a rejected value is replaced by the saved text.
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception ex) {

                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (0 -> 2,55)",
                "Only number (0 -> 2,55)",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }














        //=====================================================================
        private void Tb_ControllerSettings_TempSensorCorr_Enter(System.Object sender, System.EventArgs e) {
            // Saves the sensor-correction text as the restore point.
            lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
        }

        //=====================================================================
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
            Double int_val;
            long full_val;
            try {

                if (e.KeyCode == Keys.Return) {
                    int_val = Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text);

                    // Signed range: the upper limit 199.99 is included and −200 is excluded, so
                    // −199.99 is the lowest value in hundredths that passes.
                    if ((int_val <= 199.99) && (int_val > -200)) {
                        Monitor.Enter(this); // --- enter crit. section

                        // Hundredths scaling keeps the sign. For example, −1.5 gives −150 and
                        // 199.99 gives 19999, both passed as long values.
                        full_val = (Convert.ToInt64(int_val * 100));

                        // Full-word mask on register 36. This is the only call in the file that
                        // can pass a negative value.
                        SetMaskValue(0xFFFF, full_val, 36 + FA_MB_OFFSET);

                        lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text; ;
                        Monitor.Exit(this); // --- leave crit. section
                    }
                    else {

                        System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                        result = System.Windows.Forms.MessageBox.Show(
                        "Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)",
                        System.Windows.Forms.MessageBoxButtons.OK
                        );

                        // An out-of-range correction is not written, and the saved text is
                        // restored.
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex) {

                // Parse failures end here and get the same message and restore as an out-of-range
                // value.
                System.Windows.Forms.DialogResult result;  //Variable pro nastaveni, ktere tlaceno v MessageBoxu
                result = System.Windows.Forms.MessageBox.Show(
                "Only number (-199,99 -> +199,99)",
                "Only number (-199,99 -> +199,99)",
                System.Windows.Forms.MessageBoxButtons.OK
                );

                // The box returns to the last accepted text or the text saved on entry.
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

    } // End class FormFA010_fw_0104

} // end namespace
