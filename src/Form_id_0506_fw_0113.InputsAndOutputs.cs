/*
 * Event handlers on a Windows Forms controller settings screen turn user edits into bit-masked
 * register writes through SetMaskValue, whose last argument is a register number. Checkbox, radio
 * button and combo box handlers set or clear fixed bits, and write nothing while allowwrite is
 * false. Numeric text boxes are parsed, range-checked, scaled and written when Return is pressed
 * or focus leaves. On bad input they are put back to the shared lastvalue field, which each Enter
 * handler fills with the current text. The reset routine pauses ReadingTimer, requests a reset and
 * polls a status bit, and SetValue writes one value after checking its quality.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Drawing.Imaging;
using System.IO.Ports;

namespace Caldelio
{
    public partial class Form_id_0506_fw_0113 : Form
    { 
        /// <summary>
        /// Saves the text on entry so that a rejected edit can be restored. lastvalue is one field
        /// shared by every text box on the form, so only the most recently entered box's text is
        /// kept.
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

                    // The XOR is true only when exactly one comparison holds, so it accepts values
                    // above -200 up to 199.99. For 250 both comparisons are false, and for -300
                    // both are true, so both are rejected. For 25 only the first is true, so it is
                    // accepted.
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The value is stored in hundredths. For example, 21.5 becomes 2150, and
                        // -12.34 becomes -1234 under a full 16-bit mask on register 35.
                        // Convert.ToInt64 rounds to the nearest integer, so finer digits are lost.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, val, 35);
                        
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// This runs the same check and write as the Return handler, so pressing Return and then
        /// leaving the box sends the value twice.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {


                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, val, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Bit 0x0100 of register 25 is set when DI1 regulation is enabled and cleared when
        /// disabled. Any other text leaves the register unchanged.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_regulation.Text == ("Regulation enable"))
                {
                    SetMaskValue(0x0100, 0x0100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == ("Regulation disable"))
                {
                    SetMaskValue(0x0100, 0, 25);
                }
            }
        }

        /// <summary>
        /// This is the DI2 counterpart, using bit 0x0200 of register 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI2_regulation.Text == ("Regulation enable"))
                {
                    SetMaskValue(0x0200, 0x0200, 25);
                }
                if (Cb_Inputs_DI2_regulation.Text == ("Regulation disable"))
                {
                    SetMaskValue(0x0200, 0, 25);
                }
            }
        }

        /// <summary>
        /// For the normal-state bits in register 25, 0 means normally closed and 1 means normally
        /// open. DI1 uses 0x0400 and DI2 uses 0x0800.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_NormalState.Text == ("Normally close"))
                {
                    SetMaskValue(0x0400, 0x0000, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == ("Normally open"))
                {
                    SetMaskValue(0x0400, 0x0400, 25);
                }
            }
        }

        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI2_NormalState.Text == ("Normally close"))
                {
                    SetMaskValue(0x0800, 0x0000, 25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == ("Normally open"))
                {
                    SetMaskValue(0x0800, 0x0800, 25);
                }
            }
        }

        /// <summary>
        /// Bits in the low byte of register 9 are per-output manual override flags: 0x0001 fan,
        /// 0x0002 heat, 0x0004 cool and 0x0020 for the SWCO checkbox. The fan stage lives in the
        /// high byte.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverFan.Checked == true)
                {
                    // Turning the fan override on also puts "Stage 1" into the stage box, so the
                    // screen shows a stage along with the flag. The stage itself is written in the
                    // high byte of register 9 by the stage handler.
                    SetMaskValue(0x0001, 0x0001, 9); Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
                }
                else { SetMaskValue(0x0001, 0x0000, 9); }
            }
        }

        /// <summary>
        /// Enabling the heat override sets its flag and immediately writes 100 as the heat level.
        /// This way the device gets a level without waiting for an edit.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 9); Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);

                    // The heat level goes in the low byte of register 10, so 100 is written as
                    // 0x0064 under mask 0x00ff.
                    ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xff, val, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else { SetMaskValue(0x0002, 0x0000, 9); }
            }
        }

        /// <summary>
        /// This mirrors the heat override, but the cool level goes in the high byte of register 10.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 9); Cb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // Shifting left 8 places the level in the high byte. For example, 100 becomes
                    // 25600 (0x6400) under mask 0xff00, leaving the heat byte alone.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, val, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else { SetMaskValue(0x0004, 0x0000, 9); }
            }
        }

        /// <summary>
        /// The fan stage is a number in the high byte of register 9: Off is 0x0000 and Stages 1 to
        /// 3 are 0x0100 to 0x0300. Unmatched text writes nothing.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Off") { SetMaskValue(0xff00, 0x0000, 9); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1")
                {
                    SetMaskValue(0xff00, 0x0100, 9);//Stage 1
                }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2")
                {
                    SetMaskValue(0xff00, 0x0200, 9);//Stage 2
                }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3")
                {
                    SetMaskValue(0xff00, 0x0300, 9); //Stage 3 
                }
            }
        }

        /// <summary>
        /// Remembers the heat level text so an invalid entry can be undone.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // As with the temperature check, XOR accepts values above -0.1 up to 100. For
                    // example, 50 passes, 101 fails, and -1 fails because both comparisons are
                    // true.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);

                        // Convert.ToInt64 rounds to a whole percent; 37.6 becomes 38. The cast to
                        // ushort keeps the 0 to 100 range intact, and the low-byte mask confines
                        // the write.
                        ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(0xff, val, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Return handler, applied when focus leaves the heat
        /// level box.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);

                    ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xff, val, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the cool level text so an invalid entry can be undone.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// On Return the cool level is validated and written into the high byte of register 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // For example, 40 is shifted to 0x2800, so only the high byte of register
                        // 10 is changed.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xff00, val, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Return handler, applied when focus leaves the cool
        /// level box.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, val, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Bit 0x0080 of register 28 is 0 for the 2-pipe type and 1 otherwise. Because this also
        /// runs when the button becomes unchecked, its else branch sets the bit when another type
        /// is chosen.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked == true)
                {
                    SetMaskValue(0x0080, 0x0000, 28);
                }
                else { SetMaskValue(0x0080, 0x0080, 28); }
            }
        }

        /// <summary>
        /// Toggles bit 0x0020 of register 9 to match the checkbox.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChbOutputsManualSWCO.Checked == true)
                {
                    SetMaskValue(0x0020, 0x0020, 9);
                }
                else { SetMaskValue(0x0020, 0x0000, 9); }
            }
        }

        /// <summary>
        /// Writes 0 and then 1 to bit 0 of register 31, so the device sees a low-to-high change on
        /// that bit. The allowwrite flag is not checked here.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 31);
            SetMaskValue(0x0001, 0x0001, 31);
        }

        /// <summary>
        /// "Log(1)" and "Log(0)" both enable DI1 in register 31 and differ only in bit 0 of
        /// register 30. "Disabled" clears the enable bit and leaves register 30 alone.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled") { SetMaskValue(0x0001, 0x0000, 31); }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)") { SetMaskValue(0x0001, 0x0001, 31);SetMaskValue(0x0001, 0x0001, 30); }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)") { SetMaskValue(0x0001, 0x0001, 31); SetMaskValue(0x0001, 0x0000, 30); }
            }
        }

        /// <summary>
        /// This is the DI2 counterpart, using bit 0x0002 of registers 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled") { SetMaskValue(0x0002, 0x0000, 31); }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)") { SetMaskValue(0x0002, 0x0002, 31); SetMaskValue(0x0002, 0x0002, 30); }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)") { SetMaskValue(0x0002, 0x0002, 31); SetMaskValue(0x0002, 0x0000, 30); }
            }
        }

        /// <summary>
        /// Here the enable bit is in register 30 and the logic level in register 37. The clear
        /// button is enabled only while latching is on, so it cannot be pressed when DI1 latching
        /// is disabled.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite == false) { return; }
            if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled") { SetMaskValue(0x0001, 0x0000, 30); Bt_Digital_LatchDI1Clear.Enabled = false; }
            // The enable bit is written before the level, so register 37 is set while the latch is
            // already on.
            if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)") { SetMaskValue(0x0001, 0x0001, 30); SetMaskValue(0x0001, 0x0001, 37); Bt_Digital_LatchDI1Clear.Enabled = true; }
            if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)") { SetMaskValue(0x0001, 0x0001, 30); SetMaskValue(0x0001, 0x0000, 37); Bt_Digital_LatchDI1Clear.Enabled = true; }
        }

        /// <summary>
        /// This is the DI2 counterpart, using bit 0x0002 of registers 30 and 37 and the DI2 clear
        /// button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite == false) { return; }
            if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled") { SetMaskValue(0x0002, 0x0000, 30); Bt_Digital_LatchDI2Clear.Enabled = false; } 
            if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)") { SetMaskValue(0x0002, 0x0002, 30); SetMaskValue(0x0002, 0x0002, 37); Bt_Digital_LatchDI2Clear.Enabled = true; }
            if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)") { SetMaskValue(0x0002, 0x0002, 30); SetMaskValue(0x0002, 0x0000, 37); Bt_Digital_LatchDI2Clear.Enabled = true; }
        }

        /// <summary>
        /// Pulses bit 0 of register 30 from 0 to 1. This is the same enable bit that the latch
        /// selection handler sets.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 30);
            SetMaskValue(0x0001, 0x0001, 30);
        }

        /// <summary>
        /// Pulses bit 0x0002 of register 30 for DI2 in the same 0-then-1 order.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0002, 0x0000, 30);
            SetMaskValue(0x0002, 0x0002, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }
        /// <summary>
        /// The timer is stopped first so that polling cannot touch the driver between the reset
        /// request and the status reads. It is restarted at the end whether or not the reset
        /// succeeded.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;

            // Setting bit 0x0002 of register 2 requests the reset; the loop below waits for the
            // device to confirm it.
            SetMaskValue(0x0002, 0x0002, 2);
            bool resetOk = false;
            // There are at most three attempts with 100 ms sleeps between them, so the wait is
            // about 300 ms before the error is shown. The sleeps block the UI thread.
            for (int i = 0; i < 3; i++)
            {
                // Each attempt registers register 2 again and refreshes it from the driver, so
                // m100Variables[0] holds a fresh reading.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                Int64 value = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
                // 8192 is bit 13 (0x2000), and the reset counts as done only when the fresh
                // reading has that bit set.
                if ((value & 8192) > 0)
                {
                    // On confirmation, 1 is written to address 1001 through SetValue before
                    // success is reported. The break then stops further polling.
                    SetValue(1, 1001); System.Windows.Forms.MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK); resetOk = true; break;
                }
                else { Thread.Sleep(100); }

            }
            // This is reached only if none of the three readings showed bit 13.
            if (!resetOk)
            {
                System.Windows.Forms.MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Register 40 bits 0x0008 and 0x0010 follow the temperature-correction and humidity
        /// display checkboxes.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked == true)
                {
                    SetMaskValue(0x0008, 0x0008, 40);
                }
                else { SetMaskValue(0x0008, 0x0000, 40); }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked == true)
                {
                    SetMaskValue(0x0010, 0x0010, 40);
                }
                else { SetMaskValue(0x0010, 0x0000, 40); }
            }
        }

        /// <summary>
        /// Register 147 holds regulation flags: 0x0001 split AO1, 0x0002 split AO2 and 0x0004
        /// external temperature.
        /// </summary>
        private void Chb_ControllerSettings_Regulation_SplitAO1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Regulation_SplitAO1.Checked == true)
                {
                    SetMaskValue(0x0001, 0x0001, 147);
                }
                else { SetMaskValue(0x0001, 0x0000, 147); }
            }
        }

        private void Chb_ControllerSettings_Regulation_SplitAO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Regulation_SplitAO2.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 147);
                }
                else { SetMaskValue(0x0002, 0x0000, 147); }
            }
        }

        private void Chb_ControllerSettings_Regulation_ExternalTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Regulation_ExternalTemp.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 147);
                }
                else { SetMaskValue(0x0004, 0x0000, 147); }
            }
        }

        /// <summary>
        /// This applies the same -200 to 199.99 check and hundredths scaling as the max temperature
        /// box, but writes a full 16-bit value to register 21.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // For example, 18.25 becomes 1825 written to register 21.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) * 100);
                        SetMaskValue(65535, val, 21);

                        lastvalue = Tb_Temperature_SetExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-200.00 -> 199.99)", "Value out of range", MessageBoxButtons.OK);

                        Tb_Temperature_SetExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-200.00 -> 199.99)", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetExternalTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Return handler, applied on focus loss, so Return
        /// followed by leaving sends it twice.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) * 100);
                    SetMaskValue(65535, val, 21);

                    lastvalue = Tb_Temperature_SetExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-200.00 -> 199.99)", "Value out of range", MessageBoxButtons.OK);
                    Tb_Temperature_SetExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-200.00 -> 199.99)", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetExternalTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the external temperature text so an invalid entry can be undone.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetExternalTemp.Text;
        }
        private void Tb_Temperature_SetDayHeatingTemp_TextChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Writes one whole value to the given address instead of a masked bit field. The current
        /// value is read first so that its quality attributes can be checked and passed back with
        /// the new value.
        /// </summary>
        private void SetValue(Int16 setvalue, int adresa)
        {

            // Registers the address and refreshes it before reading, so mStatus reflects that
            // address and not whichever address was used last.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled); //čteme
            // The OutOfService quality flag is tested bitwise, so any other quality bits alongside
            // it do not matter. If the flag is present, nothing is written and only an error box
            // is shown.
            bool bad = (attributes.Quality & RuntimeValueQualities.OutOfService) == RuntimeValueQualities.OutOfService;
            if (bad == true) { System.Windows.Forms.MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK); }
            else
            {
                // The value goes into NewValue and is then sent with WriteItem. Both steps are
                // needed; setting the value alone does not write it.
                mStatus.SetInt64Value(ValueSelection.NewValue, setvalue, attributes, ValueTransformation.Scaled);
                mDriver.WriteItem(mStatusItem);
            }

        }

        /// <summary>
        /// Accepts values above 0 up to 255, because the XOR rejects 0 itself, and stores them in
        /// tens in the high byte of register 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // For example, 0 makes both comparisons true and is rejected, 300 makes both
                    // false and is rejected, and 120 passes.
                    if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                    {
                        Monitor.Enter(this);

                        // The value is divided by 10, rounded and shifted into the high byte. For
                        // example, 120 becomes 12, which is 0x0C00. Convert.ToInt64 rounds halves
                        // to even, so 25 gives 2.5 and becomes 2.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10) <<8);
                        SetMaskValue(0xff00, val, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the fan start delay text so an invalid entry can be undone.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Same validation, tens scaling and high-byte write as the Return handler, applied when
        /// focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                {
                    Monitor.Enter(this);

                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    SetMaskValue(0xff00, val, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }
    }
}
