/*
 * Polls the device on this form's channel and shows its state, and loads or writes selected
 * settings. ReadingTimer_Tick reads status, inputs and outputs, the clock, PID, temperatures,
 * modes, uptime and analog-output registers one after another through a single reused Register
 * object. It formats each value into a text box and passes most of them, with a slot index, to a
 * Popis object. The settings readers temperature and fanmode work differently: they register a
 * block with CreateAndRegisterVariables100, refresh it with mDriver.UpdateItem and read
 * m100Variables by index. Writes go through SetMaskValue, and the EEPROM initialization and the
 * outside-temperature field pause ReadingTimer while they run. The form has a narrow and a wide
 * size, and the wide size grows taller for the "service" user.
 */
using System;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0112 : Form
    {
        /// <summary>
        /// Widens the form and swaps which size button is visible. For the "service" user the
        /// height is raised again to 640 and the initialization group is shown, so the first
        /// ChangeFormSize call is overridden in that case.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(715, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Returns to the narrow 310-pixel layout and always hides the initialization group, so a
        /// service user who shrinks the form loses that group until the form is widened again.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Every value is read fresh on each tick. One Register object is reused, and each Update
        /// replaces the value from the previous register, so every bit test must come after its own
        /// Update and before the next one.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 3 is read first because its ErrorValue sets the connection text and its bit
            // 15 sets the commissioning indicator; register 2 supplies only the INIT bit.
            Register reg = new Register(this.channel, this.realadresamoduluFC010, 3);
            Register init = new Register(this.channel, this.realadresamoduluFC010, 2);
            Popis p = new Popis();

            // An ErrorValue of 1 only changes the status text; the remaining reads in this tick
            // still run and display whatever values they return.
            if (reg.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }

            // Register 2 bit 8 drives the INIT indicator and register 3 bit 15 the COMMISSIONING
            // indicator.
            if ((init.LongValue & 0x0100) == 0)
            {
                this.toolStripStatusINIT.Visible = false;
            }
            else
            {
                this.toolStripStatusINIT.Visible = true;
            }

            if ( (reg.LongValue & 0x8000) > 0)
            {
                this.toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                this.toolStripStatusCOMMISSIONING.Visible = false;
            }

            // Register 7: bit 8 drives the DI1 buttons, bit 9 the DI2 buttons, and bits 0 and 1
            // the heat and cool buttons. Each state is also sent to Popis as "1" or "0" under
            // slots 0 to 3, in the order the bits are tested.
            reg.Update(this.channel, this.realadresamoduluFC010, 7);
            if ((reg.LongValue & 0x0100) > 0)
            {
                this.btdi1.BackColor = System.Drawing.Color.LightGreen;
                this.BtInputsDI1.BackColor = System.Drawing.Color.LightGreen;
                p.Update(this.channel, this.realadresamoduluFC010, "1", 0);
            }
            else
            {
                this.btdi1.BackColor = System.Drawing.Color.Empty;
                this.BtInputsDI1.BackColor = System.Drawing.Color.Empty;
                p.Update(this.channel, this.realadresamoduluFC010, "0", 0);
            }

            if ((reg.LongValue & 0x0200) > 0)
            {
                this.btdi2.BackColor = System.Drawing.Color.LightGreen;
                this.BtInputsDI2.BackColor = System.Drawing.Color.LightGreen;
                p.Update(this.channel, this.realadresamoduluFC010, "1", 1);
            }
            else
            {
                this.btdi2.BackColor = System.Drawing.Color.Empty;
                this.BtInputsDI2.BackColor = System.Drawing.Color.Empty;
                p.Update(this.channel, this.realadresamoduluFC010, "0", 1);
            }

            if ((reg.LongValue & 0x0001) > 0)
            {
                this.btoutheat.BackColor = System.Drawing.Color.LightGreen;
                p.Update(this.channel, this.realadresamoduluFC010, "1", 2);
            }
            else
            {
                this.btoutheat.BackColor = System.Drawing.Color.Empty;
                p.Update(this.channel, this.realadresamoduluFC010, "0", 2);
            }

            if ((reg.LongValue & 0x0002) > 0)
            {
                this.btoutcool.BackColor = System.Drawing.Color.LightGreen;
                p.Update(this.channel, this.realadresamoduluFC010, "1", 3);
            }
            else
            {
                this.btoutcool.BackColor = System.Drawing.Color.Empty;
                p.Update(this.channel, this.realadresamoduluFC010, "0", 3);
            }

            // Register 32 is read only while tab 3 is selected, so the latch buttons keep their
            // last colors while another tab is shown.
            if (tabControl1.SelectedIndex == 3) //Inputs
            {
                reg.Update(this.channel, this.realadresamoduluFC010, 32);

                if ((reg.LongValue & 0x01) > 0) //DI1
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }

                if ((reg.LongValue & 0x02) > 0) //DI2
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.Empty;
                }
            }

            // Registers 49 to 52 hold the clock as BCD bytes, and each byte is decoded as low
            // nibble plus ten times high nibble. For example, register 49 = 0x4537 gives seconds
            // 0x37 → 37 and minutes 0x45 → 45.
            reg.Update(this.channel, this.realadresamoduluFC010, 49);
            double rtcsec;
            rtcsec = (reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10;
            // Seconds and minutes are padded to two digits by hand, so 5 becomes "05". cassec and
            // casmin are fields, so the last values stay set after the tick.
            if (rtcsec < 10)
            {
                cassec = "0" + System.Convert.ToString(rtcsec);
            }
            else
            {
                cassec = System.Convert.ToString(rtcsec);
            }

            double rtcmin;
            rtcmin = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;
            if (rtcmin < 10)
            {
                casmin = "0" + System.Convert.ToString(rtcmin);
            }
            else
            {
                casmin = System.Convert.ToString(rtcmin);
            }

            // Register 50 carries the hour in its low byte and the weekday number in its high
            // byte. The hour is not padded, so 0x0309 shows as "9:mm:ss" with weekday 3.
            reg.Update(this.channel, this.realadresamoduluFC010, 50);
            double rtchour;
            rtchour = (reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10;
            Tb_RTC_Time.Text = System.Convert.ToString(rtchour) + ":" + casmin + ":" + cassec;

            double rtcday;
            rtcday = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;


            // Register 51 carries the day of the month in its low byte and the month in its high
            // byte. Register 52 carries a two-digit year in its low byte, which is later offset by
            // 2000.
            reg.Update(this.channel, this.realadresamoduluFC010, 51);
            double rtcdaynum;
            rtcdaynum = (reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10;

            double rtcmmonth;
            rtcmmonth = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;

            reg.Update(this.channel, this.realadresamoduluFC010, 52);
            double rtcyear;
            rtcyear = (reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10;

            // Weekday 1 maps to Monday through 7 to Sunday; any other value, such as 0, leaves
            // Tb_RTC_Day with its previous text.
            if (rtcday == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (rtcday == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (rtcday == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (rtcday == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (rtcday == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (rtcday == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (rtcday == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }

            // Day and month are not padded, so day 5, month 3, year 24 shows as "5.3.2024".
            Tb_RTC_Date.Text = System.Convert.ToString(rtcdaynum.ToString() + "." + rtcmmonth.ToString() + ".") + System.Convert.ToString(2000 + rtcyear);

            // While the box is checked, the synchronization fields follow the PC clock and are
            // overwritten on every tick. DayOfWeek.ToString gives the English enum name, e.g.
            // "Monday", for CbSynchronizeDay.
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

            // Register 8 holds the heating percentage in its low byte and the cooling percentage
            // in its high byte, each read as a signed byte. Masking with 0x00FF keeps 0..255, and
            // the sbyte cast folds 128..255 into negatives, so a low byte of 0x64 shows "100%" and
            // 0xF6 shows "-10%".
            reg.Update(this.channel, this.realadresamoduluFC010, 8);

            Int64 i8 = (Int16)reg.LongValue & 0x00FF;
            sbyte ll8 = (sbyte)i8;
            TbPIDHeat.Text = Convert.ToString(ll8) + "%";
            p.Update(this.channel, this.realadresamoduluFC010, Convert.ToString(ll8), 7);

            reg.Update(this.channel, this.realadresamoduluFC010, 8);
            // The Int16 cast sign-extends the word, but the 0xFF00 mask drops the extension again.
            // Register value 0x9C00 therefore gives 0x9C00 >> 8 = 156, which the sbyte cast turns
            // into -100.
            Int64 i8a = (Int16)reg.LongValue & 0xFF00;
            i8a = i8a >> 8;
            sbyte ll8a = (sbyte)i8a;
            TbPIDCool.Text = Convert.ToString(ll8a) + "%";
            p.Update(this.channel, this.realadresamoduluFC010, Convert.ToString(ll8a), 8);


            // The low byte of register 9 is the fan speed. The text sent to Popis slot 9 keeps the
            // "%" sign, unlike the other percentage slots.
            reg.Update(this.channel, this.realadresamoduluFC010, 9);
            Int64 i9 = (Int16)reg.LongValue & 0x00FF;
            sbyte ll9 = (sbyte)i9;
            TbFanspeed.Text = Convert.ToString(ll9) + "%";
            p.Update(this.channel, this.realadresamoduluFC010, TbFanspeed.Text, 9);

            if (((reg.LongValue & 0x0000) >> 8) == 0)
            {
                TbUCcommstate.Text = "OK";
                p.Update(this.channel, this.realadresamoduluFC010, "0", 10);
            }

            // The high byte of register 9 selects the communication text: 1 is Timeout, 2 is MB
            // exception and 3 is MB error, each mirrored to Popis slot 10 as its digit. Any other
            // high byte leaves the text set just above.
            if (((reg.LongValue & 0xFF00) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout";
                p.Update(this.channel, this.realadresamoduluFC010, "1", 10);
            }

            if (((reg.LongValue & 0xFF00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                p.Update(this.channel, this.realadresamoduluFC010, "2", 10);
            }

            if (((reg.LongValue & 0xFF00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                p.Update(this.channel, this.realadresamoduluFC010, "3", 10);
            }


            // Temperatures are signed hundredths. The Int16 cast sign-extends the word, ~x + 1
            // negates it, and dividing by -100 restores the sign. So 0x0915 (2325) gives 23.25 and
            // 0xFF38 (-200) gives -2.00.
            reg.Update(this.channel, this.realadresamoduluFC010, 21);
            Int64 i21 = (Int16)reg.LongValue;
            double dd21 = Convert.ToDouble(~i21 + 1) / -100;
            TbActTemp.Text = String.Format("{0:F2}", dd21) + "°C";
            p.Update(this.channel, this.realadresamoduluFC010, String.Format("{0:F2}", dd21), 11);

            reg.Update(this.channel, this.realadresamoduluFC010, 22);
            Int64 i22 = (Int16)reg.LongValue;
            double dd22 = Convert.ToDouble(~i22 + 1) / -100;
            TbOutsideTemp.Text = String.Format("{0:F2}", dd22) + "°C";
            p.Update(this.channel, this.realadresamoduluFC010, String.Format("{0:F2}", dd22), 12);


            // Register 140 uses the same hundredths scaling but only updates the text box; nothing
            // is sent to Popis.
            reg.Update(this.channel, this.realadresamoduluFC010, 140);
            Int64 i121 = (Int16)reg.LongValue;
            double dd21a = Convert.ToDouble(~i121 + 1) / -100;
            TbActRH.Text = String.Format("{0:F2}", dd21a) + "%";


            // Bit 0 of register 26 chooses which set of mode names is used. In both branches
            // register 25 is read, and the lowest set bit among bits 0 to 2 wins. If none of them
            // is set, TbActMode keeps its previous text.
            reg.Update(this.channel, this.realadresamoduluFC010, 26);
            if ((reg.LongValue & 0x01) == 0)  // 0=holiday, 1=workday
            {
                reg.Update(this.channel, this.realadresamoduluFC010, 25);
                if ((reg.LongValue & 0x01) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((reg.LongValue & 0x02) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((reg.LongValue & 0x04) > 0)
                {
                    TbActMode.Text = "Economy";
                }
                
            }
            else   // 0=holiday, 1=workday
            if ((reg.LongValue & 0x01) > 0)
            {
                reg.Update(this.channel, this.realadresamoduluFC010, 25);
                if ((reg.LongValue & 0x01) > 0)
                {
                    TbActMode.Text = "Day";
                }
                else if ((reg.LongValue & 0x02) > 0)
                {
                    TbActMode.Text = "Night";
                }
                else if ((reg.LongValue & 0x04) > 0)
                {
                    TbActMode.Text = "Depress";
                }

            }

            // MNODE
            if (((reg.LongValue & 0xFF00) >> 8) == 0)
            {
                // reg still holds register 25 from either mode branch, so its high byte is the
                // status appended here. A value of 0 adds ",OK" and any other value n adds
                // ",ERRn", e.g. 0x0301 adds ",ERR3".
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + System.Convert.ToString((reg.LongValue & 0xFF00) >> 8);
            }


            // Registers 13, 14 and 12 use the same signed hundredths scaling for the heating
            // setpoint, cooling setpoint and temperature correction; they are only displayed.
            reg.Update(this.channel, this.realadresamoduluFC010, 13);
            Int64 i13 = (Int16)reg.LongValue;
            double dd13 = Convert.ToDouble(~i13 + 1) / -100;
            TbSetptHeat.Text = String.Format("{0:F2}", dd13) + "°C";


            reg.Update(this.channel, this.realadresamoduluFC010, 14);
            Int64 i14 = (Int16)reg.LongValue;
            double dd14 = Convert.ToDouble(~i14 + 1) / -100;
            TbSetptCool.Text = String.Format("{0:F2}", dd14) + "°C";


            reg.Update(this.channel, this.realadresamoduluFC010, 12);
            Int64 i12 = (Int16)reg.LongValue;
            double dd12 = Convert.ToDouble(~i12 + 1) / -100;
            TbSetTempCorr.Text = String.Format("{0:F2}", dd12) + "°C";


            // Register 6 is shown as its raw number.
            reg.Update(this.channel, this.realadresamoduluFC010, 6);
            PictureEepromWrite.Text = reg.LongValue.ToString();



            // Uptime spans two registers, with 1000 as the low word and 1001 as the high word. For
            // example, 1000 = 16 and 1001 = 2 give 16 + (2 << 16) = 131088.
            reg.Update(this.channel, this.realadresamoduluFC010, 1000);
            Int64 i100 = reg.LongValue;
            reg.Update(this.channel, this.realadresamoduluFC010, 1001);
            Int64 i101 = reg.LongValue << 16;
            toolStripStatusUPTIME.Text = "Uptime: " + System.Convert.ToString(i100 + i101);

            // Register 153 packs AO1 in its low byte and AO2 in its high byte, decoded as signed
            // bytes the same way as register 8. The low byte of register 154 is AO3. The three
            // values go to Popis slots 13 to 15.
            reg.Update(this.channel, this.realadresamoduluFC010, 153);
            Int64 i153 = (Int16)reg.LongValue & 0x00FF;
            sbyte sb153 = (sbyte)i153;
            TbAO1.Text = Convert.ToString(sb153) + "%";
            p.Update(this.channel, this.realadresamoduluFC010, Convert.ToString(sb153), 13);

            // There is no Update here: AO2 comes from the high byte of register 153, which is
            // still held in reg.
            Int64 i154 = (Int16)reg.LongValue & 0xFF00;
            i154 = i154 >> 8;
            sbyte sb154 = (sbyte)i154;
            TbAO2.Text = Convert.ToString(sb154) + "%";
            p.Update(this.channel, this.realadresamoduluFC010, Convert.ToString(sb154), 14);

            reg.Update(this.channel, this.realadresamoduluFC010, 154);
            Int64 i155 = (Int16)reg.LongValue & 0x00FF;
            sbyte sb155 = (sbyte)i155;
            TbAO3.Text = Convert.ToString(sb155) + "%";
            p.Update(this.channel, this.realadresamoduluFC010, Convert.ToString(sb155), 15);
        }

        /// <summary>
        /// Does nothing unless allowwrite is true.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
        if (allowwrite)
            {
                // Each listed rate maps to a code from 10 to 17. Text that matches none of them
                // leaves br at its previous value, and that value is written.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                // The code goes into the high byte, so 9600 → 13 → 0x0D00.
                UInt16 registerValue = (UInt16)(br << 8);

                // The 0xFF00 mask with register 3 limits the change to the high byte holding the
                // baud code. The combo box background is then reset to the window color.
                this.SetMaskValue(0xFF00, registerValue, 3);

                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Setting MinimumSize and MaximumSize to the same value fixes the form at that size, so
        /// the user cannot resize it. The width adds FormMain.BorderWidth; the height does not.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Stops polling for the whole sequence so the tick does not read the channel in between.
        /// Bit 4 of register 2 is set through SetMaskValue, then the UI thread blocks for 500 ms
        /// before register 2 is read back. Bit 10 (0x0400) in the reply counts as success and
        /// reloads the settings through readsettings.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText(""); 
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            SetMaskValue(0x0010, 0x0010, 2);
            System.Threading.Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes i;
            Int64 ll = m100Variables[0].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);

            if ((ll & 0x0400) > 0) //odpoved OK
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else  // odpoved takze tag neni nastaveny
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            // Polling resumes whichever branch was taken.
            ReadingTimer.Enabled = true;
          
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// The tick rewrites TbOutsideTemp on every pass, so polling is paused while this field has
        /// focus and resumed when focus leaves. The key handler below it is empty.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = true;
        }

        
        /// <summary>
        /// Sets bit 0 of register 2 through SetMaskValue, with the mask selecting only that bit.
        /// </summary>
        private void iniceprom()
        {
            //1:07  ini
            SetMaskValue(0x0001, 0x0001, 2);
        }


        /// <summary>
        /// Loads the temperature settings from two register blocks. Each block is registered and
        /// refreshed with mDriver.UpdateItem before any m100Variables entry is read. The second
        /// registration replaces the first, so index 0 means a different value in the second half.
        /// </summary>
        private void temperature()
        {

            CreateAndRegisterVariables100(11, 11);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes i;
            // Each value is a signed word in hundredths, and the Int16 cast sign-extends it: 2100
            // shows "21.00" and 0xFF9C (-100) shows "-1.00". Indices 1, 2 and 9 of this block are
            // not read.
            Int64 ll = (Int16)m100Variables[0].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd = Convert.ToDouble(ll) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", dd);


            Int64 ll1 = (Int16)m100Variables[3].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd1 = Convert.ToDouble(ll1) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dd1);


            Int64 ll2 = (Int16)m100Variables[4].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd2 = Convert.ToDouble(ll2) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", dd2);


            Int64 ll3 = (Int16)m100Variables[5].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd3 = Convert.ToDouble(ll3) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", dd3);


            Int64 ll4 = (Int16)m100Variables[6].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd4 = Convert.ToDouble(ll4) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", dd4);


            Int64 ll5 = (Int16)m100Variables[7].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd5 = Convert.ToDouble(ll5) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", dd5);


            Int64 ll6 = (Int16)m100Variables[8].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd6 = Convert.ToDouble(ll6) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", dd6);

            Int64 ll7 = (Int16)m100Variables[10].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd7 = Convert.ToDouble(ll7) / 100;
            Tb_Temperature_SetExternalTemp.Text = String.Format("{0:F2}", dd7);


            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
        
            // The minimum relative correction is divided by -100, so it is shown with its sign
            // flipped: raw -300 shows "3.00". Its text and the maximum's text are also stored in
            // valueminreltempcorr and valuemaxreltempcorr. Only indices 0 to 3 of this block are
            // read.
            Int64 ll8 = (Int16)m100Variables[0].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd8 = Convert.ToDouble(ll8) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", dd8);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 ll9 = (Int16)m100Variables[1].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd9 = Convert.ToDouble(ll9) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", dd9);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 ll10 = (Int16)m100Variables[2].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd10 = Convert.ToDouble(ll10) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", dd10);

            Int64 ll11 = (Int16)m100Variables[3].GetInt64(ValueSelection.Primary, out i, ValueTransformation.None);
            double dd11 = Convert.ToDouble(ll11) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", dd11);

        }


        /// <summary>
        /// Reads two single-register blocks: the first says which fan modes are allowed, the second
        /// which mode is set. The allowed bits are applied first, before any Checked state is
        /// written.
        /// </summary>
        private void fanmode()
        {

            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes i0;
            Int64 ll0 = m100Variables[0].GetInt64(ValueSelection.Primary, out i0, ValueTransformation.None);

            // Bits 0 to 4 stand for Auto, Off, Man1, Man2 and Man3. A set bit checks the matching
            // allowed box and enables its radio button and picture boxes; a clear bit disables
            // them. For example, 0x0005 allows only Auto and Man1.
            if ((ll0 & 0x0001) > 0)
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
            if ((ll0 & 0x0002) > 0)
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
            if ((ll0 & 0x0004) > 0)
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
            if ((ll0 & 0x0008) > 0)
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
            if ((ll0 & 0x0010) > 0)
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
            


            // The second block uses the same bit order to check the radio buttons. Checked is
            // written whatever the Enabled state, so a mode that is not allowed can still show as
            // checked.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);


            RuntimeValueAttributes i1;
            Int64 ll1 = m100Variables[0].GetInt64(ValueSelection.Primary, out i1, ValueTransformation.None);

            if ((ll1 & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((ll1 & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((ll1 & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((ll1 & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((ll1 & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }
        }
        
    }

}
