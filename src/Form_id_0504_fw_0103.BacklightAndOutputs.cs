/*
 * Event handlers of a Windows Forms form that turn edits in text boxes, combo boxes and check
 * boxes into writes to numbered device registers through SetMaskValue and SetValueFromControl.
 * SetValue is separate: it writes a status variable through the driver. The numeric inputs share
 * one pattern. Enter saves the text in the shared lastvalue field. Return or leaving the box
 * parses, range-checks and scales the text, writes it under a lock on the form, then records it as
 * the new lastvalue. A parse failure or out-of-range value shows a message and puts lastvalue
 * back. Many handlers do nothing while allowwrite is false, and check boxes and combo boxes set or
 * clear single bits.
 */
using System;
using System.Data;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0103 : Form
    {
        /// <summary>
        /// Writes setvalue through the status variable only after a fresh read whose quality is not
        /// marked Invalid. An invalid read shows a message box and sends nothing. The Int16
        /// argument is widened to Int64 for the scaled write.
        /// </summary>
        private void SetValue(Int16 setvalue, Int32 adresa)
        {
            // adresa is used only in this call; the read and write below both go through mStatus
            // and mStatusItem.
            CreateAndRegisterVariables(adresa);
            // Refreshes the item first, so the quality test below is made on a value updated
            // during this call.
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes lAttributes;
            // The out attributes matter here: their quality gates the write, and they are passed
            // back unchanged with the new value.
            Int64 status = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Original, out lAttributes, ValueTransformation.Scaled);
            // Quality is a flag set, so only the Invalid bit is tested; other quality flags on
            // their own do not block the write.
            bool error = ((lAttributes.Quality & ValueQuality.Invalid) == ValueQuality.Invalid);
            if (error)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.Current, setvalue, lAttributes, ValueTransformation.Scaled);
                // Sends to the device the value just stored in the Current selection, together
                // with the attributes from the read.
                mDriver.WriteItem(mStatusItem);
            }
        }

        #region AO1 and AO2 - Controller Settings (Hardware)

        #region Add_ControllerSettings_Hardware_AO1Nominal
        /// <summary>
        /// Saves the text so a rejected entry can be put back. lastvalue is one field shared by
        /// every input in this form, so it holds the text from the most recent Enter or accepted
        /// write of any of them.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
        }
        /// <summary>
        /// Commits only on Return; other keys pass through untouched. The try covers the parse,
        /// conversion and write, so text that is not a number or a value that cannot convert ends
        /// in the same message and restore.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts exactly -0.1 < v <= 100: above 100 both sides are false, and
                    // at or below -0.1 both are true. The text is parsed with the current culture
                    // and commas are not replaced, unlike the fields below. For example, -0.05
                    // passes and 100.2 is rejected.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1))
                    {
                        // Serialises the write and the lastvalue update with any other code that
                        // locks on the form instance.
                        Monitor.Enter(this);
                            // Convert.ToInt64 rounds to the nearest integer with ties to even,
                            // then the result is shifted into the high byte. 55 becomes 55 << 8 =
                            // 0x3700, 99.6 becomes 100 << 8 = 0x6400, and -0.05 becomes 0.
                            UInt16 registerValue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text))))<<8);                                                       
                            // The mask 0xFF00 matches the shifted byte, so only the high byte of
                            // register 9 is selected.
                            SetMaskValue(0xFF00, registerValue, 9);
                            // lastvalue moves only after the write call returns, so a later
                            // rejection restores the last accepted text.
                            lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter or after the last accepted write.
                        Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the Return handler's check and write whenever focus leaves. Pressing Return and
        /// then leaving writes the same value twice, and leaving an unchanged box still writes it.
        /// No allowwrite check is made here.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                        UInt16 registerValue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)))) << 8);                                                       
                        SetMaskValue(0xFF00, registerValue, 9);
                        lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }

        }
        #endregion
        #region Add_ControllerSettings_Hardware_AO1Minimum
        /// <summary>
        /// While allowwrite is false this input is ignored entirely: nothing is parsed, written or
        /// restored, and the typed text stays in the box.
        /// </summary>
        private void TbVAVminimum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Commas become dots and the text is parsed with the invariant culture, so
                        // "2,5" and "2.5" both give 2.5 in any locale. "1,000.5" turns into
                        // "1.000.5", fails to parse and lands in the catch.
                        double testv = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        // Same XOR pattern with a range of -0.01 < v <= 10, so 10 is accepted and
                        // 10.01 is rejected.
                        if ((testv <= 10.0) ^ (testv <= -0.01))
                        {
                            Monitor.Enter(this);
                                // Stored in hundredths after rounding: 2.5 gives 250, 10 gives
                                // 1000, 0.125 gives 12.5 which rounds to even 12, and -0.004 gives
                                // -0.4 which rounds to 0.
                                UInt16 registerValue = (UInt16)Convert.ToInt64((Convert.ToDouble(testv) * 100.0));
                                // The full-word mask selects all 16 bits of register 137.
                                SetMaskValue(0xFFFF, registerValue, 137);
                                lastvalue = TbVAVminimum.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0-10)";
                            string caption = "Only number (0-10)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);
                            TbVAVminimum.Text = lastvalue;
                        }
                    }
                    catch (Exception)
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbVAVminimum.Text = lastvalue;
                    }
                }
            }
        }
        /// <summary>
        /// Runs the same allowwrite gate, parse, range and write as the Return handler each time
        /// focus leaves.
        /// </summary>
        private void TbVAVminimum_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    double testv = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if ((testv <= 10.0) ^ (testv <= -0.01))
                    {
                        Monitor.Enter(this);
                            UInt16 registerValue = (UInt16)Convert.ToInt64((Convert.ToDouble(testv) * 100.0));
                            SetMaskValue(0xFFFF, registerValue, 137);
                            lastvalue = TbVAVminimum.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbVAVminimum.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbVAVminimum.Text = lastvalue;
                }
            }
        }
        private void TbVAVminimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbVAVminimum.Text;
        }
        /// <summary>
        /// Saves the P-band text for restoring on rejection; lastvalue is the same shared field.
        /// </summary>
        private void TbAQPband_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQPband.Text;
        }
        #endregion
        #region Add_ControllerSettings_Hardware_AQPband
        /// <summary>
        /// P-band input for register 138. It accepts -0.01 &lt; v &lt;= 5000 and writes the rounded
        /// value unscaled as a whole word, only while allowwrite is true.
        /// </summary>
        private void TbAQPband_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // A comma is turned into a dot, and the text is then parsed with the
                        // invariant culture.
                        double testv = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        // 5000 is accepted and 5000.01 is rejected; -0.005 passes and rounds to 0.
                        if ((testv <= 5000.0) ^ (testv <= -0.01))
                        {
                            Monitor.Enter(this);
                                // Rounds to the nearest integer with ties to even: 12.5 gives 12,
                                // 13.5 gives 14 and 4999.6 gives 5000, all within UInt16.
                                UInt16 registerValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(testv)));
                                SetMaskValue(0xFFFF, registerValue, 138);
                                lastvalue = TbAQPband.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0-5000)";
                            string caption = "Only number (0-5000)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);
                            TbAQPband.Text = lastvalue;
                        }
                    }
                    catch (Exception)
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbAQPband.Text = lastvalue;
                    }
                }
            }
        }
        /// <summary>
        /// Repeats the Return-key logic on focus loss, so an accepted value is written again even
        /// if it did not change.
        /// </summary>
        private void TbAQPband_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    double testv = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if ((testv <= 5000.0) ^ (testv <= -0.01))
                    {
                        Monitor.Enter(this);
                            UInt16 registerValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(testv)));
                            SetMaskValue(0xFFFF, registerValue, 138);
                            lastvalue = TbAQPband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbAQPband.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-5000)";
                    string caption = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbAQPband.Text = lastvalue;
                }
            }
        }
        #endregion
        #region Add_ControllerSettings_Hardware_AQsetpoint
        private void TbAQsetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQsetpoint.Text;
        }
        /// <summary>
        /// Setpoint input for register 139, with the same parse, range of -0.01 &lt; v &lt;= 5000,
        /// rounding and whole-word write as the P-band.
        /// </summary>
        private void TbAQsetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Parsed the same way as the P-band: a comma becomes a dot, then the
                        // invariant culture is used.
                        double testv = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                        if ((testv <= 5000.0) ^ (testv <= -0.01))
                        {
                            Monitor.Enter(this);
                                // Same rounding as the P-band: 250.5 gives 250 and 251.5 gives
                                // 252.
                                UInt16 registerValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(testv)));
                                SetMaskValue(0xFFFF, registerValue, 139);
                                lastvalue = TbAQsetpoint.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0-5000)";
                            string caption = "Only number (0-5000)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);
                            TbAQsetpoint.Text = lastvalue;
                        }
                    }
                    catch (Exception)
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbAQsetpoint.Text = lastvalue;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Drives bit 0 of register 147: index 0 clears it and index 1 sets it. Any other index,
        /// including -1 when nothing is selected, writes nothing.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                //Mode Standard
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(0x0001, 0, 147);
                }
                //Mode Backlight
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(0x0001, 1, 147);
                }
            }
        }

        /// <summary>
        /// Drives bit 1 of register 147: index 0 clears it, and every other index, including -1,
        /// sets it by writing the mask's own value 2.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(0x0002, 0, 147);
                }
                else
                {
                    SetMaskValue(0x0002, 2, 147);
                }
            }
        }

        /// <summary>
        /// Bit 2 of register 147, with value 4 to set it; index 0 clears it and any other index
        /// sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(0x0004, 0, 147);
                }
                else
                {
                    SetMaskValue(0x0004, 4, 147);
                }
            }
        }

        /// <summary>
        /// Bit 3 of register 147, with value 8 to set it. The four combo boxes each drive a
        /// separate bit of the same register.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(0x0008, 0, 147);
                }
                else
                {
                    SetMaskValue(0x0008, 8, 147);
                }
            }
        }

        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        /// <summary>
        /// "High" intensity goes to the LSB of register 155 and "Low" intensity to its MSB, each
        /// with bounds 0 and 100 and factor 1.0. This handler makes no allowwrite check before the
        /// call.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1.0);
            }
        }

        /// <summary>
        /// Leave handler for the setpoint, with the same allowwrite gate, parse, range and write to
        /// register 139 as its Return handler.
        /// </summary>
        private void TbAQsetpoint_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    double testv = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if ((testv <= 5000.0) ^ (testv <= -0.01))
                    {
                        Monitor.Enter(this);
                            UInt16 registerValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(testv)));
                            SetMaskValue(0xFFFF, registerValue, 139);
                            lastvalue = TbAQsetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbAQsetpoint.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0-5000)";
                    string caption = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbAQsetpoint.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Calls the helper with the same arguments as the Return handler, so Return followed by
        /// leaving the box calls it twice.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1.0);
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The MSB of register 155 carries the low intensity and the LSB the high one.
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 155, "MSB", 0, 100, 1.0);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 155, "MSB", 0, 100, 1.0);
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // LCD afterglow uses the LSB of register 157 with bounds 0 and 255; the knob
                // afterglow below uses the MSB of the same register.
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 157, "LSB", 0, 255, 1.0);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 157, "LSB", 0, 255, 1.0);
        }
        
        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Knob intensity mirrors the LCD pair on register 156: "High" goes to the LSB and
                // "Low" to the MSB, both with bounds 0 and 100.
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 156, "LSB", 0, 100, 1.0);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 156, "LSB", 0, 100, 1.0);
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 156, "MSB", 0, 100, 1.0);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 156, "MSB", 0, 100, 1.0);
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;

        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // MSB of register 157, paired with the LCD afterglow in its LSB.
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 157, "MSB", 0, 255, 1.0);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 157, "MSB", 0, 255, 1.0);
        }

        private void TbrHsensorcorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbrHsensorcorr.Text;
        }

        private void TbrHsensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Whole word of register 147, with bounds -100 and 100 and factor 0.01; this is
                // the only call in this file with a negative lower bound.
                SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
            }
        }

        private void TbrHsensorcorr_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
        }

        /// <summary>
        /// Sets or clears bit 4 (0x10) of register 40 to follow the check box, only while
        /// allowwrite is true.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if(Chb_ControllerSettings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(0x10, 0x10, 40);
                }
                else
                {
                    SetMaskValue(0x10, 0x00, 40);
                }
            }
        }
        #endregion

        #region AO1 and AO2 - Controller Settings (Heating and Cooling)
        /// <summary>
        /// Register 153 holds the AO1 flags in its low byte (bits 0 to 4 and 7) and the AO2 flags
        /// at the same positions in its high byte (bits 8 to 12 and 15). Each check box sets its
        /// bit by writing the mask as the value and clears it by writing 0.
        /// </summary>
        private void CbAO1Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1Heating.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 153);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 153);
                }
            }
        }

        private void CbAO1Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1Cooling.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 153);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 153);
                }
            }
        }

        private void CbAO1DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1DIDHeating.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 153);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 153);
                }
            }
        }

        private void CbAO1DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1DIDCooling.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 153);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 153);
                }
            }
        }

        private void CbAO1CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1CO2.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 153);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 153);
                }
            }
        }

        /// <summary>
        /// Bit 7 (0x0080); bits 5 and 6 are not written by any handler in this file.
        /// </summary>
        private void CbAO1Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1Manual.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 153);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 153);
                }
            }
        }

        /// <summary>
        /// Each AO2 mask is the matching AO1 mask shifted left by 8: heating moves from 0x0001 to
        /// 0x0100.
        /// </summary>
        private void CbAO2Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO2Heating.Checked)
                {
                    SetMaskValue(0x0100, 0x0100, 153);
                }
                else
                {
                    SetMaskValue(0x0100, 0x0000, 153);
                }
            }
        }

        private void CbAO2Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO2Cooling.Checked)
                {
                    SetMaskValue(0x0200, 0x0200, 153);
                }
                else
                {
                    SetMaskValue(0x0200, 0x0000, 153);
                }
            }
        }

        private void CbAO2DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO2DIDHeating.Checked)
                {
                    SetMaskValue(0x0400, 0x0400, 153);
                }
                else
                {
                    SetMaskValue(0x0400, 0x0000, 153);
                }
            }
        }

        private void CbAO2DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO2DIDCooling.Checked)
                {
                    SetMaskValue(0x0800, 0x0800, 153);
                }
                else
                {
                    SetMaskValue(0x0800, 0x0000, 153);
                }
            }
        }

        private void CbAO2CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO2CO2.Checked)
                {
                    SetMaskValue(0x1000, 0x1000, 153);
                }
                else
                {
                    SetMaskValue(0x1000, 0x0000, 153);
                }
            }
        }

        /// <summary>
        /// 0x8000 is the AO1 manual bit 0x0080 shifted into the high byte.
        /// </summary>
        private void CbAO2Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO2Manual.Checked)
                {
                    SetMaskValue(0x8000, 0x8000, 153);
                }
                else
                {
                    SetMaskValue(0x8000, 0x0000, 153);
                }
            }
        }

        /// <summary>
        /// Register 154 takes the AO3 flags at the same low-byte positions that AO1 uses in
        /// register 153. Its high byte is written by the DID volume setpoint handlers.
        /// </summary>
        private void CbAO3Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO3Heating.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 154);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 154);
                }
            }
        }

        private void CbAO3Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO3Cooling.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 154);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 154);
                }
            }
        }

        private void CbAO3DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO3DIDHeating.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 154);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 154);
                }
            }
        }

        private void CbAO3DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO3DIDCooling.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, 154);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 154);
                }
            }
        }

        private void CbAO3CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO3CO2.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 154);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 154);
                }
            }
        }

        private void CbAO3Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO3Manual.Checked)
                {
                    SetMaskValue(0x0080, 0x0080, 154);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0000, 154);
                }
            }
        }
        #endregion

        #region AO3 - Controller Settings
        private void Cb_Outputs_DIDVolumeSetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
        }

        /// <summary>
        /// Same current-culture parse, XOR range of -0.1 &lt; v &lt;= 100, rounding and high-byte
        /// shift as the manual override, but into register 154. There is no allowwrite check.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                            // For example, 40 gives 40 << 8 = 0x2800. The 0xFF00 mask selects only
                            // the high byte, leaving out the AO3 flag bits in the low byte.
                            UInt16 registerValue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)))) << 8);
                            SetMaskValue(0xFF00, registerValue, 154);
                            lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key check and write whenever focus leaves the box.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100.0) ^ (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                        UInt16 registerValue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)))) << 8);
                        SetMaskValue(0xFF00, registerValue, 154);
                        lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }
        #endregion

        private void TbTimedelayswitch_Enter(object sender, EventArgs e)
        {
            lastvalue = TbTimedelayswitch.Text;
        }

        /// <summary>
        /// Delay input for the high byte of register 42. Both Return and the conversion run inside
        /// the outer try, and no allowwrite check is made.
        /// </summary>
        private void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A plain range test of 0 <= v <= 255 replaces the XOR form; the
                    // non-short-circuit & still parses the text on both sides. 255 is accepted,
                    // while 255.3 and -0.1 are rejected before rounding.
                    if ((Convert.ToDouble(TbTimedelayswitch.Text) <= 255.0) & (Convert.ToDouble(TbTimedelayswitch.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // The finally releases the lock even if the conversion or write throws.
                        // The exception then reaches the outer catch, which shows the message and
                        // restores the text.
                        try
                        {
                            // 254.6 rounds to 255 and shifts to 0xFF00, so the largest accepted
                            // value fills the high byte exactly.
                            UInt16 registerValue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(TbTimedelayswitch.Text)))) << 8);
                            SetMaskValue(0xFF00, registerValue, 42);
                            lastvalue = TbTimedelayswitch.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbTimedelayswitch.Text = lastvalue;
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
                // Restores the text saved on Enter or after the last accepted write.
                TbTimedelayswitch.Text = lastvalue;
            }
        }
    }
}
