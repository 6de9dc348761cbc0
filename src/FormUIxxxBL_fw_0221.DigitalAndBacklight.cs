/*
 * Handles the form's controls for digital outputs and inputs, backlight, PIR sensor delay and user
 * correction values. Each change becomes a write of a scaled number or of masked bits to a device
 * register, through SetValue, SetMaskValue or SetValueFromControl. Selection and check-box
 * handlers write only while the shared allowwrite flag is true. Text boxes follow one pattern:
 * Enter saves the current text in the shared lastvalue field, and the Enter key or Leave parses,
 * range-checks and writes, restoring lastvalue with a message box when the text is rejected.
 * Several writes hold the lock on the form instance through Monitor.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0221 : Form
    {
        #region Events

        /// <summary>
        /// Maps the three offline-action choices onto two registers. Bit 0x200 of latchstate is set
        /// for either relay choice and cleared for None, while bit 0x02 of relaystate is set only
        /// for Relay On. Text is matched exactly, so any other text writes nothing.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a selection change only updates the control and nothing
            // is sent.
            if (allowwrite == true)
            {
                // Takes the lock on the form instance; because Exit comes after the catch, the
                // lock is released even when a write throws.
                Monitor.Enter(this);
                try
                {
                    if (this.Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        SetMaskValue(0x200, 0, latchstate);
                        SetMaskValue(0x02, 0x00, relaystate);
                    }

                    if (this.Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        SetMaskValue(0x200, 0x200, latchstate);
                        SetMaskValue(0x02, 0x02, relaystate);
                    }

                    if (this.Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        SetMaskValue(0x200, 0x200, latchstate);
                        SetMaskValue(0x02, 0x00, relaystate);

                    }
                }
                catch (Exception)
                {
                    // Any exception from the writes ends here; the message is fixed text and the
                    // selection is left as chosen.
                    String message = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Both bits sit in the one relaystartenable register. Bit 0x02 is set for either relay
        /// choice and 0x200 only for Relay On, so None clears both, Relay On sets both, and Relay
        /// Off leaves 0x02 set with 0x200 cleared.
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                Monitor.Enter(this);
                try
                {
                    if (this.Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        SetMaskValue(0x200, 0x000, relaystartenable);
                        SetMaskValue(0x02, 0x00, relaystartenable);
                    }

                    if (this.Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        SetMaskValue(0x200, 0x200, relaystartenable);
                        SetMaskValue(0x02, 0x02, relaystartenable);
                    }

                    if (this.Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        SetMaskValue(0x200, 0x000, relaystartenable);
                        SetMaskValue(0x02, 0x02, relaystartenable);

                    }
                }
                catch (Exception)
                {
                    String message = "Only numbers";
                    String caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Index 0 clears bit 0x08 of register 208; every other index, including -1 when nothing is
        /// selected, sets it.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(0x08, 0x00, 208);
                }
                else
                {
                    SetMaskValue(0x08, 0x08, 208);
                }
            }
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// Reads the current value from the device, subtracts it from the calibration value typed
        /// by the user and hands the difference to the correction field. For example, a typed 800
        /// and a read 760 put "40" into Tb_CO2_CO2corr.
        /// </summary>
        private void Bt_CO2_Corr_calc_Click(object sender, EventArgs e)
        {
            // The device value is fetched before the text is checked, so a read happens even when
            // the entry is then rejected.
            CreateAndRegisterVariables(199);
            mDriver.UpdateItem(mStatusItem);
            // The read result goes into the shared longvalue and attributes fields, with selection
            // 0 and transformation 2 passed as given.
            longvalue = ((CommunicationVariable)mStatus).GetInt64((ValueSelection)0x00, out attributes, (ValueTransformation)0x02);
            double tempAI1 = Convert.ToDouble(longvalue);
            // Text that is not a number shows a message, and nothing is written.
            double tempAO;
            if (!double.TryParse(Tb_CO2_CO2calib.Text, out tempAO))
            {
                MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
                return;
            }
            double tempResult = tempAO - tempAI1;

            // F0 rounds to a whole number, so 800 minus 760.4 shows as "40".
            Tb_CO2_CO2corr.Text = String.Format("{0:F0}", tempResult);

            // Calls the correction field's Leave handler directly, so the computed text is written
            // through the same path as a value the user types and leaves.
            Tb_CO2_CO2corr_Leave(sender, e);

        }

        /// <summary>
        /// Saves the text on entry so a rejected edit can be rolled back. lastvalue is a single
        /// field shared by every text box and combo box here, so it holds the text of whichever
        /// control was entered last.
        /// </summary>
        private void TbAIExternalTempCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAIExternalTempCorr.Text;
        }
        private void TbAIExternalTempCorr_KeyDown(object sender, KeyEventArgs e)
        {
            //AnalogInput External Temp correction
            try
            {
                // Only the Enter key commits; all other keys pass through without parsing.
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts values above -200.00 and up to 199.99. For -150 it gives
                    // true ^ false, which passes, while -200 gives true ^ true and 250 gives false
                    // ^ false, both rejected. Text is parsed with the current culture, so the
                    // decimal separator follows the system settings.
                    if ((Convert.ToDouble(TbAIExternalTempCorr.Text) <= (199.99)) ^ (Convert.ToDouble(TbAIExternalTempCorr.Text) <= -(200.00)))
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths for the register, so 12.34 becomes 1234 and -5.5
                        // becomes -550. Convert.ToInt64 rounds any leftover fraction to the
                        // nearest whole number.
                        Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text) * 100);
                        SetValue(tempValue1, extcorrtemp);
                        // lastvalue is updated only after a write, so a later rejection rolls back
                        // to this accepted text.
                        lastvalue = TbAIExternalTempCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        TbAIExternalTempCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbAIExternalTempCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Enter-key check and write when focus leaves, so a value committed with Enter
        /// is sent again when the user then tabs away.
        /// </summary>
        private void TbAIExternalTempCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbAIExternalTempCorr.Text) <= (199.99)) ^ (Convert.ToDouble(TbAIExternalTempCorr.Text) <= -(200.00)))
                {
                    Monitor.Enter(this);
                    Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text) * 100);
                    SetValue(tempValue1, extcorrtemp);
                    lastvalue = TbAIExternalTempCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TbAIExternalTempCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbAIExternalTempCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Each show-mode check box owns one bit of showmode2: 0x0001 here, then 0x0002, 0x0004,
        /// 0x0008 and 0x0010 for the Rn1h, Rn24h, Rn7d and Rn28d boxes. The mask keeps each write
        /// from touching the other bits.
        /// </summary>
        private void Chb_Settings_ShowMode_AItemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_AItemp.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, showmode2);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, showmode2);
                }
            }
        }

        #region --Cb_Digital_LatchStatex--

        /// <summary>
        /// Bit 0x200 of register 6 turns DI2 latching on or off, and bit 0x02 of latchstate picks
        /// the logged level: set for Log(1), cleared for Log(0). Disabled clears only the register
        /// 6 bit and leaves latchstate as it was.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x200, 0, 6);
                    // The clear button is enabled only while latching is on.
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x200, 0x200, 6);
                    // latchstate is also written by the DO2 offline-action handler at bit 0x200
                    // and by the PIR latch handler at bit 0x08, so each handler keeps to its own
                    // mask.
                    SetMaskValue(0x02, 0x02, latchstate);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x200, 0x200, 6);
                    SetMaskValue(0x02, 0x00, latchstate);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Places the number in the high byte of register 24 by shifting it left eight bits, so 5
        /// becomes 0x0500. The write uses mask 0xFF00 so the low byte is left alone.
        /// </summary>
        private void Cb_Digital_WaitTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Convert.ToInt16 throws on empty or non-numeric text or on text outside
                    // -32768 to 32767, which sends control to the catch.
                    Int64 tempValue1 = (Int64)(Convert.ToInt16(Cb_Digital_WaitTime.Text) << 0x08);
                    SetMaskValue(0xFF00, tempValue1, 24);
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 255)";
                String caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Rolls back to the text saved by Cb_Digital_WaitTime_Enter.
                Cb_Digital_WaitTime.Text = lastvalue;
            }
        }
        private void Cb_Digital_WaitTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Digital_WaitTime.Text;
        }
        private void BtDI1_Click(object sender, EventArgs e)
        {

        }

        #endregion --Cb_Digital_LatchStatex--

        /// <summary>
        /// Registers 210, 211 and 212 each hold two settings, and each control names its half with
        /// "LSB" or "MSB". LCD high and low intensity share 210, knob high and low intensity share
        /// 211, and LCD and knob afterglow share 212. Intensities pass 0 and 100 as limits and
        /// afterglow passes 0 and 255.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
        }

        /// <summary>
        /// Enter and Leave make the same call, so either way of committing writes the MSB half of
        /// register 210.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
        }

        /// <summary>
        /// LCD afterglow takes the LSB half of register 212; the knob afterglow handlers take the
        /// MSB half.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
            }
        }

        /// <summary>
        /// Clears bit 0x0800 of latchenable, blocks the calling thread for 200 ms, then sets the
        /// bit again. The register therefore sees the bit go low and back high with at least that
        /// gap between the two writes, and the form does not respond during the wait.
        /// </summary>
        private void Bt_Digital_LatchPIRClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0800, 0x00, latchenable);
            System.Threading.Thread.Sleep(200);
            SetMaskValue(0x0800, 0x0800, latchenable);
        }
        /// <summary>
        /// Bit 0x0800 of register 6 switches PIR latching and shares that register with the DI2
        /// latch bit 0x200. Only Disabled and Log(1) are handled; Log(1) also sets bit 0x08 of
        /// latchstate, and any other text writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStatePIREnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStatePIREnabled.Text == "Disabled")
                {
                    SetMaskValue(0x0800, 0, 6);
                    Bt_Digital_LatchPIRClear.Enabled = false;
                }

                if (Cb_Digital_LatchStatePIREnabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0800, 0x0800, 6);
                    SetMaskValue(0x08, 0x08, latchstate);
                    Bt_Digital_LatchPIRClear.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Writes all 16 bits of pirsensordelay. Convert.ToInt16 accepts -32768 to 32767 and throws
        /// on anything else, which lands in the catch with the saved text restored.
        /// </summary>
        private void CbPIRSensorDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Int64 tempValue1 = (Int64)(Convert.ToInt16(CbPIRSensorDelay.Text));
                    SetMaskValue(0xFFFF, tempValue1, pirsensordelay);
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 7200)";
                String caption = "Only number (0 -> 7200)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                CbPIRSensorDelay.Text = lastvalue;
            }
        }
        private void CbPIRSensorDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = CbPIRSensorDelay.Text;
        }

        /// <summary>
        /// Writes on every selection change with no allowwrite check, so a selection set from code
        /// also reaches the register.
        /// </summary>
        private void CbPIRSensorDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Int64 tempValue1 = (Int64)(Convert.ToInt16(CbPIRSensorDelay.Text));
                SetMaskValue(0xFFFF, tempValue1, pirsensordelay);
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 7200)";
                String caption = "Only number (0 -> 7200)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                CbPIRSensorDelay.Text = lastvalue;
            }
        }

        private void Tb_Temperature_UserCorr_Enter(object sender, EventArgs e)
        {
            // Saves the text for rollback, replacing whatever another control left in the shared
            // lastvalue.
            lastvalue = Tb_Temperature_UserCorr.Text;
        }

        /// <summary>
        /// Uses the same commit rule as the external temperature correction: values above -200.00
        /// and up to 199.99 pass. They are scaled by 100 into usercorrtemp, so 1.25 is written as
        /// 125.
        /// </summary>
        private void Tb_Temperature_UserCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_UserCorr.Text) <= (199.99)) ^ (Convert.ToDouble(Tb_Temperature_UserCorr.Text) <= -(200.00)))
                    {
                        Monitor.Enter(this);
                        Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_UserCorr.Text) * 100);
                        SetValue(tempValue1, usercorrtemp);
                        lastvalue = Tb_Temperature_UserCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_UserCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_UserCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave runs the same check and write, so the value goes out again after an Enter commit.
        /// </summary>
        private void Tb_Temperature_UserCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_UserCorr.Text) <= (199.99)) ^ (Convert.ToDouble(Tb_Temperature_UserCorr.Text) <= -(200.00)))
                {
                    Monitor.Enter(this);
                    Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_UserCorr.Text) * 100);
                    SetValue(tempValue1, usercorrtemp);
                    lastvalue = Tb_Temperature_UserCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_UserCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_UserCorr.Text = lastvalue;
            }
        }

        private void Tb_Humidity_UsercorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_UsercorrRH.Text;
        }

        /// <summary>
        /// The XOR accepts values above -0.01 and up to 100.00: 0 gives true ^ false and passes,
        /// while 100.5 gives false ^ false and fails. The value is scaled by 100 into usercorrrh,
        /// so 2.5 becomes 250.
        /// </summary>
        private void Tb_Humidity_UsercorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Humidity_UsercorrRH.Text) <= (100.00)) ^ (Convert.ToDouble(Tb_Humidity_UsercorrRH.Text) <= -(0.01)))
                    {
                        Monitor.Enter(this);
                        Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_UsercorrRH.Text) * 100);
                        SetValue(tempValue1, usercorrrh);
                        lastvalue = Tb_Humidity_UsercorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_UsercorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_UsercorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Uses the same range and scaling as the Enter-key path, writing again on leave.
        /// </summary>
        private void Tb_Humidity_UsercorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_UsercorrRH.Text) <= (100.00)) ^ (Convert.ToDouble(Tb_Humidity_UsercorrRH.Text) <= -(0.01)))
                {
                    Monitor.Enter(this);
                    Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_UsercorrRH.Text) * 100);
                    SetValue(tempValue1, usercorrrh);
                    lastvalue = Tb_Humidity_UsercorrRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_UsercorrRH.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_UsercorrRH.Text = lastvalue;
            }
        }

        private void Tb_CO2_CO2usercorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2usercorr.Text;
        }

        /// <summary>
        /// The XOR accepts values above -32766 and up to 32767. No scaling is applied;
        /// Convert.ToInt64 rounds to the nearest whole number with ties to even, so 12.5 is written
        /// as 12 and 13.5 as 14, under the full 0xFFFF mask of usercorrCO2.
        /// </summary>
        private void Tb_CO2_CO2usercorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_CO2_CO2usercorr.Text) <= (32767.00)) ^ (Convert.ToDouble(Tb_CO2_CO2usercorr.Text) <= -(32766.00)))
                    {
                        Monitor.Enter(this);
                        Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2usercorr.Text));
                        SetMaskValue(0xFFFF, tempValue1, usercorrCO2);
                        lastvalue = Tb_CO2_CO2usercorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (-32766 -> +32767)";
                        String caption = "Only number (-32766 -> +32767)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_CO2_CO2usercorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (-32766 -> +32767)";
                String caption = "Only number (-32766 -> +32767)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2usercorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Mirrors the Enter-key path with the same range and rounding.
        /// </summary>
        private void Tb_CO2_CO2usercorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2usercorr.Text) <= (32767.00)) ^ (Convert.ToDouble(Tb_CO2_CO2usercorr.Text) <= -(32766.00)))
                {
                    Monitor.Enter(this);
                    Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2usercorr.Text));
                    SetMaskValue(0xFFFF, tempValue1, usercorrCO2);
                    lastvalue = Tb_CO2_CO2usercorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (-32766 -> +32767)";
                    String caption = "Only number (-32766 -> +32767)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_CO2_CO2usercorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (-32766 -> +32767)";
                String caption = "Only number (-32766 -> +32767)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_CO2usercorr.Text = lastvalue;
            }
        }

        private void Tb_OutTemperature_UserCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_OutTemperature_UserCorr.Text;
        }

        /// <summary>
        /// Uses the same range, scaling by 100 and rollback as the other temperature corrections,
        /// writing to usercorrouttemp.
        /// </summary>
        private void Tb_OutTemperature_UserCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_OutTemperature_UserCorr.Text) <= (199.99)) ^ (Convert.ToDouble(Tb_OutTemperature_UserCorr.Text) <= -(200.00)))
                    {
                        Monitor.Enter(this);
                        Int64 tempValue1 = Convert.ToInt64(Convert.ToDouble(Tb_OutTemperature_UserCorr.Text) * 100);
                        SetValue(tempValue1, usercorrouttemp);
                        lastvalue = Tb_OutTemperature_UserCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_OutTemperature_UserCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_OutTemperature_UserCorr.Text = lastvalue;
            }
        }

        private void Chb_Settings_ShowMode_Rn1h_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Rn1h.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, showmode2);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, showmode2);
                }
            }
        }

        private void Chb_Settings_ShowMode_Rn24h_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Rn24h.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, showmode2);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, showmode2);
                }
            }
        }

        private void Chb_Settings_ShowMode_Rn7d_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Rn7d.Checked)
                {
                    SetMaskValue(0x0008, 0x0008, showmode2);
                }
                else
                {
                    SetMaskValue(0x0008, 0x0000, showmode2);
                }
            }
        }

        private void Chb_Settings_ShowMode_Rn28d_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_ShowMode_Rn28d.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, showmode2);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, showmode2);
                }
            }
        }
        #endregion

        /// <summary>
        /// Leave repeats the Enter-key write to the LSB half of register 212.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }

        /// <summary>
        /// Knob high intensity uses the LSB half of register 211 and knob low intensity the MSB
        /// half, both with 0 and 100 passed as limits, like the LCD pair in 210.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }

        /// <summary>
        /// Knob afterglow fills the MSB half of register 212, next to the LCD afterglow in the LSB
        /// half, with 0 and 255 passed as limits.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }

    }

}
