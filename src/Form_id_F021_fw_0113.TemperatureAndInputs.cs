/*
 * Checks temperature and correction values typed into text boxes and writes them as scaled
 * integers through SetMaskValue. It also turns combo box, radio button and check box choices into
 * single-bit writes. Each numeric field commits on Return and again when it loses focus: the
 * parsed value is checked against a fixed range, multiplied by 100 and written while the form is
 * locked. Unparsable or out-of-range text shows a message box and puts back the text saved
 * earlier. The fields lastvalue, valueminreltempcorr and valuemaxreltempcorr hold those saved
 * texts, and several controls share lastvalue. Selection handlers write only while allowwrite is
 * true, and a reset routine pauses ReadingTimer, writes one bit and polls a status bit at most
 * three times.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_F021_fw_0113 : Form
    {
        /// <summary>
        /// Commits the day cooling temperature when focus leaves the box; any rejection puts back
        /// lastvalue, the text saved on entering a field or on the last accepted write.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                {
                    // The scaled write and the update of the saved text both run while the form
                    // instance is locked with Monitor.
                    Monitor.Enter(this);
                    // Stores hundredths as a whole number: 21.5 becomes 2150 and -5.25 becomes
                    // -525. Convert.ToInt64 rounds any leftover fraction to the nearest integer,
                    // with ties going to even.
                    long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                    // Passes mask 0xffff, the scaled value and target 0x11; the night and
                    // depression fields use the same mask with 0x12 and 0x13.
                    this.SetMaskValue(0xffffL, num, 0x11);
                    // Records the accepted text, so a later rejected entry reverts to this value
                    // rather than to the text present on entry.
                    this.lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range value is not written, and the box shows the saved text
                    // again.
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse errors, such as empty text or letters, take the same path as an
                // out-of-range value.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text before editing so the KeyDown and Leave handlers can restore it on
        /// rejection. Because lastvalue is shared with other temperature boxes and the manual
        /// overheat combo box, it holds only the text of the control entered most recently.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the night cooling temperature on Return; any other key falls through with no
        /// parse, write or message.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Uses the same XOR range as the day field, accepting values above -200.0 up
                    // to 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                        // Pressing Return and then leaving the box writes the same value twice,
                        // once here and once in the Leave handler.
                        this.SetMaskValue(0xffffL, num, 0x12);
                        this.lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits the night cooling temperature on focus loss, with the same range, scaling and
        /// target 0x12 as the Return path.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x12);
                    this.lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression cooling text into the shared lastvalue on entry.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the depression cooling temperature on Return, writing hundredths to target 0x13.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                        this.SetMaskValue(0xffffL, num, 0x13);
                        this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits the depression cooling temperature on focus loss, with the same range, scaling
        /// and target as the Return path.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x13);
                    this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The minimum correction keeps its saved text in valueminreltempcorr rather than in the
        /// shared lastvalue, so entering other fields does not overwrite it.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the minimum relative correction on Return.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // With 0.0 as the upper test, the accepted range is above -200.0 up to 0: -3
                    // passes (true ^ false), 0 passes, 0.5 fails (false ^ false) and -200 fails
                    // (true ^ true).
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // The factor -100 turns the non-positive entry into a non-negative count
                        // of hundredths: -1.5 becomes 150 and 0 stays 0. The value written to 0x20
                        // is therefore the magnitude of the correction.
                        long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                        this.SetMaskValue(0xffffL, num, 0x20);
                        this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected input reverts to the text saved in valueminreltempcorr.
                        MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                        Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Commits the minimum correction on focus loss, with the same sign flip and target 0x20 as
        /// the Return path.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                    this.SetMaskValue(0xffffL, num, 0x20);
                    this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                    Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the maximum correction text in its own field, valuemaxreltempcorr.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the maximum relative correction on Return. Unlike the minimum it is scaled by
        /// +100, so 2.25 becomes 225.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 <= x <= 199.99, as the minimum correction, which accepts zero.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                        // Writes the non-negative hundredths with mask 0xffff to target 0x21.
                        this.SetMaskValue(0xffffL, num, 0x21);
                        this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The strict < 0.0 test lets 0 through: 0 gives true ^ false and is accepted,
                // while -0.01 gives true ^ true and is rejected.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x21);
                    this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Saves the minimum user-setting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Commits the minimum user-setting temperature on Return, using the same range and scaling
        /// as the cooling temperatures and target 0x22.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                        this.SetMaskValue(0xffffL, num, 0x22);
                        this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits the minimum user setting to 0x22 on focus loss.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x22);
                    this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the maximum user-setting text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Commits the maximum user-setting temperature on Return to target 0x23, with the same
        /// range and hundredths scaling as the other temperatures.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                        this.SetMaskValue(0xffffL, num, 0x23);
                        this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits the maximum user setting to 0x23 on focus loss.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, num, 0x23);
                    this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Maps the DI1 regulation choice onto bit 0x100 of target 0x19: "Regulation enable" sets
        /// it and "Regulation disable" clears it. Nothing is written while allowwrite is false, or
        /// when the text matches neither string exactly.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(0x100L, 0x100L, 0x19);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x100L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Works like the DI1 handler but uses bit 0x200 of the same target 0x19, so the two inputs
        /// keep separate bits of one target.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(0x200L, 0x200L, 0x19);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x200L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Bit 0x400 of target 0x19 holds the DI1 normal state; "Normally open" sets it and
        /// "Normally close" clears it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x400L, 0L, 0x19);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x400L, 0x400L, 0x19);
                }
            }
        }

        /// <summary>
        /// Stores the DI2 normal state in bit 0x800 of the same target, with the same polarity:
        /// open sets the bit and close clears it.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x800L, 0L, 0x19);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x800L, 0x800L, 0x19);
                }
            }
        }

        /// <summary>
        /// Bit 0x80 of target 0x1c is cleared when the 2-pipe button is checked and set when it is
        /// unchecked. CheckedChanged fires on both transitions, so each change writes one state.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    this.SetMaskValue(0x80L, 0L, 0x1c);
                }
                else
                {
                    this.SetMaskValue(0x80L, 0x80L, 0x1c);
                }
            }
        }

        /// <summary>
        /// The manual SWCO check box drives bit 0x20 of target 9: checked sets the bit and
        /// unchecked clears it.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    this.SetMaskValue(0x20L, 0x20L, 9);
                }
                else
                {
                    this.SetMaskValue(0x20L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Writes 0 and then 1 to bit 0 of target 0x1f, a pulse that leaves the bit set; swapping
        /// the two calls would leave it cleared.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(1L, 0L, 0x1f);
            this.SetMaskValue(1L, 1L, 0x1f);
        }

        /// <summary>
        /// Uses target 0x1f for the DI1 enable bit and target 30 for the Log(1)/Log(0) level.
        /// "Disabled" clears only the enable bit and leaves the level bit as it was.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(1L, 0L, 0x1f);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(1L, 1L, 0x1f);
                    // Log(1) sets the level bit by writing the mask value itself; the Log(0)
                    // branch below writes 0 to the same bit.
                    this.SetMaskValue(1L, 1L, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(1L, 1L, 0x1f);
                    this.SetMaskValue(1L, 0L, 30);
                }
            }
        }

        /// <summary>
        /// Applies the DI1 mapping to bit 2 (mask 2) in targets 0x1f and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(2L, 0L, 0x1f);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(2L, 2L, 0x1f);
                    this.SetMaskValue(2L, 2L, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(2L, 2L, 0x1f);
                    this.SetMaskValue(2L, 0L, 30);
                }
            }
        }

        /// <summary>
        /// A second DI1 latch handler that treats target 30 as the enable bit and 0x25 as the
        /// level. It also enables the clear button only while logging is on.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(1L, 0L, 30);
                    // Disabling logging greys out the clear button, so no clear pulse can be sent
                    // from it while logging is off.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(1L, 1L, 30);
                    this.SetMaskValue(1L, 1L, 0x25);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(1L, 1L, 30);
                    this.SetMaskValue(1L, 0L, 0x25);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The DI2 counterpart of the handler above, using mask 2 on targets 30 and 0x25 and
        /// toggling Bt_Digital_LatchDI2Clear.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(2L, 0L, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(2L, 2L, 30);
                    this.SetMaskValue(2L, 2L, 0x25);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(2L, 2L, 30);
                    this.SetMaskValue(2L, 0L, 0x25);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pulses bit 0 of target 30 by clearing and then setting it, which leaves the bit set.
        /// This matches the enable bit used by the second latch handlers.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            this.SetMaskValue(1L, 0L, 30);
            this.SetMaskValue(1L, 1L, 30);
        }

        /// <summary>
        /// Pulses bit 2 of target 30 the same way for DI2; the mask and value 2 select the second
        /// bit.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(2L, 0L, 30);
            this.SetMaskValue(2L, 2L, 30);
        }

        /// <summary>
        /// Runs the reset sequence inside the click handler on the UI thread, so the form stays
        /// blocked until polling ends.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.reset();
        }

        /// <summary>
        /// Pauses periodic reading and writes the bit that starts the reset. It then polls until
        /// status bit 0x2000 is set or three polls fail, and finally restarts the timer.
        /// </summary>
        private void reset()
        {
            // Stops ReadingTimer first, so no timer reads are scheduled while the write and
            // polling below run.
            this.ReadingTimer.Enabled = false;
            // Sets bit 2 of target 2, the write that starts the reset sequence.
            this.SetMaskValue(2L, 2L, 2);
            // The counter starts at 2 and the loop continues while it is at most 4. Polls
            // therefore run with the counter at 2, 3 and 4: at most three polls, with a 100 ms
            // sleep after each failed one.
            int attempt = 2;
            do
            {
                // Each pass rebuilds and registers the status variables and has mDriver refresh
                // mStatusItem. It then reads the first entry of m100Variables as a raw Int64,
                // overwriting the attributes field.
                this.CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(this.mStatusItem);
                long status = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)this.m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
                // Masking with the positive 0x2000 leaves either 0 or 0x2000, so this test is true
                // exactly when that status bit is clear.
                if ((status & 0x2000L) <= 0L)
                {
                    Thread.Sleep(100);
                    attempt++;
                    // In a do-while, continue jumps to the while condition, so the counter is
                    // checked before the next poll.
                    continue;
                }
                // On success, writes 0x3e9 through SetValue with index 1, reports success and
                // breaks out with the counter still at most 4.
                this.SetValue(1, 0x3e9);
                MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                break;
            }
            while (attempt <= 4L);
            // The counter reaches 5 only after three failed polls, because a success breaks before
            // incrementing: failures at 2, 3 and 4 leave it at 5.
            if ((attempt >= 5))
            {
                MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            // The timer is re-enabled whether the reset succeeded or not.
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Saves the manual overheat combo text into lastvalue, the same field the temperature
        /// boxes use when reverting.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
    }
}
