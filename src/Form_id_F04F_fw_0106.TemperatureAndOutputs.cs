/*
 * Lets the user edit temperature setpoints, relative temperature corrections, digital input
 * options and manual output overrides. Each accepted entry becomes a call to SetMaskValue with a
 * mask, a value and a third argument that differs per setting. Temperature boxes are checked when
 * Enter is pressed and when focus leaves, then scaled by 100 into integers. On bad input a message
 * box appears and the text reverts to the text remembered for that box. Most boxes share lastvalue
 * for that remembered text, while the two relative corrections keep their own fields; combo box
 * and check box handlers send only while allowwrite is true.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_F04F_fw_0106 : Form
    {
        /// <summary>
        /// Gate for the combo box and check box handlers: while it is false their changes stay on
        /// the form and nothing is passed to SetMaskValue. The text box handlers in this file do
        /// not read it.
        /// </summary>
        private bool allowwrite;
        /// <summary>
        /// Text of the minimum relative correction box, captured on Enter and after each accepted
        /// send, and put back when an entry is rejected.
        /// </summary>
        private string valueminreltempcorr;
        /// <summary>
        /// Text of the maximum relative correction box, captured on Enter and after each accepted
        /// send, and put back when an entry is rejected.
        /// </summary>
        private string valuemaxreltempcorr;
        /// <summary>
        /// Remembered text shared by the setpoint boxes, the user settings boxes, the override
        /// percentage boxes and the override check boxes. Whichever of them was last entered or
        /// last accepted sets it, so a rejected entry reverts to that text.
        /// </summary>
        private string lastvalue;
        private TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private TextBox Tb_Temperature_MaxUserSettingsTemp;
        private TextBox Tb_Temperature_SetNightCoolingTemp;
        private TextBox Tb_Temperature_MinRelativeTempCorrection;
        private TextBox Tb_Temperature_MinUserSettingsTemp;
        private CheckBox Chb_Outputs_ManualOverCool;
        private CheckBox Chb_Outputs_ManualOverHeat;
        private CheckBox Chb_Outputs_ManualOverVAV;
        /// <summary>
        /// Percentage for the cooling override; the handlers below send it shifted into the upper
        /// byte with 0xA.
        /// </summary>
        private TextBox Cb_Outputs_ManualOverCool_Value;
        /// <summary>
        /// Percentage for the heating override; the handlers below send it unshifted into the lower
        /// byte with 0xA.
        /// </summary>
        private TextBox Cb_Outputs_ManualOverHeat_Value;
        private ComboBox Cb_Inputs_DI2_NormalState;
        private ComboBox Cb_Inputs_DI2_regulation;
        private ComboBox Cb_Inputs_DI1_NormalState;
        private ComboBox Cb_Inputs_DI1_regulation;
        /// <summary>
        /// Percentage for the VAV override, sent shifted into the upper byte with 0x9 when its
        /// check box is ticked.
        /// </summary>
        private TextBox Cb_Outputs_ManualOverVAV_Value;

        /// <summary>
        /// Commits the night cooling setpoint only when Enter is pressed; other keys pass through
        /// untouched. An accepted entry is sent in hundredths, so 18.5 becomes 1850, and is then
        /// saved in lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200)
                    {
                        // Holds the form's monitor across the send and the lastvalue update.
                        // Monitor is reentrant, so the same thread can lock this form again
                        // without blocking.
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths, and Convert.ToInt64 rounds any remaining fraction
                        // to the nearest integer: 21.257 gives 2126 and -5 gives -500.
                        Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Full 16-bit mask with 0x12 as the third argument; the value goes in as
                        // an Int64, whatever its sign.
                        SetMaskValue(0xFFFF, ValueToSend, 0x12);
                        // Saved only after the send, so the revert text is the last accepted value
                        // unless an Enter handler has overwritten it since.
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range value: show the message and put back the remembered text,
                        // discarding the entry.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached on unparsable text such as an empty box or letters. It gives the same
                // message and revert as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and send as pressing Enter, but every time focus leaves the box.
        /// After an Enter commit, leaving the box sends the same value a second time.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same bounds as the Enter path: greater than -200 and at most 199.99.
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, ValueToSend, 0x12);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Unparsable text on leaving also reverts, so the box never keeps text that failed
                // to parse.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the text on focus so a rejected edit can be put back. This writes the shared
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Same flow and range as the night cooling setpoint, but it passes 0x13 as the third
        /// argument to SetMaskValue.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Hundredths again: 12.4 becomes 1240.
                        Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        SetMaskValue(0xFFFF, ValueToSend, 0x13);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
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
        /// Leave path for the same setpoint: same check, scaling and 0x13 send whenever focus moves
        /// away.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Parsing throws before the monitor is taken, so rejected text never reaches the
                // locked section.
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xFFFF, ValueToSend, 0x13);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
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
        /// Captures into its own field rather than lastvalue, so edits in other boxes cannot change
        /// what this box reverts to.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Accepts only zero or negative corrections above -200 and sends their magnitude in
        /// hundredths.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The upper bound 0 is inclusive: -0.5 passes and 0.5 is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 & Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 flips the sign, so -2.5 is sent as 250 and 0 as 0.
                        // An accepted entry never produces a negative value here.
                        Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        // 0x20 here sits beside 0x21, which the maximum correction handlers use.
                        SetMaskValue(0xFFFF, ValueToSend, 0x20);
                        // Updates this box's own remembered text, not lastvalue.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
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
            }
            catch (Exception)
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
        /// Leave path for the minimum correction, with the same sign flip and the same revert to
        /// valueminreltempcorr.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both bounds are as on the Enter path: at most 0 and above -200.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 & Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    SetMaskValue(0xFFFF, ValueToSend, 0x20);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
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
            catch (Exception)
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
        /// Captures the maximum correction text into its own field on focus.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Positive counterpart of the minimum correction: 0 to 199.99 is sent in hundredths with
        /// 0x21 and no sign flip.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The lower bound is inclusive, as the message shows 0 as the start of the range.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 1.75 becomes 175 and 0 stays 0.
                        Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, ValueToSend, 0x21);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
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
            catch (Exception)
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
        /// Leave path for the maximum correction, using the same inclusive 0 lower bound.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Negative text such as -1 fails here and reverts to valuemaxreltempcorr.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, ValueToSend, 0x21);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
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
            catch (Exception)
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
        /// Remembers the minimum user setting on focus, in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same validation and hundredths scaling as the setpoints, sent with 0x22.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 16 becomes 1600 and -3.25 becomes -325.
                        Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, ValueToSend, 0x22);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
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
            }
            catch (Exception)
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
        /// Leave path for the minimum user setting, with the same 0x22 send.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, ValueToSend, 0x22);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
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
            catch (Exception)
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
        /// Remembers the maximum user setting on focus, in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same validation and hundredths scaling as the minimum user setting, but sent with 0x23.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 28.5 becomes 2850.
                        Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, ValueToSend, 0x23);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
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
            catch (Exception)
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
        /// Leave path for the maximum user setting, with the same 0x23 send.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 & Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 ValueToSend = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, ValueToSend, 0x23);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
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
            catch (Exception)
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
        /// Maps the two known texts onto bit 0x100 of the mask sent with 0x19: "Regulation enable"
        /// sets the bit and "Regulation disable" clears it. Any other text sends nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable") { SetMaskValue(0x100, 0x100, 0x19);}
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable") { SetMaskValue(0x100, 0x0, 0x19);}
            }
        }

        /// <summary>
        /// DI2 uses bit 0x200 with the same 0x19 argument. Each of the four input handlers passes a
        /// mask of only its own bit.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable") { SetMaskValue(0x200, 0x200, 0x19); }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable") { SetMaskValue(0x200, 0x0, 0x19); }
            }
        }

        /// <summary>
        /// The polarity is reversed from regulation: "Normally open" sets bit 0x400 and "Normally
        /// close" clears it, both with 0x19.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close") { SetMaskValue(0x400, 0x0, 0x19); }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open") { SetMaskValue(0x400, 0x400, 0x19); }
            }
        }

        /// <summary>
        /// DI2 normal state uses bit 0x800 with the same open-sets, close-clears rule.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close") { SetMaskValue(0x800, 0x0, 0x19); }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open") { SetMaskValue(0x800, 0x800, 0x19); }
            }
        }

        /// <summary>
        /// Reads Chb_Outputs_ManualOverVAV. Checking it sets bit 0x1 with 0x9 and forces the VAV
        /// percentage to 100. Unchecking only clears the bit and sends no percentage.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverVAV.Checked == true) 
                { 
                    SetMaskValue(0x1, 0x1, 0x9);
                    // Setting Text in code raises no Enter or Leave event, so the 100 is sent here
                    // directly rather than through a value box handler.
                    Cb_Outputs_ManualOverVAV_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // 100 shifted left by 8 is 25600 (0x6400), placing the percentage in the upper
                    // byte that the 0xFF00 mask selects. The result fits in UInt16.
                    UInt16 ValueToSend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8); ;
                    // Same 0x9 argument as the override bit, so bit 0x1 and the upper-byte
                    // percentage go with the same third argument.
                    SetMaskValue(0xFF00, ValueToSend, 0x9);
                    // Overwrites the shared lastvalue with "100".
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else { SetMaskValue(0x1, 0x0, 0x9);}
            }
        }

        /// <summary>
        /// Bit 0x2 with 0x9 marks the heating override. Its forced percentage of 100 goes unshifted
        /// into the lower byte sent with 0xA.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(0x2, 0x2, 0x9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // No shift: 100 stays 100 (0x64), and the 0xFF mask selects the lower byte.
                    UInt16 ValueToSend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)) ); ;
                    SetMaskValue(0xFF, ValueToSend, 0xA);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else { SetMaskValue(0x2, 0x0, 0x9); }
            }
        }

        /// <summary>
        /// Bit 0x4 with 0x9 marks the cooling override. Its forced percentage of 100 goes into the
        /// upper byte sent with 0xA, beside the heating byte.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    SetMaskValue(0x4, 0x4, 0x9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // 100 << 8 is 25600 (0x6400). The 0xFF00 mask differs from the heating mask of
                    // 0xFF, so the two percentages use separate bytes of the same 0xA argument.
                    UInt16 ValueToSend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, ValueToSend, 0xA);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else { SetMaskValue(0x4, 0x0, 0x9); }
            }
        }

        /// <summary>
        /// Remembers the heating percentage on focus, in the shared lastvalue.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Manual heating percentage: accepted on Enter when it is above -0.1 and at most 100, then
        /// sent to the lower byte with 0xA.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The -0.1 lower bound lets -0.05 through, and Convert.ToInt64 rounds that to
                    // 0, so an accepted value always sends 0 to 100.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 & Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Rounds to the nearest integer with ties to even: 42.5 sends 42 and 43.5
                        // sends 44. A result of at most 100 always fits the 0xFF byte.
                        UInt16 ValueToSend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(0xFF, ValueToSend, 0xA);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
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
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the heating percentage, with the same bounds and the same lower-byte
        /// send.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Text such as 150 or -1 fails here and reverts to lastvalue.
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 & Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 ValueToSend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, ValueToSend, 0xA);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the cooling percentage on focus, in the shared lastvalue.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Cooling counterpart of the heating percentage box: same 0 to 100 check, but the value is
        /// shifted into the upper byte and sent with 0xA.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 & Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 60 becomes 60 << 8, which is 15360 (0x3C00), and the 0xFF00
                        // mask selects it; 100 gives 25600, still within UInt16.
                        UInt16 ValueToSend = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xFF00, ValueToSend, 0xA);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Unparsable text reverts to lastvalue, which this box's Enter handler set to its
                // own text on focus.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }
    }
}
