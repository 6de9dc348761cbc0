/*
 * Pushes settings from the form's controls to a device through SetMaskValue, each call giving a
 * mask, a value and an index. TimeSynchronize packs the PC's date and time, or a date and time
 * typed into the form, as BCD words for indices 48 to 51, pausing between writes. sortprogram
 * reorders the SCHEDULE array in place, one weekday block at a time. Checkbox, radio and combo
 * handlers set or clear bits or fields at indices 22, 25, 28, 40, 42, 44 and 45, but only while
 * the shared allowwrite flag is true. Text-box handlers check numeric input, scale it and write
 * it, and restore the shared lastvalue field when the input is rejected.
 */
using System;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{

    public partial class FormUC250 : Form
    {
        #region timesync

        /// <summary>
        /// Writes four time words in turn, with a pause after each write. The values come from the
        /// PC clock when ChbSynchronizePCTime is checked, otherwise from the synchronize text boxes
        /// and day combo. A text box that fails to parse raises FormatException or
        /// OverflowException, which shows a message; words already written before the failure have
        /// been sent.
        /// </summary>
        private void TimeSynchronize()
        {
            // Disabling the button and ReadingTimer comes first, and Refresh repaints that state
            // at once, before the blocking sleeps below hold the UI thread.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {


            if (ChbSynchronizePCTime.Checked)
            {
                // Maps DayOfWeek names to 1 for Monday through 7 for Sunday, so Sunday is 7 and
                // not the enum's 0. den is a field, and in this branch one of the seven names
                // always matches.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }

                // Packs minutes and seconds as BCD, one decimal digit per nibble: minute tens,
                // minute units, second tens, second units, one second ahead. For example, 37:45 becomes
                // 0x3746.
                DateTime next = DateTime.Now.AddSeconds(1);
                // Every digit is 0 to 9, so the word is at most 0x5959 and fits the ushort cast.
                long pomuc = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                // Each time word in both branches is preceded by this same SetMaskValue(1, 1, 2)
                // call.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)pomuc, 48);
                // The pauses here are 300 ms, while the manual branch below waits 500 ms.
                System.Threading.Thread.Sleep(300);

                // den goes in the high byte and the BCD hour in the low byte. For example,
                // Wednesday at hour 14 gives (3 << 8) + (1 << 4) + 4 = 0x0314.
                pomuc = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)pomuc, 49);
                System.Threading.Thread.Sleep(300);

                // In PC-time mode the year comes from the PC clock. It is
                // stored as two BCD digits of the year minus 2000, so 2024 becomes 0x24.
                pomuc = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                // This branch writes index 51 (year) before index 50 (month and day), while the
                // manual branch writes 50 first.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)pomuc, 51);
                System.Threading.Thread.Sleep(300);

                // Month goes in the high byte and day in the low byte, both as BCD, so 9 July
                // gives 0x0709.
                pomuc = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + ((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)pomuc, 50);
                System.Threading.Thread.Sleep(300);

            }
            else
            {
                // The TimeSpan constructor normalizes its arguments, so a seconds value of 60 or
                // more carries into Minutes before the packing reads Minutes and Seconds.
                // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
                // outside -32768 to 32767, and both are caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeSeconds.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // Uses the same nibble layout as the minute and second word of the PC branch.
                long pomuc = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)pomuc, 48);
                System.Threading.Thread.Sleep(300);

                // If the combo text matches none of the seven names, den keeps whatever value it
                // last held.
                if (CbSynchronizeDay.Text == "Monday") { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday") { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday") { den = 7; }

                // Uses the same layout as the PC branch: den in the high byte and the BCD hour
                // from TbSynchronizeHour in the low byte.
                pomuc = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text.ToString()) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)pomuc, 49);
                System.Threading.Thread.Sleep(500);

                // Month tens and units go in the high byte and day tens and units in the low byte,
                // matching the index 50 word of the PC branch.
                pomuc = ((Convert.ToInt16(TbSynchronizeMonth.Text.ToString())) / 10 << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text)) % 10 << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text.ToString()) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)pomuc, 50);
                System.Threading.Thread.Sleep(500);

                // The entered year minus 2000 is split into two BCD digits, so entering 2031 gives
                // 0x31.
                pomuc = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort)pomuc, 51);
                System.Threading.Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // Raised when any synchronize box holds text that is not a number.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Raised when a box holds a number outside the Int16 range.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Re-enabled also when a write above throws.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
        #endregion

        #region sortcharts
        /// <summary>
        /// Sorts each weekday's block of SCHEDULE by its even-indexed entries in ascending order,
        /// moving the odd entry after each one with it as a pair. A block holds 12 longs, or 6
        /// pairs. Monday starts at 54 and each later day starts 12 higher, up to 126 for Sunday, so
        /// the method reaches index 137 and SCHEDULE needs at least 138 elements.
        /// </summary>
        private void sortprogram()
        {
            // Monday
            for (int a = 1; a < 11; a++)
            {
                // Both counters step by 2 because each loop body adds an extra increment. b visits
                // 54, 56, 58, 60 and 62 and compares each key with the one two slots later. a runs
                // 1, 3, 5, 7 and 9, which gives five bubble passes, enough to order six pairs.
                for (int b = 54; b < 64; b++)
                {
                    // Strict greater-than leaves equal keys in their current order. For example,
                    // with 30 at [54] and 10 at [56], slots [54..57] go from 30, x, 10, y to 10,
                    // y, 30, x.
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        // Both values of the later pair are saved before they are overwritten, so
                        // each key stays with its partner through the swap.
                        long pomuc1 = SCHEDULE[b + 2];
                        long pomuc2 = SCHEDULE[b + 3];
                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = pomuc1;
                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = pomuc2;
                    }
                    // This increment moves b on to the next pair's key, so together with the
                    // header's b++ it steps by 2.
                    b++;
                }
                // The same doubling applies to a, which leaves five passes.
                a++;
            }

            //tuesday
            for (int a = 1; a < 11; a++)
            {
                // Tuesday gets the same passes over indices 66 to 77.
                for (int b = 66; b < 76; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long pomuc1 = SCHEDULE[b + 2];
                        long pomuc2 = SCHEDULE[b + 3];
                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = pomuc1;
                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = pomuc2;
                    }
                    b++;
                }
                a++;
            }

            //wednesday
            for (int a = 1; a < 11; a++)
            {
                // Wednesday covers indices 78 to 89.
                for (int b = 78; b < 88; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long pomuc1 = SCHEDULE[b + 2];
                        long pomuc2 = SCHEDULE[b + 3];
                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = pomuc1;
                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = pomuc2;
                    }
                    b++;
                }
                a++;
            }

            //thursday
            for (int a = 1; a < 11; a++)
            {
                // Thursday covers indices 90 to 101.
                for (int b = 90; b < 100; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long pomuc1 = SCHEDULE[b + 2];
                        long pomuc2 = SCHEDULE[b + 3];
                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = pomuc1;
                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = pomuc2;
                    }
                    b++;
                }
                a++;
            }

            //friday
            for (int a = 1; a < 11; a++)
            {
                // Friday covers indices 102 to 113.
                for (int b = 102; b < 112; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long pomuc1 = SCHEDULE[b + 2];
                        long pomuc2 = SCHEDULE[b + 3];
                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = pomuc1;
                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = pomuc2;
                    }
                    b++;
                }
                a++;
            }

            //saturday
            for (int a = 1; a < 11; a++)
            {
                // Saturday covers indices 114 to 125.
                for (int b = 114; b < 124; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long pomuc1 = SCHEDULE[b + 2];
                        long pomuc2 = SCHEDULE[b + 3];
                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = pomuc1;
                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = pomuc2;
                    }
                    b++;
                }
                a++;
            }

            //sunday
            for (int a = 1; a < 11; a++)
            {
                // Sunday covers indices 126 to 137, the highest slot the method reads or writes.
                for (int b = 126; b < 136; b++)
                {
                    if (SCHEDULE[b] > SCHEDULE[b + 2])
                    {
                        long pomuc1 = SCHEDULE[b + 2];
                        long pomuc2 = SCHEDULE[b + 3];
                        SCHEDULE[b + 2] = SCHEDULE[b];
                        SCHEDULE[b] = pomuc1;
                        SCHEDULE[b + 3] = SCHEDULE[b + 1];
                        SCHEDULE[b + 1] = pomuc2;
                    }
                    b++;
                }
                a++;
            }
        }

        #endregion

        #region userevents

        /// <summary>
        /// Stops ReadingTimer while this box has focus, and TbOutsideTemp_Leave turns it back on at
        /// its end.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            // Saves the box's text so a rejected edit can be undone. Both the error paths and the
            // KeyDown/Leave handlers fall back to this same field.
            lastvalue = TbOutsideTemp.Text;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbOutsideTemp.Text) <= +199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200)
                    {
                        // Holds the form's monitor across the write and the update of lastvalue.
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths before the write. For example, 21.5 becomes 2150. A
                        // negative result is stored in two's complement.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                        // The full 65535 mask writes the whole word at index 21.
                        SetMaskValue(65535, ushortvalue, 21);
                        // lastvalue is updated only after the write, so later rejections roll back
                        // to this accepted text.
                        lastvalue = TbOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // Puts back the text saved on Enter or by the last accepted write.
                        TbOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path, so a value already committed with
        /// Return is written again when focus leaves.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbOutsideTemp.Text) <= +199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TbOutsideTemp.Text = lastvalue;
            }
            // Reached on every path, valid or not, because all exceptions are caught above; it
            // pairs with the disable in TbOutsideTemp_Enter.
            ReadingTimer.Enabled = true;
        }




        /// <summary>
        /// Calls TimeSynchronize, which keeps this button disabled until it finishes.
        /// </summary>
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }


        #region presence
        /// <summary>
        /// Each presence checkbox toggles one bit at index 45. The bit is passed as both mask and
        /// value to set it, and with value 0 to clear it. allowwrite gates this handler and all
        /// those below, so changes made while it is false reach only the control.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked == true) { SetMaskValue(1, 1, 45); }
                else { SetMaskValue(1, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked == true) { SetMaskValue(2, 2, 45); }
                else { SetMaskValue(2, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked == true) { SetMaskValue(4, 4, 45); }
                else { SetMaskValue(4, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Day shares bit 1 with Comfort, Night shares bit 2 with Precomfort and Depression
                // shares bit 4 with Economy, so both checkboxes of a pair write the same bit.
                if (Chb_PresenceMode_Allowed_Day.Checked == true) { SetMaskValue(1, 1, 45); }
                else { SetMaskValue(1, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked == true) { SetMaskValue(2, 2, 45); }
                else { SetMaskValue(2, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked == true) { SetMaskValue(4, 4, 45); }
                else { SetMaskValue(4, 0, 45); }
            }
        }

        /// <summary>
        /// Auto and Party use bits 8 and 16, which no other presence checkbox here shares.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked == true) { SetMaskValue(8, 8, 45); }
                else { SetMaskValue(8, 0, 45); }
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked == true) { SetMaskValue(16, 16, 45); }
                else { SetMaskValue(16, 0, 45); }
            }
        }

        /// <summary>
        /// The presence radio handlers write only when their button becomes checked. The button
        /// being unchecked also fires CheckedChanged but writes nothing, so each selection sends
        /// one write. Each value is 0x8000 plus the mode's bit, so 32769 is 0x8001.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked == true)
                { SetMaskValue(65535, 32769, 22); }
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // 32770 is 0x8002, the same bit 2 that the Precomfort checkbox uses at index 45.
                if (Rb_PresenceMode_SET_Precomfort.Checked == true)
                { SetMaskValue(65535, 32770, 22); }
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Economy.Checked == true)
                { SetMaskValue(1048575, 32772, 22); }
            }
        }

        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Day.Checked == true)
                { SetMaskValue(65535, 32769, 22); }
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Night.Checked == true)
                { SetMaskValue(65535, 32770, 22); }
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Depression.Checked == true)
                { SetMaskValue(65535, 32772, 22); }
            }
        }

        /// <summary>
        /// 32776 is 0x8008, and Party's 32784 below is 0x8010.
        /// </summary>
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Auto.Checked == true)
                { SetMaskValue(65535, 32776, 22); }
            }
        }

        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_PresenceMode_SET_Party.Checked == true)
                { SetMaskValue(65535, 32784, 22); }
            }
        }
        #endregion presence

        #region optionprotect
        /// <summary>
        /// The edit-mode checkboxes toggle bits of index 44 the same way. The first eight use 1, 2,
        /// 4, 8, 16, 32, 64 and 128, then TimeProgram uses 1024 and PresenceMode uses 256.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked == true) { SetMaskValue(1, 1, 44); }
                else { SetMaskValue(1, 0, 44); }
            }
        }

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked == true) { SetMaskValue(2, 2, 44); }
                else { SetMaskValue(2, 0, 44); }
            }
        }

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked == true) { SetMaskValue(4, 4, 44); }
                else { SetMaskValue(4, 0, 44); }
            }
        }

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked == true) { SetMaskValue(8, 8, 44); }
                else { SetMaskValue(8, 0, 44); }
            }
        }

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked == true) { SetMaskValue(16, 16, 44); }
                else { SetMaskValue(16, 0, 44); }
            }
        }

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked == true) { SetMaskValue(32, 32, 44); }
                else { SetMaskValue(32, 0, 44); }
            }
        }

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked == true) { SetMaskValue(64, 64, 44); }
                else { SetMaskValue(64, 0, 44); }
            }
        }

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked == true) { SetMaskValue(128, 128, 44); }
                else { SetMaskValue(128, 0, 44); }
            }
        }

        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // TimeProgram uses 1024, above PresenceMode's 256, and no handler in this region
                // writes 512.
                if (Chb_EditModes_TimeProgram.Checked == true) { SetMaskValue(1024, 1024, 44); }
                else { SetMaskValue(1024, 0, 44); }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked == true) { SetMaskValue(256, 256, 44); }
                else { SetMaskValue(256, 0, 44); }
            }
        }
        #endregion optionprotect

        #region controllersettings

        /// <summary>
        /// The sense is inverted: checking Hotel clears bit 1 of index 25, and unchecking sets it.
        /// The handler also enables groupBox9 and disables groupBox10, or the reverse. That switch
        /// sits inside the allowwrite check, so the group boxes do not change when allowwrite is
        /// false.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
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
        /// Unlike the presence radios, these handlers write both states. The bit is therefore
        /// cleared when another radio takes the selection and this one fires with Checked false.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                { SetMaskValue(2, 2, 25); }
                else
                { SetMaskValue(2, 0, 25); }
            }
        }

        /// <summary>
        /// Uses bit 16 of index 25, while valve polarity uses bit 32 and regulation type bit 128 of
        /// the same word.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true) { SetMaskValue(16, 16, 25); }
                else { SetMaskValue(16, 0, 25); }
            }
        }

        /// <summary>
        /// The show-mode checkboxes toggle bits 1, 2 and 4 of index 40.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true) { SetMaskValue(1, 1, 40); }
                else { SetMaskValue(1, 0, 40); }
            }
        }

        private void ChbSmOutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChbSmOutTemp.Checked == true) { SetMaskValue(2, 2, 40); }
                else { SetMaskValue(2, 0, 40); }
            }
        }

        private void ChbSmTime_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChbSmTime.Checked == true) { SetMaskValue(4, 4, 40); }
                else { SetMaskValue(4, 0, 40); }
            }
        }

        private void RbRegTypeOnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbRegTypeOnOff.Checked == true) { SetMaskValue(128, 128, 25); }
                else { SetMaskValue(128, 0, 25); }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true) { SetMaskValue(32, 32, 25); }
                else { SetMaskValue(32, 0, 25); }
            }
        }

        /// <summary>
        /// Heat-only and cool-only use bits 16 and 32 of index 28.
        /// </summary>
        private void Rb_ControllerSettings_HeatOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_HeatOnly_Enable.Checked == true) { SetMaskValue(16, 16, 28); }
                else { SetMaskValue(16, 0, 28); }
            }
        }

        private void Rb_ControllerSettings_CoolOnly_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_CoolOnly_Enable.Checked == true) { SetMaskValue(32, 32, 28); }
                else { SetMaskValue(32, 0, 28); }
            }
        }

        /// <summary>
        /// Writes the low byte of index 42 from the combo text: None gives 0, Presence 1 and Fan
        /// mode 2. Any other text matches no branch and writes nothing.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_ControllerSettings_QuickEditMode.Text == "None") { SetMaskValue(255, 0, 42); }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence") { SetMaskValue(255, 1, 42); }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode") { SetMaskValue(255, 2, 42); }
            }
        }

        /// <summary>
        /// Saves the text for rollback, but unlike the outside temperature box it leaves
        /// ReadingTimer running. lastvalue is one field shared by all boxes, so each Enter
        /// overwrites the text saved for the previous box.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Acts only on Return and accepts 0 to 25.5 inclusive. The non-short-circuit &amp;
        /// evaluates both parses, and a parse failure goes to the catch.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scales to tenths, so 25.5 becomes 255, the largest value the 255 mask
                        // holds. Convert.ToInt64 rounds to the nearest integer, so 2.37 gives 24.
                        ushort pomuc = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                        // The 255 mask limits the write to the low byte of index 41.
                        SetMaskValue(255, pomuc, 41);
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path whenever focus leaves, and it does not
        /// touch ReadingTimer.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort pomuc = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10));
                    SetMaskValue(255, pomuc, 41);
                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// Follows the same scheme as the show-time box, writing tenths into the low byte of index
        /// 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushort pomuc = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        SetMaskValue(255, pomuc, 43);
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave handler for index 43, repeating the check and write of the KeyDown path.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort pomuc = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    SetMaskValue(255, pomuc, 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text into the shared lastvalue, as the other Enter handlers do.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }



        #endregion controllersettings
        #endregion userevents
    }
}
