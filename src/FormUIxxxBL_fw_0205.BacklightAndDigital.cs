using Caldelio;
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : Form
    {
        /// <summary>
        /// On switch backlight mode change apdate value
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite gates the handler, so these changes are sent only while it is true.
            if (allowwrite)
            {
                // Bit 0 of register 208 holds the backlight mode. Only indexes 0 and 1 are
                // handled, and any other index writes nothing.
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(1, 0, 208);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(1, 1, 208);
                }
            }
        }

        /// <summary>
        /// On switch LCD back light change value
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 1 of register 208 holds the LCD backlight flag. Any index other than 0 sets
                // it.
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

        /// <summary>
        /// On switch Knob back light change value
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 2 of register 208 holds the knob backlight flag. Any index other than 0 sets
                // it.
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

        /// <summary>
        /// Save last LCD back light value
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            // Keeps the text as it was on entry in the shared lastvalue field. Each of these Enter
            // handlers overwrites it.
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        /// <summary>
        /// Save last LCD back light value
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        /// <summary>
        /// Save last LCD back light value
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        /// <summary>
        /// Save last Nob back light value
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        /// <summary>
        /// Save last Nob back light value
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        /// <summary>
        /// Save last Nob back light value
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// When button Enter get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Register 210 holds both LCD intensities: the high intensity in its LSB and the
                // low intensity in its MSB, each limited to 0-100.
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
            }
        }

        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clear contact on Digital inputs
        /// </summary>
        private void Bt_Digital_DI2Clear_Click_1(object sender, EventArgs e)
        {
            // Writing bit 9 low and then high gives a 0-to-1 edge on the latch register. Reversing
            // the order or dropping the first write would leave the bit high with no edge.
            SetMaskValue(512, 0, latchenable);
            SetMaskValue(512, 512, latchenable);
        }

        /// <summary>
        /// Set relay 1
        /// </summary>
        private void BTRelay1_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        /// <summary>
        /// Set relay 2
        /// </summary>
        private void BtRelay2_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        /// <summary>
        /// Selected index change, change DO1 or DO2 Offline state
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The lock is on the form instance. Monitor.Exit runs after the catch rather than
                // in a finally, so an exception thrown inside the catch would leave the lock held.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Bits 8-15 of longvalue3 hold the wait time, taken from Cb_Digital_WaitTime
                    // and shifted up by 8. A value above 255 spills into the higher bits.
                    // Non-numeric text jumps to the "Only numbers" message before any register is
                    // written.
                    longvalue3 = longvalue3 & ~0xff00;
                    longvalue3 = longvalue3 | ((Convert.ToInt64(Cb_Digital_WaitTime.Text)) << 8);

                    // For each output, a mode of "None" clears the enable bit in longvalue2:
                    // 0x0100 for DO1, 0x0200 for DO2. "Relay On" and "Relay Off" both set that bit
                    // and differ only in the state bit in longvalue3: 0x0001 for DO1, 0x0002 for
                    // DO2. With "None", the state bit keeps its earlier value.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = (longvalue2 & ~0x0100) | 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = (longvalue2 & ~0x0100) | 0x0100;
                        longvalue3 = (longvalue3 & ~0x0001) | 0x0001;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = (longvalue2 & ~0x0100) | 0x0100;
                        longvalue3 = (longvalue3 & ~0x0001) | 0x0000;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = (longvalue2 & ~0x0200) | 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = (longvalue2 & ~0x0200) | 0x0200;
                        longvalue3 = (longvalue3 & ~0x0002) | 0x0002;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = (longvalue2 & ~0x0200) | 0x0200;
                        longvalue3 = (longvalue3 & ~0x0002) | 0;
                    }


                    // In longvalue4, bit 0x0001 (DO1) or 0x0002 (DO2) enables a start-up action,
                    // and bit 0x0100 (DO1) or 0x0200 (DO2) holds the start-up relay state.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = (longvalue4 & ~0x0001) | 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = (longvalue4 & ~0x0001) | 0x0001;
                        longvalue4 = (longvalue4 & ~0x0100) | 0x0100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = (longvalue4 & ~0x0001) | 0x0001;
                        longvalue4 = (longvalue4 & ~0x0100) | 0x0000;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = (longvalue4 & ~0x0002) | 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = (longvalue4 & ~0x0002) | 0x0002;
                        longvalue4 = (longvalue4 & ~0x0200) | 0x0200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = (longvalue4 & ~0x0002) | 0x0002;
                        longvalue4 = (longvalue4 & ~0x0200) | 0x0000;
                    }
                    // Both words are rebuilt from all four combos on every change, so a change in
                    // one combo also resends the others' current selections. Of longvalue2 only the
                    // offline enable bits are sent, to latchstate.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
                }
                catch (Exception )
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Selected index change, change DO1 or DO2 Start state
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Same full rebuild as the offline-action handler, so editing either combo
                    // sends the complete relay configuration.
                    longvalue3 = longvalue3 & ~0xff00;
                    longvalue3 = longvalue3 | ((Convert.ToInt64(Cb_Digital_WaitTime.Text)) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = (longvalue2 & ~0x0100) | 0;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = (longvalue2 & ~0x0100) | 0x0100;
                        longvalue3 = (longvalue3 & ~0x0001) | 0x0001;
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = (longvalue2 & ~0x0100) | 0x0100;
                        longvalue3 = (longvalue3 & ~0x0001) | 0x0000;
                    }

                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = (longvalue2 & ~0x0200) | 0;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = (longvalue2 & ~0x0200) | 0x0200;
                        longvalue3 = (longvalue3 & ~0x0002) | 0x0002;
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = (longvalue2 & ~0x0200) | 0x0200;
                        longvalue3 = (longvalue3 & ~0x0002) | 0;
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = (longvalue4 & ~0x0001) | 0;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = (longvalue4 & ~0x0001) | 0x0001;
                        longvalue4 = (longvalue4 & ~0x0100) | 0x0100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = (longvalue4 & ~0x0001) | 0x0001;
                        longvalue4 = (longvalue4 & ~0x0100) | 0x0000;
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = (longvalue4 & ~0x0002) | 0;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = (longvalue4 & ~0x0002) | 0x0002;
                        longvalue4 = (longvalue4 & ~0x0200) | 0x0200;
                    }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = (longvalue4 & ~0x0002) | 0x0002;
                        longvalue4 = (longvalue4 & ~0x0200) | 0x0000;
                    }
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);

                }
                catch (Exception )
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Edit value after select new data
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Bit 3 of register 208 holds the afterglow flag. Any index other than 0 sets it.
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(8, 0, 208);
                }
                else
                {
                    SetMaskValue(8, 8, 208);
                }
            }
        }

        /// <summary>
        /// Call sunchronize function
        /// </summary>
		private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// When the control loses focus get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            // Enter sends the value, and leaving the box sends it again, so one edit can be
            // written twice.
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
        }

        /// <summary>
        /// When button Enter get value from textbox and set value
        /// </summary>
		private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
            }
        }

        /// <summary>
        /// When the control loses focus get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
        }

        /// <summary>
        /// When button Enter get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Register 212 is shared: LCD afterglow in the LSB and knob afterglow in the MSB,
                // each limited to 0-255.
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
            }
        }

        /// <summary>
        /// When the control loses focus get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }

        /// <summary>
        /// When button Enter get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Register 211 holds the knob intensities: the high intensity in its LSB and the
                // low intensity in its MSB, each limited to 0-100.
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        /// <summary>
        /// When the control loses focus get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        /// <summary>
        /// When button Enter get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        /// <summary>
        /// When the control loses focus get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }

        /// <summary>
        /// When button Enter get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        /// <summary>
        /// When the control loses focus get value from textbox and set value
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }

        /// <summary>
        /// Synchronize time
        /// </summary>
        private void TimeSynchronize()
        {
            // Disables the button and the reading timer, then repaints so the change shows before
            // the blocking sleeps. If anything below throws, the finally block still turns the
            // button and timer back on.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {

            if (ChbSynchronizePCTime.Checked)
            {
                // Monday is 1 through Sunday 7. This differs from DayOfWeek, where Sunday is 0.
                // The comparison uses the enum name, which does not depend on the UI culture.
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

                // Packs minutes and seconds as BCD: minute tens in bits 12-15, minute units in
                // bits 8-11, second tens in bits 4-7, second units in bits 0-3. At 37 min 42 s
                // this gives 0x3743, as the time is taken one second ahead.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long vvalue = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) 
                    + ((((ahead.Second / 10) << 4) + ((ahead.Second % 10))));
                // Before each clock word, bit 0 of register 2 is set. Each word then goes to its
                // own register, 76 to 79, as a full 16-bit write, with a pause before the next
                // pair of writes.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, vvalue, 76);
                System.Threading.Thread.Sleep(300);

                // Day-of-week number in bits 8 and up, hour as BCD in the low byte. Thursday at 14
                // h gives (4 << 8) + 0x14 = 0x0414.
                vvalue = (den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, vvalue, 77);
                System.Threading.Thread.Sleep(300);

                // Month as BCD in the high byte, day of month as BCD in the low byte. 7 March
                // gives 0x0307.
                vvalue = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) 
                    + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, vvalue, 78);
                System.Threading.Thread.Sleep(300);

                // In PC time the year comes from the PC clock, as the other fields do.
                // Only the part above 2000 is sent, as two BCD digits: 2024 gives 0x24. A year
                // below 2000 makes the value negative, and a year of 2100 or later gives a tens
                // digit above 9.
                vvalue = ((DateTime.Now.Year - 2000) / 10 << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, vvalue, 79);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // If the combo text matches none of these names, den keeps whatever value it held
                // before.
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
                // Same layout as the PC branch, including the added second. The
                // entries are not range-checked, so an hour of 30 is encoded as
                // given. Non-numeric text throws and is caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long vvalue = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) 
                    + ((entered.Seconds / 10) << 4) + ((entered.Seconds % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, vvalue, 76);
                System.Threading.Thread.Sleep(300);

                vvalue = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, vvalue, 77);
                // This branch waits 500 ms between writes, where the PC branch waits 300 ms.
                System.Threading.Thread.Sleep(500);

                vvalue = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) 
                    + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, vvalue, 78);
                System.Threading.Thread.Sleep(500);

                vvalue = (((Convert.ToInt16(TbSynchronizeYear.Text)) - 2000) / 10 << 4) + (((Convert.ToInt16(TbSynchronizeYear.Text)) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, vvalue, 79);
                System.Threading.Thread.Sleep(500);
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
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
