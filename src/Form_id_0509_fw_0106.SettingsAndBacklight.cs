/*
 * Event handlers for a settings form that turn edits in text boxes, checkboxes and combo boxes
 * into writes of device parameter words through SetMaskValue(mask, value, index) and
 * SetValueFromControl. Each numeric field follows the same cycle: its Enter handler saves the
 * current text in the shared lastvalue field, and its KeyDown (Return only) or Leave handler
 * parses, range-checks, scales or shifts the number and writes it. On a bad number the handler
 * shows a message box and puts back the text saved in lastvalue. Checkbox and combo box handlers
 * only write while allowwrite is true, and they set or clear a single flag bit in a parameter
 * word. Many handlers have empty bodies and do nothing when their event fires.
 */
using System;
using System.Windows.Forms;



namespace Caldelio
{
	/// <summary>
    /// Опис на класа Form_id_0509_fw_0106.
    /// </summary>
    public partial class Form_id_0509_fw_0106 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Commits the text of Cb_Outputs_ManualOverHeat_Value when Return is pressed. The number
        /// goes into the low byte of parameter 10, and lastvalue is kept in step so that the next
        /// rejected input reverts to the last value that was written.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Every other key falls through with no write, so normal typing never triggers
                // validation or a message box.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts a value only when exactly one comparison holds, which means
                    // -0.1 < x <= 100. For example, 50 gives true ^ false, so it is accepted; 150
                    // gives false ^ false and -5 gives true ^ true, so both are rejected. A value
                    // such as -0.05 passes and later rounds to 0.
                    if ((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        // The form's monitor is held across the write and the lastvalue update, so
                        // those two steps run as one unit for any other code that locks the same
                        // form object.
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64(double) rounds to the nearest integer, and ties go to
                        // the even neighbour. So 42.6 becomes 43 and 50.5 becomes 50. Every
                        // accepted value lies in 0..100, so the UInt16 cast cannot wrap.
                        UInt16 resend = (UInt16)System.Convert.ToInt64((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        // Mask 255 (0xFF) covers only the low byte of parameter 10, and resend is
                        // at most 100, so the value stays within that mask; the high byte belongs
                        // to the DO2 handlers below.
                        SetMaskValue(255, resend, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number that still parses ends up here. The field is then
                        // reset to lastvalue, and nothing is written.
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same parse, range check and write as the Return path of the KeyDown handler, run when
        /// focus leaves the field. Pressing Return and then tabbing away therefore writes the same
        /// value twice.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 resend = (UInt16)System.Convert.ToInt64((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(255, resend, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text of Cb_Outputs_ManualOverCool_Value so that a rejected edit can
        /// restore it.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Commits Cb_Outputs_ManualOverCool_Value into the high byte of parameter 10 when Return
        /// is pressed. It pairs with the DO1 handlers, which own the low byte of the same
        /// parameter.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range test as above: only -0.1 < x <= 100 is accepted.
                    if ((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The rounded value is shifted into bits 8..15. For example, 40 becomes 40
                        // << 8 = 10240 (0x2800), and the largest accepted value, 100, becomes
                        // 25600, which fits in a UInt16.
                        UInt16 resend = (UInt16)(System.Convert.ToInt64((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))) << 8);
                        // 65280 is 0xFF00, which covers only the high byte, matching the shifted
                        // value.
                        SetMaskValue((Int64)65280, resend, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the KeyDown handler above, with the same check, shift and
        /// high-byte write to parameter 10.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 resend = (UInt16)(System.Convert.ToInt64((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))) << 8);
                    SetMaskValue((Int64)65280, resend, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text of TbFanMinimum before it is edited.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Enter(object sender, System.EventArgs e)
        {
            lastvalue = TbFanMinimum.Text;
        }

        /// <summary>
        /// Commits TbFanMinimum to parameter 39 when Return is pressed, after range-checking the
        /// value and scaling it by 100.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts 0 < x <= 10. Zero itself makes both sides true, so it is
                    // rejected, while 0.01 and 10 are accepted.
                    if ((System.Convert.ToDouble(TbFanMinimum.Text) <= 10) ^ (System.Convert.ToDouble(TbFanMinimum.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);

                        // Scales the value to hundredths with banker's rounding. For example, 2.5
                        // becomes 250, 10 becomes 1000, and 0.125 becomes 12.5, which rounds to
                        // 12.
                        Int64 resend = System.Convert.ToInt64(System.Convert.ToDouble(TbFanMinimum.Text) * 100);
                        // Mask 65535 covers the whole 16-bit word, and the largest accepted value
                        // is 1000, so the write replaces all of parameter 39.
                        SetMaskValue((Int64)65535, resend, 39);
                        lastvalue = TbFanMinimum.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                        TbFanMinimum.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                TbFanMinimum.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the fan minimum commit. It uses the same 0 &lt; x &lt;= 10 test
        /// and the same ×100 scaling.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The literal 00 is simply 0, so the range test matches the KeyDown handler.
                if ((System.Convert.ToDouble(TbFanMinimum.Text) <= 10) ^ (System.Convert.ToDouble(TbFanMinimum.Text) <= 00))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 resend = System.Convert.ToInt64(System.Convert.ToDouble(TbFanMinimum.Text) * 100);
                    SetMaskValue((Int64)65535, resend, 39);
                    lastvalue = TbFanMinimum.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                    TbFanMinimum.Text = lastvalue;
                }
            }
            catch (Exception f)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                TbFanMinimum.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes Cb_Outputs_ManualDigitalHeat_Value into the low byte (mask 0xFF) of parameter 29
        /// when focus leaves, accepting only -0.1 &lt; x &lt;= 100.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100) ^ (System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 resend = (UInt16)System.Convert.ToInt64((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                    SetMaskValue(255, resend, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {

                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the heat value text so that a rejected edit can be reverted.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
        }

        /// <summary>
        /// Turns manual digital heat on or off. Checking the box sets flag 0x8 in parameter 9 and
        /// also forces the heat level to 100.
        /// </summary>
        private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is false, changing the checkbox writes nothing at all, neither the
            // flag nor the level.
            if (allowwrite)
            {
                if (Chb_Outputs_ManualHeatDigitalOutput.Checked)
                {
                    // The flag write happens first, before the level is changed.
                    SetMaskValue((Int64)0x8, (Int64)0x8, 9);
                    // The visible text is replaced with "100", so the level shown in the field
                    // matches the level that is written next.
                    Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // Parsing the fixed text "100" always gives 100, which goes into the low byte
                    // of parameter 29, the same slot that the DigitalHeat text handlers write.
                    UInt16 resend = (UInt16)System.Convert.ToInt64((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                    SetMaskValue(255, resend, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only bit 0x8 of parameter 9. The level in parameter 29 and
                    // the text box keep whatever they held.
                    SetMaskValue((Int64)0x8, (Int64)0x0, 9);
                }
            }
        }

        /// <summary>
        /// Cooling counterpart of the heat checkbox. It uses flag 0x10 in parameter 9 and the high
        /// byte of parameter 29.
        /// </summary>
        private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualCoolDigitalOutput.Checked)
                {
                    SetMaskValue((Int64)0x10, (Int64)0x10, 9);
                    Cb_Outputs_ManualDigitalCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // 100 << 8 = 25600 (0x6400), which lies inside mask 65280 (0xFF00).
                    UInt16 resend = (UInt16)((System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8));
                    SetMaskValue(65280, resend, 29);
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears bit 0x10 only, and the cooling level byte is left as it
                    // was.
                    SetMaskValue((Int64)0x10, (Int64)0x0, 9);
                }
            }
        }

        /// <summary>
        /// Commits the heat level on Return. It has the same test and low-byte write to parameter
        /// 29 as the Leave handler above.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100) ^ (System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        UInt16 resend = (UInt16)System.Convert.ToInt64((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                        SetMaskValue(255, resend, 29);
                        lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the cooling level text so that a rejected edit can be reverted.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
        }

        /// <summary>
        /// Commits the cooling level on Return. The value is checked for -0.1 &lt; x &lt;= 100,
        /// shifted into bits 8..15 and written to the high byte of parameter 29.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    if ((System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= 100) ^ (System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 75 becomes 75 << 8 = 19200 (0x4B00).
                        UInt16 resend = (UInt16)(System.Convert.ToInt64((System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text))) << 8);
                        SetMaskValue((Int64)65280, resend, 29);
                        lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception f)
            {
                DialogResult result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
            }
        }




        /// <summary>
        /// Mirrors the checkbox into bit 0x8 of parameter 40. The write happens only while
        /// allowwrite is true.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    SetMaskValue((Int64)0x8, (Int64)0x8, 40);
                }
                else
                {
                    SetMaskValue((Int64)0x8, (Int64)0x0, 40);
                }
            }
        }

        /// <summary>
        /// Mirrors the RH checkbox into bit 0x10 of parameter 40. It shares the word with the
        /// TempCorr flag, but each handler changes only its own bit.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_RH_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_RH.Checked)
                {
                    SetMaskValue((Int64)0x10, (Int64)0x10, 40);
                }
                else
                {
                    SetMaskValue((Int64)0x10, (Int64)0x0, 40);
                }
            }
        }
        #region EDITMODES CHECKBOXES

        /// <summary>
        /// Every handler in this region has an empty body, so toggling these checkboxes sends
        /// nothing to the device.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            
        }

		private void ChbEditModesTime_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesNightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesDepressTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesTimeProgram_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesPresenceMode_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void ChbEditModesTempCorrection_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

        #endregion



        /// <summary>
        /// From here to the OVERHEAT/COOL region, each handler has an empty body. Events on these
        /// controls leave lastvalue and all parameters unchanged.
        /// </summary>
        private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The TbTempSensCorr Enter, KeyDown and Leave handlers do nothing, so this field does not
        /// save or restore lastvalue.
        /// </summary>
        private void TbTempSensCorr_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbTempSensCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbTempSensCorr_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbTempStep_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbTempStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbTempStep_Leave(object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void CbQuickEditMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void TbSuperLongPushTime_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbSuperLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSuperLongPushTime_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbIconst_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbIconst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbIconst_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbLongPushTime_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbLongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbLongPushTime_Leave(object sender, System.EventArgs e)
        {
        }

        private void Tb_ControllerSettings_Pband_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbPband_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbPband_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbTimeSchedStep_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbTimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbTimeSchedStep_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbEditReturnTime_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbEditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbEditReturnTime_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbShowTime_Enter(object sender, System.EventArgs e)
        {
        }

        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbShowTime_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbMinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbMaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbSetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        private void TbSetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
        }

        private void SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
        }

        private void SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbMaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbSetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbMinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
        }
        

        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void TbManualovercool_Enter(object sender, System.EventArgs e)
        {
        }

        private void TbManualovercool_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void TbManualovercool_Leave(object sender, System.EventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
        {
        }
        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, System.EventArgs e)
        {
        }

        #region OVERHEAT/COOL CHECKBOXES

        /// <summary>
        /// Has an empty body, so toggling this checkbox writes nothing.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The #endregion inside this body closes the OVERHEAT/COOL CHECKBOXES region. Preprocessor
        /// directives are line-based, so it has no effect on the method, which stays empty.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, System.EventArgs e)
        {

            #endregion

        }

        /// <summary>
        /// Has an empty body, as does comboBox4 below.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void comboBox4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Maps the afterglow selection to bit 0x08 of parameter 147. Index 0 clears the bit, and
        /// any other index sets it, including -1 when nothing is selected.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, System.EventArgs e)
       {
           if (allowwrite)
           {
               if (Cb_Backlight_Afterglow.SelectedIndex==0)
               {
                   // Bits 0x01, 0x02, 0x04 and 0x08 of parameter 147 are each owned by one of the
                   // four backlight combo boxes, so these writes do not disturb each other.
                   SetMaskValue((Int64)0x08, (Int64)0x0, 147);
               }
               else
               {
                   SetMaskValue((Int64)0x08, (Int64)0x08, 147);
               } 
           }
       }

       /// <summary>
       /// Two separate tests instead of if/else. Index 0 clears bit 0x01 and index 1 sets it, while
       /// any other index, including -1, writes nothing.
       /// </summary>
       private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, System.EventArgs e)
       {
           if (allowwrite)
           {
               if (Cb_Backlight_Mode.SelectedIndex == 0)
               {
                   SetMaskValue((Int64)0x01, (Int64)0x0, 147);
               }
               if (Cb_Backlight_Mode.SelectedIndex == 1)
               {
                   SetMaskValue((Int64)0x01, (Int64)0x01, 147);
               }
           }
       }

       /// <summary>
       /// Index 0 clears bit 0x02 of parameter 147, and any other index sets it.
       /// </summary>
       private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, System.EventArgs e)
       {
           if (allowwrite)
           {
               if (Cb_Backlight_LCD.SelectedIndex == 0)
               {
                   SetMaskValue((Int64)0x02, (Int64)0x0, 147); 
               }
               else
               {
                   SetMaskValue((Int64)0x02, (Int64)0x02, 147);
               } 
           }
       }

       /// <summary>
       /// Index 0 clears bit 0x04 of parameter 147, and any other index sets it.
       /// </summary>
       private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, System.EventArgs e)
       {
           if (allowwrite)
           {
               if (Cb_Backlight_Knob.SelectedIndex == 0)
               {
                   SetMaskValue((Int64)0x04, (Int64)0x0, 147);
               }
               else
               {
                   SetMaskValue((Int64)0x04, (Int64)0x04, 147);
               }
           }
       }

       /// <summary>
       /// The Enter handlers below each save their own text into the shared lastvalue before
       /// editing begins.
       /// </summary>
       private void Tb_Backlight_LCDIntensityHight_Enter(object sender, System.EventArgs e)
       {
           lastvalue = Tb_Backlight_LCDIntensityHight.Text;
       }

       private void Tb_Backlight_LCDIntensityLow_Enter(object sender, System.EventArgs e)
       {
           lastvalue = Tb_Backlight_LCDIntensityLow.Text;
       }

       private void Tb_Backlight_LCDAfterglow_Enter(object sender, System.EventArgs e)
       {
           lastvalue = Tb_Backlight_LCDAfterglow.Text;
       }

       private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, System.EventArgs e)
       {
           lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
       }

       private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, System.EventArgs e)
       {
           lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
       }

       private void Tb_Backlight_KNOBAfterglow_Enter(object sender, System.EventArgs e)
       {
           lastvalue = Tb_Backlight_KNOBAfterglow.Text;
       }

       /// <summary>
       /// On Return, hands the LCD high-intensity text to SetValueFromControl with parameter 149,
       /// the "LSB" tag and the bounds 0 and 100.
       /// </summary>
       private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               SetValueFromControl(Tb_Backlight_LCDIntensityHight, 149, "LSB", 0, 100);
           }
       }

       /// <summary>
       /// Same call on focus loss, so leaving the field commits it just as Return does.
       /// </summary>
       private void Tb_Backlight_LCDIntensityHight_Leave(object sender, System.EventArgs e)
       {
           SetValueFromControl(Tb_Backlight_LCDIntensityHight, 149, "LSB", 0, 100);
       }

       private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               // Uses the same parameter 149 as the high-intensity field, but with the "MSB" tag,
               // so the two LCD intensities are passed as the two parts of one word.
               SetValueFromControl(Tb_Backlight_LCDIntensityLow, 149, "MSB", 0, 100);
           }
       }

       private void Tb_Backlight_LCDIntensityLow_Leave(object sender, System.EventArgs e)
       {
           // Focus-loss commit of the LCD low-intensity field, with the same arguments as the
           // Return path.
           SetValueFromControl(Tb_Backlight_LCDIntensityLow, 149, "MSB", 0, 100);
       }

       private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               // The LCD afterglow is passed with wider bounds, 0 to 255, and the "LSB" tag of
               // parameter 151.
               SetValueFromControl(Tb_Backlight_LCDAfterglow, 151, "LSB", 0, 255);
           }
       }

       /// <summary>
       /// Focus-loss commit of the LCD afterglow field, with the same arguments as its Return path.
       /// </summary>
       private void Tb_Backlight_LCDAfterglow_Leave(object sender, System.EventArgs e)
       {
           SetValueFromControl(Tb_Backlight_LCDAfterglow, 151, "LSB", 0, 255);
       }

       private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               // Knob intensities use parameter 150. High intensity is tagged "LSB", mirroring the
               // LCD pair in parameter 149.
               SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 150, "LSB", 0, 100);
           }
       }

       private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, System.EventArgs e)
       {
           // Focus-loss commit of the knob high-intensity field.
           SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 150, "LSB", 0, 100);
       }

       private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
       {
           if (e.KeyCode == Keys.Return)
           {
               // Knob low intensity is tagged "MSB" of parameter 150, with the same 0 to 100
               // bounds as the other intensity fields.
               SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 150, "MSB", 0, 100);
           }
       }
	} // end class Form
} // end namespace
