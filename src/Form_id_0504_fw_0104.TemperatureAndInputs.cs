/*
 * Validates and forwards edits from temperature text boxes, digital-input combo boxes and
 * manual-override output controls, passing each result to SetMaskValue as a mask, a value and an
 * index. Each text entry is parsed as a double and range-checked with an XOR of two comparisons.
 * It is then scaled to an integer and sent while holding a Monitor lock on the form. The accepted
 * text is kept in lastvalue or in a per-field string so that a later bad entry can be put back.
 * Enter handlers record the text before editing starts, and both the Return key and leaving the
 * box trigger the check and the write. Combo-box and check-box handlers act only while allowwrite
 * is true and send fixed bit patterns.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0104 : Form
    {
        #region group temperature
        #region Tb_Temperature_SetDayCoolingTemp
        /// <summary>
        /// Acts only when Return is pressed and ignores every other key. On rejection it restores
        /// lastvalue, which several text boxes share, so the restored text is whatever was most
        /// recently stored there by any of them.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one comparison holds, so the accepted
                    // range is greater than -200 and at most 199.99. For 25 it is true^false,
                    // which is accepted. For -200 it is true^true and for 250 it is false^false,
                    // so both are rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        // Locks on the form instance around the scaled write and the update of
                        // lastvalue. Monitor locks are reentrant, so the UI thread can take this
                        // lock again if it already holds it.
                        System.Threading.Monitor.Enter(this);
                        // Stores the temperature in integer hundredths: 21.5 becomes 2150 and
                        // -5.25 becomes -525. Convert.ToInt64 rounds to the nearest integer and
                        // sends exact halves to the even neighbour.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Sends the full 16-bit mask 0xFFFF with index 17. The Leave handler for
                        // this box uses the same index.
                        SetMaskValue(0xFFFF, value, 17);
                        // Records the accepted text only after the write, so a later rejected
                        // entry reverts to this value.
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The value parsed but fell outside the XOR range, so the previous
                        // accepted text is put back into the box.
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the KeyDown check and write without testing for a key. A value already confirmed
        /// with Return is therefore checked and sent again when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as the Return path: greater than -200 and at most 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        #endregion
        #region Tb_Temperature_SetNightCoolingTemp
        /// <summary>
        /// Saves the text shown before editing as the restore value. Because lastvalue is shared,
        /// this must run before this box's KeyDown or Leave handler, or a rejection would restore
        /// another box's text.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
        /// <summary>
        /// Behaves like the day-cooling handler, with the same range and scaling, but writes to
        /// index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// On losing focus, checks the entry and writes it to index 18 again, matching the Return
        /// path.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        #endregion
        #region Tb_Temperature_SetDepressionCoolingTemp
        /// <summary>
        /// Saves the pre-edit text into the shared lastvalue for use if the entry is rejected.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Same range and ×100 scaling as the other cooling set points, written to index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave path for index 19; it repeats the Return-path check and write.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        #endregion
        #region Tb_Temperature_MinRelativeTempCorrection
        /// <summary>
        /// Uses its own field, valueminreltempcorr, instead of the shared lastvalue, so edits in
        /// other boxes do not change what this box restores.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the XOR accepts values greater than -200 and at most 0. For -3 it is
                    // true^false, which is accepted, and 0 is accepted the same way. For 1 it is
                    // false^false and for -200 it is true^true, so both are rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 turns the accepted non-positive entry into a
                        // non-negative count of hundredths: -1.5 becomes 150 and 0 stays 0.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // The minimum relative correction goes to index 32 with the full 16-bit
                        // mask.
                        SetMaskValue(0xFFFF, value, 32);
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Leave path for index 32, with the same range, sign flip and saved-text handling as the
        /// Return path.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts values greater than -200 and at most 0, the same as on Return.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(0xFFFF, value, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        #endregion
        #region Tb_Temperature_MaxRelativeTempCorrection
        /// <summary>
        /// Keeps its own restore string, valuemaxreltempcorr, separate from the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values from 0 up to 199.99. A negative number makes
                    // both tests true and is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Positive hundredths, sent to index 33: 12.5 becomes 1250 and 199.99
                        // becomes 19999.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, value, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// On losing focus, runs the same check as the Return path, accepting 0 up to 199.99, and
        /// writes to index 33 again.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, value, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        #endregion
        #region Tb_Temperature_MinUserSettingsTemp
        /// <summary>
        /// Stores the pre-edit text in the shared lastvalue as the value to restore.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same accepted range as the cooling set points, greater than -200 and at most
                    // 199.99. The value is scaled by 100 and sent to index 34.
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave path for index 34; it repeats the check and the write.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        #endregion
        #region Tb_Temperature_MaxUserSettingsTemp
        /// <summary>
        /// Saves the current text into the shared lastvalue before editing.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range and ×100 scaling as the minimum user setting, but written to
                    // index 35.
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, value, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave path for index 35, with the same check and write as on Return.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, value, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        #endregion
        #endregion

        #region group Inputs
        #region Cb_inputs_DI1_regulation
        /// <summary>
        /// Sends nothing while allowwrite is false, so setting this combo box's selection in code
        /// while writing is disabled reaches no SetMaskValue call.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The text must match exactly. Any other text causes neither branch to run, so
                // nothing is written.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    // Enable passes a value equal to the mask 0x0100, and disable passes zero with
                    // the same mask, both at index 25.
                    SetMaskValue(0x0100, 0x0100, 25);
                }

                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x0100, 0x0000, 25);
                }
            }
        }
        #endregion
        #region Cb_inputs_DI2_regulation
        /// <summary>
        /// Same pattern as DI1 but with mask 0x0200 at index 25. The four input handlers here each
        /// use a different single bit, 0x0100, 0x0200, 0x0400 and 0x0800, of that same index.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x0200, 0x0200, 25);
                }

                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x0200, 0x0000, 25);
                }
            }
        }
        #endregion
        #region Cb_inputs_DI1_NormalState
        /// <summary>
        /// Here the mapping is inverted relative to the regulation boxes: "Normally close" sends 0
        /// and "Normally open" sends the bit 0x0400.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x0400, 0x0000, 25);
                }

                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x0400, 0x0400, 25);
                }
            }
        }
        #endregion
        #region Cb_inputs_DI2_NormalState
        /// <summary>
        /// Sends bit 0x0800 at index 25 only while allowwrite is true: "Normally open" sets it and
        /// "Normally close" clears it.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x0800, 0x0000, 25);
                }

                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x0800, 0x0800, 25);
                }
            }
        }
        #endregion
        #endregion

        #region group outputs
        #region Chb_Outputs_ManualOverFan
        /// <summary>
        /// The branch tests Chb_Outputs_ManualOverVAV.Checked. When that box is checked, it sets
        /// bit 0x0001 of index 9 and forces Cb_Outputs_ManualOverVAV_Value to 100.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverVAV.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 9);
                    // The text is set first and then parsed back on the next lines, so the value
                    // sent is always 100 here.
                    Cb_Outputs_ManualOverVAV_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // Shifts the value into the high byte: 100 << 8 = 25600 = 0x6400, which is
                    // sent with mask 0xFF00 to index 9, the same index as the flag bit.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 9);
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    // Unchecking clears only the flag bit 0x0001. The high-byte value written
                    // earlier is not touched here.
                    SetMaskValue(0x0001, 0x0000, 9);
                }
            }
        }
        #endregion
        #region Chb_Outputs_ManualOverHeat
        /// <summary>
        /// Checking sets flag bit 0x0002 at index 9, forces the heat value box to 100 and writes
        /// 100 into the low byte of index 10. Unchecking clears only the flag.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // No shift is applied: 100 is 0x64, which fits within the mask 0x00FF.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0x00FF, value, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }
        }
        #endregion
        #region Chb_Outputs_ManualOverCool
        /// <summary>
        /// Checking sets flag bit 0x0004 at index 9 and writes 100 into the high byte of index 10.
        /// The low byte of that index holds the heat value.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // 100 << 8 gives 0x6400, which fills the 0xFF00 half of index 10 and leaves
                    // the heat byte under 0x00FF alone.
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }

                else
                {
                    // Unchecking clears only flag bit 0x0004. The cool value byte at index 10
                    // keeps what was last written.
                    SetMaskValue(0x0004, 0x0000, 9);
                }
            }
        }
        #endregion
        #region Cb_Outputs_ManualOverHeat_Value
        /// <summary>
        /// Saves the pre-edit text into the shared lastvalue, which the KeyDown handler restores on
        /// a rejected entry.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
        /// <summary>
        /// On Return, checks the typed percentage and writes it to the low byte of index 10, the
        /// same byte the heat override check box fills with 100.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is greater than -0.1 and at most 100. For 50 it is
                    // true^false, which is accepted. For 100.5 it is false^false and for -0.1 it
                    // is true^true, so both are rejected.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Rounds to a whole number before the cast: 42.6 becomes 43, 42.5 becomes
                        // 42 and -0.05 becomes 0. Every accepted result therefore lies between 0
                        // and 100 and fits in one byte.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(0x00FF, value, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The entry was numeric but outside the range, so the previously saved
                        // text replaces it.
                        MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
        #endregion
        #endregion



    }
}
