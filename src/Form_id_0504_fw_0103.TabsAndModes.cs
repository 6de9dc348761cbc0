/*
 * Loads device values into the form's tabs and writes the user's changes back, addressing each
 * value by a variable number. When a tab is selected, its handler usually clears allowwrite, calls
 * the loader for that tab, and then sets allowwrite again. This keeps the change events raised
 * while controls are being filled from sending the values straight back. Every checkbox, radio
 * button and combo handler below acts only while allowwrite is true, and turns its control state
 * into a SetMaskValue call that carries a bit mask, a value for those bits and a variable number.
 * TimeSynchronize packs clock fields into BCD words and writes them one after another with pauses,
 * and sortprogram orders paired entries of SCHEDULE in place.
 */
using System;
using System.Windows.Forms;
namespace Caldelio {
    public partial class Form_id_0504_fw_0103 : Form {
        /// <summary>
        /// Reads four variables and shows them on the backlight tab. Each read repeats three steps:
        /// CreateAndRegisterVariables with the variable number, mDriver.UpdateItem on mStatusItem,
        /// then mStatus.GetInt64, so each value comes from mStatus right after its update.
        /// </summary>
        private void readBacklight() {
            // wBK mode
            CreateAndRegisterVariables(147);
            mDriver.UpdateItem(mStatusItem);
            long BackLightData = mStatus.GetInt64(0, out attributes, 2);

            // Bits 0 to 3 each drive one combo box, selecting index 1 when the bit is set and 0
            // when it is clear. For example, 0x5 selects index 1 for Mode and Knob and index 0 for
            // LCD and Afterglow. Higher bits are ignored.
            if ((BackLightData & 1) > 0) {
                Cb_Backlight_Mode.SelectedIndex = 1;
            } else {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }

            if ((BackLightData & 2) > 0) {
                Cb_Backlight_LCD.SelectedIndex = 1;
            } else {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }

            if ((BackLightData & 4) > 0) {
                Cb_Backlight_Knob.SelectedIndex = 1;
            } else {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }

            if ((BackLightData & 8) > 0) {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            } else {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            // LCD intensity
            CreateAndRegisterVariables(154);
            mDriver.UpdateItem(mStatusItem);
            long LCD_Intensity = mStatus.GetInt64(0, out attributes, 2);
            // The low byte goes to the box named ...Hight and the high byte to ...Low, so 0x1E64
            // shows 100 and 30. The masks drop anything above bit 15, and F0 prints the whole
            // number without decimals.
            double LowPart = Convert.ToDouble((LCD_Intensity & 0x00FF));
            Tb_Backlight_LCDIntensityHight.Text = $"{LowPart:F0}";
            double HightPart = Convert.ToDouble(((LCD_Intensity & 0xFF00) >> 8));
            Tb_Backlight_LCDIntensityLow.Text = $"{HightPart:F0}";

            // KNOB intensity
            CreateAndRegisterVariables(155);
            mDriver.UpdateItem(mStatusItem);
            // The knob word reuses the same locals and the same byte split as the LCD word.
            LCD_Intensity = mStatus.GetInt64(0, out attributes, 2);
            LowPart = Convert.ToDouble((LCD_Intensity & 0x00FF));
            Tb_Backlight_KNOBIntensityHight.Text = $"{LowPart:F0}";
            HightPart = Convert.ToDouble(((LCD_Intensity & 0xFF00) >> 8));
            Tb_Backlight_KNOBIntensityLow.Text = $"{HightPart:F0}";
            
            // LCD-KNOB Afterglow
            CreateAndRegisterVariables(156);
            mDriver.UpdateItem(mStatusItem);
            // In the afterglow word, the low byte is the LCD afterglow and the high byte is the
            // knob afterglow.
            LCD_Intensity = mStatus.GetInt64(0, out attributes, 2);
            LowPart = Convert.ToDouble((LCD_Intensity & 0x00FF));
            Tb_Backlight_LCDAfterglow.Text = $"{LowPart:F0}";
            HightPart = Convert.ToDouble(((LCD_Intensity & 0xFF00) >> 8));
            Tb_Backlight_KNOBAfterglow.Text = $"{HightPart:F0}";
            // Sets allowwrite on its own, so the controls write again after this call even if a
            // caller had cleared it.
            allowwrite = true;
        }
        /// <summary>
        /// Loads the tab that has just become selected. Each if tests a fixed index from 0 to 9, so
        /// at most one matches, and any other index, such as -1 when no tab is selected, loads
        /// nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e) {
            // Tab 0 runs three loaders in turn: presencemode, then allowedmodes, then setmodes.
            if (tabControl1.SelectedIndex == 0) {
                allowwrite = false;
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1) {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 2) {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            // Tabs 2 and 3 both load through regulatorsett.
            if (tabControl1.SelectedIndex == 3) {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 4) {
                // Tab 4 is the only tab whose loader runs without allowwrite being cleared around
                // it.
                temperature();
            }
            if (tabControl1.SelectedIndex == 5) {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 6) {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7) {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 8) {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 9) {
                allowwrite = false;
                // readBacklight already sets allowwrite to true before returning, so the line
                // after it repeats that.
                readBacklight();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Loads allowedmodes and setmodes one page at a time, whereas tab 0 of tabControl1 loads
        /// both together.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabControl2.SelectedIndex == 0) {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1) {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Both pages of tabControl3 reload through the same fanmode call.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabControl3.SelectedIndex == 0) {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
            if (tabControl3.SelectedIndex == 1) {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
        }
        /// <summary>
        /// Writes the clock to the device as four BCD words, taken either from the PC clock or from
        /// the text boxes, depending on ChbSynchronizePCTime. Each word goes out as a pair of
        /// writes followed by a pause on the UI thread.
        /// </summary>
        private void TimeSynchronize() {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Refresh repaints at once, so the disabled button shows before the thread blocks in
            // the Sleep calls below.
            Refresh();
            try {
            if (ChbSynchronizePCTime.Checked) {
                // DayOfWeek.ToString gives the English enum names, so one branch always matches
                // here. den then runs from Monday as 1 to Sunday as 7, rather than the enum's
                // Sunday as 0.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") {
                    den = 1;
                } else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") {
                    den = 2;
                } else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") {
                    den = 3;
                } else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") {
                    den = 4;
                } else if (DateTime.Now.DayOfWeek.ToString() == "Friday") {
                    den = 5;
                } else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") {
                    den = 6;
                } else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") {
                    den = 7;
                }  
                // Minutes and seconds go into one word as BCD digits: minute tens in bits 12-15,
                // minute units in 8-11, second tens in 4-7 and second units in 0-3. For example,
                // 37:42 packs as 0x3743, as the time is taken one second ahead.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long buf = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Every word is sent the same way: mask 1 with value 1 into variable 2, then the
                // full 16-bit word into its own variable, then a pause.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, buf, 48);
                System.Threading.Thread.Sleep(300);
                // The hour word holds den from bit 8 up, the hour tens in bits 4-7 and the hour
                // units in bits 0-3. Wednesday at 14 o'clock gives (3<<8)+(1<<4)+4 = 0x314. The
                // hour, year and date are read from the clock again at each write, not taken from
                // ahead.
                buf= (den << 8) + (DateTime.Now.Hour / 10 << 4) + (DateTime.Now.Hour % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, buf, 49);
                System.Threading.Thread.Sleep(300);
                // The year is stored as two BCD digits of the offset from 2000, so 2024 gives
                // 0x24. It comes from the PC clock here.
                buf= (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                // This branch writes the year to variable 51 before the date word to 50, while the
                // manual branch writes 50 first.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, buf, 51);
                System.Threading.Thread.Sleep(300);
                // The date word holds the month tens in bits 12-15, month units in 8-11, day tens
                // in 4-7 and day units in 0-3, so 5 December packs as 0x1205.
                buf = (DateTime.Now.Month / 10 << 12) + (DateTime.Now.Month % 10 << 8) + (DateTime.Now.Day / 10 << 4) + (DateTime.Now.Day % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, buf, 50);
                System.Threading.Thread.Sleep(300);
            } else {
                // The entered second is raised by one and TimeSpan carries any overflow, so 12:59
                // becomes 13:00 and packs as 0x1300. Minutes stays within 0-59, so 59:59 packs as
                // 0x0000, while the hour word is built from its own box. Empty or non-numeric text
                // throws FormatException, and values outside the Int16 range throw
                // OverflowException.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long buf = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, buf, 48);
                System.Threading.Thread.Sleep(300);
                // If the text matches none of the seven names, den keeps whatever value an earlier
                // call left in it, since den is not a local.
                if (CbSynchronizeDay.Text == "Monday") {
                    den = 1;
                } else if (CbSynchronizeDay.Text == "Tuesday") {
                    den = 2;
                } else if (CbSynchronizeDay.Text == "Wednesday") {
                    den = 3;
                } else if (CbSynchronizeDay.Text == "Thursday") {
                    den = 4;
                } else if (CbSynchronizeDay.Text == "Friday") {
                    den = 5;
                } else if (CbSynchronizeDay.Text == "Saturday") {
                    den = 6;
                } else if (CbSynchronizeDay.Text == "Sunday") {
                    den = 7;
                }
                buf = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text)) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeHour.Text)) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, buf, 49);
                // The pauses in this branch are 500 ms, compared with 300 ms in the PC branch.
                System.Threading.Thread.Sleep(500);
                buf = ((Convert.ToInt16(TbSynchronizeMonth.Text)) / 10 << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text)) % 10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text)) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text)) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, buf, 50);
                System.Threading.Thread.Sleep(500);
                // The year box is reduced by 2000 and split into two BCD digits, so 2024 gives
                // 0x24.
                buf = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, buf, 51);
                System.Threading.Thread.Sleep(500);
            }
            } catch (FormatException) {
                // Any words written before the failing parse stay written. For example, a bad hour
                // text fails after the minute word has already gone to variable 48.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            } catch (OverflowException) {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            } finally {
                // These are re-enabled also when an exception is thrown above.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place, starting at 54, 66, 78, 90, 102, 114 and 126.
        /// Each block is twelve entries long and holds six pairs. The pairs are put in ascending
        /// order of their first entry, and the second entry moves with it.
        /// </summary>
        private void sortprogram() {
            // Both loops step by two, once in the header and once in the body. i takes 1, 3, 5, 7
            // and 9 for five passes, and j takes 54 to 62, comparing each pair with the next one
            // up to the pair at 64. Five bubble passes are enough to order six pairs, and the
            // strict > keeps equal keys in their existing order.
            for (int i = 1; i < 11; i++) {
                for (int j = 54; j < 64; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        // The next pair is saved before it is overwritten, so the key and its
                        // companion swap as a unit.
                        long first = SCHEDULE[j + 2];
                        long sec = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = first;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = sec;
                    }
                    j++;
                }
                i++;
            }
            // This loop makes the same passes over the block of pairs from 66 to 77.
            for (int i = 1; i < 11; i++) {
                for (int j = 66; j < 76; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        long first = SCHEDULE[j + 2];
                        long sec = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = first;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = sec;
                    }
                    j++;
                }
                i++;
            }
            for (int i = 1; i < 11; i++) {
                for (int j = 78; j < 88; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        long first = SCHEDULE[j + 2];
                        long sec = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = first;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = sec;
                    }
                    j++;
                }
                i++;
            }
            for (int i = 1; i < 11; i++) {
                for (int j = 90; j < 100; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        long first = SCHEDULE[j + 2];
                        long sec = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = first;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = sec;
                    }
                    j++;
                }
                i++;
            }
            for (int i = 1; i < 11; i++) {
                for (int j = 102; j < 112; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        long first = SCHEDULE[j + 2];
                        long sec = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = first;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = sec;
                    }
                    j++;
                }
                i++;
            }
            for (int i = 1; i < 11; i++) {
                for (int j = 114; j < 124; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        long first = SCHEDULE[j + 2];
                        long sec = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = first;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = sec;
                    }
                    j++;
                }
                i++;
            }
            // This is the last block, so the final swap reaches index 137 and SCHEDULE must hold
            // at least 138 entries.
            for (int i = 1; i < 11; i++) {
                for (int j = 126; j < 136; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        long first = SCHEDULE[j + 2];
                        long sec = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = first;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = sec;
                    }
                    j++;
                }
                i++;
            }
        }
        /// <summary>
        /// Allowed presence modes share variable 45, with one bit per mode. Each handler passes its
        /// bit as the mask, and passes either that bit or 0 as the value. Comfort uses mask 1.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_PresenceMode_Allowed_Comfort.Checked) {
                    SetMaskValue(1, 1, 45);
                } else {
                    SetMaskValue(1, 0, 45);
                }
            }
        }
        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked) {
                    SetMaskValue(2, 2, 45);
                } else {
                    SetMaskValue(2, 0, 45);
                }
            }
        }
        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_PresenceMode_Allowed_Economy.Checked) {
                    SetMaskValue(4, 4, 45);
                } else {
                    SetMaskValue(4, 0, 45);
                }
            }
        }
        /// <summary>
        /// Day, Night and Depression pass the same masks (1, 2 and 4) as Comfort, Precomfort and
        /// Economy, so each of those pairs writes the same bit of variable 45.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_PresenceMode_Allowed_Day.Checked) {
                    SetMaskValue(1, 1, 45);
                } else {
                    SetMaskValue(1, 0, 45);
                }
            }
        }
        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_PresenceMode_Allowed_Night.Checked) {
                    SetMaskValue(2, 2, 45);
                } else {
                    SetMaskValue(2, 0, 45);
                }
            }
        }
        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_PresenceMode_Allowed_Depression.Checked) {
                    SetMaskValue(4, 4, 45);
                } else {
                    SetMaskValue(4, 0, 45);
                }
            }
        }
        /// <summary>
        /// Auto and Party take masks 8 and 16 and are not paired with any other box.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_PresenceMode_Allowed_Auto.Checked) {
                    SetMaskValue(8, 8, 45);
                } else {
                    SetMaskValue(8, 0, 45);
                }
            }
        }
        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_PresenceMode_Allowed_Party.Checked) {
                    SetMaskValue(16, 16, 45);
                } else {
                    SetMaskValue(16, 0, 45);
                }
            }
        }
        /// <summary>
        /// A radio button raises CheckedChanged both when it gains its check and when it loses it,
        /// so only the newly checked button writes. The value is 0x8000 plus the mode's bit from
        /// variable 45. 32769 is 0x8001 for Comfort, and Precomfort, Auto and Party send 0x8002,
        /// 0x8008 and 0x8010.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_PresenceMode_SET_Comfort.Checked) {
                    SetMaskValue(0xffff, 32769, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_PresenceMode_SET_Precomfort.Checked) {
                    SetMaskValue(0xffff, 32770, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_PresenceMode_SET_Economy.Checked) {
                    SetMaskValue(0xfffff, 32772, 22);
                }
            }
        }
        /// <summary>
        /// Day, Night and Depression send the same values as Comfort, Precomfort and Economy, each
        /// into variable 22.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_PresenceMode_SET_Day.Checked) {
                    SetMaskValue(0xffff, 32769, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_PresenceMode_SET_Night.Checked) {
                    SetMaskValue(0xffff, 32770, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_PresenceMode_SET_Depression.Checked) {
                    SetMaskValue(0xffff, 32772, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_PresenceMode_SET_Auto.Checked) {
                    SetMaskValue(0xffff, 32776, 22);
                }
            }
        }
        private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_PresenceMode_SET_Party.Checked) {
                    SetMaskValue(0xffff, 32784, 22);
                }
            }
        }
        /// <summary>
        /// The editable items are bits of variable 44. TempCorrection uses mask 1, the day, night
        /// and depress temperatures use 2, 4 and 8, and the three cooling temperatures use 16, 32
        /// and 64. Time uses mask 128.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_TempCorrection.Checked) {
                    SetMaskValue(1, 1, 44);
                } else {
                    SetMaskValue(1, 0, 44);
                }
            }
        }
        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_DayTemp.Checked) {
                    SetMaskValue(2, 2, 44);
                } else {
                    SetMaskValue(2, 0, 44);
                }
            }
        }
        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_NightTemp.Checked) {
                    SetMaskValue(4, 4, 44);
                } else {
                    SetMaskValue(4, 0, 44);
                }
            }
        }
        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_DepressTemp.Checked) {
                    SetMaskValue(8, 8, 44);
                } else {
                    SetMaskValue(8, 0, 44);
                }
            }
        }
        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_CoolingDayTemp.Checked) {
                    SetMaskValue(16, 16, 44);
                } else {
                    SetMaskValue(16, 0, 44);
                }
            }
        }
        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_CoolingNightTemp.Checked) {
                    SetMaskValue(32, 32, 44);
                } else {
                    SetMaskValue(32, 0, 44);
                }
            }
        }
        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_CoolingDepressTemp.Checked) {
                    SetMaskValue(64, 64, 44);
                } else {
                    SetMaskValue(64, 0, 44);
                }
            }
        }
        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_Time.Checked) {
                    SetMaskValue(128, 128, 44);
                } else {
                    SetMaskValue(128, 0, 44);
                }
            }
        }
        /// <summary>
        /// TimeProgram takes mask 1024 (bit 10), which sits above PresenceMode at 256 and FanMode
        /// at 512 further down.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_TimeProgram.Checked) {
                    SetMaskValue(1024, 1024, 44);
                } else {
                    SetMaskValue(1024, 0, 44);
                }
            }
        }
        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_PresenceMode.Checked) {
                    SetMaskValue(256, 256, 44);
                } else {
                    SetMaskValue(256, 0, 44);
                }
            }
        }
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_EditModes_FanMode.Checked) {
                    SetMaskValue(512, 512, 44);
                } else {
                    SetMaskValue(512, 0, 44);
                }
            }
        }
        /// <summary>
        /// Allowed fan modes are bits of variable 46: Auto uses 1, Off 2, Man1 4, Man2 8 and Man3
        /// 16.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_FanMode_Allowed_Auto.Checked) {
                    SetMaskValue(1, 1, 46);
                } else {
                    SetMaskValue(1, 0, 46);
                }
            }
        }
        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_FanMode_Allowed_Off.Checked) {
                    SetMaskValue(2, 2, 46);
                } else {
                    SetMaskValue(2, 0, 46);
                }
            }
        }
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_FanMode_Allowed_Man1.Checked) {
                    SetMaskValue(4, 4, 46);
                } else {
                    SetMaskValue(4, 0, 46);
                }
            }
        }
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_FanMode_Allowed_Man2.Checked) {
                    SetMaskValue(8, 8, 46);
                } else {
                    SetMaskValue(8, 0, 46);
                }
            }
        }
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_FanMode_Allowed_Man3.Checked) {
                    SetMaskValue(16, 16, 46);
                } else {
                    SetMaskValue(16, 0, 46);
                }
            }
        }
        /// <summary>
        /// The chosen fan mode goes into variable 23 as 0x8000 plus that mode's bit from variable
        /// 46. Auto is 0x8001, Off 0x8002, Man1 0x8004, Man2 0x8008 and Man3 0x8010. Only the newly
        /// checked button writes.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_FanMode_Set_Auto.Checked) {
                    SetMaskValue(0xffff, 32769, 23);
                }
            }
        }
        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_FanMode_Set_Off.Checked) {
                    SetMaskValue(0xffff, 32770, 23);
                }
            }
        }
        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_FanMode_Set_Man1.Checked) {
                    SetMaskValue(0xffff, 32772, 23);
                }
            }
        }
        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_FanMode_Set_Man2.Checked) {
                    SetMaskValue(0xffff, 32776, 23);
                }
            }
        }
        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_FanMode_Set_Man3.Checked) {
                    SetMaskValue(0xffff, 32784, 23);
                }
            }
        }
        /// <summary>
        /// Parity is a two-bit field under mask 3 of variable 4, with None as 0, Even as 1 and Odd
        /// as 2. Any other text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Cb_SerialPortSettings_Parity.Text == "None") {
                    SetMaskValue(3, 0, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even") {
                    SetMaskValue(3, 1, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd") {
                    SetMaskValue(3, 2, 4);
                }
            }
        }
        /// <summary>
        /// Stop bits use mask 4 of the same variable 4, which lies outside the parity mask 3: One
        /// writes 0 and Two writes 4.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Cb_SerialPortSettings_StopBits.Text == "One") {
                    SetMaskValue(4, 0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two") {
                    SetMaskValue(4, 4, 4);
                }
            }
        }
        /// <summary>
        /// Hotel mode is the cleared bit: checking it writes 0 under mask 1 of variable 25, and
        /// losing the check writes 1. The two branches also swap which of groupBox9 and groupBox10
        /// is enabled.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked) {
                    SetMaskValue(1, 0, 25);
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                } else {
                    SetMaskValue(1, 1, 25);
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Variable 25 also holds the absolute temperature correction at mask 2, valve exercise at
        /// 64 and valve polarity NO at 128. Each bit is set when its button is checked and cleared
        /// when the button loses its check.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked) {
                    SetMaskValue(2, 2, 25);
                } else {
                    SetMaskValue(2, 0, 25);
                }
            }
        }
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_ValveExercise_On.Checked) {
                    SetMaskValue(64, 64, 25);
                } else {
                    SetMaskValue(64, 0, 25);
                }
            }
        }
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked) {
                    SetMaskValue(128, 128, 25);
                } else {
                    SetMaskValue(128, 0, 25);
                }
            }
        }
        /// <summary>
        /// Variable 28 holds auto fan reset at mask 1.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked) {
                    SetMaskValue(1, 1, 28);
                } else {
                    SetMaskValue(1, 0, 28);
                }
            }
        }
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_Slave_Enable.Checked) {
                    // 65282 is 0xFF02, so the mask covers bit 1 and bits 8-15. The value 2 sets
                    // bit 1 and zeroes the high byte, in step with the slave count box being reset
                    // to "0". Turning the option off clears only bit 1 and re-enables the box.
                    SetMaskValue(65282, 2, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                } else {
                    SetMaskValue(2, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }
        /// <summary>
        /// The show-mode items are bits of variable 40: Temp uses 1, OutTemp 2, Time 4 and TempCorr
        /// 8.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked) {
                    SetMaskValue(1, 1, 40);
                } else {
                    SetMaskValue(1, 0, 40);
                }
            }
        }
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked) {
                    SetMaskValue(2, 2, 40);
                } else {
                    SetMaskValue(2, 0, 40);
                }
            }
        }
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_ControllerSettings_ShowMode_Time.Checked) {
                    SetMaskValue(4, 4, 40);
                } else {
                    SetMaskValue(4, 0, 40);
                }
            }
        }
        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked) {
                    SetMaskValue(8, 8, 40);
                } else {
                    SetMaskValue(8, 0, 40);
                }
            }
        }
        /// <summary>
        /// DI2 alarm, reset of the temperature correction and on/off regulation take masks 4, 8 and
        /// 16 of variable 28. Auto fan reset at 1 and slave at 2 occupy the lower bits of the same
        /// variable.
        /// </summary>
        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked) {
                    SetMaskValue(4, 4, 28);
                } else {
                    SetMaskValue(4, 0, 28);
                }
            }
        }
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked) {
                    SetMaskValue(8, 8, 28);
                } else {
                    SetMaskValue(8, 0, 28);
                }
            }
        }
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked) {
                    SetMaskValue(16, 16, 28);
                } else {
                    SetMaskValue(16, 0, 28);
                }
            }
        }
    }
}
