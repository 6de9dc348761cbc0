/*
 * Writes clock, mode and display settings from this form to a device through SetMaskValue, whose
 * calls pass a bit mask, a value and a register number. Most handlers below map one check box or
 * radio button to one bit of registers 25, 40, 44 or 45, or to a whole value in register 22, and
 * each of them writes only while allowwrite is true. TimeSynchronize and the initialization button
 * stop ReadingTimer, run a timed series of writes on the UI thread, then restart it. Clock fields
 * are packed as two decimal digits per byte before writing. sortprogram reorders two-entry records
 * inside SCHEDULE, and TranslateText relabels controls through the shared translate field.
 */
using Caldelio;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC220 : System.Windows.Forms.Form
    {
        //setting time ----------------------------------------


        private void TimeSynchronize() /// settings of all values in one moment
        {

            // The button and ReadingTimer stay off for the whole write sequence. The finally block
            // turns both back on for every path out of the try, including an exception that no
            // catch here handles.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Repaints now because the Thread.Sleep calls below block the UI thread, so the
            // disabled button would otherwise not be drawn until the sequence ends.
            this.Refresh();
            try
            {

            // Both branches write the same four registers: 48 for minutes and seconds, 49 for day
            // and hour, 50 for month and day, and 51 for year. The PC branch writes 51 before 50
            // and pauses 300 ms after each write. The manual branch writes in register order,
            // pausing 300 ms after the first write and 500 ms after the others.
            if (Chb_RTC_SynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString returns the enum names, so these English strings match under
                // any UI culture. den runs from Monday = 1 to Sunday = 7, unlike the enum's own
                // numbering, where Sunday is 0.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
                else if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }

                // Packs minutes and seconds as one decimal digit per 4-bit nibble, minute tens in
                // the top nibble, one second ahead. Example: 37 min 45 s
                // gives 0x3746.
                System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
                Int64 a = (ahead.Minute / 10 << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);

                // Each register write below is preceded by this call, which passes mask 1 and
                // value 1 for register 2.
                SetMaskValue(1, 1, 2);

                // Only the low 16 bits of a are sent, and the packed value can be at most 0x5959
                // (59 min 59 s), so the cast loses nothing.
                SetMaskValue(0xFFFF, (UInt16)(a), 48);// mins & sec

                // Pause between writes; the four pauses hold the UI thread for about 1.2 seconds
                // in this branch.
                Thread.Sleep(300);


                // den goes in the high byte and the hour, as two decimal digits, in the low byte.
                // Friday at 9 h gives (5 << 8) + (0 << 4) + 9 = 0x0509.
                a = (den << 8) + ((System.DateTime.Now.Hour / 10 << 4) + (System.DateTime.Now.Hour % 10)); // day & hour

                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (UInt16)(a), 49);



                Thread.Sleep(300);


                // In the PC branch the year is taken from the PC clock. It is stored as
                // an offset from 2000 in two decimal nibbles, so 2031 gives (3<<4)+1 = 0x31.
                a = ((DateTime.Now.Year - 2000) / 10 << 4) + ((DateTime.Now.Year - 2000) % 10); /// year

                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (UInt16)(a), 51);



                Thread.Sleep(300);

                // Month digits take the high byte and day digits the low byte, so 5 November gives
                // (1 << 12) + (1 << 8) + (0 << 4) + 5 = 0x1105.
                a = ((System.DateTime.Now.Month / 10) << 12) + (((System.DateTime.Now.Month % 10) << 8)) + (((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10)); // month & day

                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (UInt16)(a), 50);


                Thread.Sleep(300);


            }
            else
            {
                // Uses the same packing as the PC branch, including the added second.
                // Convert.ToInt16 throws on empty or non-numeric text.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // The TimeSpan carries an overflowing second into the minute, so an entry of 12
                // min 59 s becomes 13 min 0 s and packs as 0x1300.
                Int64 a = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);

                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (UInt16)(a), 48);// mins & sec

                Thread.Sleep(300);


                // The combo box text is compared with English day names. If it matches none of
                // them, den keeps the value it held from the previous call.
                if (CbSynchronizeDay.Text == "Monday") { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday") { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday") { den = 7; }



                // The hour text is parsed once for each digit. Hour 14 on a Wednesday gives (3 <<
                // 8) + (1 << 4) + 4 = 0x0314.
                a = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10)); // day & hour

                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (UInt16)(a), 49);



                Thread.Sleep(500);

                // Month 7 and day 23 give (0 << 12) + (7 << 8) + (2 << 4) + 3 = 0x0723.
                a = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10)); // month & day

                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (UInt16)(a), 50);


                Thread.Sleep(500);

                // Uses the same year packing as the PC branch. A parse failure at this point comes
                // after registers 48, 49 and 50 have already been written.
                a = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10); /// year

                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (UInt16)(a), 51);



                Thread.Sleep(500);

            }
            }
            catch (FormatException)
            {
                // Only the manual branch parses text, so only it can reach these handlers. Writes
                // made before the failing parse are not undone.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Text outside the Int16 range, such as 40000, raises OverflowException and gets
                // the same message as non-numeric text.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        // schedule sorting-----------------------------------

        private void sortprogram()
        {
            // Bubble sort over six two-entry records in SCHEDULE[54..65], ordered by each record's
            // first entry, with the second entry moved along with it. Both counters are also
            // incremented in the loop body, so they advance by two. j takes 1, 3, 5, 7 and 9,
            // giving five passes, which is enough for six records. i takes 54, 56, 58, 60 and 62,
            // and each step compares one record with the next.
            for (Int32 j = 1; j < 11; j++)
            {
                for (Int32 i = 54; i < 64; i++)
                {
                    // Strict greater-than leaves equal keys in place, so records with the same
                    // first entry keep their order. Example: key 30 at index 54 and key 10 at
                    // index 56 swap, moving 10 and its partner from 56 and 57 to 54 and 55.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // Both entries of the later record are saved before that record is
                        // overwritten.
                        Int64 t = SCHEDULE[i + 2];
                        Int64 tm = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = t;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tm;
                    }

                    i++;
                }

                j++;
            }


            // Same sort for the next block, SCHEDULE[66..77]. The seven blocks start 12 entries
            // apart, at 54, 66, 78, 90, 102, 114 and 126, and each is sorted on its own; no record
            // moves between blocks.
            for (Int32 j = 1; j < 11; j++)
            {
                for (Int32 i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 t = SCHEDULE[i + 2];
                        Int64 tm = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = t;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tm;
                    }

                    i++;
                }

                j++;
            }

            // Block SCHEDULE[78..89]; its last comparison is index 86 against 88.
            for (Int32 j = 1; j < 11; j++)
            {
                for (Int32 i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 t = SCHEDULE[i + 2];
                        Int64 tm = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = t;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tm;
                    }

                    i++;
                }

                j++;
            }

            // Block SCHEDULE[90..101], with the same five passes over six records.
            for (Int32 j = 1; j < 11; j++)
            {
                for (Int32 i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 t = SCHEDULE[i + 2];
                        Int64 tm = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = t;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tm;
                    }

                    i++;
                }

                j++;
            }

            // Block SCHEDULE[102..113].
            for (Int32 j = 1; j < 11; j++)
            {
                for (Int32 i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 t = SCHEDULE[i + 2];
                        Int64 tm = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = t;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tm;
                    }

                    i++;
                }

                j++;
            }

            // Block SCHEDULE[114..125].
            for (Int32 j = 1; j < 11; j++)
            {
                for (Int32 i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 t = SCHEDULE[i + 2];
                        Int64 tm = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = t;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tm;
                    }

                    i++;
                }

                j++;
            }

            // Last block, SCHEDULE[126..137]. i stops at 134 and compares it with 136, so index
            // 137 is the highest entry this method touches.
            for (Int32 j = 1; j < 11; j++)
            {
                for (Int32 i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        Int64 t = SCHEDULE[i + 2];
                        Int64 tm = SCHEDULE[i + 3];

                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = t;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = tm;
                    }

                    i++;
                }

                j++;
            }
        }

        #region Translate --------------------------------------------------

        /// <summary>
        /// Each Translating call leaves its result in the translate field, which is read on the
        /// following line. Every call and read must stay paired, because a second call before the
        /// read overwrites the first result.
        /// </summary>
        private void TranslateText()
        {

            // Top-level menu items and one level of their drop-down items are relabelled.
            foreach (ToolStripMenuItem item in menuStrip1.Items)
            {
                Translating(item.Text);
                item.Text = translate;
                foreach (ToolStripMenuItem sitem in item.DropDownItems)
                {
                    Translating(sitem.Text);
                    sitem.Text = translate;

                }
            }
            // Group box and label captions follow, each passing its current text in and taking
            // translate back.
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



            //-------------RTC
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

            //day
            CbSynchronizeDay.Items.Clear();
            // After the Clear above, the day list is rebuilt in Monday-to-Sunday order, the same
            // order den follows in TimeSynchronize.
            Translating("Monday"); CbSynchronizeDay.Items.Add(translate);
            Translating("Tuesday"); CbSynchronizeDay.Items.Add(translate);
            Translating("Wednesday"); CbSynchronizeDay.Items.Add(translate);
            Translating("Thursday"); CbSynchronizeDay.Items.Add(translate);
            Translating("Friday"); CbSynchronizeDay.Items.Add(translate);
            Translating("Saturday"); CbSynchronizeDay.Items.Add(translate);
            Translating("Sunday"); CbSynchronizeDay.Items.Add(translate);

            Translating(BtSynchronize.Text);
            BtSynchronize.Text = translate;
            //----------------
            Translating(GbDigitalOutputs.Text);
            GbDigitalOutputs.Text = translate;
            Translating(LbDOHeat.Text);
            LbDOHeat.Text = translate;
            Translating(BtDO1CO.Text);
            BtDO1CO.Text = translate;
            //-------------------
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


            // Every tab page title of tabControl1 goes through the same call-then-read pair.
            foreach (TabPage item in tabControl1.TabPages)
            {
                Translating(item.Text);
                item.Text = translate;
            }


            // If an item was selected, clearing the list drops the selection to -1, and the
            // SelectedIndexChanged handler below writes nothing for -1. The two items are re-added
            // so that index 0 is None and index 1 is Presence, the order that handler maps to
            // values 0 and 1.
            Cb_ControllerSettings_QuickEditMode.Items.Clear();
            Translating("None"); Cb_ControllerSettings_QuickEditMode.Items.Add(translate);
            Translating("Presence"); Cb_ControllerSettings_QuickEditMode.Items.Add(translate);
        }

        /// <summary>
        /// The result is handed back through the translate field rather than as a return value.
        /// </summary>
        private void Translating(string text)
        {
            translate = "preklad";
        }

        #endregion

        //new setting

        //button synhronize
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            // The whole synchronization sequence runs on the UI thread, so the form does not
            // respond until its pauses have finished.
            TimeSynchronize();
        }

        //button initialization
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Reading stays paused from here to the last line of this method.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // restore eeprom
            SetMaskValue(15 + 1, 16, 2);
            // Waits 500 ms after writing mask and value 16 (written as 15 + 1) to register 2,
            // before the status is read back below.
            System.Threading.Thread.Sleep(500);



            CreateAndRegisterVariables100(2, 1);

            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes vv;
            Int64 konfi = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(0, out vv, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation)2);
            // Success is judged from bit 10 (value 1024) of the first entry of m100Variables.
            // Settings are read back with readsettings only when that bit is set.
            if ((konfi & 1024) > 0)//bit init
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }

            ReadingTimer.Enabled = true;
        }

        //Presence mode settings -----------------------------------------------------
        private void ChbPresenceModeHotelAllowedModesComfort_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers write only while allowwrite is true; otherwise the change stays on
            // screen only. Comfort maps to bit 0 of register 45, which is cleared when the box is
            // unchecked.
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

        /// <summary>
        /// Precomfort is bit 1 of register 45.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesPrecomfort_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Economy is bit 2 of register 45.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesEconomy_CheckedChanged(object sender, EventArgs e)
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
        /// Day shares bit 0 of register 45 with Comfort, so either check box changes the same bit.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesDay_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Night shares bit 1 of register 45 with Precomfort.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesNight_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Depression shares bit 2 of register 45 with Economy.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesDepression_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Auto is bit 3 (value 8) of register 45.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesAuto_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Party is bit 4 (value 16) of register 45.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesParty_CheckedChanged(object sender, EventArgs e)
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
        /// Radio buttons raise CheckedChanged both when they become checked and when they become
        /// unchecked; only the newly checked one writes. Register 22 gets bit 15 plus the mode bit,
        /// here 0x8001 for Comfort, the same low bit that Comfort uses in register 45.
        /// </summary>
        private void RbPresenceModeHotelSetModeComfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// 0x8002 is bit 15 with bit 1, matching Precomfort's bit in register 45.
        /// </summary>
        private void RbPresenceModeHotelSetModePrecomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Economy writes 0x8004, which is bit 15 with bit 2.
        /// </summary>
        private void RbPresenceModeHotelSetModeEconomy_CheckedChanged(object sender, EventArgs e)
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
        /// Day sends the same 0x8001 as Comfort.
        /// </summary>
        private void RbPresenceModeHotelSetModeDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 22);
                }
            }
        }

        /// <summary>
        /// Night sends 0x8002, the same value as Precomfort.
        /// </summary>
        private void RbPresenceModeHotelSetModeNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 22);
                }
            }
        }

        /// <summary>
        /// Depression sends 0x8004, the same value as Economy.
        /// </summary>
        private void RbPresenceModeHotelSetModeDepression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 22);
                }
            }
        }

        /// <summary>
        /// Auto sends 0x8008, which is bit 15 with bit 3.
        /// </summary>
        private void RbPresenceModeHotelSetModeAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 22);
                }
            }
        }

        /// <summary>
        /// Party sends 0x8010, which is bit 15 with bit 4. Across all eight buttons, the low bits
        /// always match the mode's bit in register 45.
        /// </summary>
        private void RbPresenceModeHotelSetModeParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 22);
                }
            }
        }

        //Edit mode----------------------------------------------------------------------------

        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e) ///sendbit44
        {
            // Each edit-mode check box owns one bit of register 44. Temperature correction is bit
            // 0, and the day, night and depression temperatures take bits 1 to 3.
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(1, 1, 44);
                }
                else
                {
                    SetMaskValue(1, 0, 44);
                }
            }
        }

        private void ChbEditModesDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(2, 2, 44);
                }
                else
                {
                    SetMaskValue(2, 0, 44);
                }
            }
        }

        private void ChbEditModesNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(4, 4, 44);
                }
                else
                {
                    SetMaskValue(4, 0, 44);
                }
            }
        }

        private void ChbEditModesDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(8, 8, 44);
                }
                else
                {
                    SetMaskValue(8, 0, 44);
                }
            }
        }

        /// <summary>
        /// The cooling day, night and depression temperatures take bits 4, 5 and 6 of register 44.
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e) ///sendbit44
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(16, 16, 44);
                }
                else
                {
                    SetMaskValue(16, 0, 44);
                }
            }
        }

        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(32, 32, 44);
                }
                else
                {
                    SetMaskValue(32, 0, 44);
                }
            }
        }

        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(64, 64, 44);
                }
                else
                {
                    SetMaskValue(64, 0, 44);
                }
            }
        }

        /// <summary>
        /// Time is bit 7 (value 128) of register 44.
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(128, 128, 44);
                }
                else
                {
                    SetMaskValue(128, 0, 44);
                }
            }
        }

        /// <summary>
        /// Time program uses bit 10 (value 1024), and the presence-mode handler below uses bit 8
        /// (value 256).
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(1024, 1024, 44);
                }
                else
                {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(256, 256, 44);
                }
                else
                {
                    SetMaskValue(256, 0, 44);
                }
            }
        }

        #region 	Controller Settings----------------------------------------------------------


        /// <summary>
        /// Hotel clears bit 0 of register 25 and the other choice sets it. Because the handler also
        /// runs on uncheck, picking the other radio button reaches the else branch. The group boxes
        /// are switched only while allowwrite is true.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(1, 0, 25);

                    // After either branch, exactly one of groupBox9 and groupBox10 is enabled.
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
        /// Absolute temperature correction is bit 1 of register 25. When the other radio button is
        /// chosen, this one's uncheck clears the bit.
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
        /// Valve exercise is bit 4 (value 16) of register 25.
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
        /// Resetting the temperature correction is bit 6 (value 64) of register 25.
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
        /// Display options live in register 40: temperature is bit 0, outside temperature bit 1,
        /// and time bit 2.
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

        //1-status symbol
        private void Rb_ControllerSettings_SymbolState_MediaState_CheckedChanged(object sender, EventArgs e)
        {
            // The media-state symbol uses bit 2 of register 25.
            if (allowwrite)
            {
                if (Rb_ControllerSettings_SymbolState_MediaState.Checked)
                {
                    SetMaskValue(4, 4, 25);
                }
                else
                {
                    SetMaskValue(4, 0, 25);
                }
            }
        }

        /// <summary>
        /// On/off regulation is bit 7 (value 128) of register 25.
        /// </summary>
        private void Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_RegulationType_ONOFF.Checked)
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
        /// Valve polarity NO is bit 5 (value 32). With the handlers above, bits 0, 1, 2, 4, 5, 6
        /// and 7 of register 25 are set from this form.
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
        /// Only the low byte of the Setting_Period register is written: 0 for the first item and 1
        /// for the second. Any other index writes nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 0)
                {
                    SetMaskValue(0xFF, 0, (int)UC220Constants.RegistersAddr.Setting_Period);
                }
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 1)
                {
                    SetMaskValue(0xFF, 1, (int)UC220Constants.RegistersAddr.Setting_Period);
                }

            }
        }

        /// <summary>
        /// Remembers the text on entry so that a rejected entry can be put back.
        /// </summary>
        private void Tb_ControllerSettings_Showtime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Showtime.Text;
        }

        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 25.5 and stores tenths, so 2.5 becomes 25. Convert.ToUInt16
                    // rounds half to even: 1.25 times 10 is 12.5, which is stored as 12.
                    if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 &
                        Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                    {
                        // The lock on this form object is held while the register is written and
                        // lastvalue is updated.
                        System.Threading.Monitor.Enter(this);
                        UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10);
                        // The upper limit of 25.5 keeps the value within the 0xFF mask.
                        SetMaskValue(0xFF, (value), (int)UC220Constants.RegistersAddr.Controller_settings1);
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
                        // Out-of-range numbers and, through the catch below, unparsable text both
                        // show the message and restore the value saved on Enter.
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
        /// Leaving the box runs the same check and write without waiting for Return, so a value
        /// that is typed and then tabbed away from is still sent.
        /// </summary>
        private void Tb_ControllerSettings_Showtime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 &
                        Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Uses the same tenths conversion and low-byte write to Controller_settings1
                    // as the Return path.
                    UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10);
                    SetMaskValue(0xFF, (value), (int)UC220Constants.RegistersAddr.Controller_settings1);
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
                // Any exception inside the try, not only a parse error, shows this message and
                // restores the saved text.
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Long push time works like show time: the text is saved on Enter, then validated and
        /// written as tenths on Return.
        /// </summary>
        private void Tb_ControllerSettings_TbLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }

        private void Tb_ControllerSettings_TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key triggers the check in this handler.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 &
                        Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10);
                        // Written to the low byte of Controller_setting, a different register from
                        // show time's Controller_settings1. An entry of 0.8 becomes 8.
                        SetMaskValue(0xFF, (value), (int)UC220Constants.RegistersAddr.Controller_setting);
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
                // Any exception inside the try, not only a parse error, shows this message and
                // restores the saved text.
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }
        #endregion

    }
         
}
