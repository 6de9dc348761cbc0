/*
 * Sets up a configuration screen that writes settings into numbered words through SetMaskValue,
 * passing a bit mask, the bits to set within it, and a word number. Most handlers check allowwrite
 * and then set or clear one bit of one word, so each control owns one bit (or a byte) of a shared
 * word. TimeSynchronize packs the clock into four BCD words and writes them one by one, with fixed
 * pauses. BtInitialization_Click writes one command bit, waits, then reads a status word back
 * through m100Variables. sortprogram sorts seven blocks of the SCHEDULE array in place, and
 * TranslateText rebuilds control captions and combo-box item lists.
 */
using System;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_F04B_fw_0134 : Form
    {
        /// <summary>
        /// Writes the clock as four BCD words: 48 holds minute and second, 49 holds the day number
        /// and hour, 50 holds month and day, and 51 holds the year. The values come either from the
        /// PC clock or from the text boxes. The button and ReadingTimer are off for the whole
        /// sequence, so the timer cannot start its own reads between the writes.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Thread.Sleep below blocks the UI thread, so the disabled button is repainted here or
            // not at all. The PC branch freezes the form for 4 × 300 = 1200 ms and the manual
            // branch for 300 + 3 × 500 = 1800 ms.
            Refresh();
            try
            {
            if (Chb_RTC_SynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString returns the English enum name on every culture, so these
                // comparisons hold on any locale. The device number runs Monday = 1 to Sunday = 7,
                // whereas the enum itself has Sunday = 0.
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

                // Each clock word is packed as BCD, one decimal digit per nibble. For 14:37 this
                // gives 0x1438, because the time is written one second ahead of the PC clock.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                // The largest possible value, 59:59, packs to 0x5959 = 22873, so the cast to
                // ushort below never loses bits.
                long sync = (ahead.Minute/10 << 12) + (ahead.Minute%10 << 8) +
                           (ahead.Second/10 << 4) + (ahead.Second%10);
                // Every clock word is preceded by the same write of 1 with mask 1 to word 2, so
                // the two calls of each pair stay together.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort) sync, 48);
                Thread.Sleep(300);

                // The day number fills the high byte and the BCD hour fills the low byte:
                // Wednesday at 09 h gives (3 << 8) + 0x09 = 0x0309, and Sunday at 23 h gives
                // 0x0723.
                sync = (den << 8) + ((DateTime.Now.Hour/10 << 4) + (DateTime.Now.Hour%10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort) sync, 49);
                Thread.Sleep(300);

                // The year comes from the PC clock when the PC clock is used. Only the
                // last two digits are sent, as BCD: 2024 becomes 24, which packs to 0x24.
                sync = ((DateTime.Now.Year - 2000)/10 << 4) +
                       (DateTime.Now.Year - 2000)%10;
                // This branch writes word 51 before word 50, while the manual branch writes 50 and
                // then 51.
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort) sync, 51);
                Thread.Sleep(300);

                // BCD month in the high byte and BCD day in the low byte: 5 December gives (1 <<
                // 12) + (2 << 8) + (0 << 4) + 5 = 0x1205.
                sync = (DateTime.Now.Month/10 << 12) + (DateTime.Now.Month%10 << 8) + (DateTime.Now.Day/10 << 4) +
                       DateTime.Now.Day%10;
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort) sync, 50);
                Thread.Sleep(300);
            }

            else
            {
                // Manual entry uses the same BCD layout as the PC branch, including the added
                // second. Every field must be numeric, or Convert.ToInt16 throws
                // part-way through the sequence.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries the added second into the minutes. An entry of 14:59 becomes
                // 15:00 and packs to 0x1500. An entry of 59:59 becomes one hour, so Minutes and
                // Seconds are both 0 and 0x0000 is written.
                long cas = (entered.Minutes/10 << 12) +
                           (entered.Minutes%10 << 8) +
                           (entered.Seconds/10 << 4) +
                           (entered.Seconds%10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort) cas, 48);
                Thread.Sleep(300);

                // The selected text is compared with the English day names, producing the same 1
                // to 7 numbering as the PC branch.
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

                // Same layout as word 49 in the PC branch: Friday with hour text "7" gives (5 <<
                // 8) + (0 << 4) + 7 = 0x0507.
                cas = (den << 8) +
                      ((Convert.ToInt16(TbSynchronizeHour.Text)/10 << 4) + (Convert.ToInt16(TbSynchronizeHour.Text)%10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort) cas, 49);
                // The manual branch waits 500 ms after each word instead of 300 ms.
                Thread.Sleep(500);

                // Month box "3" and day box "21" give (0 << 12) + (3 << 8) + (2 << 4) + 1 =
                // 0x0321.
                cas = (Convert.ToInt16(TbSynchronizeMonth.Text)/10 << 12) +
                      (Convert.ToInt16(TbSynchronizeMonth.Text)%10 << 8) +
                      ((Convert.ToInt16(TbSynchronizeDaynumber.Text)/10 << 4) +
                       (Convert.ToInt16(TbSynchronizeDaynumber.Text)%10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort) cas, 50);
                Thread.Sleep(500);

                // Year text "2031" gives 31, which packs to (3 << 4) + 1 = 0x31.
                cas = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000)/10 << 4) +
                      (Convert.ToInt16(TbSynchronizeYear.Text) - 2000)%10;
                SetMaskValue(1, 1, 2);
                SetMaskValue(65535, (ushort) cas, 51);
                Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // FormatException comes from text that is not a number. OverflowException comes
                // from a number outside the Int16 range, such as "40000". Both give the same
                // message, and any other exception passes on after the finally block.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // The button and the timer are turned back on also when a write above throws.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Sorts seven independent blocks of SCHEDULE, each 12 entries wide (54–65, 66–77, 78–89,
        /// 90–101, 102–113, 114–125, 126–137), as six two-entry pairs ordered ascending by the
        /// first entry of each pair. No pair crosses a block boundary.
        /// </summary>
        private void sortprogram()
        {
            // pok is increased both in the body and in the loop header, so it takes the values 1,
            // 3, 5, 7, 9: five bubble passes, which is enough to sort six pairs.
            for (int pok = 1; pok < 11; pok++)
            {
                // i also steps by two (54, 56, 58, 60, 62), so each step compares the pair at i
                // with the pair at i + 2, and the last step reaches entry 65.
                for (int i = 54; i < 64; i++)
                {
                    // Both entries of a pair move together: pairs (30, a)(10, b) become (10,
                    // b)(30, a). Because the test is strict, pairs with equal keys keep their
                    // order.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp1 = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                pok++;
            }
            // Same pass over the block 66–77; the five blocks that follow repeat it with their
            // start offsets moved by 12 each time.
            for (int pok = 1; pok < 11; pok++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp1 = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                pok++;
            }
            for (int pok = 1; pok < 11; pok++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp1 = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                pok++;
            }
            for (int pok = 1; pok < 11; pok++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp1 = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                pok++;
            }
            for (int pok = 1; pok < 11; pok++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp1 = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                pok++;
            }
            for (int pok = 1; pok < 11; pok++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp1 = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                pok++;
            }
            for (int pok = 1; pok < 11; pok++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp1 = SCHEDULE[i + 2];
                        long temp2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                pok++;
            }
        }

        /// <summary>
        /// Rebuilds the captions of the menu items, group boxes, labels, buttons and tab pages, and
        /// refills two combo boxes, by running each text through Translating.
        /// </summary>
        private void TranslateText()
        {
            foreach (ToolStripMenuItem tsi in menuStrip1.Items)
            {
                // Translating leaves its result in the shared field translate, so each call must
                // come directly before the line that reads translate, or a control receives the
                // previous control's text.
                Translating(tsi.Text);
                tsi.Text = translate;
                foreach (ToolStripMenuItem tsig in tsi.DropDown.Items)
                {
                    Translating(tsig.Text);
                    tsig.Text = translate;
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
            // The lists are cleared first so that repeated calls don't pile up duplicates. The
            // days are added Monday to Sunday, which puts them at indices 0 to 6.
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

            Translating(GbDigitalOutputs.Text);
            GbDigitalOutputs.Text = translate;
            Translating(LbDOHeat.Text);
            LbDOHeat.Text = translate;
            Translating(BtDO1CO.Text);
            BtDO1CO.Text = translate;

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

            foreach (TabPage tp in tabControl1.TabPages)
            {
                Translating(tp.Text);
                tp.Text = translate;
            }

            // The handler for this box maps index 0 to value 0 and index 1 to value 1, so "None"
            // and "Presence" must stay in this order.
            Cb_ControllerSettings_QuickEditMode.Items.Clear();
            Translating("None");
            Cb_ControllerSettings_QuickEditMode.Items.Add(translate);
            Translating("Presence");
            Cb_ControllerSettings_QuickEditMode.Items.Add(translate);
        }

        private void Translating(string text)
        {
            translate = "preklad";
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// Sends the command bit 16 to word 2, waits, then reads a status word and reports success
        /// or failure in TbInitialization. ReadingTimer is off meanwhile, so its reads don't run
        /// during the command.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;

            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // The 500 ms pause on the UI thread gives the command time before the status word is
            // read back.
            SetMaskValue(16, 16, 2);
            Thread.Sleep(500);

            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrInfo;
            // The status is taken raw from the first variable in m100Variables, so the bit test
            // below sees the stored bits.
            long stat = ((CommunicationVariable) m100Variables[0]).GetInt64(ValueSelection.Default, out attrInfo,
                                                                            ValueTransformation.GetRaw);
            // Bit 0x400 (bit 10) marks success: a status of 0x0C01 passes and 0x03FF fails. Only
            // on success does readsettings run to reload the screen.
            if ((stat & 0x400) > 0)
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

        //PRESENCE MODE
        private void ChbPresenceModeHotelAllowedModesComfort_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when code sets Checked, so allowwrite decides whether a
            // change reaches the device or only changes the screen. Every handler below uses the
            // same guard.
            if (allowwrite)
            {
                // Comfort, Precomfort and Economy own bits 1, 2 and 4 of word 45. Checking sends
                // the bit, and clearing sends 0 under the same mask, so the other bits of the word
                // are left as they are.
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

        private void ChbPresenceModeHotelAllowedModesDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Day, Night and Depression reuse bits 1, 2 and 4 of word 45, the same bits as
                // Comfort, Precomfort and Economy. Whichever checkbox of such a pair changes last
                // sets the bit.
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

        private void ChbPresenceModeHotelAllowedModesAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked)
                {
                    // Auto and Party take bits 8 and 16 of word 45, which the first three
                    // checkboxes don't use.
                    SetMaskValue(8, 8, 45);
                }
                else
                {
                    SetMaskValue(8, 0, 45);
                }
            }
        }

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


        private void RbPresenceModeHotelSetModeComfort_CheckedChanged(object sender, EventArgs e)
        {
            // A radio button fires CheckedChanged both when it loses and when it gains its check.
            // Testing Checked means only the newly chosen mode writes, and a switch sends one
            // write instead of two.
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked)
                {
                    // 32769 is 0x8001: the top bit 0x8000 together with the mode bit 1. The other
                    // buttons use 0x8002, 0x8004, 0x8008 and 0x8010.
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        private void RbPresenceModeHotelSetModePrecomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        private void RbPresenceModeHotelSetModeEconomy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked)
                {
                    SetMaskValue(1048575, 32772, 22);
                }
            }
        }

        private void RbPresenceModeHotelSetModeDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked)
                {
                    // Day writes the same value to word 22 as Comfort, Night the same as
                    // Precomfort, and Depression the same as Economy.
                    SetMaskValue(65535, 32769, 22);
                }
            }
        }

        private void RbPresenceModeHotelSetModeNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked)
                {
                    SetMaskValue(65535, 32770, 22);
                }
            }
        }

        private void RbPresenceModeHotelSetModeDepression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked)
                {
                    SetMaskValue(65535, 32772, 22);
                }
            }
        }

        private void RbPresenceModeHotelSetModeAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Auto.Checked)
                {
                    // Auto is 0x8008 and Party is 0x8010, values that only this second set of
                    // buttons sends.
                    SetMaskValue(65535, 32776, 22);
                }
            }
        }

        private void RbPresenceModeHotelSetModeParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Party.Checked)
                {
                    SetMaskValue(65535, 32784, 22);
                }
            }
        }


        private void ChbEditModesTempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Word 44 holds one bit per editable item: 1, 2, 4, 8, 16, 32, 64 and 128 for the
                // temperatures and the time, 256 for the presence mode and 1024 for the time
                // program.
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

        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The bit is inverted: choosing Hotel clears bit 1 of word 25, and any other
                // choice in the group sets it. The else branch runs when this button loses its
                // check, and then it also swaps which of groupBox9 and groupBox10 is enabled. With
                // allowwrite false, neither the bit nor the group boxes change.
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

        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Across these handlers, word 25 carries bits 1, 2, 4, 16, 32, 64 and 128. Bit 8
                // is written by none of the handlers here.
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

        private void Chb_ControllerSettings_Showmode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Word 40 holds one display bit each: 1 for temperature, 2 for outside temperature
                // and 4 for time.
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

        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Mask 255 replaces the whole low byte of word 42. Any other index, including −1
                // when nothing is selected, writes nothing.
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 0) SetMaskValue(255, 0, 42);
                if (Cb_ControllerSettings_QuickEditMode.SelectedIndex == 1) SetMaskValue(255, 1, 42);
            }
        }

        private void Tb_ControllerSettings_Showtime_Enter(object sender, EventArgs e)
        {
            // lastvalue holds the text that was there when the box gained focus, so an invalid
            // entry can be put back. The long-push box uses the same field, and each Enter
            // overwrites it.
            lastvalue = Tb_ControllerSettings_Showtime.Text;
        }

        private void Tb_ControllerSettings_Showtime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The value must lie from 0 to 25.5 because it is sent in tenths within one
                    // byte: 25.5 × 10 = 255. The & operator evaluates both conversions, so both
                    // run before the test.
                    if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 &
                        Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                    {
                        // The form's lock is held while the word is written and lastvalue is
                        // updated, so any other code that locks the form cannot interleave with
                        // these two steps.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds rather than truncates: "2.37" gives 23.7 and is
                        // sent as 24. Parsing follows the current culture, which is why the
                        // message shows "25,5".
                        var date = (ushort) Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text)*10));
                        SetMaskValue(255, date, 41);
                        lastvalue = Tb_ControllerSettings_Showtime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // A number outside the range is not sent; the message is shown and the box
                        // goes back to lastvalue.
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
                // Text that won't parse lands here with the same message and the same restore, as
                // does any exception from the write itself.
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                Tb_ControllerSettings_Showtime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box runs the same check and write as pressing Enter. Pressing Enter and then
        /// moving focus away sends the same value twice.
        /// </summary>
        private void Tb_ControllerSettings_Showtime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) <= 25.5 &
                    Convert.ToDouble(Tb_ControllerSettings_Showtime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    var date = (ushort) Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_Showtime.Text)*10));
                    SetMaskValue(255, date, 41);
                    lastvalue = Tb_ControllerSettings_Showtime.Text;
                    Monitor.Exit(this);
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

        private void Tb_ControllerSettings_TbLongPushTime_Enter(object sender, EventArgs e)
        {
            // Shares lastvalue with the show-time box, which is safe only because each box saves
            // it again on Enter.
            lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
        }

        private void Tb_ControllerSettings_TbLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) <= 25.5 &
                        Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The same tenths encoding as the show time, written to the low byte of
                        // word 43: "1,2" is sent as 12.
                        var date =
                            (ushort)
                            Convert.ToInt64((Convert.ToDouble(Tb_ControllerSettings_TbLongPushTime.Text)*10));
                        SetMaskValue(255, date, 43);
                        lastvalue = Tb_ControllerSettings_TbLongPushTime.Text;
                        Monitor.Exit(this);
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
    }
}
