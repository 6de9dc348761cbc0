/*
 * Turns edits in the CO2, time program and backlight controls of the form into writes to numbered
 * device registers through SetMaskValue or SetValue. Text boxes share one pattern. The Enter
 * handler saves the current text in the shared lastvalue field. Return, or leaving the box, then
 * parses the text as a double, checks its range, scales or shifts it, writes it while holding
 * Monitor.Enter(this), and stores the text as the new lastvalue. An entry that is out of range or
 * cannot be parsed shows a message and restores lastvalue. Combo boxes and radio buttons write
 * single bits only while allowwrite is set, and several fields share registers 5, 22, 55, 59 and
 * 208, kept apart by the masks they pass.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Caldelio;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : Form
    {
        private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The single & evaluates both comparisons even when the first one fails, but
                    // the result matches &&. A parsed NaN fails both comparisons and is treated as
                    // out of range, and so is an infinity.
                    if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) & (Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0))
                    {
                        // Monitor.Enter on the form serializes the register write with other code
                        // that locks the same object.
                        Monitor.Enter(this);

                        ushort tempvalue = 0;
                        // Convert.ToInt64 rounds to the nearest integer before the cast, so 400.6
                        // is stored as 401. The range check above keeps the result within ushort,
                        // so the cast never wraps.
                        tempvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                        // The mask 0xFFFF replaces the whole register 202. For example, an entry
                        // of 400 is written as 0x0190.
                        SetMaskValue(0xFFFF, tempvalue, 202);
                        // lastvalue is updated only after a successful write. A later rejection
                        // then restores the last accepted text.
                        lastvalue = Tb_CO2_0percentCO2.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input such as -1 or 65536 reaches this branch. No write is
                        // made and the lock is never taken.
                        string message = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // MessageBox.Show is modal, so the text is restored only after the user
                        // closes the box.
                        result = MessageBox.Show(message, caption, buttons);

                        // On rejection the box reverts to lastvalue. This is the text saved by the
                        // last Enter handler or the last accepted write. lastvalue is one field
                        // shared by every box.
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // Any exception in the try block ends up here. This covers a parse failure, such
                // as an empty box or letters, and also an exception from the write itself. It
                // shows the same range message as an out-of-range number.
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // After the restore, a failed entry leaves both the box and lastvalue as they were
                // before the edit.
                Tb_CO2_0percentCO2.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leaving the box applies the same check and write as pressing Return. Pressing Return and
        /// then tabbing away writes the value twice.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
        {
            // Unlike the KeyDown handler there is no key test, so every loss of focus runs the
            // range check. Leaving an unchanged box therefore rewrites its current value to
            // register 202.
            try
            {
                if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) & (Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0))
                {
                    Monitor.Enter(this);

                    ushort tempvalue = 0;
                    tempvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                    SetMaskValue(0xFFFF, tempvalue, 202);
                    lastvalue = Tb_CO2_0percentCO2.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // No write was made, so the device keeps the last value accepted for register
                    // 202.
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                // Text that cannot be parsed takes the same path as an out-of-range number and
                // shows the same message.
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_CO2_0percentCO2.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the correction box's text in lastvalue when the box gains focus. lastvalue is a
        /// single field for every box, so this copy holds only until another box's Enter handler or
        /// an accepted write replaces it.
        /// </summary>
        private void Tb_CO2_CO2corr_Enter(object sender, EventArgs e)
        {
            // The text is saved on focus so that a rejected entry can revert to it.
            lastvalue = Tb_CO2_CO2corr.Text;
        }

        /// <summary>
        /// On Return, accepts a signed CO2 correction up to 32767 and writes it to register 203.
        /// This is the only field in this file that accepts negative input.
        /// </summary>
        private void Tb_CO2_CO2corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower bound is exclusive, so the smallest value accepted is -32765.
                    if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) && (Convert.ToDouble(Tb_CO2_CO2corr.Text) > -32766))
                    {
                        Monitor.Enter(this);

                        // The value is kept as a long rather than a ushort, because a ushort cast
                        // would wrap a negative number. Rounding still applies. For example,
                        // -32765.5 passes the range test, and Convert.ToInt64 rounds it to even,
                        // giving -32766.
                        long tempvalue = 0;
                        // Negative corrections are passed on as a signed long. The mask limits the
                        // write to the 16 bits of register 203.
                        tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                        SetMaskValue(0xFFFF, tempvalue, 203);
                        // lastvalue takes the accepted text as typed, not the rounded number that
                        // was written. For example, -12.4 is kept as -12.4 even though -12 was
                        // sent.
                        lastvalue = Tb_CO2_CO2corr.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Inputs such as 40000 reach this branch and are not written.
                        string message = "Only number (-32766 -> +32767)";
                        string caption = "Only number (-32766 -> +32767)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The correction in register 203 is left unchanged on the device.
                        Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // Text that cannot be parsed, including an empty box, shows the same range message
                // as a number outside the range.
                string message = "Only number (-32766 -> +32767)";
                string caption = "Only number (-32766 -> +32767)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_CO2_CO2corr.Text = lastvalue;
            }

        }

        /// <summary>
        /// Each time focus leaves the box, runs the same range test and register 203 write as the
        /// Return handler, so Return followed by Tab writes twice.
        /// </summary>
        private void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
        {
            try
            {
                // && skips the second parse when the first bound fails. The outcome is the same as
                // with the single & used by the unsigned fields.
                if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) && (Convert.ToDouble(Tb_CO2_CO2corr.Text) > -32766))
                {
                    Monitor.Enter(this);

                    long tempvalue = 0;
                    // Convert.ToInt64 rounds before the value is passed on. For example, -12.4
                    // becomes -12 and 12.6 becomes 13.
                    tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                    SetMaskValue(0xFFFF, tempvalue, 203);
                    lastvalue = Tb_CO2_CO2corr.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-32766 -> +32767)";
                    string caption = "Only number (-32766 -> +32767)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_CO2_CO2corr.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (-32766 -> +32767)";
                string caption = "Only number (-32766 -> +32767)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_CO2_CO2corr.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the set-point text on focus so that a rejected entry can be restored.
        /// </summary>
        private void Tb_CO2_CO2set_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2set.Text;
        }

        /// <summary>
        /// On Return, writes a CO2 set point to register 69 with the full mask. No other control in
        /// this file writes to register 69.
        /// </summary>
        private void Tb_CO2_CO2set_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The set-point range is the full unsigned 16-bit register, 0 to 65535.
                    if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535) & (Convert.ToDouble(Tb_CO2_CO2set.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        ushort tempvalue = 0;
                        // Rounding happens before the cast. 800.5 rounds to even and becomes 800,
                        // while 800.51 becomes 801. Both stay within the ushort range.
                        tempvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));
                        SetMaskValue(0xFFFF, tempvalue, 69);
                        lastvalue = Tb_CO2_CO2set.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // No write was made, so the device keeps its last accepted set point.
                        Tb_CO2_CO2set.Text = lastvalue;
                    }
                }

            }

            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_CO2_CO2set.Text = lastvalue;

            }

        }

        /// <summary>
        /// Repeats the Return logic for register 69, so tabbing out after an edit commits the edit
        /// without pressing Return.
        /// </summary>
        private void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535) & (Convert.ToDouble(Tb_CO2_CO2set.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort tempvalue = 0;
                    // The same rounding as on Return applies. For example, 1000.4 is written as
                    // 1000.
                    tempvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));
                    SetMaskValue(0xFFFF, tempvalue, 69);
                    lastvalue = Tb_CO2_CO2set.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // An out-of-range value such as 65536.2 is rejected here without a write.
                    Tb_CO2_CO2set.Text = lastvalue;
                }

            }

            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_CO2_CO2set.Text = lastvalue;

            }

        }

        /// <summary>
        /// Maps the operation-mode combo text to one bit of register 22. The comparison uses the
        /// exact displayed text, including case, and not the selected index.
        /// </summary>
        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes happen only while allowwrite is set. Otherwise a selection change alters only
            // the combo box and nothing is sent to the device.
            if (allowwrite)
            {
                // Bit 0x20 of register 22 holds the operation mode. It is cleared for "%" and set
                // for any other entry. The other bits of the register, including the time program
                // bits, are kept.
                if (Cb_CO2_OperationMode.Text == "%")
                {
                    // Mask 0x20 with value 0 clears only that bit. For example, a register holding
                    // 0x2C becomes 0x0C, and the time program bits stay as Analog.
                    SetMaskValue(0x20, 0, 22);
                }
                else
                {
                    // Value 0x20 under mask 0x20 sets the bit. For example, 0x0C becomes 0x2C.
                    SetMaskValue(0x20, 0x20, 22);
                }
            }

        }

        /// <summary>
        /// Saves the hysteresis text before editing so that a rejected value can be restored.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2Hysteresis.Text;
        }

        /// <summary>
        /// On Return, writes a hysteresis from 0 to 255 into the low byte of register 5. The DO1
        /// combo writes bits 8 and 9 of that same register.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) && (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) >= 0))
                    {
                        Monitor.Enter(this);

                        long tempvalue = 0;
                        // Rounding comes after the range test. 254.6 passes and becomes 255. 255.2
                        // is refused by the test before it could round down to 255.
                        tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                        // Only the low byte of register 5 receives the hysteresis. The DO1 mode
                        // bits 8 and 9 in the same register are kept by the 0xFF mask.
                        SetMaskValue(0xFF, tempvalue, 5);
                        lastvalue = Tb_CO2_CO2Hysteresis.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The low byte of register 5 keeps its previous hysteresis.
                        Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Text that cannot be parsed shows the same 0 to 255 message as an out-of-range
                // number.
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each time focus leaves the box, applies the same 0 to 255 check and low-byte write to
        /// register 5 as on Return.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) && (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) >= 0))
                {
                    Monitor.Enter(this);

                    long tempvalue = 0;
                    tempvalue = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                    // The 0xFF mask keeps the DO1 bits that Cb_CO2_DO1settings writes into the
                    // same register. For example, 0x0232 with an entry of 10 becomes 0x020A.
                    SetMaskValue(0xFF, tempvalue, 5);
                    lastvalue = Tb_CO2_CO2Hysteresis.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the DO1 function into register 5 from the combo text. Like the other combo and
        /// radio handlers it takes no lock and has no try block.
        /// </summary>
        private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Bits 8 and 9 of register 5 select the DO1 function. 0x000 selects Remote, 0x100
                // CO2stat, 0x200 Thermostat and 0x300 Hygrostat. The hysteresis in the low byte is
                // not touched. A text that matches none of these four names writes nothing.
                if (Cb_CO2_DO1settings.Text == "Remote")
                {
                    // Mask 0x300 with value 0 clears both bits. For example, a register holding
                    // 0x0332 becomes 0x0032, and the hysteresis 0x32 is kept.
                    SetMaskValue(0x300, 0, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "CO2stat")
                {
                    // 0x100 sets bit 8 and clears bit 9. For example, 0x0232 becomes 0x0132.
                    SetMaskValue(0x300, 0x100, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "Thermostat")
                {
                    // 0x200 sets bit 9 and clears bit 8. For example, 0x0132 becomes 0x0232.
                    SetMaskValue(0x300, 0x200, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "Hygrostat")
                {
                    // 0x300 sets both bits. For example, 0x0032 becomes 0x0332.
                    SetMaskValue(0x300, 0x300, 5);
                }
            }
        }


        /// <summary>
        /// Writes the Off pattern to the time program bits of register 22 when this radio button
        /// becomes checked.
        /// </summary>
        private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // CheckedChanged fires on the button being cleared as well as on the newly checked
                // one. This test lets only the selected button write.
                if (Rb_TPG_Off.Checked == true)
                {
                    // Bits 0x04 and 0x08 of register 22 together encode the time program. Off is
                    // 00, Presence is 0x04, DayNight is 0x08 and Analog is 0x0C. Each bit is set
                    // through its own masked call.
                    SetMaskValue(0x04, 0x0, 22);
                    // The two calls run one after the other, so the two bits change in two steps
                    // rather than together.
                    SetMaskValue(0x08, 0x0, 22);
                }
            }
        }

        /// <summary>
        /// Presence sets bit 0x04 and clears bit 0x08. This gives the pattern 0x04 whatever program
        /// was selected before.
        /// </summary>
        private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Presence.Checked == true)
                {
                    SetMaskValue(0x04, 0x04, 22);
                    // Clearing 0x08 is needed when coming from DayNight or Analog. Without it,
                    // Presence from Analog would leave 0x0C in place.
                    SetMaskValue(0x08, 0x0, 22);
                }
            }
        }

        /// <summary>
        /// DayNight clears bit 0x04 and sets bit 0x08, which gives the pattern 0x08.
        /// </summary>
        private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_DayNight.Checked == true)
                {
                    SetMaskValue(0x04, 0x0, 22);
                    SetMaskValue(0x08, 0x08, 22);
                }
            }
        }

        /// <summary>
        /// Analog needs both bits set, so one call covers them. Each of the other buttons changes
        /// its two bits in two separate calls.
        /// </summary>
        private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Analog.Checked == true)
                {
                    // Analog sets both program bits in a single masked write.
                    SetMaskValue(0x0C, 0x0C, 22);
                }
            }

        }

        /// <summary>
        /// On Return, writes the minimum time to register 46 in hundredths. SetValue is called with
        /// only a value and a register number, with no mask.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Zero is rejected because the lower bound is exclusive, so the smallest
                    // accepted time is above 0.
                    if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= (655)) && (Convert.ToDouble(Tb_TPG_MinTime.Text) > 0))
                    {
                        Monitor.Enter(this);
                        // The value is stored in hundredths. Worked example: 12.5 becomes 1250 in
                        // register 46, and 655 becomes 65500, which still fits in 16 bits.
                        // Convert.ToInt64(double) rounds halves to even, so 0.125 gives 12 and not
                        // 13.
                        SetValue(Convert.ToInt64((Convert.ToDouble(Tb_TPG_MinTime.Text) * 100)), 46);
                        // lastvalue keeps the typed text, for example 12.5, rather than the scaled
                        // 1250.
                        lastvalue = Tb_TPG_MinTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The register 46 value on the device is left as it was.
                        Tb_TPG_MinTime.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Text that cannot be parsed, including an empty box, shows the same 0 to 655
                // message.
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each time focus leaves the box, repeats the scaling and the write to register 46.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= (655)) && (Convert.ToDouble(Tb_TPG_MinTime.Text) > 0))
                {
                    Monitor.Enter(this);
                    // For example, 0.5 is written as 50 and 0.01 as 1.
                    SetValue(Convert.ToInt64((Convert.ToDouble(Tb_TPG_MinTime.Text) * 100)), 46);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum-time text on focus so that a rejected entry can be restored.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MinTime.Text;
        }

        /// <summary>
        /// On Return, writes the maximum time to register 47 in hundredths. It is checked only
        /// against its own range of 0 to 655, and nothing here compares it with the minimum time in
        /// register 46.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= (655)) && (Convert.ToDouble(Tb_TPG_MaxTime.Text) > 0))
                    {
                        Monitor.Enter(this);
                        // The maximum time uses the same hundredths scaling as the minimum, but
                        // goes to register 47. For example, 3 becomes 300.
                        SetValue(Convert.ToInt64((Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100)), 47);
                        lastvalue = Tb_TPG_MaxTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The register 47 value on the device is left as it was.
                        Tb_TPG_MaxTime.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each time focus leaves the box, repeats the range check and hundredths scaling for
        /// register 47.
        /// </summary>
        private void TbTPGMaxTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= (655)) && (Convert.ToDouble(Tb_TPG_MaxTime.Text) > 0))
                {
                    Monitor.Enter(this);
                    // For example, 655 is written as 65500 and 0.01 as 1.
                    SetValue(Convert.ToInt64((Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100)), 47);
                    lastvalue = Tb_TPG_MaxTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum-time text on focus so that a rejected entry can be restored.
        /// </summary>
        private void TbTPGMaxTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MaxTime.Text;
        }

        /// <summary>
        /// On Return, writes the time step in hundredths into the high byte of register 59.
        /// </summary>
        private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Values at or below zero are refused, and values above 2.55 would overflow
                    // the byte once multiplied by 100.
                    if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= (2.55)) && (Convert.ToDouble(Tb_TPG_TimeStep.Text) > 0))
                    {
                        Monitor.Enter(this);
                        // Worked example: 1.25 becomes 125, and shifting left by 8 gives 0x7D00.
                        // Only the high byte of register 59 is replaced; the low byte is kept by
                        // the 0xFF00 mask. The upper limit of 2.55 keeps 255 as the largest value
                        // that fits in that byte.
                        ushort tempvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100)) << 8);
                        SetMaskValue(0xFF00, tempvalue, 59);
                        lastvalue = Tb_TPG_TimeStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_TPG_TimeStep.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                // Text that cannot be parsed restores the earlier step without a write.
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each time focus leaves the box, applies the same check and high-byte write to register
        /// 59 as on Return.
        /// </summary>
        private void TbTPGTimeStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= (2.55)) && (Convert.ToDouble(Tb_TPG_TimeStep.Text) > 0))
                {
                    Monitor.Enter(this);
                    // This is the same scaling and shift as on Return. For example, 0.5 becomes
                    // 50, which is 0x3200 in the high byte of register 59.
                    ushort tempvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100)) << 8);
                    // In double arithmetic, 2.55 times 100 comes out just below 255.
                    // Convert.ToInt64 rounds it back to 255, so the top of the range writes
                    // 0xFF00.
                    SetMaskValue(0xFF00, tempvalue, 59);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_TPG_TimeStep.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the time-step text on focus so that a rejected entry can be restored.
        /// </summary>
        private void TbTPGTimeStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeStep.Text;
        }

        /// <summary>
        /// When focus leaves the box, writes a decimal-places count from 0 to 2 into the low byte
        /// of register 55.
        /// </summary>
        private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both bounds are checked here.
                if ((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2) && (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // Rounding to even happens before the short cast. 1.5 gives 2, 0.5 gives 0 and
                    // 2.4 gives 2.
                    short tempvalue = (short)(Convert.ToInt64((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text))));
                    // Only the low byte of register 55 is written here; the step minutes in its
                    // high byte stay.
                    SetMaskValue(0x00FF, tempvalue, 55);
                    lastvalue = Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // The low byte of register 55 keeps its previous value.
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// On Return, applies the same 0 to 2 check and low-byte write to register 55 as the Leave
        /// handler.
        /// </summary>
        private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2) && (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The range test keeps the rounded value between 0 and 2, so the short
                        // cast never truncates.
                        short tempvalue = (short)(Convert.ToInt64((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text))));
                        // This write also keeps the high byte of register 55, the step minutes.
                        SetMaskValue(0x00FF, tempvalue, 55);
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the decimal-places text on focus so that a rejected entry can be restored.
        /// </summary>
        private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }

        /// <summary>
        /// Saves the step-minutes text on focus. As with every box, the saved copy lasts only until
        /// another box's Enter handler replaces it.
        /// </summary>
        private void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }

        /// <summary>
        /// On Return, writes a step length above 0 and up to 255 into the high byte of register 55.
        /// </summary>
        private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A step count of zero is rejected.
                    if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) && (Convert.ToDouble(TPG_Step_Minutes.Text) > 0))
                    {
                        Monitor.Enter(this);
                        // Worked example: 10 minutes becomes 0x0A00. Only the high byte of
                        // register 55 changes. The low byte holds the value written by the
                        // decimal-places handler, and both fields share this register.
                        ushort tempvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                        SetMaskValue(0xFF00, tempvalue, 55);
                        lastvalue = TPG_Step_Minutes.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        // The high byte of register 55 keeps its previous step.
                        TPG_Step_Minutes.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                TPG_Step_Minutes.Text = lastvalue;
            }

        }

        /// <summary>
        /// Each time focus leaves the box, applies the same check and high-byte write as the Return
        /// handler.
        /// </summary>
        private void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) && (Convert.ToDouble(TPG_Step_Minutes.Text) > 0))
                {
                    Monitor.Enter(this);
                    // This uses the same high-byte packing as on Return. The 255 limit is the
                    // largest count that fits in 8 bits.
                    ushort tempvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                    // For example, 255 becomes 0xFF00, and a register holding 0x0A02 becomes
                    // 0xFF02. The 2 decimal places in the low byte are kept.
                    SetMaskValue(0xFF00, tempvalue, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    TPG_Step_Minutes.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        /// <summary>
        /// The time schedule is handled entirely by TimeSchedule. This button only starts it.
        /// </summary>
        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            // The call runs on the UI thread, with no allowwrite test and no lock in this handler.
            TimeSchedule();
        }

        /// <summary>
        /// Sets bit 0x01 of register 208 from the selected index rather than the text. Renaming an
        /// item does not change what is written.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Only indexes 0 and 1 write bit 0x01 of register 208. Any other index, including
                // -1 for no selection, sends nothing.
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    // Mask 0x01 with value 0 clears only that bit. For example, 0x07 becomes 0x06.
                    SetMaskValue(0x01, 0x00, 208);
                }
                // This is a second if rather than an else. SelectedIndex cannot be 0 and 1 at
                // once, so at most one write happens.
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    // Sets bit 0x01. For example, 0x06 becomes 0x07.
                    SetMaskValue(0x01, 0x01, 208);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x02 of register 208, chosen by the selected index.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 0x02 of register 208 is cleared for index 0 and set for any other index,
                // including -1.
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    // For example, 0x07 becomes 0x05, and bits 0x01 and 0x04 stay.
                    SetMaskValue(0x02, 0x0, 208);
                }
                else
                {
                    SetMaskValue(0x02, 0x02, 208);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0x04 of register 208 from the selected index, in the same way as the
        /// LCD setting.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 0x04 of register 208 is set the same way. All three backlight options share
                // register 208 and are kept apart by their masks.
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    // For example, 0x07 becomes 0x03, and bits 0x01 and 0x02 stay.
                    SetMaskValue(0x04, 0x00, 208);
                }
                else
                {
                    SetMaskValue(0x04, 0x04, 208);
                }
            }
        }

        /// <summary>
        /// Saves the high LCD intensity text into the shared lastvalue when the box gains focus, as
        /// the other Enter handlers do.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        /// <summary>
        /// Saves the low LCD intensity text into the shared lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        /// <summary>
        /// Saves the LCD afterglow text into the shared lastvalue when the box gains focus.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }
    }
}
