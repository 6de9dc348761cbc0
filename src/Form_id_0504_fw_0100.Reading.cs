/*
 * Runs a device panel form over a register-based channel. A periodic timer tick reads a fixed set
 * of module registers and decodes bit flags, BCD clock fields, signed byte percentages and
 * hundredths-scaled temperatures into status items and text boxes, passing selected values to a
 * Popis object by slot index. Write handlers call SetMaskValue with a bit mask, a value and a
 * register number. Handlers that edit values or run longer sequences disable ReadingTimer first,
 * because each tick rewrites the displayed text boxes. The temperature and fanmode routines load
 * register blocks through CreateAndRegisterVariables100 and mDriver.UpdateItem and read them from
 * m100Variables by offset.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0100 : Form
    {
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Widens the form from the 310-pixel collapsed width to 720 and swaps the visible size
            // button, so only the opposite action is offered.
            ChangeFormSize(720, 515);

            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            // Only the service user gets the taller 640-pixel layout, which overrides the size
            // just set, and sees the initialization group; other users stay at 515.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 640);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapses to the narrow layout and always hides the initialization group, so it
            // reappears only through the service branch of the maximize handler.
            ChangeFormSize(310, 515);

            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }



        /// <summary>
        /// Method for updating form
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // 504.01
            Register mR8 = new Register(channel, realadresamodulu, 3);
            // mR8 starts on register 3 and is moved by Update to every later register, so each
            // decode below reads whatever register mR8 was last pointed at; init holds register 2
            // for the INIT flag.
            Register init = new Register(channel, realadresamodulu, 2);
            // p receives decoded values as strings under slot numbers, one slot per signal (0 to
            // 12 in this method).
            Popis p = new Popis();

            // An ErrorValue of 1 on the register 3 read marks the link as down; the tick still
            // carries on and decodes the remaining registers.
            if (mR8.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            #region INIT (registr 2, bit 8)
            // Register 2 bit 8 shows INIT and register 3 bit 15 below the COMMISSIONING flag.
            if ((init.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            #endregion

            #region COMMISSIONING (registr 3, bit 15)
            // Mask 32768 is 0x8000, the top bit of the 16-bit register 3 value read when mR8 was
            // constructed.
            if ((mR8.LongValue & 32768) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            #endregion

            #region DIGITAL INPUT - 1 (shortname: DI1) (registr 7, bit 8)
            // Register 7 holds output bits in the low byte and input bits in the high byte; this
            // one read serves the four blocks that follow, so no Update may be placed between
            // them.
            mR8.Update(channel, realadresamodulu, 7);

            // Mask 256 is bit 8 (DI1); both the overview button and the inputs-page button are
            // painted so the two views agree, and slot 0 gets "1" or "0".
            if ((mR8.LongValue & 256) > 0)
            {
                btdi1.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;

                p.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;

                p.Update(channel, realadresamodulu, "0", 0);
            }
            #endregion

            #region DIGITAL INPUT - 0 (shortname: DI2) (registr 7, bit 9)
            // Bit 9 (mask 512) drives DI2 and slot 1; for example a register 7 value of 0x0301
            // lights DI1, DI2 and the heat output but not cool.
            if ((mR8.LongValue & 512) > 0)
            {
                btdi2.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;

                p.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;

                p.Update(channel, realadresamodulu, "0", 1);
            }
            #endregion

            #region DIGITAL OUTPUT HEAT (shortname: DO_0) (registr 7, bit 0)
            // Bit 0 is the heat output, reported in slot 2; bit 1 below is the cool output,
            // reported in slot 3.
            if ((mR8.LongValue & 1) > 0)
            {
                btoutheat.BackColor = System.Drawing.Color.LightGreen;

                p.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;

                p.Update(channel, realadresamodulu, "0", 2);
            }
            #endregion

            #region DIGITAL OUTPUT COOL (shortname: DO_1) (registr 7, bit 1)
            if ((mR8.LongValue & 2) > 0)
            {
                btoutcool.BackColor = System.Drawing.Color.LightGreen;

                p.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;

                p.Update(channel, realadresamodulu, "0", 3);
            }
            #endregion

            #region ppm
            // Register 30 is shown as a whole ppm count with no scaling, so a raw 850 displays as
            // "850 ppm".
            mR8.Update(channel, realadresamodulu, 30);
            Int64 g = mR8.LongValue;

            double m = Convert.ToDouble(g);

            Tb_CO2_ActualCO2ppm.Text = String.Format("{0:F0}", m) + " ppm";
            #endregion

            #region DIGITAL INPUT - 1 (shortname: DI1) (registr 32, bit 0) LATCH
            // The latch register 32 is read only while the tab at index 5 is selected, which saves
            // that read on every other tab.
            if (tabControl1.SelectedIndex == 5)
            {
                mR8.Update(channel, realadresamodulu, 32);

                if ((mR8.LongValue & 0x0001) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }
            }
            #endregion

            #region DIGITAL INPUT - 0 (shortname: DI2) (registr 32, bit 1) LATCH
            // This block reuses the register 32 value loaded in the previous block; the identical
            // tab condition guarantees that read happened, so both checks must keep the same
            // condition.
            if (tabControl1.SelectedIndex == 5)
            {
                if ((mR8.LongValue & 0x0002) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }
            #endregion

            #region RTC

            // Clock registers hold BCD digits, one nibble per decimal digit; register 49 has
            // seconds in the low byte and minutes in the high byte.
            mR8.Update(channel, realadresamodulu, 49);

            // The low nibble gives the units and the next nibble the tens: for 0x4537, seconds are
            // 7 + 3*10 = 37 and minutes are 5 + 4*10 = 45.
            double s = ((mR8.LongValue & 15) + ((mR8.LongValue >> 4) & 15) * 10);

            // PadLeft keeps two digits, so 7 seconds shows as "07".
            cassec = Convert.ToString(s).PadLeft(2, '0');

            double aa = (((mR8.LongValue >> 8) & 15) + ((mR8.LongValue >> 12) & 15) * 10);

            casmin = Convert.ToString(aa).PadLeft(2, '0');

            // Register 50 holds the hours in the low byte and the weekday number in the high byte.
            mR8.Update(channel, realadresamodulu, 50);

            double a = (mR8.LongValue & 15) + ((mR8.LongValue >> 4) & 15) * 10;

            cashod = Convert.ToString(a).PadLeft(2, '0');

            Tb_RTC_Time.Text = cashod + ":" + casmin + ":" + cassec;

            // b is the BCD weekday from the register 50 value, taken before mR8 moves on to
            // register 51.
            double b = ((mR8.LongValue >> 8) & 15) + ((mR8.LongValue >> 12) & 15) * 10;

            // Register 51 holds the day of month (c, low byte) and the month (d, high byte);
            // neither is padded, so day 5 of month 3 shows as "5.3.".
            mR8.Update(channel, realadresamodulu, 51);

            double c = (mR8.LongValue & 15) + ((mR8.LongValue >> 4) & 15) * 10;
            double d = ((mR8.LongValue >> 8) & 15) + ((mR8.LongValue >> 12) & 15) * 10;

            // The low byte of register 52 is a two-digit BCD year, and 2000 is added to it when
            // the date text is built.
            mR8.Update(channel, realadresamodulu, 52);

            double year = (mR8.LongValue & 15) + ((mR8.LongValue >> 4) & 15) * 10;

            // Weekday 1 is Monday through 7 Sunday; any other value leaves the previous text in
            // Tb_RTC_Day unchanged.
            if (b == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (b == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (b == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (b == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (b == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (b == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (b == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }

            Tb_RTC_Date.Text = Convert.ToString(c.ToString() + "." + d.ToString() + ".") + Convert.ToString(2000 + year);

            // While this checkbox is ticked, the synchronize fields are refilled from the PC clock
            // on every tick, so manual edits there are overwritten; DayOfWeek gives the English
            // enum name, such as "Monday".
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');

                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();

                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            #endregion

            #region AOHEAT (registr 8 : bit 0-7)  (shortname: AO_0)
            // Register 8 carries two signed byte percentages: heat in the low byte and cool in the
            // high byte.
            mR8.Update(channel, realadresamodulu, 8);
            Int64 p1 = ((Int16)mR8.LongValue & 0x00FF);

            // The SByte cast wraps values above 127 in the default unchecked context, so a low
            // byte of 0x64 shows "100%" and 0x9C shows "-100%".
            SByte n1 = (SByte)p1;

            TbPIDHeat.Text = Convert.ToString(n1) + "%";

            p.Update(channel, realadresamodulu, Convert.ToString(n1), 7);
            #endregion

            #region AOCOOL (registr 8 : bit 8-15)  (shortname: AO_1)
            mR8.Update(channel, realadresamodulu, 8);
            // Masking with 0xFF00 after the Int16 cast clears any sign extension, and the shift
            // then brings the high byte down: a raw 0xC832 gives p2 = 0xC8 = 200, which the SByte
            // cast turns into -56.
            Int64 p2 = ((Int16)mR8.LongValue & 0xFF00);

            p2 >>= 8;

            SByte n2 = (SByte)p2;

            TbPIDCool.Text = Convert.ToString(n2) + "%";

            p.Update(channel, realadresamodulu, Convert.ToString(n2), 8);
            #endregion

            #region VAVOUTPUT  (registr 9 : bit 0-7)  (shortname: AO_2)
            // The low byte of register 9 is a signed percentage for the VAV output, decoded the
            // same way as the heat output.
            mR8.Update(channel, realadresamodulu, 9);
            Int64 p3 = ((Int16)mR8.LongValue & 0x00FF);

            SByte n3 = (SByte)p3;

            TbVAVoutput.Text = Convert.ToString(n3) + "%";

            p.Update(channel, realadresamodulu, Convert.ToString(n3), 9);
            #endregion

            #region CC100COMMSTATE  (registr 9 : bit 8)  (shortname: CC100_CommState)
            // The high byte of register 9, still held from the read above, is a communication code
            // from 0 to 3 that is also written to slot 10; a code outside that range leaves both
            // the text box and slot 10 as the last tick set them.
            if (((mR8.LongValue & 0xFF00) >> 8) == 0)
            {
                TbUCcommstate.Text = "OK";
                p.Update(channel, realadresamodulu, "0", 10);
            }

            if (((mR8.LongValue & 0xFF00) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout";
                p.Update(channel, realadresamodulu, "1", 10);
            }
            if (((mR8.LongValue & 0xFF00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                p.Update(channel, realadresamodulu, "2", 10);
            }
            if (((mR8.LongValue & 0xFF00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                p.Update(channel, realadresamodulu, "3", 10);
            }
            #endregion

            #region Technological unit: actual temperature value - registr 21 (22H)
            mR8.Update(channel, realadresamodulu, 21);

            // The Int16 cast sign-extends the 16-bit register, so readings below zero come out
            // negative.
            Int64 l1 = ((Int16)mR8.LongValue);

            // ~l1 + 1 is the two's complement negation, and dividing by -100 cancels it, leaving
            // raw/100: raw 2150 gives -2150 / -100 = 21.50, and raw 0xFF38 (-200) gives -2.00.
            double t1 = (Convert.ToDouble(~l1 + 1) / -100);

            TbActTemp.Text = String.Format("{0:F2}", t1) + "°C";

            p.Update(channel, realadresamodulu, String.Format("{0:F2}", t1), 11);
            #endregion

            #region Technological unit: actual outside temperature value - registr 22 (23H)
            // Register 22 is decoded the same way as register 21 and is published in slot 12.
            mR8.Update(channel, realadresamodulu, 22);

            Int64 l2 = ((Int16)mR8.LongValue);

            double t2 = (Convert.ToDouble(~l2 + 1) / -100);

            TbOutsideTemp.Text = String.Format("{0:F2}", t2) + "°C";

            p.Update(channel, realadresamodulu, String.Format("{0:F2}", t2), 12);
            #endregion

            #region Technological unit: Actual operation mode (2101H/1 0xA515( 2101H/2 0xA516)
            // Bit 0 of register 26 chooses which names the mode bits in register 25 use: when
            // clear, they mean Comfort, Precomfort and Economy; when set, Day, Night and Depress.
            mR8.Update(channel, realadresamodulu, 26);

            if ((mR8.LongValue & 0x0001) == 0)
            {
                mR8.Update(channel, realadresamodulu, 25);

                // Bits are tested in the order 1, 2, 4, so the lowest set bit wins; when none is
                // set, the previous mode text stays.
                if ((mR8.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Comfort";
                }

                else if ((mR8.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }

                else if ((mR8.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }

            else if ((mR8.LongValue & 0x0001) > 0)
            {
                mR8.Update(channel, realadresamodulu, 25);

                if ((mR8.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Day";
                }

                else if ((mR8.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Night";
                }

                else if ((mR8.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Depress";
                }
            }

            // Both branches above leave mR8 on register 25, so its high byte is the status
            // appended to the register 9 communication text, giving for example "OK,ERR2".
            if (((mR8.LongValue & 0xFF00) >> 8) == 0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((mR8.LongValue & 0xFF00) >> 8);
            }
            #endregion

            #region Technological unit: Heating setpoint - registr 13 (D13H)
            // The setpoints in registers 13 and 14 use the same signed hundredths scaling as the
            // actual temperature.
            mR8.Update(channel, realadresamodulu, 13);

            Int64 l3 = ((Int16)mR8.LongValue);

            double t3 = (Convert.ToDouble(~l3 + 1) / -100);

            TbSetptHeat.Text = String.Format("{0:F2}", t3) + "°C";
            #endregion

            #region Technological unit: Cooling setpoint - registr 14 (D14H)
            mR8.Update(channel, realadresamodulu, 14);

            Int64 l4 = ((Int16)mR8.LongValue);

            double t4 = (Convert.ToDouble(~l4 + 1) / -100);

            TbSetptCool.Text = String.Format("{0:F2}", t4) + "°C";
            #endregion

            #region Technological unit: Relative humidity - registr 145 (91H)
            mR8.Update(channel, realadresamodulu, 145);

            // Humidity is a signed 16-bit value in hundredths of a percent and is divided
            // directly, so raw 4550 shows 45.50%.
            var mValue = ((Int16)mR8.LongValue);

            double t5 = Convert.ToDouble(mValue) / 100;

            Tb_rH_ActualrH.Text = String.Format("{0:F2}", t5) + "%";

            #endregion

            #region Temperature settings: Temperature correction (registr 12 (0CH), 13 (0DH))
            // The temperature correction in register 12 is in signed hundredths of a degree,
            // decoded like the temperatures above.
            mR8.Update(channel, realadresamodulu, 12);

            var mt5 = ((Int16)mR8.LongValue);

            double t6 = (Convert.ToDouble(~mt5 + 1) / -100);

            TbSetTempCorr.Text = String.Format("{0:F2}", t6) + "°C";
            #endregion

            #region AOOUTPUTS (registr 156, low byte: bit 0-7, high byte:  bit 8-15) (Technological unit analog outputs) (shortname: AO_0,AO_1)
            // Register 156 packs two signed byte percentages and register 157 holds a third in its
            // low byte, all decoded with the same mask, shift and SByte steps as register 8.
            mR8.Update(channel, realadresamodulu, 156);
            Int64 m1 = ((Int16)mR8.LongValue & 0x00FF);

            SByte nn1 = (SByte)m1;

            TbAO1Outputs.Text = Convert.ToString(nn1) + "%";

            mR8.Update(channel, realadresamodulu, 156);
            Int64 m2 = ((Int16)mR8.LongValue & 0xFF00);

            m2 >>= 8;

            SByte nn2 = (SByte)m2;

            TbAO2Outputs.Text = Convert.ToString(nn2) + "%";


            mR8.Update(channel, realadresamodulu, 157);

            Int64 m3 = ((Int16)mR8.LongValue & 0x00FF);

            SByte nn3 = (SByte)m3;

            TbAO3Outputs.Text = Convert.ToString(nn3) + "%";
            #endregion

            #region EEPROM Write status - register 6, bit 0
            // The whole register 6 value is shown as a decimal number.
            mR8.Update(channel, realadresamodulu, 6);

            PictureEepromWrite.Text = mR8.LongValue.ToString();
            #endregion

            #region Uptime - registr 1000, 1001
            // Uptime is a 32-bit count split across two registers, with the low word in 1000 and
            // the high word in 1001: low 0x0010 and high 0x0001 give 16 + 65536 = 65552.
            mR8.Update(channel, realadresamodulu, 1000);
            Int64 m4 = mR8.LongValue;

            mR8.Update(channel, realadresamodulu, 1001);
            Int64 m5 = mR8.LongValue << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(m4 + m5);
            #endregion
        }


        /// <summary>
        /// Communication settings: modbus baudrate
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, the selection change only updates the combo box and
            // nothing is sent to the device.
            if (allowwrite)
            {
                // Each supported rate maps to a code from 0x0a (1200) to 0x11 (115200); text that
                // matches none leaves br at its previous value, and that value is then written.
                if (CbBaudrate.Text == "1200")
                {
                    br = 0x0a;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 0x0b;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 0x0c;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 0x0d;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 0x0e;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 0x0f;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 0x10;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 0x11;
                }

                // The code goes into the high byte, and mask 0xFF00 limits the write to that byte
                // of register 3; 9600 becomes 0x0D00.
                UInt16 s = (UInt16)(br << 8);

                SetMaskValue(0xFF00, s, 3);

                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Function for form size change
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum and maximum to the same size stops the user resizing the form;
            // FormMain.BorderWidth is added to the width only.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = MinimumSize;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling is stopped for the whole sequence, so ticks do not read or redraw between
            // the command write and the status check.
            ReadingTimer.Enabled = false;

            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            // VALUE WRITING...
            SetMaskValue(0x0010, 0x0010, 2);

            // The 500 ms pause blocks the UI thread before register 2 is read back; if the ready
            // bit is not set by then, the attempt is reported as ERROR.
            Thread.Sleep(500);

            // Registering one variable at register 2 and updating mStatusItem loads the current
            // value of that register into m100Variables[0].
            CreateAndRegisterVariables100(2, 1);     // registr 2 m100[0]
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes a;

            Int64 eprinicvalue = (m100Variables[0] as CommunicationVariable).GetInt64(0, out a);

            // Bit 0x0400 of register 2 must be set for success, and then readsettings reloads the
            // form values.
            if ((eprinicvalue & 0x0400) > 0)   // check normal ready bit
            {
                readsettings();

                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            // Polling resumes whether the check passed or failed.
            ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }



        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Stopping polling on focus keeps the tick from overwriting the outside temperature
            // the user is typing, since each tick rewrites this text box.
            ReadingTimer.Enabled = false;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Every keystroke stops polling; it restarts only after Return or after an input
            // error.
            ReadingTimer.Enabled = false;

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and above -200.00: 25
                    // passes, 200 fails the first test, and -250 makes both tests true and so
                    // fails.
                    if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);

                        // The value is sent in hundredths over the whole 16-bit register 21, so
                        // "21.5" becomes 2150 and "-5.25" becomes -525.
                        Int64 ss = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);

                        SetMaskValue(0xFFFF, ss, 21);

                        // lastvalue keeps the last accepted text, so a rejected entry can be
                        // reverted to it.
                        lastvalue = TbOutsideTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string tmesage = "Only number (-199,99 -> +199,99)";
                        string tcaption = "Only number (-199,99 -> +199,99)";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result = System.Windows.Forms.MessageBox.Show(tmesage, tcaption, buttons);

                        TbOutsideTemp.Text = lastvalue;
                    }

                    ReadingTimer.Enabled = true;
                }
            }
            catch (Exception)
            {
                // Any parse failure, such as letters or an empty box, shows the range message,
                // reverts the box to lastvalue and restarts polling.
                string tmesage = "Only number (-199,99 -> +199,99)";
                string tcaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result = System.Windows.Forms.MessageBox.Show(tmesage, tcaption, buttons);

                TbOutsideTemp.Text = lastvalue;
                ReadingTimer.Enabled = true;
            }
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The °C suffix that the tick display adds is removed before parsing, so a value
                // the user left unedited still parses.
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);

                    Int64 ss = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);

                    SetMaskValue(0xFFFF, ss, 21);

                    lastvalue = TbOutsideTemp.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string tmesage = "Only number (-199,99 -> +199,99)";
                    string tcaption = "Only number (-199,99 -> +199,99)";

                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result = System.Windows.Forms.MessageBox.Show(tmesage, tcaption, buttons);

                    TbOutsideTemp.Text = lastvalue;
                }
                    
            }
            catch (Exception)
            {
                string tmesage = "Only number (-199,99 -> +199,99)";
                string tcaption = "Only number (-199,99 -> +199,99)";

                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result = System.Windows.Forms.MessageBox.Show(tmesage, tcaption, buttons);

                TbOutsideTemp.Text = lastvalue;
            }

            // Leaving the box always restarts polling, whatever the outcome.
            ReadingTimer.Enabled = true;
        }


        /// <summary>
        /// "Initialisation" page
        /// </summary>
        private void iniceprom()
        {
            // Sets bit 0 of register 2 through mask 0x0001, a different bit from the 0x0010 that
            // the initialization button sets.
            SetMaskValue(0x0001, 0x0001, 2);
        }

        /// <summary>
        /// "Temperature" page
        /// </summary>
        private void temperature()
        {
            #region  Registr 11-19 (0B-13H)
            // Loads registers 11 to 19 in one block; each m100Variables index is the register
            // number minus 11, and offsets 1 and 2 are not shown on this page.
            CreateAndRegisterVariables100(11, 9);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes values;

            Int16 a = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(0, out values); // 11r SetptCorrection
            // Values are signed hundredths of a degree, so raw -150 displays as -1.50.
            double b = Convert.ToDouble(a) / 100;//int16

            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", b);

            Int16 c = (Int16)(m100Variables[3] as CommunicationVariable).GetInt64(0, out values);  // 14r DayHeatingTemp
            double d = Convert.ToDouble(c) / 100;

            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", d);

            Int16 e = (Int16)(m100Variables[4] as CommunicationVariable).GetInt64(0, out values);  // 15r NightHeatingTemp
            double f = Convert.ToDouble(e) / 100;

            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", f);

            Int16 g = (Int16)(m100Variables[5] as CommunicationVariable).GetInt64(0, out values);  // 16r DepressionHeatingTemp
            double h = Convert.ToDouble(g) / 100;

            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", h);

            Int16 i = (Int16)(m100Variables[6] as CommunicationVariable).GetInt64(0, out values);  // 17r DayCoolingTemp
            double j = Convert.ToDouble(i) / 100;

            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", j);

            Int16 k = (Int16)(m100Variables[7] as CommunicationVariable).GetInt64(0, out values);  // 18r NightCoolingTemp
            double l = Convert.ToDouble(k) / 100;

            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", l);

            Int16 m = (Int16)(m100Variables[8] as CommunicationVariable).GetInt64(0, out values);  // 19r DepressionCoolingTemp
            double n = Convert.ToDouble(m) / 100;

            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", n);
            #endregion

            #region registr 32-38 (20-26H)  EXT_CorRangeMin, EXT_CorRangeMax + R_SetpHeatUserMin, R_SetpHeatUserMax, R_SetpCoolUserMin, R_SetpCoolUserMax)
            // Reloads m100Variables with registers 32 to 38, so each index now means the register
            // number minus 32.
            CreateAndRegisterVariables100(32, 7);

            mDriver.UpdateItem(mStatusItem);

            Int16 o = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(0, out values);  // 32 r MinRelativeTempCorrection
            // Dividing by -100 flips the sign, so a raw 150 shows as -1.50; the maximum below
            // divides by +100.
            double p = Convert.ToDouble(o) / -100; // int16

            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", p);
            // The displayed text is also kept in valueminreltempcorr, and the maximum likewise in
            // valuemaxreltempcorr.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int16 q = (Int16)(m100Variables[1] as CommunicationVariable).GetInt64(0, out values);  // 33 r MaxRelativeTempCorrection
            double r = Convert.ToDouble(q) / 100; // int16

            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", r);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int16 s = (Int16)(m100Variables[2] as CommunicationVariable).GetInt64(0, out values);  // 34 r MinUserSettingsHeatingTemp
            double t = Convert.ToDouble(s) / 100;

            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", t);

            Int16 u = (Int16)(m100Variables[3] as CommunicationVariable).GetInt64(0, out values);  // 35 r MaxUserSettingsTemp
            double v = Convert.ToDouble(u) / 100;

            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", v);
            #endregion
        }

        /// <summary>
        /// "Fan Mode" page
        /// </summary>
        private void fanmode()
        {
            #region registr 46 (2EH) EnableFanControlModeAuto
            // Register 46 holds one enable bit per fan mode: 0x01 Auto, 0x02 Off, 0x04 Man1, 0x08
            // Man2 and 0x10 Man3.
            CreateAndRegisterVariables100(46, 1);

            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes values;

            Int16 LongValue = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(0, out values);

            // Each enable bit ticks its checkbox and enables the matching radio button and its
            // picture boxes, so a mode whose bit is clear cannot be picked on the page.
            if ((LongValue & 0x0001) > 0)
            {
                Chb_FanMode_Allowed_Auto.Checked = true;
                Rb_FanMode_Set_Auto.Enabled = true;

                pictureBox40.Enabled = true;
                pictureBox41.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Auto.Checked = false;
                Rb_FanMode_Set_Auto.Enabled = false;

                pictureBox40.Enabled = false;
                pictureBox41.Enabled = false;
            }

            if ((LongValue & 0x0002) > 0)
            {
                Chb_FanMode_Allowed_Off.Checked = true;
                Rb_FanMode_Set_Off.Enabled = true;

                pictureBox38.Enabled = true;
                pictureBox36.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Off.Checked = false;
                Rb_FanMode_Set_Off.Enabled = false;

                pictureBox38.Enabled = false;
                pictureBox36.Enabled = false;
            }

            if ((LongValue & 0x0004) > 0)
            {
                Chb_FanMode_Allowed_Man1.Checked = true;
                Rb_FanMode_Set_Man1.Enabled = true;

                pictureBox34.Enabled = true;
                pictureBox35.Enabled = true;
                pictureBox37.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man1.Checked = false;
                Rb_FanMode_Set_Man1.Enabled = false;

                pictureBox34.Enabled = false;
                pictureBox35.Enabled = false;
                pictureBox37.Enabled = false;
            }

            if ((LongValue & 0x0008) > 0)
            {
                Chb_FanMode_Allowed_Man2.Checked = true;
                Rb_FanMode_Set_Man2.Enabled = true;

                pictureBox31.Enabled = true;
                pictureBox32.Enabled = true;
                pictureBox33.Enabled = true;
                pictureBox39.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man2.Checked = false;
                Rb_FanMode_Set_Man2.Enabled = false;

                pictureBox31.Enabled = false;
                pictureBox32.Enabled = false;
                pictureBox33.Enabled = false;
                pictureBox39.Enabled = false;
            }

            if ((LongValue & 0x0010) > 0)
            {
                Chb_FanMode_Allowed_Man3.Checked = true;
                Rb_FanMode_Set_Man3.Enabled = true;

                pictureBox43.Enabled = true;
                pictureBox44.Enabled = true;
                pictureBox45.Enabled = true;
                pictureBox46.Enabled = true;
                pictureBox47.Enabled = true;
            }
            else
            {
                Chb_FanMode_Allowed_Man3.Checked = false;
                Rb_FanMode_Set_Man3.Enabled = false;

                pictureBox43.Enabled = false;
                pictureBox44.Enabled = false;
                pictureBox45.Enabled = false;
                pictureBox46.Enabled = false;
                pictureBox47.Enabled = false;
            }
            #endregion

            #region registr 23 (17H) FanModeSet
            // Register 23 uses the same bit layout to mark the mode that is currently set, and
            // each bit sets the Checked state of its radio button.
            CreateAndRegisterVariables100(23, 1);

            mDriver.UpdateItem(mStatusItem);

            LongValue = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(0, out values);

            if ((LongValue & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }

            if ((LongValue & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }

            if ((LongValue & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }

            if ((LongValue & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }

            if ((LongValue & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }
            #endregion
        }
    }
}
