/*
 * Turns edits on the form's input, output, latch and controller-setting controls into writes
 * through SetMaskValue, which takes a mask, a value and a numeric target. The text boxes share one
 * pattern. Enter stores the current text in the shared lastvalue field. The Enter key or Leave
 * then parses the text, checks its range, scales or shifts it into a byte or a word, writes it
 * under the form's lock and records the accepted text. Input that is out of range or fails to
 * parse shows a message box and puts lastvalue back. Combo box, check box and radio button
 * handlers write only while allowwrite is true. reset stops ReadingTimer, sets bit 0x02 at 2 and
 * polls a status value for bit 0x2000 before it writes through SetValue, which reads an item and
 * checks its quality before writing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_0506_fw_10201 : Form
    {
	
       /// <summary>
       /// Saves the text on focus so that a rejected entry in the KeyDown or Leave handler can be
       /// put back. lastvalue is one field shared by every text box here, so the restore is only
       /// right if this control's Enter handler ran last.
       /// </summary>
       private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

        }
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR is true only when the first comparison holds and the second does
                    // not, so accepted values lie above -200 up to 199.99. For example, 21.5
                    // passes, 200 fails both tests and is rejected, and -200 passes both and is
                    // rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        // Takes the lock on the form object around the write and the lastvalue
                        // update, and releases it at the matching Exit.
                        System.Threading.Monitor.Enter(this);
                        long Hodnota;
                        // Stores hundredths, so 21.5 becomes 2150 and -12.34 becomes -1234.
                        // Convert.ToInt64 rounds to the nearest value instead of truncating. This
                        // matters because 0.29 * 100 is 28.999999999999996 as a double and still
                        // becomes 29.
                        Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);

                        // Passes the full 16-bit mask 0xFFFF with target 35, then records the
                        // accepted text so that a later rejection restores this value.
                        SetMaskValue(0xFFFF, Hodnota, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input shows the range message and reverts the text; nothing
                        // is written.
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                // Reached for text that does not parse; the box reverts to the stored text with no
                // write.
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the Enter-key check and write when focus leaves the box, so a value is written
        /// even if Enter is never pressed. Pressing Enter and then leaving writes the same value
        /// twice.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);

                    long Hodnota;
                    Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);

                    SetMaskValue(0xFFFF, Hodnota, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }


        }
        /// <summary>
        /// Sets or clears bit 0x0100 at 25 from the DI1 regulation choice; text matching neither
        /// item writes nothing. While allowwrite is false, a change only alters the control.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x0100, 0x0100, 25);
                }

                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x0100, 0, 25);
                }

            }
        
        }
        /// <summary>
        /// DI2 counterpart of the DI1 handler, using bit 0x0200 at 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x0200, 0x0200, 25);
                }

                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x0200, 0, 25);
                }

            }

        }
        /// <summary>
        /// Bit 0x0400 at 25 is cleared for Normally close and set for Normally open. This polarity
        /// is the reverse of the regulation handlers, where the set bit goes with enable.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x0400, 0, 25);
                }

                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x0400, 0x0400, 25);
                }

            }

        }
        /// <summary>
        /// DI2 counterpart using bit 0x0800 at 25, with the same polarity as DI1.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x0800, 0, 25);
                }

                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x0800, 0x0800, 25);
                }

            }

        }
        /// <summary>
        /// Bit 0x0001 at 9 follows the check box. The low byte at 9 holds the flags from the
        /// ManualOverFan (0x01), ManualOverHeat (0x02), ManualOverCool (0x04) and ManualSWCO (0x20)
        /// boxes, and the high byte holds the fan stage.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverFan.Checked == true)
                {
                    SetMaskValue(0x0001, 0x0001, 9);
                    // Putting the stage box on Stage 1 selects the item that the stage handler
                    // maps to 0x0100 in the high byte at 9. Unchecking leaves the stage text as it
                    // is.
                    Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";

                }
                else
                {
                    SetMaskValue(0x0001, 0, 9);
                }



            }
        }
        /// <summary>
        /// Checking sets bit 0x0002 at 9, forces the value box to 100 and writes that value into
        /// the low byte at 10 with mask 0xFF. Unchecking clears only the flag and writes nothing to
        /// 10.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, 9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";

                    System.Threading.Monitor.Enter(this);

                    ushort Hodnota;
                    // Parsed back from the text that was just set, so here the value is always
                    // 100, which is 0x64.
                    Hodnota = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));

                    SetMaskValue(0xFF, Hodnota, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;

                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    SetMaskValue(0x0002, 0, 9);
                }



            }
        }
        /// <summary>
        /// Checking sets bit 0x0004 at 9 and writes 100 into the high byte at 10, the half of the
        /// word that the heat value's 0xFF mask does not cover. Unchecking clears only the flag.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";


                    System.Threading.Monitor.Enter(this);

                    ushort Hodnota;
                    // Shifting by 8 moves the value into the high byte, so 100 (0x64) becomes
                    // 0x6400 under mask 0xFF00.
                    Hodnota = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);

                    SetMaskValue(0xFF00, Hodnota, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0004, 0, 9);
                }


            }
        }
        /// <summary>
        /// Maps the stage text to the high byte at 9: Off gives 0x0000, Stage 1 gives 0x0100, Stage
        /// 2 gives 0x0200 and Stage 3 gives 0x0300. The mask 0xFF00 covers only the high byte, away
        /// from the flag bits in the low byte, and text matching no item writes nothing.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Off")
                {
                    SetMaskValue(0xFF00, 0, 9);
                }

                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1")
                {
                    SetMaskValue(0xFF00, 0x0100, 9);
                }

                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2")
                {
                    SetMaskValue(0xFF00, 0x0200, 9);
                }

                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3")
                {
                    SetMaskValue(0xFF00, 0x0300, 9);
                }



            }
        }
        /// <summary>
        /// Stores the heat value text so it can be restored after a rejected entry.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values above -0.1 up to 100. The XOR is false when both comparisons
                    // hold (-0.1 and below) and when neither holds (above 100). A small negative
                    // such as -0.05 passes and rounds to 0 below.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        System.Threading.Monitor.Enter(this);

                        ushort Hodnota;
                        // Rounds to a whole number for the low byte at 10. Convert.ToInt64 rounds
                        // ties to even, so 50.5 becomes 50 and 51.5 becomes 52.
                        Hodnota = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));

                        SetMaskValue(0xFF, Hodnota, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same range check and low-byte write as the Enter-key path, run when focus leaves the
        /// box.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    System.Threading.Monitor.Enter(this);

                    ushort Hodnota;
                    Hodnota = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));

                    SetMaskValue(0xFF, Hodnota, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }


        }
        /// <summary>
        /// Stores the cool value text so it can be restored after a rejected entry.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
           
            
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same accepted range as the heat value, above -0.1 up to 100.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        System.Threading.Monitor.Enter(this);

                        ushort Hodnota;
                        // The rounded value goes into the high byte at 10, so 75 becomes 0x4B00.
                        Hodnota = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);

                        SetMaskValue(0xFF00, Hodnota, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }

                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }


        }
        /// <summary>
        /// Same check and high-byte write as the Enter-key path, run when focus leaves the box.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    System.Threading.Monitor.Enter(this);

                    ushort Hodnota;
                    Hodnota = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);

                    SetMaskValue(0xFF00, Hodnota, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }


        }
        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked, so either change writes. Checked clears bit 0x80 at 28 and unchecked sets it.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked == true)
                {
                    SetMaskValue(0x80, 0, 28);
                }
                else
                {
                    SetMaskValue(0x80, 0x80, 28);
                }
            }
        }
   
        /// <summary>
        /// Bit 0x20 at 9 follows the check box, alongside the other flags in that low byte.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(0x20, 0x20, 9);
                }
                else
                {
                    SetMaskValue(0x20, 0, 9);
                }
            }
        }
        /// <summary>
        /// Writes 0 and then 1 to bit 0x01 at 31, a clear-then-set pulse that ends with the bit
        /// set. The order matters, because the reverse order would leave the bit cleared. This
        /// button writes without any allowwrite check.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x01, 0, 31);
            SetMaskValue(0x01, 1, 31);
        }
        /// <summary>
        /// Disabled clears bit 0x01 at 31. Log(1) and Log(0) both set that bit and differ only in
        /// bit 0x01 at 30, which is set for Log(1) and cleared for Log(0). In each branch the write
        /// to 31 comes first.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x01, 0, 31);
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x01, 1, 31);
                    SetMaskValue(0x01, 1, 30);
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x01, 1, 31);
                    SetMaskValue(0x01, 0, 30);
                }

            }

        }
        /// <summary>
        /// DI2 counterpart using bit 0x02 at 31 and 30. The set value passed is 0x02, not 1, so
        /// that it falls inside the mask bit.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x02, 0, 31);
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x02, 0x02, 31);
                    SetMaskValue(0x02, 0x02, 30);
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x02, 0x02, 31);
                    SetMaskValue(0x02, 0, 30);
                }

            }

        }

        /// <summary>
        /// Maps the same three choices onto 30 and 37 instead of 31 and 30. Bit 0x01 at 30 is the
        /// enable, and bit 0x01 at 37 is set for Log(1) and cleared for Log(0). The DI1 clear
        /// button is enabled only while a Log choice is selected.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x01, 0, 30);
                    // Disabled clears only the enable at 30 and leaves bit 0x01 at 37 as it was.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x01, 1, 30);
                    SetMaskValue(0x01, 1, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x01, 1, 30);
                    SetMaskValue(0x01, 0, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }

            }
        }
        /// <summary>
        /// DI2 counterpart using bit 0x02 at 30 and 37 and the DI2 clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x02, 0, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x02, 0x02, 30);
                    SetMaskValue(0x02, 0x02, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x02, 0x02, 30);
                    SetMaskValue(0x02, 0, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Pulses bit 0x01 at 30 off and then on, the same enable bit that the _1 selection handler
        /// writes.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x01, 0, 30);
            SetMaskValue(0x01, 1, 30);

        }
         
         /// <summary>
         /// DI2 pulse on bit 0x02 at 30, with 0x02 passed as the set value so that it falls inside
         /// the mask.
         /// </summary>
         private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x02, 0, 30);
            SetMaskValue(0x02, 0x02, 30);
        }

         /// <summary>
         /// The menu entry runs the reset sequence on the thread that handles the click.
         /// </summary>
         private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
         {
             reset();
         }

         void reset()
         {
             // With the timer disabled, no ticks arrive during the sequence. The write of bit 0x02
             // at 2 then starts it.
             ReadingTimer.Enabled = false;
             SetMaskValue(0x02, 0x02, 2);
             bool resetDone = false;
             // Up to three polls: each one re-registers with CreateAndRegisterVariables100(2, 1),
             // updates mStatusItem and tests bit 0x2000 of the first variable's raw value.
             for (int i = 0; i < 3; i++)
             {

                 CreateAndRegisterVariables100(2, 1);
                 mDriver.UpdateItem(mStatusItem);
                 long bit = m100Variables[0].GetInt64(ValueSelection.Raw, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
                 // A set bit 0x2000 counts as confirmation: 1 is written at 1001 through SetValue,
                 // success is reported and polling stops. A raw value of 0x2001 passes the test
                 // and 0x1FFF does not.
                 if ((bit & 0x2000) > 0)
                 {
                     SetValue(1, 1001);
                     DialogResult dialogResult = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                     resetDone = true;
                     break;
                 }
                 // Runs only after a failed check and blocks the calling thread; the three polls
                 // add up to at most 300 ms of sleep.
                 System.Threading.Thread.Sleep(100);
             }
             // After three misses the error box is shown and SetValue is not called.
             if (!resetDone)
             {
                 DialogResult result = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
             }
             // The timer is turned back on after both success and the error box.
             ReadingTimer.Enabled = true;
         }

         /// <summary>
         /// User clears bit 0x01 at 39, and any other text, including an empty one, sets it. This
         /// handler writes without checking allowwrite.
         /// </summary>
         private void CbManualControl_SelectedIndexChanged(object sender, EventArgs e)
         {
             if (CbManualControl.Text=="User")
             {
                 SetMaskValue(0x01 , 0 , 39);
             }
             else
             {
                 SetMaskValue(0x01, 1, 39);
             }
         }

         /// <summary>
         /// Reads before writing. It registers adresa, updates mStatusItem and writes setvalue only
         /// when the read quality does not carry the DataQuality.Freshness flags. If it does, a Set
         /// error box is shown and nothing is written.
         /// </summary>
         void SetValue(short setvalue, int adresa)
         {
             CreateAndRegisterVariables(adresa);
             mDriver.UpdateItem(mStatusItem);
             RuntimeValueAttributes attrstat;
             long bitop = mStatus.GetInt64(ValueSelection.Raw, out attrstat, ValueTransformation.Raw);
             // The error path needs every bit of DataQuality.Freshness to be present; a quality
             // holding only some of them goes on to the write.
             bool DqClear = (attrstat.Quality & DataQuality.Freshness) == DataQuality.Freshness;
             if (DqClear)
             {
                 DialogResult dialogResult = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
             }
             else
             {
                 // Passes the attributes just read back along with the new value, set as scaled
                 // with a raw transformation, and WriteItem then sends the item.
                 mStatus.SetInt64Value(ValueSelection.Scaled, setvalue, attrstat, ValueTransformation.Raw);
                 mDriver.WriteItem(mStatusItem);
             }
         }

         private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
         {
             try
             {
                 if (e.KeyCode == Keys.Enter)
                 {
                     // The XOR accepts values above 0 up to 255. An entry of 0 or below makes both
                     // comparisons true and is rejected, and so is anything over 255.
                     if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                     {
                         System.Threading.Monitor.Enter(this);

                         ushort Hodnota;
                         // Divides by 10, rounds and places the result in the high byte at 40. So
                         // 130 becomes 13 (0x0D00), 125 becomes 12 because 12.5 rounds to even,
                         // and 255 gives 26 (0x1A00).
                         Hodnota = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);

                         SetMaskValue(0xFF00, Hodnota, 40);
                         lastvalue = Tb_ControllerSettings_FanStartDelay.Text;

                         System.Threading.Monitor.Exit(this);
                     }
                     else
                     {
                         DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                         Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                     }

                 }
             }
             catch (Exception)
             {
                 DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Fan start delay", MessageBoxButtons.OK);
                 Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
             }
        }

         /// <summary>
         /// Stores the fan start delay text so it can be restored after a rejected entry.
         /// </summary>
         private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
         {
             lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
         }

         /// <summary>
         /// Same range check and write as the Enter-key path, run when focus leaves the box.
         /// </summary>
         private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
         {
             try
             {
                 if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                 {
                     System.Threading.Monitor.Enter(this);

                     ushort Hodnota;
                     Hodnota = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);

                     SetMaskValue(0xFF00, Hodnota, 40);
                     lastvalue = Tb_ControllerSettings_FanStartDelay.Text;

                     System.Threading.Monitor.Exit(this);
                 }
                 else
                 {
                     DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                     Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                 }
             }
             catch (Exception)
             {
                 DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Fan start delay", MessageBoxButtons.OK);
                 Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
             }
         }

         private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
         {
             try
             {
                 if (e.KeyCode == Keys.Enter)
                 {
                     // A plain AND of two comparisons, so 0 through 255 are accepted inclusively,
                     // 0 included, unlike the fan start delay. The non-short-circuit & parses the
                     // text on both sides.
                     if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                     {
                         System.Threading.Monitor.Enter(this);

                         ushort Hodnota;
                         // No scaling: the rounded value goes straight into the high byte at 37,
                         // so 30 becomes 0x1E00. The latch handlers use bits 0x01 and 0x02 of the
                         // low byte at 37.
                         Hodnota = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);

                         SetMaskValue(0xFF00, Hodnota, 37);
                         lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;

                         System.Threading.Monitor.Exit(this);
                     }
                     else
                     {
                         DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                         Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                     }

                 }
             }
             catch (Exception)
             {
                 DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                 Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
             }
         }

         /// <summary>
         /// Same inclusive check and write as the Enter-key path, run when focus leaves the box.
         /// </summary>
         private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
         {
             try
             {
                 if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                 {
                     System.Threading.Monitor.Enter(this);

                     ushort Hodnota;
                     Hodnota = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);

                     SetMaskValue(0xFF00, Hodnota, 37);
                     lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;

                     System.Threading.Monitor.Exit(this);
                 }
                 else
                 {
                     DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                     Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                 }
             }
             catch (Exception)
             {
                 DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                 Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
             }
         }

         /// <summary>
         /// Stores the presence off delay text so it can be restored after a rejected entry.
         /// </summary>
         private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
         {
             lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
         }

         /// <summary>
         /// Works like the 2pipe button: checked clears bit 0x40 at 28 and unchecked sets it, so
         /// either change writes.
         /// </summary>
         private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
         {
             if (allowwrite)
             {
                 if (Rb_SettingsStates_InputLevel_Logical.Checked == true)
                 {
                     SetMaskValue(0x40, 0, 28);
                 }
                 else
                 {
                     SetMaskValue(0x40, 0x40, 28);
                 }
             }
         }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on the explicit-dispose path and only when
            // the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whatever the value of disposing, so the form itself is always
            // released.
            base.Dispose(disposing);
        }
    }
}
