using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUC102
    {

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling is stopped so that periodic reads do not interleave with the initialization
            // request and the status check.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            // Setting bit 0x0010 of register 0x2 starts the memory initialization. The 500 ms
            // pause gives the controller time before the status is read.
            SetMaskValue(0x0010, 0x0010, 0x2);
            Thread.Sleep(500);

            // This creates and registers the status variable that is read below.
            CreateAndRegisterVariables100(2, 1);

            // Status is refreshed from the device before it is inspected, so the check sees the
            // state after the request.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rva;
            long status = m100Variables[0].GetInt64(ValueSelection.SourceValue, out rva, ValueTransformation.RawToEGU);

            // Bit 0x0400 of the status word marks a finished initialization. Only then are the
            // settings read back into the form.
            if ((status & 0x0400) > 0) //initialization eeprom is done
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");

            // Polling is re-enabled on both the success path and the error path.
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

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite is false while controls are being filled from the device. This keeps the
            // selection change caused by a read from being written back.
            if (allowwrite == true)
            {
                // The baud codes run from 10 for 1200 to 17 for 115200. If the text matches none
                // of them, br keeps its previous value.
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;
                // The code goes into the high byte of register 3, and the 0xFF00 mask leaves the
                // low byte unchanged. For example, 9600 gives 13 << 8 = 0x0D00.
                UInt16 val = (UInt16)(br << 8);
                SetMaskValue(0xFF00, val, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void CbInputsDI1regulationDI1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue(256L, 256, 25);
                }
                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(256L, 0, 25);
                }
            }
        }

        private void CbInputsNormalStateDI1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue(1024L, 0, 25);
                }
                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(1024L, 1024, 25);
                }
            }
        }

        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsParity.Text == "None")
                {
                    SetMaskValue(3L, 0, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Even")
                {
                    SetMaskValue(3L, 1, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Odd")
                {
                    SetMaskValue(3L, 2, 4);
                }
            }
        }

        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                {
                    SetMaskValue(4L, 0, 4);
                }
                if (CbSerialPortSettingsStopBits.Text == "Two")
                {
                    SetMaskValue(4L, 4, 4);
                }
            }
        }

        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The whole low byte of register 0x2A is replaced. Index -1 (no selection) writes
                // nothing.
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 0) SetMaskValue(0x00FF, 0x0000, 0x2A); // Quick Edit Mode - None
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 1) SetMaskValue(0x00FF, 0x0001, 0x2A); // Quick Edit Mode - Presence mode
            }
        }

        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true) SetMaskValue(0x0010, 0x0010, 0x2C);
                else SetMaskValue(0x0010, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true) SetMaskValue(0x0040, 0x0040, 0x2C);
                else SetMaskValue(0x0040, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked == true) SetMaskValue(0x0020, 0x0020, 0x2C);
                else SetMaskValue(0x0020, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked == true) SetMaskValue(0x0002, 0x0002, 0x2C);
                else SetMaskValue(0x0002, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked == true) SetMaskValue(0x0008, 0x0008, 0x2C);
                else SetMaskValue(0x0008, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked == true) SetMaskValue(0x0004, 0x0004, 0x2C);
                else SetMaskValue(0x0004, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked == true) SetMaskValue(0x0100, 0x0100, 0x2C);
                else SetMaskValue(0x0100, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            // The edit-mode checkboxes each own one bit of register 0x2C. Bits 0x0200 and above
            // 0x0400 are not touched by this form.
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked == true) SetMaskValue(0x0001, 0x0001, 0x2C);
                else SetMaskValue(0x0001, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Time program uses bit 0x0400 and presence mode uses bit 0x0100, so the bits do
                // not follow the order of the controls.
                if (Chb_EditModes_TimeProgram.Checked == true) SetMaskValue(0x0400, 0x0400, 0x2C);
                else SetMaskValue(0x0400, 0x0000, 0x2C);
            }
        }

        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked == true) SetMaskValue(0x0080, 0x0080, 0x2C);
                else SetMaskValue(0x0080, 0x0000, 0x2C);
            }
        }

        private void ChbPresenceModeHotelAllowedModesAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true) SetMaskValue(0x0008, 0x0008, 0x2D);
                else SetMaskValue(0x0008, 0x0000, 0x2D);
            }
        }

        private void ChbPresenceModeHotelAllowedModesComfort_CheckedChanged(object sender, EventArgs e)
        {
            // A write happens only while allowwrite is true. When it is false, a change to the
            // checkbox updates only the form.
            if (allowwrite == true)
            {
                // Each allowed-mode checkbox sets or clears one bit of register 0x2D. The other
                // bits stay unchanged because the mask covers only that bit.
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true) SetMaskValue(0x0001, 0x0001, 0x2D);
                else SetMaskValue(0x0001, 0x0000, 0x2D);
            }
        }

        private void ChbPresenceModeHotelAllowedModesDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked == true) SetMaskValue(0x0001, 0x0001, 0x2D);
                else SetMaskValue(0x0001, 0x0000, 0x2D);
            }
        }

        private void ChbPresenceModeHotelAllowedModesDepression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true) SetMaskValue(0x0004, 0x0004, 0x2D);
                else SetMaskValue(0x0004, 0x0000, 0x2D);
            }
        }

        private void ChbPresenceModeHotelAllowedModesEconomy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true) SetMaskValue(0x0004, 0x0004, 0x2D);
                else SetMaskValue(0x0004, 0x0000, 0x2D);
            }
        }

        private void ChbPresenceModeHotelAllowedModesNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true) SetMaskValue(0x0002, 0x0002, 0x2D);
                else SetMaskValue(0x0002, 0x0000, 0x2D);
            }
        }

        private void ChbPresenceModeHotelAllowedModesParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true) SetMaskValue(0x0010, 0x0010, 0x2D);
                else SetMaskValue(0x0010, 0x0000, 0x2D);
            }
        }

        private void ChbPresenceModeHotelAllowedModesPrecomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true) SetMaskValue(0x0002, 0x0002, 0x2D);
                else SetMaskValue(0x0002, 0x0000, 0x2D);
            }
        }

        private void Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_RegulationType_ONOFF.Checked == true) SetMaskValue(0x0080, 0x0080, 0x19); // Regulation type : ONOF
                else SetMaskValue(0x0080, 0x0000, 0x19);
            }
        }

        private void Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Showmode_OutTemp.Checked == true) SetMaskValue(0x0002, 0x0002, 0x28); // show outside temperature On
                else SetMaskValue(0x0002, 0x0000, 0x28);
            }
        }

        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Showmode_Temp.Checked == true) SetMaskValue(0x0001, 0x0001, 0x28); // show room temperature On
                else SetMaskValue(0x0001, 0x0000, 0x28);
            }
        }

        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Showmode_Time.Checked == true) SetMaskValue(0x0004, 0x0004, 0x28); // show local time On
                else SetMaskValue(0x0004, 0x0000, 0x28);
            }
        }

        private void Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Valvepolarity_NO.Checked == true) SetMaskValue(0x0020, 0x0020, 0x19); // Valve polarity: NO
                else SetMaskValue(0x0020, 0x0000, 0x19); // Valve polarity: NC
            }
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(720, 510);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                // The "service" user gets a taller form that also shows the initialization group.
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 510);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            // The initialization group is hidden in the small layout whatever the user.
            GbInitialization.Visible = false;
        }

        private void RbPresenceModeHotelSetModeAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Auto sends 0x8008 and Party sends 0x8010, matching their allowed-mode bits in
                // register 0x2D.
                if (Rb_PresenceMode_SET_Auto.Checked) SetMaskValue(0xFFFF, 0x8008, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeComfort_CheckedChanged(object sender, EventArgs e)
        {
            // The current mode is written as a whole word to register 0x16: bit 0x8000 plus the
            // bit of the chosen mode. For example, Comfort gives 0x8001.
            if (allowwrite == true)
            {
                // Only the radio button that becomes checked writes. The one that unchecks in the
                // same group raises this event too but sends nothing.
                if (Rb_PresenceMode_SET_Comfort.Checked) SetMaskValue(0xFFFF, 0x8001, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked) SetMaskValue(0xFFFF, 0x8001, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeDepression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked) SetMaskValue(0xFFFF, 0x8004, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeEconomy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked) SetMaskValue(0xFFFFF, 0x8004, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked) SetMaskValue(0xFFFF, 0x8002, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked) SetMaskValue(0xFFFF, 0x8010, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModePrecomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked) SetMaskValue(0xFFFF, 0x8002, 0x16);
            }
        }

        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The else branch also runs when this radio button is unchecked because its
                // partner was selected. That is how timer mode gets written.
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue(0x0001, 0x0000, 0x19); // Hotel mode
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0001, 0x0001, 0x19); // Timer mode
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                    SetMaskValue(0x0040, 0x0040, 0x19);  // Reset temperature correction: ENABLE
                else SetMaskValue(0x0040, 0x0000, 0x19); // Reset temperature correction: DISABLE
            }
        }

        private void Rb_ControllerSettings_SymbolState_MediaState_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_SymbolState_MediaState.Checked == true) SetMaskValue(0x0004, 0x0004, 0x19); // Symbol state: Media state
                else SetMaskValue(0x0004, 0x0000, 0x19); //Symbol state: Outside temperature
            }
        }

        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true) SetMaskValue(0x0002, 0x0002, 0x19); // Absolute
                else SetMaskValue(0x0002, 0x0000, 0x19);
            }
        }

        private void Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValveExcercise_ON.Checked == true) SetMaskValue(0x0010, 0x0010, 0x19); // Excercise valve: ON
                else SetMaskValue(0x0010, 0x0000, 0x19); // Excercise valve: OFF
            }
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // One Register object is reused for every read. Each Update overwrites LongValue, so
            // each value must be decoded before the next Update call.
            Register status = new Register(channel, realadresamoduluUC102, 3);
            Register init = new Register(channel, realadresamoduluUC102, 2);
            Popis pic0 = new Popis();

            // An ErrorValue of 1 marks a failed read. The rest of the tick still runs and decodes
            // whatever LongValue holds.
            if (status.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 8 (0x100) of register 2 drives the INIT indicator, and bit 15 (0x8000) of
            // status register 3 drives the COMMISSIONING indicator.
            if ((init.LongValue & 256) == 0)
                toolStripStatusINIT.Visible = false;
            else
                toolStripStatusINIT.Visible = true;
            if ((status.LongValue & 32768) > 0)
                toolStripStatusCOMMISSIONING.Visible = true;
            else
                toolStripStatusCOMMISSIONING.Visible = false;
            //status diod
            status.Update(channel, realadresamoduluUC102, 7);
            //DIN1
            if ((status.LongValue & 256) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                // The digital input state is also pushed to pic0 at index 0 as "1" or "0". Other
                // values use indices 7, 8, 11 and 12 below.
                pic0.Update(channel, realadresamoduluUC102, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                pic0.Update(channel, realadresamoduluUC102, "0", 0);
            }
            //RTC
            status.Update(channel, realadresamoduluUC102, 49);
            // Register 49 holds BCD: the low byte is seconds and the high byte is minutes. For
            // example, 0x59 gives 9 + 5*10 = 59.
            double seconds = (status.LongValue & 0xF) + ((status.LongValue & 0xF0) >> 4) * 10;
            // Pads to two digits so 7 seconds shows as "07". Minutes are padded the same way
            // below; hours are not.
            if (seconds < 10)
                cassec = "0" + Convert.ToString(seconds);
            else
                cassec = Convert.ToString(seconds);
            double minutes = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 10;
            if (minutes < 10)
                casmin = "0" + Convert.ToString(minutes);
            else
                casmin = Convert.ToString(minutes);
            // In register 50, the low byte is the hour in BCD and the high byte is the weekday in
            // BCD.
            status.Update(channel, realadresamoduluUC102, 50);
            double hours = (status.LongValue & 0xF) + ((status.LongValue & 0xF0) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(hours) + ":" + casmin + ":" + cassec;
            // weekday holds the day code. Only 1 (Monday) to 7 (Sunday) are mapped; any other
            // value leaves the previous day text in place.
            double weekday = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 10;
            // In register 51, the low byte is the day and the high byte is the month, both in BCD.
            // Register 52's low byte is the two-digit year.
            status.Update(channel, realadresamoduluUC102, 51);
            double day = (status.LongValue & 0xF) + ((status.LongValue & 0xF0) >> 4) * 10;
            double month = ((status.LongValue & 0xF00) >> 8) + ((status.LongValue & 0xF000) >> 12) * 10;
            status.Update(channel, realadresamoduluUC102, 52);
            double year = (status.LongValue & 0xF) + ((status.LongValue & 0xF0) >> 4) * 10;
            if (weekday == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (weekday == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (weekday == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (weekday == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (weekday == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (weekday == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (weekday == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }

            // The year is stored as an offset from 2000, so 0x24 gives 2024. Day and month are not
            // padded, giving text such as "5.3.2024".
            Tb_RTC_Date.Text = (Convert.ToString(day) + "." + Convert.ToString(month) + ".") + Convert.ToString(2000 + year);

            // While the checkbox is ticked, every tick refreshes the synchronize fields with the
            // PC clock. Any manual edits in those fields are overwritten.
            if (Chb_RTC_SynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            //PID
            status.Update(channel, realadresamoduluUC102, 8);
            // The low byte of register 8 is the heating output as a signed byte. For example, 0xF6
            // reads as -10%.
            long pidHeatRaw = (Int16)status.LongValue & 0xFF;
            sbyte pidHeat = (sbyte)pidHeatRaw;
            TbPIDHeat.Text = Convert.ToString(pidHeat) + "%";
            pic0.Update(channel, realadresamoduluUC102, Convert.ToString(pidHeat), 7);
            // Register 8 is read again before the cooling value. The cooling output is its high
            // byte, shifted down by 8 and also treated as signed.
            status.Update(channel, realadresamoduluUC102, 8);
            long pidCoolRaw = ((Int16)status.LongValue & 0xFF00);
            pidCoolRaw >>= 8;
            sbyte pidCool = (sbyte)pidCoolRaw;
            TbPIDCool.Text = Convert.ToString(pidCool) + "%";
            pic0.Update(channel, realadresamoduluUC102, Convert.ToString(pidCool), 8);
            //tempac
            status.Update(channel, realadresamoduluUC102, 21);
            long actTempRaw = (Int16)status.LongValue;
            // ~v + 1 is -v, and dividing by -100 undoes the sign, so the result is the signed
            // register value in hundredths. For example, -250 gives -2.50 °C. The same decoding is
            // used for registers 22, 13, 14 and 12.
            Double actTemp = (Convert.ToDouble(~actTempRaw + 1) / -100);
            TbActTemp.Text = String.Format("{0:F2}", (actTemp)) + "°C";
            pic0.Update(channel, realadresamoduluUC102, String.Format("{0:F2}", (actTemp)), 11);
            //tempextf
            status.Update(channel, realadresamoduluUC102, 22);
            long outsideTempRaw = (Int16)status.LongValue;
            Double outsideTemp = (Convert.ToDouble(~outsideTempRaw + 1) / -100);
            TbOutsideTemp.Text = String.Format("{0:F2}", (outsideTemp)) + "°C";
            pic0.Update(channel, realadresamoduluUC102, String.Format("{0:F2}", (outsideTemp)), 12);
            //actmode
            status.Update(channel, realadresamoduluUC102, 25);
            // Only the first set bit is shown, with bit 0 taking priority over bit 1 and bit 1
            // over bit 2. If none of these bits is set, the previous text stays.
            if ((status.LongValue & 1) > 0)
                TbActMode.Text = "Comfort/Day";
            else if ((status.LongValue & 2) > 0)
                TbActMode.Text = "Precomfort/Night";
            else if ((status.LongValue & 4) > 0)
                TbActMode.Text = "Economy/Depress";
            //setpoint
            status.Update(channel, realadresamoduluUC102, 13);
            long setptHeatRaw = (Int16)status.LongValue;
            Double setptHeat = (Convert.ToDouble(~setptHeatRaw + 1) / -100);
            TbSetptHeat.Text = String.Format("{0:F2}", (setptHeat)) + "°C";
            status.Update(channel, realadresamoduluUC102, 14);
            long setptCoolRaw = (Int16)status.LongValue;
            Double setptCool = (Convert.ToDouble(~setptCoolRaw + 1) / -100);
            TbSetptCool.Text = String.Format("{0:F2}", (setptCool)) + "°C";
            //setteptcorr
            status.Update(channel, realadresamoduluUC102, 12);
            long tempCorrRaw = (Int16)status.LongValue;
            Double tempCorr = (Convert.ToDouble(~tempCorrRaw + 1) / -100);
            TbSetTempCorr.Text = String.Format("{0:F2}", (tempCorr)) + "°C";
            //upptime
            status.Update(channel, realadresamoduluUC102, 1000);
            // Uptime is a 32-bit value split across two registers: 1000 is the low word and 1001
            // is the high word. For example, high 2 and low 5 give 2*65536 + 5 = 131077.
            long uptimeLow = status.LongValue;
            status.Update(channel, realadresamoduluUC102, 1001);
            long uptimeHigh = status.LongValue << 16;
            toolStripStatusUPTIME.Text = Convert.ToString(uptimeLow + uptimeHigh);
        }

        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            lastvalue = TbOutsideTemp.Text;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return) return;
                // Same range as the user temperature limits, with the same hundredths scaling.
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text)*100));
                    // The outside temperature is written to register 21.
                    SetMaskValue(65535L, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                TbOutsideTemp.Text = lastvalue;
            }
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text)*100));
                    SetMaskValue(65535L, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                TbOutsideTemp.Text = lastvalue;
            }
            // The timer is turned back on even when the entry was rejected, so polling always
            // resumes after leaving the box.
            ReadingTimer.Enabled = true;
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                    {
                        Monitor.Enter(this);
                        // Whole units go into the high byte of register 42. Example: 60 becomes
                        // 0x3C00.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                        SetMaskValue(0xFF00, value, 42);
                        lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                {
                        MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
                        Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }
                }
            }
            catch
                {
                MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    SetMaskValue(0xFF00, value, 42);
                    lastvalue = Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
                    Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (1 -> 255)", "Change over period", MessageBoxButtons.OK);
                Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01)
                    {
                        Monitor.Enter(this);
                        // Whole units go into the high byte of register 41. Example: 30 becomes
                        // 0x1E00. An entry below 0.5 rounds to 0 and is still written.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(0xFF00, value, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0.01)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, value, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value is written with no scaling. A fractional entry is rounded,
                        // with halves going to even, so 2.5 is stored as 2.
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                        SetMaskValue(0xFFFF, ushortvalue, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                    SetMaskValue(0xFFFF, ushortvalue, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            // This saves the current text so a rejected entry can be put back.
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Tenths fill all 16 bits of register 26, so 6553.5 becomes 65535.
                        // Example: 12.3 becomes 123. Convert.ToUInt16 rounds halves to even.
                        ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Pband.Text)) * 10);
                        SetMaskValue(0xFFFF, ushortvalue, 26);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16((Convert.ToDouble(Tb_ControllerSettings_Pband.Text)) * 10);
                    SetMaskValue(0xFFFF, ushortvalue, 26);
                    lastvalue = Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Showtime_Enter(object sender, EventArgs e)
        {
            // The text on entry is kept so that invalid input can be put back.
            lastvalue = Tb_ControllerSettings_Showtime.Text;
        }

        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits the value. Other keys pass through unchecked.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                    {
                        // Monitor.Enter(this) holds the form lock while the register is written
                        // and lastvalue is updated.
                        Monitor.Enter(this);
                        // The value is sent in tenths: 1.2 becomes 12. Convert.ToInt64 rounds to
                        // the nearest integer with ties to even, so 0.25 gives 2.
                        ushort valuecastup = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10));
                        SetMaskValue(0x00FF, valuecastup, 0x29); //Show time
                        lastvalue = Tb_ControllerSettings_Showtime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Out-of-range input is reverted to the last accepted text, and nothing is
                        // written.
                        Tb_ControllerSettings_Showtime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Showtime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box applies the same check and write as pressing Return, so a value
                // is committed either way.
                if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort valuecastup = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10));
                    SetMaskValue(0x00FF, valuecastup, 0x29); //Show time                
                    lastvalue = Tb_ControllerSettings_Showtime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Showtime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every settings box. Each Enter handler overwrites
            // it, so it always holds the text of the box that currently has focus.
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key commits the value, and all other keys are ignored. The Leave
                // handler commits the same value again when focus moves away.
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        // The lock on the form is held while the register is written and lastvalue
                        // is updated.
                        Monitor.Enter(this);
                        // The tenths value goes into the high byte of register 43, so 25.5 becomes
                        // 255, the largest byte. Example: 2.5 becomes 25, shifted to 0x1900.
                        // Convert.ToInt64 rounds halves to even.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // The 0xFF00 mask limits the write to the high byte, leaving the low byte
                        // of register 43 as it is.
                        SetMaskValue(0xFF00, value, 43);
                        // lastvalue is updated only after the write, so a later rejection restores
                        // the most recently accepted text.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch
            {
                // Parse or conversion errors end up here. The box is reset to the text saved on
                // Enter or after the last accepted value.
                MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, value, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TbLongPushTime_Enter(object sender, EventArgs e)
        {
            // The text on entry is kept so that invalid input can be put back.
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }

        private void Tb_ControllerSettings_TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The 0..25.5 limit keeps the value in tenths within 0..255, which fits the
                    // 0x00FF mask. For example, 25.5 gives 255.
                    if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value is sent in tenths to the low byte of register 0x2B: 0.8
                        // becomes 8.
                        ushort valuecastup = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10));
                        SetMaskValue(0x00FF, valuecastup, 0x2B); //Long push time
                        lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TbLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box commits with the same range check and scaling as pressing
                // Return.
                if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort valuecastup = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10));
                    SetMaskValue(0x00FF, valuecastup, 0x2B); //Long push time                
                    lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
        }

        private void Tb_ControllerSettings_TempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Hundredths go into signed register 36. Example: -1.5 becomes -150.
                        // Convert.ToInt16 throws OverflowException outside the short range, and
                        // the catch below reports that as bad input.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100);
                        SetValue(shortvalue, 36);
                        lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_TempSensCorr.Text) * 100);
                    SetValue(shortvalue, 36);
                    lastvalue = Tb_ControllerSettings_TempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempStep.Text;
        }

        private void Tb_ControllerSettings_TempStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Hundredths go into the low byte, so 2.55 becomes 255. Example: 0.5
                        // becomes 50, or 0x0032.
                        ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100);
                        // Register 38 is shared: the low byte holds the temperature step and the
                        // high byte holds the time schedule step. This mask keeps the schedule
                        // step written by the TimeSchedStep handlers.
                        SetMaskValue(0x00FF, value, 38);
                        lastvalue = Tb_ControllerSettings_TempStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempStep.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempStep.Text) * 100);
                    SetMaskValue(0x00FF, value, 38);
                    lastvalue = Tb_ControllerSettings_TempStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TempStep.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Whole units go into the high byte with no scaling. Example: 10 becomes
                        // 0x0A00. Fractions are rounded, with halves going to even.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Only the high byte of register 38 is written. The low byte holds the
                        // temperature step from the TempStep handlers.
                        SetMaskValue(0xFF00, value, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                }
                    else
                {
                        MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch
                {
                MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, value, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        private void Tb_Outputs_ManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Tb_Outputs_ManualOverheat.Checked)
                {
                    // Checking the box sets bit 1 of register 9. It then forces the manual level
                    // to 100 and writes that level to register 10 straight away.
                    SetMaskValue(2L, 2, 9);
                    Tb_Outputs_ManualOverheat_Value.Text = "100";
                    Monitor.Enter(this);
                    var usvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                    // The level uses only the low 8 bits of register 10. The other bits of the
                    // register are given by the mask.
                    SetMaskValue(255L, usvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only bit 1 of register 9. The level in register 10 is left
                    // as it was.
                    SetMaskValue(2L, 0, 9);
                }
            }
        }

        private void Tb_Outputs_ManualOverheat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
        }

        private void Tb_Outputs_ManualOverheat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return) return;
                // The XOR accepts -0.1 < value <= 100. A small negative such as -0.05 passes and
                // rounds to 0.
                if ((Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100) ^
                    (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer, with ties going to the even
                    // number. For example, 99.5 becomes 100 and 98.5 becomes 98.
                    var usvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                    SetMaskValue(255L, usvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (0 -> 100)";
                    const string Text = "Only number (0 -> 100)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (0 -> 100)";
                const string Text = "Only number (0 -> 100)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }
        }

        private void Tb_Outputs_ManualOverheat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100) ^
                    (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    var usvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                    SetMaskValue(255L, usvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (0 -> 100)";
                    const string Text = "Only number (0 -> 100)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (0 -> 100)";
                const string Text = "Only number (0 -> 100)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key commits. Every other key leaves the text unvalidated until
                // Return is pressed or focus leaves the box.
                if (e.KeyCode != Keys.Return) return;
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)*100));
                    // Same scaling as the minimum, written to register 35.
                    SetMaskValue(65535L, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)*100));
                    SetMaskValue(65535L, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR accepts exactly -200 < value <= 199.99. Above 199.99 both tests are
                // false, and at -200 or below both are true, so either way the warning is shown.
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    // The lock is held across the register write and the lastvalue update, so both
                    // happen under the same lock.
                    Monitor.Enter(this);
                    // The register holds hundredths of a degree as a signed 16-bit value,
                    // reinterpreted as unsigned. For example, -12.5 gives -1250, which becomes
                    // 64286. Convert.ToInt16 rounds to the nearest integer, and the range check
                    // keeps the result within Int16.
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100));
                    // The full 16-bit mask replaces the whole register 34 with the scaled value.
                    SetMaskValue(65535L, ushortvalue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    // A rejected entry restores the last accepted text, so the box never keeps a
                    // value that was not written.
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The limits are parsed from valueminreltempcorr and valuemaxreltempcorr on
                    // every check, so they follow whatever those fields hold at that moment. If
                    // either cannot be parsed, the catch below shows the message.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) && (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        // Hundredths go into signed register 11. Example: -0.75 becomes -75. A
                        // result outside the short range throws, and the catch handles it.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetValue(shortvalue, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The bounds come from the same fields as in the KeyDown handler, so the two paths
                // accept the same range.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) && (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch
            {
                MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        private void btoutheat_Click(object sender, EventArgs e)
        {
            // Each relay button passes one bit: heat 0x01, cool 0x02, fan stages 0x04, 0x08 and
            // 0x10.
            SetRelayValue(0x01);
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The final false opens the register list without loading a file. openSettingFile
            // passes true to load one.
            FormRegisterList frmregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC102, channel, false); //call formRegisterList without openning file
            frmregisterlist.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC102, channel, true);//call formRegisterList with openning file
            frmregisterlist.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After reading the settings, the handlers of both tab controls are re-run so the
            // currently visible tabs are reloaded too.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the selected tab is read from the device, so switching tabs triggers bus
            // traffic.
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                readnastaveni();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 3)
            {
                // Unlike the other tabs, temperature reads do not clear allowwrite first.
                temperature();
            }

            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both inner tabs read the mode registers again. This keeps the checkbox and radio
            // views current after a change on the other tab.
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }
    

        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum and maximum to the same size stops the user from resizing the
            // form. The width includes FormMain.BorderWidth.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            Size = this.MinimumSize;
        }

        void TimeSynchronize()
        {
            // The button and the polling timer stay off for the whole sequence. This keeps
            // periodic reads from running between the paced writes.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // The form is repainted now because the sleeps below block the UI thread until the
            // method returns.
            this.Refresh();
            try
            {

            if (Chb_RTC_SynchronizePCTime.Checked == true)
            {
                // den is 1 for Monday through 7 for Sunday. The comparison uses the invariant
                // English enum names, not the UI language.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                //minuty, sekundy
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long timesync_A = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Each clock register write is preceded by setting bit 0 of register 0x2, and each
                // pair is followed by a pause before the next pair. Keep this pairing and order
                // for every clock register.
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_A, 0x30);
                Thread.Sleep(300);

                //den hodiny
                long timesync_B = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_B, 0x31);
                Thread.Sleep(300);

                //rok
                long timesync_C = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 0x2);
                // In this branch the year register 0x33 is written before the month and day
                // register 0x32. The manual branch writes them the other way round.
                SetMaskValue(0xFFFF, (ushort)timesync_C, 0x33);
                Thread.Sleep(300);

                //mesiac cislo dna
                long timesync_D = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_D, 0x32);
                Thread.Sleep(300);
            }

            else
            {
                //minuty, sekundy
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long timesync_A = (((entered.Minutes) / 10) << 12) + ((entered.Minutes % 10) << 8) + (((entered.Seconds) / 10) << 4) + ((entered.Seconds % 10));
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_A, 0x30);
                Thread.Sleep(300);

                // This match uses the English day names. If the combo text matches none of them,
                // den keeps whatever value it had before.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;

                // The hour and weekday layout here matches the PC-time branch: weekday in the high
                // byte, BCD hour in the low byte.
                long timesync_B = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_B, 0x31);
                Thread.Sleep(500);

                // In manual mode, month and day of month share register 0x32, with the same BCD
                // layout as the PC branch.
                long timesync_C = (((Convert.ToInt16(TbSynchronizeMonth.Text)) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_C, 0x32);
                Thread.Sleep(500);

                // The year is again two BCD digits counted from 2000.
                long timesync_D = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_D, 0x33);
                Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Polling resumes after the last write and its pause, also when a step throws.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Each allowed bit ticks two checkboxes, because the heating and cooling names share
            // one bit.
            if ((bits & 0x01) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((bits & 0x02) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((bits & 0x04) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((bits & 0x08) > 0)
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            else
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            if ((bits & 0x10) > 0)
                Chb_PresenceMode_Allowed_Party.Checked = true;
            else
                Chb_PresenceMode_Allowed_Party.Checked = false;
        }

        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Register 44 holds one bit per editable item. Bit 9 (0x200) is not mapped to any
            // checkbox here.
            if ((bits & 0x01) > 0)
                Chb_EditModes_TempCorrection.Checked = true;
            else
                Chb_EditModes_TempCorrection.Checked = false;
            if ((bits & 0x02) > 0)
                Chb_EditModes_DayTemp.Checked = true;
            else
                Chb_EditModes_DayTemp.Checked = false;
            if ((bits & 0x04) > 0)
                Chb_EditModes_NightTemp.Checked = true;
            else
                Chb_EditModes_NightTemp.Checked = false;
            if ((bits & 0x08) > 0)
                Chb_EditModes_DepressTemp.Checked = true;
            else
                Chb_EditModes_DepressTemp.Checked = false;
            if ((bits & 0x10) > 0)
                Chb_EditModes_CoolingDayTemp.Checked = true;
            else
                Chb_EditModes_CoolingDayTemp.Checked = false;
            if ((bits & 0x20) > 0)
                Chb_EditModes_CoolingNightTemp.Checked = true;
            else
                Chb_EditModes_CoolingNightTemp.Checked = false;
            if ((bits & 0x40) > 0)
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            else
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            if ((bits & 0x80) > 0)
                Chb_EditModes_Time.Checked = true;
            else
                Chb_EditModes_Time.Checked = false;
            if ((bits & 0x100) > 0)
                Chb_EditModes_PresenceMode.Checked = true;
            else
                Chb_EditModes_PresenceMode.Checked = false;
            if ((bits & 0x400) > 0)
                Chb_EditModes_TimeProgram.Checked = true;
            else
                Chb_EditModes_TimeProgram.Checked = false;
        }

        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // In register 25, bit 8 enables regulation from digital input 1, and bit 10 selects
            // normally open.
            if ((bits & 0x100) > 0)
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            else
                CbInputsDI1regulationDI1.Text = "Regulation disable";
            if ((bits & 0x400) > 0)
                CbInputsNormalStateDI1.Text = "Normally open";
            else
                CbInputsNormalStateDI1.Text = "Normally close";
        }

        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 flags = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Bit 1 of register 9 is the manual overheat flag. Only the low byte of register 10 is
            // shown as its value.
            if ((flags & 0x02) > 0)
                Tb_Outputs_ManualOverheat.Checked = true;
            else
                Tb_Outputs_ManualOverheat.Checked = false;
            Int64 overrideValues = (UInt16)((CommunicationVariable)m100Variables[1])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            Tb_Outputs_ManualOverheat_Value.Text = Convert.ToString(overrideValues & 0xFF);
        }

        private void presencemode()
        {
            // Writes are suppressed while the enable states are being set, then restored at
            // the end.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 value = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Bit 0 of register 25 decides which of the two group-box pairs is enabled. The
            // enabled pairs are always mutually exclusive.
            if ((value & 0x01) > 0)
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }

        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Parity is checked in order: Odd overrides Even if both bits are set. "None" is shown
            // when neither parity bit is set.
            if ((bits & 0x01) > 0) CbSerialPortSettingsParity.Text = "Even";
            if ((bits & 0x02) > 0) CbSerialPortSettingsParity.Text = "Odd";
            if ((bits & 0x03) == 0) CbSerialPortSettingsParity.Text = "None";
            // Bit 2 selects the number of stop bits: set means two, clear means one.
            if ((bits & 0x04) > 0) CbSerialPortSettingsStopBits.Text = "Two";
            if ((bits & 0x04) == 0) CbSerialPortSettingsStopBits.Text = "One";
        }

        private void setmodes()
        {
            // Register 45 is the allowed-mode mask, the same register that allowedmodes reads.
            // Each bit enables its radio buttons and pictures: bit 0 Comfort/Day, bit 1
            // Precomfort/Night, bit 2 Economy/Depression, bit 3 Auto, bit 4 Party.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            if ((bits & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }
            if ((bits & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }
            if ((bits & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((bits & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((bits & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }

            // Register 22 holds the active modes, using the same bit layout as register 45. Each
            // paired radio button is checked from the same bit.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            bits = (UInt16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            if ((bits & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((bits & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((bits & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((bits & 0x08) > 0)
                Rb_PresenceMode_SET_Auto.Checked = true;
            else
                Rb_PresenceMode_SET_Auto.Checked = false;
            if ((bits & 0x10) > 0)
                Rb_PresenceMode_SET_Party.Checked = true;
            else
                Rb_PresenceMode_SET_Party.Checked = false;
        }

        void sortprogram()
        {
            // SCHEDULE holds seven day blocks starting at 54, 66, 78, 90, 102, 114 and 126. Each
            // block is six hour/minute pairs, so the first block uses indices 54..65.
            for (short j = 1; j < 11; j++)
            {
                // The body also increments i, so i advances by 2 and visits the hour slot of each
                // pair. The last comparison for this block is i=62 against i+2=64.
                for (short i = 54; i < 64; i++)
                {
                    // Pairs are ordered by hour only. Two pairs with the same hour keep their
                    // order even if the minutes are reversed.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // The minute is swapped together with its hour so that each pair stays
                        // intact.
                        long hh = SCHEDULE[i + 2];
                        long mm = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hh;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = mm;
                    }
                    i++;
                }
                // The body also increments j, so the outer loop runs 5 passes (j = 1, 3, 5, 7, 9).
                // Five bubble passes are enough to fully order six pairs.
                j++;
            }

            // This loop sorts the second day block, indices 66..77, the same way.
            for (short j = 1; j < 11; j++)
            {
                for (short i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hh = SCHEDULE[i + 2];
                        long mm = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hh;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = mm;
                    }
                    i++;
                }
                j++;
            }

            // This loop sorts the third day block, indices 78..89.
            for (short j = 1; j < 11; j++)
            {
                for (short i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hh = SCHEDULE[i + 2];
                        long mm = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hh;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = mm;
                    }
                    i++;
                }
                j++;
            }

            // This loop sorts the fourth day block, indices 90..101.
            for (short j = 1; j < 11; j++)
            {
                for (short i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hh = SCHEDULE[i + 2];
                        long mm = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hh;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = mm;
                    }
                    i++;
                }
                j++;
            }

            // This loop sorts the fifth day block, indices 102..113.
            for (short j = 1; j < 11; j++)
            {
                for (short i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hh = SCHEDULE[i + 2];
                        long mm = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hh;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = mm;
                    }
                    i++;
                }
                j++;
            }

            // This loop sorts the sixth day block, indices 114..125.
            for (short j = 1; j < 11; j++)
            {
                for (short i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hh = SCHEDULE[i + 2];
                        long mm = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hh;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = mm;
                    }
                    i++;
                }
                j++;
            }

            // This loop sorts the seventh day block, indices 126..137. SCHEDULE must have at least
            // 138 entries.
            for (short j = 1; j < 11; j++)
            {
                for (short i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hh = SCHEDULE[i + 2];
                        long mm = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hh;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = mm;
                    }
                    i++;
                }
                j++;
            }
        }

        private void temperature()
        {
            // Reads the block of 9 registers starting at 11. Index 0 is register 11, and indices 3
            // to 8 are registers 14 to 19. Indices 1 and 2 are not shown.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long value = (Int16)((CommunicationVariable)m100Variables[0])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            // Values are signed hundredths. For example, 2150 is shown as 21.50.
            Double temp = Convert.ToDouble(value) / 100;
            Tb_Temperature_SetTempCorrection.Text = (String.Format("{0:F2}", temp));
            //
            long dayHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[3])
              .GetInt64(ValueSelection.PresentationMask,
                  out attr, ValueTransformation.ProductionMask);
            Double dayHeatingTemp = Convert.ToDouble(dayHeatingTempRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = (String.Format("{0:F2}", dayHeatingTemp));

            long nightHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[4])
             .GetInt64(ValueSelection.PresentationMask,
                 out attr, ValueTransformation.ProductionMask);
            Double nightHeatingTemp = Convert.ToDouble(nightHeatingTempRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = (String.Format("{0:F2}", nightHeatingTemp));

            long depressionHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[5])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            Double depressionHeatingTemp = Convert.ToDouble(depressionHeatingTempRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = (String.Format("{0:F2}", depressionHeatingTemp));

            long dayCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[6])
                .GetInt64(ValueSelection.PresentationMask,
                    out attr, ValueTransformation.ProductionMask);
            Double dayCoolingTemp = Convert.ToDouble(dayCoolingTempRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = (String.Format("{0:F2}", dayCoolingTemp));

            long nightCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[7])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double nightCoolingTemp = Convert.ToDouble(nightCoolingTempRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = (String.Format("{0:F2}", nightCoolingTemp));

            long depressionCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[8])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double depressionCoolingTemp = Convert.ToDouble(depressionCoolingTempRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = (String.Format("{0:F2}", depressionCoolingTemp));

            // Re-registering starts a new block at register 32, so from here m100Variables[0]
            // refers to register 32, not 11.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            long minRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            // This value is divided by -100, so the register's sign is flipped for display. For
            // example, 300 shows as -3.00.
            Double minRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = (String.Format("{0:F2}", minRelativeTempCorrection));
            // The displayed text is kept in valueminreltempcorr. The same is done for the maximum
            // value below.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            long maxRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[1])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double maxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = (String.Format("{0:F2}", maxRelativeTempCorrection));
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            long minUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[2])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double minUserSettingsTemp = Convert.ToDouble(minUserSettingsTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = (String.Format("{0:F2}", minUserSettingsTemp));

            long maxUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[3])
               .GetInt64(ValueSelection.PresentationMask,
                   out attr, ValueTransformation.ProductionMask);
            Double maxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = (String.Format("{0:F2}", maxUserSettingsTemp));
        }
    
    }
}
