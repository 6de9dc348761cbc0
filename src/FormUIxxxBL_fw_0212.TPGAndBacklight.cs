/*
 * Event handlers that turn what the user types or picks into device register writes, plus a
 * routine that sets the device clock through several register writes. The text boxes share one
 * pattern: Enter saves the current text in the shared lastvalue field, then Leave or the Return
 * key parses and range-checks the text and writes it, and on bad input shows a message box and
 * puts lastvalue back. Combo boxes and the check box write single bits through SetMaskValue, and
 * only while allowwrite is true. Many writes run between Monitor.Enter(this) and
 * Monitor.Exit(this). Byte-sized values are shifted into one half of a 16-bit register and written
 * through a 0xFF00 or 0x00FF mask, so two fields can share one register.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0212 : System.Windows.Forms.Form
    {
        #region BL TPG_TimeStep
        /// <summary>
        /// Checks the step box when focus leaves it and writes the value as hundredths into the
        /// high byte of register 59. Rejected text is replaced by the text saved when the box was
        /// entered.
        /// </summary>
        private void TbTPGTimeStep_Leave(object sender, System.EventArgs e)
        {
            {
                try
                {
                    if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) ^ (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is scaled to hundredths, rounded by Convert.ToInt64 and
                        // shifted into the high byte. For example, 1.25 gives 125, and 125 << 8 =
                        // 0x7D00. The maximum, 2.55, gives 0xFF00, which still fits in UInt16.
                        UInt16 j = (UInt16)(System.Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100)<<8);
                        // The 0xFF00 mask matches the shift above and restricts the write to the
                        // high byte of register 59.
                        SetMaskValue(0xFF00, j, 59);
                        // After a successful write, the new text becomes the fallback for the next
                        // rejected entry in this box.
                        lastvalue = Tb_TPG_TimeStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Numeric input outside the range: warn, then restore the text saved on
                        // Enter or on the last successful write.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                        Tb_TPG_TimeStep.Text = lastvalue;
                    }

                }
                catch (System.Exception ex)
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the box text before editing so a rejected entry can be undone. lastvalue is a
        /// single field shared by every box on the form, so each Enter handler overwrites it.
        /// </summary>
        private void TbTPGTimeStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_TPG_TimeStep.Text;
        }

        #endregion
        #region BL TPG_TimeDecPlaces
        /// <summary>
        /// Register 55 is also written by TPG_Step_Minutes. This handler writes only the low byte,
        /// while that one writes only the high byte, each through a mask.
        /// </summary>
        private void TbTPGTimeDecPlaces_Leave(object sender, System.EventArgs e)
        {
            {
                try
                {
                    // Both bounds, 0 and 2, are checked here. Fractions are rounded by
                    // Convert.ToInt64 before the write.
                    if ((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Worked rounding: 1.4 writes 1 and 1.6 writes 2. Halves go to the even
                        // neighbour, so 0.5 writes 0 and 1.5 writes 2. The result stays in the low
                        // byte to match the 0x00FF mask.
                        short j = (short)System.Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                        SetMaskValue(0x00FF, j, 55);
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }

                }
                catch (System.Exception ex)
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs the same check and write as the Leave handler, but on the Return key. Other keys
        /// are ignored. Pressing Return and then leaving the box writes the same value twice.
        /// </summary>
        private void TbTPGTimeDecPlaces_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    if ((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        short j = (short)System.Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                        SetMaskValue(0x00FF, j, 55);
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }

                }
                catch (System.Exception ex)
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the decimal-places text so a rejected entry can restore it.
        /// </summary>
        private void TbTPGTimeDecPlaces_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }

        #endregion

        #region BL TPG_Step_Minutes
        /// <summary>
        /// Saves the step-minutes text so a rejected entry can restore it.
        /// </summary>
        private void TPG_Step_Minutes_Enter(object sender, System.EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }

        /// <summary>
        /// Return-key path for step minutes. The Leave handler below repeats the same steps when
        /// focus moves away.
        /// </summary>
        private void TPG_Step_Minutes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    // The same XOR form as the step field accepts 0 < x <= 255. Zero, negative
                    // values and anything above 255 show the message and restore lastvalue.
                    if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) ^ (Convert.ToDouble(TPG_Step_Minutes.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Whole minutes, rounded, go into the high byte. For example, 30 gives 30
                        // << 8 = 0x1E00 and 255 gives 0xFF00. This byte shares register 55 with
                        // the decimal-places value in the low byte.
                        UInt16 j = (UInt16)((System.Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)))<<8);
                        SetMaskValue(0xFF00, j, 55);
                        lastvalue = TPG_Step_Minutes.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                        TPG_Step_Minutes.Text = lastvalue;
                    }

                }
                catch (System.Exception ex)
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                    TPG_Step_Minutes.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs the same check and high-byte write into register 55 as the Return-key handler, when
        /// focus leaves the box.
        /// </summary>
        private void TPG_Step_Minutes_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) ^ (Convert.ToDouble(TPG_Step_Minutes.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 j = (UInt16)((System.Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)))<<8);
                    SetMaskValue(0xFF00, j, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                    TPG_Step_Minutes.Text = lastvalue;
                }

            }
            catch (System.Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                TPG_Step_Minutes.Text = lastvalue;
            }

        }

        #endregion
        /// <summary>
        /// Hands straight to TimeSchedule. Nothing here reads or checks input.
        /// </summary>
        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }
#region BL Cb_Backlight_Mode

        /// <summary>
        /// The selection drives bit 0 (mask 1) of register 208: index 0 clears it and index 1 sets
        /// it. Any other index, including -1 for no selection, writes nothing. While allowwrite is
        /// false, selection changes are not written.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                    SetMaskValue(1, 0, 208);
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                    SetMaskValue(1, 1, 208);
            }
        }

        #endregion
        #region BL Cb_Backlight_LCD

        /// <summary>
        /// Bit 1 (mask 2) of register 208: index 0 clears it. Every other index, including -1, sets
        /// it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(2, 0, 208);
                }
                else
                {
                    SetMaskValue(2, 2, 208);
                }
            }

        }

        #endregion

        #region BL Cb_Backlight_Knob

        /// <summary>
        /// Bit 2 (mask 4) of register 208, following the same rule as the LCD box: only index 0
        /// clears it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(4, 0, 208);
                }
                else
                {
                    SetMaskValue(4, 4, 208);
                }
            }
        }
        #endregion

        #region BL Tb_Backlight_LCDIntensityHight

        /// <summary>
        /// The Enter handlers in this group only save lastvalue. The KeyDown and Leave handlers for
        /// the same boxes pass the box to SetValueFromControl with a register, a byte half and
        /// limits.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }
        #endregion
        #region BL Tb_Backlight_LCDIntensityLow

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }
        #endregion
        #region BL Tb_Backlight_LCDAfterglow

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }
        #endregion
        #region BL Tb_Backlight_KNOBIntensityHight

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }
        #endregion
        #region BL Tb_Backlight_KNOBIntensityLow

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }
        #endregion
        #region BL Tb_Backlight_KNOBAfterglow

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }
        #endregion
        #region BL Tb_Backlight_LCDIntensityHight

        /// <summary>
        /// On Return, sends LCD high intensity to SetValueFromControl as register 210, "LSB",
        /// limits 0 and 100. LCD low intensity uses "MSB" of the same register, so the two boxes
        /// share 210.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
            }
        }

        #endregion
        #region BL Bt_Digital_DI2Clear
        void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Clears bit 0x200 in the register held in latchenable, waits 100 ms, then sets the bit
        /// again. The bit stays at 0 for about that pause. Thread.Sleep blocks the UI thread for
        /// the whole pause.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(512,0,latchenable);
            System.Threading.Thread.Sleep(100);
            SetMaskValue(512, 512, latchenable);
        }
        #endregion

        #region BTRelay1
        void BTRelay1_Click_1(object sender, System.EventArgs e)
        {
            // Passes relay number 1 to SetRelayValue. This handler does no other work.
            SetRelayValue(1);
        }
        #endregion
        #region BtRelay2
        void BtRelay2_Click_1(object sender, System.EventArgs e)
        {
            // Passes relay number 2 to SetRelayValue. This handler does no other work.
            SetRelayValue(2);
        }
        #endregion
        #region BL Cb_Digital_DO2_OfflineAction
        /// <summary>
        /// The offline action maps to bit 0x200 of the register in latchstate and bit 0x2 of the
        /// register in relaystate. "None" clears both bits. "Relay On" sets both. "Relay Off" sets
        /// 0x200 and clears 0x2. Texts are compared exactly, so any other text writes nothing.
        /// </summary>
        void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Both writes happen while holding the form's monitor, the same lock the text-box
                // handlers take. Monitor.Exit sits after the catch, so an exception caught there
                // still releases the lock.
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        SetMaskValue(512, 0, latchstate);
                        SetMaskValue(2, 0, relaystate);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        SetMaskValue(512, 512, latchstate);
                        SetMaskValue(2, 2, relaystate);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        SetMaskValue(512, 512, latchstate);
                        SetMaskValue(2, 0, relaystate);
                    }
                }
                catch (Exception ex)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                }
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
        #region BL Cb_Digital_DO2_StartAction
        /// <summary>
        /// Both start-action bits go to the one register in relaystartenable. Traced: "None" gives
        /// 0x200 = 0 and 0x2 = 0. "Relay On" gives both set. "Relay Off" gives 0x200 = 0 and 0x2 =
        /// 2. Other texts write nothing.
        /// </summary>
        void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Same locking as the offline-action handler: Exit runs after the catch, so a
                // caught exception does not leave the monitor held.
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        SetMaskValue(512, 0, relaystartenable);
                        SetMaskValue(2, 0, relaystartenable);
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        SetMaskValue(512, 512, relaystartenable);
                        SetMaskValue(2, 2, relaystartenable);
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        SetMaskValue(512, 0, relaystartenable);
                        SetMaskValue(2, 2, relaystartenable);
                    }
                }
                catch (Exception ex)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        #endregion
        #region BL Cb_Backlight_Afterglow

        /// <summary>
        /// Bit 3 (mask 8) of register 208: index 0 clears it and every other index sets it.
        /// Register 208 holds mode, LCD, knob and afterglow in bits 0 to 3. Each is written by its
        /// own box through a one-bit mask.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                    SetMaskValue(8, 0, 208);
                else
                        SetMaskValue(8, 8, 208);
            }
        }
        #endregion

        #region BtSynchronize
        void BtSynchronize_Click(object sender, System.EventArgs e)
        {
            // Hands straight to TimeSynchronize, which blocks the form until all clock writes are
            // done.
            TimeSynchronize();
        }
        #endregion

        #region Bt_CO2_Corr_calc
        /// <summary>
        /// Computes a correction as the calibration text minus the current device reading. The
        /// correction box's Leave handler then processes the result.
        /// </summary>
        void Bt_CO2_Corr_calc_Click(object sender, System.EventArgs e)
        {
            // The item is set up with 199 and refreshed through mDriver.UpdateItem. Only then does
            // GetInt64 read its coded value into longvalue, so these three calls must stay in this
            // order.
            CreateAndRegisterVariables(199);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.FromTransformedData, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Coded);
            double i = Convert.ToDouble(longvalue);
            double c;
            // Double.TryParse uses the current culture. On invalid text the method returns before
            // the correction box changes, although the device value has already been read.
            if (!Double.TryParse(Tb_CO2_CO2calib.Text, out c))
            {
                System.Windows.Forms.MessageBox.Show("Only numbers", "Only numbers", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            // Example: calibration 400 and reading 385 give 15. The "F0" format rounds to a whole
            // number, so 15.6 would show as "16".
            double calc = c - i;
            Tb_CO2_CO2corr.Text = String.Format("{0:F0}", calc);
            // Calling the Leave handler directly sends the computed text through the same check
            // and write path as a value typed by hand.
            Tb_CO2_CO2corr_Leave(sender, e);
        }
        #endregion
        #region BL TbAIExternalTempCorr

        /// <summary>
        /// Saves the temperature-correction text so a rejected entry can restore it.
        /// </summary>
        private void TbAIExternalTempCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAIExternalTempCorr.Text;
        }

        /// <summary>
        /// On Return, checks the temperature correction and writes it as hundredths through
        /// SetValue to extcorrtemp. This is a whole-value write, not a masked half.
        /// </summary>
        private void TbAIExternalTempCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    // The XOR accepts -200 < x <= 199.99. The value -200 itself and anything above
                    // 199.99 take the else branch.
                    if ((Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99) ^
                        (Convert.ToDouble(TbAIExternalTempCorr.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scaling to hundredths with rounding: 12.34 becomes 1234 and -199.99
                        // becomes -19999. Negative results are passed to SetValue as they are.
                        Int64 j = System.Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text)*100);
                        SetValue(j, extcorrtemp);
                        lastvalue = TbAIExternalTempCorr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption,
                                                                                                        button);
                        TbAIExternalTempCorr.Text = lastvalue;
                    }

                }
                catch (System.Exception ex)
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption,
                                                                                                    button);
                    TbAIExternalTempCorr.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs the same range check and hundredths write as the Return-key handler, when focus
        /// leaves the box.
        /// </summary>
        private void TbAIExternalTempCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99) ^
                    (Convert.ToDouble(TbAIExternalTempCorr.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 j = System.Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text)*100);
                    SetValue(j, extcorrtemp);
                    lastvalue = TbAIExternalTempCorr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption,
                                                                                                    button);
                    TbAIExternalTempCorr.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                TbAIExternalTempCorr.Text = lastvalue;
            }
        }
        #endregion

        #region BL Chb_Settings_ShowMode_AItemp
        /// <summary>
        /// The check box drives bit 0 of the register in showmode2: checked sets it and unchecked
        /// clears it. Nothing is written while allowwrite is false.
        /// </summary>
        private void Chb_Settings_ShowMode_AItemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_AItemp.Checked)
                {
                    SetMaskValue(1, 1, showmode2);
                }
                else
                {
                    SetMaskValue(1, 0, showmode2);
                }
            }

        }
        #endregion

        #region BL Cb_Digital_LatchStateDI2Enabled

        /// <summary>
        /// "Disabled" clears bit 0x200 of register 6 and disables the clear button. "Log(1)" and
        /// "Log(0)" set that bit and enable the button. They pick the level through bit 0x2 of
        /// latchstate: set for Log(1), cleared for Log(0). "Disabled" leaves the latchstate bit as
        /// it was.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(512, 0, 6);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 2, latchstate);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 0, latchstate);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }

        }
        #endregion

        #region BL Cb_Digital_WaitTime
        /// <summary>
        /// The try encloses the key test, so keys other than Return do nothing. On success
        /// lastvalue is not updated, so a later rejection restores the text saved on Enter.
        /// </summary>
        private void Cb_Digital_WaitTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Convert.ToInt16 accepts only whole numbers in Int16 range. Text such as
                    // "1.5", an empty box or "40000" throws and lands in the catch. For example,
                    // 10 becomes 10 << 8 = 0x0A00, and the 0xFF00 mask keeps the write to the high
                    // byte of register 24.
                    Int32 j = (Convert.ToInt16(Cb_Digital_WaitTime.Text) << 8);
                    SetMaskValue(0xFF00, j, 24);
                }
            }

            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons button = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialog = System.Windows.Forms.MessageBox.Show(message, caption, button);
                Cb_Digital_WaitTime.Text = lastvalue;
            }
        }

        private void Cb_Digital_WaitTime_Enter(object sender, EventArgs e)
        {
            // Saves the wait-time text, which the catch in the KeyDown handler restores.
            lastvalue = Cb_Digital_WaitTime.Text;
        }
        #endregion

        #region BtDI1
        void BtDI1_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region BL Tb_Backlight_LCDIntensityHight
        /// <summary>
        /// Leave counterpart of the Return-key handler above, with the same register 210, "LSB"
        /// half and 0 to 100 limits.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
        }
        #endregion

        #region Tb_Backlight_LCDIntensityLow
        /// <summary>
        /// LCD low intensity goes to the "MSB" half of register 210, limits 0 to 100, on Return and
        /// again on Leave.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
            }

        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
        }
        #endregion
        #region Tb_Backlight_LCDAfterglow
        /// <summary>
        /// LCD afterglow uses the "LSB" half of register 212 with limits 0 to 255. The knob
        /// afterglow below uses the "MSB" half of the same register.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }
        #endregion
        #region Tb_Backlight_KNOBIntensityHight

        /// <summary>
        /// Knob high intensity goes to the "LSB" half of register 211, limits 0 to 100. Knob low
        /// intensity takes the "MSB" half.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        #endregion
        #region Tb_Backlight_KNOBIntensityLow

        /// <summary>
        /// Knob low intensity goes to the "MSB" half of register 211, limits 0 to 100, on Return
        /// and on Leave.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }
        #endregion
        #region Tb_Backlight_KNOBAfterglow
        /// <summary>
        /// Knob afterglow goes to the "MSB" half of register 212, limits 0 to 255, sharing the
        /// register with the LCD afterglow.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }

        #endregion
        #region Function(TimeSynchronize)

        /// <summary>
        /// Sets the device clock in four writes, in this order: minutes and seconds, weekday and
        /// hour, month and day, then year, each packed as BCD digits. The PC clock supplies the
        /// values when ChbSynchronizePCTime is checked; otherwise the manual fields do. The button
        /// and ReadingTimer stay off for the whole sequence.
        /// </summary>
        void TimeSynchronize()
        {
            BtSynchronize.Enabled = false; ReadingTimer.Enabled = false;
            // Repaints now so the disabled button shows. The Sleep calls below keep the UI thread
            // busy until the sequence ends.
            Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString returns the English enum name whatever the culture, so these
                // tests map Monday to 1 through Sunday to 7. Each day matches exactly one branch.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    den = 1;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                {
                    den = 4;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                {
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                {
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                {
                    den = 7;
                }
                // Minutes are in the high byte and seconds in the low byte, one second ahead.
                // For example, 37:45 gives 0x3746.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                // Each digit takes one nibble: minute tens in bits 12 to 15, minute units in 8 to
                // 11, second tens in 4 to 7 and second units in 0 to 3.
                Int64 j = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) +
                          ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Bit 0 of register 2 is set before each of the four clock writes, in both
                // branches.
                SetMaskValue(1, 1, 2);
                // The 0xFFFF mask replaces the whole register held in rtcsekundy.
                SetMaskValue(0xFFFF, j, rtcsekundy);
                // A 300 ms pause follows each write in the PC-clock branch.
                System.Threading.Thread.Sleep(300);
                // The weekday goes in the high byte as a plain number and the hour as two BCD
                // digits below it. For example, Wednesday at 14 h gives (3 << 8) + (1 << 4) + 4 =
                // 0x0314. DateTime.Now is read again here after the pause, not taken from ahead.
                j = (den << 8) + (((DateTime.Now.Hour/10) << 4) + (DateTime.Now.Hour%10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, j, 77);
                System.Threading.Thread.Sleep(300);
                // Month BCD in the high byte, day BCD in the low byte. For example, 7 March gives
                // 0x0307 and 25 December gives 0x1225.
                j = ((DateTime.Now.Month/10) << 12) + ((DateTime.Now.Month%10) << 8) +
                    (((DateTime.Now.Day/10) << 4) + (DateTime.Now.Day%10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, j, 78);
                System.Threading.Thread.Sleep(300);
                // In PC-time mode the year is taken from the PC clock. Two BCD
                // digits are kept after subtracting 2000, for example 2024 -> 0x24. Only years
                // 2000..2099 fit into these two digits.
                j = (((DateTime.Now.Year - 2000)/10) << 4) +
                    ((DateTime.Now.Year - 2000)%10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, j, rtcrok);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // Manual branch: the weekday comes from CbSynchronizeDay. If its text matches none
                // of these names, den keeps the value from the previous run.
                if (CbSynchronizeDay.Text == "Monday")
                {
                    den = 1;
                }
                else if (CbSynchronizeDay.Text == "Tuesday")
                {
                    den = 2;
                }
                else if (CbSynchronizeDay.Text == "Wednesday")
                {
                    den = 3;
                }
                else if (CbSynchronizeDay.Text == "Thursday")
                {
                    den = 4;
                }
                else if (CbSynchronizeDay.Text == "Friday")
                {
                    den = 5;
                }
                else if (CbSynchronizeDay.Text == "Saturday")
                {
                    den = 6;
                }
                else if (CbSynchronizeDay.Text == "Sunday")
                {
                    den = 7;
                }
                // TimeSpan normalizes the added second. For example, 12 min 59 s becomes 13:00,
                // and 59 min 59 s becomes one hour with Minutes 0 and Seconds 0, because the hour
                // is not used. The minute and second boxes are parsed here, before any write.
                TimeSpan entered = new TimeSpan(0, System.Convert.ToInt16(TbSynchronizeMinute.Text), System.Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 j = ((entered.Minutes/10) << 12) +
                          ((entered.Minutes%10) << 8) +
                          ((entered.Seconds/10) << 4) +
                          (entered.Seconds%10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, j, rtcsekundy);
                System.Threading.Thread.Sleep(300);
                // The hour text is parsed twice, once for tens and once for units. For example, 9
                // with den 1 gives 0x0109.
                j = (den << 8) + (((System.Convert.ToInt16(TbSynchronizeHour.Text)/10) << 4) +
                                  (System.Convert.ToInt16(TbSynchronizeHour.Text)%10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, j, 77);
                // In this branch the remaining writes are followed by 500 ms pauses instead of 300
                // ms.
                System.Threading.Thread.Sleep(500);
                // Month and day from the text boxes: month 11 and day 3 give 0x1103.
                j = ((System.Convert.ToInt16(TbSynchronizeMonth.Text)/10) << 12) +
                    ((System.Convert.ToInt16(TbSynchronizeMonth.Text)%10) << 8) +
                    (((System.Convert.ToInt16(TbSynchronizeDaynumber.Text)/10) << 4) +
                     (System.Convert.ToInt16(TbSynchronizeDaynumber.Text)%10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, j, 78);
                System.Threading.Thread.Sleep(500);
                // The year is typed in full: 2031 minus 2000 gives 31, packed as 0x31.
                j = (((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000)/10) << 4) +
                    ((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000)%10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, j, rtcrok);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Raised by any Convert.ToInt16 parse in the manual branch. Writes sent before the
                // failing parse remain. For example, a bad hour text leaves minutes and seconds
                // already written.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Raised when a box holds a number outside the Int16 range. Exception types not
                // caught here still pass through the finally block.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Button and timer come back when the sequence ends, also after an exception.
                BtSynchronize.Enabled = true; ReadingTimer.Enabled = true;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the components container only when called with disposing true, then always lets
        /// the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
