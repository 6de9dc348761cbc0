/*
 * Handles the form's edit boxes, combo boxes, a check box and two buttons, turning each entry into
 * a bit mask, a value and a register number passed to SetMaskValue. Text entries are parsed,
 * range-checked and scaled; a failed parse or an out-of-range value shows a message box and puts
 * back the text saved in the shared lastvalue field by the box's Enter handler. Most boxes run the
 * same check and write both on Return and on Leave. SetValueFromControl is the shared path for
 * several boxes and subtracts one from the register number it is given, while the other handlers
 * pass their register number to SetMaskValue unchanged. Writes sit behind the allowwrite field.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation;



namespace Caldelio
{
    public partial class FormFCR015_fw_0101 : System.Windows.Forms.Form
    {
        #region EventHandlers
    
    

        private void TbVAVminimum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 10 & Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                        {
                            // Holds the form's monitor while the value is sent and lastvalue is
                            // updated, so any other code locking on the form waits for both steps.
                            Monitor.Enter(this);
                            // Example: "4,5" becomes "4.5", then 4.5 * 100 = 450 is sent with mask
                            // 0xFFFF. Convert.ToInt64 rounds to the nearest whole number, and the
                            // upper limit of 10 gives at most 1000, which fits the ushort.
                            ushort ivoltage = (ushort)Convert.ToInt64((Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture)) * 100);
                            SetMaskValue(0xFFFF, ivoltage, 137);
                            // lastvalue changes only after a successful write, so a later rejected
                            // entry falls back to the last accepted text.
                            lastvalue = TbVAVminimum.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            DialogResult rslt = MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                            TbVAVminimum.Text = lastvalue;
                        }
                    }
                    catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK); TbVAVminimum.Text = lastvalue; };
                }


            }
        }

        /// <summary>
        /// Repeats the Return check and write, so pressing Return and then leaving the box sends
        /// the same value twice.
        /// </summary>
        private void TbVAVminimum_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 10 & Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                    {
                        Monitor.Enter(this);
                        ushort ivoltage = (ushort)Convert.ToInt64((Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), CultureInfo.InvariantCulture)) * 100);
                        SetMaskValue(0xFFFF, ivoltage, 137);
                        lastvalue = TbVAVminimum.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult rslt = MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        TbVAVminimum.Text = lastvalue;
                    }
                }
                catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK); TbVAVminimum.Text = lastvalue; };
            }
        }

        /// <summary>
        /// lastvalue is one field shared by every box, so each Enter handler must store its own
        /// box's text before that box's check can restore it.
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
        /// Air-quality band: 0 to 5000, sent unscaled as a whole number in the full word of
        /// register 138.
        /// </summary>
        private void TbAQPband_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // This parse turns a comma into a dot and then uses the invariant culture,
                        // like the ventilation minimum box.
                        if (Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 5000 & Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                        {
                            Monitor.Enter(this);
                            // Rounds to the nearest whole number, for example 1200.6 becomes 1201.
                            // The 5000 limit keeps Convert.ToUInt16 from throwing on overflow.
                            ushort ivoltage = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture)));
                            SetMaskValue(0xFFFF, ivoltage, 138);
                            lastvalue = TbAQPband.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            DialogResult rslt = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                            TbAQPband.Text = lastvalue;
                        }
                    }
                    catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK); TbAQPband.Text = lastvalue; };
                }


            }
        }

        private void TbAQPband_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 5000 & Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                    {
                        Monitor.Enter(this);
                        ushort ivoltage = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbAQPband.Text.Replace(",", "."), CultureInfo.InvariantCulture)));
                        SetMaskValue(0xFFFF, ivoltage, 138);
                        lastvalue = TbAQPband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult rslt = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQPband.Text = lastvalue;
                    }
                }
                catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK); TbAQPband.Text = lastvalue; };
            }
        }

        private void TbAQsetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQsetpoint.Text;
        }

        /// <summary>
        /// Same check and conversion as the band box, written to register 139.
        /// </summary>
        private void TbAQsetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 5000 & Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                        {
                            Monitor.Enter(this);
                            ushort ivoltage = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture)));
                            SetMaskValue(0xFFFF, ivoltage, 139);
                            lastvalue = TbAQsetpoint.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            DialogResult rslt = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                            TbAQsetpoint.Text = lastvalue;
                        }
                    }
                    catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK); TbAQsetpoint.Text = lastvalue; };
                }


            }
        }

        /// <summary>
        /// Drives bit 0 of register 147. Only indices 0 and 1 write; any other index, including -1
        /// when nothing is selected, leaves the bit as it is.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(1, 0, 147);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(1, 1, 147);
                }
            }
        }

        /// <summary>
        /// Drives bit 1 (mask 2) of register 147: index 0 clears it, and any other index, including
        /// -1, sets it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(2, 0, 147);

                }
                else
                {
                    SetMaskValue(2, 2, 147);
                }
            }
        }

        /// <summary>
        /// Bit 2 (mask 4) of register 147, cleared on index 0 and set otherwise.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(4, 0, 147);

                }
                else
                {
                    SetMaskValue(4, 4, 147);
                }
            }
        }

        /// <summary>
        /// Bit 3 (mask 8) of register 147, cleared on index 0 and set otherwise.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(8, 0, 147);

                }
                else
                {
                    SetMaskValue(8, 8, 147);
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
                // Range 0 to 100 into the low byte. SetValueFromControl turns register number 155
                // into 154 before calling SetMaskValue.
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1);
            }
        }

 
   

        // room co2 set point


         

   

        private void TbAQsetpoint_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture) <= 5000 & Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture) > -0.01)
                    {
                        Monitor.Enter(this);
                        ushort ivoltage = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), CultureInfo.InvariantCulture)));
                        SetMaskValue(0xFFFF, ivoltage, 139);
                        lastvalue = TbAQsetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult rslt = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQsetpoint.Text = lastvalue;
                    }
                }
                catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK); TbAQsetpoint.Text = lastvalue; };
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
                // This box writes the high byte of the same register as
                // Tb_Backlight_LCDIntensityHight, so the two boxes share one word and each mask
                // keeps the other byte.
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
                // Range 0 to 255 into the low byte of register number 157, which is sent as 156.
                // The knob afterglow box fills the high byte of the same word.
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
                // Range 0 to 100 into the low byte of register number 156, sent as 155. The knob
                // low box writes that register's high byte.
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
                // Accepts -100 to 100 with koef 0.01 and writes a full word to register number
                // 147, sent as 146. Example: -2.5 / 0.01 gives -250, and the ushort cast stores it
                // as 65286.
                SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
            }
        }

        private void TbrHsensorcorr_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
        }

        /// <summary>
        /// Sets or clears bit 4 (mask 16) of register 40 to follow the check box.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(16, 16, 40);
                }
                else
                {
                    SetMaskValue(16, 0, 40);
                }
            }
        }

  

        /// <summary>
        /// Refreshes the status item through the driver, then reads its raw value into the value
        /// field. If status bit 0 is set, bit 3 (mask 8) of register 9 is cleared; otherwise it is
        /// set. The button therefore writes the opposite of what the status read shows, and it does
        /// not check allowwrite.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Selected, out attributes, ValueTransformation.Raw);
            if ((value & 1) > 0)
            {
                SetMaskValue(8, 0, 9);
            }
            else
            {
                SetMaskValue(8, 8, 9);
            }
        }

        /// <summary>
        /// Same pattern as btoutheat, but it tests status bit 1 and sets or clears bit 4 (mask 16)
        /// of register 9.
        /// </summary>
        private void btoutcool_Click(object sender, EventArgs e)
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Selected, out attributes, ValueTransformation.Raw);
            if ((value & 2) > 0)
            {
                SetMaskValue(16, 0, 9);
            }
            else
            {
                SetMaskValue(16, 16, 9);
            }
        }

        // time delay switch

        private void TbTimedelayswitch_Enter(object sender, EventArgs e)
        {
            lastvalue = TbTimedelayswitch.Text;
        }
        private void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e)
        {
            // allowwrite is tested before the key, so no key is examined while writing is off.
            if (allowwrite)
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Parsed with the current culture and no comma replacement, unlike the
                    // ventilation and air-quality boxes.
                    if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The whole-number value moves into the high byte, for example 20 << 8 =
                        // 5120 (0x1400), and mask 0xFF00 keeps the low byte of register 42.
                        // Convert.ToInt64 rounds ties to even, so 12.5 gives 12 and 13.5 gives 14.
                        ushort osc = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
                        SetMaskValue(0xFF00, osc, 42);
                        lastvalue = TbTimedelayswitch.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult rslt = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        TbTimedelayswitch.Text = lastvalue;
                    }
                }
            }
            catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK); TbTimedelayswitch.Text = lastvalue; };
        }

        private void TbTimedelayswitch_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            try
            {
                // Same range check as the Return path: 0 to 255 inclusive.
                if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort osc = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
                    SetMaskValue(0xFF00, osc, 42);
                    lastvalue = TbTimedelayswitch.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult rslt = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    TbTimedelayswitch.Text = lastvalue;
                }
            }
            catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK); TbTimedelayswitch.Text = lastvalue; };
        }

        // CO2 sensor correction

        private void TbCO2sensorcorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbCO2sensorcorr.Text;
        }
        private void TbCO2sensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            if (allowwrite)
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000 ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000)
                    {
                        Monitor.Enter(this);
                        // Rounds the entry to the nearest whole number and passes it as an Int64
                        // with a full-word mask for register 39.
                        Int64 osc = Convert.ToInt64((Convert.ToDouble(TbCO2sensorcorr.Text)));
                        SetMaskValue(0xFFFF, osc, 39);
                        lastvalue = TbCO2sensorcorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult rslt = MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", MessageBoxButtons.OK);
                        TbCO2sensorcorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", MessageBoxButtons.OK); TbCO2sensorcorr.Text = lastvalue; };
        }

        private void TbCO2sensorcorr_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            try
            {
                if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000 ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000)
                {
                    Monitor.Enter(this);
                    // Same conversion and target as the Return path.
                    Int64 osc = Convert.ToInt64((Convert.ToDouble(TbCO2sensorcorr.Text)));
                    SetMaskValue(0xFFFF, osc, 39);
                    lastvalue = TbCO2sensorcorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult rslt = MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", MessageBoxButtons.OK);
                    TbCO2sensorcorr.Text = lastvalue;
                }
            }
            catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", MessageBoxButtons.OK); TbCO2sensorcorr.Text = lastvalue; };
        }


        #endregion
        #region Functions

        /// <summary>
        /// Shared validation and write for boxes with a byte or word target. control.Text is parsed
        /// with the current culture, checked against the inclusive range min to max, divided by
        /// koef and rounded. pos chooses the high byte ("MSB"), the low byte ("LSB") or, for any
        /// other string, the full word. The register passed on is always reg - 1.
        /// </summary>
        private void SetValueFromControl(TextBox control,int reg, string pos, int min, int max, double koef)
        {
            if (allowwrite)
            try
            {
                // Both parses run because & does not short-circuit; text that is not a number
                // throws here and goes to the catch.
                if (Convert.ToDouble(control.Text) >= min & Convert.ToDouble(control.Text) <= max)
                {
                  
                    if (pos=="MSB")
                    {
                        // Example: 30 with koef 1 gives 30 << 8 = 7680 (0x1E00), written with mask
                        // 0xFF00 so the low byte is kept.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(control.Text) / koef) << 8);
                        SetMaskValue(0xFF00, shortvalue, reg - 1);
                    }
                    else if(pos == "LSB")
                    {
                        // Example: 30 gives 0x001E, written with mask 0x00FF. A max above 255
                        // would spill into bits that the mask drops.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(control.Text) / koef));
                        SetMaskValue(0x00FF, shortvalue, reg - 1);
                    }
                    else
                    {
                        // The cast keeps negative results as their 16-bit two's-complement form,
                        // for example -250 becomes 65286.
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(control.Text) / koef);
                        SetMaskValue(0xFFFF, shortvalue, reg - 1);
                    }
                    // Stored only on success, so the next rejected entry in any box can restore
                    // this text.
                    lastvalue = control.Text;
                }
                else
                {
                    // The message is built from min and max, so it matches the range the caller
                    // passed.
                    DialogResult rslt = MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", MessageBoxButtons.OK);
                    control.Text = lastvalue;
                }
            }
            catch (Exception) { DialogResult rslt = MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", MessageBoxButtons.OK); control.Text = lastvalue; };
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose call (disposing true), and the
            // null check covers a form whose designer created no component container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's cleanup runs whether or not disposing is true.
            base.Dispose(disposing);
        }

    }
}
