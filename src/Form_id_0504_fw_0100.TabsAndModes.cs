/*
 * Reads device registers into the tab pages of this form and writes control changes back to the
 * device. Each tab switch clears the shared allowwrite flag, calls the matching loader, then sets
 * the flag again. Every control handler in this file checks allowwrite first, so controls set
 * while a page loads cause no writes. The writes go through SetMaskValue: check boxes send one bit
 * to a settings register and radio buttons send a whole word. TimeSynchronize packs the clock as
 * BCD words, and sortprogram orders the time pairs held in SCHEDULE.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
	public partial class Form_id_0504_fw_0100 : Form
	{
        /// <summary>
        /// Loads the backlight page from three numbered items: 147 gives four on/off flags, and 154
        /// to 156 each give two byte-sized intensities. It ends by setting allowwrite to true, so
        /// writes are enabled once it returns even if the caller had not cleared the flag.
        /// </summary>
        private void readBacklight()
        {
            // Each read takes three steps in this order: pass the number, update mStatusItem
            // through mDriver, then read the current raw value from mStatus. The value read
            // therefore belongs to the number passed just before.
            CreateAndRegisterVariables(147);
            mDriver.UpdateItem(mStatusItem);
            Int64 buffer = mStatus.GetInt64(ValueSelection.CurrentRawValue, out attributes);

            // Bits 0 to 3 of item 147 each pick index 1 (bit set) or index 0 (bit clear) in their
            // own combo box. For 0x0005 this gives Mode 1, LCD 0, Knob 1 and Afterglow 0.
            if ((buffer & 0x0001) > 0)
                Cb_Backlight_Mode.SelectedIndex = 1;
            else
                Cb_Backlight_Mode.SelectedIndex = 0;

            if ((buffer & 0x0002) > 0)
                Cb_Backlight_LCD.SelectedIndex = 1;
            else
                Cb_Backlight_LCD.SelectedIndex = 0;

            if ((buffer & 0x0004) > 0)
                Cb_Backlight_Knob.SelectedIndex = 1;
            else
                Cb_Backlight_Knob.SelectedIndex = 0;

            if ((buffer & 0x0008) > 0)
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            else
                Cb_Backlight_Afterglow.SelectedIndex = 0;



            // Item 154 carries two values in its low 16 bits, one per byte. Anything above bit 15
            // is masked off.
            CreateAndRegisterVariables(154);
            mDriver.UpdateItem(mStatusItem);
            buffer = mStatus.GetInt64(ValueSelection.CurrentRawValue, out attributes);
            // The low byte goes to the "Hight" box and the high byte to the "Low" box. For 0x1E64
            // the Hight box shows 100 (0x64) and the Low box shows 30 (0x1E).
            double bufferHight = Convert.ToDouble(buffer & 0xFF);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", bufferHight);
            // The mask is applied before the shift, so only bits 8 to 15 reach this value, which
            // stays in 0 to 255.
            double bufferLow = Convert.ToDouble((buffer & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text =  string.Format("{0:F0}", bufferLow);

            // Item 155 uses the same byte split for the knob: low byte to the Hight box, high byte
            // to the Low box.
            CreateAndRegisterVariables(155);
            mDriver.UpdateItem(mStatusItem);
            buffer = mStatus.GetInt64(ValueSelection.CurrentRawValue, out attributes);
            bufferHight = Convert.ToDouble(buffer & 0xFF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", bufferHight);
            bufferLow = Convert.ToDouble((buffer & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", bufferLow);

            // Item 156 splits differently: the low byte goes to the LCD afterglow box and the high
            // byte to the knob afterglow box.
            CreateAndRegisterVariables(156);
            mDriver.UpdateItem(mStatusItem);
            buffer = mStatus.GetInt64(ValueSelection.CurrentRawValue, out attributes);
            bufferHight = Convert.ToDouble(buffer & 0xFF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", bufferHight);
            bufferLow = Convert.ToDouble((buffer & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", bufferLow);

            // Because writes come back on here, any handler that fires after this point and checks
            // allowwrite will send its value to the device.
            allowwrite = true;
        }

        /// <summary>
        /// Refreshes only the page that was just selected, reading its values from the device.
        /// Indices 2 and 3 call the same loader, and index 9 loads the backlight values.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page 0 runs three loaders in sequence: presencemode, then allowedmodes, then
            // setmodes.
            if (tabControl1.SelectedIndex == 0)
            {
                // Clearing allowwrite before loading stops the CheckedChanged and
                // SelectedIndexChanged handlers from writing back the values that the loader is
                // only displaying.
                allowwrite = false;

                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }
            ;

            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            ;

            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            ;

            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }
            ;

            // Index 4 calls temperature without touching allowwrite, so the flag keeps whatever
            // value it had before this switch.
            if (tabControl1.SelectedIndex == 4)
            {
                temperature();
            };

            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }
            ;

            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            };

            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            };

            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            };

            // readBacklight already sets allowwrite to true, and the line after it sets it again.
            if (tabControl1.SelectedIndex == 9)
            {
                allowwrite = false;
                readBacklight();
                allowwrite = true;
            };
        }

        /// <summary>
        /// Refreshes whichever inner page of the modes area was selected: index 0 reloads the
        /// allowed modes and index 1 reloads the current modes. Writes are held off during loading
        /// in the same way as in the main tab handler.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            };

            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            };
        }

        /// <summary>
        /// Both pages of this tab control reload through fanmode, so switching between them reads
        /// the same values again.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl3.SelectedIndex == 0)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            };

            if (tabControl3.SelectedIndex == 1)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            };
        }

        /// <summary>
        /// Writes the device clock as four BCD words to registers 48 to 51, from either the PC
        /// clock or the form fields. The button and the polling timer are turned off first so
        /// periodic reads cannot interleave with these writes. They are turned back on at the
        /// end, also when non-numeric text makes Convert.ToInt16 throw.
        /// </summary>
        private void TimeSynchronize()
        {
            
            // The button and timer stay disabled until the finally block. Refresh repaints the
            // form first so the disabled button shows while the thread sleeps below.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {


            if (ChbSynchronizePCTime.Checked)
            {

                // DayOfWeek names are compared as text and mapped to den: Monday is 1 and Sunday
                // is 7. den is a field, so it keeps this number after the method returns.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                // Minutes and seconds go out as BCD, one decimal digit per nibble, one second
                // ahead. For 12:37:45 this gives
                // 0x3746.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                Int64 buffer = (((ahead.Minute) / 10) << 12)
                + (((ahead.Minute) % 10) << 8)
                + (((ahead.Second) / 10) << 4)
                + ((ahead.Second) % 10);

                // Every clock word is preceded by the same call with arguments 1, 1 and 2, and
                // followed by a pause. The pattern is identical for all four words in both
                // branches.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, buffer, 48);
                // Blocks the UI thread for 300 ms between words, about 1.2 s in total on this
                // branch.
                System.Threading.Thread.Sleep(300);

                // The hour word holds den in bits 8 to 11 and the hour as two BCD digits below it.
                // For a Wednesday at 14 h this gives (3 << 8) + (1 << 4) + 4 = 0x0314.
                buffer = ((den) << 8) + (((DateTime.Now.Hour) / 10) << 4) + ((DateTime.Now.Hour) % 10);

                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, buffer, 49);
                System.Threading.Thread.Sleep(300);

                // The year is taken from the PC clock when PC time is chosen. Only the last
                // two digits are sent as BCD, so 2024 gives 0x24.
                buffer = (((DateTime.Now.Year - 2000) / 10) << 4)
                + ((DateTime.Now.Year - 2000) % 10);
                // On this branch register 51 (year) is written before register 50 (month and day).
                // The manual branch writes them in order 50, then 51.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, buffer, 51);
                System.Threading.Thread.Sleep(300);

                // Month and day share one word as four BCD digits, month in the high byte. For 9
                // March this gives 0x0309.
                buffer = (((DateTime.Now.Month) / 10) << 12)
                + (((DateTime.Now.Month) % 10) << 8)
                + (((DateTime.Now.Day / 10) << 4)
                + ((DateTime.Now.Day) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, buffer, 50);
                System.Threading.Thread.Sleep(300);

            }
            else
            {
                // One second is added to the typed seconds, and TimeSpan carries any overflow into
                // minutes. Entering 12 and 59 gives 13:00, which packs as 0x1300.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan keeps Minutes in 0 to 59, so an entered minute of 60 or more wraps and
                // the extra hours are dropped from the word.
                Int64 buffer = (((entered.Minutes) / 10) << 12)
                + (((entered.Minutes) % 10) << 8)
                + (((entered.Seconds) / 10) << 4)
                + ((entered.Seconds) % 10); 

                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, buffer, 48);
                System.Threading.Thread.Sleep(300);

                // The day name comes from the combo box text. If no name matches, den keeps the
                // value it held before, and that value goes into the hour word.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;

                // Hour text is parsed with Convert.ToInt16, so text that is not a number, or is
                // too large for Int16, jumps to the catch blocks below. Any words already sent
                // stay written on the device.
                buffer = ((den) << 8)
                            + (((Convert.ToInt16(TbSynchronizeHour.Text)) / 10) << 4)
                    + ((Convert.ToInt16(TbSynchronizeHour.Text)) % 10);

                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, buffer, 49);
                // The manual branch waits 500 ms after each word instead of 300 ms.
                System.Threading.Thread.Sleep(500);

                // Same packing as the PC branch: month digits in the high byte and day digits in
                // the low byte, both BCD. For 12 and 25 this gives 0x1225.
                buffer = (((Convert.ToInt16(TbSynchronizeMonth.Text)) / 10) << 12)
                                    + (((Convert.ToInt16(TbSynchronizeMonth.Text)) % 10) << 8)
                                    + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4)
                                        + ((Convert.ToInt16(TbSynchronizeDaynumber.Text)) % 10));

                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, buffer, 50);
                System.Threading.Thread.Sleep(500);

                // The year text has 2000 subtracted, and the two digits are packed in BCD. 2031
                // gives 0x31.
                buffer = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4)
                                    + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);

                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, buffer, 51);
                System.Threading.Thread.Sleep(500);
            }
            
            }
            catch (FormatException)
            {
                // Parse errors and out-of-range numbers from the text boxes show the same message.
                // The finally block still restores the button and the timer afterwards.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on success and on every caught exception, so the periodic reads always
                // resume.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place: indices 54 to 65, 66 to 77, and so on up to 126
        /// to 137. Each block holds six pairs, and pairs are ordered by their first element; the
        /// second element moves with its partner.
        /// </summary>
        private void sortprogram()
        {
            // The i++ inside the body together with the i++ in the header makes i run 1, 3, 5, 7,
            // 9. That is five passes, which is enough for a bubble sort of six pairs.
            for (int i = 1; i < 11; i++)
            {
                // The extra pom++ in the body steps pom by two, so it visits 54, 56, 58, 60 and
                // 62. Each visit compares pair starts pom and pom + 2, and the last one reaches
                // index 64.
                for (int pom = 54; pom < 64; pom++)
                {
                    // Only a strictly greater first element causes a swap, so pairs with equal
                    // first elements keep their order. For (30, a) then (10, b) the block becomes
                    // (10, b) then (30, a).
                    if (SCHEDULE[pom] > (SCHEDULE[pom + 2]))
                    {
                        // Both values of the later pair are saved first, because the next four
                        // lines overwrite those two slots before the earlier slots are filled.
                        long bvv = SCHEDULE[pom + 2];
                        long bvm = SCHEDULE[pom + 3];
                        SCHEDULE[pom + 2] = SCHEDULE[pom];
                        SCHEDULE[pom] = bvv;
                        SCHEDULE[pom + 3] = SCHEDULE[pom + 1];
                        SCHEDULE[pom + 1] = bvm;
                    }
                    pom++;
                }
                i++;
            }

            // Same five-pass pair sort for the block starting at 66, comparing pair starts 66 to
            // 74 with the pair two places later.
            for (int i = 1; i < 11; i++)
            {
                for (int pom = 66; pom < 76; pom++)
                {
                    if (SCHEDULE[pom] > (SCHEDULE[pom + 2]))
                    {
                        long bvv = SCHEDULE[pom + 2];
                        long bvm = SCHEDULE[pom + 3];
                        SCHEDULE[pom + 2] = SCHEDULE[pom];
                        SCHEDULE[pom] = bvv;
                        SCHEDULE[pom + 3] = SCHEDULE[pom + 1];
                        SCHEDULE[pom + 1] = bvm;
                    }

                    pom++;
                }
                i++;
            }

            // Same pair sort for the block at 78; the blocks at 90, 102, 114 and 126 follow the
            // identical pattern.
            for (int i = 1; i < 11; i++)
            {
                for (int pom = 78; pom < 88; pom++)
                {
                    if (SCHEDULE[pom] > (SCHEDULE[pom + 2]))
                    {
                        long bvv = SCHEDULE[pom + 2];
                        long bvm = SCHEDULE[pom + 3];
                        SCHEDULE[pom + 2] = SCHEDULE[pom];
                        SCHEDULE[pom] = bvv;
                        SCHEDULE[pom + 3] = SCHEDULE[pom + 1];
                        SCHEDULE[pom + 1] = bvm;
                    }

                    pom++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int pom = 90; pom < 100; pom++)
                {
                    if (SCHEDULE[pom] > (SCHEDULE[pom + 2]))
                    {
                        long bvv = SCHEDULE[pom + 2];
                        long bvm = SCHEDULE[pom + 3];
                        SCHEDULE[pom + 2] = SCHEDULE[pom];
                        SCHEDULE[pom] = bvv;
                        SCHEDULE[pom + 3] = SCHEDULE[pom + 1];
                        SCHEDULE[pom + 1] = bvm;
                    }

                    pom++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int pom = 102; pom < 112; pom++)
                {
                    if (SCHEDULE[pom] > (SCHEDULE[pom + 2]))
                    {
                        long bvv = SCHEDULE[pom + 2];
                        long bvm = SCHEDULE[pom + 3];
                        SCHEDULE[pom + 2] = SCHEDULE[pom];
                        SCHEDULE[pom] = bvv;
                        SCHEDULE[pom + 3] = SCHEDULE[pom + 1];
                        SCHEDULE[pom + 1] = bvm;
                    }
                    pom++;
                }
                i++;
            }

            for (int i = 1; i < 11; i++)
            {
                for (int pom = 114; pom < 124; pom++)
                {
                    if (SCHEDULE[pom] > (SCHEDULE[pom + 2]))
                    {
                        long bvv = SCHEDULE[pom + 2];
                        long bvm = SCHEDULE[pom + 3];
                        SCHEDULE[pom + 2] = SCHEDULE[pom];
                        SCHEDULE[pom] = bvv;
                        SCHEDULE[pom + 3] = SCHEDULE[pom + 1];
                        SCHEDULE[pom + 1] = bvm;
                    }
                    pom++;
                }
                i++;
            }

            // The last block starts at 126, so its final comparison reads indices 134 to 137.
            for (int i = 1; i < 11; i++)
            {
                for (int pom = 126; pom < 136; pom++)
                {
                    if (SCHEDULE[pom] > (SCHEDULE[pom + 2]))
                    {
                        long bvv = SCHEDULE[pom + 2];
                        long bvm = SCHEDULE[pom + 3];
                        SCHEDULE[pom + 2] = SCHEDULE[pom];
                        SCHEDULE[pom] = bvv;
                        SCHEDULE[pom + 3] = SCHEDULE[pom + 1];
                        SCHEDULE[pom + 1] = bvm;
                    }
                    pom++;
                }
                i++;
            }
        }



        /// <summary>
        /// Check boxes in this group each send one bit of register 45. When checked, the bit value
        /// is passed as both of the first two arguments; when cleared, the second argument is 0.
        /// Comfort uses 1, Precomfort 2 and Economy 4.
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
        /// Day, Night and Depression pass the same bit values 1, 2 and 4 to register 45 as Comfort,
        /// Precomfort and Economy above.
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

        /// <summary>
        /// Auto uses bit value 8 and Party uses 16, both in register 45.
        /// </summary>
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
        /// The radio buttons in this group write a whole word to register 22: 0x8000 plus the mode
        /// bit. Comfort gives 0x8001. Only the button that becomes checked writes; the one losing
        /// its check also raises CheckedChanged but fails the Checked test.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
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
                    // Auto sends 0x8008 and Party sends 0x8010, the same bit values as the
                    // allowed-mode check boxes with bit 15 added.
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
        /// Register 44 holds one edit permission bit per check box. Bits 1 to 128 cover temperature
        /// correction, the three heating temperatures, the three cooling temperatures and time.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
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
        /// The time program uses bit value 1024, which lies above the presence mode (256) and fan
        /// mode (512) bits that come after it in this file.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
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

        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue(512, 512, 44);
                }
                else
                {
                    SetMaskValue(512, 0, 44);
                }
            }
        }

        /// <summary>
        /// Allowed fan modes use register 46, with bit values 1, 2, 4, 8 and 16 for Auto, Off,
        /// Man1, Man2 and Man3.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(1, 1, 46);
                }
                else
                {
                    SetMaskValue(1, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(2, 2, 46);
                }
                else
                {
                    SetMaskValue(2, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(4, 4, 46);
                }
                else
                {
                    SetMaskValue(4, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(8, 8, 46);
                }
                else
                {
                    SetMaskValue(8, 0, 46);
                }
            }
        }

        private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue(16, 16, 46);
                }
                else
                {
                    SetMaskValue(16, 0, 46);
                }
            }
        }

        /// <summary>
        /// The fan mode radio buttons write 0x8000 plus the mode bit to register 23, following the
        /// same pattern as the presence mode word in register 22. Man3, for example, gives 0x8010.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8001, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8002, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man1.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8004, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8008, 23);
                }
            }
        }

        private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(0xFFFF, 0x8010, 23);
                }
            }
        }

        /// <summary>
        /// Parity occupies the two low bits of register 4: None gives 0, Even 1 and Odd 2. Any
        /// other text writes nothing.
        /// </summary>
        private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_Parity.Text == "None")
                {
                    SetMaskValue(3, 0, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Even")
                {
                    SetMaskValue(3, 1, 4);
                }
                if (Cb_SerialPortSettings_Parity.Text == "Odd")
                {
                    SetMaskValue(3, 2, 4);
                }
            }
        }

        /// <summary>
        /// The stop bit setting uses bit value 4 of register 4: One clears it and Two sets it.
        /// These are the same bits the parity handler leaves alone.
        /// </summary>
        private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_SerialPortSettings_StopBits.Text == "One")
                {
                    SetMaskValue(4, 0, 4);
                }
                if (Cb_SerialPortSettings_StopBits.Text == "Two")
                {
                    SetMaskValue(4, 4, 4);
                }
            }
        }

        /// <summary>
        /// Polarity is inverted here: the Hotel button checked sends 0 for bit 1 of register 25.
        /// The same branch also decides which of groupBox9 and groupBox10 is enabled, so exactly
        /// one of the two is left enabled.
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
        /// Absolute temperature correction sets bit value 2 of register 25; unchecking clears it.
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
        /// Valve exercise uses bit value 64 and normally-open polarity uses 128, both in register
        /// 25.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked)
                {
                    SetMaskValue(64, 64, 25);
                }
                else
                {
                    SetMaskValue(64, 0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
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
        /// Register 28 carries the controller options as single bits: auto reset fan 1, slave 2,
        /// DI2 alarm 4, reset temperature correction 8 and on/off regulation 16.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
                {
                    SetMaskValue(1, 1, 28);
                }
                else
                {
                    SetMaskValue(1, 0, 28);
                }
            }
        }

        /// <summary>
        /// Enabling the slave option also sets the slave number box to "0" and locks it. Disabling
        /// unlocks the box but leaves its text unchanged.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    // This call passes 0xFF02 as its first argument and 2 as its second; the clear
                    // branch below passes 2 and 0.
                    SetMaskValue(0xFF02, 2, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(2, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Register 40 controls which values the controller shows, one bit each: temperature 1,
        /// outside temperature 2, time 4 and temperature correction 8.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    SetMaskValue(1, 1, 40);
                }
                else
                {
                    SetMaskValue(1, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    SetMaskValue(2, 2, 40);
                }
                else
                {
                    SetMaskValue(2, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    SetMaskValue(4, 4, 40);
                }
                else
                {
                    SetMaskValue(4, 0, 40);
                }
            }
        }

        private void Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_TempCorr.Checked)
                {
                    SetMaskValue(8, 8, 40);
                }
                else
                {
                    SetMaskValue(8, 0, 40);
                }
            }
        }

        private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
                {
                    SetMaskValue(4, 4, 28);
                }
                else
                {
                    SetMaskValue(4, 0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
                {
                    SetMaskValue(8, 8, 28);
                }
                else
                {
                    SetMaskValue(8, 0, 28);
                }
            }
        }

        /// <summary>
        /// On/off regulation is bit value 16 of register 28. When the button is cleared, that bit
        /// is sent as 0.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    SetMaskValue(16, 16, 28);
                }
                else
                {
                    SetMaskValue(16, 0, 28);
                }
            }
        }
	}
}
