/*
 * Validates the controller-setting and heating-setpoint fields on this form and writes them
 * through SetMaskValue. Each numeric text box follows one pattern: Enter saves its text in the
 * shared lastvalue field, then Return in KeyDown or losing focus in Leave parses the text, checks
 * its range, scales it to an integer and passes it to SetMaskValue with a bit mask and an index.
 * On an out-of-range value or a parse failure a message box is shown and the saved text is put
 * back. Check boxes and the fancoil radio button set or clear single bits through the same call,
 * but only while allowwrite is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
	/// <summary>
	/// Description of FormFC020_fw_0100.
	/// </summary>
	public partial class FormFC020_fw_0100 : Form
	{
        #region Controls

        private void Tb_ControllerSettings_OutTempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200)
                {
                    // The form's monitor is held around the write and the lastvalue update, so
                    // other code that locks on this form can't interleave with them.
                    Monitor.Enter(this);
                    // Scaling by 100 keeps two decimals as an integer, for example 12.34 becomes
                    // 1234. Convert.ToInt64 rounds any extra fraction to the nearest integer.
                    value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100);
                    SetMaskValue(65535, value, 37);
                    // Once the value is written, the accepted text becomes the one restored after
                    // a later bad entry.
                    lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                    Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse and overflow exceptions from Convert land here and get the same message
                // and the same restore of the previous text as an out-of-range value.
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Out temp sensor corr", MessageBoxButtons.OK);
                Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the text as it was on entry. The Leave and KeyDown handlers put it back when
        /// validation fails. lastvalue is one field shared by every box on the form, so it holds
        /// the text of the box that was entered last.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        /// <summary>
        /// Commits the change-over period only when Return is pressed. Every other key passes
        /// through untouched. Leave repeats the same write, so pressing Return and then leaving the
        /// box sends the same value twice.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Whole periods from 1 to 255 fit in one byte. A fraction such as 1.6 passes
                    // this check and is rounded to 2 further down.
                    if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                    {
                        Monitor.Enter(this);
                        // Shifting left by 8 moves the period into the high byte so that it lines
                        // up with the 0xFF00 mask. For example, 10 becomes 10 << 8 = 2560
                        // (0x0A00), and 255 gives 65280, which still fits in a ushort.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                        // 65280 is 0xFF00, so only the high byte of index 42 is given to
                        // SetMaskValue. The low byte is left out of this call.
                        SetMaskValue(65280, value, 42);
                        lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss for the same field. It has the same range check, byte shift and mask
        /// as the Return handler above.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    SetMaskValue(65280, value, 42);
                    lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        private void TbPotCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PotCorrrection.Text;
        }

        /// <summary>
        /// Parses the pot correction on focus loss and stores it in hundredths under index 31.
        /// </summary>
        private void TbPotCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both '.' and ',' are rewritten to whatever sign holds before parsing, so "1.5"
                // and "1,5" go through the same conversion.
                double tmpDouble = Convert.ToDouble(Tb_ControllerSettings_PotCorrrection.Text.Replace(".", sign).Replace(",", sign));
                // 655.35 is the largest value whose hundredths (65535) fit in the 16-bit mask used
                // below. Zero is accepted.
                if (tmpDouble <= 655.35 && tmpDouble >= 0)
                {
                    Monitor.Enter(this);
                    // For example, 12.5 becomes 1250 and 655.35 becomes 65535.
                    value = Convert.ToInt64(tmpDouble * 100);
                    SetMaskValue(65535, value, 31);
                    lastvalue = Tb_ControllerSettings_PotCorrrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (1 -> 655.35)", "Pot. correction", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PotCorrrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (1 -> 655.35)", "Pot. correction", MessageBoxButtons.OK);
                Tb_ControllerSettings_PotCorrrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles Return for the pot-correction box. It has the same parse, range, scaling and
        /// index 31 as the Leave handler.
        /// </summary>
        private void TbPotCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double tmpDouble = Convert.ToDouble(Tb_ControllerSettings_PotCorrrection.Text.Replace(".", sign).Replace(",", sign));
                    if (tmpDouble <= 655.35 && tmpDouble >= 0)
                    {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(tmpDouble * 100);
                        SetMaskValue(65535, value, 31);
                        lastvalue = Tb_ControllerSettings_PotCorrrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (1 -> 655.35)", "Pot. correction", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PotCorrrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (1 -> 655.35)", "Pot. correction", MessageBoxButtons.OK);
                Tb_ControllerSettings_PotCorrrection.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the minimum pot value's current text so it can be restored after a rejected entry.
        /// </summary>
        private void TbMinPotCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_MinPotCorr.Text;
        }

        /// <summary>
        /// Commits the minimum pot value on Return. It is scaled to tenths, not hundredths, and
        /// passed with index 37 and a 16-bit mask.
        /// </summary>
        private void TbMinPotCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same separator rewrite as for the pot correction, so either '.' or ','
                    // is accepted as the decimal mark.
                    double tmpDouble = Convert.ToDouble(Tb_ControllerSettings_MinPotCorr.Text.Replace(".", sign).Replace(",", sign));
                    if (tmpDouble <= 6553 ^ tmpDouble <= 0)
                    {
                        Monitor.Enter(this);
                        // Tenths keep one decimal, so 6553 becomes 65530 and 12.3 becomes 123.
                        // Both stay inside 0xFFFF.
                        value = Convert.ToInt64(tmpDouble * 10);
                        SetMaskValue(65535, value, 37);
                        lastvalue = Tb_ControllerSettings_MinPotCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. min", MessageBoxButtons.OK);
                        Tb_ControllerSettings_MinPotCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. min", MessageBoxButtons.OK);
                Tb_ControllerSettings_MinPotCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss for the minimum pot value, with the same parse, tenths scaling and
        /// index as the Return handler.
        /// </summary>
        private void TbMinPotCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                double tmpDouble = Convert.ToDouble(Tb_ControllerSettings_MinPotCorr.Text.Replace(".", sign).Replace(",", sign));
                if (tmpDouble <= 6553 ^ tmpDouble <= 0)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(tmpDouble * 10);
                    SetMaskValue(65535, value, 37);
                    lastvalue = Tb_ControllerSettings_MinPotCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. min", MessageBoxButtons.OK);
                    Tb_ControllerSettings_MinPotCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. min", MessageBoxButtons.OK);
                Tb_ControllerSettings_MinPotCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the maximum pot value on Return. It is scaled to tenths like the minimum, but
        /// sent with index 39.
        /// </summary>
        private void TbMaxPotCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double tmpDouble = Convert.ToDouble(Tb_ControllerSettings_MaxPotCorr.Text.Replace(".", sign).Replace(",", sign));
                    if (tmpDouble <= 6553 ^ tmpDouble <= 0)
                    {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(tmpDouble * 10);
                        SetMaskValue(65535, value, 39);
                        lastvalue = Tb_ControllerSettings_MaxPotCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. max", MessageBoxButtons.OK);
                        Tb_ControllerSettings_MaxPotCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. max", MessageBoxButtons.OK);
                Tb_ControllerSettings_MaxPotCorr.Text = lastvalue;
            }

        }

        /// <summary>
        /// Handles focus loss for the maximum pot value, writing tenths under index 39.
        /// </summary>
        private void TbMaxPotCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                double tmpDouble = Convert.ToDouble(Tb_ControllerSettings_MaxPotCorr.Text.Replace(".", sign).Replace(",", sign));
                if (tmpDouble <= 6553 ^ tmpDouble <= 0)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(tmpDouble * 10);
                    SetMaskValue(65535, value, 39);
                    lastvalue = Tb_ControllerSettings_MaxPotCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. max", MessageBoxButtons.OK);
                    Tb_ControllerSettings_MaxPotCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 6553.0)", "Pot. max", MessageBoxButtons.OK);
                Tb_ControllerSettings_MaxPotCorr.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the maximum pot value's text before editing so it can be restored after a rejected
        /// entry.
        /// </summary>
        private void TbMaxPotCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_MaxPotCorr.Text;
        }

        /// <summary>
        /// Saves the temperature step's text before editing so it can be restored after a rejected
        /// entry.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Commits the temperature step on Return. It is stored in hundredths in the low byte of
        /// index 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    double tmpDouble = Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(".", sign).Replace(",", sign));
                    // 2.55 is the largest step whose hundredths (255) fit in one byte.
                    if (tmpDouble <= 2.55 && tmpDouble >= 0)
                    {
                        Monitor.Enter(this);
                        // For example, 0.5 becomes 50. A third decimal is rounded away, so 0.125
                        // becomes 12 because Convert.ToInt64 rounds halves to the even neighbour.
                        value = Convert.ToInt64(tmpDouble * 100);
                        // Mask 255 (0x00FF) selects only the low byte of index 38. The
                        // time-schedule step uses the high byte of the same index with mask
                        // 0xFF00.
                        SetMaskValue(255, value, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 2.55)", "Temperature step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 2.55)", "Temperature step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss for the temperature step, with the same range, scaling and low-byte
        /// mask.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                double tmpDouble = Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text.Replace(".", sign).Replace(",", sign));
                if (tmpDouble <= 2.55 && tmpDouble >= 0)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(tmpDouble * 100);
                    SetMaskValue(255, value, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 2.55)", "Temperature step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0.0 -> 2.55)", "Temperature step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time-schedule step's text before editing so it can be restored after a
        /// rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Commits the time-schedule step on Return as a whole number in the high byte of index 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range check parses with Convert.ToInt64, so text with a fraction such as
                    // "1.5" throws a FormatException and goes to the catch block instead of being
                    // rounded.
                    if ((Convert.ToInt64(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToInt64(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The step is parsed again, this time through double. Text that reaches
                        // this line has already passed the integer parse above.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text));
                        // The value is shifted into the high byte to match the 0xFF00 mask. For
                        // example, 15 becomes 3840 (0x0F00), which leaves the temperature step in
                        // the low byte to the mask.
                        SetMaskValue(65280, value << 8, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time schedule step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time schedule step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss for the time-schedule step, with the same integer-only check and
        /// high-byte write.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt64(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToInt64(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text));
                    SetMaskValue(65280, value << 8, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time schedule step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time schedule step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Sets or clears bit 0 (value 1) of index 40 from the check box, but only while allowwrite
        /// is true. When it is false, a change to Checked writes nothing.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue(1, 1, 40);
                }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 1 (value 2) of index 40, gated by allowwrite like the other
        /// display-mode boxes.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        { 
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(2, 2, 40); 
                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 2 (value 4) of index 40. Each display-mode box owns its own bit, so
        /// the three boxes can be combined freely.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(4, 4, 40);
                }
                else
                {
                    SetMaskValue(4, 0, 40);
                }
            }
}

        #endregion Controls

        /// <summary>
        /// Maps the pipe type to bit 7 (value 128) of index 28: the bit is cleared while the 2-pipe
        /// button is checked and set otherwise. The write happens only while allowwrite is true.
        /// </summary>
        private void RbFancoilType2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(128, 0, 28);       // 2-pipes
                }
                else
                {
                    SetMaskValue(128, 128, 28);     // 4-pipes
                }
            }
        }


        /// <summary>
        /// Saves the day heating setpoint's text before editing so it can be restored after a
        /// rejected entry.
        /// </summary>
        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = TbSetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the day heating setpoint on Return in hundredths under index 14. The text is
        /// parsed as typed, so it must use the current culture's decimal separator.
        /// </summary>
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Hundredths scaling, for example 21.5 becomes 2150.
                        value = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100);
                        SetMaskValue(65535, value, 14);
                        lastvalue = TbSetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        TbSetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss for the day heating setpoint, with the same parse, scaling and index
        /// 14.
        /// </summary>
        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDayHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(TbSetDayHeatingTemp.Text) * 100);
                    SetMaskValue(65535, value, 14);
                    lastvalue = TbSetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    TbSetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating setpoint's text before editing so it can be restored after a
        /// rejected entry.
        /// </summary>
        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = TbSetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the night heating setpoint on Return in hundredths under index 15. It follows
        /// the same pattern as the day setpoint.
        /// </summary>
        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100);
                        SetMaskValue(65535, value, 15);
                        lastvalue = TbSetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        TbSetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss for the night heating setpoint, writing hundredths under index 15.
        /// </summary>
        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetNightHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(TbSetNightHeatingTemp.Text) * 100);
                    SetMaskValue(65535, value, 15);
                    lastvalue = TbSetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    TbSetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating setpoint's text before editing so it can be restored after
        /// a rejected entry.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = TbSetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the depression heating setpoint on Return in hundredths under index 16.
        /// </summary>
        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        value = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100);
                        SetMaskValue(65535, value, 16);
                        lastvalue = TbSetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        TbSetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles focus loss for the depression heating setpoint, with the same parse, scaling and
        /// index 16 as its Return handler.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(TbSetDepressionHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    value = Convert.ToInt64(Convert.ToDouble(TbSetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(65535, value, 16);
                    lastvalue = TbSetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    TbSetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbSetDepressionHeatingTemp.Text = lastvalue;
            }
        }
    }
}
