/*
 * Turns edits in the form's CO2, TPG and backlight controls into writes through SetMaskValue,
 * SetValue and a few other helpers. Most numeric text boxes follow one pattern: Enter saves the
 * box's text in the shared lastvalue field. Then either the Enter key or Leave parses the text as
 * a double, checks its range, converts it and writes it while holding a lock on the form. A parse
 * failure, an overflow or an out-of-range number shows a message box and puts lastvalue back.
 * Combo boxes and radio buttons write fixed bit patterns, and only while allowwrite is true. The
 * numbers 5, 22, 55 and 208 are each written by more than one handler, and each handler uses its
 * own mask.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0221 : Form
    {
        /// <summary>
        /// Writes the 0% CO2 box to 202 when focus leaves it. No Enter handler for this box appears
        /// here, so on rejection lastvalue holds whatever text was saved last by any box.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the first test holds and the second fails. A negative
                // number makes both tests true, and anything above 65535 makes both tests false,
                // so both are rejected.
                if (Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0)
                {
                    // Locking the form instance makes this write and the lastvalue update wait
                    // for, and block, any other code that locks the same instance.
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer, sending halves to the even
                    // neighbour: 12.5 becomes 12 and 13.5 becomes 14. After the range test,
                    // ToUInt16 receives a value from 0 to 65535.
                    ushort reg = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text)));
                    // The mask 65535 has all 16 bits set. The shared numbers 5, 22, 55 and 208 get
                    // one-byte or single-bit masks instead.
                    SetMaskValue(Convert.ToUInt16(65535), reg, 202);
                    // lastvalue moves to the new text only after the write call returns, so a
                    // later rejection restores this accepted text.
                    lastvalue = Tb_CO2_0percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Caption and message are the same string. The box then reverts to lastvalue.
                    var message = "Only number (0 -> 65535)";
                    var caption = "Only number (0 -> 65535)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 65535)";
                var caption = "Only number (0 -> 65535)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the correction box's text on focus so that a rejected edit can be undone.
        /// </summary>
        private void Tb_CO2_CO2corr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2corr.Text;
        }

        /// <summary>
        /// Only the Enter key acts. Other keys pass through without parsing, so partial input is
        /// never rejected while the user types.
        /// </summary>
        private void Tb_CO2_CO2corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts numbers above -32766 up to 32767. At -32766 or below both tests are
                    // true, and above 32767 both are false, so the XOR rejects both.
                    if (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767 ^
                        Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766)
                    {
                        Monitor.Enter(this);
                        // Unlike the unsigned boxes, the rounded value stays a long and can be
                        // negative when passed on: -150.4 becomes -150.
                        long reg = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                        // The mask is 65535 and the target is 203, the same target as the Leave
                        // handler below.
                        SetMaskValue(65535, reg, 203);
                        lastvalue = Tb_CO2_CO2corr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (-32766 -> +32767)";
                        var caption = "Only number (-32766 -> +32767)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var message = "Only number (-32766 -> +32767)";
                var caption = "Only number (-32766 -> +32767)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write. Pressing Enter and then moving focus away writes
        /// the same value to 203 twice.
        /// </summary>
        private void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range as the KeyDown handler: above -32766 up to 32767.
                if (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767 ^
                    Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766)
                {
                    Monitor.Enter(this);
                    long reg = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                    SetMaskValue(65535, reg, 203);
                    lastvalue = Tb_CO2_CO2corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (-32766 -> +32767)";
                    var caption = "Only number (-32766 -> +32767)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_CO2corr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var message = "Only number (-32766 -> +32767)";
                var caption = "Only number (-32766 -> +32767)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-point box's text for the revert path in its KeyDown and Leave handlers.
        /// </summary>
        private void Tb_CO2_CO2set_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2set.Text;
        }

        /// <summary>
        /// Handles the Enter key in the set-point box. Range, rounding and message match the 0% CO2
        /// box, but the target is 69.
        /// </summary>
        private void Tb_CO2_CO2set_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts 0 through 65535 by the same XOR form as the 0% CO2 box.
                    if (Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_CO2set.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // Banker's rounding applies: 800.5 becomes 800 and 801.5 becomes 802.
                        ushort reg = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text)));
                        SetMaskValue(65535, reg, 69);
                        lastvalue = Tb_CO2_CO2set.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 65535)";
                        var caption = "Only number (0 -> 65535)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_CO2_CO2set.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 65535)";
                var caption = "Only number (0 -> 65535)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the set-point KeyDown. It writes again to 69 even when Enter
        /// already wrote the same text.
        /// </summary>
        private void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535 ^ Convert.ToDouble(Tb_CO2_CO2set.Text) < 0)
                {
                    Monitor.Enter(this);
                    // The range test has already run, so ToUInt16 cannot overflow here.
                    ushort reg = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text)));
                    SetMaskValue(65535, reg, 69);
                    lastvalue = Tb_CO2_CO2set.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 65535)";
                    var caption = "Only number (0 -> 65535)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_CO2set.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 65535)";
                var caption = "Only number (0 -> 65535)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps the combo text to bit 5 (value 32) at 22. Exactly "%" clears the bit, and any other
        /// text, including an empty selection, sets it.
        /// </summary>
        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a selection change stays in the control and nothing is
            // written.
            if (allowwrite)
            {
                if (Cb_CO2_OperationMode.Text == "%")
                {
                    // Mask 32 does not include bits 2 and 3 (4 and 8), which the TPG radio buttons
                    // write at the same 22.
                    SetMaskValue(32, 0, 22);
                }
                else
                {
                    SetMaskValue(32, 32, 22);
                }
            }
        }

        /// <summary>
        /// Saves the hysteresis text so a rejected entry can be restored.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2Hysteresis.Text;
        }

        private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts exactly 0 to 255.
                    if (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255 ^
                        Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0)
                    {
                        // Locks the form before the write, in the same way as the CO2 boxes.
                        Monitor.Enter(this);
                        // Rounds as the other boxes do: 254.6 becomes 255. Anything above 255,
                        // such as 255.4, was already rejected by the range test.
                        long reg = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                        // Mask 255 covers only the low byte at 5. It does not include bits 8 and 9
                        // (mask 768), which Cb_CO2_DO1settings writes at the same 5.
                        SetMaskValue(255, reg, 5);
                        lastvalue = Tb_CO2_CO2Hysteresis.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 255)";
                        var caption = "Only number (0 -> 255)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Only number (0 -> 255)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart: the same range test, rounding and write to 5 with mask 255.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts exactly 0 through 255, as in the KeyDown handler above.
                if (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255 ^
                    Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0)
                {
                    Monitor.Enter(this);
                    long reg = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                    SetMaskValue(255, reg, 5);
                    lastvalue = Tb_CO2_CO2Hysteresis.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 255)";
                    var caption = "Only number (0 -> 255)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Only number (0 -> 255)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }


        /// <summary>
        /// Selects one of four values in the two-bit field 768 (bits 8 and 9) at 5: Remote gives 0,
        /// CO2stat 256, Thermostat 512 and Hygrostat 768. Any other text matches no branch and
        /// writes nothing.
        /// </summary>
        private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_CO2_DO1settings.Text == "Remote")
                {
                    SetMaskValue(768, 0, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "CO2stat")
                {
                    SetMaskValue(768, 256, 5);

                }
                else if (Cb_CO2_DO1settings.Text == "Thermostat")
                {
                    SetMaskValue(768, 512, 5);

                }
                else if (Cb_CO2_DO1settings.Text == "Hygrostat")
                {
                    SetMaskValue(768, 768, 5);
                }
            }

        }

        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being set. The
        /// Checked test lets only the newly selected button write.
        /// </summary>
        private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Off.Checked)
                {
                    // Two separate calls clear bit 2 (4) and bit 3 (8) at 22. Bits 3 and 2 then
                    // read 00 for Off, 01 for Presence, 10 for Day/Night and 11 for Analog.
                    SetMaskValue(4, 0, 22);
                    SetMaskValue(8, 0, 22);
                }
            }
        }

        /// <summary>
        /// Presence sets bit 2 and clears bit 3, giving 01 in those two bits.
        /// </summary>
        private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Presence.Checked)
                {
                    SetMaskValue(4, 4, 22);
                    SetMaskValue(8, 0, 22);
                }
            }
        }

        /// <summary>
        /// Day/Night clears bit 2 and sets bit 3, giving 10 in those two bits.
        /// </summary>
        private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_DayNight.Checked)
                {
                    SetMaskValue(4, 0, 22);
                    SetMaskValue(8, 8, 22);
                }
            }
        }

        /// <summary>
        /// Analog writes both bits in one call with mask 12 (4 + 8), giving 11. It is the only TPG
        /// button that does not use two calls.
        /// </summary>
        private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Analog.Checked)
                {
                    SetMaskValue(12, 12, 22);
                }
            }
        }

        /// <summary>
        /// Handles the Enter key in the minimum-time box. The number is scaled by 100 and written
        /// whole to 46 through SetValue, with no mask.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts numbers greater than 0 and at most 655. At 0 or below both tests are
                    // true, so the XOR rejects 0 itself.
                    if (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655 ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The input is multiplied by 100 before rounding: 12.5 becomes 1250, and
                        // 655 becomes 65500. An entry as small as 0.004 passes the range test but
                        // rounds to 0.
                        SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100), 46);
                        lastvalue = Tb_TPG_MinTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 655)";
                        var caption = "Only number (0 -> 655)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_TPG_MinTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 655)";
                var caption = "Only number (0 -> 655)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the minimum-time KeyDown, with the same range, the same ×100
        /// scaling and the same target 46.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655 ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100), 46);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 655)";
                    var caption = "Only number (0 -> 655)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 655)";
                var caption = "Only number (0 -> 655)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum-time text for the revert path.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MinTime.Text;
        }

        /// <summary>
        /// Same test and ×100 scaling as the minimum time, but written to 47: for example, 300
        /// becomes 30000.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655 ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100), 47);
                        lastvalue = Tb_TPG_MaxTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 655)";
                        var caption = "Only number (0 -> 655)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_TPG_MaxTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 655)";
                var caption = "Only number (0 -> 655)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the maximum time. It writes to 47 even if Enter already did.
        /// </summary>
        private void TbTPGMaxTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655 ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100), 47);
                    lastvalue = Tb_TPG_MaxTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 655)";
                    var caption = "Only number (0 -> 655)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 655)";
                var caption = "Only number (0 -> 655)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum-time text for the revert path.
        /// </summary>
        private void TbTPGMaxTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MaxTime.Text;
        }

        /// <summary>
        /// Handles the Enter key in the time-step box. Hundredths of the value go into the high
        /// byte at 59.
        /// </summary>
        private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts numbers greater than 0 and at most 2.55. The XOR rejects 0 and
                    // anything below it.
                    if (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // 1.25 gives 125, and shifting left by 8 gives 32000. In double
                        // arithmetic, 2.55 × 100 is a little under 255, but it rounds back to 255,
                        // which gives 65280.
                        UInt16 reg = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                        // Mask 65280 (0xFF00) has only the high-byte bits set, matching where the
                        // shift puts the value.
                        SetMaskValue(Convert.ToUInt16(65280), reg, 59);
                        lastvalue = Tb_TPG_TimeStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 2,55)";
                        var caption = "Only number (0 -> 2,55)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_TPG_TimeStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 2,55)";
                var caption = "Only number (0 -> 2,55)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the time step, with the same scaling, shift and mask at 59.
        /// </summary>
        private void TbTPGTimeStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // A value of 0.5 becomes 50, then 12800 after the shift.
                    UInt16 reg = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                    SetMaskValue(Convert.ToUInt16(65280), reg, 59);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 2,55)";
                    var caption = "Only number (0 -> 2,55)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 2,55)";
                var caption = "Only number (0 -> 2,55)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time-step text for the revert path.
        /// </summary>
        private void TbTPGTimeStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeStep.Text;
        }

        /// <summary>
        /// Writes the decimal-places value into the low byte at 55 when focus leaves the box.
        /// </summary>
        private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                // The limits 0 and 2 are the only bounds checked here.
                if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // Rounds to the nearest integer with halves to even: 0.5 becomes 0, 1.5
                    // becomes 2 and 1.4 becomes 1. The cast to Int16 keeps these small values
                    // unchanged.
                    Int16 reg = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                    // TPG_Step_Minutes also writes to 55, using mask 0xFF00, so the low-byte mask
                    // 0x00FF here does not overlap it.
                    SetMaskValue(0x00FF, reg, 55);
                    lastvalue = Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 2)";
                    var caption = "Only number (0 -> 2)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 2)";
                var caption = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles the Enter key for decimal places with the same test and write as the Leave
        /// handler.
        /// </summary>
        private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Uses && rather than the XOR used by the other boxes, so both ends, 0 and 2,
                    // are accepted.
                    if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        Int16 reg = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                        SetMaskValue(0x00FF, reg, 55);
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 2)";
                        var caption = "Only number (0 -> 2)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 2)";
                var caption = "Only number (0 -> 2)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the decimal-places text for the revert path.
        /// </summary>
        private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }

        /// <summary>
        /// Saves the step-minutes text for the revert path.
        /// </summary>
        private void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }

        /// <summary>
        /// Handles the Enter key in the step-minutes box. The whole number of minutes goes into the
        /// high byte at 55.
        /// </summary>
        private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts numbers greater than 0 and at most 255, in the same XOR form as the
                    // time boxes.
                    if (Convert.ToDouble(TPG_Step_Minutes.Text) <= 255 ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // Rounding happens before the shift: 30 gives 7680 (0x1E00), and 30.5
                        // rounds to 30 first. An entry of 0.3 passes the range test but becomes 0.
                        UInt16 reg = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                        SetMaskValue(Convert.ToUInt16(65280), reg, 55);
                        lastvalue = TPG_Step_Minutes.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (0 -> 255)";
                        var caption = "Only number (0 -> 255)";
                        var buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        TPG_Step_Minutes.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Only number (0 -> 255)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for step minutes, writing the high byte at 55 with mask 0xFF00.
        /// </summary>
        private void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TPG_Step_Minutes.Text) <= 255 ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                {
                    Monitor.Enter(this);
                    UInt16 reg = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                    SetMaskValue(Convert.ToUInt16(65280), reg, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 255)";
                    var caption = "Only number (0 -> 255)";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    TPG_Step_Minutes.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                var message = "Only number (0 -> 255)";
                var caption = "Only number (0 -> 255)";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Calls TimeSchedule with no allowwrite check and no lock.
        /// </summary>
        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }

        /// <summary>
        /// Index 0 clears bit 0 at 208 and index 1 sets it. The two ifs test the index separately,
        /// so any other index, including -1 for no selection, writes nothing.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(1, 0, 208);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(1, 1, 208);
                }
            }
        }

        /// <summary>
        /// Unlike the mode combo, this uses else, so every index other than 0, including -1, sets
        /// bit 1 (value 2) at 208.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(2, 0, 208);
                }
                else
                {
                    SetMaskValue(2, 2, 208);
                }
            }
        }

        /// <summary>
        /// Same shape as the LCD combo, using bit 2 (value 4) at 208. Together with bit 0 and bit 1
        /// above, the three backlight combos touch different bits of 208.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(4, 0, 208);
                }
                else
                {
                    SetMaskValue(4, 4, 208);
                }
            }
        }

        /// <summary>
        /// This and the next five Enter handlers store the focused box's text in the same shared
        /// lastvalue field.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// On the Enter key, the box, the number 210, the text "LSB" and the numbers 0 and 100 are
        /// handed to SetValueFromControl. This method itself does no parsing, locking or reverting.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
            }
        }

        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes bit 9 (512) at the number held in latchenable as a pulse: first cleared, then set
        /// 100 ms later, so the bit ends up set. Thread.Sleep blocks the calling thread for that
        /// time. There is no allowwrite check and no lock.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(512, 0, latchenable);
            Thread.Sleep(100);
            SetMaskValue(512, 512, latchenable);
        }

        /// <summary>
        /// Passes relay number 1 to SetRelayValue. Neither relay click handler checks allowwrite or
        /// takes the lock.
        /// </summary>
        private void BTRelay1_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        /// <summary>
        /// Same as the first relay button, but with relay number 2.
        /// </summary>
        private void BtRelay2_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }
    }
}
