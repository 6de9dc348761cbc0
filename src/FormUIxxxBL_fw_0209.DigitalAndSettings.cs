/*
 * Turns the form's controls into device setting values and sends them through SetValue and
 * SetMaskValue. Each handler does nothing unless allowwrite is true, except the text-box Enter,
 * KeyDown and Leave handlers. The three DO1 combo boxes share one body that rebuilds longvalue2,
 * longvalue3 and longvalue4 from all three boxes, so the result is the same whichever box changed.
 * Check boxes and radio buttons each own one bit or one field, and send the field's mask with the
 * new bits to a register such as showmode, quckeditmodenumber, instantedit, serialportsettings,
 * settings, or the literal 21 or 22. Time text boxes save their text in lastvalue on Enter, then
 * check, scale and send it on Return or Leave, and put lastvalue back when the input is rejected.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;

    public partial class FormUIxxxBL_fw_0209 : Form
    {
        /// <summary>
        /// Builds the relay bits from the current text of the wait-time, offline-action and
        /// start-action boxes rather than from the sender, so this body can serve all three boxes
        /// unchanged.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a change to the selection sends nothing to the device.
            if (allowwrite)
            {
            // Holds the form's monitor while the shared fields longvalue2, longvalue3 and
            // longvalue4 are read, changed and sent. Exit at the end sits after the catch, so it
            // runs whether the number conversion succeeded or failed.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Clears bits 8–15 before the OR so an old wait time cannot mix with the new one.
                // For example, with wait time "5", 5 << 8 = 0x0500 lands in that byte.
                longvalue3 = longvalue3 & ~0xFF00L;
                // Text that is not a number throws FormatException here, before any value is sent.
                // The catch below reports it and no register is written.
                longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                // "None" clears only bit 8 of longvalue2. Bit 0 of longvalue3 keeps whatever state
                // it had.
                if (this.Cb_Digital_DO1_OfflineAction.Text == "None")
                {
                    longvalue2 = longvalue2 & ~0x100L;
                    longvalue2 |= 0;
                }
                // Both relay choices set bit 8 of longvalue2 (0x100), and bit 0 of longvalue3
                // picks the relay state: 1 here for on.
                if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                {
                    longvalue2 = longvalue2 & ~0x100L;
                    longvalue2 |= 256;
                    longvalue3 = longvalue3 & ~0x1L;
                    longvalue3 |= 1;
                }
                // Same as "Relay On" but bit 0 of longvalue3 becomes 0. Example: wait time 5 with
                // "Relay Off" gives 0x0500 in the low 16 bits of longvalue3 and 0x100 in bit 8 of
                // longvalue2.
                if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                {
                    longvalue2 = longvalue2 & ~0x100L;
                    longvalue2 |= 256;
                    longvalue3 = longvalue3 & ~0x1L;
                    longvalue3 |= 0;
                }

                // The comparisons are exact string matches, so text that matches none of the three
                // leaves longvalue4 unchanged. "None" clears bit 0 only and leaves bit 8 as it
                // was.
                if (this.Cb_Digital_DO1_StartAction.Text == "None")
                {
                    longvalue4 = longvalue4 & ~0x1L;
                    longvalue4 |= 0;
                }
                // For the start action the roles are swapped against the offline action. Bit 0 of
                // longvalue4 marks a relay choice and bit 8 carries its state, so "Relay On" gives
                // 0x101 in the low bits.
                if (this.Cb_Digital_DO1_StartAction.Text == "Relay On")
                {
                    longvalue4 = longvalue4 & ~0x1L;
                    longvalue4 |= 1;
                    longvalue4 = longvalue4 & ~0x100L;
                    longvalue4 |= 256;
                }
                // "Relay Off" still sets bit 0 but clears bit 8, giving 0x001 in the low bits of
                // longvalue4.
                if (this.Cb_Digital_DO1_StartAction.Text == "Relay Off")
                {
                    longvalue4 = longvalue4 & ~0x1L;
                    longvalue4 |= 1;
                    longvalue4 = longvalue4 & ~0x100L;
                    longvalue4 |= 0;
                }
                // All three registers are written on every change, so the wait time and both actions
                // always go out together. This lets all three combo boxes share this one body.
                SetValue(longvalue3, relaystate);
                SetValue(longvalue4, relaystart);
                // Only bit 8 of longvalue2 goes to latchstate, together with the mask 0x0100 that
                // names that bit.
                SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
            }
            catch (Exception exception)
            {
                // Every exception type ends up here and shows the same "Only numbers" box, even
                // when the failure came from a call other than the conversion.
                if (exception != null)
                {
                    MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
                }
            }
            // Releases the monitor taken above. This line is reached after both the normal path
            // and the catch.
            System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body as the offline-action handler, run when the start-action box changes. Any
        /// change to the logic must be made in all three copies so they stay the same.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The wait time is read again from its box here, so the start-action change also
                // sends the current wait time.
                longvalue3 = longvalue3 & ~0xFF00L;
                longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                if (this.Cb_Digital_DO1_OfflineAction.Text == "None")
                {
                    longvalue2 = longvalue2 & ~0x100L;
                    longvalue2 |= 0;
                }
                if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                {
                    longvalue2 = longvalue2 & ~0x100L;
                    longvalue2 |= 256;
                    longvalue3 = longvalue3 & ~0x1L;
                    longvalue3 |= 1;
                }
                if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                {
                    longvalue2 = longvalue2 & ~0x100L;
                    longvalue2 |= 256;
                    longvalue3 = longvalue3 & ~0x1L;
                    longvalue3 |= 0;
                }

                if (this.Cb_Digital_DO1_StartAction.Text == "None")
                {
                    longvalue4 = longvalue4 & ~0x1L;
                    longvalue4 |= 0;
                }
                if (this.Cb_Digital_DO1_StartAction.Text == "Relay On")
                {
                    longvalue4 = longvalue4 & ~0x1L;
                    longvalue4 |= 1;
                    longvalue4 = longvalue4 & ~0x100L;
                    longvalue4 |= 256;
                }
                if (this.Cb_Digital_DO1_StartAction.Text == "Relay Off")
                {
                    longvalue4 = longvalue4 & ~0x1L;
                    longvalue4 |= 1;
                    longvalue4 = longvalue4 & ~0x100L;
                    longvalue4 |= 0;
                }
                // All three registers are sent again, even though only the start-action bits could
                // have changed.
                SetValue(longvalue3, relaystate);
                SetValue(longvalue4, relaystart);
                SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
                }
            }
            System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Third copy of the shared DO1 body, run when the wait-time box changes. A non-numeric
        /// entry is caught below and nothing is written.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Example: changing the wait time from 3 to 10 turns 0x0300 into 0x0A00 in
                    // bits 8–15 and keeps bit 0 from the offline action.
                    longvalue3 = longvalue3 & ~0xFF00L;
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~0x100L;
                        longvalue2 |= 0;
                    }
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~0x100L;
                        longvalue2 |= 256;
                        longvalue3 = longvalue3 & ~0x1L;
                        longvalue3 |= 1;
                    }
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~0x100L;
                        longvalue2 |= 256;
                        longvalue3 = longvalue3 & ~0x1L;
                        longvalue3 |= 0;
                    }

                    if (this.Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~0x1L;
                        longvalue4 |= 0;
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~0x1L;
                        longvalue4 |= 1;
                        longvalue4 = longvalue4 & ~0x100L;
                        longvalue4 |= 256;
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~0x1L;
                        longvalue4 |= 1;
                        longvalue4 = longvalue4 & ~0x100L;
                        longvalue4 |= 0;
                    }
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception exception)
                {
                    if (exception != null)
                    {
                        MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
                    }
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each ShowMode check box owns one bit of showmode. Bits run from 0x1 here up to 0x8000
        /// for SetTemp, sixteen handlers for sixteen bits.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Checked passes the bit itself, and unchecked passes 0 under the same mask, so
                // only this bit's value changes in the request.
                if (Chb_Settings_ShowMode_Temperature.Checked)
                {
                    SetMaskValue(0x1, 0x1, showmode);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 0x2 of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(0x2, 0x2, showmode);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 0x4 of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Time.Checked)
                {
                    SetMaskValue(0x4, 0x4, showmode);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked)
                {
                    SetMaskValue(0x8, 0x8, showmode);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked)
                {
                    SetMaskValue(0x10, 0x10, showmode);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked)
                {
                    SetMaskValue(0x20, 0x20, showmode);
                }
                else
                {
                    SetMaskValue(0x20, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked)
                {
                    SetMaskValue(0x40, 0x40, showmode);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 0x80, the last bit of the low byte of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked)
                {
                    SetMaskValue(0x80, 0x80, showmode);
                }
                else
                {
                    SetMaskValue(0x80, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Remote0 through Remote4 use consecutive bits 0x100 to 0x1000 in the high byte of
        /// showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked)
                {
                    SetMaskValue(0x100, 0x100, showmode);
                }
                else
                {
                    SetMaskValue(0x100, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked)
                {
                   SetMaskValue(0x200, 0x200, showmode);
                }
                else
                {
                    SetMaskValue(0x200, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked)
                {
                    SetMaskValue(0x400, 0x400, showmode);
                }
                else
                {
                    SetMaskValue(0x400, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked)
                {
                    SetMaskValue(0x800, 0x800, showmode);
                }
                else
                {
                    SetMaskValue(0x800, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked)
                {
                    SetMaskValue(0x1000, 0x1000, showmode);
                }
                else
                {
                    SetMaskValue(0x1000, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 0x2000 of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked)
                {
                    SetMaskValue(0x2000, 0x2000, showmode);
                }
                else
                {
                    SetMaskValue(0x2000, 0x0, showmode);
                }
            }
        }

        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_CO2.Checked)
                {
                    SetMaskValue(0x4000, 0x4000, showmode);
                }
                else
                {
                    SetMaskValue(0x4000, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Bit 0x8000, the highest bit of the 16-bit showmode value.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                {
                    SetMaskValue(0x8000, 0x8000, showmode);
                }
                else
                {
                    SetMaskValue(0x8000, 0x0, showmode);
                }
            }
        }

        /// <summary>
        /// Puts the selected number into bits 8–11 of register 22, for example "5" gives 5 &lt;&lt;
        /// 8 = 0x0500. There is no try/catch here, so non-numeric text throws FormatException out
        /// of the handler.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                // Mask 0xF00 keeps this field apart from the LongEdit field in bits 12–15 of the
                // same register 22.
                SetMaskValue(0xF00, shortvalue, 22);
            }
        }

        /// <summary>
        /// Puts the selected number into bits 12–15 of register 22, for example "3" gives 3
        /// &lt;&lt; 12 = 0x3000.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Convert.ToUInt16 throws OverflowException if the shifted value is above 65535.
                // Otherwise the result goes out under mask 0xF000.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(0xF000, shortvalue, 22);
            }
        }

        /// <summary>
        /// Quick-edit modes are codes 0 to 6 in the high byte of quckeditmodenumber. Mask 0xFF00
        /// names that byte and leaves the low byte out of the request.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The handler does not test Checked. Because CheckedChanged is raised both when a
                // radio button becomes checked and when it becomes unchecked, this code is also
                // sent when the button loses its check.
                SetMaskValue(0xFF00, 0x0000, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Code 1 in the high byte: 0x0100.
                SetMaskValue(0xFF00, 0x0100, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0200, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Code 3 in the high byte: 0x0300.
                SetMaskValue(0xFF00, 0x0300, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0400, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF00, 0x0500, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 0x6 << 8 = 0x0600, the same form as the literal codes the other quick-edit
                // handlers pass.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(0x6) << 8);
                SetMaskValue(0xFF00, shortvalue, quckeditmodenumber);
            }
        }

        /// <summary>
        /// Parity uses two bits of serialportsettings under mask 0x11. "None" clears both, "Even"
        /// sets bit 0 (0x1) and "Odd" sets bit 4 (0x10), so one write replaces the whole parity
        /// choice.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Text other than the three names sends nothing.
                if (this.Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(0x11, 0x0, serialportsettings);
                }
                if (this.Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(0x11, 0x1, serialportsettings);
                }
                if (this.Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(0x11, 0x10, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 1 (mask 0x2): "One" clears it and "Two" sets it. This mask does not
        /// overlap parity's 0x11, so both can share serialportsettings.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(0x2, 0x0, serialportsettings);
                }
                if (this.Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(0x2, 0x2, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Saves the text on entry so a rejected edit can be put back. lastvalue is one field
        /// shared by every text box here, and each Enter overwrites it for the box now focused.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_ShowTime.Text;
        }

        /// <summary>
        /// This handler and the Leave handler do not test allowwrite.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return are ignored, so nothing is checked or sent while the user
                // types.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts 0 to 25 inclusive. 10 gives true ^ false = true, -1 gives
                    // true ^ true = false, and 30 gives false ^ false = false.
                    if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Stores tenths. "2.5" becomes 25 and "25" becomes 250, which still fits
                        // the low byte. Convert.ToInt64 rounds to the nearest integer, so "0.04"
                        // becomes 0. The text is read with the current culture's decimal
                        // separator.
                        shortvalue = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Settings_ShowTime.Text)) * 10);
                        // Only the low byte (mask 0xFF) of showtime is written.
                        SetMaskValue(0xFF, shortvalue, showtime);
                        // The accepted text becomes the new restore point for later rejected
                        // edits.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input is not sent and the box goes back to the last
                        // accepted text.
                        MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box. A value is sent whether the
        /// user confirms with Return or only moves away, and after Return it is sent again on
        /// leaving.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Settings_ShowTime.Text)) * 10);
                    SetMaskValue(0xFF, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the text so a rejected edit of the edit-return time can be put back.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }

        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the show time, the second test is <= 0, so 0 is rejected. 0 gives
                    // true ^ true = false, 0.5 gives true ^ false = true, and 25 is accepted.
                    if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Tenths are shifted into the high byte. "1.5" gives 15 << 8 = 0x0F00 and
                        // "25" gives 250 << 8 = 0xFA00.
                        shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_EditReturnTime.Text)) * 10) << 8);
                        // Mask 0xFF00 limits the request to the high byte of editreturntime.
                        SetMaskValue(0xFF00, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leave runs the same check and write as Return, so leaving the box sends the value again.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Same scaling as the Return path: tenths of the entry shifted into bits 8–15.
                    shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_EditReturnTime.Text)) * 10) << 8);
                    SetMaskValue(0xFF00, shortvalue, editreturntime);
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the text so a rejected long-push time can be put back.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }

        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 25, the same rule as the edit-return time.
                    if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Tenths in the low byte, for example "0.5" gives 5. Rounding can give 0
                        // for inputs below 0.05 even though they pass the range check.
                        shortvalue = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Settings_LongPushTime.Text)) * 10);
                        // Written under mask 0xFF to longpushtime.
                        SetMaskValue(0xFF, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leave repeats the Return path's check, scaling and write for the long-push time.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)Convert.ToInt64((Convert.ToDouble(Tb_Settings_LongPushTime.Text)) * 10);
                    SetMaskValue(0xFF, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the text so a rejected delay time can be put back.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }

        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are inclusive, 0 to 255, and are joined with & rather than XOR.
                    // The value is not scaled to tenths.
                    if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & (Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Whole units shifted into the high byte. "200" gives 200 << 8 = 0xC800,
                        // and "12.6" rounds to 13, giving 0x0D00.
                        shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_DelayTime.Text))) << 8);
                        // Register 21 is given as a literal number here, not through a named field
                        // like the other settings.
                        SetMaskValue(0xFF00, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leave repeats the Return path's check and write for the delay time.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & (Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_DelayTime.Text))) << 8);
                    SetMaskValue(0xFF00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                if (exception != null)
                {
                    MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Instant-edit targets are codes 0 to 11 in the low byte of instantedit, mask 0xFF. Time,
        /// TPO, CO2 and SetTemp have no code among these handlers.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Like the quick-edit radio buttons, this does not test Checked, so the code is
                // also sent when the button is being unchecked.
                SetMaskValue(0xFF, 0, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 1, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Code 2: DayTemp follows Humidity directly because Time has no instant-edit code.
                SetMaskValue(0xFF, 2, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 3, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 4, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 5, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 6, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Remote0 through Remote4 take codes 7 to 11.
                SetMaskValue(0xFF, 7, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 8, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 9, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 10, instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 11, instantedit);
            }
        }

        /// <summary>
        /// Bit 0x2 of settings: checked sets it and unchecked clears it.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_MBReceive_PerPartes.Checked)
                {
                    SetMaskValue(0x2, 0x2, settings);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, settings);
                }
            }
        }

        /// <summary>
        /// Stores the timeout text in the shared lastvalue field, the same field the time text
        /// boxes restore from after a rejected entry.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }
    }
}
