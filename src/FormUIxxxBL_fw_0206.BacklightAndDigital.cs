/*
 * Turns changes on the form's backlight, digital-output and clock controls into register writes
 * through SetMaskValue, SetValue and SetValueFromControl. Backlight combo boxes set or clear one
 * bit in register 208 or in TPCO2_BLCON, but only while allowwrite is true. Intensity and
 * afterglow text boxes write one byte (LSB or MSB) of registers 210 to 212 when Return is pressed
 * or focus leaves. The two digital-output handlers rebuild the shared words longvalue2, longvalue3
 * and longvalue4 from all four action boxes and the wait time while holding a lock on the form,
 * and TimeSynchronize writes BCD date and time words to registers 76 to 79 while the reading timer
 * is paused.
 */
using System;
using System.Resources;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ESG.WinControls;


namespace Caldelio {
    public partial class FormUIxxxBL_fw_0206 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps the mode selection onto bit 0 of register 208: index 0 clears it, index 1 sets it,
        /// and any other index writes nothing. Changes made while allowwrite is false leave the
        /// device untouched.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(allowwrite==true)
            {
                if(Cb_Backlight_Mode.SelectedIndex== 0)
                    SetMaskValue(1, 0x0000, (byte)208);

                if(Cb_Backlight_Mode.SelectedIndex== 1)
                    SetMaskValue(1, 0x0001, (byte)208);
            }
        }

        /// <summary>
        /// Index 0 clears bit 1 (mask 2) of register 208, and every other index sets it.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(allowwrite==true)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                { 
                    SetMaskValue(2, 0x0000, (byte)208);
                }
                else
                {
                    SetMaskValue(2, 0x0002, (byte)208);
                }
            }
        }

        /// <summary>
        /// Same pattern as the LCD box, one bit higher: mask 4, so index 0 clears bit 2 of register
        /// 208 and any other index sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(allowwrite==true)
            {
                if(Cb_Backlight_Knob.SelectedIndex ==0)
                { 
                    SetMaskValue(4, 0x0000, (byte)208);
                }
                else
                {
                    SetMaskValue(4, 0x0004, (byte)208);
                }
            }
        }

        /// <summary>
        /// Keeps the text the box holds when it gets focus in the shared lastvalue field. All six
        /// Enter handlers use that one field, so it holds the value of whichever box was entered
        /// last.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// Return writes the box through SetValueFromControl to the low byte ("LSB") of register
        /// 210, with 0 and 100 as bounds. The Leave handler makes the same call, so pressing Return
        /// and then leaving the box issues the write twice.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
            }
        }

        private void Bt_Digital_DI2Clear_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Writes bit 9 (mask 512, 0x0200) of latchenable first to 0 and then to 1. Whatever its
        /// previous value, the bit passes through 0 before it ends at 1. Swapping the two calls
        /// would leave it cleared.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click_1(object sender, System.EventArgs e)
        {
            SetMaskValue(512,0,latchenable);
            SetMaskValue(512,0x0200,latchenable);
        }

        /// <summary>
        /// Passes relay number 1 to SetRelayValue. The relay 2 button passes 2.
        /// </summary>
        private void BTRelay1_Click_1(object sender, System.EventArgs e)
        {
            SetRelayValue(1);
        }

        private void BtRelay2_Click_1(object sender, System.EventArgs e)
        {
            SetRelayValue(2);
        }

        /// <summary>
        /// Although the box holds only the DO2 offline action, the handler reads the texts of all
        /// four action boxes and the wait time, then writes three registers. The start-action
        /// handler has an identical body, so a change to the bit layout here must be repeated
        /// there.
        /// </summary>
        private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
            // The lock on the form stops two runs of this rebuild from interleaving their
            // read-modify-write of the shared longvalue fields. Exit is reached after the try or
            // after the catch, and the catch accepts every Exception type.
            System.Threading.Monitor.Enter(this);
                try
                {
                    // Bits 8 to 15 of longvalue3 hold the wait time: the byte is cleared, then the
                    // parsed number is shifted in. Example: a previous 0x0A03 with wait time "5"
                    // becomes 0x0003, then 0x0503. Only 0 to 255 stays inside the cleared byte.
                    // Text that is not a number throws on the next line, after the byte is cleared
                    // but before any register write.
                    longvalue3 = longvalue3 & ~0xFF00;
                    longvalue3 = longvalue3 | (System.Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
                    // DO1 offline action: bit 8 of longvalue2 marks that an action is set, cleared
                    // for "None" and set for both relay choices. Bit 0 of longvalue3 is the relay
                    // level, 1 for "Relay On" and 0 for "Relay Off", and "None" leaves it
                    // unchanged. Text that matches none of the three strings exactly changes
                    // nothing.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~(0x0100);
                        longvalue2 = longvalue2 | (0x0000);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~(0x0100);
                        longvalue2 = longvalue2 | (0x0100);

                        longvalue3 = longvalue3 & ~(0x0001);
                        longvalue3 = longvalue3 | (0x0001);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~(0x0100);
                        longvalue2 = longvalue2 | (0x0100);

                        longvalue3 = longvalue3 & ~(0x0001);
                        longvalue3 = longvalue3 | (0x0000);
                    }
                    // DO2 uses the same layout one bit higher: bit 9 (0x0200) of longvalue2 and
                    // bit 1 (0x0002) of longvalue3.
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~(0x0200);
                        longvalue2 = longvalue2 | (0x0000);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~(0x0200);
                        longvalue2 = longvalue2 | (0x0200);

                        longvalue3 = longvalue3 & ~(0x0002);
                        longvalue3 = longvalue3 | (0x0002);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~(0x0200);
                        longvalue2 = longvalue2 | (0x0200);

                        longvalue3 = longvalue3 & ~(0x0002);
                        longvalue3 = longvalue3 | (0x0000);
                    }

                    // The DO1 start action is held entirely in longvalue4: bit 0 marks that an
                    // action is set, and bit 8 is the level. Example: "Relay On" gives 0x0101 in
                    // those bits and "Relay Off" gives 0x0001. "None" clears bit 0 and keeps bit
                    // 8.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~(0x00000001);
                        longvalue4 = longvalue4 | (0x0000);
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~(0x00000001);
                        longvalue4 = longvalue4 | (0x0001);

                        longvalue4 = longvalue4 & ~(0x00000100);
                        longvalue4 = longvalue4 | (0x0100);
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~(0x00000001);
                        longvalue4 = longvalue4 | (0x0001);

                        longvalue4 = longvalue4 & ~(0x00000100);
                        longvalue4 = longvalue4 | (0x0000);
                    }


                    // DO2 start action: bit 1 marks it and bit 9 is the level. Starting from zero,
                    // DO1 "Relay Off" with DO2 "Relay On" gives 0x0203.
                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~(0x00000002);
                        longvalue4 = longvalue4 | (0x0000);
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~(0x00000002);
                        longvalue4 = longvalue4 | (0x0002);

                        longvalue4 = longvalue4 & ~(0x00000200);
                        longvalue4 = longvalue4 | (0x0200);

                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~(0x00000002);
                        longvalue4 = longvalue4 | (0x0002);

                        longvalue4 = longvalue4 & ~(0x00000200);
                        longvalue4 = longvalue4 | (0x0000);

                    }


                    // relaystate and relaystart receive the whole rebuilt words. In latchstate
                    // only bits 8 and 9 are replaced, through the 0x0300 mask. Example: DO1
                    // offline "Relay On" with DO2 "None" gives longvalue2 & 0x0300 = 0x0100.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);

                }

                catch (Exception tx)
                {
                    // Every exception from the try ends in this one message, including a wait time
                    // that is not a number. Registers written before the throwing call keep their
                    // new values.
                    string messageBoxText = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(messageBoxText, caption, button);
                }
            	System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same rebuild as the DO2 offline handler, line for line. Picking a start action also
        /// rewrites the offline settings and the wait time from their current box texts.
        /// </summary>
        private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
            System.Threading.Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & ~0xFF00;
                    longvalue3 = longvalue3 | (System.Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~(0x0100);
                        longvalue2 = longvalue2 | (0x0000);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~(0x0100);
                        longvalue2 = longvalue2 | (0x0100);

                        longvalue3 = longvalue3 & ~(0x0001);
                        longvalue3 = longvalue3 | (0x0001);
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~(0x0100);
                        longvalue2 = longvalue2 | (0x0100);

                        longvalue3 = longvalue3 & ~(0x0001);
                        longvalue3 = longvalue3 | (0x0000);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "None")
                    {
                        longvalue2 = longvalue2 & ~(0x0200);
                        longvalue2 = longvalue2 | (0x0000);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 = longvalue2 & ~(0x0200);
                        longvalue2 = longvalue2 | (0x0200);

                        longvalue3 = longvalue3 & ~(0x0002);
                        longvalue3 = longvalue3 | (0x0002);
                    }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 = longvalue2 & ~(0x0200);
                        longvalue2 = longvalue2 | (0x0200);

                        longvalue3 = longvalue3 & ~(0x0002);
                        longvalue3 = longvalue3 | (0x0000);
                    }


                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~(0x00000001);
                        longvalue4 = longvalue4 | (0x0000);
                    }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~(0x00000001);
                        longvalue4 = longvalue4 | (0x0001);

                        longvalue4 = longvalue4 & ~(0x00000100);
                        longvalue4 = longvalue4 | (0x0100);
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~(0x00000001);
                        longvalue4 = longvalue4 | (0x0001);

                        longvalue4 = longvalue4 & ~(0x00000100);
                        longvalue4 = longvalue4 | (0x0000);
                    }


                    if (Cb_Digital_DO2_StartAction.Text == "None")
                    {
                        longvalue4 = longvalue4 & ~(0x00000002);
                        longvalue4 = longvalue4 | (0x0000);
                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                    {
                        longvalue4 = longvalue4 & ~(0x00000002);
                        longvalue4 = longvalue4 | (0x0002);

                        longvalue4 = longvalue4 & ~(0x00000200);
                        longvalue4 = longvalue4 | (0x0200);

                    }

                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                    {
                        longvalue4 = longvalue4 & ~(0x00000002);
                        longvalue4 = longvalue4 | (0x0002);

                        longvalue4 = longvalue4 & ~(0x00000200);
                        longvalue4 = longvalue4 | (0x0000);

                    }


                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);

                }

                catch (Exception tx)
                {
                    string messageBoxText = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(messageBoxText, caption, button);
                }
         	   System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Writes bit 3 (mask 8) of the register TPCO2_BLCON names, not register 208. Index 0
        /// clears the bit and any other index sets it.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(allowwrite==true)
            {
                if(Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(8,0x0000,TPCO2_BLCON);
                }
                else
                {
                    SetMaskValue(8,0x0008,TPCO2_BLCON);
                }
            }
        }
        /// <summary>
        /// The clock write runs on the UI thread. The button stays disabled until TimeSynchronize
        /// returns, which takes at least 1.2 s on the PC-clock path and 1.8 s on the typed path
        /// because of the sleeps.
        /// </summary>
        private void BtSynchronize_Click(object sender, System.EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// Leaving the box writes the same low byte of register 210 as Return does, so a value
        /// typed and then tabbed away from is still sent.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100);
        }

        /// <summary>
        /// The low-intensity box shares register 210 with the high-intensity box but writes its
        /// high byte ("MSB"). Both boxes use the bounds 0 to 100.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);
        }

        /// <summary>
        /// LCD afterglow goes to the low byte of register 212. Its bounds are 0 to 255, the full
        /// byte, unlike the 0 to 100 intensity boxes.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
            }
        }

        private void Tb_Backlight_LCDAfterglow_Leave(object sender, System.EventArgs e)
        {

            SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);
        }

        /// <summary>
        /// Knob intensities use register 211, split like the LCD pair: high intensity in the low
        /// byte and low intensity in the high byte.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 211, "LSB", 0, 100);
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
            }
        }

        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 211, "MSB", 0, 100);
        }

        /// <summary>
        /// Knob afterglow shares register 212 with the LCD afterglow and takes its high byte.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
            }
        }

        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 212, "MSB", 0, 255);
        }

        /// <summary>
        /// Writes a date and time into registers 76 to 79 as BCD, from the PC clock when
        /// ChbSynchronizePCTime is checked and from the text boxes otherwise. Before each register
        /// write, SetMaskValue(0x0001, 0x0001, 2) sets bit 0 of register 2, and a sleep follows
        /// each write. The four writes therefore go out one at a time in a fixed order.
        /// </summary>
        private void TimeSynchronize()
        {
            // The button and the reading timer are switched off first so that the periodic read
            // cannot run between the clock writes. They are switched back on at the end of
            // the method, also after an exception.
            BtSynchronize.Enabled = false;
            this.ReadingTimer.Enabled = false;
            // Repaints at once so the disabled button shows before the blocking sleeps. Without
            // this the UI thread would not redraw until the method returns.
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked == true)
            {
                // Weekdays are numbered Monday 1 to Sunday 7. DayOfWeek.ToString returns the enum
                // name, which does not depend on the UI language, so one branch always matches and
                // den is always set on this path.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    den = 1;
                }
                else
                {
                    if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                    {
                        den = 2;
                    }
                    else
                    {
                        if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                        {
                            den = 3;
                        }
                        else
                        {
                            if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
                            {
                                den = 4;
                            }
                            else
                            {
                                if (System.DateTime.Now.DayOfWeek.ToString() == "Friday")
                                {
                                    den = 5;
                                }
                                else
                                {
                                    if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
                                    {
                                        den = 6;
                                    }
                                    else
                                    {
                                        if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
                                        {
                                            den = 7;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Minutes and seconds are packed as BCD, one decimal digit per nibble: minute
                // tens, minute ones, second tens, second ones, one second ahead.
                // Example: 12:37:05 gives 0x3706.
                System.DateTime next = System.DateTime.Now.AddSeconds(1);
                // Minutes and seconds both come from next, a single instant, so a second of 59
                // rolls into the minute. Example: 12:37:59 gives next 12:38:00 and 0x3800.
                long bitvalue = (next.Minute / 10 << 12)
                    + (next.Minute % 10 << 8)
                    + (next.Second / 10 << 4)
                    + (next.Second % 10);
                // This pair of calls repeats before each of registers 76 to 79: bit 0 of register
                // 2 is set, then the full 16-bit word is written.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, bitvalue, 76);
                // After these 300 ms pauses, the later fields read DateTime.Now again rather than
                // next.
                System.Threading.Thread.Sleep(300);
                // Register 77 holds den in the upper byte and the hour as two BCD digits in the
                // lower byte. Example: Wednesday (den 3) at hour 14 gives (3 << 8) + (1 << 4) + 4
                // = 0x0314.
                bitvalue = (den << 8)
                    + ((System.DateTime.Now.Hour / 10 << 4) + System.DateTime.Now.Hour % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, bitvalue, 77);
                System.Threading.Thread.Sleep(300);
                // Register 78 holds the month as BCD in the high byte and the day of month as BCD
                // in the low byte. Example: month 7, day 14 gives 0x0714.
                bitvalue = (System.DateTime.Now.Month / 10 << 12) +
                    (System.DateTime.Now.Month % 10 << 8)
                    + ((System.DateTime.Now.Day / 10 << 4) + System.DateTime.Now.Day % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, bitvalue, 78);
                System.Threading.Thread.Sleep(300);
                // Register 79 holds only the last two digits of the year, as BCD: year 2031 gives
                // 31, so 0x31. Only years 2000 to 2099 give two valid digits.
                bitvalue = ((System.DateTime.Now.Year - 2000) / 10 << 4)
                    + (System.DateTime.Now.Year - 2000) % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, bitvalue, 79);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // The weekday comes from the CbSynchronizeDay text, matched exactly. Unlike the PC
                // path, text that matches no name leaves den at the value it held before.
                if (CbSynchronizeDay.Text == "Monday")
                {
                    den = 1;
                }
                else
                {
                    if (CbSynchronizeDay.Text == "Tuesday")
                    {
                        den = 2;
                    }
                    else
                    {
                        if (CbSynchronizeDay.Text == "Wednesday")
                        {
                            den = 3;
                        }
                        else
                        {
                            if (CbSynchronizeDay.Text == "Thursday")
                            {
                                den = 4;
                            }
                            else
                            {
                                if (CbSynchronizeDay.Text == "Friday")
                                {
                                    den = 5;
                                }
                                else
                                {
                                    if (CbSynchronizeDay.Text == "Saturday")
                                    {
                                        den = 6;
                                    }
                                    else
                                    {
                                        if (CbSynchronizeDay.Text == "Sunday")
                                        {
                                            den = 7;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The same layout as the PC path, built from the text boxes. Convert.ToInt16
                // throws on non-numeric text, caught below.
                TimeSpan entered = new TimeSpan(0, System.Convert.ToInt16(TbSynchronizeMinute.Text), System.Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // The TimeSpan carries the added second into the minutes. Example: minute 10,
                // second 59 gives 11 minutes 0 seconds, so 0x1100. At minute 59, second 59 the
                // carry goes into Hours, which is not used, so 0x0000 is written and the hour
                // stays as typed.
                long bitvalue = (entered.Minutes / 10 << 12)
                    + (entered.Minutes % 10 << 8)
                    + (entered.Seconds / 10 << 4)
                    + (entered.Seconds % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, bitvalue, 76);
                System.Threading.Thread.Sleep(300);
                // The hour text is parsed here. If it is not a number, the exception comes after
                // register 76 has been written, and registers 77 to 79 keep their old values.
                bitvalue = (den << 8)
                    + ((System.Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4)
                    + System.Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, bitvalue, 77);
                // On this path the pause is 500 ms after registers 77, 78 and 79, and 300 ms after
                // register 76.
                System.Threading.Thread.Sleep(500);
                // Month and day are packed as typed: month 11 with day 5 gives 0x1105. Values
                // above 99 give nibbles that are not BCD digits.
                bitvalue = (System.Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12)
                    + (System.Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8)
                    + ((System.Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4)
                    + System.Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, bitvalue, 78);
                System.Threading.Thread.Sleep(500);
                // The typed year minus 2000 is packed as on the PC path, so "2031" gives 0x31.
                bitvalue = ((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4)
                    + (System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, bitvalue, 79);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Both kinds of parse failure show the same message. Other exception types are not
                // caught here and leave the method after the finally has run.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on success, after a caught parse error and after any other exception, so
                // the periodic reading always resumes.
                BtSynchronize.Enabled = true;
                this.ReadingTimer.Enabled = true;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true. base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
