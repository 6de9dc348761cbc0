/*
 * Polls a Modbus module through Register reads on each ReadingTimer tick and writes the module's
 * settings from form controls. Reads are decoded from packed 16-bit words (low and high bytes,
 * single bits, BCD nibbles, signed hundredths) into text boxes, colours and the Popis updates.
 * Writes go through SetMaskValue, SetValue or the mStatus/mDriver variable path. Fields such as
 * longvalue, den, cassec, casmin, br and lastvalue are shared between these handlers. The tick and
 * the limit handlers lock on the form, and TimeSynchronize turns the timer off while it writes the
 * clock.
 */
using System;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {
        //--------------readbyte--------------

        private void SBdata()
        {
            // Fills m100Variables, read below at indexes 0 to 4, using the arguments 199 and 5,
            // then refreshes them through mDriver before any value is read.
            this.CreateAndRegisterVariables100(199, 5);
            this.mDriver.UpdateItem(this.mStatusItem);

            RuntimeValueAttributes valueAttributes;
            long intValue = m100Variables[0].GetInt64(ValueSelection.Read, out valueAttributes);
            // Only the low byte of the first word is the actual position; the high byte is dropped
            // by the 0xff mask.
            Tb_SB_ActualPosition.Text = System.Convert.ToString((0xff & intValue));

            intValue = m100Variables[1].GetInt64(ValueSelection.Read, out valueAttributes);

            if (((intValue & 0x01) > 0))
            { Chb_SB_ManualControl.Checked = true; }
            else
            { Chb_SB_ManualControl.Checked = false; }

            // The high byte of the same word is the position command, so 0x2A01 shows 42 and ticks
            // manual control.
            Tb_SB_PositionCommand.Text = System.Convert.ToString((intValue & 0xff00) >> 8);


            intValue = m100Variables[2].GetInt64(ValueSelection.Read, out valueAttributes);

            // The three checks run in order and are not exclusive, so the last match wins: bit 0
            // clear with bit 1 set ends on Down, and bits 0 and 1 both set also end on Down.
            if (((intValue & 0x01) == 0))
            { Rb_SB_None.Checked = true; }
            if (((intValue & 0x01) > 0))
            { Rb_SB_Up.Checked = true; }
            if (((intValue & 0x02) > 0))
            { Rb_SB_Down.Checked = true; }

            // The high byte counts tenths of a second; 0x2300 gives 35, shown as 3.5.
            double x = System.Convert.ToDouble((intValue & 0xff00) >> 8) / 10;
            Tb_SB_RotationTime.Text = String.Format("{0:F1}", (x));

            intValue = m100Variables[3].GetInt64(ValueSelection.Read, out valueAttributes);

            // Whole position time is a plain byte shown with no decimals, while the high byte of
            // this word is in tenths like the rotation time.
            double y = System.Convert.ToDouble((0xff & intValue));
            Tb_SB_WholePositionTime.Text = String.Format("{0:F0}", (y));

            double z = System.Convert.ToDouble((intValue & 0xff00) >> 8) / 10;
            Tb_SB_SwitchShortTime.Text = String.Format("{0:F1}", (z));


            intValue = m100Variables[4].GetInt64(ValueSelection.Read, out valueAttributes);

            // Both bytes of the fifth word are tenths, so a word of 0x1E0F shows 1.5 and 3.0.
            double x1 = System.Convert.ToDouble((0xff & intValue))/10;
            Tb_SB_MoveShortTime.Text = String.Format("{0:F1}", (x1));

            double z1 = System.Convert.ToDouble((intValue & 0xff00) >> 8) / 10;
            Tb_SB_WaitingTimeUpDown.Text = String.Format("{0:F1}", (z1));
        }


        private void iniceprom()
        {
            // Also leaves longvalue at 1, and ReadingTimer_Tick later overwrites that field with
            // the uptime low word.
            longvalue = 1;
            this.CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes valueAttributes;
            // The read value is discarded; the read is made to obtain valueAttributes, which
            // SetInt64Value takes when writing 1 back through WriteItem.
            long intValue = mStatus.GetInt64(ValueSelection.Read, out valueAttributes);
            intValue = longvalue;
            mStatus.SetInt64Value(ValueSelection.Write, intValue, valueAttributes);
            this.mDriver.WriteItem(this.mStatusItem);
        }


        //-----------------------------------------------------------------
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register reg = new Register(channel, realadresamoduluUI, 1);
            Popis p = new Popis();
            // Takes the form's lock for the whole tick; it is released at the end of the method.
            Monitor.Enter(this);
            // Register 3 is a status word. Bit 0x100 of register 2 shows the init picture, 0x800 or
            // 0x1000 shows the write-lock picture.
            reg.Update(channel, realadresamoduluUI, 3);
            Register initRegister = new Register(channel, realadresamoduluUI, 2);

            // ErrorValue comes from the register 3 read, so one failed status read marks the whole
            // tick as disconnected while the reads below still run.
            if (reg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            if ((initRegister.LongValue & 0x100) == 0)
            {
                PictureInit.Visible = false;
            }
            else { PictureInit.Visible = true; }
            if (((reg.LongValue & 0x800) == 0) & ((reg.LongValue & 0x1000) == 0))
            {
                PictureWriteLock.Visible = false;
            }
            else { PictureWriteLock.Visible = true; }


            //LSB
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                // Serial channels take the uptime from registers 1000 and 1001, and other channels
                // from registers 4 and 5.
                reg.Update(channel, realadresamoduluUI, 1000);
                longvalue = System.Convert.ToInt64(reg.LongValue);
                reg.Update(channel, realadresamoduluUI, 1001);
                // The second register is the high word: low 0x1234 and high 2 give 2 * 65536 +
                // 4660 = 135732.
                toolStripStatusUPTIME.Text = System.Convert.ToString(longvalue + System.Convert.ToInt64((reg.LongValue) << 16));
            }
            else
            {
                reg.Update(channel, realadresamoduluUI, 4);
                longvalue = System.Convert.ToInt64(reg.LongValue);
                reg.Update(channel, realadresamoduluUI, 5);
                toolStripStatusUPTIME.Text = System.Convert.ToString(longvalue + System.Convert.ToInt64((reg.LongValue) << 16));
            }

            reg.Update(channel, realadresamoduluUI, 8);
            // Registers 8 and 9 are shown as raw decimal values with no scaling.
            TbTPO.Text = Convert.ToString(reg.LongValue);
            reg.Update(channel, realadresamoduluUI, 9);
            PictureEepromWrite.Text = Convert.ToString(reg.LongValue);



            // Register 205 packs two 8-bit counters, DI1 in the low byte and DI2 in the high byte,
            // and register 206 holds the push counter in its low byte.
            reg.Update(channel, realadresamoduluUI, 205);
            long u1 = (reg.LongValue & 0xFF);//DI1
            LbDI1Count.Text = u1.ToString();
            long u2 = (reg.LongValue & 0xFF00) >> 8;//DI2
            LbDI2Count.Text = u2.ToString();
            reg.Update(channel, realadresamoduluUI, 206);
            long u3 = (reg.LongValue & 0xFF);//Push
            LbPushCount.Text = u3.ToString();


            // Bits 0 to 2 of register 10 are the live inputs and bits 8 to 10 their latched
            // copies; each input also goes to p at slots 3, 4 and 5.
            reg.Update(channel, realadresamoduluUI, 10);//Digital Input
            if ((reg.LongValue & 0x1) > 0)
            { BtDI1.BackColor = Color.LightGreen;  p.Update(channel, realadresamoduluUI, "1", 3);}//DI1 
            else
            { BtDI1.BackColor = Color.Empty; p.Update(channel, realadresamoduluUI, "0", 3); }

            if ((reg.LongValue & 0x2) > 0)
            { BtDI2.BackColor = Color.LightGreen; p.Update(channel, realadresamoduluUI, "1", 4); } //DI2
            else
            { BtDI2.BackColor = Color.Empty; p.Update(channel, realadresamoduluUI, "0", 4);}

            if ((reg.LongValue & 0x4) > 0)
            { BtPush.BackColor = Color.LightGreen; p.Update(channel, realadresamoduluUI, "1", 5); }//Push
            else
            { BtPush.BackColor = Color.Empty; p.Update(channel, realadresamoduluUI, "0", 5); }

            // The latch buttons are refreshed only while the third tab is selected, so they keep
            // stale colours on other tabs.
            if (tabControl1.SelectedIndex == 2)//Latch
            {
                if ((reg.LongValue & 0x100) > 0)
                { BtLatchDI1.BackColor = Color.LightGreen; }//DI1
                else
                { BtLatchDI1.BackColor = Color.Empty; }

                if ((reg.LongValue & 0x200) > 0)
                { BtLatchDI2.BackColor = Color.LightGreen; }//DI2
                else
                { BtLatchDI2.BackColor = Color.Empty; }

                if ((reg.LongValue & 0x400) > 0)
                { BtLatchPush.BackColor = Color.LightGreen; }//Push
                else
                { BtLatchPush.BackColor = Color.Empty; }

            }


            // Bits 0 to 2 of register 7 are the three relays, passed to p at slots 0, 1 and 2.
            reg.Update(channel, realadresamoduluUI, 7); 
            //Relays
            if ((reg.LongValue & 0x1) > 0)
            { BTRelay1.BackColor = Color.LightGreen; p.Update(channel, realadresamoduluUI, "1", 0);} //R1 
            else
            { BTRelay1.BackColor = Color.Empty; p.Update(channel, realadresamoduluUI, "0", 0); }

            if ((reg.LongValue & 0x2) > 0)
            { BtRelay2.BackColor = Color.LightGreen; p.Update(channel, realadresamoduluUI, "1", 1);  }//R2
            else
            { BtRelay2.BackColor = Color.Empty; p.Update(channel, realadresamoduluUI, "0", 1);}

            if ((reg.LongValue & 0x4) > 0)
            { BtRelay3.BackColor = Color.LightGreen; p.Update(channel, realadresamoduluUI, "1", 2);}//R3
            else
            { BtRelay3.BackColor = Color.Empty; p.Update(channel, realadresamoduluUI, "0", 2); }


            reg.Update(channel, realadresamoduluUI, 11);//Time
            // The Int16 cast sign-extends the 16-bit word, and (~t)+1 is -t, so dividing by -100
            // yields t/100. For example 0xFF38 gives -200, then 200, then -2.00°C.
            long t = (Int16)reg.LongValue;
            double o = System.Convert.ToDouble((~t) + 1) / (-100);
            TbTimeSetTemp.Text = String.Format("{0:F2}", (o)) + "°C";
            // p receives the value without the unit, in the same two-decimal format as the text
            // box.
            p.Update(channel, realadresamoduluUI, String.Format("{0:F2}", (o)), 6);


            reg.Update(channel, realadresamoduluUI, 17);//Temp
            long v = (Int16)reg.LongValue; ;
            double x = System.Convert.ToDouble((~v) + 1) / (-100);
            TbTimeActualTemp.Text = String.Format("{0:F2}", (x)) + "°C";
            p.Update(channel, realadresamoduluUI, String.Format("{0:F2}", (x)), 7);


            // Humidity is unsigned hundredths: 4567 shows as 45.67% and goes to p slot 8, with the
            // next register going to slot 9.
            reg.Update(channel, realadresamoduluUI, 18);//RH
            long y = reg.LongValue;
            double z = System.Convert.ToDouble(y) / 100;
            TbTimeSetRH.Text = String.Format("{0:F2}", (z)) + "%";
            p.Update(channel, realadresamoduluUI, String.Format("{0:F2}", (z)), 8);


            reg.Update(channel, realadresamoduluUI, 19);//RH
            long y1 = reg.LongValue;
            double z1 = System.Convert.ToDouble(y1) / 100;
            TbTimeActualRH.Text = String.Format("{0:F2}", (z1)) + "%";
            p.Update(channel, realadresamoduluUI, String.Format("{0:F2}", (z1)), 9);


            //RTC
            reg.Update(channel, realadresamoduluUI, rtcsekundy + 1);
            // The seconds register holds BCD: low nibble is units and the next nibble is tens.
            // 0x3457 decodes to 57 seconds and 34 minutes, so the second added on write is not
            // undone here.
            double sekundy = ((reg.LongValue & 0x000F) + (((reg.LongValue & 0x00F0) >> 4) * 10));
            // Minutes and seconds are zero padded through cassec and casmin, but the hour below is
            // not, so 7:05:09 appears without a leading zero.
            if (sekundy < 10)
            { cassec = "0" + Convert.ToString(sekundy); }
            else { cassec = Convert.ToString(sekundy); }
            double minuty = ((reg.LongValue & 0x0F00) >> 8) + (((reg.LongValue & 0xF000) >> 12) * (10));
            if (minuty < 10)
            { casmin = "0" + Convert.ToString(minuty);  }
            else { casmin = Convert.ToString(minuty); }


            // The hour is BCD in the low byte of its register, and whatever the high byte holds is
            // ignored here.
            reg.Update(channel, realadresamoduluUI, rtchodiny + 1);
            double hodiny = (reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10;
            TbTime.Text = (Convert.ToString(hodiny) + ":" + casmin + ":" + cassec);


            reg.Update(channel, realadresamoduluUI, rtcden + 1);
            // The weekday is BCD in the high byte of its register, while the date reads the low
            // byte and the month the high byte of theirs.
            double den = ((reg.LongValue & 0x0F00) >> 8) + (((reg.LongValue & 0xF000) >> 12) * (10));
            
            reg.Update(channel, realadresamoduluUI, rtcdatum + 1);
            double datum = ((reg.LongValue & 0x000F)) + (((reg.LongValue & 0x00F0) >> 4) * (10));
         
            reg.Update(channel, realadresamoduluUI, rtcmesic + 1);
            double mesic = ((reg.LongValue & 0x0F00) >> 8) + (((reg.LongValue & 0xF000) >> 12) * (10));
           
            reg.Update(channel, realadresamoduluUI, rtcrok + 1);
            double rok = (reg.LongValue & 0x000F) + (((reg.LongValue & 0x00F0) >> 4) * (10));

            // Only 1 to 7 map to names; any other value leaves TbDay showing its previous text.
            if (den == 1) { TbDay.Text = ("Monday"); }
            else if (den == 2) { TbDay.Text = ("Tuesday"); }
            else if (den == 3) { TbDay.Text = ("Wednesday"); }
            else if (den == 4) { TbDay.Text = ("Thursday"); }
            else if (den == 5) { TbDay.Text = ("Friday"); }
            else if (den == 6) { TbDay.Text = ("Saturday"); }
            else if (den == 7) { TbDay.Text = ("Sunday"); }
            // Day and month are not padded, and the two-digit BCD year is offset by 2000.
            TbDate.Text = (Convert.ToString(datum.ToString() + "." + mesic.ToString() + ".") + Convert.ToString(2000 + rok));

            // In PC-time mode each tick copies the PC clock into the synchronize fields, so they
            // track the clock that TimeSynchronize would write.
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
            // Any exception thrown above skips this line and leaves the form's lock held.
            Monitor.Exit(this);
        }

        //-----------------------------------------------------------------
        private void ChangeFormSize(int width, int height)
        {
            // Equal minimum and maximum sizes fix the form at one size; the width gets
            // FormMain.BorderWidth added, the height does not.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = MinimumSize;
            this.Size = MinimumSize;
        }

        private void TimeSynchronize()
        {

            // Disabling the timer stops ticks from reading the clock registers between the four
            // writes, and Refresh repaints the disabled button before the UI thread blocks in the
            // sleeps.
            BtSynchronize.Enabled = false;
            this.ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {

            if (ChbSynchronizePCTime.Checked == true)
            {
                // den gets 1 for Monday through 7 for Sunday, matching the decoding in
                // ReadingTimer_Tick, and it is packed into the high byte of the hour word.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }

                // Packs minutes and seconds as BCD digits, minute tens in bits 12-15, minute units
                // in bits 8-11, second tens in bits 4-7, second units in bits 0-3. For 12:34:56
                // the result is 0x3457, because the time is taken one second ahead.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                int s = ((((ahead.Minute) / 10) << 12) + ((ahead.Minute) % 10 << 8) + ((ahead.Second / 10) << 4) + ((ahead.Second) % 10));
                // Every time word is preceded by SetMaskValue with mask 0x0001 and value 1 on
                // register 2, in the mask, value and register argument order used for the baud
                // rate write.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (long)s, 76);
                System.Threading.Thread.Sleep(300);

                // The hour word puts den in bits 8 to 15 and the hour as BCD in the low byte, so
                // Wednesday at 14 gives 0x0314.
                s = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + DateTime.Now.Hour % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (long)s, 77);
                System.Threading.Thread.Sleep(300);

                // Month goes to the high byte and day of month to the low byte, both BCD, so the
                // 9th of November gives 0x1109.
                s = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + ((DateTime.Now.Day / 10) << 4) + ((DateTime.Now.Day) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (long)s, 78);
                System.Threading.Thread.Sleep(300);

                // The year is taken from the PC clock in PC-time mode, and is stored as two
                // BCD digits offset from 2000. For example, 2024 becomes 0x24.
                s = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (long)s, 79);
                System.Threading.Thread.Sleep(300);
            }

            else
            {
                // If the combo text matches no day name, den keeps whatever value it held before.
                if (CbSynchronizeDay.Text == "Monday") { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday") { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday") { den = 7; }

                // Same BCD layout and added second as the PC-time branch.
                // Convert.ToInt16 throws on non-numeric text, caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries an overflowing second into minutes: 12 minutes and 59 seconds
                // plus one becomes 13:00, packed as 0x1300.
                int s = ((((entered.Minutes) / 10) << 12) + ((entered.Minutes) % 10 << 8) + ((entered.Seconds / 10) << 4) + ((entered.Seconds) % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (long)s, 76);
                System.Threading.Thread.Sleep(300);
                // Each Convert.ToInt16 parses the text afresh; hour 9 with den 5 gives 0x0509.
                s = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (long)s, 77);
                System.Threading.Thread.Sleep(500);
                s = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text)) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (long)s, 78);
                System.Threading.Thread.Sleep(500);
                // A year below 2000 yields negative digits, and the result is written with the
                // 0xffff mask like the other words.
                s = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (long)s, 79);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // A parse failure leaves the words already written on the module, so earlier
                // registers may hold new values while later ones keep the old ones.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Re-enables the button and polling, also when a step above throws.
                BtSynchronize.Enabled = true;
                this.ReadingTimer.Enabled = true;
            }
        }

        //-------------click--------------

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Writes every bit of remote1symbols0 under a full mask; pictureBox1 clears the same
            // register.
            SetMaskValue(0xffff, 0xffff, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x0000, remote1symbols0);
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            // AppendText with an empty string adds nothing; only the status line appears in the
            // log.
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // 0x0010 is written to the statusMSB variable, and after a one second wait the same
            // variable is read back and bit 0x0400 decides success.
            long s = 0x0010;
            this.CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes valueAttributes;
            long intValue = mStatus.GetInt64(ValueSelection.Read, out valueAttributes);
            intValue = s;
            mStatus.SetInt64Value(ValueSelection.Write, intValue, valueAttributes);
            this.mDriver.WriteItem(this.mStatusItem);
            System.Threading.Thread.Sleep(1000);
            this.CreateAndRegisterVariables(statusMSB);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The value is read with the Displayed transformation, turned into text and parsed
            // back to int before bit 0x0400 is tested.
            string x = mStatus.GetInt64(ValueSelection.Read, out valueAttributes, ValueTransformation.Displayed).ToString();
            if ((Convert.ToInt32(x) & 0x0400) > 0)
            {
                // On success the settings are reloaded through readsettings before the OK line is
                // logged.
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else { TbInitialization.AppendText("Initialization eeprom: Failed!\r\n"); }
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes only when allowwrite is true; otherwise a selection change touches nothing on
            // the module.
            if (allowwrite == true)
            {
                // Each listed rate maps to a code from 10 to 17. Text that matches none leaves br
                // at its previous value, which is then written again.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // The code goes to the high byte of register 3 under mask 0xff00: 9600 gives 13 <<
                // 8 = 0x0D00, leaving the low byte as it was.
                long lp = br << 8;
                UInt16 test = (ushort)lp;
                SetMaskValue(0xff00, test, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {                              
            try
            {
                // The XOR is true only when the value is above -200 and at most 199.99: 150 gives
                // true ^ false, -250 gives true ^ true and fails, 250 gives false ^ false and
                // fails.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // The number is stored in hundredths, so 12.34 is sent as 1234;
                    // Convert.ToInt64 rounds the double to the nearest whole number.
                    long getvalue = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Max.Text)) * 100);
                    SetValue(getvalue, maxremote2);
                    // lastvalue remembers the last accepted text, so an out-of-range or
                    // non-numeric entry is put back to it below.
                    lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range test and hundredths scaling as the Remote 2 maximum, written to
                // minremote4.
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long getvalue = Convert.ToInt64((Convert.ToDouble(Tb_Rem4_Min.Text)) * 100);
                    SetValue(getvalue, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    // Unlike the Remote 2 handler, a rejected value is not restored; the text box
                    // keeps what was typed.
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
        }
    }
}
