/*
 * Checks numbers typed into output, fan and backlight fields, then passes accepted values to
 * SetMaskValue or SetValueFromControl. Check boxes and backlight combo boxes feed SetMaskValue the
 * same way, as a mask, a value and a numeric index. Text fields share one cycle: Enter saves the
 * current text in the shared lastvalue field, and Return or Leave parses and range-checks it. A
 * rejected or unparsable entry shows a message box and puts lastvalue back. Several fields share
 * an index and differ only by mask, such as low and high bytes at 10 and 29, and single bits at
 * 142. Check box and combo box handlers write only while allowwrite is true, but the text handlers
 * never test it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFCR013_fw_0104 : Form
    {
        /// <summary>
        /// On Return, reads Cb_Outputs_ManualOverHeat_Value, rounds it to a whole number and passes
        /// it with mask 0xFF and index 10. A rejected value shows the message and restores
        /// lastvalue.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key triggers the check. Every other key passes through with no
                // action.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        // Holding the Monitor lock on the form keeps the write and the lastvalue
                        // update together against any other thread that enters Monitor on this
                        // same form.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number, and halves go to the
                        // even neighbour. So 99.6 gives 100, 50.5 gives 50 and -0.05 gives 0. The
                        // range check caps the result at 100, so it always fits the ushort.
                        ushort n = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        // Mask 0xFF covers the low byte where n sits. The
                        // Cb_Outputs_Manual_DO2_Value handlers use mask 0xFF00 on this same index
                        // 10.
                        SetMaskValue(0xFFL, n, 10);
                        // Storing the accepted text makes it the value restored after a later
                        // rejected entry.
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        // Restores the text saved on Enter or after the last accepted write.
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves the field. Pressing
        /// Return and then leaving therefore passes the same value twice, because neither handler
        /// compares against lastvalue.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort m = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xFFL, m, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry as the value to restore if the edit is rejected. Every text
        /// handler here shares the one lastvalue field, so it only holds the field that last gained
        /// focus.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Works like the DO1 KeyDown handler, but reads Cb_Outputs_ManualOverCool_Value and places
        /// the value in the high byte of index 10.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Shifting left by 8 moves the percentage into the high byte. For example,
                        // 60 becomes 15360 (0x3C00) and 100 becomes 25600 (0x6400), which both
                        // still fit a ushort.
                        ushort n = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        // Mask 0xFF00 matches the shifted value and pairs with the 0xFF mask used
                        // on index 10 for the other field.
                        SetMaskValue(0xFF00L, n, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the DO2 KeyDown handler, with the same range check and high-byte
        /// placement.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort m = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00L, m, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves TbFanMinimum's text for restoring after a rejected edit.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbFanMinimum.Text;
        }

        /// <summary>
        /// On Return, accepts a fan minimum above 0 up to 10, scales it by 100 and passes it with
        /// mask 0xFFFF and index 39.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the XOR pair gives the range above 0 up to 10. Zero is rejected because
                    // both sides are true, 10 passes and 10.5 fails. Unlike the percentage fields,
                    // zero itself is not accepted.
                    if (Convert.ToDouble(TbFanMinimum.Text) <= 10.0 ^ Convert.ToDouble(TbFanMinimum.Text) <= 0.0)
                    {
                        Monitor.Enter(this);
                        // Multiplying by 100 keeps two decimals as an integer: 2.5 gives 250 and
                        // 10 gives 1000. For 0.005 the product is 0.5, which rounds to even 0. The
                        // top value, 1000, fits within the 0xFFFF mask.
                        long fanMinimum = Convert.ToInt64(Convert.ToDouble(TbFanMinimum.Text) * 100.0);
                        SetMaskValue(0xFFFFL, fanMinimum, 39);
                        lastvalue = TbFanMinimum.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 10)";
                        string caption = "Only number (0 -> 10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        TbFanMinimum.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 10)";
                string caption = "Only number (0 -> 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                TbFanMinimum.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same fan minimum check, scaling and write when the field loses focus.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbFanMinimum.Text) <= 10.0 ^ Convert.ToDouble(TbFanMinimum.Text) <= 0.0)
                {
                    Monitor.Enter(this);
                    long fanMinimum = Convert.ToInt64(Convert.ToDouble(TbFanMinimum.Text) * 100.0);
                    SetMaskValue(0xFFFFL, fanMinimum, 39);
                    lastvalue = TbFanMinimum.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 10)";
                    string caption = "Only number (0 -> 10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    TbFanMinimum.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 10)";
                string caption = "Only number (0 -> 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                TbFanMinimum.Text = lastvalue;
            }
        }

        /// <summary>
        /// On leaving the field, passes the rounded value of Cb_Outputs_ManualDigitalHeat_Value
        /// with mask 0xFF and index 29. It accepts the same window, above -0.1 up to 100, as the
        /// index 10 fields.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    // Rounds as the index 10 fields do. The cool value field uses mask 0xFF00 on
                    // this same index 29.
                    ushort m = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
                    SetMaskValue(0xFFL, m, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the heat value's text for restoring after a rejected edit.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
        }

        /// <summary>
        /// Checking the box sets bit 8 at index 9, forces the heat value field to 100 and passes
        /// 100 with mask 0xFF at index 29. Unchecking only clears bit 8, makes no write to index 29
        /// and leaves the field text as it was.
        /// </summary>
        private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a change to Checked causes no SetMaskValue call at all.
            if (allowwrite)
            {
                if (Chb_Outputs_ManualHeatDigitalOutput.Checked)
                {
                    SetMaskValue(8L, 8L, 9);
                    // The text is set before the write, so the value shown and the value passed
                    // match. lastvalue then records it as the new restore point.
                    Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // Parses the text with Convert.ToInt64 directly, since it was just set to the
                    // whole number "100".
                    ushort n = (ushort)Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text);
                    SetMaskValue(0xFFL, n, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Only bit 8 is passed here, and index 29 gets no write.
                    SetMaskValue(8L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Cool counterpart of the heat check box: bit 16 at index 9, and 100 shifted to 25600
        /// under mask 0xFF00 at index 29.
        /// </summary>
        private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualCoolDigitalOutput.Checked)
                {
                    SetMaskValue(16L, 16L, 9);
                    Cb_Outputs_ManualDigitalCool_Value.Text = "100";
                    Monitor.Enter(this);
                    ushort n = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                    // The 0xFF00 mask pairs with the heat check box's 0xFF mask at index 29.
                    SetMaskValue(0xFF00L, n, 29);
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Only bit 16 is passed when unchecked, and index 29 gets no write.
                    SetMaskValue(16L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Return path for the heat value field, matching its Leave handler: range above -0.1 up to
        /// 100, low byte of index 29.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        ushort n = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text));
                        SetMaskValue(0xFFL, n, 29);
                        lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the cool value's text for restoring after a rejected edit.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
        }

        /// <summary>
        /// On Return, passes the cool percentage shifted into the high byte of index 29. For
        /// example, 40 becomes 10240 (0x2800).
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        ushort n = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                        SetMaskValue(0xFF00L, n, 29);
                        lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps the check box to bit 8 of index 40: set when checked, cleared otherwise, and only
        /// while allowwrite is true.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    SetMaskValue(8L, 8L, 40);
                }
                else
                {
                    SetMaskValue(8L, 0L, 40);
                }
            }
        }

        /// <summary>
        /// Same pattern with mask 16 on the same index 40, so this box and the previous one pass
        /// different bits of one index.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_RH.Checked)
                {
                    SetMaskValue(16L, 16L, 40);
                }
                else
                {
                    SetMaskValue(16L, 0L, 40);
                }
            }
        }

        /// <summary>
        /// This handler and the ones after it, down to comboBox4's, have empty bodies. The events
        /// they receive make no SetMaskValue call and leave lastvalue untouched.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// TbTempSensCorr has Enter, KeyDown and Leave handlers like the working text fields, but
        /// all three are empty. No text is saved, checked or passed on.
        /// </summary>
        private void TbTempSensCorr_Enter(object sender, EventArgs e)
        {
        }

        private void TbTempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbTempSensCorr_Leave(object sender, EventArgs e)
        {
        }

        private void TbTempStep_Enter(object sender, EventArgs e)
        {
        }

        private void TbTempStep_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbTempStep_Leave(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CbQuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void TbSuperLongPushTime_Enter(object sender, EventArgs e)
        {
        }

        private void TbSuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
        {
        }

        private void TbIconst_Enter(object sender, EventArgs e)
        {
        }

        private void TbIconst_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbIconst_Leave(object sender, EventArgs e)
        {
        }

        private void TbLongPushTime_Enter(object sender, EventArgs e)
        {
        }

        private void TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbLongPushTime_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The Pband handlers are also empty, so editing that field triggers no range check or
        /// message box.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
        }

        private void TbPband_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbPband_Leave(object sender, EventArgs e)
        {
        }

        private void TbTimeSchedStep_Enter(object sender, EventArgs e)
        {
        }

        private void TbTimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbTimeSchedStep_Leave(object sender, EventArgs e)
        {
        }

        private void TbEditReturnTime_Enter(object sender, EventArgs e)
        {
        }

        private void TbEditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbEditReturnTime_Leave(object sender, EventArgs e)
        {
        }

        private void TbShowTime_Enter(object sender, EventArgs e)
        {
        }

        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbShowTime_Leave(object sender, EventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
        }

        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The TbManualovercool and Tb_Outputs_ManualOverHeat_Value handlers are empty too. The
        /// writes for manual over-heat and over-cool come from the Cb_Outputs_Manual_DO handlers
        /// above.
        /// </summary>
        private void TbManualovercool_Enter(object sender, EventArgs e)
        {
        }

        private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbManualovercool_Leave(object sender, EventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
        }

        private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty, like comboBox4's handler below.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Index 0 clears bit 8 of index 142. Every other index sets it, including -1 when nothing
        /// is selected.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(8L, 0L, 142);
                }
                else
                {
                    SetMaskValue(8L, 8L, 142);
                }
            }
        }

        /// <summary>
        /// Acts only on indices 0 and 1, which clear or set bit 1 of index 142. Any other index,
        /// including -1, writes nothing. The two ifs are separate, and at most one can match.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(1L, 0L, 142);
                }

                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(1L, 1L, 142);
                }
            }
        }

        /// <summary>
        /// Bit 2 of index 142 is cleared for index 0 and set for any other index, including -1.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(2L, 0L, 142);
                }
                else
                {
                    SetMaskValue(2L, 2L, 142);
                }
            }
        }

        /// <summary>
        /// Bit 4 of index 142 is cleared for index 0 and set for any other index. The masks 1, 2, 4
        /// and 8 give the mode, LCD, knob and afterglow boxes one bit each of index 142.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(4L, 0L, 142);
                }
                else
                {
                    SetMaskValue(4L, 4L, 142);
                }
            }
        }

        /// <summary>
        /// Records the text on entry in lastvalue, the shared field the other handlers in this form
        /// restore from after a rejection.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        /// <summary>
        /// Saves the LCD afterglow text the same way on entry.
        /// </summary>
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

        /// <summary>
        /// Saves the knob afterglow text the same way on entry.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// On Return, passes the field to SetValueFromControl with index 144, the "LSB" position
        /// and the range 0 to 100. The parsing and any rejection happen inside that method.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
            }
        }

        /// <summary>
        /// Leave repeats the Return call, so leaving after Return passes the same text a second
        /// time.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same index 144 as the high intensity field but "MSB", so the two LCD intensity
                // fields pass opposite byte positions of one index.
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 144, "MSB", 0, 100);
        }

        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The LCD afterglow field uses index 146 with a range up to 255, wider than the 0
                // to 100 of the intensity fields.
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 146, "LSB", 0, 255);
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Knob intensities use index 145, with high in "LSB" and low in "MSB", mirroring
                // the LCD pair at 144.
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 145, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Passes the knob low intensity as the "MSB" of index 145, range 0 to 100, when
                // Return is pressed.
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 145, "MSB", 0, 100);
            }
        }
    }
}
