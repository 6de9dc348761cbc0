using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading;
namespace Caldelio
{
    public partial class FormUC211 : Form
    {
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                {
                    // The form's monitor is held while the shared ushortvalue and lastvalue fields
                    // change and the write is issued, so other code locking on the same form
                    // cannot interleave with these steps.
                    Monitor.Enter(this);
                    this.ushortvalue = Convert.ToUInt16((Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0));
                    // Mask 65535 covers all 16 bits of the ushort, so the scaled value replaces
                    // the whole word of target 32.
                    this.SetMaskValue(65535L, this.ushortvalue, 32);
                    // lastvalue moves to the new text only after the write, so a later bad entry
                    // rolls back to the last value that was actually sent.
                    this.lastvalue = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_MinRelativeTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// lastvalue is one field shared by every text box here, so each box's Enter handler must
        /// capture its own text before the user edits it; otherwise a rollback would restore
        /// another box's value.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Only Return commits; every other key falls through with no check. Return runs the same
        /// check and write as Leave, so confirming with Return and then tabbing away sends the same
        /// value twice.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Because of the exclusive or, this accepts [0, 199.99]. For example, 2,5 is
                    // written as 250.
                    if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
                    {
                        Monitor.Enter(this);
                        // Scaling by 100 keeps two decimals in a whole number: 199,99 gives 19999
                        // and 12,5 gives 1250. Convert.ToUInt16 rounds a fractional product to the
                        // nearest integer, so 1,004 gives 100.
                        this.ushortvalue = Convert.ToUInt16((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0));
                        // Target 33 receives the maximum correction as a positive word, next to
                        // target 32 which holds the minimum's magnitude.
                        this.SetMaskValue(65535L, this.ushortvalue, 33);
                        this.lastvalue = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Leave repeats the KeyDown check and write, so moving focus away commits the text even if
        /// Return was never pressed.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
                {
                    Monitor.Enter(this);
                    this.ushortvalue = Convert.ToUInt16((Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0));
                    this.SetMaskValue(65535L, this.ushortvalue, 33);
                    this.lastvalue = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.lastvalue;
            }
        }
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
        }
        /// <summary>
        /// Writes to target 34; unlike the correction fields, this value may be negative.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The condition accepts (-200, 199.99]. A negative value is written in its
                    // two's complement pattern.
                    if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt16 keeps the sign and the cast to ushort reinterprets the
                        // bits: -12,5 gives -1250, sent as 64286. The accepted range times 100
                        // stays inside Int16, so this conversion does not overflow for accepted
                        // input.
                        this.ushortvalue = (ushort)Convert.ToInt16((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0));
                        this.SetMaskValue(65535L, this.ushortvalue, 34);
                        this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Same check and signed conversion as the KeyDown handler above, committing on focus loss.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    this.ushortvalue = (ushort)Convert.ToInt16((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0));
                    this.SetMaskValue(65535L, this.ushortvalue, 34);
                    this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
        }
        /// <summary>
        /// Target 35 holds the maximum user temperature with the same signed, times-100 encoding as
        /// the minimum in target 34.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        this.ushortvalue = (ushort)Convert.ToInt16((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0));
                        this.SetMaskValue(65535L, this.ushortvalue, 35);
                        this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Commits on focus loss with the same range, encoding and target as the Return path.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    this.ushortvalue = (ushort)Convert.ToInt16((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0));
                    this.SetMaskValue(65535L, this.ushortvalue, 35);
                    this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Bit 8 (mask 256) of target 25: set for 'Regulation enable', cleared for 'Regulation
        /// disable'. The match is on the exact item text, so any other text writes nothing, and
        /// nothing is written while allowwrite is false.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(256L, 256L, 25);
                }
                if (this.Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(256L, 0L, 25);
                }
            }
        }
        /// <summary>
        /// Bit 10 (mask 1024) of target 25 holds the input's rest state: 0 for normally closed, 1
        /// for normally open. Bits 3, 8 and 10 of target 25 are each changed through their own
        /// mask, so these settings do not overwrite one another.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(1024L, 0L, 25);
                }
                if (this.Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(1024L, 1024L, 25);
                }
            }
        }
        /// <summary>
        /// Bit 0 of target 9 switches manual fan override on or off; the stage itself lives in the
        /// high byte of the same target.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Outputs_ManualOverFan.Checked)
                {
                    this.SetMaskValue(1L, 1L, 9);
                    // Setting the combo text to 'Stage 1' may change its selection; if it does,
                    // CbManualoverfan_SelectedIndexChanged writes stage 1 as well, since
                    // allowwrite is already true here.
                    this.CbManualoverfan.Text = "Stage 1";
                    return;
                }
                // Unchecking clears only the override bit; the stage byte keeps whatever was last
                // written.
                this.SetMaskValue(1L, 0L, 9);
            }
        }
        /// <summary>
        /// Stages 0 to 3 go into the high byte of target 9 through mask 0xFF00 (65280): 'Stage 2'
        /// becomes 512, that is 2 shifted left by 8. The four ifs are independent, but the texts
        /// are distinct, so at most one write happens per change.
        /// </summary>
        private void CbManualoverfan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbManualoverfan.Text == "Off")
                {
                    this.SetMaskValue(65280L, 0L, 9);
                }
                if (this.CbManualoverfan.Text == "Stage 1")
                {
                    this.SetMaskValue(65280L, 256L, 9);
                }
                if (this.CbManualoverfan.Text == "Stage 2")
                {
                    this.SetMaskValue(65280L, 512L, 9);
                }
                if (this.CbManualoverfan.Text == "Stage 3")
                {
                    this.SetMaskValue(65280L, 768L, 9);
                }
            }
        }
        /// <summary>
        /// Bit 1 (mask 2) of target 9 enables manual heat override. Checking it also forces the
        /// level text to '100' and writes that level at once, so the override starts at full level
        /// rather than at an older value.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Outputs_ManualOverHeat.Checked)
                {
                    this.SetMaskValue(2L, 2L, 9);
                    this.Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // The literal '100' parses the same in every culture; Convert.ToInt64 and the
                    // cast keep 100, which is written into the low byte (mask 255) of target 10.
                    ushort mVAL_ = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text));
                    this.SetMaskValue(255L, mVAL_, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                    return;
                }
                // Unchecking clears only the flag; the level byte in target 10 stays as it was.
                this.SetMaskValue(2L, 0L, 9);
            }
        }
        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
        }
        /// <summary>
        /// The exclusive or accepts (-0,1; 100]: at -0,1 or below both sides are true, above 100
        /// both are false. These text handlers do not test allowwrite, unlike the check box handler
        /// that enables the override.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole percent, to even on a tie:
                        // 42,7 gives 43 and 42,5 gives 42. The result fits in mask 255, so only
                        // the low byte of target 10 changes.
                        ushort mVAL_ = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text));
                        this.SetMaskValue(255L, mVAL_, 10);
                        this.lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.Tb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Commits the heat level on focus loss with the same range and low-byte write as the
        /// Return path.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort mVAL_ = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text));
                    this.SetMaskValue(255L, mVAL_, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Bit 2 (mask 4) of target 9 enables manual cool override; as with heat, checking it also
        /// forces and writes a level of 100.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Outputs_ManualOverCool.Checked)
                {
                    this.SetMaskValue(4L, 4L, 9);
                    this.Tb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // The cool level goes into the high byte of target 10, beside the heat level
                    // in the low byte: 100 times 256 is 25600 (0x6400) under mask 0xFF00.
                    ushort mVAL_ = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) * 256L);
                    this.SetMaskValue(65280L, mVAL_, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                    return;
                }
                this.SetMaskValue(4L, 0L, 9);
            }
        }
        private void Tb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
        }
        /// <summary>
        /// Same (-0,1; 100] check as the heat level, but the result is written to the high byte
        /// instead.
        /// </summary>
        private void Tb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // For example 37,4 rounds to 37 and is sent as 37 times 256, that is 9472.
                        ushort mVAL_ = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) * 256L);
                        this.SetMaskValue(65280L, mVAL_, 10);
                        this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Commits the cool level on focus loss, as KeyDown does on Return.
        /// </summary>
        private void Tb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort mVAL_ = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) * 256L);
                    this.SetMaskValue(65280L, mVAL_, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// Mask 17 covers bits 0 and 4 of target 4: None clears both, Even sets bit 0 (1), Odd sets
        /// bit 4 (16), so this handler never leaves both bits set.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_SerialPortSettings_Parity.Text == "None")
                {
                    this.SetMaskValue(17L, 0L, 4);
                }
                if (this.Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    this.SetMaskValue(17L, 1L, 4);
                }
                if (this.Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    this.SetMaskValue(17L, 16L, 4);
                }
            }
        }
        /// <summary>
        /// Stop bits use bit 1 (mask 2) of the same target 4, outside the parity mask, so changing
        /// one setting leaves the other untouched.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    this.SetMaskValue(2L, 0L, 4);
                }
                if (this.Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    this.SetMaskValue(2L, 2L, 4);
                }
            }
        }
        /// <summary>
        /// Target 46 holds one bit per allowed fan mode: Auto is bit 0 (1), Off bit 1 (2), Man1 bit
        /// 2 (4), Man2 bit 3 (8), Man3 bit 4 (16). Each check box sets or clears only its own bit,
        /// so any combination can be stored.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Auto.Checked)
                {
                    this.SetMaskValue(1L, 1L, 46);
                    return;
                }
                this.SetMaskValue(1L, 0L, 46);
            }
        }
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Off.Checked)
                {
                    this.SetMaskValue(2L, 2L, 46);
                    return;
                }
                this.SetMaskValue(2L, 0L, 46);
            }
        }
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man1.Checked)
                {
                    this.SetMaskValue(4L, 4L, 46);
                    return;
                }
                this.SetMaskValue(4L, 0L, 46);
            }
        }
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man2.Checked)
                {
                    this.SetMaskValue(8L, 8L, 46);
                    return;
                }
                this.SetMaskValue(8L, 0L, 46);
            }
        }
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_FanMode_Allowed_Man3.Checked)
                {
                    this.SetMaskValue(16L, 16L, 46);
                    return;
                }
                this.SetMaskValue(16L, 0L, 46);
            }
        }
        /// <summary>
        /// The selected fan mode replaces the whole word of target 23: bit 15 (0x8000) plus the
        /// same one-hot bit the mode has in target 46, so Auto is 32769 (0x8001). Only the button
        /// that becomes checked writes; the one being unchecked also raises CheckedChanged but
        /// fails the Checked test, so each switch produces one write.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Auto.Checked)
            {
                this.SetMaskValue(65535L, 32769L, 23);
            }
        }
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Off.Checked)
            {
                this.SetMaskValue(65535L, 32770L, 23);
            }
        }
        /// <summary>
        /// Man1 is 0x8000 plus 4, that is 32772.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man1.Checked)
            {
                this.SetMaskValue(65535L, 32772L, 23);
            }
        }
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man2.Checked)
            {
                this.SetMaskValue(65535L, 32776L, 23);
            }
        }
        /// <summary>
        /// Man3 is 0x8000 plus 16, that is 32784.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite && this.Rb_FanMode_Set_Man3.Checked)
            {
                this.SetMaskValue(65535L, 32784L, 23);
            }
        }
        /// <summary>
        /// Pauses ReadingTimer for as long as the box has focus; Leave turns it back on after its
        /// write or rollback.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            this.lastvalue = this.TbOutsideTemp.Text;
        }
        /// <summary>
        /// This path parses the text as it stands; only Leave removes a '°C' suffix before parsing.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(this.TbOutsideTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Outside temperature uses the same signed times-100 encoding as the user
                        // temperatures and replaces the whole of target 21: 5,25 gives 525.
                        this.ushortvalue = (ushort)Convert.ToInt16((Convert.ToDouble(this.TbOutsideTemp.Text) * 100.0));
                        this.SetMaskValue(65535L, this.ushortvalue, 21);
                        this.lastvalue = this.TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        this.TbOutsideTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.TbOutsideTemp.Text = this.lastvalue;
            }
        }
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Removing '°C' lets a value shown with its unit, such as '21,5°C', parse; the
                // stripped text is what gets written and saved in lastvalue.
                this.TbOutsideTemp.Text = this.TbOutsideTemp.Text.Replace("°C", "");
                if (Convert.ToDouble(this.TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(this.TbOutsideTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    this.ushortvalue = (ushort)Convert.ToInt16((Convert.ToDouble(this.TbOutsideTemp.Text) * 100.0));
                    this.SetMaskValue(65535L, this.ushortvalue, 21);
                    this.lastvalue = this.TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    this.TbOutsideTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                this.TbOutsideTemp.Text = this.lastvalue;
            }
            // This sits after the try/catch, so the timer resumes whether the value was written,
            // rejected or failed to parse.
            this.ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// All work happens in writealltoeeprom; this handler only forwards the click.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }
        /// <summary>
        /// Stops ReadingTimer for the whole sequence, then sets bit 4 (mask 16) of target 2 and
        /// reads a status bit back to report success or error in textBox43.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            this.textBox43.AppendText("");
            this.textBox43.AppendText("Initializating eeprom...\r\n");
            this.SetMaskValue(16L, 16L, 2);
            // Thread.Sleep blocks the UI thread for 500 ms between the request and the status
            // read, so the form does not respond during that time.
            Thread.Sleep(500);
            // The variables are set up for index 2, the same target the request was written to,
            // and UpdateItem on mStatusItem runs before the value is read.
            this.CreateAndRegisterVariables100(2, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The first entry of m100Variables is read as a raw 64-bit integer from its current
            // value.
            long mVALUE = this.m100Variables[0].GetInt64(ValueSelection.Current, out RuntimeValueAttributes runtimeValueAttributes, ValueTransformation.Raw);
            // Bit 10 (1024) of that status means success; only then are the settings reloaded
            // through readsettings. Any other value logs an error and leaves the fields as they
            // are.
            if ((mVALUE & 1024L) > 0L)
            {
                this.readsettings();
                this.textBox43.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                this.textBox43.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            // Reached after either branch, so the timer resumes after success or error.
            this.ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Bit 3 (mask 8) of target 25 marks the V2 variant: set when this button is checked,
        /// cleared when it is unchecked. A radio button raises CheckedChanged on both transitions,
        /// so the bit follows the selection.
        /// </summary>
        private void Rb_ControllerSettings_RendarioVersion_V2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_RendarioVersion_V2.Checked)
                {
                    this.SetMaskValue(8L, 8L, 25);
                    return;
                }
                this.SetMaskValue(8L, 0L, 25);
            }
        }
        /// <summary>
        /// Standard Windows Forms disposal: the components container is released only when
        /// disposing is true, then the base Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
