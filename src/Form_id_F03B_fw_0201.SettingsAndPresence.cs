/*
 * Turns user actions on the form's settings and presence controls into SetMaskValue calls, each
 * naming a mask, a value and a numbered slot. Selections and check boxes change only their own
 * bits, and numeric boxes scale the typed value into a whole or half word. Most control handlers
 * act only while allowwrite is set. The text boxes share one lastvalue field: each snapshots its
 * text on focus entry and restores it when input is rejected. sortprogram reorders seven 12-slot
 * blocks of SCHEDULE. Initialization and the outside-temperature box pause ReadingTimer while they
 * work and turn it back on at the end.
 */
using System;
using System.Runtime.Remoting;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
	public partial class Form_id_F03B_fw_0201 : Form
	{
        /// <summary>
        /// Sorts each of seven blocks of SCHEDULE in place, ascending by the word at the even
        /// offset of each pair, carrying the following word along with it. The blocks start at 54,
        /// 66, 78, 90, 102, 114 and 126. Each block holds six pairs (base..base+11), so no slot
        /// outside 54..137 is read or written. The array must therefore have at least 138 elements.
        /// </summary>
        private void sortprogram()
        {
            // i is also incremented inside the body, so the loop runs for i = 1, 3, 5, 7, 9: five
            // passes. Five adjacent-swap passes are enough to fully order six entries.
            for (int i = 1; i < 11; i++) // first program
            {
                // n also steps inside the body, so it visits 54, 56, 58, 60 and 62. Each visit
                // compares pair n with pair n+2, and the last visit reaches slot 64/65.
                for (int n = 54; n < 64; n++)
                {
                    // Strictly greater, so equal keys are never swapped and their relative order
                    // is kept. Example: 54=30, 55=7, 56=20, 57=9 becomes 54=20, 55=9, 56=30, 57=7.
                    if (SCHEDULE[n] > SCHEDULE[n + 2])
                    {
                        // Both words of the later pair are saved first, because the next two
                        // assignments overwrite them with the earlier pair.
                        long temp_value = SCHEDULE[n + 2];
                        long temp_time = SCHEDULE[n + 3];
                        SCHEDULE[n + 2] = SCHEDULE[n];
                        SCHEDULE[n] = temp_value;
                        // Swaps the companion words the same way, so each key stays next to the
                        // word that followed it.
                        SCHEDULE[n + 3] = SCHEDULE[n + 1];
                        SCHEDULE[n + 1] = temp_time;
                    }
                    // This second increment, together with the loop's own, moves n from one pair
                    // to the next.
                    n++;
                }
                // Together with the header's i++ this halves the pass count. Removing one of the
                // increments would change the count, not the result.
                i++;
            }
            // Same pass structure over slots 66..77.
            for (int i = 1; i < 11; i++) //second program
            {
                for (int n = 66; n < 76; n++)
                {
                    if (SCHEDULE[n] > SCHEDULE[n + 2])
                    {
                        long temp_value = SCHEDULE[n + 2];
                        long temp_time = SCHEDULE[n + 3];
                        SCHEDULE[n + 2] = SCHEDULE[n];
                        SCHEDULE[n] = temp_value;
                        SCHEDULE[n + 3] = SCHEDULE[n + 1];
                        SCHEDULE[n + 1] = temp_time;
                    }
                    n++;
                }
                i++;
            }
            // Same pass structure over slots 78..89.
            for (int i = 1; i < 11; i++) // third program
            {
                for (int n = 78; n < 88; n++)
                {
                    if (SCHEDULE[n] > SCHEDULE[n + 2])
                    {
                        long temp_value = SCHEDULE[n + 2];
                        long temp_time = SCHEDULE[n + 3];
                        SCHEDULE[n + 2] = SCHEDULE[n];
                        SCHEDULE[n] = temp_value;
                        SCHEDULE[n + 3] = SCHEDULE[n + 1];
                        SCHEDULE[n + 1] = temp_time;
                    }
                    n++;
                }
                i++;
            }
            // Same pass structure over slots 90..101.
            for (int i = 1; i < 11; i++) // four program
            {
                for (int n = 90; n < 100; n++)
                {
                    if (SCHEDULE[n] > SCHEDULE[n + 2])
                    {
                        long temp_value = SCHEDULE[n + 2];
                        long temp_time = SCHEDULE[n + 3];
                        SCHEDULE[n + 2] = SCHEDULE[n];
                        SCHEDULE[n] = temp_value;
                        SCHEDULE[n + 3] = SCHEDULE[n + 1];
                        SCHEDULE[n + 1] = temp_time;
                    }
                    n++;
                }
                i++;
            }
            // Same pass structure over slots 102..113.
            for (int i = 1; i < 11; i++) // five program
            {
                for (int n = 102; n < 112; n++)
                {
                    if (SCHEDULE[n] > SCHEDULE[n + 2])
                    {
                        long temp_value = SCHEDULE[n + 2];
                        long temp_time = SCHEDULE[n + 3];
                        SCHEDULE[n + 2] = SCHEDULE[n];
                        SCHEDULE[n] = temp_value;
                        SCHEDULE[n + 3] = SCHEDULE[n + 1];
                        SCHEDULE[n + 1] = temp_time;
                    }
                    n++;
                }
                i++;
            }
            // Same pass structure over slots 114..125.
            for (int i = 1; i < 11; i++) // six program
            {
                for (int n = 114; n < 124; n++)
                {
                    if (SCHEDULE[n] > SCHEDULE[n + 2])
                    {
                        long temp_value = SCHEDULE[n + 2];
                        long temp_time = SCHEDULE[n + 3];
                        SCHEDULE[n + 2] = SCHEDULE[n];
                        SCHEDULE[n] = temp_value;
                        SCHEDULE[n + 3] = SCHEDULE[n + 1];
                        SCHEDULE[n + 1] = temp_time;
                    }
                    n++;
                }
                i++;
            }
            // Last block, slots 126..137. The final comparison, at n = 134, reads index 136 and
            // writes up to 137.
            for (int i = 1; i < 11; i++) // seven program
            {
                for (int n = 126; n < 136; n++)
                {
                    if (SCHEDULE[n] > SCHEDULE[n + 2])
                    {
                        long temp_value = SCHEDULE[n + 2];
                        long temp_time = SCHEDULE[n + 3];
                        SCHEDULE[n + 2] = SCHEDULE[n];
                        SCHEDULE[n] = temp_value;
                        SCHEDULE[n + 3] = SCHEDULE[n + 1];
                        SCHEDULE[n + 1] = temp_time;
                    }
                    n++;
                }
                i++;
            }
        }
        
        /// <summary>
        /// Encodes the parity choice in the low two bits (mask 0x0003) of slot 4: None=0, Even=1,
        /// Odd=2. Any other text sends nothing. Stop bits live in bit 0x0004 of the same slot, and
        /// the mask keeps the two settings from overwriting each other.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsParity.Text == "None")
                    SetMaskValue(0x0003, 0x0000, 4);
                if (CbSerialPortSettingsParity.Text == "Even")
                    SetMaskValue(0x0003, 0x0001, 4);
                if (CbSerialPortSettingsParity.Text == "Odd")
                    SetMaskValue(0x0003, 0x0002, 4);
            }
        }

        /// <summary>
        /// Stop bits go into bit 0x0004 of slot 4: One clears it and Two sets it. The parity bits
        /// in the same slot are left out of the mask.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                    SetMaskValue(0x0004, 0x0000, 4);
                if (CbSerialPortSettingsStopBits.Text == "Two")
                    SetMaskValue(0x0004, 0x0004, 4);
            }
        }

        /// <summary>
        /// Runs one blocking initialization round-trip on the UI thread. Polling is paused first so
        /// that ReadingTimer does not act during the sequence. Then bit 0x0010 of slot 2 is set,
        /// the code waits half a second, fetches the status item and checks bit 0x0400 of the raw
        /// value.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            // Appending an empty string leaves the text box unchanged.
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            // Sets only bit 0x0010 of slot 2; the mask leaves the other bits of the slot out.
            SetMaskValue(0x0010, 0x0010, 2);
            // Blocks the UI thread for 500 ms before the status is read back.
            System.Threading.Thread.Sleep(500);

            // Must run before the read below, because m100Variables[0] is read immediately
            // afterwards.
            CreateAndRegisterVariables100(2, 1);

            // Refreshes mStatusItem through the driver so that the raw value read next reflects
            // the state after the wait.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes value;
            // Reads the raw 64-bit value with no transformation applied, so bit tests below work
            // on the value exactly as received.
            Int64 Status = m100Variables[0].GetInt64(ValueSelection.Raw, out value, ValueTransformation.None);

            // Only bit 0x0400 decides success. Example: a status of 0x0410 passes; 0x0010 reports
            // ERROR.
            if ((Status & 0x0400) != 0)
            {
                // On success the settings are read again before OK is printed, so the form shows
                // what the device now holds.
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            // Re-enabled on both the OK and ERROR paths.
            ReadingTimer.Enabled = true;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR is true only when the first test is true and the second false, which
                    // means -200 < x <= 199.99. Tracing it: 25 gives true^false = accept, -200
                    // gives true^true = reject, and 250 gives false^false = reject.
                    if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                    {
                        // Takes the form's monitor around the write and the lastvalue update. Code
                        // that locks this same instance cannot interleave with them.
                        System.Threading.Monitor.Enter(this);
                        // Stored as hundredths. Example: "21.5" becomes 2150 and "-5.25" becomes
                        // -525. Convert.ToInt64 rounds to the nearest integer, with halves going
                        // to even.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(TbOutsideTemp.Text)) * 100);
                        // Mask 0xFFFF replaces the whole 16-bit field of slot 21, so a negative
                        // value is passed as its low 16 bits' worth of the Int64.
                        SetMaskValue(0xFFFF, value, 21);
                        // The accepted text becomes the restore point for the next rejected entry.
                        lastvalue = TbOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the text captured on focus entry or at the last accepted write.
                        TbOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Pauses polling while the box has focus, presumably so a refresh cannot overwrite typing;
        /// TbOutsideTemp_Leave turns it back on. It also snapshots the text for rollback.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            lastvalue = TbOutsideTemp.Text;    
        }

        /// <summary>
        /// Commits the value when focus leaves, using the same range test and scaling as the Enter
        /// key. It also resumes ReadingTimer, which the Enter handler paused.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(TbOutsideTemp.Text)) * 100);
                    SetMaskValue(0xFFFF, value, 21);
                    lastvalue = TbOutsideTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
            // Runs after both the success and failure paths, since the catch does not rethrow.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Delegates entirely to TimeSynchronize.
        /// </summary>
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// Delegates entirely to writealltoeeprom.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
          writealltoeeprom();
        }

        /// <summary>
        /// Writes a code with bit 0x8000 plus one mode bit into slot 22. Comfort and Day both send
        /// 0x8001, Precomfort and Night 0x8002, Economy and Depression 0x8004, Auto 0x8008 and
        /// Party 0x8010. Only the newly checked button writes; the one being unchecked falls
        /// through.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Comfort.Checked)
                    SetMaskValue(0xFFFF, 0x8001, 22);
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                    SetMaskValue(0xFFFF, 0x8002, 22);
        }

        /// <summary>
        /// Writes 0x8004 to slot 22, the same code the Depression button sends.
        /// </summary>
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Economy.Checked)
                    SetMaskValue(0xFFFFF, 0x8004, 22);
        }

        /// <summary>
        /// Same code as Comfort (0x8001).
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Day.Checked)
                    SetMaskValue(0xFFFF, 0x8001, 22);
        }

        /// <summary>
        /// Same code as Precomfort (0x8002).
        /// </summary>
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Night.Checked)
                    SetMaskValue(0xFFFF, 0x8002, 22);
        }

        /// <summary>
        /// Same code as Economy (0x8004).
        /// </summary>
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Depression.Checked)
                    SetMaskValue(0xFFFF, 0x8004, 22);
        }

        /// <summary>
        /// Auto uses mode bit 0x0008.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Auto.Checked)
                    SetMaskValue(0xFFFF, 0x8008, 22);
        }

        /// <summary>
        /// Party uses mode bit 0x0010.
        /// </summary>
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_PresenceMode_SET_Party.Checked)
                    SetMaskValue(0xFFFF, 0x8010, 22);
        }

        /// <summary>
        /// Each Allowed box owns one bit of slot 45 and sets or clears only that bit. Comfort and
        /// Day share 0x0001, Precomfort and Night 0x0002, Economy and Depression 0x0004, Auto
        /// 0x0008 and Party 0x0010. Two boxes that share a bit overwrite each other's choice.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked)
                    SetMaskValue(0x0001, 0x0001, 45);
                else
                    SetMaskValue(0x0001, 0x0000, 45);
            }
        }

        /// <summary>
        /// Bit 0x0002 of slot 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked)
                    SetMaskValue(0x0002, 0x0002, 45);
                else
                    SetMaskValue(0x0002, 0x0000, 45);
            }
        }

        /// <summary>
        /// Bit 0x0004 of slot 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked)
                    SetMaskValue(0x0004, 0x0004, 45);
                else
                    SetMaskValue(0x0004, 0x0000, 45);
            }
        }

        /// <summary>
        /// Shares bit 0x0001 with the Comfort box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked)
                    SetMaskValue(0x0001, 0x0001, 45);
                else
                    SetMaskValue(0x0001, 0x0000, 45);
            }
        }

        /// <summary>
        /// Shares bit 0x0002 with the Precomfort box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked)
                    SetMaskValue(0x0002, 0x0002, 45);
                else
                    SetMaskValue(0x0002, 0x0000, 45);
            }
        }

        /// <summary>
        /// Shares bit 0x0004 with the Economy box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked)
                    SetMaskValue(0x0004, 0x0004, 45);
                else
                    SetMaskValue(0x0004, 0x0000, 45);
            }
        }

        /// <summary>
        /// Bit 0x0008 of slot 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                    SetMaskValue(0x0008, 0x0008, 45);
                else
                    SetMaskValue(0x0008, 0x0000, 45);
            }
        }

        /// <summary>
        /// Bit 0x0010 of slot 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                    SetMaskValue(0x0010, 0x0010, 45);
                else
                    SetMaskValue(0x0010, 0x0000, 45);
            }
        }

        /// <summary>
        /// The else binds to the inner if, so nothing happens at all, not even the group-box
        /// switch, while allowwrite is false. Because CheckedChanged also fires on uncheck, the
        /// else branch runs when another button in the group is chosen.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    // Checked clears bit 0x0001 of slot 25 and enables groupBox9 while disabling
                    // groupBox10; the else branch does the reverse.
                    SetMaskValue(0x0001, 0x0000, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
        }

        /// <summary>
        /// The remaining slot-25 handlers each own one bit and set it when checked: 0x0002 here,
        /// then 0x0010, 0x0020, 0x0040 and 0x0080. For radio buttons the uncheck event clears the
        /// bit.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
                    SetMaskValue(0x0002, 0x0002, 25);
                else
                    SetMaskValue(0x0002, 0x0000, 25);
        }

        /// <summary>
        /// Bit 0x0010 of slot 25.
        /// </summary>
        private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_ControllerSettings_ValveExcercise_ON.Checked)
                    SetMaskValue(0x0010, 0x0010, 25);
                else
                    SetMaskValue(0x0010, 0x0000, 25);
        }

        /// <summary>
        /// Bit 0x0020 of slot 25.
        /// </summary>
        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_ControllerSettings_Valvepolarity_NO.Checked)
                    SetMaskValue(0x0020, 0x0020, 25);
                else
                    SetMaskValue(0x0020, 0x0000, 25);
        }

        /// <summary>
        /// Bit 0x0040 of slot 25.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                    SetMaskValue(0x0040, 0x0040, 25);
                else
                    SetMaskValue(0x0040, 0x0000, 25);
        }

        /// <summary>
        /// Bit 0x0080 of slot 25.
        /// </summary>
        private void Chb_ControllerSettings_RegulationType_PI_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_ControllerSettings_RegulationType_PI.Checked)
                    SetMaskValue(0x0080, 0x0080, 25);
                else
                    SetMaskValue(0x0080, 0x0000, 25);
        }

        /// <summary>
        /// Slot 28 bit 0x0010. The cool-only bit is 0x0020, and the two boxes write independently,
        /// so both can be set together.
        /// </summary>
        private void Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_ControllerSettings_HeatOnly_Enable.Checked)
                    SetMaskValue(0x0010, 0x0010, 28);
                else
                    SetMaskValue(0x0010, 0x0000, 28);
        }

        /// <summary>
        /// Slot 28 bit 0x0020.
        /// </summary>
        private void Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_ControllerSettings_CoolOnly_Enable.Checked)
                    SetMaskValue(0x0020, 0x0020, 28);
                else
                    SetMaskValue(0x0020, 0x0000, 28);
        }

        /// <summary>
        /// Slot 40 holds one bit per show option: 0x0001 here, then 0x0002, 0x0004 and 0x0008. Each
        /// box changes only its own bit.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_ControllerSettings_Showmode_Temp.Checked)
                    SetMaskValue(0x0001, 0x0001, 40);
                else
                    SetMaskValue(0x0001, 0x0000, 40);
        }

        /// <summary>
        /// Bit 0x0002 of slot 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_ControllerSettings_Showmode_OutTemp.Checked)
                    SetMaskValue(0x0002, 0x0002, 40);
                else
                    SetMaskValue(0x0002, 0x0000, 40);
        }

        /// <summary>
        /// Bit 0x0004 of slot 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_ControllerSettings_Showmode_Time.Checked)
                    SetMaskValue(0x0004, 0x0004, 40);
                else
                    SetMaskValue(0x0004, 0x0000, 40);
        }

        /// <summary>
        /// Bit 0x0008 of slot 40.
        /// </summary>
        private void Chb_ControllerSettings_Showmode_Rh_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                if (Chb_ControllerSettings_Showmode_Rh.Checked)
                    SetMaskValue(0x0008, 0x0008, 40);
                else
                    SetMaskValue(0x0008, 0x0000, 40);
        }

        /// <summary>
        /// Writes the low byte of slot 42 (mask 0x00FF): 0 for None and 1 for Presence. Any other
        /// text writes nothing.
        /// </summary>
        private void CbQuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                    SetMaskValue(0x00FF, 0x0000, 42);
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                    SetMaskValue(0x00FF, 0x0001, 42);
            }
        }

        /// <summary>
        /// Only snapshots the text for rollback; unlike the outside-temperature box, ReadingTimer
        /// is not paused here.
        /// </summary>
        private void TbShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Showtime.Text;
        }

        /// <summary>
        /// Accepts 0..25.5, scaled by 10 into the low byte of slot 41. The upper bound keeps the
        /// byte in range: 25.5 × 10 = 255. Parse failures go to the catch, which restores
        /// lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: "1.2" becomes 12. The range check above guarantees the result
                        // fits both UInt16 and the 0x00FF mask.
                        UInt16 value = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text)) * 10);
                        SetMaskValue(0x00FF, value, 41);
                        lastvalue = Tb_ControllerSettings_Showtime.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_ControllerSettings_Showtime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_Showtime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Same validation and encoding as the Enter key path, run when focus leaves. No unit
        /// suffix is stripped, so text such as "2 s" fails to parse.
        /// </summary>
        private void TbShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 value = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text)) * 10);
                    SetMaskValue(0x00FF, value, 41);
                    lastvalue = Tb_ControllerSettings_Showtime.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_Showtime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_Showtime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Snapshot for rollback of the long-push box.
        /// </summary>
        private void TbLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }

        /// <summary>
        /// Tenths of a second, 0..25.5, in the low byte of slot 43. The super-long value shares the
        /// high byte of the same slot, and the 0x00FF mask leaves it untouched.
        /// </summary>
        private void TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        UInt16 value = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text)) * 10);
                        SetMaskValue(0x00FF, value, 43);
                        lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Focus-leave commit with the same checks and encoding as TbLongPushTime_KeyDown.
        /// </summary>
        private void TbLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 value = (UInt16)Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text)) * 10);
                    SetMaskValue(0x00FF, value, 43);
                    lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Snapshot for rollback of the super-long-push box.
        /// </summary>
        private void TbSuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Same 0..25.5 range, but placed in the high byte of slot 43 so it does not clash with the
        /// long-push byte.
        /// </summary>
        private void TbSuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scaled, then shifted left 8. Example: 2.5 becomes 25, and 25 << 8 = 6400
                        // (0x1900), which falls inside mask 0xFF00.
                        UInt16 value = (UInt16)((Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)) * 10)) << 8);
                        SetMaskValue(0xFF00, value, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);

                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Focus-leave commit with the same checks and high-byte encoding as the Enter key path.
        /// </summary>
        private void TbSuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 value = (UInt16)((Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text)) * 10)) << 8);
                    SetMaskValue(0xFF00, value, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;

            }
        }

        /// <summary>
        /// Snapshot for rollback of the P band box.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        /// <summary>
        /// Accepts 0..6553.5 and stores tenths over the whole 16-bit field of slot 26. Example:
        /// 6553.5 becomes 65535 and 12.3 becomes 123. No Leave handler for this box appears here,
        /// so only Enter commits.
        /// </summary>
        private void TbPband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) && (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Rounded, like the other scaled fields, by Convert.ToInt64's
                        // nearest-integer rule.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Pband.Text)) * 10);
                        SetMaskValue(0xFFFF, value, 26);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Shown when the text fails to parse; lastvalue is restored afterwards.
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }

        }
	}
}
