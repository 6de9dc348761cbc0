/*
 * Event handlers for the device settings form that turn control edits into masked writes through
 * SetMaskValue. Each call passes a bit mask, the bits to place under it, and a target number that
 * selects the setting word. Check boxes, radio buttons and combo boxes write only while allowwrite
 * is true, so changes made to controls while it is false send nothing. Numeric text boxes share
 * the single lastvalue field: each box's Enter handler stores its text, and a failed parse or
 * range check in its KeyDown or Leave handler restores it. Keeping that order matters, since
 * another box's Enter would overwrite lastvalue.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUC200_fw_11002 : Form
    {
        /// <summary>
        /// Maps the stop-bits choice onto bit value 4 of target 4: "One" clears it and "Two" sets
        /// it. Any other text writes nothing, so the device keeps its previous setting.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                {
                    SetMaskValue(4, 0, 4);
                }
                if (CbSerialPortSettingsStopBits.Text == "Two")
                {
                    SetMaskValue(4, 4, 4);
                }
            }
        }

        /// <summary>
        /// Runs the EEPROM initialization as a blocking sequence on the UI thread and reports the
        /// result in TbInitialization.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling is paused for the whole sequence so that timer reads cannot interleave with
            // the command and the status read-back below.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Sets bit value 16 of target 2 to start the initialization. Only that bit is passed
            // in the mask.
            SetMaskValue(16, 16, 2);
            // Blocks the UI thread for half a second so the device has time to act before the
            // status is read back.
            System.Threading.Thread.Sleep(500);
            // Registers the status variables and refreshes the status item through the driver, so
            // that m100Variables[0] holds a fresh value for the read below.
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // Reads the status as a raw 64-bit value, with no scaling applied.
            long Status =
                ((CommunicationVariable)
                    m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Bit value 1024 is the success flag. For example, a status of 0x0401 has it set and
            // reports OK, while 0x0001 does not and reports ERROR.
            if ((Status & 1024) > 0)
            {
                // On success the form's settings are reloaded before OK is logged.
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            // Polling resumes whether or not initialization succeeded.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Commits the outside temperature only when Enter is pressed. Other keys pass through
        /// untouched.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^
                        Convert.ToDouble(TbOutsideTemp.Text) <= -200)
                    {
                        // Holds the form's monitor during the write and the lastvalue update, so
                        // any other code that locks the form waits until both are done.
                        Monitor.Enter(this);
                        // Scales by 100 to hundredths of a degree. For example, 21.5 becomes 2150
                        // and -5.25 becomes -525. Convert.ToInt64 rounds to the nearest integer
                        // rather than truncating.
                        var value = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text)*100.0);
                        // Writes the full 16-bit word of target 21.
                        SetMaskValue(0xFFFF, value, 21);
                        // Records the accepted text so that a later failed edit restores this
                        // value and not an older one.
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show(@"Only number (-199,99 -> +199,99)", @"Only number (-199,99 -> +199,99)",
                            MessageBoxButtons.OK);
                        // A rejected value puts back the text saved when the box was entered or
                        // last accepted.
                        TbOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (-199,99 -> +199,99)", @"Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                TbOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stops polling while this box has focus so a timer refresh cannot overwrite the text
        /// being typed, then saves the current text for restore.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            lastvalue = TbOutsideTemp.Text;
        }

        /// <summary>
        /// Runs the same validation and write as the Enter-key path, then turns polling back on.
        /// Leaving after an Enter-key commit therefore writes the same value a second time.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    var value = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text)*100.0);
                    SetMaskValue(0xFFFF, value, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show(@"Only number (-199,99 -> +199,99)", @"Only number (-199,99 -> +199,99)",
                        MessageBoxButtons.OK);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (-199,99 -> +199,99)", @"Only number (-199,99 -> +199,99)",
                    MessageBoxButtons.OK);
                TbOutsideTemp.Text = lastvalue;
            }
            // Re-enabled after both success and rejection, matching the disable in
            // TbOutsideTemp_Enter.
            ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// The presence-mode set buttons each write a command word to target 22. The high bit
        /// 0x8000 is combined with one mode bit: 0x8001, 0x8002, 0x8004, 0x8008 or 0x8010.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // In a radio group, CheckedChanged fires for the button being cleared as well as
                // the one being set. Testing Checked makes each switch send only one write.
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(0xFFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Day sends the same word as Comfort (0x8001). Likewise Night matches Precomfort and
        /// Depression matches Economy, so each pair issues an identical command.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }

        /// <summary>
        /// The allowed-mode check boxes each own one bit of target 45: 1, 2, 4, 8 or 16. Checking
        /// sets the bit and unchecking clears it, leaving the other bits unchanged.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                {
                    SetMaskValue(1, 1, 45);
                }
                else
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                {
                    SetMaskValue(2, 2, 45);
                }
                else
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                {
                    SetMaskValue(4, 4, 45);
                }
                else
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }

        /// <summary>
        /// Uses bit 1 of target 45, the same bit as Comfort. Day/Comfort, Night/Precomfort and
        /// Depression/Economy therefore drive shared bits, and whichever box changes last decides
        /// that bit.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                {
                    SetMaskValue(1, 1, 45);
                }
                else
                {
                    SetMaskValue(1, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                {
                    SetMaskValue(2, 2, 45);
                }
                else
                {
                    SetMaskValue(2, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                {
                    SetMaskValue(4, 4, 45);
                }
                else
                {
                    SetMaskValue(4, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(8, 8, 45);
                }
                else
                {
                    SetMaskValue(8, 0, 45);
                }
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue(16, 16, 45);
                }
                else
                {
                    SetMaskValue(16, 0, 45);
                }
            }
        }

        /// <summary>
        /// Bit 1 of target 25 is inverted relative to this button: Hotel checked writes 0 and
        /// unchecked writes 1. The two group boxes are swapped so only one of them is editable.
        /// That swap happens only while allowwrite is true.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(1, 0, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(1, 1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Target 25 is a flag word. This button owns bit value 2, set when absolute temperature
        /// correction is selected.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                {
                    SetMaskValue(2, 2, 25);
                }
                else
                {
                    SetMaskValue(2, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit value 16 of target 25 follows this button: set when on, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExcercise_ON.Checked)
                {
                    SetMaskValue(16, 16, 25);
                }
                else
                {
                    SetMaskValue(16, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit value 32 of target 25 follows the normally-open polarity box.
        /// </summary>
        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Valvepolarity_NO.Checked)
                {
                    SetMaskValue(32, 32, 25);
                }
                else
                {
                    SetMaskValue(32, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit value 64 of target 25 follows this button.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(64, 64, 25);
                }
                else
                {
                    SetMaskValue(64, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit value 128 of target 25 follows the PI regulation box. Together with the handlers
        /// above, this covers bits 1, 2, 16, 32, 64 and 128 of that word.
        /// </summary>
        private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_RegulationType_PI.Checked)
                {
                    SetMaskValue(128, 128, 25);
                }
                else
                {
                    SetMaskValue(128, 0, 25);
                }
            }
        }

        /// <summary>
        /// Heat-only and cool-only use separate bits of target 28, 16 and 32. Nothing here stops
        /// both from being set at once.
        /// </summary>
        private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_HeatOnly_Enable.Checked)
                {
                    SetMaskValue(16, 16, 28);
                }
                else
                {
                    SetMaskValue(16, 0, 28);
                }
            }
        }

        private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_CoolOnly_Enable.Checked)
                {
                    SetMaskValue(32, 32, 28);
                }
                else
                {
                    SetMaskValue(32, 0, 28);
                }
            }
        }

        /// <summary>
        /// The three show-mode boxes set bits 1, 2 and 4 of target 40 independently.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Showmode_Temp.Checked)
                {
                    SetMaskValue(1, 1, 40);
                }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Showmode_OutTemp.Checked)
                {
                    SetMaskValue(2, 2, 40);
                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Showmode_Time.Checked)
                {
                    SetMaskValue(4, 4, 40);
                }
                else
                {
                    SetMaskValue(4, 0, 40);
                }
            }
        }

        /// <summary>
        /// Writes the quick-edit mode as a code in the low byte of target 42: None is 0, Presence
        /// is 1 and Fan mode is 2. Text matching none of these sends nothing.
        /// </summary>
        private void CbQuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    SetMaskValue(255, 0, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(255, 1, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(255, 2, 42);
                }
            }
        }

        /// <summary>
        /// Saves the show-time text on focus so a rejected edit can be reverted.
        /// </summary>
        private void TbShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Showtime.Text;
        }

        /// <summary>
        /// Accepts 0 to 25.5 and stores tenths in the low byte of target 41. The top of the range,
        /// 25.5 × 10 = 255, exactly fills the 255 mask. For example, 2.5 becomes 25.
        /// </summary>
        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 &
                        Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The tenths value is rounded by Convert.ToInt64 and then narrowed to
                        // ushort. For example, 1.26 gives 12.6, which rounds to 13.
                        var value = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text)*10.0);
                        SetMaskValue(255, value, 41);
                        lastvalue = Tb_ControllerSettings_Showtime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show(@"Only number (0 -> 25,5)", @"Show time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Showtime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 25,5)", @"Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Enter-key path. Unlike the outside-temperature box,
        /// this box never pauses or resumes ReadingTimer.
        /// </summary>
        private void TbShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 &
                    Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    var value = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text)*10.0);
                    SetMaskValue(255, value, 41);
                    lastvalue = Tb_ControllerSettings_Showtime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show(@"Only number (0 -> 25,5)", @"Show time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Showtime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 25,5)", @"Show time", MessageBoxButtons.OK);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the long-push text on focus for restore on rejection.
        /// </summary>
        private void TbLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }

        /// <summary>
        /// Long push time goes into the low byte of target 43, in tenths. For example, 1.5 becomes
        /// 15. The high byte of the same word holds the super-long push time.
        /// </summary>
        private void TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 &
                        Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        var value =
                            (ushort) Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text)*10.0);
                        SetMaskValue(255, value, 43);
                        lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show(@"Only number (0 -> 25,5)", @"Long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 25,5)", @"Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same range check, scaling and low-byte mask as the
        /// Enter-key path.
        /// </summary>
        private void TbLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 &
                    Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    var value = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text)*10.0);
                    SetMaskValue(255, value, 43);
                    lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show(@"Only number (0 -> 25,5)", @"Long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 25,5)", @"Long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the super-long-push text on focus for restore on rejection.
        /// </summary>
        private void TbSuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Super-long push time shares target 43 with long push time but sits in its high byte.
        /// </summary>
        private void TbSuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 &
                        Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The tenths value is shifted left by 8. For example, 2.5 → 25 → 6400
                        // (0x1900), and the maximum 25.5 → 255 → 0xFF00, which still fits a
                        // ushort.
                        var value =
                            (ushort)
                                (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10.0)
                                    << 8);
                        // The 0xFF00 mask leaves the low byte, the long push time, untouched.
                        SetMaskValue(0xFF00, value, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show(@"Only number (0 -> 25,5)", @"Super long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 25,5)", @"Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same shift and high-byte mask as the Enter-key path.
        /// </summary>
        private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 &
                    Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    var value =
                        (ushort)
                            (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)*10.0) << 8);
                    SetMaskValue(0xFF00, value, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show(@"Only number (0 -> 25,5)", @"Super long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 25,5)", @"Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the P-band text on focus for restore on rejection.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        /// <summary>
        /// P band is stored in tenths as a full 16-bit word of target 26. The upper limit 6553.5 ×
        /// 10 = 65535 is the largest value the 0xFFFF mask holds. For example, 12.3 becomes 123.
        /// </summary>
        private void TbPband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text)*10.0);
                        SetMaskValue(0xFFFF, value, 26);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show(@"Only number (0 -> 6553,5)", @"P band", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 6553,5)", @"P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same range and scaling as the Enter-key path.
        /// </summary>
        private void TbPband_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
                {
                    Monitor.Enter(this);
                    var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text)*10.0);
                    SetMaskValue(0xFFFF, value, 26);
                    lastvalue = Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show(@"Only number (0 -> 6553,5)", @"P band", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 6553,5)", @"P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        private void TbIconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show(@"Only number (0 -> 65535)", @"I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 65535)", @"I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same range check and rounding as the Enter-key path.
        /// </summary>
        private void TbIconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    var value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show(@"Only number (0 -> 65535)", @"I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(@"Only number (0 -> 65535)", @"I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the I-constant text on focus so a rejected edit can be reverted.
        /// </summary>
        private void TbIconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }
    }
}
