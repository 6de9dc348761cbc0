/*
 * Event handlers on the form turn edits in the CO2 and TPG controls into calls to SetMaskValue or
 * SetValue, each pairing a masked bit field or a plain value with a fixed numeric target. Each
 * numeric text box follows one cycle: its Enter handler copies the current text into the shared
 * lastvalue field, then its KeyDown handler (Return only) and its Leave handler parse and
 * range-check the text. An accepted number is converted, handed on under a lock on the form, and
 * its text recorded as lastvalue; anything else shows a range message and puts lastvalue back.
 * Combo boxes and radio buttons write only while allowwrite is true, and encode their choice as
 * bit patterns. A single lastvalue field serves every box and is refreshed on each Enter and after
 * each accepted entry, so a rejected entry falls back to the text the box had when focused or last
 * accepted.
 */
using System;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : Form
    {
        /// <summary>
        /// Commits the 100percentCO2 box when focus leaves it. Accepted values run from 0 to 65535
        /// and go to SetMaskValue with the full 16-bit mask 0xffff and target 0xc9. Anything else,
        /// including text that fails to parse, shows the range message and restores lastvalue.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535.0 ^ Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0.0)
                {
                    // Locking the form instance serializes the write and the lastvalue update with
                    // any other code that locks on the same form object.
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer, with halves going to the even
                    // neighbour, so 12.5 becomes 12 and 13.5 becomes 14. Because the check caps
                    // the text at 65535.0, the rounded result always fits the ushort cast.
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));

                    // With mask 0xffff, all 16 bits of the value are covered. The third argument,
                    // 0xc9, selects the target.
                    SetMaskValue(0xffff, value, 0xc9);
                    // Recording the accepted text makes it the fallback for the next rejected
                    // entry in this box.
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range but parseable numbers end here. MessageBox.Show is modal, so
                    // the box only reverts to lastvalue after the user closes the message.
                    DialogResult result;
                    string text = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                // Any exception from the try block ends here, whether it comes from parsing or
                // from SetMaskValue. It gets the same message and revert as an out-of-range value.
                DialogResult result;
                string text = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the 0percentCO2 box's text on focus, so that its KeyDown and Leave handlers can
        /// restore it after a rejected entry.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_0percentCO2.Text;
        }

        /// <summary>
        /// Only the Return key commits; other keys pass through untouched. Pressing Return and then
        /// leaving the box runs the same check and SetMaskValue call a second time from the Leave
        /// handler.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535.0 ^ Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0.0)
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));

                        // Follows the same 0..65535 rule and full mask as the 100percentCO2 box,
                        // but uses target 0xca.
                        SetMaskValue(0xffff, value, 0xca);
                        lastvalue = Tb_CO2_0percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time twin of the KeyDown handler above. Text typed without pressing Return is
        /// still checked and committed when focus moves away.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535.0 ^ Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0.0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));

                    SetMaskValue(0xffff, value, 0xca);
                    lastvalue = Tb_CO2_0percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures Tb_CO2_CO2corr's text at focus time as the fallback for its two commit
        /// handlers.
        /// </summary>
        private void Tb_CO2_CO2corr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2corr.Text;
        }

        /// <summary>
        /// Commits Tb_CO2_CO2corr on Return. Unlike the other CO2 boxes, it takes signed values and
        /// keeps them as a long.
        /// </summary>
        private void Tb_CO2_CO2corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the second comparison is <= -32766, so the XOR accepts numbers above
                    // -32766 and up to 32767. For example, -100 makes only the first side true and
                    // passes, 40000 makes both sides false and fails, and -40000 makes both sides
                    // true and fails.
                    if (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767.0 ^ Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766.0)
                    {
                        Monitor.Enter(this);
                        // There is no ushort cast here, so the rounded value stays a signed long.
                        // A negative entry such as -100 reaches SetMaskValue as -100, together
                        // with the 16-bit mask and target 0xcb.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));

                        SetMaskValue(0xffff, value, 0xcb);
                        lastvalue = Tb_CO2_CO2corr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (-32766 -> +32767)";
                        string caption = "Only number (-32766 -> +32767)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (-32766 -> +32767)";
                string caption = "Only number (-32766 -> +32767)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same signed check and the same call to target 0xcb when focus leaves
        /// Tb_CO2_CO2corr.
        /// </summary>
        private void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767.0 ^ Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));

                    SetMaskValue(0xffff, value, 0xcb);
                    lastvalue = Tb_CO2_CO2corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (-32766 -> +32767)";
                    string caption = "Only number (-32766 -> +32767)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_CO2_CO2corr.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (-32766 -> +32767)";
                string caption = "Only number (-32766 -> +32767)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores Tb_CO2_CO2set's text at focus time for the revert paths below.
        /// </summary>
        private void Tb_CO2_CO2set_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2set.Text;
        }

        /// <summary>
        /// On Return, commits Tb_CO2_CO2set under the unsigned 0..65535 rule with mask 0xffff and
        /// target 0x45.
        /// </summary>
        private void Tb_CO2_CO2set_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535.0 ^ Convert.ToDouble(Tb_CO2_CO2set.Text) < 0.0)
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));

                        SetMaskValue(0xffff, value, 0x45);
                        lastvalue = Tb_CO2_CO2set.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (0 -> 65535)";
                        string caption = "Only number (0 -> 65535)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_CO2_CO2set.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        private void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535.0 ^ Convert.ToDouble(Tb_CO2_CO2set.Text) < 0.0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));

                    // 69 is the decimal form of 0x45, so the Leave and KeyDown handlers address
                    // the same target.
                    SetMaskValue(0xffff, value, 69);
                    lastvalue = Tb_CO2_CO2set.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (0 -> 65535)";
                    string caption = "Only number (0 -> 65535)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_CO2_CO2set.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 65535)";
                string caption = "Only number (0 -> 65535)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only bit 5 (mask 32, i.e. 0x20) of target 22 changes: the "%" entry clears it and every
        /// other entry sets it. While allowwrite is false, a selection change passes nothing to
        /// SetMaskValue.
        /// </summary>
        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_CO2_OperationMode.Text == "%")
                {
                    SetMaskValue(32, 0L, 22);
                }
                else
                {
                    SetMaskValue(32, 0x20L, 22);
                }
            }
        }

        /// <summary>
        /// Hysteresis uses its own range of 0..255, so it has its own messages.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2Hysteresis.Text;
        }

        /// <summary>
        /// On Return, commits the hysteresis box into the low byte of target 5. That is the same
        /// target whose bits 8 and 9 are set by Cb_CO2_DO1settings.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Negative values make both sides true and values above 255 make both false,
                    // so only 0..255 is accepted.
                    if (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255.0 ^ Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0.0)
                    {
                        Monitor.Enter(this);
                        // Kept as a long. The 0..255 check already keeps the rounded value within
                        // the 0xff mask; for example, 12.6 rounds to 13, which is 0x0D.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));

                        SetMaskValue(0xff, value, 5);
                        lastvalue = Tb_CO2_CO2Hysteresis.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time version of the hysteresis commit, with the same bounds, mask 0xff and target
        /// 5.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255.0 ^ Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0.0)
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));

                    SetMaskValue(0xff, value, 5);
                    lastvalue = Tb_CO2_CO2Hysteresis.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Encodes the four DO1 choices in bits 8 and 9 of target 5 through mask 0x300: Remote is
        /// 00, CO2stat 01, Thermostat 10 and Hygrostat 11. Text matching none of the four writes
        /// nothing. The hysteresis byte uses mask 0xff, which does not overlap 0x300.
        /// </summary>
        private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_CO2_DO1settings.Text == "Remote")
                {
                    SetMaskValue(0x300, 0L, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "CO2stat")
                {
                    SetMaskValue(0x300, 0x100L, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "Thermostat")
                {
                    SetMaskValue(0x300, 0x200L, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "Hygrostat")
                {
                    SetMaskValue(0x300, 0x300L, 5);
                }
            }
        }

        /// <summary>
        /// The four TPG radio buttons share bits 2 and 3 of target 22, using masks 4 and 8. Off
        /// leaves both bits clear, Presence sets bit 2, DayNight sets bit 3, and Analog sets both.
        /// </summary>
        private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked. Testing Checked lets only
            // the newly selected button write.
            if (allowwrite && Rb_TPG_Off.Checked)
            {
                SetMaskValue(4, 0L, 22);
                // Bit 3 is cleared as well as bit 2, so that a previous DayNight or Analog setting
                // does not survive the switch to Off.
                SetMaskValue(8, 0L, 22);
            }
        }

        private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite && Rb_TPG_Presence.Checked)
            {
                // Bit 2 is set and bit 3 cleared, so switching from Analog (both bits set) to
                // Presence leaves only bit 2.
                SetMaskValue(4, 4L, 22);
                SetMaskValue(8, 0L, 22);
            }
        }

        private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite && Rb_TPG_DayNight.Checked)
            {
                SetMaskValue(4, 0L, 22);
                SetMaskValue(8, 8L, 22);
            }
        }

        private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite && Rb_TPG_Analog.Checked)
            {
                // Mask 12 covers bits 2 and 3 together, so a single call sets both.
                SetMaskValue(12, 12L, 22);
            }
        }

        /// <summary>
        /// On Return, commits the TPG minimum time through SetValue rather than SetMaskValue, so no
        /// mask is passed. The text is scaled by 100 before conversion.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // With <= 0.0 as the second comparison, the XOR passes values above 0 and up
                    // to 655. For example, 12.5 passes, 700 fails with both sides false, and -3
                    // fails with both sides true.
                    if (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655.0 ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0.0)
                    {
                        Monitor.Enter(this);

                        // Multiplying by 100 stores two decimal places as an integer: 12.34
                        // becomes 1234, and the largest accepted value, 655, becomes 65500.
                        // Rounding to nearest happens after the scaling, so digits past the second
                        // decimal are rounded away; for example, 1.237 gives 124.
                        SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100.0), 0x2e);
                        lastvalue = Tb_TPG_MinTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_TPG_MinTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit of the minimum time, with the same bounds, the same scaling and target
        /// 0x2e.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655.0 ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0.0)
                {
                    Monitor.Enter(this);

                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100.0), 0x2e);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the minimum-time text on focus as the value to restore after a rejection.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MinTime.Text;
        }

        /// <summary>
        /// Maximum-time counterpart of the minimum-time handler. It uses the same check above 0 and
        /// up to 655 and the same scaling by 100, and sends the result through SetValue to target
        /// 0x2f.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655.0 ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0.0)
                    {
                        Monitor.Enter(this);

                        SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100.0), 0x2f);
                        lastvalue = Tb_TPG_MaxTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_TPG_MaxTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time commit of the maximum time to target 0x2f.
        /// </summary>
        private void TbTPGMaxTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655.0 ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0.0)
                {
                    Monitor.Enter(this);

                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100.0), 0x2f);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the maximum-time text on focus as its fallback.
        /// </summary>
        private void TbTPGMaxTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MaxTime.Text;
        }

        /// <summary>
        /// On Return, commits the TPG time step into the high byte of target 0x3b. The low byte
        /// lies outside the 0xff00 mask.
        /// </summary>
        private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 and up to 2.55. For example, 0.5 passes, 3 fails with
                    // both comparisons false, and 0 fails with both comparisons true.
                    if (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0.0)
                    {
                        Monitor.Enter(this);
                        // The step is scaled by 100 into whole hundredths and shifted into the
                        // high byte: 1.25 gives 125, then 125 << 8 = 32000 (0x7D00). Rounding to
                        // nearest makes 2.55 yield 255 even if the floating-point product falls
                        // just under 255. Shifted, that gives 0xFF00, which still fits the ushort.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100.0) << 8);

                        SetMaskValue(0xff00, value, 0x3b);
                        lastvalue = Tb_TPG_TimeStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_TPG_TimeStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time version of the time-step commit, with the same bounds, scaling, shift and
        /// mask.
        /// </summary>
        private void TbTPGTimeStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100.0) << 8);

                    SetMaskValue(0xff00, value, 0x3b);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the time-step text on focus as its fallback.
        /// </summary>
        private void TbTPGTimeStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeStep.Text;
        }

        /// <summary>
        /// The decimal-places value is written to the low byte of register 0x37. Register 0x37 is
        /// the same register whose high byte holds the step in minutes.
        /// </summary>
        private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both bounds are tested here. Text that does not parse goes to the catch
                // block.
                if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2.0 ^ Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) < 0.0)
                {
                    Monitor.Enter(this);
                    // Rounding to nearest sends halves to the even integer, so 1.5 becomes 2 and
                    // 0.5 becomes 0. Any fractional input therefore ends up as 0, 1 or 2.
                    short value = (short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));

                    SetMaskValue(0xff, value, 0x37);
                    lastvalue = Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Return-key variant of the decimal-places commit, with the same 0..2 check and the same
        /// low-byte mask on 0x37.
        /// </summary>
        private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2.0 ^ Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) < 0.0)
                    {
                        Monitor.Enter(this);
                        short value = (short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));

                        SetMaskValue(0xff, value, 0x37);
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the decimal-places text on focus for the revert paths.
        /// </summary>
        private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }

        /// <summary>
        /// Saves TPG_Step_Minutes's text on focus for its revert paths.
        /// </summary>
        private void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }

        /// <summary>
        /// On Return, commits TPG_Step_Minutes into the high byte of 0x37, next to the decimal
        /// places held in the low byte.
        /// </summary>
        private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Passes values above 0 and up to 255. Zero and negative values make both
                    // comparisons true and are rejected.
                    if (Convert.ToDouble(TPG_Step_Minutes.Text) <= 255.0 ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0.0)
                    {
                        Monitor.Enter(this);
                        // Unlike the time step, this value is not scaled by 100. The rounded whole
                        // number is shifted left by 8, so 10 becomes 0x0A00 and 255 becomes
                        // 0xFF00.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);

                        // The 0xff00 mask here and the 0xff mask used by the decimal-places
                        // handlers do not overlap on target 0x37.
                        SetMaskValue(0xff00, value, 0x37);
                        lastvalue = TPG_Step_Minutes.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result;
                        string text = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        result = MessageBox.Show(text, caption, buttons);
                        TPG_Step_Minutes.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave-time version of the step-minutes commit, with the same bounds, shift and mask.
        /// </summary>
        private void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TPG_Step_Minutes.Text) <= 255.0 ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);

                    SetMaskValue(0xff00, value, 0x37);
                    lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult result;
                    string text = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    result = MessageBox.Show(text, caption, buttons);
                    TPG_Step_Minutes.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                DialogResult result;
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                result = MessageBox.Show(text, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Passes the click straight to TimeSchedule, with no checks or state changes of its own.
        /// </summary>
        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }
    }
}
