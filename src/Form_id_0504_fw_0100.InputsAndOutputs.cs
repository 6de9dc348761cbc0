/*
 * Edits the controller's input and output settings from form controls and sends each change
 * through SetMaskValue as a mask, a value and a number. Numeric text boxes are checked when Return
 * is pressed and again when focus leaves. An accepted value is scaled to an integer and written
 * while holding a lock on the form. A rejected or unparsable entry shows a message box and puts
 * back the text saved in valueminreltempcorr, valuemaxreltempcorr or the shared lastvalue. Combo
 * boxes, check boxes and radio buttons write only while allowwrite is true, setting a bit by
 * passing a value equal to the mask or clearing it with zero. The reset routine pauses
 * ReadingTimer, raises a request bit and polls a status value up to three times before reporting
 * success or failure.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0100 : Form
    {
        /// <summary>
        /// Validates and writes the minimum relative correction when Return is pressed; every other
        /// key passes through without a check or a write.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key commits the value here, so typing a number does nothing
                // until Return is pressed or the box loses focus.
                if ((e.KeyCode == Keys.Return))
                {
                    // The XOR is true only when exactly one side holds, which gives the accepted
                    // range -200 < x <= 0: for -50 the first side is true and the second false, so
                    // it passes; for -250 both are true and it fails; for 5 both are false and it
                    // fails.
                    if (((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) 
                        ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (-200))))
                    {
                        // Locks on the form so these writes don't interleave with other code
                        // holding the same lock; Monitor is reentrant, so a nested lock taken on
                        // the UI thread doesn't block.
                        System.Threading.Monitor.Enter(this);
                        {
                            // Multiplies by -100, so the stored integer is positive and carries
                            // two decimal places: -12.34 gives 1234 after Convert.ToInt64 rounds
                            // the double product.
                            long registerValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100)));
                            // Sends the scaled value with a full 16-bit mask and the number 32.
                            this.SetMaskValue(0xffff, registerValue, 32);
                            // Saves the accepted text so that a later bad entry can be rolled back
                            // to it.
                            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        }
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Shown for text that parses but is outside the accepted range.
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Puts back the last accepted text, so the box never keeps a value that
                        // was not written.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Same rollback as the range failure, so both kinds of bad input leave the box
                // showing the last written value.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }

        }

        /// <summary>
        /// Applies the same check and write as the Return handler each time the box loses focus, so
        /// the value is committed even without Return; pressing Return and then leaving writes the
        /// same value twice.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR window, -200 < x <= 0, as the key handler.
                if (((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) 
                    ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (-200))))
                {
                    System.Threading.Monitor.Enter(this);
                    {
                        // Same scaling by -100: -0.5 becomes 50.
                        long registerValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100)));
                        this.SetMaskValue(0xffff, registerValue, 32);
                        // Keeps the rollback text in step with what was last written.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Restores the last accepted text when parsing fails.
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
            
        }

        /// <summary>
        /// Records the text as focus arrives, so a rejected edit can be rolled back to the value
        /// shown before editing began.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Validates and writes the maximum relative correction on Return, using positive scaling
        /// and the number 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // True only for 0 <= x <= 199.99: for 150 the first side is true and the
                    // second false; for -1 both are true, so the XOR is false; for 250 both are
                    // false.
                    if (((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) 
                        ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < (0))))
                    {
                        System.Threading.Monitor.Enter(this);
                        {
                            // Scales by +100, unlike the minimum box: 12.34 becomes 1234.
                            long registerValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                            // Same 16-bit mask as the minimum correction; the number 33 selects
                            // the target.
                            this.SetMaskValue(0xffff, registerValue, 33);
                            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        }
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores the text saved on Enter or on the last accepted write.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // A parse failure takes the same rollback path as an out-of-range value.
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Commits the maximum correction when focus leaves, repeating the Return handler's checks.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same window, 0 <= x <= 199.99.
                if (((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) 
                    ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < (0))))
                {
                    System.Threading.Monitor.Enter(this);
                    {
                        // 0 maps to 0 and 199.99 maps to 19999.
                        long registerValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100));
                        this.SetMaskValue(0xffff, registerValue, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
             
        /// <summary>
        /// lastvalue is shared by this box, the maximum user temperature box and the manual
        /// override boxes; storing it on focus makes the later rollback use this box's own earlier
        /// text.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Validates and writes the minimum user temperature on Return; negative values are allowed
        /// and kept negative.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The XOR gives -200 < x <= 199.99: for -100 only the first side is true; for
                    // -200 both are true and it is rejected; for 200 both are false.
                    if (((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) 
                        ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= (-200))))
                    {
                        System.Threading.Monitor.Enter(this);
                        {
                            // Scales by +100 with the sign kept: -5.5 becomes -550 and 21.25
                            // becomes 2125.
                            long registerValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                            // Written with the 16-bit mask and the number 34.
                            this.SetMaskValue(0xffff, registerValue, 34);
                            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        }
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores the shared lastvalue, which holds this box's text as long as
                        // the Enter handler ran first.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures fall back to the same shared lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the minimum user temperature when focus leaves, using the same range and
        /// scaling.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) 
                    ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= (-200))))
                {
                    System.Threading.Monitor.Enter(this);
                    {
                        // -0.01 becomes -1 and 199.99 becomes 19999.
                        long registerValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        this.SetMaskValue(0xffff, registerValue, 34);
                        // Updates the shared rollback text after a successful write.
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Restores the pre-edit text after a parse failure.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue with this box's text as it gains focus.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Validates and writes the maximum user temperature on Return; this is the same logic as
        /// the minimum box but with the number 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Accepted window -200 < x <= 199.99, the same as the minimum user
                    // temperature.
                    if (((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) 
                        ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= (-200))))
                    {
                        System.Threading.Monitor.Enter(this);
                        {
                            // 30 becomes 3000 and -10.5 becomes -1050.
                            long registerValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                            // The number 35 is the only difference from the minimum user
                            // temperature write.
                            this.SetMaskValue(0xffff, registerValue, 35);
                            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        }
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Rolls back to the text held in lastvalue.
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the maximum user temperature when focus leaves.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {

            try
            {
                if (((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) 
                    ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= (-200))))
                {
                    System.Threading.Monitor.Enter(this);
                    {
                        // Same scaling by +100 as the Return path.
                        long registerValue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                        this.SetMaskValue(0xffff, registerValue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Restores the last accepted text after a parse failure.
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// Maps the DI1 regulation choice to bit 0x100 of number 25; nothing is written while
        /// allowwrite is false, and text that matches neither string leaves the bit untouched.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    // A value equal to the mask sets the bit.
                    this.SetMaskValue(0x100, 0x100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    // A zero value with the same mask clears only that bit.
                    this.SetMaskValue(0x100, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// The same pattern for DI2, using bit 0x200 of number 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(0x200, 0x200, 25);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x200, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// Maps the DI1 normal state to bit 0x400 of number 25: "Normally close" clears it and
        /// "Normally open" sets it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x400, 0x0, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x400, 0x400, 25);
                }
            }
        }

        /// <summary>
        /// The same mapping for DI2 on bit 0x800 of number 25.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x800, 0x0, 25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x800, 0x800, 25);
                }
            }
        }
                
        /// <summary>
        /// Runs when the fan override check box changes, but the branch depends on
        /// Chb_Outputs_ManualOverVAV.Checked rather than the sender's own state.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if(Chb_Outputs_ManualOverVAV.Checked == true)
                {
                    // Sets bit 1 of number 9 before the level is written.
                    this.SetMaskValue(1, 1, 9);
                    // Forces the level text to 100, so turning the override on always starts at
                    // that level.
                    Cb_Outputs_ManualOverVAV_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    {
                        // Shifts the level into the upper byte: 100 << 8 = 25600 (0x6400), which
                        // fits in a ushort and lines up with mask 0xff00.
                        ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                        // Writes the upper byte of number 9 and leaves the lower byte alone.
                        this.SetMaskValue(0xff00, registerValue, 9);
                        // Overwrites the shared lastvalue with "100".
                        lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only bit 1; the level bits already written stay as they
                    // were.
                    this.SetMaskValue(1, 0, 9);
                }
            }
        }

        /// <summary>
        /// Turns the heating override on or off with bit 2 of number 9 and, when on, writes a level
        /// of 100 to the lower byte of number 10.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    // The value 2 equals the mask, so bit 2 is set.
                    this.SetMaskValue(2, 2, 9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    {
                        // No shift is applied, so 100 lands in bits 0-7, matching mask 0xff.
                        ushort registerValue = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        this.SetMaskValue(0xff, registerValue, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Clears only the heating override bit.
                    this.SetMaskValue(2, 0, 9);
                }
            }
        }

        /// <summary>
        /// Turns the cooling override on or off with bit 4 of number 9 and, when on, writes a level
        /// of 100 to the upper byte of number 10.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    this.SetMaskValue(4, 4, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    {
                        // 100 << 8 = 25600 puts the cooling level in the upper byte of number 10,
                        // so it doesn't overwrite the heating level in the lower byte.
                        ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        this.SetMaskValue(0xff00, registerValue, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Clears only the cooling override bit.
                    this.SetMaskValue(4, 0, 9);
                }
            }
        }

        /// <summary>
        /// Saves the heating level text for rollback.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Validates and writes the heating override level on Return.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // The XOR accepts -0.1 < x <= 100: for 50 only the first side is true; for
                    // -0.1 both are true and it is rejected; for 101 both are false.
                    if (((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100)
                        ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (-0.1))))
                    {
                        System.Threading.Monitor.Enter(this);
                        {
                            // Convert.ToInt64 rounds halves to even, so 99.5 becomes 100, 98.5
                            // becomes 98, and -0.05 becomes 0 before the ushort cast.
                            ushort registerValue = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                            // Lower-byte mask 0xff on number 10; any level up to 100 fits in eight
                            // bits.
                            this.SetMaskValue(0xff, registerValue, 10);
                            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        }
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Rolls back to the text saved on Enter or on the last write.
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // A parse failure restores the same rollback text.
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
            

        }

        /// <summary>
        /// Commits the heating level when focus leaves, using the same range and write.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {

            try
            {
                if (((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100)
                    ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (-0.1))))
                {
                    System.Threading.Monitor.Enter(this);
                    {
                        // Same conversion and rounding as the Return path.
                        ushort registerValue = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        this.SetMaskValue(0xff, registerValue, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Restores the saved text when parsing fails.
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Saves the cooling level text for rollback.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Validates and writes the cooling override level on Return.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Same window as heating: -0.1 < x <= 100.
                    if (((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100)
                        ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (-0.1))))
                    {
                        System.Threading.Monitor.Enter(this);
                        {
                            // A level of 40 becomes 40 << 8 = 10240 (0x2800), which sits entirely
                            // inside mask 0xff00.
                            ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                            // Upper-byte write on number 10, leaving the heating level's lower
                            // byte untouched.
                            this.SetMaskValue(0xff00, registerValue, 10);
                            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        }
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores the previous cooling text after a range failure.
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the cooling level when focus leaves.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100)
                    ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (-0.1))))
                {
                    System.Threading.Monitor.Enter(this);
                    {
                        // 100 shifts to 0x6400; the accepted range keeps the shifted value inside
                        // a ushort.
                        ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        this.SetMaskValue(0xff00, registerValue, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    }
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Rolls back after a parse failure.
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Maps the fan-coil type to bit 0x80 of number 28: a checked 2-pipe button clears the bit,
        /// and any other state sets it.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked == true)
                {
                    // The bit is cleared for 2-pipe, so the set state corresponds to the button
                    // being unchecked.
                    this.SetMaskValue(0x80, 0x00, 28);
                }
                else
                {
                    this.SetMaskValue(0x80, 0x80, 28);
                }
            }
        }

        /// <summary>
        /// Mirrors the check box onto bit 0x20 of number 9; the write is skipped while allowwrite
        /// is false.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChbOutputsManualSWCO.Checked == true)
                {
                    this.SetMaskValue(0x20, 0x20, 9);
                }
                else
                {
                    this.SetMaskValue(0x20, 0x0, 9);
                }
            } 
        }

        /// <summary>
        /// Clears and then sets bit 0x01 of number 31 in two separate writes; the order leaves the
        /// bit set at the end.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x01, 0x00, 31);
            this.SetMaskValue(0x01, 0x01, 31);
        }

        /// <summary>
        /// Maps the DI1 latch choice to bit 0x01 of numbers 31 and 30: "Disabled" clears the bit in
        /// 31, and the Log choices set it in 31 and write the chosen level to 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    // Only number 31 is changed here, so the level held in 30 stays as it was.
                    this.SetMaskValue(0x01, 0x00, 31);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x01, 0x01, 31);
                    // For Log(1), bit 0x01 of number 30 is set after the enable bit.
                    this.SetMaskValue(0x01, 0x01, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x01, 0x01, 31);
                    // For Log(0), the same bit of number 30 is cleared.
                    this.SetMaskValue(0x01, 0x00, 30);
                }
            }
        }

        /// <summary>
        /// The DI2 counterpart, using bit 0x02 of numbers 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    // Disabling leaves number 30 unchanged.
                    this.SetMaskValue(0x02, 0x00, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x02, 0x02, 31);
                    this.SetMaskValue(0x02, 0x02, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x02, 0x02, 31);
                    this.SetMaskValue(0x02, 0x00, 30);
                }
            }
        }

        /// <summary>
        /// Sets bit 0x40 of number 28 when Rb_ControllerSettings_Convector_Enable is checked and
        /// clears it otherwise; the state read is that button's, not the sender's.
        /// </summary>
        private void Rb_ControllerSettings_Autocalibration_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_Convector_Enable.Checked == true)
                {
                    this.SetMaskValue(0x40, 0x40, 28);
                }
                else
                {
                    this.SetMaskValue(0x40, 0x00, 28);
                }
            }
        }

        /// <summary>
        /// Another handler for the DI1 latch selection that uses numbers 30 and 37 and also enables
        /// or disables the matching clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    // Disabling clears the enable bit in number 30 and greys out the clear button,
                    // so the clear write can't be issued while latching is off.
                    this.SetMaskValue(0x01, 0x00, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x01, 0x01, 30);
                    // Log(1) writes 1 to bit 0x01 of number 37 after enabling.
                    this.SetMaskValue(0x01, 0x01, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x01, 0x01, 30);
                    // Log(0) writes 0 to the same bit of number 37.
                    this.SetMaskValue(0x01, 0x00, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The DI2 counterpart, using bit 0x02 of numbers 30 and 37 and the DI2 clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(0x02, 0x00, 30);
                    // Disabling also greys out the DI2 clear button.
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x02, 0x02, 30);
                    this.SetMaskValue(0x02, 0x02, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x02, 0x02, 30);
                    this.SetMaskValue(0x02, 0x00, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears and then sets bit 0x01 of number 30 in that order, so the latch enable bit ends
        /// up set.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            this.SetMaskValue(0x01, 0x00, 30);
            this.SetMaskValue(0x01, 0x01, 30);
        }

        /// <summary>
        /// The same clear-then-set sequence for bit 0x02 of number 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x02, 0x00, 30);
            this.SetMaskValue(0x02, 0x02, 30);
        }

        /// <summary>
        /// Runs the reset sequence from the menu.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Requests a reset and waits for a status bit, trying up to three times with a 100 ms
        /// pause between tries; ReadingTimer is held off for the whole exchange.
        /// </summary>
        private void reset()
        {
            // Stops periodic reads so that they don't run between the request and the status
            // checks below.
            ReadingTimer.Enabled = false;
            // Sets bit 0x02 of number 2 to request the reset.
            this.SetMaskValue(0x02, 0x02, 2);

            // At most three attempts; the loop ends early as soon as the status bit is seen.
            for (int i = 0; i < 3; i++)
            {
                // Rebuilds the variables read from number 2, with a count of 1, before each check.
                CreateAndRegisterVariables100(2, 1);
                // Refreshes the status item, so that m100Variables[0] holds a current value when
                // it is read next.
                mDriver.UpdateItem(mStatusItem);

                // Reads the raw value with source masks applied and tests bit 0x2000; a non-zero
                // result counts as a completed reset.
                if ((((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)this.m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.OriginalValue, out this.attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ApplySourceMasks) & 0x2000) > 0)
                {
                    // Writes 0x03E9 to number 1 after the status bit is seen, before the success
                    // message.
                    this.SetValue(1, 0x03E9);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Stops the retries once the reset is confirmed.
                    break;
                }
                else
                {
                    // Sleeps on the UI thread, so the form doesn't respond for up to about 300 ms
                    // across the three attempts.
                    Thread.Sleep(100);
                    // The error message appears only after the third failed check, when i is 2.
                    if (i == 2)
                    {
                        string message = "Reset error!";
                        string caption = "Reset error!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }

            // Turns periodic reading back on whether the reset succeeded or failed.
            ReadingTimer.Enabled = true;
        }

    }
}
