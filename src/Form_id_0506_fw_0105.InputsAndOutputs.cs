/*
 * Event handlers of a device settings form that turn edits in text boxes, combo boxes, check boxes
 * and radio buttons into SetMaskValue calls, each passing a mask, a value placed inside that mask,
 * and a target number. Every numeric box follows one pattern. Enter saves its text in lastvalue.
 * Return or Leave parses and range-checks the text, then scales or shifts it and writes it.
 * Rejected or unparsable text shows a message and restores lastvalue. Selection and check handlers
 * write only while allowwrite is true. reset pauses ReadingTimer, sets a request bit and polls a
 * status word up to three times, then calls SetValue, which reads an item and writes it only when
 * that read's quality lacks the Fault flag.
 */
namespace Caldelio {
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

    public partial class Form_id_0506_fw_0105: Form
    
    {
        /// <summary>
        /// Saves the text shown when the box gains focus. lastvalue is one field shared by every
        /// numeric box here, so it holds the text of whichever box was entered or committed last,
        /// and the KeyDown and Leave handlers restore from it on rejection.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Commits only on Return; other keys fall through with no effect. Text is parsed with the
        /// current culture's number format, and any parse failure lands in the catch, which shows
        /// the same message and restores lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts exactly -200 < x <= 199.99. For 50 it is true ^ false =
                    // true. For -250 both sides are true, giving false. For 250 both are false,
                    // giving false. -200 itself has both sides true and is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
                    {
                        // lock (this) must be always linked with unlocking ( Monitor.Exit )
                        Monitor.Enter(this);
                        // Converts to hundredths, rounding to nearest. 21.5 becomes 2150 and
                        // -12.34 becomes -1234. These are passed as a long with mask 65535
                        // (0xFFFF), the full 16-bit word of target 35.
                        long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, val, 35);
                        // lastvalue is updated only after the write call returns, so a later
                        // rejection falls back to the value last sent.
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers reach here. The box is put back to the saved text
                        // instead of keeping a value that was never written.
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

        //--------------------------------------------Another tb scada databinding
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            // Runs the same check, scaling and write as the Return handler when focus leaves the
            // box, so a value typed without Return is still committed or reverted. A value already
            // committed by Return is validated and written again here.
            try
            {
                // Same accepted range as in the Return handler: above -200, up to 199.99.
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
                {
                    // lock (this) must be always linked with unlocking ( Monitor.Exit )
                    Monitor.Enter(this);
                    // Same hundredths conversion: 5.25 becomes 525.
                    long val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, val, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Range failure on leaving restores the text saved on Enter or at the last
                    // commit.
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

        /*------------------------------------------------------
                    INPUTS - TEMPERATURE
        \*------------------------------------------------------*/

        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The write happens only while allowwrite is true, so selection changes made while it
            // is false send nothing.
            if (allowwrite)
            {
                // "Regulation enable" writes 256 under mask 256 (bit 0x0100) of target 25, and
                // "Regulation disable" writes 0 there. Any other text writes nothing, and the two
                // texts differ, so at most one branch runs.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(256, 256, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }

        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DI2 regulation uses bit 0x0200 (512) of the same target 25, a mask disjoint from
            // DI1's 0x0100.
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(512, 512, 25);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(512, 0, 25);
                }
            }
        }

        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DI1 normal state is bit 0x0400 (1024) of target 25. "Normally open" writes the bit
            // as set and "Normally close" writes it as 0.
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(1024, 0, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DI2 normal state uses bit 0x0800 (2048) with the same mapping as DI1.
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(2048, 0, 25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(2048, 2048, 25);
                }
            }
        }

        /*------------------------------------------------------
                    OUTPUTS
        \*------------------------------------------------------*/

        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Checking writes bit 0x0001 of target 9 as set, and unchecking writes it as 0.
                if (Chb_Outputs_ManualOverFan.Checked == true)
                {
                    SetMaskValue(0x0001, 0x0001, 9);
                    // Only the displayed stage changes here. If this selects a different list
                    // item, the stage handler below also runs and, while allowwrite is true,
                    // writes 256 (stage 1) under mask 0xFF00 of target 9.
                    Cb_Outputs_ManualOverFan_Stage.Text="Stage 1";
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 9);
                }
            }
        }

        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Checking writes bit 0x0002 of target 9, then forces the heat value to 100 and
                // writes it under mask 0x00FF of target 10. Unchecking writes only the flag as 0
                // and sends no heat value.
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // "100" parses to 100.0 and converts to 100 (0x64), which lies inside the
                    // low-byte mask.
                    ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0x00FF, val, 10);
                    // lastvalue takes the forced text, so a later rejection in the heat box
                    // restores "100".
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }
        }
        
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Same as heat with bit 0x0004, but the value goes under mask 0xFF00 of target 10.
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    // lock (this) must be always linked with unlocking ( Monitor.Exit )
                    Monitor.Enter(this);
                    // 100 << 8 = 25600 (0x6400) sits in bits 8 to 15. Heat (mask 0x00FF) and cool
                    // (mask 0xFF00) therefore use disjoint masks of target 10.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                    SetMaskValue(0xFF00, val, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 9);
                }
            }
        }

        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The stage is written under mask 65280 (0xFF00) of target 9: Off = 0, Stage 1 =
                // 256 (1 << 8), Stage 2 = 512, Stage 3 = 768. Text matching none of these writes
                // nothing. The override flags of target 9 sit in its low byte, outside this mask.
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Off")
                {
                    SetMaskValue(65280, 0, 9);
                }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1")
                {
                    SetMaskValue(65280, 256, 9);
                }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2")
                {
                    SetMaskValue(65280, 512, 9);
                }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3")
                {
                    SetMaskValue(65280, 768, 9);
                }
            }
        }

        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            // Same focus-time capture of lastvalue as the temperature box.
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return-only commit of the heat value under mask 0x00FF of target 10.
                if (e.KeyCode == Keys.Return)
                {

                    // Accepts -0.1 < x <= 100. 100 gives true ^ false = true, and 101 gives false
                    // ^ false = false. -0.1 and below make both sides true and are rejected. -0.05
                    // passes and rounds to 0.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        // lock (this) must be always linked with unlocking ( Monitor.Exit )
                        Monitor.Enter(this);
                        // Rounds to nearest before the cast: 55.6 gives 56 (0x38). The range check
                        // keeps the result between 0 and 100, inside the low byte.
                        ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(0x00FF, val, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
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
                // Unparsable text restores the saved value.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {

                // Leave counterpart with the same range. After a Return commit it writes the same
                // value again.
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    // lock (this) must be always linked with unlocking ( Monitor.Exit )
                    Monitor.Enter(this);
                    // 0 to 100 rounded, then written under mask 0x00FF of target 10.
                    ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0x00FF, val, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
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

        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            // Same focus-time capture for the cool box.
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return-only commit of the cool value into the high byte of target 10.
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        // lock (this) must be always linked with unlocking ( Monitor.Exit )
                        Monitor.Enter(this);
                        // Shifts the rounded value into the high byte: 40 becomes 40 << 8 = 10240
                        // (0x2800), and 100 becomes 0x6400.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                        SetMaskValue(0xFF00, val, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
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
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {

                // Leave counterpart of the cool handler, with the same -0.1 < x <= 100 range.
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.0 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    // lock (this) must be always linked with unlocking ( Monitor.Exit )
                    Monitor.Enter(this);
                    // Same shift as on Return: 7 becomes 0x0700 under mask 0xFF00.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                    SetMaskValue(0xFF00, val, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            // A checked 2-pipe button writes bit 0x0080 (128) of target 28 as 0, and otherwise as
            // set. CheckedChanged fires on losing the check as well, so selecting another button
            // in the group runs this handler and writes the set state.
            if (Rb_ControllerType_FancoilType_2pipe.Checked)
            {
                    SetMaskValue(128, 0, 28);
                }
                else
                {
                    SetMaskValue(128, 128, 28);
                }
            }
        }

        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Writes bit 0x0020 (32) of target 9, below the fan stage byte and separate from
                // the override flags 0x0001 to 0x0004.
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(32, 32, 9);
                }
                else
                {
                    SetMaskValue(32, 0, 9);
                }
            }
        }

        //Latch Digital Inputs

        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // This variant writes the DI2 latch enable to bit 0x0002 of target 31 and its
                // level to bit 0x0002 of target 30. "Disabled" writes only the enable bit and
                // leaves the level unwritten.
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(2, 0, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    // Enable is written before the level. "Log(1)" writes the level bit as set,
                    // and "Log(0)" in the next branch writes it as 0.
                    SetMaskValue(2, 2, 31);
                    SetMaskValue(2, 2, 30);
                }


                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(2, 2, 31);
                    SetMaskValue(2, 0, 30);
                }
            }

        }
        
        /// <summary>
        /// Writes 0 and then 1 to bit 0x0001 of target 31, so the bit passes through a low-to-high
        /// change even if it was already set. Reversing the two calls would leave it at 0. There is
        /// no allowwrite check, so every click writes.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 31);
            SetMaskValue(0x0001, 0x0001, 31);
        }
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DI1 counterpart of the handler above, with bit 0x0001 of target 31 for enable and
            // target 30 for level.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(1, 0, 31);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(1, 1, 31);
                    SetMaskValue(1, 1, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(1, 1, 31);
                    SetMaskValue(1, 0, 30);
                }
            }
        }
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // This variant writes enable to target 30 and level to target 37. It also enables the
            // matching clear button only while latching is on.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 30);
                    // Target 37 also receives the presence-off delay under mask 0xFF00, which is
                    // disjoint from this 0x0002 mask.
                    SetMaskValue(0x0002, 0x0002, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0002, 0x0002, 30);
                    SetMaskValue(0x0002, 0x0000, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // DI1 counterpart with bit 0x0001. "Disabled" writes only the enable bit in 30 and
            // disables the clear button.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;

                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0001, 0x0001, 30);
                    SetMaskValue(0x0001, 0x0001, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0001, 0x0001, 30);
                    SetMaskValue(0x0001, 0x0000, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Same 0-then-1 sequence on bit 0x0001 of target 30, the enable bit used by the _1
        /// handlers, so that bit ends set.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 30);
            SetMaskValue(0x0001, 0x0001, 30);
        }
        /// <summary>
        /// DI2 clear: the same 0-then-1 sequence on bit 0x0002 of target 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0002, 0x0000, 30);
            SetMaskValue(0x0002, 0x0002, 30);
        }
        
        /*------------------------------------------------------*\
                                RESET
        \*------------------------------------------------------*/
        
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu entry only forwards to reset.
            reset();
        }
        

        private void reset()
        {
            // Stops ReadingTimer so periodic reads don't run between the request and the polling
            // below. It is switched back on after the loop whether or not the reset was confirmed.
            ReadingTimer.Enabled = false;
            // Sets bit 0x0002 of target 2 to start the sequence polled below.
            SetMaskValue(0x0002, 0x0002, 2);
            // Up to three polls, each reading the status afresh. A miss sleeps 100 ms, so an error
            // is shown after about 300 ms of waiting plus read time. All of this runs on the UI
            // thread, which does not repaint meanwhile.
            for (int ixcycle = 0; ixcycle < 3; ixcycle++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                // The read goes through the attributes field as its out parameter. Only the value
                // is tested here, not its quality.
                long tempstatus = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Scaled);
                // Success is bit 0x2000 of the first variable. 0x2001 & 0x2000 = 0x2000 > 0
                // passes, while 0x1FFF gives 0 and fails.
                if ((tempstatus & 0x2000) > 0)
                {
                    // After confirmation it writes 1 to item 1001 through SetValue, which shows
                    // "Set error!" instead if that item reads as faulty. break ends polling.
                    SetValue(1, 1001);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    break;
                }
                else
                {
                    // The sleep also runs after the third miss, before the error message appears.
                    System.Threading.Thread.Sleep(100);
                    if (ixcycle == 2)
                    {
                        string message = "Reset error!";
                        string caption = "Reset error!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            ReadingTimer.Enabled = true;
        }
        /*------------------------------------------------------*\
                    PODMENY STAVOVE
        \*------------------------------------------------------*/
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Writes bit 0x0008 of target 40. The fan start delay is written under mask 0xFF00
                // of the same target, disjoint from these low flag bits.
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked == true)
                {
                    SetMaskValue(0x0008, 0x0008, 40);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, 40);
                }
            }
        }
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Writes bit 0x0010 of target 40, next to the 0x0008 flag above.
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked == true)
                {
                    SetMaskValue(0x0010, 0x0010, 40);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Reads before writing: CreateAndRegisterVariables(adresa) and then UpdateItem refresh
        /// mStatusItem, and the attributes returned by the read decide whether a write is
        /// attempted.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes valueAttributes;
            long statusCode = mStatus.GetInt64(ValueSelection.CurrentValue, out valueAttributes, ValueTransformation.Scaled);
            // Only the Fault flag is tested, so other quality bits don't block the write.
            bool faultyData = (valueAttributes.Quality & ValueQualities.Fault) == ValueQualities.Fault;

            // A faulty read sends nothing and shows "Set error!".
            if (faultyData)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {

                // Puts setvalue into the write value with the attributes from the read, then
                // WriteItem sends it.
                mStatus.SetInt64Value(ValueSelection.WriteValue, setvalue, valueAttributes, ValueTransformation.Scaled);

                mDriver.WriteItem(mStatusItem);
            }
        }



        //ešení kvùli unhandled execption handleru nefungujícímu na VISTÌ
         
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // Accepts 0 < x <= 255 with the same XOR form. 0 makes both sides true and is
                    // rejected, while 255 gives true ^ false = true.
                    if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // Divides by ten, rounds to nearest with ties to even, and shifts into the
                        // high byte. 125 gives 12.5, then 12, then 0x0C00. 255 gives 25.5, then
                        // 26, then 0x1A00.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10.0)<<8);
                        SetMaskValue(0xFF00, val, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            // Same focus-time capture for the fan start delay box.
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave counterpart with the same 0 < x <= 255 range and the same divide-by-ten
                // scaling.
                if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // 80 becomes 8 << 8 = 0x0800 under mask 0xFF00 of target 40.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10.0)<<8);
                    SetMaskValue(0xFF00, val, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // Here the check is a plain AND, with & evaluating both sides, so 0 <= x <=
                    // 255 and 0 is accepted, unlike the fan start delay.
                    if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // No scaling: the rounded value goes straight to the high byte of target
                        // 37. 30 gives 30 << 8 = 7680 (0x1E00), and 255 gives 0xFF00, the largest
                        // value the mask holds.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text))<<8);
                        SetMaskValue(0xFF00, val, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Presence off delay";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave counterpart with the same inclusive 0 to 255 range.
                if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // Same shift as on Return: 1 becomes 0x0100.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text))<<8);
                    SetMaskValue(0xFF00, val, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Presence off delay";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            // Same focus-time capture for the presence-off delay box.
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Checked writes bit 0x0040 of target 28 as 0, and unchecked writes it as set.
                // This sits beside the 0x0080 flag written by the pipe-type handler.
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    SetMaskValue(0x0040, 0x0000, 28);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0040, 28);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose when one exists. The
            // base Form disposal runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
