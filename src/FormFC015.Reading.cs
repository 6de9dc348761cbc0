/*
 * Polls a controller module over a Modbus channel and mirrors its state into this form's controls,
 * and it loads parameter groups and the heating and cooling time schedule on request.
 * ReadingTimer_Tick is the periodic path: one Register object is moved to index after index with
 * Update. Each value is decoded from bit flags, BCD bytes or signed 16-bit hundredths, and most
 * results also go to newPopis with a slot number from 0 to 12. fanmode, outputs, serialport and
 * temperature share a second path: CreateAndRegisterVariables100, then
 * mDriver.UpdateItem(mStatusItem), then reads from the shared m100Variables list, whose index 0
 * always means the first variable of the latest registration. The schedule handler fills the
 * shared SCHEDULE array under the form's monitor and sorts it. It then passes SCHEDULE, the driver
 * and the setpoints to a new Grafy.FormTimeprogram through static fields.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFC015
    {
        /// <summary>
        /// Keeps the form at one size by making the minimum, maximum and current size equal.
        /// FormMain.BorderWidth is added to the width only, so a call with 400 and 300 gives a
        /// window of 400 + BorderWidth by 300 that the user cannot resize. Size is assigned last,
        /// after both limits are in place, so it lands exactly on them.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size((width + FormMain.BorderWidth), height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Refreshes the live view in one pass. Every value comes from Rd16, which is moved to a
        /// new index with Update before each group of checks, so every test reads whichever index
        /// was updated most recently above it. Moving an Update call, or a block past one, changes
        /// which value that block decodes.
        /// </summary>
        private void ReadingTimer_Tick(System.Object sender, System.EventArgs e)
        {
        
            // Rd16 starts on index 3 and init on index 2. Rd16 is then reused for every later
            // index, while init is consulted only for a single bit.
            Register Rd16 = new Register(channel, realadresamoduluFC015, 3);
            Register init = new Register(channel, realadresamoduluFC015, 2);
            // Each newPopis.Update call passes the module address, a text value and a slot number.
            // Slots 0 to 12 are used in the order of the blocks below, and slot 10 can be written
            // twice in one tick by the status checks.
            Popis newPopis = new Popis();
        
            // Only an ErrorValue of exactly 1 on the first read shows the red Disconnected state.
            // Every other value shows Connected and resets the colour to Transparent.
            if (Rd16.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
        
            // Bit 8 (mask 256) of index 2 alone decides whether the INIT indicator is visible, so
            // 0x0100 shows it and 0x00FF hides it.
            if ((init.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
        
            // Bit 15 (mask 0x8000) of index 3 shows the commissioning indicator. The other bits of
            // that value are not looked at here.
            if ((Rd16.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
        
        
            // Index 7 packs the digital inputs in its high byte (bit 8 is DI1, bit 9 is DI2) and
            // the outputs in its low byte (bits 0 to 4 are heat, cool, fan 1, fan 2 and fan 3).
            // For example, 0x0205 lights DI2, heat and fan 1. It sends "1" to slots 1, 2 and 4 and
            // "0" to slots 0, 3, 5 and 6.
            Rd16.Update(channel, realadresamoduluFC015, 7);
            if ((Rd16.LongValue & 256) > 0)
            {
                // Each input is shown on two buttons, and both are coloured in the same branch so
                // the two views always agree. Color.Empty on the else path returns BackColor to
                // the control's default rather than to a fixed colour.
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC015, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC015, "0", 0);
            }
            if ((Rd16.LongValue & 512) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC015, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC015, "0", 1);
            }
        
        
            // The output bits follow the same on/off pattern with one button each, and they report
            // to slots 2 to 6 in bit order.
            if ((Rd16.LongValue & 1) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC015, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC015, "0", 2);
            }
            if ((Rd16.LongValue & 2) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC015, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC015, "0", 3);
            }
            if ((Rd16.LongValue & 4) > 0)
            {
                btoutfan1.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC015, "1", 4);
            }
            else
            {
                btoutfan1.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC015, "0", 4);
            }
            if ((Rd16.LongValue & 8) > 0)
            {
                btoutfan2.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC015, "1", 5);
            }
            else
            {
                btoutfan2.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC015, "0", 5);
            }
            if ((Rd16.LongValue & 16) > 0)
            {
                btoutfan3.BackColor = Color.LightGreen;
                newPopis.Update(channel, realadresamoduluFC015, "1", 6);
            }
            else
            {
                btoutfan3.BackColor = Color.Empty;
                newPopis.Update(channel, realadresamoduluFC015, "0", 6);
            }
        
            // Index 32 is read only while the tab at position 4 is selected, so the latch buttons
            // keep their last colours while another tab is shown. Bits 0 and 1 of that index light
            // the DI1 and DI2 latch buttons.
            if (tabControl1.SelectedIndex == 4)
            {
                Rd16.Update(channel, realadresamoduluFC015, 32);
                if ((Rd16.LongValue & 1) > 0)
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }
                if ((Rd16.LongValue & 2) > 0)
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = System.Drawing.Color.Empty;
                }
            }
        
        
            // Index 49 holds BCD time: the seconds are in the low byte and the minutes in the high
            // byte, and each nibble is one decimal digit. For example, 0x3742 gives 4·10 + 2 = 42
            // seconds and 3·10 + 7 = 37 minutes.
            Rd16.Update(channel, realadresamoduluFC015, 49);
            double ssecond = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            // Seconds and minutes below 10 get a leading zero, so each of them always has two
            // digits in the time text.
            if (ssecond < 10)
            {
                cassec = "0" + Convert.ToString(ssecond);
            }
            else
            {
                cassec = Convert.ToString(ssecond);
            }
        
            double sminute = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
            if (sminute < 10)
            {
                casmin = "0" + Convert.ToString(sminute);
            }
            else
            {
                casmin = Convert.ToString(sminute);
            }
        
            // Index 50 holds the BCD hour in its low byte and the BCD weekday number in its high
            // byte. The hour is not padded, so 9 h, 5 min and 7 s shows as "9:05:07".
            Rd16.Update(channel, realadresamoduluFC015, 50);
            double shour = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(shour) + ":" + casmin + ":" + cassec;
        
            double sday = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
        
            // Index 51 holds the BCD day of the month in its low byte and the BCD month in its
            // high byte. Index 52 holds a two-digit BCD year in its low byte.
            Rd16.Update(channel, realadresamoduluFC015, 51);
            double sdaynumber = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
            double month = ((Rd16.LongValue & 0x0f00) >> 8) + ((Rd16.LongValue & 0xf000) >> 12) * 10;
        
            Rd16.Update(channel, realadresamoduluFC015, 52);
            double year = (Rd16.LongValue & 0x0f) + ((Rd16.LongValue & 0xf0) >> 4) * 10;
        
            // Weekday numbers 1 to 7 map to Monday through Sunday. Any other value, including 0,
            // leaves the previous day text in place.
            if (sday == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (sday == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (sday == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (sday == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (sday == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (sday == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (sday == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }
            // The date text is the day, then the month, each followed by a dot and neither one
            // padded, then 2000 plus the decoded year. Day 0x05, month 0x03 and year byte 0x15
            // therefore give "5.3." followed by 2000 + 15.
            Tb_RTC_Date.Text = Convert.ToString(sdaynumber.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);
        
            // While synchronisation is ticked, the set-time fields are overwritten from the PC
            // clock on every tick, so anything typed into them is replaced at the next tick.
            if (ChbSynchronizePCTime.Checked)
            {
                // Seconds, minutes and hours are padded to two digits, while day, month and year
                // are not. DayOfWeek.ToString yields the English names such as "Monday", which are
                // the same words the device weekday is shown with.
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
        
        
            // Index 8 packs two signed percentages: the heating output in its low byte and the
            // cooling output in its high byte. Casting the masked byte to sbyte turns values above
            // 0x7F negative, so 0x32 shows "50%" and 0xFF shows "-1%".
            Rd16.Update(channel, realadresamoduluFC015, 8);
            long heatRaw = (Int16)Rd16.LongValue & 0x00ff;
            sbyte heatOutput = (sbyte)heatRaw;
            TbPIDHeat.Text = Convert.ToString(heatOutput) + "%";
            newPopis.Update(channel, realadresamoduluFC015, Convert.ToString(heatOutput), 7);
        
            Rd16.Update(channel, realadresamoduluFC015, 8);
            // The high byte is masked and shifted down 8 bits before the sbyte cast. For example,
            // 0x1400 becomes 0x14, which shows "20%"; the cast treats a shifted 0x9C the same way
            // and shows "-100%".
            long coolRaw = (Int16)Rd16.LongValue & 0xff00;
            coolRaw >>= 8;
            sbyte coolOutput = (sbyte)coolRaw;
            TbPIDCool.Text = Convert.ToString(coolOutput) + "%";
            newPopis.Update(channel, realadresamoduluFC015, Convert.ToString(coolOutput), 8);
        
            // The low byte of index 9 is the fan speed, read as a signed byte like the PID
            // outputs. Slot 9 receives the exact text placed in TbFanspeed.
            Rd16.Update(channel, realadresamoduluFC015, 9);
            long ci = (Int16)Rd16.LongValue & 0x00ff;
            sbyte cis = (sbyte)ci;
            TbFanspeed.Text = Convert.ToString(cis);
            newPopis.Update(channel, realadresamoduluFC015, TbFanspeed.Text, 9);
        
        
            if ((Rd16.LongValue & 0) >> 8 == 0)
            {
                TbUCcommstate.Text = "OK";
                newPopis.Update(channel, realadresamoduluFC015, "0", 10);
            }
        
            // The high byte of index 9 selects a link status: 1 is Timeout, 2 is MB exception and
            // 3 is MB error, and each also sends its number to slot 10. With 0 or any value above
            // 3, the "OK" text and the slot value "0" written just before remain.
            if (((Rd16.LongValue & 0xff00) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout";
                newPopis.Update(channel, realadresamoduluFC015, "1", 10);
            }
        
            if (((Rd16.LongValue & 0xff00) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                newPopis.Update(channel, realadresamoduluFC015, "2", 10);
            }
        
            if (((Rd16.LongValue & 0xff00) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                newPopis.Update(channel, realadresamoduluFC015, "3", 10);
            }
        
        
            // Index 21 is a signed 16-bit temperature in hundredths of a degree. ~x + 1 equals -x
            // in two's complement, and dividing by -100 cancels that sign, so the result is x /
            // 100. Raw 2150 gives 21.50 °C, and raw 0xFE0C (Int16 -500) gives -5.00 °C. The Int16
            // cast is what makes raw values above 0x7FFF negative.
            Rd16.Update(channel, realadresamoduluFC015, 21);
            var actualTempRaw = (Int16)Rd16.LongValue;
            double actualTemp = Convert.ToDouble(~(actualTempRaw) + 1) / -100;
            TbActTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
            // Slot 11 receives the number without the unit, while the text box adds "°C".
            // string.Format without a provider uses the current culture's decimal separator in
            // both places.
            newPopis.Update(channel, realadresamoduluFC015, string.Format("{0:F2}", actualTemp), 11);
        
            // Index 22 is decoded the same way as the room temperature, shown in TbOutsideTemp and
            // sent to slot 12.
            Rd16.Update(channel, realadresamoduluFC015, 22);
            var isl16outside = (Int16)Rd16.LongValue;
            double isll16outside = Convert.ToDouble(~(isl16outside) + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", isll16outside) + "°C";
            newPopis.Update(channel, realadresamoduluFC015, string.Format("{0:F2}", isll16outside), 12);
        
            // Bit 0 of index 26 picks the names for the mode flags in index 25: when it is clear
            // the names are Comfort, Precomfort and Economy, and when it is set they are Day,
            // Night and Depress. Within index 25, the lowest set bit among bits 0 to 2 wins, so
            // 0x06 reads as Precomfort or Night. If none of the three is set, the old text stays.
            Rd16.Update(channel, realadresamoduluFC015, 26);
            if ((Rd16.LongValue & 1) == 0)
            {
                Rd16.Update(channel, realadresamoduluFC015, 25);
                if ((Rd16.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((Rd16.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((Rd16.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }
            else if ((Rd16.LongValue & 1) > 0)
            {
                Rd16.Update(channel, realadresamoduluFC015, 25);
                if ((Rd16.LongValue & 1) > 0)
                {
                    TbActMode.Text = "Day";
                }
                else if ((Rd16.LongValue & 2) > 0)
                {
                    TbActMode.Text = "Night";
                }
                else if ((Rd16.LongValue & 4) > 0)
                {
                    TbActMode.Text = "Depress";
                }
            }
        
        
            // Both branches above read index 25 last, so this test looks at the high byte of index
            // 25 and appends it to the status from index 9. A high byte of 0 adds ",OK" and a high
            // byte of 4 adds ",ERR4", which gives, for example, "Timeout,ERR4".
            if ((Rd16.LongValue & 0xff00) >> 8 == 0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((Rd16.LongValue & 0xff00) >> 8);
            }
        
            // Indices 13, 14 and 12 hold the heating setpoint, the cooling setpoint and the
            // temperature correction. They are decoded with the same negate-and-divide step as the
            // room temperature and are only displayed, not sent to newPopis.
            Rd16.Update(channel, realadresamoduluFC015, 13);
            var heatSetpointRaw = (Int16)Rd16.LongValue;
            double heatSetpoint = Convert.ToDouble(~(heatSetpointRaw) + 1) / -100;
            TbSetptHeat.Text = string.Format("{0:F2}", heatSetpoint) + "°C";
        
            Rd16.Update(channel, realadresamoduluFC015, 14);
            var coolSetpointRaw = (Int16)Rd16.LongValue;
            double coolSetpoint = Convert.ToDouble(~(coolSetpointRaw) + 1) / -100;
            TbSetptCool.Text = string.Format("{0:F2}", coolSetpoint) + "°C";
        
            Rd16.Update(channel, realadresamoduluFC015, 12);
            var tempCorrectionRaw = (Int16)Rd16.LongValue;
            double tempCorrection = Convert.ToDouble(~(tempCorrectionRaw) + 1) / -100;
            TbSetTempCorr.Text = string.Format("{0:F2}", tempCorrection) + "°C";
        
        
            // The raw value of index 6 is shown as a plain decimal number in PictureEepromWrite.
            Rd16.Update(channel, realadresamoduluFC015, 6);
        
            PictureEepromWrite.Text = Rd16.LongValue.ToString();
        
        
            // Uptime spans two indices: 1000 is the low word, and 1001 is shifted up 16 bits and
            // added to it. Low 0x0010 and high 0x0002 give 0x20010 = 131088. As long as the low
            // value stays below 65536, the sum equals joining the two words.
            Rd16.Update(channel, realadresamoduluFC015, 1000);
            var lowWord = Rd16.LongValue;
            Rd16.Update(channel, realadresamoduluFC015, 1001);
            var highWord = Rd16.LongValue << 16;
        
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(lowWord + highWord);
        
        }

        /// <summary>
        /// Reads index 46, whose bits 0 to 4 mark the allowed fan modes Auto, Off, Man1, Man2 and
        /// Man3, then index 23, whose same bits mark the selected mode. An allowed bit ticks its
        /// checkbox and enables the matching radio button and picture boxes, and a cleared bit
        /// disables them. A mode can therefore be shown selected but disabled when the two indices
        /// disagree.
        /// </summary>
        private void fanmode()
        {
            // The value is read only after mDriver.UpdateItem(mStatusItem), the same register,
            // update, read order every loader in this class keeps. Index 0 means the first of the
            // variables just registered.
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var hodnotax = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            // For example, hodnotax 0x0005 allows Auto and Man1 and disables the Off, Man2 and
            // Man3 controls with their picture boxes.
            if ((hodnotax & 0x0001) > 0)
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
            if ((hodnotax & 0x0002) > 0)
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
            if ((hodnotax & 0x0004) > 0)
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
            if ((hodnotax & 0x0008) > 0)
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
            if ((hodnotax & 0x0010) > 0)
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
            // The second read reuses hodnotax and m100Variables[0], which now refer to index 23.
            // Every radio button's Checked is set from its own bit, so 0x0008 asks for Man2 only.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            hodnotax = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotax & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((hodnotax & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((hodnotax & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((hodnotax & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((hodnotax & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }
        }

        /// <summary>
        /// Loads two values starting at index 9. The first has manual-override flags in its low
        /// byte (bit 0 fan, bit 1 heat, bit 2 cool, bit 5 for ChbOutputsManualSWCO) and the fan
        /// stage in its high byte. The second has the heat and cool override values as two bytes.
        /// </summary>
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var hodnotaO8 = m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            if ((hodnotaO8 & 0x0001) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;
            }
            if ((hodnotaO8 & 0x0002) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }
            if ((hodnotaO8 & 0x0004) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }
            if ((hodnotaO8 & 0x0020) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }
            // A high byte of 0 to 3 names Off or Stage 1 to 3, and any other high byte leaves the
            // combo box text unchanged. For example, 0x0203 ticks the fan and heat overrides and
            // shows Stage 2.
            if ((hodnotaO8 & 0xff00) == 0)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Off";
            }
            if ((hodnotaO8 & 0xff00) == 0x0100)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
            }
            if ((hodnotaO8 & 0xff00) == 0x0200)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 2";
            }
            if ((hodnotaO8 & 0xff00) == 0x0300)
            {
                Cb_Outputs_ManualOverFan_Stage.Text = "Stage 3";
            }
            // In the second value, the low byte is the heat value and the high byte is the cool
            // value, both read as unsigned (unlike the sbyte casts in the timer). 0x1E32 gives a
            // heat value of 50 and a cool value of 30.
            hodnotaO8 = m100Variables[1].GetInt64(ValueSelection.Online, out Attrsdouble);
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(hodnotaO8 & 0x00ff);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((hodnotaO8 & 0xff00) >> 8);
        }

        /// <summary>
        /// Copies the baud rate text from CbBaudrate and decodes parity and stop bits from index 4.
        /// This read uses ValueSelection.Value with IntegerToInteger instead of the Online reading
        /// used elsewhere, and the cast throws if the entry is not a CommunicationVariable.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
        
            RuntimeValueAttributes RVA;
            Int64 data = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out RVA, ValueTransformation.IntegerToInteger);
        
            // For parity, bit 0 means Even and bit 4 means Mark. Mark is tested later, so it wins
            // when both bits are set (0x11 shows Mark), and neither bit shows None. Bit 1 chooses
            // Two or One stop bits. Every value of data sets both texts.
            if ((data & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
        
            if ((data & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
        
            if ((data & 0x11) == 0x00)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
        
            if ((data & 0x02) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
        
            if ((data & 0x02) == 0x00)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
            
        }

        /// <summary>
        /// Loads nine values from index 11 and seven from index 32 and shows them in degrees with
        /// two decimals. Entry 0 and entries 3 to 8 of the first block feed the correction and the
        /// day, night and depression heating and cooling fields. The Int16 casts make raw values
        /// above 0x7FFF negative, so 0xFFCE shows -0.50.
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attrsdouble;
            var tempCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);
            var dayHeatingRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Online, out Attrsdouble);
            double dayHeating = Convert.ToDouble(dayHeatingRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);
            var nightHeatingRaw = (Int16)m100Variables[4].GetInt64(ValueSelection.Online, out Attrsdouble);
            double nightHeating = Convert.ToDouble(nightHeatingRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);
            var depressionHeatingRaw = (Int16)m100Variables[5].GetInt64(ValueSelection.Online, out Attrsdouble);
            double depressionHeating = Convert.ToDouble(depressionHeatingRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);
            var dayCoolingRaw = (Int16)m100Variables[6].GetInt64(ValueSelection.Online, out Attrsdouble);
            double dayCooling = Convert.ToDouble(dayCoolingRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling);
            var nightCoolingRaw = (Int16)m100Variables[7].GetInt64(ValueSelection.Online, out Attrsdouble);
            double nightCooling = Convert.ToDouble(nightCoolingRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);
            var depressionCoolingRaw = (Int16)m100Variables[8].GetInt64(ValueSelection.Online, out Attrsdouble);
            double depressionCooling = Convert.ToDouble(depressionCoolingRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            var minRelativeCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Online, out Attrsdouble);
            // Only the minimum relative correction is divided by -100, so it is shown with its
            // sign flipped: raw 150 shows -1.50, while the maximum with raw 150 shows 1.50.
            double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);
            // The formatted text is also kept in valueminreltempcorr, and in valuemaxreltempcorr
            // below, so those fields hold the string exactly as shown, including the culture's
            // decimal separator.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            var maxRelativeCorrectionRaw = (Int16)m100Variables[1].GetInt64(ValueSelection.Online, out Attrsdouble);
            double maxRelativeCorrection = Convert.ToDouble(maxRelativeCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxRelativeCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            var minUserTempRaw = (Int16)m100Variables[2].GetInt64(ValueSelection.Online, out Attrsdouble);
            double minUserTemp = Convert.ToDouble(minUserTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minUserTemp);
            var maxUserTempRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Online, out Attrsdouble);
            double maxUserTemp = Convert.ToDouble(maxUserTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxUserTemp);
        }

        /// <summary>
        /// Opens the time-program editor for this module. It reads 84 schedule values into
        /// SCHEDULE, sorts them and reads the six heating and cooling setpoints. It then passes
        /// everything to Grafy.FormTimeprogram through static fields before creating and showing a
        /// new instance.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
          string module = "FC";
          
        
          // The form's monitor is held from the first schedule read through sortprogram(), so any
          // other code that locks on this form instance waits until SCHEDULE is filled and sorted.
          // Monitor.Exit must run on the same thread that called Enter.
          Monitor.Enter(this);
        
        
        
        
                          #region module FC 0-11
                          // Four reads cover 24 + 24 + 24 + 12 = 84 values. A block that starts at
                          // n writes from SCHEDULE[n + 1] onward, so this block at 53 fills
                          // SCHEDULE[54] to SCHEDULE[77]. The schedule uses ValueSelection.Actual
                          // with ValueTransformation.None.
                          CreateAndRegisterVariables100(53, 24);
                                                                                      mDriver.UpdateItem(mStatusItem);
        
                                                                                      RuntimeValueAttributes attributes;
        
                                                                                      SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
        
        
        
                                                                                      // The block at 77 fills SCHEDULE[78] to
                                                                                      // SCHEDULE[101]. Each block begins where the
                                                                                      // previous one ended, so a change in block size must
                                                                                      // shift every later start and target index to keep
                                                                                      // them contiguous.
                                                                                      CreateAndRegisterVariables100(77, 24);
                                                                                      mDriver.UpdateItem(mStatusItem);
        
                                                                                      SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
        
        
        
        
                                                                                      // The block at 101 fills SCHEDULE[102] to
                                                                                      // SCHEDULE[125] in the same pattern.
                                                                                      CreateAndRegisterVariables100(101, 24);
                                                                                      mDriver.UpdateItem(mStatusItem);
        
                                                                                      SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
        
        
        
        
                                                                                      // The last block has 12 values and fills
                                                                                      // SCHEDULE[126] to SCHEDULE[137], which completes
                                                                                      // the 84 entries.
                                                                                      CreateAndRegisterVariables100(125, 12);
                                                                                      mDriver.UpdateItem(mStatusItem);
        
                                                                                      SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
                                                                                      SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Actual,out attributes, ValueTransformation.None);
        
                                                                                  #endregion
        
        
        
        
          // sortprogram runs while the lock is still held, after all 84 entries are in place.
          sortprogram();
        
          Monitor.Exit(this);
          // The program type is set to "HeatCool" after the lock is released and before the
          // setpoints are read.
          Grafy.FormTimeprogram.programtype = "HeatCool";
        
        
        
          // Index 11 is registered again with nine values. Entries 3 to 8 are the same setpoints
          // temperature() displays, read here with ValueSelection.Actual and divided by 100 after
          // an Int16 cast, so raw 2100 becomes 21.00 and 0xFF38 becomes -2.00.
          CreateAndRegisterVariables100(11, 9);
          mDriver.UpdateItem(mStatusItem);
        
        
        
        
          RuntimeValueAttributes i;
        
          long dayHeating = (Int16)m100Variables[3].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;
        
          long nightHeating = (Int16)m100Variables[4].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
        
          long depressionHeating = (Int16)m100Variables[5].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
        
          long dayCooling = (Int16)m100Variables[6].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
        
          long nightCooling = (Int16)m100Variables[7].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
        
          long depressionCooling = (Int16)m100Variables[8].GetInt64(ValueSelection.Actual, out i, ValueTransformation.None);
          Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;
        
        
        
          // The module address, the "FC" tag, the driver and SCHEDULE are stored in static fields
          // of Grafy.FormTimeprogram. Because they are static, every instance sees the same
          // values, and opening the editor again overwrites them.
          Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC015;
          Grafy.FormTimeprogram.module = module;
        
        
        
        
        
          Grafy.FormTimeprogram.mDriverBuffer = mDriver;
          Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
        
        
        
          // All static inputs are assigned before the new form is constructed, so the instance is
          // created only after this module's values are in place; Show opens it without blocking
          // this handler.
          Grafy.FormTimeprogram FormTimeprogram = new Grafy.FormTimeprogram();
          FormTimeprogram.Show();
        }
    }
}
