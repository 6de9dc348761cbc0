/*
 * Turns edits on a Windows Forms settings screen into masked register writes through SetMaskValue,
 * and packs or sorts the data those registers use. Setting the clock packs minute, second,
 * weekday, hour, date and year as BCD into registers 48 to 51, taken either from the PC clock or
 * from typed fields, and pauses on the UI thread after each write. Each checkbox, radio button,
 * combo box or text box handler maps its control to one bit or byte of registers 22, 25 and 40 to
 * 45, and sends only while the allowwrite field is true. A bubble sort orders SCHEDULE entries as
 * key and companion pairs inside seven fixed index blocks. Caption translation runs each text
 * through Translating, which hands its result back in the translate field. The fields den,
 * translate and lastvalue carry values from the call that sets them to the code that reads them,
 * so the order of those steps matters.
 */
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Caldelio
{ 
    public partial class Form_id_F04A_fw_0134 : Form
    {
        #region Time synchronization with PC
        /// <summary>
        /// Sends the clock in four register writes, minutes and seconds first. The button and
        /// ReadingTimer are switched off at the start and back on in finally. The pauses block the
        /// UI thread for 4 × 300 = 1200 ms when the PC clock is used, and for 300 + 3 × 500 = 1800
        /// ms when the typed fields are used.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Repaints at once, so the disabled button is drawn before the pauses below hold the
            // UI thread.
            Refresh();
            try
            {
            if (Chb_RTC_SynchronizePCTime.Checked)
            {
                // Maps the weekday to 1 for Monday up to 7 for Sunday, matched on the English enum
                // name from DayOfWeek.ToString(). The number is stored in the den field and goes
                // out in the high byte of register 49.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }
                // The time goes out as packed BCD, one decimal digit per nibble, one second
                // ahead. For 14:37:42 the register gets
                // 0x3743.
                DateTime next = DateTime.Now.AddSeconds(1);
                // The largest possible result is 0x5959, so the value always fits the 16-bit word
                // it is cast to below.
                long writeValue = ((next.Minute / 10) << 12) +
                            ((next.Minute % 10) << 8) +
                            ((next.Second / 10) << 4) +
                            (next.Second % 10);
                // The same call first sets bit 0 of register 2 with mask 1 and value 1, and this
                // happens before every one of the eight data writes in this method.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (ushort)writeValue, 48);
                // Each pause comes before the next field is built, so the hour, year and date
                // below are read from DateTime.Now after the pause.
                Thread.Sleep(300);
                // Weekday goes in the high byte and the BCD hour in the low byte, so Wednesday at
                // 09 gives (3<<8)+0x09 = 0x0309. The hour comes from DateTime.Now at this point,
                // not from next, about 300 ms after the minute was taken.
                writeValue = (den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (ushort)writeValue, 49);
                Thread.Sleep(300);
                // Only two year digits are stored, as the offset from 2000 in BCD. 2024 gives
                // (2<<4)+4 = 0x24. The year comes from the PC clock in PC-time mode.
                writeValue = (((DateTime.Now.Year - 2000) / 10) << 4) +
                    ((DateTime.Now.Year - 2000) % 10);
                // With the PC clock the year goes to register 51 before month and day go to
                // register 50. The typed-field branch below writes them in the opposite order.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (ushort)writeValue, 51);
                Thread.Sleep(300);
                // Month BCD fills the high byte and day BCD fills the low byte, so 25 December
                // gives 0x1225 and 7 March gives 0x0307.
                writeValue = ((DateTime.Now.Month / 10) << 12) +
                             ((DateTime.Now.Month % 10) << 8) +
                             (((DateTime.Now.Day / 10) << 4) +
                              (DateTime.Now.Day % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (ushort)writeValue, 50);
                Thread.Sleep(300);
            }

            else
            {
                // Adds one second through the TimeSpan constructor, which carries overflow upward.
                // An entry of 12 minutes 59 seconds becomes 13:00 and sends 0x1300. An entry of
                // 59:59 becomes one hour with Minutes 0 and Seconds 0, so 0x0000 is sent and the
                // carried hour is dropped. Convert.ToInt16 throws FormatException on text that is
                // not a number and OverflowException outside -32768 to 32767, and both are caught
                // below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long writeValue = ((entered.Minutes / 10) << 12) +
                    ((entered.Minutes % 10) << 8) +
                    ((entered.Seconds / 10) << 4) +
                    (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (ushort)writeValue, 48);
                Thread.Sleep(300);
                // The chosen text is compared only with these English day names. If it matches
                // none of them, den keeps the value it held from an earlier call.
                if (CbSynchronizeDay.Text == "Monday") { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday") { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday") { den = 7; }
                // The hour text is parsed once for each digit. Friday at 7 gives (5<<8)+0x07 =
                // 0x0507.
                writeValue = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) +
                                           (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (ushort)writeValue, 49);
                Thread.Sleep(500);
                // Day of month comes from TbSynchronizeDaynumber. Month 10 puts BCD 0x10 in the
                // high byte, not 0x0A, so October 3 sends 0x1003.
                writeValue = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) +
                             ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) +
                             (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) +
                              (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (ushort)writeValue, 50);
                Thread.Sleep(500);
                // Expects a full year. 2031 gives 0x31, but 31 gives 31 - 2000 = -1969, which
                // packs to -3145 and wraps to 0xF3B7 in the ushort cast.
                writeValue = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) +
                    ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xFFFF, (ushort)writeValue, 51);
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // A failed parse stops the sequence at that field, and writes sent before it are
                // not undone. With a bad hour text, minutes and seconds have already been written
                // to register 48.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Shows the same message for numbers outside the Int16 range.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on every exit path, including exceptions of other types, which still
                // propagate once this block has finished.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
        #endregion Time synchronization with PC

    #region Sort program
    /// <summary>
    /// Bubble-sorts seven blocks of SCHEDULE, each with six pairs in twelve slots: 54–65, 66–77,
    /// 78–89, 90–101, 102–113, 114–125 and 126–137. The first slot of a pair is the key and the
    /// second slot moves with it, so SCHEDULE must hold at least 138 entries. The test is strict,
    /// so pairs with equal keys are never swapped and keep their order.
    /// </summary>
    private void sortprogram()
        {
            // The extra increment at the end of the body makes the pass counter take 1, 3, 5, 7,
            // 9, which gives five passes, enough for a bubble sort of six pairs.
            for (int i2 = 1; i2 < 11; i2++)
            {
                // Counter also steps by two, once in the loop header and once in the body. It
                // takes 54, 56, 58, 60 and 62, so each pass makes five neighbouring key
                // comparisons.
                for (int Counter = 54; Counter < 64; Counter++)
                {                                                                       
                    // Worked pass: keys 30, 10, 20 at slots 54, 56, 58 become 10, 30, 20 after the
                    // first compare and 10, 20, 30 after the second, with each companion moving
                    // alongside its key.
                    if (SCHEDULE[Counter] > SCHEDULE[Counter + 2])
                    {
                        // Both slots of the later pair are saved before they are overwritten, so
                        // the key and its companion change places together.
                        long temp = SCHEDULE[Counter + 2];
                        long temp2 = SCHEDULE[Counter + 3];
                        SCHEDULE[Counter + 2] = SCHEDULE[Counter];
                        SCHEDULE[Counter] = temp;
                        SCHEDULE[Counter + 3] = SCHEDULE[Counter + 1];
                        SCHEDULE[Counter + 1] = temp2;
                    }
                    Counter++;
                }
                i2++;
            }
            // Repeats the same five-pass sort for slots 66–77, where only the start index differs.
            for (int i1 = 1; i1 < 11; i1++)
            {
                for (int Counter = 66; Counter < 76; Counter++)
                {
                    if (SCHEDULE[Counter] > SCHEDULE[Counter + 2])
                    {
                        long temp = SCHEDULE[Counter + 2];
                        long temp2 = SCHEDULE[Counter + 3];
                        SCHEDULE[Counter + 2] = SCHEDULE[Counter];
                        SCHEDULE[Counter] = temp;
                        SCHEDULE[Counter + 3] = SCHEDULE[Counter + 1];
                        SCHEDULE[Counter + 1] = temp2;
                    }
                    Counter++;
                }
                i1++;
            }
            // Same sort for slots 78–89.
            for (int i = 1; i < 11; i++)
            {
                for (int Counter = 78; Counter < 88; Counter++)
                {
                    if (SCHEDULE[Counter] > SCHEDULE[Counter + 2])
                    {
                        long temp = SCHEDULE[Counter + 2];
                        long temp2 = SCHEDULE[Counter + 3];
                        SCHEDULE[Counter + 2] = SCHEDULE[Counter];
                        SCHEDULE[Counter] = temp;
                        SCHEDULE[Counter + 3] = SCHEDULE[Counter + 1];
                        SCHEDULE[Counter + 1] = temp2;
                    }
                    Counter++;
                }
                i++;
            }
            // Same sort for slots 90–101.
            for (int i3 = 1; i3 < 11; i3++)
            {
                for (int Counter = 90; Counter < 100; Counter++)
                {
                    if (SCHEDULE[Counter] > SCHEDULE[Counter + 2])
                    {
                        long temp = SCHEDULE[Counter + 2];
                        long temp2 = SCHEDULE[Counter + 3];
                        SCHEDULE[Counter + 2] = SCHEDULE[Counter];
                        SCHEDULE[Counter] = temp;
                        SCHEDULE[Counter + 3] = SCHEDULE[Counter + 1];
                        SCHEDULE[Counter + 1] = temp2;
                    }
                    Counter++;
                }
                i3++;
            }
            // Same sort for slots 102–113.
            for (int i4 = 1; i4 < 11; i4++)
            {
                for (int Counter = 102; Counter < 112; Counter++)
                {
                    if (SCHEDULE[Counter] > SCHEDULE[Counter + 2])
                    {
                        long temp = SCHEDULE[Counter + 2];
                        long temp2 = SCHEDULE[Counter + 3];
                        SCHEDULE[Counter + 2] = SCHEDULE[Counter];
                        SCHEDULE[Counter] = temp;
                        SCHEDULE[Counter + 3] = SCHEDULE[Counter + 1];
                        SCHEDULE[Counter + 1] = temp2;
                    }
                    Counter++;
                }
                i4++;
            }
            // Same sort for slots 114–125.
            for (int i5 = 1; i5 < 11; i5++)
            {
                for (int Counter = 114; Counter < 124; Counter++)
                {
                    if (SCHEDULE[Counter] > SCHEDULE[Counter + 2])
                    {
                        long temp = SCHEDULE[Counter + 2];
                        long temp2 = SCHEDULE[Counter + 3];
                        SCHEDULE[Counter + 2] = SCHEDULE[Counter];
                        SCHEDULE[Counter] = temp;
                        SCHEDULE[Counter + 3] = SCHEDULE[Counter + 1];
                        SCHEDULE[Counter + 1] = temp2;
                    }
                    Counter++;
                }
                i5++;
            }
            // Last block. Its highest slot is 126 + 8 + 3 = 137, read as the companion of the
            // final compared pair.
            for (int i6 = 1; i6 < 11; i6++)
            {
                for (int Counter = 126; Counter < 136; Counter++)
                {
                    if (SCHEDULE[Counter] > SCHEDULE[Counter + 2])
                    {
                        long temp = SCHEDULE[Counter + 2];
                        long temp2 = SCHEDULE[(Counter + 3)];
                        SCHEDULE[Counter + 2] = SCHEDULE[Counter];
                        SCHEDULE[Counter] = temp;
                        SCHEDULE[Counter + 3] = SCHEDULE[Counter + 1];
                        SCHEDULE[Counter + 1] = temp2;
                    }
                    Counter++;
                }
                i6++;
            }
        }
        #endregion Sort program

        #region Translation
        /// <summary>
        /// Translating returns nothing and leaves its result in the translate field. Each caption
        /// therefore has to be read back right after its own call, before the next call overwrites
        /// the field. Every top-level menu item and every drop-down item is cast to
        /// ToolStripMenuItem, so any other item type there makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private void TranslateText()
        {
            foreach (var item in menuStrip1.Items)
            {
                Translating(((ToolStripMenuItem)item).Text);
                ((ToolStripMenuItem)item).Text = translate;
                foreach (var item2 in ((ToolStripMenuItem)item).DropDown.Items)
                {
                    Translating(((ToolStripMenuItem)item2).Text);
                    ((ToolStripMenuItem)item2).Text = translate;
                }
            }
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
            // Rebuilds the day list in Monday-to-Sunday order, so indexes 0 to 6 line up with den
            // values 1 to 7. TimeSynchronize reads this box by its Text, compared with the English
            // day names.
            CbSynchronizeDay.Items.Clear();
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
            // Walks the TabPages collection, so every page present on the control is covered
            // without being named here.
            foreach (TabPage var in tabControl1.TabPages)
            {
                Translating((var).Text);
                var.Text = translate;
            }
            // Refilled with None first and Presence second, because the SelectedIndexChanged
            // handler sends 0 for index 0 and 1 for index 1 to register 42.
            Cb_ControllerSettings_QuickEditMode.Items.Clear();
            Translating("None");
            Cb_ControllerSettings_QuickEditMode.Items.Add(translate);
            Translating("Presence");
            Cb_ControllerSettings_QuickEditMode.Items.Add(translate);



        }
        /// <summary>
        /// As written, the argument is not read and translate is set to the same fixed literal on
        /// every call, so each caption handled above gets that literal.
        /// </summary>
        private void Translating(string text)
        {
            translate = "preklad";
        }
        #endregion Translation

        #region Tlačidlá
        /// <summary>
        /// Runs the whole clock write on the UI thread, so the form does not respond to input
        /// during its pauses.
        /// </summary>
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }
        /// <summary>
        /// Sets bit 4 (0x0010) of register 2, waits 500 ms and has the driver update the status
        /// item. It then decides the outcome from bit 10 (0x0400) of the raw value in the first
        /// entry of m100Variables. A status of 0x0401 counts as OK and reloads the screen through
        /// readsettings, while 0x0001 reports an error. ReadingTimer stays off until the end of the
        /// handler.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            SetMaskValue(0x0010, 0x0010, 2);
            Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes sourceAttributes;
            long InitilializationState = ((CommunicationVariable)m100Variables[0]).GetInt64(default(ValueSelection), out sourceAttributes, ValueTransformation.Raw);
            // Tests only bit 10. Other bits in the status word do not affect the result.
            if ((InitilializationState & 0x0400) > 0x0000)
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
        #endregion Tlačidlá

        #region Checkboxes, Radiobuttons, Textboxes
        /// <summary>
        /// Register 45 holds allowed modes as bits, and this box sets or clears bit 0 with mask 1.
        /// While allowwrite is false nothing is sent, so the change appears only on screen.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesComfort_CheckedChanged(object sender, EventArgs e)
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
        /// <summary>
        /// Bit 1 (mask 2) of register 45.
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
        /// Bit 2 (mask 4) of register 45.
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
        /// Day writes bit 0 of register 45, the same bit as Comfort, so the two sets of checkboxes
        /// share bits. The Hotel radio button decides which group box is enabled.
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
        /// Night shares bit 1 with Precomfort.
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
        /// Depression shares bit 2 with Economy.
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
        /// Bit 3 (mask 8) of register 45.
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
        /// Bit 4 (0x0010) of register 45, the same bit that the Party value uses in register 22.
        /// </summary>
        private void ChbPresenceModeHotelAllowedModesParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked)
                {
                    SetMaskValue(0x0010, 0x0010, 45);
                }
                else
                {
                    SetMaskValue(0x0010, 0x0000, 45);
                }
            }
        }
        /// <summary>
        /// Register 22 gets a whole word: 0x8000 plus one mode bit, so Comfort sends 0x8001. Only
        /// the newly checked button writes. The button losing its check also raises the event but
        /// sends nothing, so each selection produces one write.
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
        /// Sends 0x8002, the same value as Night.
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
        /// Sends 0x8004, the same value as Depression.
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
        /// Sends 0x8001, the same value as Comfort.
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
        /// Sends 0x8002, the same value as Precomfort.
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
        /// Sends 0x8004, the same value as Economy.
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
        /// Sends 0x8008, with bit 3 set under 0x8000.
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
        /// Sends 0x8010, with bit 4 set under 0x8000.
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
        /// <summary>
        /// Register 44 bits mark which items can be edited. Temperature correction is bit 0, with
        /// mask 1 and value 1 or 0.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Bit 1 (mask 2) of register 44.
        /// </summary>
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
        /// <summary>
        /// Bit 2 (mask 4) of register 44.
        /// </summary>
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
        /// <summary>
        /// Bit 3 (mask 8) of register 44.
        /// </summary>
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
        /// Bit 4 (mask 16) of register 44.
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, EventArgs e)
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
        /// <summary>
        /// Bit 5 (mask 32) of register 44.
        /// </summary>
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

        /// <summary>
        /// Bit 6 (mask 64) of register 44.
        /// </summary>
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
        /// Bit 7 (mask 128) of register 44.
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
        /// Time program uses bit 10 (1024), above the bit 8 (256) that presence mode writes below.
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
        /// <summary>
        /// Bit 8 (mask 256) of register 44.
        /// </summary>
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
        /// <summary>
        /// Bit 0 of register 25 is inverted: Hotel checked writes 0 and unchecked writes 1. The
        /// same branch swaps which of groupBox9 and groupBox10 is enabled, so the group boxes
        /// switch only while allowwrite is true.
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
        /// Bit 1 (mask 2) of register 25 is 1 when Absolute is checked.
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
        /// Bit 4 (mask 16) of register 25.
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
        /// Bit 6 (mask 64) of register 25.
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
        /// Register 40 bits 0 to 2 pick what the display shows, and temperature is bit 0.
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
        /// <summary>
        /// Bit 1 (mask 2) of register 40.
        /// </summary>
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
        /// <summary>
        /// Bit 2 (mask 4) of register 40.
        /// </summary>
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
        /// Bit 2 (mask 4) of register 25 is set when MediaState is chosen.
        /// </summary>
        private void Rb_ControllerSettings_SymbolState_MediaState_CheckedChanged(object sender, EventArgs e)
        {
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
        /// Bit 7 (mask 128) of register 25.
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
        /// Bit 5 (mask 32) of register 25.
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
        /// Writes the low byte of register 42 with mask 0xFF: 0 for index 0 and 1 for index 1.
        /// Index -1, when nothing is selected, sends nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 0)
                {
                    SetMaskValue(0b11111111, 0, 42);
                }
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 1)
                {
                    SetMaskValue(0b11111111, 1, 42);
                }
            }
        }

        /// <summary>
        /// Saves the text on focus so that a rejected entry can be put back. The lastvalue field is
        /// shared with the long-push-time box, and each box's Enter overwrites it.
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
                    if ((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0))
                    {
                        // Sends the value and updates lastvalue while holding a lock on this form
                        // instance, shared with any other code that locks on the form.
                        Monitor.Enter(this);
                        SetMaskValue(0xFF, (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10), 41);
                        lastvalue = Tb_ControllerSettings_Showtime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number shows the message and puts back the last accepted
                        // text. Nothing is written.
                        string message = "Only number (0 -> 25,5)";
                        string title = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultMassage = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_Showtime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including FormatException from text that is not a number, shows
                // the same message and restores lastvalue.
                string message = "Only number (0 -> 25,5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultMassage = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write when focus leaves, with no key test. If Return was pressed
        /// first, the same value is sent a second time on leaving.
        /// </summary>
        private void Tb_ControllerSettings_Showtime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    SetMaskValue(0xFF, (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) * 10), 41);
                    lastvalue = Tb_ControllerSettings_Showtime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // An out-of-range number restores the saved text without writing.
                    string message = "Only number (0 -> 25,5)";
                    string title = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultMassage = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_Showtime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // A parse failure or any other exception restores the saved text.
                string message = "Only number (0 -> 25,5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultMassage = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Stores the text in the same shared lastvalue field as the show-time box.
        /// </summary>
        private void Tb_ControllerSettings_TbLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }
        /// <summary>
        /// Same 0 to 25.5 range and times-ten scale as show time, written to the low byte of
        /// register 43, so 0.8 becomes 8.
        /// </summary>
        private void Tb_ControllerSettings_TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        SetMaskValue(0xFF, (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10), 43);
                        lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range value restores the saved text and writes nothing.
                        string message = "Only number (0 -> 25,5)";
                        string title = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultMassage = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultMassage = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the write on leaving, without the Return test, as the show-time box does.
        /// </summary>
        private void Tb_ControllerSettings_TbLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5) && (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    SetMaskValue(0xFF, (ushort)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) * 10), 43);
                    lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultMassage = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Text that does not parse shows the message and restores the saved text.
                string message = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultMassage = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TbLongPushTime.Text = lastvalue;
            }
        }


        #endregion Checkboxes, Radiobuttons, Textboxes


    }                                       
}
