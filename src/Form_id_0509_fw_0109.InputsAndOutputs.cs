/*
 * Handlers for a Windows Forms device settings screen that turn user edits into masked bit-field
 * writes through SetMaskValue. Numeric text boxes are checked when Enter is pressed or focus
 * leaves. Values that pass are scaled, shifted into a low byte, high byte or whole word, and
 * written. Combo boxes, check boxes and radio buttons set or clear single bits, but only while
 * allowwrite is true. The shared lastvalue field holds the text to restore after bad input; Enter
 * handlers and each good write refresh it. reset pauses ReadingTimer, asks for a reset and polls a
 * status bit up to three times.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;


namespace Caldelio 
{
    public partial class Form_id_0509_fw_0109 : Form
    {
        #region "Value representation"
        /// <summary>
        /// Commits the minimum temperature only on the Enter key; other keys pass through
        /// untouched. Leave repeats the same logic, so pressing Enter and then tabbing away writes
        /// the value twice.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(Object sender, KeyEventArgs e)
        {
            try {
                if (e.KeyCode == Keys.Enter) {
                    // The non-short-circuit & parses the text twice, so both bounds are always
                    // evaluated. The accepted range is above -200.00 and up to 199.99, which means
                    // -200.00 itself is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) 
                        & (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200.00)) {
                        // The scaled write and the update of lastvalue happen while holding the
                        // lock on the form instance, so they run serialised with other code that
                        // locks the same object.
                        Monitor.Enter(this);
                        // Stores hundredths as an integer, so "21.5" becomes 2150 and "-12.34"
                        // becomes -1234. Convert.ToInt64 rounds to the nearest value instead of
                        // truncating, so a product such as 1233.9999 still becomes 1234.
                        long lValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // The whole 0xffff mask is replaced with the scaled value at 34. A
                        // negative entry is passed on as a negative long.
                        SetMaskValue(0xffff, lValue, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else  {
                        // When input is out of range, the user is warned and the box reverts to
                        // the last accepted or focused text.
                        DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            } catch (System.Exception) {
                DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Applies the same validation and write as the KeyDown handler when focus leaves the box,
        /// so edits are committed without pressing Enter.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99)
                    & (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200.00)) {
                    Monitor.Enter(this);
                    long lValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xffff, lValue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            } catch (System.Exception) {
                DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Records the text on focus so that later invalid input can be rolled back to it.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }
        /// <summary>
        /// Works the same as the minimum temperature handler, but writes its hundredths value at
        /// 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try {
                if (e.KeyCode == Keys.Enter) {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99)
                        & (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200.00)) {
                        Monitor.Enter(this);
                        long lValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xffff, lValue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            } catch (System.Exception) {
                DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave-time commit for the maximum temperature, writing at 35 with the same range and the
        /// same ×100 scaling.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99)
                    & (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200.00)) {
                    Monitor.Enter(this);
                    long lValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xffff, lValue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else {
                    DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            } catch (System.Exception) {
                DialogResult res = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        #endregion

        #region "Digital Inputs"
        
        /// <summary>
        /// Sets bit 0x100 at 25 for "Regulation enable" and clears it for "Regulation disable". Any
        /// other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")  {
                    SetMaskValue(0x100, 0x100, 25);
                    return;
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable") {
                    SetMaskValue(0x100, 0x000, 25);
                }
            }  
        }

        /// <summary>
        /// Uses bit 0x200 at 25 for the second input; apart from the bit, it behaves the same as
        /// the DI1 handler.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable") {
                    SetMaskValue(0x200, 0x200, 25);
                    return;
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable") {
                    SetMaskValue(0x200, 0x000, 25);
                }
            } 
        }

        /// <summary>
        /// The polarity is inverted compared with the regulation bits: "Normally open" sets bit
        /// 0x400 at 25 and "Normally close" clears it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close") {
                    SetMaskValue(0x400, 0x000, 25);
                    return;
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open") {
                    SetMaskValue(0x400, 0x400, 25);
                    return;
                }
            }
        }
        /// <summary>
        /// Uses bit 0x800 at 25 for the second input, with "Normally open" setting the bit.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close") {
                    SetMaskValue(0x800, 0x000, 25);
                    return;
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open") {
                    SetMaskValue(0x800, 0x800, 25);
                }
            }
        }
        #endregion

        #region "Controller Settings"
        /// <summary>
        /// CheckedChanged also fires when a radio button is unchecked because another in its group
        /// was picked. The else branch therefore sets bit 0x80 at 28 for the other choice, and
        /// checking 2-pipe clears it.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)  {
                    SetMaskValue(0x80, 0x00, 28); //controller type
                }
                else {
                    SetMaskValue(0x80, 0x80, 28); //controller type
                }
            }
        }
        /// <summary>
        /// Mirrors the check box state into bit 0x020 at 9 in both directions.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (ChbOutputsManualSWCO.Checked) {
                    SetMaskValue(0x020, 0x020, 9);
                }
                else {
                    SetMaskValue(0x020, 0x00, 9);
                }
            }
        }
        #endregion
        #region "Digital Latch"
        /// <summary>
        /// Pulses bit 0x01 at 31 low and then high, so the bit passes through 0 and ends set.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x01, 0x00, 31);
            SetMaskValue(0x01, 0x01, 31);
        }
        /// <summary>
        /// Here 31 holds the DI1 enable bit and 30 holds the level bit. Both Log choices set the
        /// enable bit; Log(1) then sets the level bit and Log(0) clears it. "Disabled" clears only
        /// the enable bit and leaves the level bit as it was.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                    SetMaskValue(0x01, 0x00, 31);
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)") {
                    SetMaskValue(0x01, 0x01, 31);
                    SetMaskValue(0x01, 0x01, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)") {
                    SetMaskValue(0x01, 0x01, 31);
                    SetMaskValue(0x01, 0x00, 30);
                }
            }
        }
        /// <summary>
        /// Same scheme as for DI1, using bit 0x02 at 31 for enable and at 30 for level.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                    SetMaskValue(0x02, 0x00, 31);
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)") {
                    SetMaskValue(0x02, 0x02, 31);
                    SetMaskValue(0x02, 0x02, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)") {
                    SetMaskValue(0x02, 0x02, 31);
                    SetMaskValue(0x02, 0x00, 30);
                }
            }
        }
        /// <summary>
        /// This variant uses 30 for the enable bit and 37 for the level bit. It also turns the
        /// clear button off for "Disabled" and on for either Log choice.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled") {
                    SetMaskValue(0x01, 0x00, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)") {
                    SetMaskValue(0x01, 0x01, 30);
                    // 37 also receives the presence-off delay under mask 0xff00. The latch level
                    // uses only the low bits 0x01 and 0x02, so the masks do not overlap.
                    SetMaskValue(0x01, 0x01, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)") {
                    SetMaskValue(0x01, 0x01, 30);
                    SetMaskValue(0x01, 0x00, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Second-input counterpart of the handler above, using bit 0x02 at 30 and 37 and toggling
        /// Bt_Digital_LatchDI2Clear.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled") {
                    SetMaskValue(0x02, 0x00, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)") {
                    SetMaskValue(0x02, 0x02, 30);
                    SetMaskValue(0x02, 0x02, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)") {
                    SetMaskValue(0x02, 0x02, 30);
                    SetMaskValue(0x02, 0x00, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pulses the DI1 enable bit at 30 low and then high, leaving it set afterwards.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x01, 0x00, 30);
            SetMaskValue(0x01, 0x01, 30);
        }

        /// <summary>
        /// Pulses bit 0x02 at 30 low and then high for the second input.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x02, 0x00, 30);
            SetMaskValue(0x02, 0x02, 30);
        }
        #endregion

        #region "System Reset"

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }
        /// <summary>
        /// Asks for a reset, then polls up to three times for bit 0x2000 in a freshly read value.
        /// On success it writes 1 to 1001 and reports OK; otherwise it reports an error after the
        /// third miss.
        /// </summary>
        private void reset()
        {
            // Periodic reading is paused for the whole exchange, and the timer is turned back on
            // once the loop finishes, whatever the outcome.
            ReadingTimer.Enabled = false;
            // Sets bit 0x02 at 2 to request the reset.
            SetMaskValue(0x02, 0x02, 2);
            for (int i = 0; i < 3; i++)  {
                // Each attempt registers a new variable set with arguments 2 and 1 and refreshes
                // mStatusItem, so the value checked below comes from a new read.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                long lValue = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
                // Any nonzero result of the AND counts as done. For example, 0x2004 passes and
                // 0x0004 does not.
                if ((lValue & 0x2000) > 0)  {
                    // The acknowledgement goes through SetValue, which writes only if the status
                    // read quality is not Bad.
                    SetValue(1, 1001);
                    DialogResult res = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    break;
                }
                else  {
                    // Sleep runs on the calling thread. The failure message is shown only after
                    // the third 100 ms wait, so a failed reset takes about 300 ms in total.
                    System.Threading.Thread.Sleep(100);
                    if (i == 2)  {
                        DialogResult res = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
                    }
                }
            }
            ReadingTimer.Enabled = true;
        }
        #endregion

        #region "Set fan coil output state"
        /// <summary>
        /// Saves the over-heat text on focus so that it can be restored after bad input.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
        /// <summary>
        /// Commits the over-heat percentage on Enter into the low byte (mask 0xff) at 10.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try {
                if(e.KeyCode == Keys.Enter) {
							// The lower bound of -0.1 accepts 0 and small negative entries such as
							// "-0.05". Convert.ToUInt16 rounds those to 0, so the stored byte
							// stays in the range 0–100.
							if((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100)
								& (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > -0.1))	{
								Monitor.Enter(this);
								// Convert.ToUInt16 rounds half to even, so "50.5" is stored as 50
								// and "51.5" as 52.
								ushort lValue = Convert.ToUInt16(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
								SetMaskValue(0xff, lValue, 10);
								lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
								Monitor.Exit(this);
							}
                    else {
                        DialogResult res = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            } catch (System.Exception) {
                DialogResult res = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave-time commit for the over-heat value, using the same range and the same low-byte
        /// write as KeyDown.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try {
						if((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100)
							& (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > -0.1))	{
							Monitor.Enter(this);
							ushort lValue = Convert.ToUInt16(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
							SetMaskValue(0xff, lValue, 10);
							lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
							Monitor.Exit(this);
						}
                else {
                    DialogResult res = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            } catch (System.Exception) {
                DialogResult res = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }
        /// <summary>
        /// Commits the over-cool percentage into the high byte (mask 0xff00) at 10, sharing that
        /// word with the over-heat value in the low byte.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try {
                if (e.KeyCode == Keys.Enter) {
							if((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100)
								& (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > -0.1))	{
								Monitor.Enter(this);
                        // Shifting by 8 moves the percentage into the high byte, so "75" becomes
                        // 75 << 8 = 19200 (0x4B00).
                        ushort lValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xff00, lValue, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else  {
                        DialogResult res = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            } catch (System.Exception) {
                DialogResult res = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }

        }
        /// <summary>
        /// Leave-time commit for the over-cool value, using the same high-byte encoding.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try {
						if((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100)
							& (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > -0.1))	{
							Monitor.Enter(this);
							ushort lValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
							SetMaskValue(0xff00, lValue, 10);
							lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
							Monitor.Exit(this);
						}
                else {
                    DialogResult res = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            } catch (System.Exception) {
                DialogResult res = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {           
        }

        /// <summary>
        /// Checking the box sets bit 0x02 at 9 and also forces the over-heat value to 100.
        /// Unchecking clears only the bit and leaves the value at 10 as it was.
        /// </summary>
        private void Chb_Outputs_Manual_DO1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite) {
                if (Chb_Outputs_Manual_DO1.Checked) {
                    SetMaskValue(0x02, 0x02, 9);
								// Changing Text in code raises neither KeyDown nor Leave, so the
								// forced 100 is written explicitly below.
								Cb_Outputs_ManualOverHeat_Value.Text = "100";
								Monitor.Enter(this);
								// The forced value is written into the low byte of 10 as 100
								// (0x64), and lastvalue is updated to match.
								ushort lValue = Convert.ToUInt16(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
								SetMaskValue(0xff, lValue, 10);
								lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
								Monitor.Exit(this);
                }
                else {
                    SetMaskValue(0x02, 0x00, 9);
                }
            }
        }

        /// <summary>
        /// Works the same as DO1, but uses bit 0x04 at 9 and forces the over-cool value to 100.
        /// </summary>
        private void Chb_Outputs_Manual_DO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_Manual_DO2.Checked)
                {
                    SetMaskValue(0x04, 0x04, 9);
						  Cb_Outputs_ManualOverCool_Value.Text = "100";
						  Monitor.Enter(this);
						  // 100 << 8 gives 25600 (0x6400), which is written into the high byte of
						  // 10.
						  ushort lValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
						  SetMaskValue(0xff00, lValue, 10);
						  lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
						  Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 9);
                }
            }
        }
        /// <summary>
        /// Writes one short value to the item that adresa selects, but only after a fresh read
        /// shows quality that is not Bad.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            // A new variable is registered for adresa, and the item is refreshed before its
            // quality is checked.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            long lValue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Only the Bad bit of the quality is tested. Any other quality flags still allow the
            // write.
            bool isBad = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.Quality.Bad) == ESG.RcWare.SCADA.Runtime.Shared.Data.Quality.Bad;
            if (isBad) {
                DialogResult res = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else {
                // The attributes from the read are passed back with the new value, and WriteItem
                // then sends it.
                mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.WriteValue, setvalue, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
            }
        }
        #endregion

        #region "Controller Settings"
        /// <summary>
        /// Commits the fan start delay on Enter. The value is stored in tens into the high byte
        /// (mask 0xff00) at 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // 2550 is the largest value that still fits one byte after dividing by 10:
                    // 2550 / 10 = 255.
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550)
                        & (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) > -0.1))
                    {
                        Monitor.Enter(this);
                        // The division comes before the rounding, so "1200" becomes 120 and then
                        // 120 << 8 = 30720 (0x7800). "2549" rounds to 255, and "-0.05" rounds to
                        // 0.
                        ushort lValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                        SetMaskValue(0xff00, lValue, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }
        /// <summary>
        /// Leave-time commit for the fan start delay, with the same divide-by-10 high-byte
        /// encoding.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550)
                    & (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) > -0.1))
                {
                    Monitor.Enter(this);
                    ushort lValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    SetMaskValue(0xff00, lValue, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult res = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the presence-off delay on Enter into the high byte (mask 0xff00) at 37, with no
        /// scaling.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Unlike the other boxes, both bounds here are inclusive. 255.4 is rejected,
                    // while 254.6 passes and rounds to 255.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255)
                        & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Rounds to a whole number and then shifts it into the high byte, so "30"
                        // becomes 7680 (0x1E00).
                        ushort lValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(0xff00, lValue, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave-time commit for the presence-off delay, using the same range and encoding as
        /// KeyDown.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255)
                    & (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort lValue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(0xff00, lValue, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult res = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }
        /// <summary>
        /// Because unchecking also raises CheckedChanged, checking this button clears bit 0x40 at
        /// 28 and checking its alternative sets it.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    SetMaskValue(0x40, 0x00, 28); //controller type
                }
                else
                {
                    SetMaskValue(0x40, 0x40, 28); //controller type

                }
            }
        }
        #endregion

        /// <summary>
        /// Despite its name, this handler saves the over-heat value box's text into lastvalue.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
    }
}
