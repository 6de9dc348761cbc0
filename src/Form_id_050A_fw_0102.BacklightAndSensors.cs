/*
 * Event handlers that check what the user types or picks on the form and write it into device
 * registers through SetMaskValue. Each text box keeps the same pattern. On Enter, its text is
 * saved in the shared lastvalue field. On Return or on Leave, the text is parsed, range-checked,
 * scaled and written, and lastvalue is updated. On bad input, a message box appears and the saved
 * text is put back. Combo boxes and the check box set or clear single bits. SetValueFromControl is
 * the generic path that packs a value into the low byte, the high byte or the whole word. The two
 * buttons read a status item first and then flip an output bit based on it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0102 : System.Windows.Forms.Form
    {
        #region root setting

/// <summary>
/// Only the Return key commits a value, and only while allowwrite is set. Every other key passes
/// through untouched, so typing does nothing until Return or Leave.
/// </summary>
private void TbVAVminimum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if(allowwrite)
                {
                    try
                    {
                        // Both bounds are checked on the same text, so the accepted range is above
                        // -0.01 and at most 10. An input of -0.005 passes the check, and 10.01
                        // does not.
                        if (Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 10 & Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                        {
                            // The lock is taken on the form instance itself, so the register write
                            // and the lastvalue update run inside it as one unit for any code that
                            // also locks on the form.
                            System.Threading.Monitor.Enter(this);
                            // The value is scaled by 100 before it is rounded to an integer. For
                            // example, "2,5" becomes 2.5, then 250, and 250 is written with mask
                            // 0xffff to register 137. The largest value, 10, gives 1000. A value
                            // of -0.005 gives -0.5, which Convert.ToInt64 rounds to 0.
                            ushort wvalue = (ushort)Convert.ToInt64((Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 100));
                            SetMaskValue(0xffff, wvalue, 137);
                            lastvalue = TbVAVminimum.Text;
                            System.Threading.Monitor.Exit(this);
                        } 
                        else
                        {
                            // When the value is out of range, the last accepted text is put back
                            // so the box again shows what the device was last given.
                            MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                            TbVAVminimum.Text = lastvalue;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        TbVAVminimum.Text = lastvalue;
                    }                 
                }
            }
        }
/// <summary>
/// This repeats the KeyDown validation and write, so a value left by tabbing or clicking away is
/// also committed. It is not limited to the Return key.
/// </summary>
private void TbVAVminimum_Leave(object sender, EventArgs e)
        {
            if(allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 10 & Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                    {
                        System.Threading.Monitor.Enter(this);
                        ushort wvalue = (ushort)Convert.ToInt64((Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) * 100));
                        SetMaskValue(0xffff, wvalue, 137);
                        lastvalue = TbVAVminimum.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        TbVAVminimum.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                    TbVAVminimum.Text = lastvalue;
                }
            }            
        }
/// <summary>
/// The text is saved on entry so that a rejected edit can go back to the value the box held when it
/// got focus. This lastvalue field is shared by every text box in this file.
/// </summary>
private void TbVAVminimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbVAVminimum.Text;
        }
		    private void TbAQPband_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQPband.Text;
        }
		/// <summary>
		/// The band is accepted from just above -0.01 up to 5000 and is written without scaling to
		/// register 138.
		/// </summary>
		private void TbAQPband_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if(allowwrite)
                {
                    try
                    {
                        // Here commas are turned into dots and parsed invariantly, so "2,5" and "2.5"
                        // both give 2.5 whatever the regional
                        // settings.
                        if (Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 5000 & Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                        {
                            System.Threading.Monitor.Enter(this);
                            // With no scaling, the parsed number is rounded straight to an
                            // integer. Convert.ToInt64 rounds halves to even, so "12.5" is written
                            // as 12, "13.5" as 14 and "12.6" as 13.
                            ushort wvalue = (ushort)Convert.ToInt64((Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture)));
                            SetMaskValue(0xffff, wvalue, 138);
                            lastvalue = TbAQPband.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                        else
                        {
                            MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                            TbAQPband.Text = lastvalue;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQPband.Text = lastvalue;
                    }
                }
            }
        }
/// <summary>
/// This does the same check and write as TbAQPband_KeyDown, run when focus leaves the box.
/// </summary>
private void TbAQPband_Leave(object sender, EventArgs e)
        {
            if(allowwrite)
            {
                try{
                        if (Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 5000 & Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                        {
                            System.Threading.Monitor.Enter(this);
                            ushort wvalue = (ushort)Convert.ToInt64((Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture)));
                            SetMaskValue(0xffff, wvalue, 138);
                            lastvalue = TbAQPband.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                        else
                        {
                            MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                            TbAQPband.Text = lastvalue;
                        }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                    TbAQPband.Text = lastvalue;
                }
            }
        }
		
/// <summary>
/// The setpoint text is saved so that an invalid entry can be reverted.
/// </summary>
private void TbAQsetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQsetpoint.Text;
        }

        private void TbAQsetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if(allowwrite)
                {
                    try
                    {
                        // Same 0-5000 rule and invariant parsing as the band, written
                        // unscaled to register 139.
                        if (Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 5000 & Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                        {
                            System.Threading.Monitor.Enter(this);
                            ushort wvalue = (ushort)Convert.ToInt64((Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture)));
                            SetMaskValue(0xffff, wvalue, 139);
                            lastvalue = TbAQsetpoint.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                        else
                        {
                            MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                            TbAQsetpoint.Text = lastvalue;
                        }
                    }  
                    catch (Exception)
                    {
                        MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQsetpoint.Text = lastvalue;
                    }
                }
            }
        }
/// <summary>
/// Only indexes 0 and 1 cause a write. They put 0 or 1 into bit 0x01 of register 147, and any other
/// index leaves that bit unchanged.
/// </summary>
private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(0x01, 0, 147);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(0x01, 1, 147);
                }
            }
        }
/// <summary>
/// Index 0 clears bit 0x02 of register 147, and any other index sets it. The value passed equals
/// the mask, so only that one bit is targeted.
/// </summary>
private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(0x02, 0, 147);
                }
                else
                {
                    SetMaskValue(0x02, 2, 147);
                }
            }
        }
/// <summary>
/// This is the same one-bit pattern as the LCD selector, using bit 0x04 of register 147.
/// </summary>
private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(0x04, 0, 147);
                }
                else
                {
                    SetMaskValue(0x04, 0x04, 147);
                }
            }
        }
/// <summary>
/// This is the same one-bit pattern, using bit 0x08 of register 147.
/// </summary>
private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(0x08, 0, 147);
                }
                else
                {
                    SetMaskValue(0x08, 0x08, 147);
                }
            }
        }
private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This value goes into the low byte of register 154, because SetValueFromControl
                // writes to reg - 1. It accepts 0 to 100 with factor 1, so 60 is written as 0x003C
                // under mask 0xFF.
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1);
            }
        }
/// <summary>
/// This does the same check and write as the KeyDown handler, writing the setpoint unscaled to
/// register 139 when focus leaves.
/// </summary>
private void TbAQsetpoint_Leave(object sender, EventArgs e)
        {
            if(allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 5000 & Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                    {
                        System.Threading.Monitor.Enter(this);
                        ushort wvalue = (ushort)Convert.ToInt64((Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture)));
                        SetMaskValue(0xffff, wvalue, 139);
                        lastvalue = TbAQsetpoint.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQsetpoint.Text = lastvalue;
                    }
                }  
                catch (Exception)
                {
                    MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                    TbAQsetpoint.Text = lastvalue;
                }
            }
        }		
private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1);
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This shares register 154 with the "Hight" box but writes the high byte. For
                // example, 40 is shifted to 0x2800 and written under mask 0xFF00, so the low byte
                // holding the other intensity is left alone.
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 155, "MSB", 0, 100, 1);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 155, "MSB", 0, 100, 1);
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This accepts 0 to 255, a full byte, and writes it into the low byte of register
                // 156.
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 157, "LSB", 0, 255, 1);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 157, "LSB", 0, 255, 1);
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }
		private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The knob intensities use register 155, the register after the LCD pair. "Hight"
                // takes the low byte.
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 156, "LSB", 0, 100, 1);
            }
        }
private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 156, "LSB", 0, 100, 1);
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }
		
		private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This is the high byte of register 155, paired with the knob "Hight" value in the
                // low byte.
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 156, "MSB", 0, 100, 1);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 156, "MSB", 0, 100, 1);
        }
private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }
		private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // This is the high byte of register 156. That register is shared with the LCD
                // afterglow value in its low byte, and 255 becomes 0xFF00.
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 157, "MSB", 0, 255, 1);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 157, "MSB", 0, 255, 1);
        }
private void TbrHsensorcorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbrHsensorcorr.Text;
        }
		private void TbrHsensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The factor 0.01 makes the value be divided by 0.01, so -100 to 100 becomes
                // -10000 to 10000 in a whole word of register 146. For example, "-2.5" becomes
                // -250, which the ushort cast in the default unchecked context wraps to 65286.
                SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
            }
        }
private void TbrHsensorcorr_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
        }
/// <summary>
/// Checking the box sets bit 0x10 of register 40 and unchecking clears it. Other bits of that
/// register are not targeted.
/// </summary>
private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked == true)
                {
                    SetMaskValue(0x10, 0x10, 40);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 40);
                }
            }
        }
    private void TbTimedelayswitch_Enter(object sender, EventArgs e)
        {
            lastvalue = TbTimedelayswitch.Text;
        }

        /// <summary>
        /// Unlike the handlers above, the text is parsed with the current culture and there is no
        /// comma-to-dot replacement, so the decimal separator depends on the regional settings.
        /// </summary>
        private void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is placed in the high byte of register 42. For example, 5 is
                        // shifted to 0x0500 and written under mask 0xff00, while the low byte of
                        // the register is not targeted.
                        ushort wvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(TbTimedelayswitch.Text))) << 8);
                        SetMaskValue(0xff00, wvalue, 42);
                        lastvalue = TbTimedelayswitch.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        TbTimedelayswitch.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                TbTimedelayswitch.Text = lastvalue;
            }
        }

        private void TbTimedelayswitch_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    ushort wvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(TbTimedelayswitch.Text))) << 8);
                    SetMaskValue(0xff00, wvalue, 42);
                    lastvalue = TbTimedelayswitch.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    TbTimedelayswitch.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                TbTimedelayswitch.Text = lastvalue;
            }
        }
 private void TbCO2sensorcorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbCO2sensorcorr.Text;
        }

        /// <summary>
        /// The range is above -5000 and at most 5000, so -5000 itself is rejected while 5000 is
        /// accepted. Parsing uses the current culture.
        /// </summary>
        private void TbCO2sensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000 & Convert.ToDouble(TbCO2sensorcorr.Text) > -5000)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The rounded value stays a signed long and is not cast to ushort as in
                        // the other handlers, so a negative correction such as -200 reaches
                        // SetMaskValue as -200.
                        long wvalue = Convert.ToInt64((Convert.ToDouble(TbCO2sensorcorr.Text)));
                        SetMaskValue(0xFFFF, wvalue, 39);
                        lastvalue = TbCO2sensorcorr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", MessageBoxButtons.OK);
                        TbCO2sensorcorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", MessageBoxButtons.OK);
                TbCO2sensorcorr.Text = lastvalue;
            }
        }

        private void TbCO2sensorcorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000 & Convert.ToDouble(TbCO2sensorcorr.Text) > -5000)
                {
                        System.Threading.Monitor.Enter(this);
                        long wvalue = Convert.ToInt64((Convert.ToDouble(TbCO2sensorcorr.Text)));
                        SetMaskValue(0xFFFF, wvalue, 39);
                        lastvalue = TbCO2sensorcorr.Text;
                        System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", MessageBoxButtons.OK);
                    TbCO2sensorcorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", MessageBoxButtons.OK);
                TbCO2sensorcorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// The variables are registered with argument 6, the status item is updated and only then
        /// read. This order means the bit test below uses the value taken by this update.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)//output heat test
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // If status bit 0x1 is set, bit 0x08 of register 9 is cleared, and otherwise it is
            // set. Each click therefore writes the opposite of the state last read.
            if ((value & 0x1) > 0)
            {
                SetMaskValue(0x08, 0, 9);
            }
            else
                SetMaskValue(0x08, 8, 9);
        }

        /// <summary>
        /// This works like the heat button. It tests status bit 0x2 and writes the opposite into
        /// bit 0x10 of register 9.
        /// </summary>
        private void btoutcool_Click(object sender, EventArgs e)//output cool test
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            if ((value & 0x2) > 0)
            {
                SetMaskValue(0x10, 0, 9);
            }
            else
                SetMaskValue(0x10, 0x10, 9);
        }

        /// <summary>
        /// This is the shared validate-and-write path. The text is parsed with the current culture
        /// and checked against min..max inclusive, and then divided by koef and rounded. "MSB"
        /// writes the high byte, "LSB" the low byte and any other string the whole word. The write
        /// always goes to reg - 1. Bad or out-of-range text shows a message built from min and max
        /// and restores lastvalue.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef)
        {
            try
            {
                // The bounds are inclusive and compared as doubles. With min 0 and max 100, both 0
                // and 100 pass, and 100.5 is rejected.
                if (Convert.ToDouble(control.Text) >= min & Convert.ToDouble(control.Text) <= max)
                {
                    if (pos == "MSB")
                    {
                        // The shift puts the byte into bits 8 to 15 to match mask 0xFF00. A result
                        // above 255 would spill past the mask, which the 0 to 255 bounds used by
                        // the callers keep from happening.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(control.Text) / koef) << 8);
                        SetMaskValue(0xFF00, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(control.Text) / koef);
                        SetMaskValue(0xFF, shortvalue, reg - 1);
                    }
                    else
                    {
                        // "WORD" or any other pos writes all 16 bits. Negative results wrap in the
                        // ushort cast, so -250 becomes 0xFF06.
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(control.Text) / koef);
                        SetMaskValue(0xFFFF, shortvalue, reg - 1);
                    }
                    // The accepted text becomes the new revert point, so a later invalid edit in
                    // the same box goes back to this value.
                    lastvalue = control.Text;
                }
                else
                {
                    MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", MessageBoxButtons.OK);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", MessageBoxButtons.OK);
                control.Text = lastvalue;
            }
        }
        #endregion

        #region Clean up any resources being used.
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call. When called from a
            // finalizer, disposing is false and only the base class cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
