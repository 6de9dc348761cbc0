/*
 * Event handlers of the FC013 form that turn edits of text boxes, combo boxes, check boxes and
 * radio buttons into masked register writes through SetMaskValue, each call passing a bit mask, a
 * value and a register number. Numeric editors parse their text, check a range, scale or shift the
 * number into the masked bits, and on a bad entry show a message box and put back the text held in
 * the shared lastvalue field, which Enter handlers refresh when focus arrives. Selection and check
 * handlers write only while allowwrite is true, while the clear buttons write a 0-then-1 pulse
 * without that check. A reset path pauses ReadingTimer, requests a reset bit, polls a status value
 * up to three times and then writes through SetValue, which reads the item first and refuses to
 * write when its quality is Bad.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFC013 : Form
    {
        /// <summary>
        /// Enter commits the temperature text: a number above -200 and at most 199.99 is multiplied
        /// by 100 and rounded by Convert.ToInt64 to the nearest integer, ties to even, so "21.5"
        /// becomes 2150 and "-12.34" becomes -1234, written with mask 0xFFFF to register 35. Other
        /// keys do nothing. Parsing follows the current culture, so the accepted decimal separator
        /// depends on it.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    
                    // The text is parsed once per bound; text that will not parse throws and
                    // reaches the catch, while a number outside the range takes the else branch.
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > (-200))
                    {
                        // Locking the form instance keeps the write and the lastvalue update
                        // together against any other code that takes the same lock.
                        Monitor.Enter(this);
                        // The largest entry, 199.99, gives 19999; negative entries are passed to
                        // SetMaskValue as negative longs.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        this.SetMaskValue(0xFFFF, value, 35);
                        // Remembering the accepted text lets a later invalid entry be rolled back
                        // to it.
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {  
                        string MessageBoxValue = "Only number (-199,99 -> +199,99)";
                        string CaptionBoxValue = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result;
                        Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                        // An out-of-range number is not written; the box shows the last accepted
                        // text again.
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Empty text, letters and any exception thrown during the write end here, with the
                // same message and rollback as an out-of-range number.
                string MessageBoxValue = "Only number (-199,99 -> +199,99)";
                string CaptionBoxValue = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue; 
            }
            
        }

        /// <summary>
        /// Same check, scaling and write as the KeyDown handler, run when focus leaves the box, so
        /// a value typed without pressing Enter is still committed; pressing Enter and then leaving
        /// writes the same value twice.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > (-200))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    this.SetMaskValue(0xFFFF, value, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string MessageBoxValue = "Only number (-199,99 -> +199,99)";
                    string CaptionBoxValue = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result;
                    Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (-199,99 -> +199,99)";
                string CaptionBoxValue = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
           
           
        }
        /// <summary>
        /// DI1 regulation owns bit 0x0100 of register 25: "Regulation enable" sets it, "Regulation
        /// disable" clears it, and any other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(0x0100, 0x0100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x0100, 0, 25);
                }
            }
        }
        /// <summary>
        /// DI2 regulation works like DI1 but on bit 0x0200 of register 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(0x0200, 0x0200, 25);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x0200, 0, 25);
                }
            }
        }
        /// <summary>
        /// DI1 normal state uses bit 0x0400 of register 25: "Normally close" clears it and
        /// "Normally open" sets it; other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x0400, 0, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x0400, 0x0400, 25);
                }
            }
        }
        /// <summary>
        /// DI2 normal state uses bit 0x0800; the four DI combos each own one bit of register 25
        /// (0x0100, 0x0200, 0x0400, 0x0800), so their masks never overlap.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x0800, 0, 25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x0800, 0x0800, 25);
                }
            }
        }
        
        /// <summary>
        /// Checking sets override bit 0x0002 in register 9, fills the value box with "100" and
        /// writes that percent into the low byte (mask 0x00FF) of register 10; unchecking clears
        /// only the bit and leaves register 10 as it was.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    this.SetMaskValue(0x0002, 0x0002, 9);
                    // Because the box is filled just before the write, checking the override
                    // always sends 100, whatever the box held.
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);    
                    // "100" parses to 100.0, rounds to 100 (0x64) and fits the low byte.
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    this.SetMaskValue(0x00FF, value, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;   
                    Monitor.Exit(this);
                }
                else
                {
                    this.SetMaskValue(0x0002, 0, 9);
                }
            }
        }

        /// <summary>
        /// Mirrors the heat override with bit 0x0004 of register 9 and the high byte of register
        /// 10, so heat and cool percents share register 10 through the masks 0x00FF and 0xFF00.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked)
                {
                    this.SetMaskValue(0x0004, 0x0004, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // Shifting left by 8 moves the percent into the high byte: 100 << 8 = 25600
                    // (0x6400), matching mask 0xFF00.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    this.SetMaskValue(0xFF00, value, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;                    
                    Monitor.Exit(this);
                }
                else
                {
                    this.SetMaskValue(0x0004, 0, 9);
                }
            }
        }

        /// <summary>
        /// Storing the text when focus arrives lets an invalid entry be rolled back to what was
        /// shown before editing.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
           lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Enter commits the heat override percent: a number above -0.1 and at most 100 is rounded
        /// and written to the low byte of register 10. "54.5" rounds to even, giving 54, and
        /// "-0.05" passes the check and becomes 0. The write happens whether or not the override
        /// checkbox is ticked.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The lower bound is exclusive at -0.1, so 0 and small negative fractions that
                    // round to 0 are accepted.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > (-0.1))
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        this.SetMaskValue(0x00FF, value, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string MessageBoxValue = "Only number (0 -> 100)";
                        string CaptionBoxValue = "Only number (0 -> 100)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result;
                        Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 100)";
                string CaptionBoxValue = "Only number (0 -> 100)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
           
        }

        /// <summary>
        /// Focus-loss counterpart of the KeyDown handler, with the same range, rounding and
        /// low-byte write to register 10.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
             try
             {
                 if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > (-0.1))
                 {
                     Monitor.Enter(this);
                     ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                     this.SetMaskValue(0x00FF, value, 10);
                     lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                     Monitor.Exit(this);
                 }
                 else
                 {
                     string MessageBoxValue = "Only number (0 -> 100)";
                     string CaptionBoxValue = "Only number (0 -> 100)";
                     MessageBoxButtons Buttons = MessageBoxButtons.OK;
                     DialogResult Result;
                     Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                     Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                 }
             }
             catch (Exception)
             {
                 string MessageBoxValue = "Only number (0 -> 100)";
                 string CaptionBoxValue = "Only number (0 -> 100)";
                 MessageBoxButtons Buttons = MessageBoxButtons.OK;
                 DialogResult Result;
                 Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                 Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
             }
        }

        /// <summary>
        /// Stores the cool percent text on focus arrival for rollback.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Enter commits the cool override percent into the high byte of register 10: "50" becomes
        /// 50 &lt;&lt; 8 = 12800 (0x3200) under mask 0xFF00, which does not cover the heat
        /// percent's low byte.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > (-0.1))
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        this.SetMaskValue(0xFF00, value, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string MessageBoxValue = "Only number (0 -> 100)";
                        string CaptionBoxValue = "Only number (0 -> 100)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result;
                        Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 100)";
                string CaptionBoxValue = "Only number (0 -> 100)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
           
        }

        /// <summary>
        /// Focus-loss counterpart of the cool KeyDown handler, same range and high-byte write.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > (-0.1))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    this.SetMaskValue(0xFF00, value, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string MessageBoxValue = "Only number (0 -> 100)";
                    string CaptionBoxValue = "Only number (0 -> 100)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result;
                    Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 100)";
                string CaptionBoxValue = "Only number (0 -> 100)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }       
        
        /// <summary>
        /// Bit 0x80 of register 28 follows this radio button: checked clears the bit, unchecked
        /// sets it. CheckedChanged fires whenever Checked changes in either direction, which is how
        /// the else branch is reached.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    this.SetMaskValue(0x80, 0, 28);
                }
                else
                {
                    this.SetMaskValue(0x80, 0x80, 28);
                }

            }
        }

        /// <summary>
        /// Bit 0x0020 of register 9 follows this checkbox, next to the heat (0x0002) and cool
        /// (0x0004) override bits in the same register.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    this.SetMaskValue(0x0020, 0x0020, 9);
                }
                else
                {
                    this.SetMaskValue(0x0020, 0, 9);
                }

            }
        }

        /// <summary>
        /// Pulse on bit 0x0001 of register 31: writing 0 and then 1 makes the bit pass through 0
        /// even when it was already 1; the reverse order would leave it at 0.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
                this.SetMaskValue(0x0001, 0, 31);
                this.SetMaskValue(0x0001, 0x0001, 31);
        }

        /// <summary>
        /// DI1 latch mode with register 31 bit 0x0001 as the enable and register 30 bit 0x0001 as
        /// the level: "Disabled" clears the enable and leaves the level untouched, "Log(1)" sets
        /// both, "Log(0)" sets the enable and clears the level.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(0x0001, 0, 31);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x0001, 0x0001, 31);
                    this.SetMaskValue(0x0001, 0x0001, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x0001, 0x0001, 31);
                    this.SetMaskValue(0x0001, 0, 30);
                }
              
                
            }
        }

        /// <summary>
        /// DI2 latch mode on bit 0x0002 of the same registers 31 (enable) and 30 (level).
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(0x0002, 0, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x0002, 0x0002, 31);
                    this.SetMaskValue(0x0002, 0x0002, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x0002, 0x0002, 31);
                    this.SetMaskValue(0x0002, 0, 30);
                }
            }
        }

        /// <summary>
        /// DI1 latch mode that uses register 30 bit 0x0001 as the enable and register 37 bit 0x0001
        /// as the level, and enables the clear button only while latching is on. Register 37's high
        /// byte is also written by the presence-off-delay box with mask 0xFF00, which does not
        /// overlap bit 0x0001.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // "Disabled" clears only the enable; register 37 keeps its last level bit.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(0x0001, 0, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x0001, 0x0001, 30);
                    this.SetMaskValue(0x0001, 0x0001, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x0001, 0x0001, 30);
                    this.SetMaskValue(0x0001, 0, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI2 counterpart on bit 0x0002 of registers 30 and 37, driving Bt_Digital_LatchDI2Clear.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(0x0002, 0, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x0002, 0x0002, 30);
                    this.SetMaskValue(0x0002, 0x0002, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x0002, 0x0002, 30);
                    this.SetMaskValue(0x0002, 0, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pulse on register 30 bit 0x0001, the enable bit of the _1 latch handlers, writing 0 then
        /// 1, so latching ends up enabled after the click.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            this.SetMaskValue(0x0001, 0, 30);
            this.SetMaskValue(0x0001, 0x0001, 30);
        }

        /// <summary>
        /// DI2 pulse on register 30 bit 0x0002, same 0-then-1 order.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x0002, 0, 30);
            this.SetMaskValue(0x0002, 0x0002, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }
        
        /// <summary>
        /// Runs on the caller's thread and blocks it for the whole sequence, including the sleeps
        /// between polls and any message boxes.
        /// </summary>
        private void reset()
        {
            // ReadingTimer stays off for the whole sequence; the finally block turns it back on
            // along every exit path, and an exception still leaves the method because there is no
            // catch.
            ReadingTimer.Enabled = false;
            try
            {
            // The reset is requested by setting bit 0x0002 of register 2 before any polling
            // starts.
            this.SetMaskValue(0x0002, 0x0002, 2);
            bool resetDone = false;

            // At most three polls, each failed one followed by a 100 ms sleep, so a device that
            // never answers costs about 300 ms of sleep plus I/O before "Reset error!" appears.
            for (int count = 0; count < 3; count++)
            {
                // Each pass calls CreateAndRegisterVariables100 with 2 and 1, refreshes
                // mStatusItem and reads the first entry of m100Variables raw; the read's
                // attributes go into the form-level attributes member.
                this.CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                long value = this.m100Variables[0].GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Raw);
                // Success is bit 0x2000 of the raw value: 0x2000 or 0x3001 pass, 0x1FFF does not.
                if ((value & 0x2000) > 0)
                {
                    // On success 1 is written to address 1001 through SetValue; if that item reads
                    // with Bad quality, SetValue shows "Set error!" and skips the write, yet
                    // "Reset OK!" is still shown afterwards.
                    this.SetValue(1, 1001);
                    string MessageBoxValue = "Reset OK!";
                    string CaptionBoxValue = "Reset";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result;
                    Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                    resetDone = true;
                    break;
                }
                 System.Threading.Thread.Sleep(100);
            }

            // Reached only when none of the three reads had bit 0x2000 set.
            if (!resetDone)
            {
                string MessageBoxErrorValue = "Reset error!";
                string CaptionErrorBoxValue = "Reset error!";
                MessageBoxButtons ErrorButtons = MessageBoxButtons.OK;
                DialogResult ErrorResult;
                ErrorResult = MessageBox.Show(MessageBoxErrorValue, CaptionErrorBoxValue, ErrorButtons);
            }

            }
            finally
            {
            ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Registers the item at adresa, refreshes mStatusItem and reads mStatus to learn its
        /// quality. A Bad quality shows "Set error!" and writes nothing; otherwise setvalue is
        /// widened to long, stored raw with the attributes just read, and sent with WriteItem.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            var attributes = new RuntimeValueAttributes();
            long numberlong = this.mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Raw);
            // Quality is a flag set, so this is true only when all bits of ResultQuality.Bad are
            // present.
            bool bad = ((attributes.Quality & ResultQuality.Bad) == ResultQuality.Bad);
            if (bad)
            {
                    string MessageBoxValue = "Set error!";
                    string CaptionBoxValue = "Set error!";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result;
                    Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
            }
            else
            {
                // The local attributes hides the form-level member used by reset, so this write
                // carries the quality read just above.
                this.mStatus.SetInt64Value(ValueSelection.Write, (long)setvalue, attributes, ValueTransformation.Raw);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            
        }



        
        /// <summary>
        /// Enter commits the fan start delay: an entry from 0 to 255 is divided by 10, rounded and
        /// shifted into the high byte of register 40. "120" gives 12 &lt;&lt; 8 = 3072 (0x0C00);
        /// "255" gives 25.5, which rounds to even 26, so 6656 (0x1A00); "4" gives 0.4, which rounds
        /// to 0.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    
                    if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) >= (0))
                    {
                        Monitor.Enter(this);
                        // Rounding happens when the quotient is converted to Int64; the shifted
                        // result is at most 26 << 8 = 6656, which fits a ushort.
                        ushort value = (ushort)Convert.ToUInt64(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                        this.SetMaskValue(0xFF00, value, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string MessageBoxValue = "Only number (0 -> 255)";
                        string CaptionBoxValue = "Edit return time";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result;
                        Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 255)";
                string CaptionBoxValue = "Fan start delay";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Stores the fan start delay text on focus arrival for rollback.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Focus-loss counterpart of the fan start delay KeyDown handler, with the same division by
        /// 10 and high-byte write to register 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) >= (0))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToUInt64(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    this.SetMaskValue(0xFF00, value, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string MessageBoxValue = "Only number (0 -> 255)";
                    string CaptionBoxValue = "Edit return time";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result;
                    Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 255)";
                string CaptionBoxValue = "Fan start delay";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Enter commits the presence off delay: an entry from 0 to 255 is rounded without scaling
        /// and shifted into the high byte of register 37. "30" gives 7680 (0x1E00); "254.6" rounds
        /// to 255, giving 65280 (0xFF00), the largest value the mask holds.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= (0))
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        this.SetMaskValue(0xFF00, value, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string MessageBoxValue = "Only number (0 -> 255)";
                        string CaptionBoxValue = "Presence off delay";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result;
                        Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 255)";
                string CaptionBoxValue = "Presence off delay";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Focus-loss counterpart of the presence off delay KeyDown handler, same range and
        /// high-byte write to register 37.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= (0))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    this.SetMaskValue(0xFF00, value, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string MessageBoxValue = "Only number (0 -> 255)";
                    string CaptionBoxValue = "Presence off delay";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result;
                    Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 255)";
                string CaptionBoxValue = "Presence off delay";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
           
        }

        /// <summary>
        /// Stores the presence off delay text on focus arrival for rollback.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        /// <summary>
        /// Bit 0x40 of register 28 follows this radio button: checked clears it, unchecked sets it;
        /// the fancoil-type handler uses bit 0x80 of the same register, so the masks do not
        /// overlap.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    this.SetMaskValue(0x40, 0, 28);
                }
                else
                {
                    this.SetMaskValue(0x40, 0x40, 28);
                }

            }
        }

        /// <summary>
        /// Enter commits the fan override percent: a number above -0.1 and at most 100 is rounded
        /// and shifted into the high byte of register 9, so "75" becomes 19200 (0x4B00). The
        /// override bits 0x0002, 0x0004 and 0x0020 that the checkboxes set in register 9 lie
        /// outside mask 0xFF00.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) > (-0.1))
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        this.SetMaskValue(0xFF00, value, 9);
                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string MessageBoxValue = "Only number (0 -> 100)";
                        string CaptionBoxValue = "Only number (0 -> 100)";
                        MessageBoxButtons Buttons = MessageBoxButtons.OK;
                        DialogResult Result;
                        Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 100)";
                string CaptionBoxValue = "Only number (0 -> 100)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the fan override KeyDown handler, same range and high-byte
        /// write to register 9.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) > (-0.1))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    this.SetMaskValue(0xFF00, value, 9);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string MessageBoxValue = "Only number (0 -> 100)";
                    string CaptionBoxValue = "Only number (0 -> 100)";
                    MessageBoxButtons Buttons = MessageBoxButtons.OK;
                    DialogResult Result;
                    Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                    Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string MessageBoxValue = "Only number (0 -> 100)";
                string CaptionBoxValue = "Only number (0 -> 100)";
                MessageBoxButtons Buttons = MessageBoxButtons.OK;
                DialogResult Result;
                Result = MessageBox.Show(MessageBoxValue, CaptionBoxValue, Buttons);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the fan override text on focus arrival for rollback.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }

    }
}
