/*
 * Turns edits on the settings and modes controls into bit changes on device registers, each
 * through a call to SetMaskValue with a mask, a value inside that mask and a register. Two numeric
 * boxes accept 0 to 180, divide the entry by 5 and store the result in the low or high byte of
 * mbtimeout, then rewrite the box with the rounded-down value. Enabled/Disabled combo boxes flip
 * single bits of allowedoperationmodes. Checkboxes set per-mode bits in an edit mask and enable
 * the matching radio button, and each radio button writes one mode code into a byte of a set-mode
 * register. Reset buttons uncheck a radio group and then zero its byte, and write buttons pass an
 * edit mask to SetValuetoeeprom.
 */
namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0207 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies the timeout box only when Return is pressed; other keys do nothing. The value is
        /// stored in steps of 5, so an entry of 37 is stored as 7 and the box is rewritten to 35.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // The XOR of the two tests is true only for 0 to 180. For example, 90 gives
                    // true^false, -5 gives true^true and 200 gives false^false, so both
                    // out-of-range cases fall to the else branch. Text that is not a number throws
                    // and goes to the catch block.
                    if (System.Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180 ^ System.Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0)
                    {
                        // Integer division truncates, so 37 becomes 7 and 180 becomes 36, which
                        // keeps the count inside the 0x00ff mask used below.
                        long hodnota = System.Convert.ToInt64(this.Cb_Settings_MBReceive_Timeout.Text) / 5;
                        // shortvalue is a field shared by every numeric handler. Each handler
                        // overwrites it just before passing it on, so no earlier value survives.
                        this.shortvalue = (ushort)(hodnota);
                        this.SetMaskValue(0x00ff, this.shortvalue, mbtimeout);
                        // The box then shows the value actually stored, for example 35 rather than
                        // the typed 37.
                        this.Cb_Settings_MBReceive_Timeout.Text = System.Convert.ToString(hodnota * 5);
                    }
                    else
                    {
                        // A rejected entry writes nothing to the register. The box goes back to
                        // the text held in lastvalue.
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                // A text such as 12.5 passes the double-based range test but fails
                // Convert.ToInt64. It therefore ends up here with the same message, and the text
                // is restored.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }

        private void Cb_Settings_MBReceive_Timeout_Leave(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs the same check and encoding as the Return handler, but on every selection change.
        /// While allowwrite is false, a selection change writes nothing and shows no message.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // Same 0 to 180 XOR test as above; for example, 180 passes and is stored as
                    // 36.
                    if (System.Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180 ^ System.Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0)
                    {
                        long hodnota = System.Convert.ToInt64(this.Cb_Settings_MBReceive_Timeout.Text) / 5;
                        this.shortvalue = (ushort)(hodnota);
                        this.SetMaskValue(0x00ff, this.shortvalue, mbtimeout);
                        this.Cb_Settings_MBReceive_Timeout.Text = System.Convert.ToString(hodnota * 5);
                    }
                    else
                    {
                        // An out-of-range choice restores lastvalue without touching mbtimeout.
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (System.Exception)
                {
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }


        /// <summary>
        /// Saves the text on entry, so the answer-delay handlers below can put it back when an
        /// entry is rejected.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }

        /// <summary>
        /// Encodes the answer delay into the high byte of mbtimeout with mask 0xff00, which leaves
        /// the low byte to the timeout box. For example, 37 / 5 = 7, and shifted left by 8 that
        /// gives 1792 (0x0700); the text then becomes (1792 * 5) &gt;&gt; 8 = 35.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // As with the timeout, the XOR accepts only 0 to 180, and non-numeric text is
                    // handled by the catch block.
                    if (System.Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ System.Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                    {
                        long hodnota = System.Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                        // The shift moves the count into the high byte. The largest accepted
                        // entry, 180, gives 36 << 8 = 9216 (0x2400), which fits the ushort cast.
                        hodnota = hodnota << 8;
                        shortvalue = (ushort)(hodnota);
                        SetMaskValue(0xff00, shortvalue, mbtimeout);
                        // Multiplying before shifting back still yields count * 5, because the low
                        // byte is zero: 0x0700 * 5 = 0x2300, and 0x2300 >> 8 = 35.
                        Cb_Settings_MBReceive_AnswerDelay.Text = System.Convert.ToString((hodnota * 5) >> 8);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and encoding when focus leaves the box, with no allowwrite
        /// check, so a value typed without pressing Return is still written. Pressing Return and
        /// then leaving writes the same value twice, and an invalid entry shows the message again
        /// on leaving.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same XOR range test as the Return handler: negative numbers and numbers above
                // 180 are rejected.
                if (System.Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ System.Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                {
                    long hodnota = System.Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                    hodnota = hodnota << 8;
                    shortvalue = (ushort)(hodnota);
                    SetMaskValue(0xff00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = System.Convert.ToString((hodnota * 5) >> 8);
                }
                else
                {
                    // A rejected value is replaced by lastvalue, which the Enter handler saved.
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Selection-change version of the answer-delay handlers, gated by allowwrite like the
        /// timeout combo.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {

                try
                {
                    // Same range test. For example, choosing 10 stores 2 << 8 = 0x0200 in the high
                    // byte and shows 10 again.
                    if (System.Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ System.Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                    {
                        long hodnota = System.Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                        hodnota = hodnota << 8;
                        shortvalue = (ushort)(hodnota);
                        SetMaskValue(0xff00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = System.Convert.ToString((hodnota * 5) >> 8);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (System.Exception)
                {
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Each combo box below owns one bit of allowedoperationmodes; this one owns 0x0001.
        /// "Enabled" sets the bit and "Disabled" clears it. Any other text, or any change while
        /// allowwrite is false, leaves the register alone.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // The text match is exact, so only these two strings have any effect.
                if (Cb_Modes_Temp.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Temp.Text == "Enabled")
                {
                    SetMaskValue(0x0001, 0x0001, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0002 of allowedoperationmodes and follows the same pattern.
        /// </summary>
        private void Cb_Modes_Humidity_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Humidity.Text == "Enabled")
                {
                    SetMaskValue(0x0002, 0x0002, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0004.
        /// </summary>
        private void Cb_Modes_DayTemp_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0004, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_DayTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0004, 0x0004, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0008.
        /// </summary>
        private void Cb_Modes_NightTemp_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0008, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_NightTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0008, 0x0008, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0010.
        /// </summary>
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0010, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0010, 0x0010, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0020.
        /// </summary>
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0020, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0020, 0x0020, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x0080. Across this file the bits of allowedoperationmodes go: Temp 0x0001,
        /// Humidity 0x0002, DayTemp 0x0004, NightTemp 0x0008, OutsideTemp 0x0010, DHWTemp 0x0020,
        /// Fan 0x0040, HeatingCurve 0x0080, Presencemode 0x0100, Daynightmode 0x0200, HeatCool
        /// 0x0400, Remote0 to Remote4 0x0800 to 0x8000.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    SetMaskValue(0x0080, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    SetMaskValue(0x0080, 0x0080, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote0 through Remote4 take the top five bits of the 16-bit word, 0x0800 up to 0x8000.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                {
                    SetMaskValue(0x0800, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote0.Text == "Enabled")
                {
                    SetMaskValue(0x0800, 0x0800, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x1000.
        /// </summary>
        private void Cb_Modes_Remote1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                {
                    SetMaskValue(0x1000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote1.Text == "Enabled")
                {
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x2000.
        /// </summary>
        private void Cb_Modes_Remote2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                {
                    SetMaskValue(0x2000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote2.Text == "Enabled")
                {
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x4000.
        /// </summary>
        private void Cb_Modes_Remote3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                {
                    SetMaskValue(0x4000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote3.Text == "Enabled")
                {
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Owns bit 0x8000, the highest bit.
        /// </summary>
        private void Cb_Modes_Remote4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                {
                    SetMaskValue(0x8000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote4.Text == "Enabled")
                {
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// The register argument here is the literal 64 rather than a named field. This combo box
        /// toggles bit 0x0100 of that register.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                {
                    SetMaskValue(0x0100, 0x0000, 64);
                }
                if (Cb_Modes_TPG.Text == "Enabled")
                {
                    SetMaskValue(0x0100, 0x0100, 64);
                }
            }
        }

        /// <summary>
        /// Toggles bit 0x0200 of the same literal register 64, with the same allowwrite gate.
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                {
                    SetMaskValue(0x0200, 0x0000, 64);
                }
                if (Cb_Modes_Time.Text == "Enabled")
                {
                    SetMaskValue(0x0200, 0x0200, 64);
                }
            }
        }

        /// <summary>
        /// Presence mode owns bit 0x0100 of allowedoperationmodes. This handler has no allowwrite
        /// check, so it writes on every text change, including changes made in code.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (CbModesPresencemode.Text == "Disabled")
            {
                SetMaskValue(0x0100, 0x0000, allowedoperationmodes);
            }
            if (CbModesPresencemode.Text == "Enabled")
            {
                SetMaskValue(0x0100, 0x0100, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Unchecking the checked radio raises its CheckedChanged, and that handler writes the
        /// radio's own code into setpresencemode. The zero write with mask 0x00ff therefore has to
        /// come after the unchecks.
        /// </summary>
        private void BtModesPresenceReset_Click(System.Object sender, System.EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;

            SetMaskValue(0x00ff, 0x0000, setpresencemode);

        }

        /// <summary>
        /// Passes presencemodeeditmask, whose bits the presence checkboxes below set, to
        /// SetValuetoeeprom.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// Each presence checkbox owns one bit of presencemodeeditmask, from Comfort 0x0001 to
        /// Vacation 0x0020, and enables its radio only while checked. Disabling a radio does not
        /// uncheck it, so a code already written to setpresencemode stays as it was.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked == true)
            {
                SetMaskValue(0x0001, 0x0001, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                // Clearing passes value 0 with the same single-bit mask, so no other bit is named.
                SetMaskValue(0x0001, 0x0000, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;
            }
        }

        private void ChbModesPresenceStandby_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked == true)
            {
                SetMaskValue(0x0002, 0x0002, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0002, 0x0000, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }

        private void ChbModesPresenceOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceOff.Checked == true)
            {
                SetMaskValue(0x0004, 0x0004, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0004, 0x0000, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }

        private void ChbModesPresenceParty_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceParty.Checked == true)
            {
                SetMaskValue(0x0008, 0x0008, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0008, 0x0000, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }

        private void ChbModesPresenceAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked == true)
            {
                SetMaskValue(0x0010, 0x0010, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }

        private void ChbModesPresenceVacation_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked == true)
            {
                SetMaskValue(0x0020, 0x0020, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0020, 0x0000, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }

        /// <summary>
        /// The handler does not test Checked, so it also runs when this radio is unchecked and
        /// passes 0x0001 again. Each presence radio writes its own code into the low byte of
        /// setpresencemode with mask 0x00ff.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0001, setpresencemode);
        }

        private void RbModesPresenceSetStandby_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0002, setpresencemode);
        }

        private void RbModesPresenceSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
           // Off uses code 0x0004. Codes double from Comfort 0x0001 to Vacation 0x0020, matching
           // the checkbox bits.
           SetMaskValue(0x00ff, 0x0004, setpresencemode);
        }

        private void RbModesPresenceSetParty_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0008, setpresencemode);
        }

        private void RbModesPresenceSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0010, setpresencemode);
        }

        private void RbModesPresenceSetVacation_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0020, setpresencemode);
        }

        /// <summary>
        /// Day/night mode owns bit 0x0200 of allowedoperationmodes and, like the presence combo,
        /// writes without checking allowwrite.
        /// </summary>
        private void CbModesDaynightmode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (CbModesDaynightmode.Text == "Disabled")
            {
                SetMaskValue(0x0200, 0x0000, allowedoperationmodes);
            }
            if (CbModesDaynightmode.Text == "Enabled")
            {
                SetMaskValue(0x0200, 0x0200, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Day/night codes are in the high byte of setdaynightmode, so this reset uses mask 0xff00.
        /// </summary>
        private void BtModesDayNightReset_Click(System.Object sender, System.EventArgs e)
        {
            Rb_Modes_DayNight_DayAuto.Checked = false;
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;
            Rb_Modes_DayNight_Holiday.Checked = false;

            // The register is zeroed after the radio buttons are unchecked.
            SetMaskValue(0xff00, 0x0000, setdaynightmode);
        }

        /// <summary>
        /// Passes presencemodeeditmask to SetValuetoeeprom, the same register the presence write
        /// button passes.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// DayAuto through Off set bits 0x0100 to 0x1000 in the high byte of presencemodeeditmask.
        /// The presence bits are in its low byte, so the two groups share that register without
        /// overlapping bits.
        /// </summary>
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_DayAuto.Checked == true)
            {
                SetMaskValue(0x0100, 0x0100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0100, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked == true)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x0200, 0x0200, presencemodeeditmask);
            }
            else
            {
                SetMaskValue(0x0200, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_DayManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked == true)
            {
                SetMaskValue(0x0400, 0x0400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0400, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_NightManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_NightManual.Checked == true)
            {
                SetMaskValue(0x0800, 0x0800, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0800, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_NightManual.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Off_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_Off.Checked == true)
            {
                SetMaskValue(0x1000, 0x1000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_Off.Enabled = false;
            }
        }

        /// <summary>
        /// Automode and Holiday set bits 0x2000 and 0x4000 in daynightmodeeditmask instead.
        /// </summary>
        private void ChB_Modes_DayNight_Automode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_Automode.Checked == true)
            {
                SetMaskValue(0x2000, 0x2000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = true;
            }
            else
            {
                SetMaskValue(0x2000, 0x0000, daynightmodeeditmask);
                Rb_Modes_DayNight_Automode.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Holiday_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_Holiday.Checked == true)
            {
                SetMaskValue(0x4000, 0x4000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = true;
            }
            else
            {
                SetMaskValue(0x4000, 0x0000, daynightmodeeditmask);
                Rb_Modes_DayNight_Holiday.Enabled = false;
            }
        }

        /// <summary>
        /// Each day/night radio writes one code into the high byte of setdaynightmode with mask
        /// 0xff00, from DayAuto 0x0100 up to Holiday 0x4000. Like the presence radios, it runs on
        /// uncheck as well as on check.
        /// </summary>
        private void Rb_Modes_DayNight_DayAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x0100, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Nightauto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x0200, setdaynightmode);
        }

        private void Rb_Modes_DayNight_DayManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x0400, setdaynightmode);
        }

        private void Rb_Modes_DayNight_NightManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x0800, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Off_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x1000, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Automode_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x2000, setdaynightmode);
        }

        private void Rb_Modes_DayNight_Holiday_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x4000, setdaynightmode);
        }

        /// <summary>
        /// Heat/cool owns bit 0x0400 of allowedoperationmodes, again with no allowwrite check.
        /// </summary>
        private void CbModesHeatCool_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (CbModesHeatCool.Text == "Disabled")
            {
                SetMaskValue(0x0400, 0x0000, allowedoperationmodes);
            }
            if (CbModesHeatCool.Text == "Enabled")
            {
                SetMaskValue(0x0400, 0x0400, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Heat/cool shares setfanmode with the fan group. Heat/cool codes are in the high byte and
        /// fan codes in the low byte, so this reset uses mask 0xff00 while the fan reset uses
        /// 0x00ff.
        /// </summary>
        private void BtModesHeatCoolReset_Click(System.Object sender, System.EventArgs e)
        {
            RbModesHeatCoolSetOff.Checked = false;
            RbModesHeatCoolSetHeatonly.Checked = false;
            RbModesHeatCoolSetCoolonly.Checked = false;
            RbModesHeatCoolSetFanonly.Checked = false;
            RbModesHeatCoolSetAuto.Checked = false;

            SetMaskValue(0xff00, 0x0000, setfanmode);
        }

        /// <summary>
        /// fanmodeeditmask holds both the heat/cool bits (0x0100 to 0x1000) and the fan bits
        /// (0x0001 to 0x0010), so this button and the fan write button pass the same register.
        /// </summary>
        private void BtModesHeatCoolWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Each heat/cool checkbox toggles one high-byte bit of fanmodeeditmask and enables its
        /// radio: Off 0x0100, Heatonly 0x0200, Coolonly 0x0400, Fanonly 0x0800, Auto 0x1000.
        /// </summary>
        private void ChbModesHeatCoolOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesHeatCoolOff.Checked == true)
            {
                SetMaskValue(0x0100, 0x0100, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0100, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetOff.Enabled = false;
            }
        }

        private void ChbModesHeatCoolHeatonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesHeatCoolHeatonly.Checked == true)
            {
                SetMaskValue(0x0200, 0x0200, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0200, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetHeatonly.Enabled = false;
            }
        }

        private void ChbModesHeatCoolCoolonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesHeatCoolCoolonly.Checked == true)
            {
                SetMaskValue(0x0400, 0x0400, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0400, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetCoolonly.Enabled = false;
            }
        }

        private void ChbModesHeatCoolFanonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesHeatCoolFanonly.Checked == true)
            {
                SetMaskValue(0x0800, 0x0800, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0800, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetFanonly.Enabled = false;
            }
        }

        private void ChbModesHeatCoolAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesHeatCoolAuto.Checked == true)
            {
                SetMaskValue(0x1000, 0x1000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x1000, 0x0000, fanmodeeditmask);
                RbModesHeatCoolSetAuto.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the heat/cool code into the high byte of setfanmode. It runs on check and uncheck
        /// alike, just as the other radios do.
        /// </summary>
        private void RbModesHeatCoolSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x0100, setfanmode);
        }

        private void RbModesHeatCoolSetHeatonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x0200, setfanmode);
        }

        private void RbModesHeatCoolSetCoolonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x0400, setfanmode);
        }

        private void RbModesHeatCoolSetFanonly_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x0800, setfanmode);
        }

        private void RbModesHeatCoolSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xff00, 0x1000, setfanmode);
        }

        /// <summary>
        /// Fan owns bit 0x0040 of allowedoperationmodes and, like the other group combos, is not
        /// gated by allowwrite.
        /// </summary>
        private void CbModesFan_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (CbModesFan.Text == "Disabled")
            {
                SetMaskValue(0x0040, 0x0000, allowedoperationmodes);
            }
            if (CbModesFan.Text == "Enabled")
            {
                SetMaskValue(0x0040, 0x0040, allowedoperationmodes);
            }
        }

        /// <summary>
        /// Unchecking the fan radios first raises their handlers, which write their own codes. The
        /// closing write of 0 with mask 0x00ff comes after those.
        /// </summary>
        private void BtModesFanReset_Click(System.Object sender, System.EventArgs e)
        {
            RbModesFanSetAuto.Checked = false;
            RbModesFanSetOff.Checked = false;
            RbModesFanSetMan1.Checked = false;
            RbModesFanSetMan2.Checked = false;
            RbModesFanSetMan3.Checked = false;

            SetMaskValue(0x00ff, 0x0000, setfanmode);
        }

        private void BtModesFanWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            SetValuetoeeprom(fanmodeeditmask);
        }

        /// <summary>
        /// Fan checkboxes use the low byte of fanmodeeditmask: Auto 0x0001, Off 0x0002, Man1
        /// 0x0004, Man2 0x0008, Man3 0x0010.
        /// </summary>
        private void ChbModesFanAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesFanAuto.Checked == true)
            {
                SetMaskValue(0x0001, 0x0001, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0001, 0x0000, fanmodeeditmask);
                RbModesFanSetAuto.Enabled = false;
            }
        }

        private void ChbModesFanOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesFanOff.Checked == true)
            {
                SetMaskValue(0x0002, 0x0002, fanmodeeditmask);
                RbModesFanSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0002, 0x0000, fanmodeeditmask);
                RbModesFanSetOff.Enabled = false;
            }
        }

        private void ChbModesFanMan1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesFanMan1.Checked == true)
            {
                SetMaskValue(0x0004, 0x0004, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0004, 0x0000, fanmodeeditmask);
                RbModesFanSetMan1.Enabled = false;
            }
        }

        private void ChbModesFanMan2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesFanMan2.Checked == true)
            {
                SetMaskValue(0x0008, 0x0008, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0008, 0x0000, fanmodeeditmask);
                RbModesFanSetMan2.Enabled = false;
            }
        }

        private void ChbModesFanMan3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesFanMan3.Checked == true)
            {
                SetMaskValue(0x0010, 0x0010, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, fanmodeeditmask);
                RbModesFanSetMan3.Enabled = false;
            }
        }

        /// <summary>
        /// Fan radios pass codes 0x0001 to 0x0010 with mask 0x00ff, a mask that excludes the
        /// heat/cool byte of setfanmode.
        /// </summary>
        private void RbModesFanSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0001, setfanmode);
        }

        private void RbModesFanSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0002, setfanmode);
        }

        private void RbModesFanSetMan1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0004, setfanmode);
        }

        private void RbModesFanSetMan2_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0x00ff, 0x0008, setfanmode);
        }

        private void RbModesFanSetMan3_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Man3 uses code 0x0010, the highest fan code, still inside the low byte.
            SetMaskValue(0x00ff, 0x0010, setfanmode);
        }
    }
}
