/*
 * Validates typed settings and pushes them to numbered device registers through SetMaskValue, and
 * sends the clock to the device. The temperature boxes share one pattern: Enter stores the current
 * text, then Return or Leave parses it, checks its range, scales it to hundredths and writes it,
 * or else shows a message and puts the stored text back. Most boxes share the lastvalue field as
 * that stored text, so each relies on its own Enter handler having run first. Combo boxes and
 * check boxes write single bits, and only while allowwrite is true. TimeSynchronize writes four
 * BCD-packed clock registers, each preceded by a write to register 2 and followed by a pause.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

namespace Caldelio
{
    public partial class Form_id_0332_fw_0201 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a key press in the depression cooling temperature box. Only Return acts: the
        /// text is parsed, checked to lie above -200 and at most 199.99, and written as hundredths
        /// to register 19. For example, "-12.5" becomes -1250. Any other key returns without doing
        /// anything.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The & operator evaluates both sides, so the text is parsed twice. Empty or
                    // non-numeric text throws FormatException here and lands in the catch, which
                    // shows the same message as an out-of-range number.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200.00)
                    {
                        // The form's monitor is held across the register write and the update of
                        // lastvalue, so other code that locks the form sees both change together.
                        Monitor.Enter(this);

                        // Convert.ToInt64 rounds to the nearest integer instead of truncating. A
                        // product such as 21.3 * 100 that floating point leaves slightly off a
                        // whole number therefore still gives 2130.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Mask 65535 covers all sixteen bits, so the whole register word is given
                        // the scaled value.
                        SetMaskValue(65535, val, 19);
                        // The accepted text becomes the restore point for the next invalid entry.
                        // lastvalue is shared with other temperature and backlight boxes, so it
                        // only matches this box because TbSetDepressionCoolingTemp_Enter reloads
                        // it on focus.
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // MessageBox.Show blocks until the user closes the notice, so the text
                        // reverts only after the dialog is dismissed.
                        result = MessageBox.Show(message, caption, buttons);

                        // Puts back the text saved on focus or after the last accepted value;
                        // nothing is written for the rejected entry.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;

                    }
                }
            }
            catch (Exception ex)
            {
                // A text that cannot be parsed ends here and gets the same range message as an
                // out-of-range number, followed by the same revert.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box. A value already confirmed with
        /// Return is therefore written a second time when the box later loses focus.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Return path. -200 itself fails the strict test, while 199.99
                // passes.
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200.00)
                {
                    Monitor.Enter(this);

                    // Scaling matches the key handler, so both paths send an identical value for
                    // the same text, e.g. 7.25 gives 725.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(65535, val, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    // Reverts to lastvalue. If focus came from another box sharing that field
                    // without this box's Enter firing, the restored text would be that box's
                    // value.
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text at focus time as the fallback for both the Return and Leave paths of this
        /// box.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Accepts a minimum relative correction above -200 and up to 0. The sign is flipped before
        /// the write, so register 32 gets a non-negative count of hundredths: -3.5 gives 350 and 0
        /// gives 0.
        /// </summary>
        private void TbMinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A positive number parses but fails this test, so "2" shows the message and
                    // reverts.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 & Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200.00)
                    {
                        Monitor.Enter(this);

                        // Multiplying by -100 scales and negates in one step; -199.99 becomes
                        // 19999.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        SetMaskValue(65535, val, 32);
                        // This box keeps its own restore value in valueminreltempcorr rather than
                        // lastvalue, so focusing other boxes does not change its fallback.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // Restores from valueminreltempcorr, which
                        // TbMinRelativeTempCorrection_Enter or the last accepted write set.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Leave version of the minimum correction write, using the same sign flip and register 32.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 & Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200.00)
                {
                    Monitor.Enter(this);

                    // Example: -0.25 becomes 25 before SetMaskValue is called.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    SetMaskValue(65535, val, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;

                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Stores the focus-time text in the field dedicated to this box.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// The upper correction limit must be at least 0 and at most 199.99. It is written to
        /// register 33 as hundredths, for example 3.5 becomes 350.
        /// </summary>
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Zero passes here (>= 0), and the minimum box also accepts 0, so both
                    // correction limits may be zero at the same time.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0)
                    {
                        Monitor.Enter(this);

                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(65535, val, 33);
                        // valuemaxreltempcorr is the restore value for this box alone, separate
                        // from lastvalue.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;

                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Leave version of the maximum correction write to register 33, with the same inclusive 0
        /// to 199.99 range.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0)
                {
                    Monitor.Enter(this);

                    // Example: 199.99 becomes 19999 and 0 becomes 0.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, val, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Stores the focus-time text so a rejected entry in this box can revert to it.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Return handler for the minimum user temperature. It has the same range and hundredths
        /// scaling as the depression cooling box, but writes register 34 and uses the shared
        /// lastvalue.
        /// </summary>
        private void TbMinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200.00)
                    {
                        Monitor.Enter(this);

                        // Negative input stays negative here, since there is no sign flip: -5
                        // gives -500.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, val, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        // Restores from the shared lastvalue, which TbMinUserSettingsTemp_Enter
                        // filled on focus.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for register 34. It repeats the Return logic, so leaving after a Return
        /// writes the same value again.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200.00)
                {
                    Monitor.Enter(this);

                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, val, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Reloads the shared lastvalue with this box's text, taking it over from whichever box
        /// held focus before.
        /// </summary>
        private void TbMinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Return handler for the maximum user temperature. It writes register 35 with the same
        /// range and scaling as register 34; each box checks only its own text.
        /// </summary>
        private void TbMaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200.00)
                    {
                        Monitor.Enter(this);

                        // Example: 22 becomes 2200 hundredths.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, val, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for register 35, with the same parse, range and revert as the key handler.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200.00)
                {
                    Monitor.Enter(this);

                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, val, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;

                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Makes lastvalue hold this box's text while it has focus.
        /// </summary>
        private void TbMaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }
        /// <summary>
        /// While allowwrite is true, maps the DI1 regulation choice to bit 8 (mask 256) of register
        /// 25: "Regulation enable" sets it and "Regulation disable" clears it. Any other text
        /// writes nothing. While allowwrite is false, the selection changes only on screen.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue(256, 256, 25);
                }

                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }

        }

        /// <summary>
        /// Same as DI1 but on bit 9 (mask 512) of register 25. The mask passed names only that bit.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsDI1regulationDI2.Text == "Regulation enable")
                {
                    SetMaskValue(512, 512, 25);
                }

                if (CbInputsDI1regulationDI2.Text == "Regulation disable")
                {
                    SetMaskValue(512, 0, 25);
                }
            }
        }

        /// <summary>
        /// Sets bit 10 (mask 1024) of register 25 for "Normally open" and clears it for "Normally
        /// close". Text matching neither option writes nothing.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue(1024, 0, 25);
                }

                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        /// <summary>
        /// DI2 normal state on bit 11 (mask 2048) of register 25, with the same polarity as DI1:
        /// open sets the bit, close clears it.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsNormalStateDI2.Text == "Normally close")
                {
                    SetMaskValue(2048, 0, 25);
                }

                if (CbInputsNormalStateDI2.Text == "Normally open")
                {
                    SetMaskValue(2048, 2048, 25);
                }
            }
        }

        /// <summary>
        /// Register 44 holds one bit per edit-mode check box. The value equals the mask when
        /// checked and 0 when unchecked. Bits: temperature correction 1, day 2, night 4, depression
        /// 8, cooling day 16, cooling night 32, cooling depression 64, time 128, presence 256, time
        /// program 1024.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(1, 1, 44);
                }
                else
                {
                    SetMaskValue(1, 0, 44);
                }
            }
        }

        /// <summary>
        /// Day temperature edit mode on bit 1 (mask 2) of register 44.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(2, 2, 44);
                }
                else
                {
                    SetMaskValue(2, 0, 44);
                }
            }
        }

        /// <summary>
        /// Night temperature edit mode on bit 2 (mask 4).
        /// </summary>
        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(4, 4, 44);
                }
                else
                {
                    SetMaskValue(4, 0, 44);
                }
            }
        }

        /// <summary>
        /// Depression temperature edit mode on bit 3 (mask 8).
        /// </summary>
        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(8, 8, 44);
                }
                else
                {
                    SetMaskValue(8, 0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling day temperature edit mode on bit 4 (mask 16).
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(16, 16, 44);
                }
                else
                {
                    SetMaskValue(16, 0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling night temperature edit mode on bit 5 (mask 32).
        /// </summary>
        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(32, 32, 44);
                }
                else
                {
                    SetMaskValue(32, 0, 44);
                }
            }
        }

        /// <summary>
        /// Cooling depression temperature edit mode on bit 6 (mask 64).
        /// </summary>
        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(64, 64, 44);
                }
                else
                {
                    SetMaskValue(64, 0, 44);
                }
            }
        }


        /// <summary>
        /// Time edit mode on bit 7 (mask 128).
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(128, 128, 44);
                }
                else
                {
                    SetMaskValue(128, 0, 44);
                }
            }
        }

        /// <summary>
        /// Presence mode on bit 8 (mask 256) of register 44.
        /// </summary>
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }
        }

        /// <summary>
        /// Time program edit mode uses mask 1024, bit 10 of register 44.
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }

        /// <summary>
        /// Backlight flags live in register 142. Afterglow uses mask 8: index 0 clears it, and
        /// every other index sets it, including -1 when nothing is selected.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(8, 0, 142);
                }
                else
                {
                    SetMaskValue(8, 8, 142);
                }
            }

        }

        /// <summary>
        /// Backlight mode uses mask 1. Only indexes 0 and 1 write, so index -1 or a third entry
        /// leaves the bit untouched.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(1, 0, 142);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(1, 1, 142);
                }
            }

        }

        /// <summary>
        /// LCD backlight uses mask 2: index 0 clears it, and any other index sets it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(2, 0, 142);
                }
                else
                {
                    SetMaskValue(2, 2, 142);
                }
            }

        }

        /// <summary>
        /// Knob backlight uses mask 4, with the same rule: index 0 clears it, and any other index
        /// sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(4, 0, 142);
                }
                else
                {
                    SetMaskValue(4, 4, 142);
                }
            }

        }

        /// <summary>
        /// Each backlight box stores its text in the shared lastvalue on focus. SetValueFromControl
        /// reverts to that text when a value is rejected.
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
        /// Return writes the LCD high intensity, 0 to 100, into the low byte. The register passed
        /// is 144, which SetValueFromControl lowers to 143.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 144, "LSB", 0, 100);
            }
        }

        /// <summary>
        /// Parses the box, checks that the value lies within min and max inclusive, and writes it
        /// into the low byte, high byte or whole word of register reg - 1, selected by pos. It
        /// updates lastvalue on success and reverts to it on failure.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            try
            {
                // Empty or non-numeric text throws here and goes to the catch, which shows the
                // same range message.
                double dblval = Convert.ToDouble(control.Text);
                // The int bounds are compared against the double, so with max 100 the input 100.4
                // is rejected, while 99.6 passes and is later rounded to 100.
                if (dblval >= min & dblval <= max)
                {
                    if (pos == "MSB")
                    {
                        // Shifts the value into the high byte, e.g. 75 << 8 = 19200 (0x4B00). Mask
                        // 65280 is 0xFF00, so only the upper eight bits are passed as the target.
                        ushortvalue = (UInt16)(Convert.ToInt64(dblval) << 8);
                        SetMaskValue(65280, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // The low-byte value is sent unshifted with mask 255 (0x00FF), e.g. 75
                        // stays 75.
                        ushortvalue = (UInt16)Convert.ToInt64(dblval);
                        SetMaskValue(255, ushortvalue, reg - 1);
                    }
                    else
                    {
                        // Any pos other than "MSB" or "LSB" sends the value with the full 16-bit
                        // mask.
                        ushortvalue = (UInt16)Convert.ToInt64(dblval);
                        SetMaskValue(65535, ushortvalue, reg - 1);
                    }

                    // Stores the accepted text as the new fallback, since repeated Return presses
                    // on the same box do not trigger Enter again.
                    lastvalue = control.Text;
                }
                else
                {
                    // The message is built from the bounds, e.g. "Only number (0 -> 100)" for the
                    // LCD intensity call.
                    string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    control.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // A parse failure is reported with the same bounds message as an out-of-range
                // value, then the text is reverted.
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// Sends the time to the device as BCD in registers 48 to 51, taken either from the PC
        /// clock or from the manual fields. The button and ReadingTimer are disabled during the
        /// sequence, and the finally block re-enables them.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            // ReadingTimer stays off for the whole write sequence.
            ReadingTimer.Enabled = false;
            // Refresh repaints immediately. The sleeps below block the UI thread, so without it
            // the disabled button might not be shown.
            Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString returns the enum name regardless of culture, so these English
                // comparisons hold on any system language. Monday maps to 1 and Sunday to 7.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                // Packs the minute tens, minute units, second tens and second units into four
                // nibbles, one second ahead. For example, 37:45 gives 0x3746.
                System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
                Int64 data = (ahead.Minute / 10 << 12) + (ahead.Minute % 10 << 8) + (ahead.Second / 10 << 4) + (ahead.Second % 10);

                // Every data-register write in both branches is preceded by this call with mask 1
                // and value 1 on register 2.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 48);
                // Each pause blocks the UI thread. The PC branch waits 1.2 s in total, and the
                // manual branch waits 1.8 s (300 + 3 × 500 ms).
                System.Threading.Thread.Sleep(300);

                // Register 49 carries the day number in the high byte and the hour as BCD in the
                // low byte. Wednesday at 14 h gives (3 << 8) + (1 << 4) + 4 = 0x0314. The hour is
                // read from the clock at this point, after the first pause.
                data = (den << 8) + (System.DateTime.Now.Hour / 10 << 4) + (System.DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 49);
                System.Threading.Thread.Sleep(300);

                // The year comes from the PC clock in PC-time mode. Only the two digits
                // after 2000 are stored as BCD, for example 2024 becomes 0x24 in register 51.
                data = ((System.DateTime.Now.Year - 2000) / 10 << 4) + ((System.DateTime.Now.Year - 2000) % 10);
                // In this branch register 51 is written before register 50; the manual branch
                // writes 50 before 51.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 51);
                System.Threading.Thread.Sleep(300);

                // Month in the high byte and day in the low byte, both BCD: 9 March gives 0x0309.
                data = (System.DateTime.Now.Month / 10 << 12) + (System.DateTime.Now.Month % 10 << 8) + (System.DateTime.Now.Day / 10 << 4) + (System.DateTime.Now.Day % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // The manual entry uses the same packing as the PC branch, including the added
                // second. Text that cannot be parsed throws and is caught below.
                TimeSpan entered = new TimeSpan(0, System.Convert.ToInt16(TbSynchronizeMinute.Text), System.Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalizes the added second, so 30:59 becomes 31:00 and packs as
                // 0x3100.
                Int64 data = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);

                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 48);
                System.Threading.Thread.Sleep(300);

                // If the combo text matches none of the seven names, den is not assigned and keeps
                // whatever value it held before.
                if ((CbSynchronizeDay.Text) == "Monday") den = 1;
                else if ((CbSynchronizeDay.Text) == "Tuesday") den = 2;
                else if ((CbSynchronizeDay.Text) == "Wednesday") den = 3;
                else if ((CbSynchronizeDay.Text) == "Thursday") den = 4;
                else if ((CbSynchronizeDay.Text) == "Friday") den = 5;
                else if ((CbSynchronizeDay.Text) == "Saturday") den = 6;
                else if ((CbSynchronizeDay.Text) == "Sunday") den = 7;

                // The hour comes from the text box: "9" gives 0x09, and Monday at 9 h gives
                // 0x0109.
                data = (den << 8) + ((System.Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (System.Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 49);
                System.Threading.Thread.Sleep(500);

                // Month and day from the text boxes: "12" and "25" give 0x1225.
                data = (System.Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (System.Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + ((System.Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + (System.Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 50);
                System.Threading.Thread.Sleep(500);

                // Year from the text box, reduced by 2000: "2031" gives 0x31.
                data = ((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, data, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Raised by Convert.ToInt16 on non-numeric text. Registers written before the
                // failing parse stay written; a bad hour, for example, leaves register 48 already
                // set.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Raised by Convert.ToInt16 when a field is outside the Int16 range, e.g. "40000".
                // It is reported with the same message as a format error.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // These lines restore the button and resume polling, also after an exception.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
    }
}
