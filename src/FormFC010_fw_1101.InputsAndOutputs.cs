/*
 * Turns user edits on the form's input, output and controller-setting controls into calls to
 * SetMaskValue, which takes a bit mask, the bits to write under it and a number that groups
 * related bits; for example, several manual-override controls all pass 9. Numeric boxes share one
 * cycle: Enter saves the text in lastvalue, and KeyDown (Return only) and Leave parse it,
 * range-check it, scale it and write it. Any rejection or parse failure shows a message and
 * restores lastvalue. Combo boxes, check boxes and radio buttons map fixed item texts to fixed
 * bits and write only while allowwrite is true. reset and SetValue talk to mDriver directly,
 * polling a status word and writing one item.
 */
using System;
using System.Windows.Forms;
using System.Threading;


using ESG.RcWare.SCADA.Runtime;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio

{
	public partial class FormFC010_fw_1101 : System.Windows.Forms.Form
	{
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test holds and the second fails, so the
                    // accepted values are above -200.0 and at most 199.99. For example, -200 makes
                    // both tests true and 250 makes both false, so both are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                    {
                        // enter a critical section
                        Monitor.Enter(this);

                        // Scales to hundredths and rounds to a whole number: 21.5 becomes 2150 and
                        // -12.25 becomes -1225. Parsing follows the current culture's decimal
                        // separator.
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100);
                        // Mask 65535 covers all 16 low bits, so the scaled value replaces every
                        // bit under 34. The maximum-temperature handlers use 35 with the same
                        // scaling.
                        SetMaskValue(65535, Hodnota, 34);
                        // Only a successful write updates lastvalue, so later rejected input falls
                        // back to the last value actually sent.
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        // exit the critical section
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures such as empty or non-numeric text land here and are treated the
                // same as out-of-range values.
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Runs the same check, scaling and write as the Return handler when focus leaves the box,
        /// so a value confirmed with Return is sent a second time on leaving.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                {
                    // enter a critical section
                    Monitor.Enter(this);

                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, Hodnota, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                   
                    // exit the critical section
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }

        }


        /// <summary>
        /// Saves the text on focus so that a rejected edit can restore it. lastvalue is one field
        /// shared by every numeric box here, so it holds whatever the most recently focused or
        /// committed box stored.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Uses the same rule as the minimum handler, accepting values above -200.0 up to 199.99
        /// and writing the value times 100 under mask 65535, but with 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        // enter a critical section
                        Monitor.Enter(this);

                        // For example, 23.45 becomes 2345 here.
                        Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(65535, Hodnota, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

                        // exit the critical section
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave twin of the Return handler for the maximum temperature, with the same range,
        /// scaling and 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    // enter a critical section
                    Monitor.Enter(this);

                    Int64 Hodnota = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, Hodnota, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;

                    // exit the critical section
                    Monitor.Exit(this);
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
        /// Each combo-box handler compares the selected text with fixed strings. Text that matches
        /// none of them writes nothing, and nothing is written at all while allowwrite is false.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    // Bit 8 (256) of group 25 holds DI1's regulation choice: enable sets it and
                    // disable clears it. The mask leaves the other bits of 25 alone.
                    SetMaskValue(256, 256, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }

        /// <summary>
        /// DI2 uses bit 9 (512) of the same group 25, so the two inputs never overwrite each other.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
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

        /// <summary>
        /// DI1's normal state is bit 10 (1024) of 25. Normally open sets it and normally closed
        /// clears it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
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

        /// <summary>
        /// DI2's normal state is bit 11 (2048) of 25, with the same polarity as DI1.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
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

        /// <summary>
        /// Bit 0 of group 9 is the fan override flag. Turning it on also sets the stage box text to
        /// Stage 1, but no stage bits are written in this handler.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualOverFan.Checked)
				{
					SetMaskValue(0x01, 0x01, 9);
					Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
				}
				else
				{
					SetMaskValue(0x01, 0x00, 9);
				}
			}
		}

		/// <summary>
		/// Turning the heat override on sets bit 1 of 9, forces the value to 100 and writes it into
		/// the low byte of group 10. Turning it off clears only bit 1 and leaves the byte in 10
		/// unchanged.
		/// </summary>
		private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualOverHeat.Checked)
				{
					SetMaskValue(0x02, 0x02, 9);
					Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    // enter a critical section
                    Monitor.Enter(this);

                    // The literal 100 parses to 100, which fits the low byte as 0x0064.
                    UInt16 Hodnota = (UInt16) Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
					SetMaskValue(0x00FF, Hodnota, 10);
					lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    
                    // exit the critical section
                    Monitor.Exit(this);
                }
				else
				{
					SetMaskValue(0x02, 0x00, 9);
				}
			}
		}

		/// <summary>
		/// Bit 2 of 9 is the cool override flag. Its value lives in the high byte of 10, and
		/// turning the override off again clears only the flag.
		/// </summary>
		private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_Outputs_ManualOverCool.Checked)
				{
					SetMaskValue(0x04, 0x04, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    // enter a critical section
                    Monitor.Enter(this);

                    // Shifting by 8 puts the percentage in the high byte: 100 becomes 0x6400
                    // (25600). Mask 0xFF00 keeps the heat value in the low byte intact.
                    UInt16 Hodnota = (UInt16) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
					SetMaskValue(0xFF00, Hodnota, 10);
					lastvalue = Cb_Outputs_ManualOverCool_Value.Text;

                    // exit the critical section
                    Monitor.Exit(this);
                }
				else
				{
					SetMaskValue(0x04, 0x00, 9);
				}
			}

		}

        /// <summary>
        /// Fan stage occupies the high byte of 9, above the override flags in the low byte. Off is
        /// 0, and Stage 1 to Stage 3 are 0x0100 to 0x0300.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_Outputs_ManualOverFan_Stage.Text == "Off")
				{
					SetMaskValue(0xFF00, 0x0000, 9);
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
		/// Saves the heat value text on focus so that a rejected edit can fall back to it.
		/// </summary>
		private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
		}

		private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
                    // Accepts values above -0.1 and at most 100, so 100 passes while 100.5 and -1
                    // are rejected. A small negative such as -0.05 passes and rounds to 0.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        // enter a critical section
                        Monitor.Enter(this);

                        // Convert.ToInt64 rounds half to even, so 50.5 is sent as 50 and 51.5 as
                        // 52. The result fits the low byte selected by mask 0x00FF.
                        UInt16 Hodnota = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(0x00FF, Hodnota, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;

                        // exit the critical section
                        Monitor.Exit(this);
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
		/// Leave twin of the heat Return handler, so leaving the box after Return writes the same
		/// byte again.
		/// </summary>
		private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    // enter a critical section
                    Monitor.Enter(this);

                    UInt16 Hodnota = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0x00FF, Hodnota, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;

                    // exit the critical section
                    Monitor.Exit(this);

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

		private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
		}

		/// <summary>
		/// Same range as the heat value, but the rounded percentage is shifted into the high byte
		/// of 10, so 40 becomes 0x2800.
		/// </summary>
		private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        // enter a critical section
                        Monitor.Enter(this);

                        UInt16 Hodnota = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xFF00, Hodnota, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;

                        // exit the critical section
                        Monitor.Exit(this);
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
		/// Leave twin of the cool Return handler, writing the high byte of 10.
		/// </summary>
		private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    // enter a critical section
                    Monitor.Enter(this);

                    UInt16 Hodnota = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, Hodnota, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;

                    // exit the critical section
                    Monitor.Exit(this);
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
        /// Checking 2-pipe clears bit 7 (128) of group 28, and unchecking sets it. CheckedChanged
        /// fires on both transitions, so losing the check also writes.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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

        /// <summary>
        /// Bit 5 (32) of group 9 sits beside the fan, heat and cool override flags in bits 0 to 2.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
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

		/// <summary>
		/// Writes 0 and then 1 to bit 0 of group 31 in two separate calls, so the bit passes
		/// through 0 before it ends set. Swapping the calls would leave it cleared.
		/// </summary>
		private void Bt_Digital_LatchDI1Clear_Click(object sender, System.EventArgs e)
		{
			SetMaskValue(0x0001, 0x0000, 31);
            SetMaskValue(0x0001, 0x0001, 31);
		}

		/// <summary>
		/// Here bit 0 of group 31 enables the DI1 latch and bit 0 of group 30 picks the level.
		/// Log(1) sets both bits, and Log(0) sets the enable and clears the level. Disabled clears
		/// only the enable and leaves the level bit as it was.
		/// </summary>
		private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			if (allowwrite)
			{
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
				{
					SetMaskValue(0x0001, 0x0000, 31);
				}
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
				{
                    SetMaskValue(0x0001, 0x0001, 31);
                    SetMaskValue(0x0001, 0x0001, 30);
				}
				if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
				{
                    SetMaskValue(0x0001, 0x0001, 31);
                    SetMaskValue(0x0001, 0x0000, 30);
				}
			}
		}

        /// <summary>
        /// Mirrors the DI1 handler on bit 1 (0x0002) of the same groups 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 31);
                    SetMaskValue(0x0002, 0x0002, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0002, 0x0002, 31);
                    SetMaskValue(0x0002, 0x0000, 30);
                }
            }
        }

        /// <summary>
        /// This variant uses group 30 for the enable and group 37 for the level. It also enables
        /// the Clear button only while a latch mode is chosen. Bit 0 of 37 does not collide with
        /// the presence off delay, which writes only the high byte of 37.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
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
        /// DI2 version of the variant above, on bit 1 of groups 30 and 37, toggling
        /// Bt_Digital_LatchDI2Clear.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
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

        /// <summary>
        /// Pulses bit 0 of group 30 low and then high. Group 30 is the enable group of the _1 latch
        /// handlers, so the bit ends set whatever its previous state.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, System.EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 30);
            SetMaskValue(0x0001, 0x0001, 30);
        }

        /// <summary>
        /// Same low-then-high pulse on bit 1 of group 30 for DI2.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
        {
            SetMaskValue(0x0002, 0x0000, 30);
            SetMaskValue(0x0002, 0x0002, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Requests a reset by setting a bit, then polls a status value up to three times for
        /// confirmation. On confirmation it writes 1 through SetValue and reports success;
        /// otherwise it reports an error.
        /// </summary>
        private void reset()
        {

            // Stops ReadingTimer while the status is polled here. It is switched back on at the
            // end whether the reset succeeded or not.
            ReadingTimer.Enabled = false;

            // Sets bit 1 of group 2. The loop below then waits for bit 13 (0x2000) to appear.
            SetMaskValue(0x0002, 0x0002, 2);

            bool resetOk = false;

            for (int i = 0; i < 3; i++)
            {
                // Each attempt re-registers the variables and updates the item before reading, so
                // every check sees a fresh read. The out argument writes the class-level
                // attributes field, not a local.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(this.mStatusItem);
                Int64 data = m100Variables[0].GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Full);
                // Bit 13 set ends the loop: 1 is written to 1001 and success is reported. For
                // example, data 0x2001 passes and 0x1FFF does not.
                if ((data & 0x2000) > 0)
                {
                    SetValue(1, 1001);
                    DialogResult dialogResult = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    resetOk = true;
                    break;
                }
                else
                {
                    // A failed check waits 100 ms on the current thread, including after the third
                    // attempt. A failing reset therefore blocks about 300 ms plus read time before
                    // the error box appears.
                    System.Threading.Thread.Sleep(100);
                }
            }

            // resetOk stays false only when all three checks missed bit 13.
            if (!resetOk)
            {
                DialogResult dialogResult = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
                
            ReadingTimer.Enabled = true;

        }

        /// <summary>
        /// Reads the item first and writes only when its quality has no Error flag. The value read
        /// is not used further, and the write goes into the Required selection before WriteItem
        /// sends it.
        /// </summary>
        private void SetValue(Int16 setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 value = this.mStatus.GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Full);
            // Error is tested as a flag, so any quality with that bit set counts as not ready,
            // whatever its other bits are.
            bool notReady = (attributes.Quality & Quality.Error) == Quality.Error;
            if (notReady)
            {
                DialogResult dialogResult = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                this.mStatus.SetInt64Value(ValueSelection.Required, setvalue, attributes, ValueTransformation.Full);
                this.mDriver.WriteItem(this.mStatusItem);
            }

        }

        /// <summary>
        /// Commits the fan start delay only on Return, with the same lastvalue fallback as the
        /// other numeric boxes.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
                    // Accepts values above 0 and at most 255. A value of 0 makes both tests true
                    // and is rejected, and 256 makes both false.
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0))
                    {
                        // enter a critical section
                        Monitor.Enter(this);

                        // Divides the delay by 10, rounds half to even and puts the result in the
                        // high byte of group 40. For example, 120 becomes 12 (0x0C00), 255 gives
                        // 25.5, which rounds to 26 (0x1A00), and 5 gives 0.5, which rounds to 0.
                        UInt16 Hodnota = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10.0) << 8);
                        SetMaskValue(0xFF00, Hodnota, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;

                        // exit the critical section
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Edit return time",MessageBoxButtons.OK);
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
		/// Saves the fan start delay text on focus for restoring after a rejected edit.
		/// </summary>
		private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, System.EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
		}

		/// <summary>
		/// Leave twin of the Return handler, with the same range, division by 10 and high-byte
		/// write into 40.
		/// </summary>
		private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, System.EventArgs e)
		{
			try
			{
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0))
                {
                    // enter a critical section
                    Monitor.Enter(this);

                    UInt16 Hodnota = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10.0) << 8);
                    SetMaskValue(0xFF00, Hodnota, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;

                    // exit the critical section
                    Monitor.Exit(this);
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

		/// <summary>
		/// Commits the presence off delay only on Return. Rejected or unparsable text reverts to
		/// lastvalue.
		/// </summary>
		private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
                    // This range test uses & with >=, accepting 0 through 255 inclusive. & does
                    // not short-circuit, so both conversions always run.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                    {
                        // enter a critical section
                        Monitor.Enter(this);

                        // No scaling is applied: the rounded number goes straight into the high
                        // byte of 37, so 30 becomes 0x1E00 and 255 becomes 0xFF00. The low byte of
                        // 37 keeps the latch level bits.
                        UInt16 Hodnota = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(0xFF00, Hodnota, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;

                        // exit the critical section
                        Monitor.Exit(this);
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

	}
}
