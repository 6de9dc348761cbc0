/*
 * Settings and time-setting code for the controller form. Each checkbox, radio button and combobox
 * handler here sets or clears bits in one device register through SetMaskValue, but only while
 * allowwrite is true. TimeSynchronize and the eeprom initialization pause ReadingTimer while they
 * run several writes with pauses between them. The two time text boxes share lastvalue to roll
 * back bad input. TranslateText reads its result from the translate field, which Translating
 * fills, and sortprogram reorders seven blocks of pairs in the SCHEDULE array in place.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using Display_V2;

namespace Caldelio
{
    public partial class FormUC120 : Form
    {   

        #region Function


        /// <summary>
        /// Writes the real-time clock as four packed-BCD words, taking the values either from the
        /// PC clock or from the text boxes. Every field write is preceded by setting bit 0x0001 of
        /// register 0x2 and followed by a pause. The writes run on the UI thread, so the form stays
        /// blocked for about 1.2 s in the PC path and 2 s in the manual path.
        /// </summary>
        void TimeSynchronize()
        {
            // The button and polling are switched off first so no second click or timer read lands
            // between the paired register writes; the finally block turns both back on.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints at once, so the disabled button shows before the Thread.Sleep calls
            // block the message loop.
            this.Refresh();
            try
            {

            // When the PC-time box is checked, every value comes from DateTime.Now and the text
            // boxes are ignored.
            if (Chb_RTC_SynchronizePCTime.Checked == true)
            {
                // DayOfWeek.ToString() gives the enum's fixed English names whatever the culture,
                // so one branch always matches; Sunday becomes 7 here rather than the enum's 0.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                //minuty, sekundy
                DateTime ahead = DateTime.Now.AddSeconds(1);
                // Packs minutes and seconds as four BCD nibbles, for example 37 min 5 s gives
                // (3<<12)+(7<<8)+(0<<4)+5 = 0x3705. The time is taken one second ahead of now, so
                // 37:59 becomes minute 38, second 0, which is 0x3800.
                long timesync_A = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Bit 0x0001 of register 0x2 is set before each of the four field writes, never
                // just once for the whole sequence.
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_A, 0x30);
                // The PC path waits 300 ms after each field, against 500 ms in the manual path for
                // the last three fields.
                Thread.Sleep(300);

                //den hodiny
                long timesync_B = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));
                // timesync_B holds the day number in the high byte and the hour as two BCD digits
                // in the low byte, for example Wednesday at 14 h gives (3<<8)+(1<<4)+4 = 0x0314.
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_B, 0x31);
                Thread.Sleep(300);

                //rok
                long timesync_C = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                // timesync_C keeps only the two-digit year as BCD, for example 2024 gives 24,
                // which is (2<<4)+4 = 0x24. It is written to 0x33 before the month/day word goes
                // to 0x32; the manual path writes 0x32 first.
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_C, 0x33);
                Thread.Sleep(300);

                //mesiac cislo dna
                long timesync_D = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                // The month goes in the high byte and the day of the month in the low byte, both
                // as BCD, for example 7 and 9 give 0x0709.
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_D, 0x32);
                Thread.Sleep(300);
            }

            else
            {
                //minuty, sekundy
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // The TimeSpan adds one second to the typed seconds and normalises the overflow.
                // Minute 12, second 59 becomes 13:00, packed as 0x1300. Minute 59, second 59
                // becomes one hour, so Minutes reads 0 and the word is 0x0000. An empty or
                // non-numeric box makes Convert.ToInt16 throw FormatException, and a value outside
                // the short range throws OverflowException.
                long timesync_A = (((entered.Minutes) / 10) << 12) + ((entered.Minutes % 10) << 8) + (((entered.Seconds) / 10) << 4) + ((entered.Seconds % 10));
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_A, 0x30);
                Thread.Sleep(300);

                // The combobox text must equal one of the seven English names exactly. If it
                // matches none, den keeps whatever value it held from the last call.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;

                // The hour box is parsed twice, once for each BCD digit; an hour of 8 gives 0x08
                // in the low byte.
                long timesync_B = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_B, 0x31);
                Thread.Sleep(500);

                // This word goes to 0x32 with the month in the high byte and the typed day number
                // in the low byte, the same layout as the PC path.
                long timesync_C = (((Convert.ToInt16(TbSynchronizeMonth.Text)) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_C, 0x32);
                Thread.Sleep(500);

                // The year has 2000 subtracted before BCD packing, so the box must hold the full
                // four-digit year; 2031 gives 0x31.
                long timesync_D = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 0x2);
                SetMaskValue(0xFFFF, (ushort)timesync_D, 0x33);
                Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // This and the OverflowException handler show the same message. Fields written
                // before the failing parse stay written on the device.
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

        //---------------------------------------------------------------------------

        void sortprogram()
        {
            // The outer counter advances twice per pass (loop step plus the j++ at the bottom), so
            // j takes 1, 3, 5, 7 and 9: five passes.
            for (short j = 1; j < 11; j++)
            {
                // The inner index also steps by two, visiting 54, 56, 58, 60 and 62. Each
                // comparison reaches two slots ahead, so entries 54 to 65 are covered: six pairs,
                // each made of a key at an even offset and its companion value. Five passes over
                // six keys are enough for a full bubble sort.
                for (short i = 54; i < 64; i++)
                {
                    // Only the key is compared and the swap happens only on strictly greater, so
                    // pairs with equal keys keep their order whatever their companion values are.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Both halves of the following pair are saved before being overwritten, so
                        // key and companion move together. For example
                        // [54]=8,[55]=30,[56]=6,[57]=0 becomes [54]=6,[55]=0,[56]=8,[57]=30.
                        long hh = SCHEDULE[i + 2];
                        long mm = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hh;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = mm;
                    }
                    // This extra increment, together with the loop's own i++, moves i from one
                    // pair to the next.
                    i++;
                }
                j++;
            }

            // The same five-pass sort on the next block of six pairs, entries 66 to 77. Each later
            // block starts 12 entries further on, ending with 126 to 137.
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

            for (short j = 1; j < 11; j++)
            {
                // The block at 78 to 89 is sorted independently. No pair ever moves across the
                // boundary into a neighbouring block.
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

            for (short j = 1; j < 11; j++)
            {
                // The block at 102 to 113 follows the same pattern; changing the pair count would
                // require changing both the loop bounds and the pass count.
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

            for (short j = 1; j < 11; j++)
            {
                // Last block, entries 126 to 137; index 136 is the highest ever read, through
                // SCHEDULE[i + 3] when i is 132... the inner loop stops at 134, so the last
                // comparison reads 134 and 136 and swaps up to 137.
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

        #endregion

        #region Translate


        //---------------------------------------------------------------------
        //---------------------------Change language---------------------------
        //---------------------------------------------------------------------

        //--------------Translate text in app-------------
        void TranslateText()
        {
            //--------Naplnenie ToolStripMenu
            foreach (ToolStripMenuItem toolitem in menuStrip1.Items)
            {
                // Translating puts its result in the shared translate field rather than returning
                // it, so each call must be read right after it, before the next call overwrites
                // the field.
                Translating(toolitem.Text);
                toolitem.Text = translate;
                // Every drop-down entry of each top-level menu item is handled as a
                // ToolStripMenuItem. Only one level of submenus is translated.
                foreach (ToolStripMenuItem toolitem2 in toolitem.DropDown.Items)
                {
                    Translating(toolitem2.Text);
                    toolitem2.Text = translate;
                }
            }

            // Nastavenie

            Translating(GbSettings.Text);
            GbSettings.Text = translate;
            Translating(LbFirmware.Text);
            LbFirmware.Text = translate;
            Translating(LbAddress.Text);
            LbAddress.Text = translate;
            Translating(LbNewAddress.Text);
            LbNewAddress.Text = translate;
            Translating(LbBaudrate.Text);
            LbBaudrate.Text = translate;
            Translating(BtWriteAllToEeprom.Text);
            BtWriteAllToEeprom.Text = translate;

            // Nastavenie casu
            Translating(GbRTC.Text);
            GbRTC.Text = translate;
            Translating(LbTime.Text);
            LbTime.Text = translate;
            Translating(LbDay.Text);
            LbDay.Text = translate;
            Translating(LbDate.Text);
            LbDate.Text = translate;
            Translating(Chb_RTC_SynchronizePCTime.Text);
            Chb_RTC_SynchronizePCTime.Text = translate;

            //Naplnenie combobox CbSynchronizeDay
            CbSynchronizeDay.Items.Clear();
            // The day combobox is rebuilt with translated names in Monday to Sunday order. The
            // manual sync path in TimeSynchronize compares its Text against the English names.
            Translating("Monday");
            CbSynchronizeDay.Items.Add(translate);
            Translating("Tuesday");
            CbSynchronizeDay.Items.Add(translate);
            Translating("Wednesday");
            CbSynchronizeDay.Items.Add(translate);
            Translating("Thursday");
            CbSynchronizeDay.Items.Add(translate);
            Translating("Friday");
            CbSynchronizeDay.Items.Add(translate);
            Translating("Saturday");
            CbSynchronizeDay.Items.Add(translate);
            Translating("Sunday");
            CbSynchronizeDay.Items.Add(translate);
            
            Translating(BtSynchronize.Text);
            BtSynchronize.Text = translate;

            // Okno data

            Translating(LbPIDHeat.Text);
            LbPIDHeat.Text = translate;
            Translating(LbPIDCool.Text);
            LbPIDCool.Text = translate;
            Translating(LbSetpointHeat.Text);
            LbSetpointHeat.Text = translate;
            Translating(LbSetpointCool.Text);
            LbSetpointCool.Text = translate;
            Translating(LbActualTemp.Text);
            LbActualTemp.Text = translate;
            Translating(LbOutsideTemp.Text);
            LbOutsideTemp.Text = translate;
            Translating(LbActualMode.Text);
            LbActualMode.Text = translate;
            Translating(LbTempCorrection.Text);
            LbTempCorrection.Text = translate;

            // All tab page captions are translated in a single loop, unlike the controls above,
            // which are listed one by one.
            foreach (TabPage tabpg in tabControl1.TabPages)
            {
                Translating(tabpg.Text);
                tabpg.Text = translate;
            }
            // The entries are re-added in the order None, Presence, so index 0 and index 1 keep
            // the meaning that the SelectedIndexChanged handler writes to register 0x2A.
            Cb_ControllerSettings_QuickEditMode.Items.Clear();
            Translating("None");
            Cb_ControllerSettings_QuickEditMode.Items.Add(translate);
            Translating("Presence");
            Cb_ControllerSettings_QuickEditMode.Items.Add(translate);
        }

        //----------text translating----------
        void Translating(string text)
        {
            // The passed text is not read; the field gets the same value on every call.
            translate = "preklad";
        }

        #endregion

        #region Events

        //-------------------------------------------------------------
        //---------------------------Events----------------------------
        //-------------------------------------------------------------

        //---------------------------------------------------------------------
        //-------------------------Communication window--------------------------
        //---------------------------------------------------------------------
        //Time synchronize
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            // All of the synchronisation work, including pausing and resuming polling, is done
            // inside TimeSynchronize.
            TimeSynchronize();
        }

        //-------------------------------------------------------------------------
        //-------------------------------------------------------------------------
        //-------------------------------------------------------------------------
        //Initialization eeprom
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling stays off for the whole init-and-check sequence and is resumed at the end.
            ReadingTimer.Enabled = false;
            // Appending an empty string leaves the log text unchanged; the status line follows.
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            // Setting bit 0x0010 of register 0x2 starts the init, and the device is given 500 ms
            // before its status is read back.
            SetMaskValue(0x0010, 0x0010, 0x2);
            Thread.Sleep(500);

            // The status is read through a freshly registered variable set, and its first element
            // is checked below.
            CreateAndRegisterVariables100(2, 1);

            // The status item is refreshed from the driver before the value is read.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rva;
            // The value is read as a 64-bit integer after raw-to-engineering conversion, then
            // tested for a single bit.
            long status = m100Variables[0].GetInt64(ValueSelection.SourceValue, out rva, ValueTransformation.RawToEGU);

            // Only bit 0x0400 matters, for example a status of 0x0401 gives 0x0400 and passes,
            // while 0x0001 fails. On success the settings are read back so the form shows the
            // device's values.
            if ((status & 0x0400) > 0) //initialization eeprom is done
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");

            // A failed init still resumes polling, since only the log message differs between the
            // two outcomes.
            ReadingTimer.Enabled = true;
        }

        
        #endregion

        #region "Changed Event"


        //-----------------------------------------------------------------------------
        //-----------------------Registration Window-FUNCTION TOOLBOX------------------
        //-----------------------------------------------------------------------------

        #region PRESENCE MODE
     
        // Mod pritomnosti
        private void ChbPresenceModeHotelAllowedModesComfort_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, toggling the box only changes the control and sends
            // nothing. Each handler in these regions uses the same guard.
            if (allowwrite == true)
            {
                // Passing the bit as both the first and second argument sets it in register 0x2D;
                // passing 0 as the second argument clears just that bit and leaves the others.
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true) SetMaskValue(0x0001, 0x0001, 0x2D);
                else SetMaskValue(0x0001, 0x0000, 0x2D);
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
        
        private void ChbPresenceModeHotelAllowedModesEconomy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true) SetMaskValue(0x0004, 0x0004, 0x2D);
                else SetMaskValue(0x0004, 0x0000, 0x2D);
            }
        }

        private void ChbPresenceModeHotelAllowedModesDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Day uses bit 0x0001 of 0x2D, the same bit as Comfort, and Night and Depression
                // likewise share bits with Precomfort and Economy. Toggling either box of a pair
                // writes the same bit.
                if (Chb_PresenceMode_Allowed_Day.Checked == true) SetMaskValue(0x0001, 0x0001, 0x2D);
                else SetMaskValue(0x0001, 0x0000, 0x2D);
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

        private void ChbPresenceModeHotelAllowedModesDepression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true) SetMaskValue(0x0004, 0x0004, 0x2D);
                else SetMaskValue(0x0004, 0x0000, 0x2D);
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

        private void ChbPresenceModeHotelAllowedModesParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true) SetMaskValue(0x0010, 0x0010, 0x2D);
                else SetMaskValue(0x0010, 0x0000, 0x2D);
            }
        }

        //današný mod

        private void RbPresenceModeHotelSetModeComfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Radio buttons also raise CheckedChanged when they become unchecked. Writing only
                // on Checked gives a single write per switch, and it replaces the whole 0x16 word
                // with 0x8000 plus the mode bit, here 0x8001.
                if (Rb_PresenceMode_SET_Comfort.Checked) SetMaskValue(0xFFFF, 0x8001, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModePrecomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked) SetMaskValue(0xFFFF, 0x8002, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeEconomy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked) SetMaskValue(0xFFFFF, 0x8004, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Day writes 0x8001, the same word as Comfort; Night and Depression match
                // Precomfort and Economy in the same way.
                if (Rb_PresenceMode_SET_Day.Checked) SetMaskValue(0xFFFF, 0x8001, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked) SetMaskValue(0xFFFF, 0x8002, 0x16);
            }
        }
        
        private void RbPresenceModeHotelSetModeDepression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked) SetMaskValue(0xFFFF, 0x8004, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Auto sends 0x8008 and Party sends 0x8010, continuing the one-bit-per-mode
                // pattern in the low byte.
                if (Rb_PresenceMode_SET_Auto.Checked) SetMaskValue(0xFFFF, 0x8008, 0x16);
            }
        }

        private void RbPresenceModeHotelSetModeParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked) SetMaskValue(0xFFFF, 0x8010, 0x16);
            }
        }

        #endregion

        #region EDIT MODES

        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Register 0x2C holds one bit per editable item: 0x0001 through 0x0080 for the
                // first eight boxes, then 0x0400 for the time program and 0x0100 for presence
                // mode.
                if (Chb_EditModes_TempCorrection.Checked == true) SetMaskValue(0x0001, 0x0001, 0x2C);
                else SetMaskValue(0x0001, 0x0000, 0x2C);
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

        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked == true) SetMaskValue(0x0004, 0x0004, 0x2C);
                else SetMaskValue(0x0004, 0x0000, 0x2C);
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

        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true) SetMaskValue(0x0010, 0x0010, 0x2C);
                else SetMaskValue(0x0010, 0x0000, 0x2C);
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

        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true) SetMaskValue(0x0040, 0x0040, 0x2C);
                else SetMaskValue(0x0040, 0x0000, 0x2C);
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

        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The time-program box uses 0x0400, not the next free bit after 0x0080.
                if (Chb_EditModes_TimeProgram.Checked == true) SetMaskValue(0x0400, 0x0400, 0x2C);
                else SetMaskValue(0x0400, 0x0000, 0x2C);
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

        #endregion

        #region CONTROLLER SETTINGS

        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Bit 0x0001 of 0x19 is cleared for hotel and set for timer. Only the matching
                // group box stays enabled, and the group boxes change only when allowwrite is
                // true.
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
        
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The other handlers in this region share register 0x19, each owning one bit:
                // 0x0002 temperature correction, 0x0004 symbol state, 0x0010 valve exercise,
                // 0x0020 valve polarity, 0x0040 correction reset, 0x0080 regulation type.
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

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                    SetMaskValue(0x0040, 0x0040, 0x19);  // Reset temperature correction: ENABLE
                else SetMaskValue(0x0040, 0x0000, 0x19); // Reset temperature correction: DISABLE
            }
        }

        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Register 0x28 holds three display flags: 0x0001 room temperature, 0x0002 outside
                // temperature, 0x0004 time.
                if (Chb_ControllerSettings_Showmode_Temp.Checked == true) SetMaskValue(0x0001, 0x0001, 0x28); // show room temperature On
                else SetMaskValue(0x0001, 0x0000, 0x28);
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

        private void Chb_ControllerSettings_Showmode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_Showmode_Time.Checked == true) SetMaskValue(0x0004, 0x0004, 0x28); // show local time On
                else SetMaskValue(0x0004, 0x0000, 0x28);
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

        private void Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_RegulationType_ONOFF.Checked == true) SetMaskValue(0x0080, 0x0080, 0x19); // Regulation type : ONOF
                else SetMaskValue(0x0080, 0x0000, 0x19);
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

        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Only the low byte of 0x2A is written, 0 for None and 1 for Presence. Any other
                // index, such as -1 when nothing is selected, sends nothing.
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 0) SetMaskValue(0x00FF, 0x0000, 0x2A); // Quick Edit Mode - None
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 1) SetMaskValue(0x00FF, 0x0001, 0x2A); // Quick Edit Mode - Presence mode
            }
        }

        private void Tb_ControllerSettings_Showtime_Enter(object sender, EventArgs e)
        {
            // lastvalue holds the text the box had when focus arrived, and invalid input is rolled
            // back to it. The long-push box uses the same field, so whichever box was entered last
            // owns it.
            lastvalue = Tb_ControllerSettings_Showtime.Text;
        }

        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return do nothing here; the value is checked and sent only on
                // Return or when focus leaves.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value is scaled by ten and rounded by Convert.ToInt64, which rounds
                        // halves to even. So 2.5 gives 25, 25.5 gives 255, and 1.25 gives 12.5,
                        // which becomes 12.
                        ushort valuecastup = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10));
                        // Only the low byte of register 0x29 is replaced, through mask 0x00FF.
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
                        // Out-of-range input is replaced by the last accepted or entered text
                        // without any write.
                        Tb_ControllerSettings_Showtime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures, such as letters or an empty box, end here with the same message
                // and rollback as out-of-range input.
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
                // The same check and scaling as on Return, applied when focus leaves. After a
                // Return the same value is therefore sent a second time when the box loses focus.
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

        private void Tb_ControllerSettings_TbLongPushTime_Enter(object sender, EventArgs e)
        {
            // From here on the long-push box repeats the show-time logic, but writes to the low
            // byte of register 0x2B.
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }

        private void Tb_ControllerSettings_TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Scaled by ten as for show time, so 0.8 becomes 8 and 25.5 becomes 255.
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
                // On leave the text is validated and written again regardless of whether Return
                // already sent it.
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
                // A parse failure on leave restores lastvalue, which for this box is the text it
                // held on Enter or after its last accepted write.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }

        #endregion

        #endregion
    }
}
