/*
 * Polls a controller module on a timer, shows its registers in the form's controls, and writes
 * clock, baud-rate, remote-limit, symbol and EEPROM commands back to it. ReadingTimer_Tick reads
 * each value through Register objects, which are built or refreshed with a channel, a module
 * address and a register number and expose LongValue and ErrorValue. It decodes bit flags, scaled
 * temperature and humidity values and BCD clock fields, and copies selected results into Popis
 * slots. TimeSynchronize stops the timer, writes four BCD clock registers with a masked write to
 * register 2 before each one and a pause after it, and then restarts polling. The tick and the
 * remote-limit Leave handlers lock on the form instance and share fields such as longvalue,
 * cassec, casmin, den, br and lastvalue.
 */
using System;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class FormUIxxx_fw_0207 : Form
    {
        ///////////////////////////////////////////////////////////////////////
        //sberovy regulator
        private void SBdata()
        {
            // Five words are read below from m100Variables[0] to [4], after the driver refreshes
            // mStatusItem. Most words pack two byte fields: bits 0-7 and bits 8-15.
            CreateAndRegisterVariables100(199, 5);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attr;

            Int64 data = m100Variables[0].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Scaled);
            // Only the low byte of word 0 holds the actual position. The high byte is dropped.
            Tb_SB_ActualPosition.Text = Convert.ToString(data & 0xff);

            data = m100Variables[1].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Scaled);
            // In word 1, bit 0 drives the manual-control box and the high byte holds the position
            // command. Example: 0x2A01 gives manual on and command 42.
            if ((data & 0x1) > 0)
            {
                Chb_SB_ManualControl.Checked = true;
            }
            else
            {
                Chb_SB_ManualControl.Checked = false;
            }
            Tb_SB_PositionCommand.Text = Convert.ToString((data & 0xff00) >> 8);

            data = m100Variables[2].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Scaled);
            // The three checks run in order, so when bit 1 is set Rb_SB_Down is checked last,
            // after None or Up.
            if ((data & 0x1) == 0)
            {
                Rb_SB_None.Checked = true;
            }
            if ((data & 0x1) > 0)
            {
                Rb_SB_Up.Checked = true;
            }
            if ((data & 0x2) > 0)
            {
                Rb_SB_Down.Checked = true;
            }
            // The high byte holds tenths of a unit. Example: 0x2300 gives 0x23 = 35, shown as 3.5.
            double dt = Convert.ToDouble((data & 0xff00) >> 8) / 10;
            Tb_SB_RotationTime.Text = String.Format("{0:F1}", dt);

            data = m100Variables[3].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Scaled);
            // The low byte is a whole-unit time shown with no decimals. The high byte is in
            // tenths.
            double wpt = Convert.ToDouble(data & 0xff);
            Tb_SB_WholePositionTime.Text = String.Format("{0:F0}", wpt);
            double sst = Convert.ToDouble((data & 0xff00) >> 8) / 10;
            Tb_SB_SwitchShortTime.Text = String.Format("{0:F1}", sst);

            data = m100Variables[4].GetInt64(ValueSelection.Current, out attr, ValueTransformation.Scaled);
            // Both bytes of word 4 are in tenths. Example: 0x1E05 gives 0.5 for the low byte and
            // 3.0 for the high byte.
            double mst = Convert.ToDouble(data & 0xff) / 10;
            Tb_SB_MoveShortTime.Text = String.Format("{0:F1}", mst);
            double wut = Convert.ToDouble((data & 0xff00) >> 8) / 10;
            Tb_SB_WaitingTimeUpDown.Text = String.Format("{0:F1}", wut);

        }
        ///////////////////////////////////////////////////////////////////////
        private void iniceprom()
        {
            // Sets the longvalue field to 1 and leaves it there, so this value stays visible to
            // other code until the next tick overwrites it.
            longvalue = 1;
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes attr;
            // The current value is read only so that attr is filled for the write. The data itself
            // is replaced on the next line.
            Int64 data = mStatus.GetInt64(ValueSelection.Current, out attr, ValueTransformation.Scaled);
            data = longvalue; // 0x0001;
            mStatus.SetInt64Value(ValueSelection.Requested, data, attr, ValueTransformation.Scaled);
            // SetInt64Value only stages the value as Requested. WriteItem is the call that sends
            // it to the device.
            mDriver.WriteItem(mStatusItem);
        }
        /// <summary>
        /// Runs on every ReadingTimer tick. It holds the form lock while it reads registers in
        /// sequence and updates status, counters, inputs, relays, climate values and the module
        /// clock display.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)//citanie z regulatoru
        {
            Register regRegister = new Register(channel, realadresamoduluUI, 1);
            Popis regPopis = new Popis();


            // Locking on the form serializes this tick with the Leave handlers, which also call
            // Monitor.Enter(this) before writing.
            Monitor.Enter(this);

            // Register 3 is refreshed first. Its ErrorValue decides the connection label, and its
            // bits 11 and 12 decide the write-lock picture.
            regRegister.Update(channel, realadresamoduluUI, 3);
            Register init = new Register(channel, realadresamoduluUI, 2);

            if (regRegister.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }


            // Bit 8 (0x100) of register 2 controls whether the init picture is visible.
            if ((init.LongValue & 0x100) == 0)
            {
                PictureInit.Visible = false;
            }
            else
            {
                PictureInit.Visible = true;
            }

            // The lock picture shows when either bit 11 (0x800) or bit 12 (0x1000) of register 3
            // is set.
            if ((((regRegister.LongValue & 0x800) == 0) & ((regRegister.LongValue & 0x1000) == 0)))
            {
                PictureWriteLock.Visible = false;
            }
            else
            {
                PictureWriteLock.Visible = true;
            }

            // The uptime is a 32-bit count split over two registers: 1000/1001 on serial channels
            // and 4/5 on the others. The low word is added to the high word shifted by 16.
            // Example: low 16 and high 2 give 16 + 131072 = 131088.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                regRegister.Update(channel, realadresamoduluUI, 1000);
                longvalue = Convert.ToInt64(regRegister.LongValue);
                regRegister.Update(channel, realadresamoduluUI, 1001);
                toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(regRegister.LongValue << 16));
            }
            else
            {
                regRegister.Update(channel, realadresamoduluUI, 4);
                longvalue = Convert.ToInt64(regRegister.LongValue);
                regRegister.Update(channel, realadresamoduluUI, 5);
                toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(regRegister.LongValue << 16));
            }

            // Registers 8 and 9 are shown as plain decimal numbers.
            regRegister.Update(channel, realadresamoduluUI, 8);
            TbTPO.Text = regRegister.LongValue.ToString();
            regRegister.Update(channel, realadresamoduluUI, 9);
            PictureEepromWrite.Text = regRegister.LongValue.ToString();


            // Register 205 holds the DI1 count in its low byte and the DI2 count in its high byte.
            // Register 206 holds the push count in its low byte, so each count displays as 0-255.
            regRegister.Update(channel, realadresamoduluUI, 205);
            long cinitelDI1 = (regRegister.LongValue) & 0xff;
            LbDI1Count.Text = cinitelDI1.ToString();
            long cinitelDI2 = (regRegister.LongValue & 0xff00) >> 8;
            LbDI2Count.Text = cinitelDI2.ToString();
            regRegister.Update(channel, realadresamoduluUI, 206);
            long cinitelPush = (regRegister.LongValue) & 0xff;
            LbPushCount.Text = cinitelPush.ToString();

            // Bits 0-2 of register 10 light DI1, DI2 and Push. They also store "1" or "0" in Popis
            // slots 3, 4 and 5.
            regRegister.Update(channel, realadresamoduluUI, 10);
            if ((regRegister.LongValue & 0x1) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                regPopis.Update(channel, realadresamoduluUI, "1", 3);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                regPopis.Update(channel, realadresamoduluUI, "0", 3);
            }
            if ((regRegister.LongValue & 0x2) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                regPopis.Update(channel, realadresamoduluUI, "1", 4);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                regPopis.Update(channel, realadresamoduluUI, "0", 4);
            }
            if ((regRegister.LongValue & 0x4) > 0)
            {
                BtPush.BackColor = Color.LightGreen;
                regPopis.Update(channel, realadresamoduluUI, "1", 5);
            }
            else
            {
                BtPush.BackColor = Color.Empty;
                regPopis.Update(channel, realadresamoduluUI, "0", 5);
            }

            //pozerat na zaznam len vtedy ak je aktualny vybaty tab
            if (tabControl1.SelectedTab.Name == "TpDigital")
            {

                // The latch bits 8-10 of register 10 are evaluated only while the TpDigital tab is
                // selected. On other tabs the latch buttons keep their last color.
                if ((regRegister.LongValue & 0x100) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }

                if ((regRegister.LongValue & 0x200) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
                if ((regRegister.LongValue & 0x400) > 0)
                {
                    BtLatchPush.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchPush.BackColor = Color.Empty;
                }
            }//koniec TESTU Digital

            // Bits 0-2 of register 7 light relays 1-3 and store "1" or "0" in Popis slots 0, 1 and
            // 2.
            regRegister.Update(channel, realadresamoduluUI, 7);
            if ((regRegister.LongValue & 0x1) > 0)
            {
                BTRelay1.BackColor = Color.LightGreen;
                regPopis.Update(channel, realadresamoduluUI, "1", 0);
            }
            else
            {
                BTRelay1.BackColor = Color.Empty;
                regPopis.Update(channel, realadresamoduluUI, "0", 0);
            }
            if ((regRegister.LongValue & 0x2) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                regPopis.Update(channel, realadresamoduluUI, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                regPopis.Update(channel, realadresamoduluUI, "0", 1);
            }
            if ((regRegister.LongValue & 0x4) > 0)
            {
                BtRelay3.BackColor = Color.LightGreen;
                regPopis.Update(channel, realadresamoduluUI, "1", 2);
            }
            else
            {
                BtRelay3.BackColor = Color.Empty;
                regPopis.Update(channel, realadresamoduluUI, "0", 2);
            }


            regRegister.Update(channel, realadresamoduluUI, 11);
            // Casting to short sign-extends the 16-bit register. ~x+1 equals -x, and dividing by
            // -100 then gives x/100, so the value is signed hundredths of a degree. Example:
            // 0xFF38 gives -200, then 200, then -2.00°C.
            Int64 satTemp = unchecked((short)regRegister.LongValue);
            double intSatTemp = System.Convert.ToDouble(~satTemp + 1) / -100;
            TbTimeSetTemp.Text = String.Format("{0:F2}", intSatTemp) + "°C";
            regPopis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", intSatTemp), 6);

            regRegister.Update(channel, realadresamoduluUI, 17);
            // Register 17 is decoded the same way as register 11 and copied to Popis slot 7.
            Int64 meranaTemp = unchecked((short)regRegister.LongValue);
            double intMeranaTemp = System.Convert.ToDouble(~meranaTemp + 1) / -100;
            TbTimeActualTemp.Text = String.Format("{0:F2}", intMeranaTemp) + "°C";
            regPopis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", intMeranaTemp), 7);

            regRegister.Update(channel, realadresamoduluUI, 18);
            // Humidity is unsigned hundredths of a percent. Example: 4550 shows as 45.50%.
            Int64 satRH = (regRegister.LongValue);
            double intsatRH = System.Convert.ToDouble(satRH) / 100;
            TbTimeSetRH.Text = String.Format("{0:F2}", intsatRH) + "%";
            regPopis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", intsatRH), 8);
            regRegister.Update(channel, realadresamoduluUI, 19);
            Int64 meranaRH = (regRegister.LongValue);
            double intmeranaRH = System.Convert.ToDouble(meranaRH) / 100;
            TbTimeActualRH.Text = String.Format("{0:F2}", intmeranaRH) + "%";
            regPopis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", intmeranaRH), 9);



            // The clock is read one register above each rtc address. This word holds BCD seconds
            // in the low byte and BCD minutes in the high byte. Example: 0x3456 gives 56 s and 34
            // min.
            regRegister.Update(channel, realadresamoduluUI, rtcsekundy + 1);
            double inttestsekundarekrne = ((regRegister.LongValue & 0x000F) + (((regRegister.LongValue & 0x00F0) >> 4) * 10));
            if (inttestsekundarekrne < 10)
            {
                // A single digit is padded with "0" so that the minutes and seconds always show
                // two digits.
                cassec = "0" + System.Convert.ToString(inttestsekundarekrne);
            }
            else { cassec = System.Convert.ToString(inttestsekundarekrne); }
            double inttestsekundarenader = ((regRegister.LongValue & 0x0F00) >> 8) + (((regRegister.LongValue & 0xF000) >> 12) * 10);
            if (inttestsekundarenader < 10)
            {
                casmin = "0" + System.Convert.ToString(inttestsekundarenader);
            }
            else
            {
                casmin = System.Convert.ToString(inttestsekundarenader);
            }

            regRegister.Update(channel, realadresamoduluUI, rtchodiny + 1);
            // The hour comes from the low byte as BCD and is not padded. Example: 0x09 shows as 9.
            double inttestsekundarekrne1 = ((regRegister.LongValue & 0x000F) + (((regRegister.LongValue & 0x00F0) >> 4) * 10));
            TbTime.Text = System.Convert.ToString(inttestsekundarekrne1) + ":" + casmin + ":" + cassec;

            regRegister.Update(channel, realadresamoduluUI, rtcden + 1);
            // The day of the week comes from the high byte, and the day of the month from the low
            // byte of the next register.
            double inttestden = ((regRegister.LongValue & 0x0F00) >> 8) + (((regRegister.LongValue & 0xF000) >> 12) * 10);

            regRegister.Update(channel, realadresamoduluUI, rtcdatum + 1);
            double inttestdatum = ((regRegister.LongValue & 0x000F) + (((regRegister.LongValue & 0x00F0) >> 4) * 10));

            regRegister.Update(channel, realadresamoduluUI, rtcmesic + 1);
            // The month comes from the high byte as BCD. The year is two BCD digits in the low
            // byte, counted from 2000.
            double inttestmesic = (((regRegister.LongValue & 0x0F00) >> 8) + (((regRegister.LongValue & 0xF000) >> 12) * 10));

            regRegister.Update(channel, realadresamoduluUI, rtcrok + 1);
            double inttestrok = ((regRegister.LongValue & 0x000F) + (((regRegister.LongValue & 0x00F0) >> 4) * 10));

            // Day codes 1-7 map to Monday through Sunday. Any other code leaves TbDay unchanged.
            if (inttestden == 1)
            {
                TbDay.Text = "Monday";
            }
            else
                if (inttestden == 2)
            {
                TbDay.Text = "Tuesday";
            }
            else
                    if (inttestden == 3)
            {
                TbDay.Text = "Wednesday";
            }
            else
                        if (inttestden == 4)
            {
                TbDay.Text = "Thursday";
            }
            else
                            if (inttestden == 5)
            {
                TbDay.Text = "Friday";
            }
            else
                                if (inttestden == 6)
            {
                TbDay.Text = "Saturday";
            }
            else
                                    if (inttestden == 7)
            {
                TbDay.Text = "Sunday";
            }

            // The date is built as day.month.year with no padding. Example: day 5, month 3 and
            // year 24 give 5.3.2024.
            TbDate.Text = Convert.ToString(inttestdatum.ToString() + "." + inttestmesic.ToString() + ".") + Convert.ToString(2000 + inttestrok);

            ////synchronization
            if (ChbSynchronizePCTime.Checked)
            {
                // While PC synchronization is checked, the entry boxes follow the PC clock on
                // every tick, so manual entries are overwritten.
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString();
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();

                // DayOfWeek.ToString() yields the English day names that TimeSynchronize compares
                // against.
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }
            // The lock taken at the start of the tick is released here.
            Monitor.Exit(this);
        }
        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum and maximum to the same size fixes the form size. Only the width
            // adds FormMain.BorderWidth.
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            // Polling is stopped so timer reads do not interleave with the clock writes; it is
            // re-enabled at the end, also after an exception from a bad text box value.
            ReadingTimer.Enabled = false;//Vypinam citanie z regulatoru
            // Refresh repaints the disabled button before the blocking writes and sleeps that
            // follow.
            this.Refresh();//Aby hned tlacidlo netvorelo a aby sa pocka na vypnutie citania z regu
            try
            {

            if (ChbSynchronizePCTime.Checked)
            {
                //Dni
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    den = 1;
                }
                else
                    if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else
                        if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else
                            if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
                {
                    den = 4;
                }
                else
                                if (System.DateTime.Now.DayOfWeek.ToString() == "Friday")
                {
                    den = 5;
                }
                else
                                    if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
                {
                    den = 6;
                }
                else
                                        if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
                {
                    den = 7;
                }



                // Packs minutes in the high byte and seconds in the low byte as BCD, matching the
                // layout decoded on read, taken one second ahead. Example: 12:34:56 gives
                // 0x3457.
                System.DateTime ahead = System.DateTime.Now.AddSeconds(1);
                Int64 value = ((ahead.Minute / 10) << 12) +
                    ((ahead.Minute % 10) << 8) +
                    ((ahead.Second / 10) << 4) +
                    (ahead.Second % 10);
                // Before each clock register write, the same masked write sets bit 0 of register
                // 2. This pairing repeats for all four clock words.
                SetMaskValue(0x1, 0x1, 2);//masked zapis//Zadavam spravny kod
                SetMaskValue(0xFFFF, value, rtcsekundy);
                // The 300 ms pause separates this write from the next masked command.
                System.Threading.Thread.Sleep(300);

                // Register 77 takes the day code in the high byte and the BCD hour in the low
                // byte. Example: Wednesday at 14 h gives (3<<8) + 0x14 = 0x0314.
                value = (den << 8) + (((System.DateTime.Now.Hour / 10) << 4) + (System.DateTime.Now.Hour % 10));
                SetMaskValue(0x1, 0x1, 2);//masked zapis//Zadavam spravny kod
                SetMaskValue(0xFFFF, value, 77);
                System.Threading.Thread.Sleep(300);

                // Register 78 takes the BCD month in the high byte and the BCD day in the low
                // byte. Example: 7 March gives 0x0307.
                value = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) +
                    (((System.DateTime.Now.Day / 10) << 4) + ((System.DateTime.Now.Day % 10)));
                SetMaskValue(0x1, 0x1, 2);//masked zapis//Zadavam spravny kod
                SetMaskValue(0xFFFF, value, 78);
                System.Threading.Thread.Sleep(300);

                // The year is stored as two BCD digits counted from 2000, so only 2000-2099 encode
                // correctly. Example: 2024 gives 0x24. Here the year comes from the PC clock.
                value = ((System.DateTime.Now.Year - 2000) / 10 << 4) + ((System.DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x1, 0x1, 2);//masked zapis//Zadavam spravny kod
                SetMaskValue(0xFFFF, value, rtcrok);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                //Dni
                if (CbSynchronizeDay.Text == "Monday")
                {
                    den = 1;
                }
                else
                    if (CbSynchronizeDay.Text == "Tuesday")
                {
                    den = 2;
                }
                else
                        if (CbSynchronizeDay.Text == "Wednesday")
                {
                    den = 3;
                }
                else
                            if (CbSynchronizeDay.Text == "Thursday")
                {
                    den = 4;
                }
                else
                                if (CbSynchronizeDay.Text == "Friday")
                {
                    den = 5;
                }
                else
                                    if (CbSynchronizeDay.Text == "Saturday")
                {
                    den = 6;
                }
                else
                                        if (CbSynchronizeDay.Text == "Sunday")
                {
                    den = 7;
                }

                // One second is added as on the PC branch, and TimeSpan carries the overflow.
                // Example: 12 min 59 s becomes 13:00, so 0x1300 is written. A carry into hours is
                // dropped because only Minutes and Seconds are used.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 value = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) +
                    ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(0x1, 0x1, 2);//masked zapis//Zadavam spravny kod
                SetMaskValue(0xFFFF, value, rtcsekundy);
                System.Threading.Thread.Sleep(300);

                // The hour, month, day and year come straight from the text boxes with no range
                // check. Convert.ToInt16 throws on non-numeric or out-of-range text.
                value = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(0x1, 0x1, 2);//masked zapis//Zadavam spravny kod
                SetMaskValue(0xFFFF, value, 77);
                System.Threading.Thread.Sleep(500);

                value = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) +
                    (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0x1, 0x1, 2);//masked zapis//Zadavam spravny kod
                SetMaskValue(0xFFFF, value, 78);
                System.Threading.Thread.Sleep(500);

                // Example: entering 2031 gives 31, written as 0x31.
                value = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x1, 0x1, 2);//masked zapis//Zadavam spravny kod
                SetMaskValue(0xFFFF, value, rtcrok);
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
                // The finally block restores the button and polling on success as well as after
                // either handled exception.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)//zapnutie bitmapy
        {
            // A full 0xFFFF mask writes all 16 bits of remote1symbols0 as ones. The companion
            // handler below writes zeros.
            Int64 value = 0xffff;
            SetMaskValue(0xffff, value, remote1symbols0);

        }

        private void pictureBox1_Click(object sender, EventArgs e)//vypnutie bitmapy
        {
            Int64 value = 0x0000;
            SetMaskValue(0xffff, value, remote1symbols0);
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            // This local longvalue hides the field of the same name, so the field keeps its value.
            Int64 longvalue = 0x0010;
            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attr;
            Int64 data = mStatus.GetInt64(ValueSelection.Current, out attr, ValueTransformation.Scaled);
            data = longvalue; // 0x0010;
            // 0x0010 is staged as the requested statusMSB value and then sent by WriteItem.
            mStatus.SetInt64Value(ValueSelection.Requested, data, attr, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);

            // The one-second wait gives the device time to finish writing its EEPROM before the
            // status is read back.
            System.Threading.Thread.Sleep(1000); //must be time for eeprom write ... cca 500ms !!!
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // The raw status is read back. Bit 10 (0x0400) set counts as success, and only then
            // are the settings reloaded through readsettings.
            string nzmensiaa = mStatus.GetInt64(ValueSelection.Current, out attr, ValueTransformation.Raw).ToString();
            if ((System.Convert.ToInt32(nzmensiaa) & 0x0400) > 0)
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
            // allowwrite gates this handler, so a selection change only writes to the device while
            // it is true.
            if (allowwrite)
            {
                // Baud rates 1200-115200 map to codes 10-17. Unmatched text leaves br at its
                // previous value.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // The code goes into the high byte, and the 0xFF00 mask leaves the low byte of
                // register 3 unchanged. Example: 9600 gives code 13, written as 0x0D00.
                Int64 value = Convert.ToUInt16(((br << 8)));
                SetMaskValue(0xFF00, value, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the value is at most 199.99 and greater than -200.00.
                // Example: 150 gives true, -250 gives false, and 250 gives false.
                if (Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    // The value is stored as hundredths. Example: 12.34 becomes 1234.
                    // Convert.ToInt64 rounds the product to the nearest integer.
                    Int64 intremote2 = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(intremote2, maxremote2);
                    // lastvalue keeps the last accepted text, which is restored below when input
                    // is rejected or cannot be parsed.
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
            catch (Exception)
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
                // Applies the same range test and hundredths scaling to minremote4. This handler
                // neither records nor restores lastvalue, so rejected text stays in the box.
                if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    Int64 intremote4 = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(intremote4, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
        }
    }
}
