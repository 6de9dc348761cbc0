/*
 * Turns edits on the controller's inputs, outputs, latches and timing tabs into masked register
 * writes through SetMaskValue, plus a reset sequence and a direct-write helper. Each masked write
 * passes a bit mask, a value already shifted into that mask, and an address, so several controls
 * can share one register: address 9 holds override bits and the fan stage byte, address 10 holds
 * the heat and cool bytes, and address 37 holds latch bits and a delay byte. Text fields record
 * their value on Enter in the shared lastvalue field, validate and write on Return or Leave, and
 * restore lastvalue on bad input. Selection and check handlers write only while allowwrite is
 * true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using System.Reflection.Emit;
using ESG.Graphs.Implementation.Base;


namespace Caldelio
{
    public partial class FormFC010_fw_0019 : Form {

        /// <summary>
        /// Saves the text present when focus arrives, so a rejected edit can be rolled back.
        /// lastvalue is a single field shared by every editable field here and by the heat and cool
        /// override handlers, so it only holds the value of the field entered most recently.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation and a write; every other key passes through and
        /// nothing is sent until Return or Leave.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths and rounds with Convert.ToInt64 rather than
                        // truncating, so 25.5 becomes 2550 and 0.29, whose product is 28.999...,
                        // still becomes 29. Negative inputs give a negative Int64, for example
                        // -12.5 gives -1250.
                        Int64 param = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);                                
                        // Mask 65535 covers the whole 16-bit word at address 35, so the scaled
                        // temperature replaces the entire register value.
                        SetMaskValue(65535, param, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the text does not parse as a number or a conversion overflows; the
                // same message is shown and the field goes back to the text saved on Enter.
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path whenever focus leaves the field, even
        /// if the text is unchanged, so pressing Return and then tabbing away sends the value
        /// twice.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 param = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);                   
                    SetMaskValue(65535, param, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 8 (mask 256) of address 25: "Regulation enable" sets it and "Regulation disable"
        /// clears it. Any other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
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

        /// <summary>
        /// Same pattern as DI1, using bit 9 (mask 512) of address 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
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

        /// <summary>
        /// Bit 10 (mask 1024) of address 25: "Normally close" clears the bit and "Normally open"
        /// sets it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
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



        /// <summary>
        /// Same pattern as DI1, using bit 11 (mask 2048) of address 25.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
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

        /// <summary>
        /// Bit 0 of address 9 follows the checkbox. Turning it on also selects a stage so the
        /// override starts at a defined fan level.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverFan.Checked == true)
                {
                    SetMaskValue(1, 1, 9);

                    // If this text matches a list item and changes the selection, the stage
                    // handler runs and writes 256 (stage 1) into the high byte of address 9.
                    Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";

                }
                else
                {
                    SetMaskValue(1, 0, 9);
                }
            }
        }

        /// <summary>
        /// Bit 1 (mask 2) of address 9 follows the checkbox. Turning it on also forces the heat
        /// value to 100 and writes it immediately, instead of waiting for an edit of the value
        /// field.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue(2, 2, 9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";

                    System.Threading.Monitor.Enter(this);
                    // The text was just set to "100", so this writes 100 into the low byte (mask
                    // 255) of address 10. It also overwrites lastvalue with "100".
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, param, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        /// <summary>
        /// Bit 2 (mask 4) of address 9 follows the checkbox. Turning it on forces the cool value to
        /// 100 and writes it into the high byte of address 10.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    SetMaskValue(4, 4, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    

                    System.Threading.Monitor.Enter(this);
                    // Shifting by 8 places the value in the upper byte to match mask 65280: 100
                    // becomes 25600, which leaves the heat value in the low byte untouched.
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                    SetMaskValue(65280, param, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(4, 0, 9);
                }
            }
        }

        /// <summary>
        /// Writes the stage number into the high byte (mask 65280) of address 9: Off 0, Stage 1
        /// 256, Stage 2 512, Stage 3 768. The low-byte override bits are not touched. Any other
        /// text writes nothing.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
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

        /// <summary>
        /// Saves the heat value so an invalid entry can be restored; see the shared lastvalue note
        /// above.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Validates and writes the heat value on Return. Other keys do nothing.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Accepts values above -0.1 up to 100 by the same XOR test, so -0.05 passes
                    // and rounds to 0. The value is rounded to an integer, for example 42.6
                    // becomes 43.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        // Only the low byte of address 10 changes (mask 255), leaving the cool
                        // value in the high byte as it was.
                        SetMaskValue(255, param, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same validation and low-byte write as the Return path, run on every focus loss.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, param, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the cool value so an invalid entry can be restored; see the shared lastvalue note
        /// above.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Validates and writes the cool value on Return. Other keys do nothing.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The rounded value moves into the high byte: 50 becomes 12800 and 100
                        // becomes 25600. This fits in a UInt16 for the accepted range.
                        ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(65280, param, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same validation and high-byte write as the Return path, run on every focus loss.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280, param, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 7 (mask 128) of address 28: cleared while this radio button is checked and set when
        /// it becomes unchecked. CheckedChanged fires in both directions, so selecting the other
        /// option also runs this handler.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked == true)
                {
                    SetMaskValue(128, 0, 28);
                }
                else
                {
                    SetMaskValue(128, 128, 28);
                }
            }
        }

        /// <summary>
        /// Bit 5 (mask 32) of address 9 follows the checkbox.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChbOutputsManualSWCO.Checked == true)
                {
                    SetMaskValue(32, 32, 9);
                }
                else
                {
                    SetMaskValue(32, 0, 9);
                }
            }
        }

        /// <summary>
        /// Two writes in order, first clearing and then setting bit 0 of address 31, so the bit
        /// ends at 1 after passing through 0 whatever its prior state.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(1, 0, 31);
            SetMaskValue(1, 1, 31);

        }

        /// <summary>
        /// Bit 0 of address 31 switches DI1 latching on or off, and bit 0 of address 30 selects
        /// which level is latched: "Log(1)" sets it and "Log(0)" clears it. "Disabled" leaves
        /// address 30 as it was.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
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

        /// <summary>
        /// Same scheme as DI1, using bit 1 (mask 2) of addresses 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(2, 0, 31);
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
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
        /// Here address 30 bit 0 is the enable and address 37 bit 0 holds the latched level. The
        /// clear button is enabled only while latching is on.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(1, 0, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(1, 1, 30);
                    // Address 37 is shared: its low bits are written here, and its high byte holds
                    // the presence off delay. The masks keep each write to its own bits.
                    SetMaskValue(1, 1, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(1, 1, 30);
                    SetMaskValue(1, 0, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same scheme as the DI1 version above, using bit 1 of addresses 30 and 37 and the DI2
        /// clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(2, 0, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(2, 2, 30);                                        
                    SetMaskValue(2, 2, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(2, 2, 30);                    
                    SetMaskValue(2, 0, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears and then sets bit 0 of address 30, the enable bit in the address-30/37 scheme, so
        /// the bit passes through 0 before ending at 1.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, System.EventArgs e)
        {
            SetMaskValue(1, 0, 30);
            SetMaskValue(1, 1, 30);
        }

        /// <summary>
        /// Same clear-then-set sequence on bit 1 (mask 2) of address 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(2, 0, 30);
            SetMaskValue(2, 2, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            reset();
        }


        /// <summary>
        /// Stops periodic reading, sets the reset bit, then polls up to three times for
        /// confirmation. On success it writes a follow-up value; either way, reading resumes at the
        /// end.
        /// </summary>
        private void reset()
        {
            // Disabling the timer first keeps timer-driven reads from running between the write
            // and the polling below.
            ReadingTimer.Enabled = false;
            // Sets bit 1 (mask 2) of address 2.
            SetMaskValue(2, 2, 2);
            bool resetOk = false;
            // At most 3 polls with 100 ms sleeps between them, about 300 ms plus read time in
            // total. Thread.Sleep runs on the UI thread, so the form does not respond during
            // polling.
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);

                // Reads the first of m100Variables after the update. The out parameter writes the
                // class-level attributes field, because no local of that name exists in this
                // method.
                long pom100 = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);

                // Bit 13 (8192) of the read value counts as confirmation. For example, 8193 passes
                // while 4096 does not.
                if ((pom100 & 8192) > 0)
                {
                    // On success, writes 1 to address 1001 through SetValue before showing the
                    // confirmation and leaving the loop.
                    SetValue(1, 1001);
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Reset OK!", "Reset", System.Windows.Forms.MessageBoxButtons.OK);
                    resetOk = true;
                    break;
                }
                else
                {
                    // The bit is not set yet, so the loop waits before the next read.
                    System.Threading.Thread.Sleep(100);
                }
            }

            // Reached only when none of the three reads showed bit 13.
            if (resetOk == false)
            {
                string text = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
            
            // Runs on both the success and failure paths, so reading always resumes.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Writes a whole value to one address: it registers the variable, reads it to get its
        /// quality attributes, and writes only if a value was received. Unlike SetMaskValue, no
        /// mask is involved.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {            
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long pom = mStatus.GetInt64(ValueSelection.Value, out attributes);
            // The test is true when the quality carries ValueNotReceived, meaning the read
            // delivered no value. That case leads to the error message and no write.
            bool connected = ((attributes.Quality & VarQuality.ValueNotReceived) == VarQuality.ValueNotReceived);
           if (connected == true)
            {
                string text = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                return;
            }
           else
           {
               // Stores the new value with the attributes just read, then WriteItem sends it; the
               // read must therefore come first.
               mStatus.SetInt64Value(ValueSelection.New, (long)setvalue, attributes);
               mDriver.WriteItem(mStatusItem);
               return;
           }

        }

        /// <summary>
        /// Validates the fan start delay on Return, divides it by 10, and writes the rounded result
        /// into the high byte of address 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // By the XOR test this accepts values above 0.0 up to 255, so 0 itself goes to
                    // the error message.
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Division by 10 happens before rounding. For example, 120 gives 12, which
                        // becomes 3072 after the shift; 125 gives 12.5, which Convert rounds to
                        // even, 12; 255 gives 25.5, which rounds to 26.
                        ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                        SetMaskValue(65280, param, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Fan start delay", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the fan start delay so an invalid entry can be restored.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Same scaling and high-byte write to address 40 as the Return path, run on every focus
        /// loss.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0.0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    SetMaskValue(65280, param, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Fan start delay", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Validates the presence off delay on Return and writes the rounded value, with no
        /// scaling, into the high byte of address 37.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A plain range check, 0 to 255 inclusive. The non-short-circuit & evaluates
                    // both comparisons, and each one parses the text.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 30 becomes 7680, and 30.6 rounds to 31 and becomes 7936.
                        // Mask 65280 leaves the latch bits in the low byte of address 37
                        // untouched.
                        ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(65280, param, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same range check and high-byte write as the Return path, run on every focus loss.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0.0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort param = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(65280, param, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Presence off delay", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the presence off delay so an invalid entry can be restored.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        /// <summary>
        /// Bit 6 (mask 64) of address 28: cleared while this radio button is checked and set when
        /// it becomes unchecked.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked == true)
                {
                    SetMaskValue(64, 0, 28);
                }
                else
                {
                    SetMaskValue(64, 64, 28);
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, only on an explicit
        /// dispose, then lets the Form base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
