/*
 * Drives a device settings form. A timer handler polls registers by address and decodes packed
 * bytes, bit flags, signed hundredths and BCD clock fields into text boxes, colored buttons and
 * indicator pictures. Event handlers encode user input and write it back. Values move by two
 * routes: Register objects refreshed by address, and driver items set up through
 * CreateAndRegisterVariables, read with UpdateItem and sent with WriteItem. ReadingTimer_Tick and
 * the setpoint handlers lock on the form instance, while TimeSynchronize stops the timer and
 * writes the clock fields one at a time with pauses between them.
 */
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormUI_fw_0138 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Refreshes the driver item, then decodes five words from m100Variables, each of which
        /// packs two 8-bit fields. Most fields are tenths shown with one decimal: a word of 0x1E05
        /// gives 5 from the low byte and 30 / 10 = 3.0 from the high byte.
        /// </summary>
        private void SBdata()
        {
            CreateAndRegisterVariables100(199, 5);            
            mDriver.UpdateItem(mStatusItem);
            // Read value
            RuntimeValueAttributes attributes;
            // The low byte of the first word is the actual position; the high byte is ignored.
            Int64 var = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            Tb_SB_ActualPosition.Text = Convert.ToString(0x00ff & var);
            var = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            if ((var & 0x0001) > 0) { Chb_SB_ManualControl.Checked = true; } else { Chb_SB_ManualControl.Checked = false; };
            Tb_SB_PositionCommand.Text = Convert.ToString((0xff00 & var) >> 8);
            var = m100Variables[2].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Bit 0 chooses between None and Up, and the Down check comes after it, so with bits 0
            // and 1 both set the Down assignment is the last one made.
            if ((var & 0x0001) == 0) { Rb_SB_None.Checked = true; }; if ((var & 0x0001) > 0) { Rb_SB_Up.Checked = true; };
            if ((var & 0x0002) > 0) { Rb_SB_Down.Checked = true; };
            Double a = Convert.ToDouble((0xff00 & var) >> 8) / 10;
            Tb_SB_RotationTime.Text = String.Format("{0:F1}", a);

            var = m100Variables[3].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Whole-position time is the only field shown without a decimal, because it is not
            // divided by 10.
            Double b = Convert.ToDouble(0x00ff & var);
            Tb_SB_WholePositionTime.Text = String.Format("{0:F0}", b);
            Double c = Convert.ToDouble((0xff00 & var) >> 8) / 10;
            Tb_SB_SwitchShortTime.Text = String.Format("{0:F1}", c);
            var = m100Variables[4].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            Double d = Convert.ToDouble(0x00ff & var) / 10;
            Tb_SB_MoveShortTime.Text = String.Format("{0:F1}", d);
            Double e = Convert.ToDouble((0xff00 & var) >> 8) / 10;
            Tb_SB_WaitingTimeUpDown.Text = String.Format("{0:F1}", e);
        }

        /// <summary>
        /// Writes the constant 1 to the item registered for statusLSB, reusing the shared mStatus
        /// and mStatusItem fields that BtInitialization_Click also uses.
        /// </summary>
        private void iniceprom()
        {
            // longvalue is shared with ReadingTimer_Tick, which overwrites it with the uptime low
            // word on each tick.
            longvalue = 1;

            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes attributes;
            // The value read here is discarded; the call only supplies the attributes that
            // SetInt64Value needs below.
            Int64 var = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);

            var = longvalue;

            mStatus.SetInt64Value(ValueSelection.WriteValue, var, attributes,
               ValueTransformation.None);
            // After setting value we want to write the value to hardware
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Polls the module once per tick and updates the status bar, indicators, I/O buttons,
        /// sensor readings and RTC display. It also passes decoded values as text to a Popis object
        /// with slots 0 to 9. Reads go through one Register object, ad, which is re-pointed at each
        /// address with Update; every block below reads ad.LongValue only after its own Update
        /// call.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register ad = new Register(channel, realadresamoduluUI, 1);
            Popis p = new Popis();

            // The monitor acquired here is released when this handler finishes.
            Monitor.Enter(this);
            try
            {
            ad.Update(channel, realadresamoduluUI, 3);
            Register initRegister = new Register(channel, realadresamoduluUI, 2);
            // The connection status is taken only from the error flag of the read of address 3.
            if (ad.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }


            // Bit 8 of register 2 drives the init indicator. Bits 11 and 12 of register 3 drive the
            // write-lock indicator, which shows if either bit is set.
            if ((initRegister.LongValue & 0x0100) == 0)
            {
                PictureInit.Visible = false;
            }
            else
            {
                PictureInit.Visible = true;
            }
            // The single & combines the two bool tests, so the indicator is hidden only when both
            // bits are clear.
            if (((ad.LongValue & 0x0800) == 0) & ((ad.LongValue & 0x1000) == 0))
            {
                PictureWriteLock.Visible = false;
            }
            else
            {
                PictureWriteLock.Visible = true;
            }


            // Uptime is read from addresses 1000/1001 on a serial channel and from 4/5 otherwise.
            // The second word is the high half: a low word of 5 and a high word of 1 display
            // 65541.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                ad.Update(channel, realadresamoduluUI, 1000);
                longvalue = Convert.ToInt64(ad.LongValue);
                ad.Update(channel, realadresamoduluUI, 1001);
                toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(ad.LongValue << 16));
            }
            else
            {
                ad.Update(channel, realadresamoduluUI, 4);
                longvalue = Convert.ToInt64(ad.LongValue);
                ad.Update(channel, realadresamoduluUI, 5);
                toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(ad.LongValue << 16));
            }

            ad.Update(channel, realadresamoduluUI, 8);
            TbTPO.Text = ad.LongValue.ToString();
            ad.Update(channel, realadresamoduluUI, 9);
            PictureEepromWrite.Text = ad.LongValue.ToString();

            ad.Update(channel, realadresamoduluUI, 205);
            // Address 205 packs two 8-bit counters, DI1 in the low byte and DI2 in the high byte.
            // Only the low byte of 206 is used.
            long var = (ad.LongValue & 0x00FF);
            LbDI1Count.Text = var.ToString();
            var = ((ad.LongValue & 0xFF00) >> 8);
            LbDI2Count.Text = var.ToString();
            ad.Update(channel, realadresamoduluUI, 206);
            var = (ad.LongValue & 0x00FF);
            LbPushCount.Text = var.ToString();


            // Address 10 holds live input states in bits 0 to 2 and latched states in bits 8 to
            // 10. Live bits color the buttons and go to Popis slots 3 to 5.
            ad.Update(channel, realadresamoduluUI, 10);
            if ((ad.LongValue & 0x0001) > 0)
            {
                BtDI1.BackColor = System.Drawing.Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1",3);
            }
            else
            {
                BtDI1.BackColor = System.Drawing.Color.Empty;
                p.Update(channel, realadresamoduluUI, "0",3);
            }
            if ((ad.LongValue & 0x0002) > 0)
            {
                BtDI2.BackColor = System.Drawing.Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1",4);
            }
            else
            {
                BtDI2.BackColor = System.Drawing.Color.Empty;
                p.Update(channel, realadresamoduluUI, "0",4);
            }
            if ((ad.LongValue & 4) > 0)
            {
                BtPush.BackColor = System.Drawing.Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1",5);
            }
            else
            {
                BtPush.BackColor = System.Drawing.Color.Empty;
                p.Update(channel, realadresamoduluUI, "0",5);
            }

            // Latch colors are refreshed only while the third tab is selected, so the latch
            // buttons keep their last colors on other tabs.
            if (tabControl1.SelectedIndex == 2)
            {
                if ((ad.LongValue & 0x0100) > 0)
                {
                    BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }
                if ((ad.LongValue & 0x0200) > 0)
                {
                    BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = System.Drawing.Color.Empty;
                }
                if ((ad.LongValue & 0x0400) > 0)
                {
                    BtLatchPush.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtLatchPush.BackColor = System.Drawing.Color.Empty;
                }
            }

            // Bits 0 to 2 of address 7 are the three relay outputs, sent to Popis slots 0 to 2.
            ad.Update(channel, realadresamoduluUI, 7);
            if ((ad.LongValue & 0x0001) > 0)
            {
                BTRelay1.BackColor = System.Drawing.Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1",0);
            }
            else
            {
                BTRelay1.BackColor = System.Drawing.Color.Empty;
                p.Update(channel, realadresamoduluUI, "0",0);
            }
            if ((ad.LongValue & 0x0002) > 0)
            {
                BtRelay2.BackColor = System.Drawing.Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1",1);
            }
            else
            {
                BtRelay2.BackColor = System.Drawing.Color.Empty;
                p.Update(channel, realadresamoduluUI, "0",1);
            }
            if ((ad.LongValue & 4) > 0)
            {
                BtRelay3.BackColor = System.Drawing.Color.LightGreen;
                p.Update(channel, realadresamoduluUI, "1",2);
            }
            else
            {
                BtRelay3.BackColor = System.Drawing.Color.Empty;
                p.Update(channel, realadresamoduluUI, "0",2);
            }
            
            ad.Update(channel, realadresamoduluUI, 11);
            // The Int16 cast sign-extends the raw word, and ~da + 1 negates it, so dividing by
            // -100 gives da / 100: a raw 0xFF38 becomes -200 and is shown as "-2.00°C".
            Int64 da = (Int16)ad.LongValue;
            Double temperatureset = Convert.ToDouble(~da + 1) / -100;
            TbTimeSetTemp.Text = String.Format("{0:F2}", temperatureset) + "°C";
            p.Update(channel, realadresamoduluUI, String.Format("{0:F2}", temperatureset), 6);
            ad.Update(channel, realadresamoduluUI, 17);
            da = (Int16)ad.LongValue;
            Double temperatureactual = Convert.ToDouble(~da + 1) / -100;
            TbTimeActualTemp.Text = String.Format("{0:F2}", temperatureactual) + "°C";
            p.Update(channel, realadresamoduluUI, String.Format("{0:F2}", temperatureactual), 7);

            ad.Update(channel, realadresamoduluUI, 18);
            // Addresses 18 and 19 are unsigned hundredths: a raw 4550 is shown as "45.50%".
            Double rhactual = Convert.ToDouble(ad.LongValue) / 100;
            TbTimeSetRH.Text = String.Format("{0:F2}", rhactual) + "%";
            p.Update(channel, realadresamoduluUI, String.Format("{0:F2}", rhactual), 8);
            ad.Update(channel, realadresamoduluUI, 19);
            Double rhset = Convert.ToDouble(ad.LongValue) / 100;
            TbTimeActualRH.Text = String.Format("{0:F2}", rhset) + "%";
            p.Update(channel, realadresamoduluUI, String.Format("{0:F2}", rhset), 9);

            ad.Update(channel, realadresamoduluUI, rtcsekundy + 1);
            // RTC registers are BCD, with two decimal digits per byte. A raw 0x3412 gives 12
            // seconds from the low byte and 34 minutes from the high byte, and single digits are
            // zero-padded through cassec and casmin.
            Double time1 = ((ad.LongValue & 0x000f) + (((ad.LongValue & 0x00f0) >> 4) * 10));
            if (time1 < 10) { cassec = "0" + Convert.ToString(time1); } else { cassec = Convert.ToString(time1); }
            Double time2 = (((ad.LongValue & 0x0f00) >> 8) + (((ad.LongValue & 0xf000) >> 12) * 10));
            if (time2 < 10) { casmin = "0" + Convert.ToString(time2); } else { casmin = Convert.ToString(time2); }
            ad.Update(channel, realadresamoduluUI, rtchodiny + 1);
            // Hours use only the low byte of their register and are not zero-padded, so 9 o'clock
            // shows as "9:05:07".
            Double time = (ad.LongValue & 0x000f) + (((ad.LongValue & 0x00f0) >> 4) * 10);
            TbTime.Text = Convert.ToString(time) + ":" + casmin + ":" + cassec;
            ad.Update(channel, realadresamoduluUI, rtcden + 1);
            // The weekday sits in the high byte of its register, and the day of the month in the
            // low byte of the next one read.
            Double day = ((ad.LongValue & 0x0f00) >> 8) + (((ad.LongValue & 0xf000) >> 12) * 10);
            ad.Update(channel, realadresamoduluUI, rtcdatum + 1);
            Double day1 = (ad.LongValue & 0x000f) + (((ad.LongValue & 0x00f0) >> 4) * 10);
            ad.Update(channel, realadresamoduluUI, rtcmesic + 1);
            Double month = ((ad.LongValue & 0x0f00) >> 8) + (((ad.LongValue & 0xf000) >> 12) * 10);
            ad.Update(channel, realadresamoduluUI, rtcrok + 1);
            Double year = (ad.LongValue & 0x000f) + (((ad.LongValue & 0x00f0) >> 4) * 10);
            // Only the values 1 to 7 set a name, and any other value leaves the previous TbDay
            // text in place.
            if (day == 1)
            {
                TbDay.Text = "Monday";
            }
            if (day == 2)
            {
                TbDay.Text = "Tuesday";
            }
            if (day == 3)
            {
                TbDay.Text = "Wednesday";
            }
            if (day == 4)
            {
                TbDay.Text = "Thursday";
            }
            if (day == 5)
            {
                TbDay.Text = "Friday";
            }
            if (day == 6)
            {
                TbDay.Text = "Saturday";
            }
            if (day == 7)
            {
                TbDay.Text = "Sunday";
            }
            // The year byte is an offset from 2000, and day and month are not padded: BCD 0x24
            // with day 5 and month 3 shows as "5.3.2024".
            TbDate.Text = Convert.ToString(day1.ToString() + "." + month.ToString() + ".") + (Convert.ToString(2000 + year));

            // While PC time is selected, the manual entry fields mirror the PC clock on every
            // tick, so TimeSynchronize sees current values.
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString();
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Setting minimum and maximum to the same size locks the form at that size.
        /// FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(Int32 width, Int32 height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Polling is stopped while the clock registers are written so that timer reads do not
        /// interleave with the writes. Polling is re-enabled also when a conversion throws.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            // Repaints at once so the disabled button shows before the blocking sleeps below.
            this.Refresh();
            try
            {

            if (ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString gives the English enum name in any culture, so these matches
                // hold; Monday is 1 and Sunday is 7.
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

                // The time is written one second ahead of the PC clock, for example 12:34 becomes
                // 0x3435.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                // Minutes go to the high byte and seconds to the low byte, each as two BCD digits.
                long clock = (((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10));
                // Each of the four clock fields is written the same way: an enable call on address
                // 2, one word to an address from 76 to 79, then a pause before the next field.
                SetMaskValue(0x0001, 0x0001, 2); // Enable Write  
                SetMaskValue(0xffff, clock, 76); // SetMinutes & SetSeconds (0x0000 - 0x5959)
                Thread.Sleep(300);

                // The day number goes to the high byte and the BCD hour to the low byte: Wednesday
                // at 15 h gives (3 << 8) + 0x15 = 0x0315.
                clock = ((den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));
                SetMaskValue(0x0001, 0x0001, 2); // Enable Write  
                SetMaskValue(0xffff, clock, 77); // SetDay & SetHour                    
                Thread.Sleep(300);

                // Month goes to the high byte and day of month to the low byte, both BCD: 5 March
                // gives 0x0305.
                clock = (((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10)));
                SetMaskValue(0x0001, 0x0001, 2); // Enable Write  
                SetMaskValue(0xffff, clock, 78); // SetMonht & SetDaynumber
                Thread.Sleep(300);

                // In PC-time mode the year comes from the PC clock, as the other fields do. The
                // year 2024 becomes 0x24.
                clock = ((((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10));
                SetMaskValue(0x0001, 0x0001, 2); // Enable Write  
                SetMaskValue(0xffff, clock, 79); // SetYear                    
                Thread.Sleep(300);
            }
            else
            {
                // If the combo text matches no day name, den keeps whatever value it last held.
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

                // Manual entry adds the same second as PC mode. Non-numeric text throws a
                // FormatException, caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries the added second into the minutes: an entry of 12:59 becomes 13
                // minutes 0 seconds and is written as 0x1300.
                long clock = (((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));
                SetMaskValue(0x0001, 0x0001, 2); // Enable Write  
                SetMaskValue(0xffff, clock, 76); // SetMinutes & SetSeconds (0x0000 - 0x5959)
                Thread.Sleep(300);

                // Convert.ToInt16 throws OverflowException for numbers outside the Int16 range;
                // that is caught below together with FormatException.
                clock = ((den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 2); // Enable Write  
                SetMaskValue(0xffff, clock, 77); // SetDay & SetHour                    
                Thread.Sleep(500);

                clock = (((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10)));
                SetMaskValue(0x0001, 0x0001, 2); // Enable Write
                SetMaskValue(0xffff, clock, 78); // SetMonht & SetDaynumber
                Thread.Sleep(500);

                // The year field expects four digits: 2031 gives 31, which is written as 0x31.
                clock = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2); // Enable Write  
                SetMaskValue(0xffff, clock, 79); // SetYear                    
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // After either message the finally block still turns the button and the timer back
                // on. Fields already written before the failing conversion stay written.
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

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Writes all ones to the remote1symbols0 address with a full 16-bit mask;
            // pictureBox1_Click writes zero to the same address.
            SetMaskValue(0xffff, 0xffff, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0, remote1symbols0);
        }

        /// <summary>
        /// Writes 0x0010 to the item registered for statusMSB, waits one second, then reads it
        /// back. Bit 0x0400 of the result decides between reloading settings through readsettings
        /// and reporting failure.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            Int64 initdata1 = 0x0010;
            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attributes;
            Int64 var = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);

            var = initdata1;

            mStatus.SetInt64Value(ValueSelection.WriteValue, var, attributes,
               ValueTransformation.None);
            // After setting value we want to write the value to hardware
            mDriver.WriteItem(mStatusItem);

            // The sleep blocks the UI thread, so the form does not repaint or poll during this
            // second.
            Thread.Sleep(1000);

            // The variable is registered again before UpdateItem, so the read that follows uses a
            // fresh registration of statusMSB.
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // New reading result
            var = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.HexString);
            string initdatastr = var.ToString();
            if ((Convert.ToInt32(initdatastr) & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection reaches the device only while allowwrite is set; otherwise the change is
            // ignored.
            if (allowwrite)
            {
                // Baud rates from 1200 to 115200 map to the codes 10 to 17. Text that matches none
                // of them keeps the previous value of br.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // The code is placed in the upper byte and written with mask 0xff00 to address 3:
                // 9600 gives 13 << 8 = 0x0D00.
                ushort baudBits = Convert.ToUInt16(br << 8);
                SetMaskValue(0xff00, baudBits, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one test holds, so the accepted range is above
                // -200 and up to 199.99. For -250 both tests are true and the value is rejected.
                if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
                {
                    // Takes the same lock on the form as ReadingTimer_Tick before writing.
                    Monitor.Enter(this);
                    // The setpoint is stored in hundredths: 12.34 becomes 1234, and -5.5 becomes
                    // -550.
                    long setpoint_value1 = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Max.Text)) * 100);
                    SetValue(setpoint_value1, maxremote2);
                    // lastvalue keeps the last accepted text. It is restored into the box when a
                    // later entry is rejected or fails to parse.
                    lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception a)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the same range check and ×100 scaling to the remote 4 minimum, written to
        /// minremote4. On rejection it only shows the message and leaves the entered text in place.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long setpoint_value1 = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(setpoint_value1, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception a)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }
    }
}
