/*
 * Polls a device over the SCADA runtime's Modbus driver and shows its state on this form.
 * ReadingTimer_Tick points one Register object at a series of register numbers on the module at
 * realadresamoduluFC010 and decodes bits, bytes, BCD clock fields and scaled signed temperatures.
 * It writes these to controls and hands most of them to a Popis object by slot number. Writes go
 * through SetMaskValue with a bit mask. One-off settings reads register a block with
 * CreateAndRegisterVariables100, refresh it with mDriver.UpdateItem(mStatusItem) and read
 * m100Variables by index. Handlers that must not be overtaken by polling disable ReadingTimer and
 * enable it again afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0113 : Form
    {
        /// <summary>
        /// Widens the fixed-size window to 715. For the "service" user a second ChangeFormSize call
        /// replaces the first with a height of 640 and shows the initialization group. Other users
        /// keep whatever visibility GbInitialization already had, which PbMinSize_Click sets to
        /// false.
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
        /// Returns to the narrow 310-wide layout and always hides the initialization group, so it
        /// cannot stay visible after a service session collapses the window.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Runs on every timer tick on the UI thread. The single reg object is moved to each
        /// address in turn with Update, so every bit test reads the register fetched by the nearest
        /// Update above it, and reordering blocks changes what a test sees. The Popis slots used
        /// are 0–3 for digital states, 7–10 for PID, fan and communication values, 11–12 for
        /// temperatures and 13–15 for analog outputs.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // reg starts on register 3 and init on register 2; init is used only for the INIT bit
            // below.
            Register reg = new Register(channel, realadresamoduluFC010, 3);
            Register init = new Register(channel, realadresamoduluFC010, 2);
            //read statusbits
            Popis pop = new Popis();
            //read status error
            if (reg.ErrorValue == 1)
            {
                // An ErrorValue of 1 on the register-3 object shows Disconnected in red; any other
                // value shows Connected.
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            //read initialization and commissioning
            if ((init.LongValue & Convert.ToInt64(256)) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            // Bit 15 (value 32768) of register 3, the same read used for the error check, shows
            // the commissioning label.
            if ((reg.LongValue & 32768) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            //read digital inputs
            reg.Update(channel, realadresamoduluFC010, 7);
            // Register 7 carries the inputs in its high byte (bit 8 DI1, bit 9 DI2) and the heat
            // and cool outputs in its low byte (bit 0, bit 1). For example, 0x0301 lights DI1, DI2
            // and heat but not cool. Each state is passed to Popis as "1" or "0".
            if ((reg.LongValue & 256) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluFC010, "0", 0);
            }

            if ((reg.LongValue & 512) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluFC010, "0", 1);
            }

            //read and write digital outputs
            if ((reg.LongValue & 1) > 0)
            {
                // Output bits colour only the single output button; slots 2 and 3 receive the heat
                // and cool states.
                btoutheat.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluFC010, "0", 2);
            }

            if ((reg.LongValue & 2) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluFC010, "0", 3);
            }

            //Read DI latch
            if (tabControl1.SelectedIndex == 3)
            {
                // Latch register 32 is read only while the fourth tab is selected. On other tabs
                // this read is skipped and the latch buttons keep their last colours. Bit 0 is DI1
                // and bit 1 is DI2.
                reg.Update(channel, realadresamoduluFC010, 32);
                if ((reg.LongValue & Convert.ToInt64(1)) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                   BtLatchDI1.BackColor = Color.Empty;
                }
                if ((reg.LongValue & Convert.ToInt64(2)) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }

            //rela time
            reg.Update(channel, realadresamoduluFC010, 49);
            // Registers 49–52 each hold two BCD fields, low byte then high byte. Each field is its
            // low nibble plus ten times its high nibble. For example, register 49 = 0x3759 gives
            // seconds 9 + 5·10 = 59 and minutes 7 + 3·10 = 37.
            double ss = ((reg.LongValue) & 15) + ((((reg.LongValue) & 240) >> 4) * 10);
            // Seconds and minutes are padded to two digits but hours are not, so hour 7, minute 5,
            // second 9 shows as "7:05:09".
            if (ss < 10)
            {
                cassec = "0" + Convert.ToString(ss);
            }
            else
            {
                cassec = Convert.ToString(ss);
            }
            double mm = (((reg.LongValue) & 3840) >> 8) + ((((reg.LongValue) & 61440) >> 12) * 10);
            if (mm < 10)
            {
                casmin = "0" + Convert.ToString(mm);
            }
            else
            {
                casmin = Convert.ToString(mm);
            }
            // Register 50 holds the hours in its low byte and the weekday number in its high byte.
            reg.Update(channel, realadresamoduluFC010, 50);
            double hh = ((reg.LongValue) & 15) + ((((reg.LongValue) & 240) >> 4) * 10);
            Tb_RTC_Time.Text = Convert.ToString(hh) + ":" + casmin + ":" + cassec;
            double weekday = (((reg.LongValue) & 3840) >> 8) + ((((reg.LongValue) & 61440) >> 12) * 10);
            // Register 51 holds the day (low byte) and month (high byte); the low byte of register
            // 52 is the two-digit year.
            reg.Update(channel, realadresamoduluFC010, 51);
            double day = ((reg.LongValue) & 15) + ((((reg.LongValue) & 240) >> 4) * 10);
            double month = (((reg.LongValue) & 3840) >> 8) + ((((reg.LongValue) & 61440) >> 12) * 10);
            reg.Update(channel, realadresamoduluFC010, 52);
            double y = ((reg.LongValue) & 15) + ((((reg.LongValue) & 240) >> 4) * 10);
            //day number
            if (weekday == 1)
            {
                // Weekday 1 to 7 maps to Monday to Sunday; any other value leaves the previous day
                // text in place.
                Tb_RTC_Day.Text = "Monday";
            }
            else if (weekday == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (weekday == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (weekday == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (weekday == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (weekday == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (weekday == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }
            // The date is built as day.month.year without padding, with the year offset from 2000.
            // For example, day 5, month 3 and y 24 give "5.3.2024".
            Tb_RTC_Date.Text = Convert.ToString(Convert.ToString(day.ToString() + "." + month.ToString() + ".") + Convert.ToString(Convert.ToDouble(2000) + y));

            //synchronize time and date
            if (ChbSynchronizePCTime.Checked == true)
            {
                // While synchronisation is ticked, the entry boxes are overwritten with the PC
                // clock on every tick, so manual edits there are replaced. The weekday box gets
                // the English DayOfWeek name such as "Monday".
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }
            //read single temperatures (pid heat/cool, fanspeed, communication status)
            reg.Update(channel, realadresamoduluFC010, 8);
            //get lo byte - pid heat

            Int64 heatRaw = ((Int16)reg.LongValue) & 0xff;
            // The low byte of register 8 is the heat PID output as a signed byte. The Int16 cast
            // and mask give 0–255, and the SByte cast in an unchecked context turns 128–255 into
            // negatives, e.g. 0xC8 becomes -56.
            SByte heat = (SByte)heatRaw;
            TbPIDHeat.Text = Convert.ToString(heat) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(heat), 7);
            //get hi byte - pid cool
            reg.Update(channel, realadresamoduluFC010, 8);
            // The high byte is the cool PID output: mask 0xFF00 and shift right by 8, so register
            // 0x1E00 gives 30, decoded as signed like the heat value.
            Int64 coolRaw = ((Int16)reg.LongValue) & 0xff00;
            coolRaw = coolRaw >> 8;
            SByte cool = (SByte)coolRaw;
            TbPIDCool.Text = Convert.ToString(cool) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(cool), 8);
            //get lo byte - fanspeed
            reg.Update(channel, realadresamoduluFC010, 9);
            Int64 fanRaw = ((Int16)reg.LongValue) & 0xff;
            SByte fanSpeed = (SByte)fanRaw;
            TbFanspeed.Text = Convert.ToString(fanSpeed) + "%";
            // Fan speed is the low byte of register 9. Unlike the PID values, the text sent to
            // slot 9 includes the % sign.
            pop.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);

            //get hi byte - communication status
            
            if (((reg.LongValue & 0) >> 8) == 0)
            {
                TbUCcommstate.Text = "OK";
                pop.Update(channel, realadresamoduluFC010, "0", 10);
            }
            // High-byte codes 1, 2 and 3 of register 9 (mask 0xFF00) show Timeout, MB exception or
            // MB error. Each replaces the "OK" text written just above and sends its code to slot
            // 10.
            if (((reg.LongValue & 65280) >> 8) == 1)
            {
                TbUCcommstate.Text = "Timeout";
                pop.Update(channel, realadresamoduluFC010, "1", 10);
            }
            if (((reg.LongValue & 65280) >> 8) == 2)
            {
                TbUCcommstate.Text = "MB exception";
                pop.Update(channel, realadresamoduluFC010, "2", 10);
            }
            if (((reg.LongValue & 65280) >> 8) == 3)
            {
                TbUCcommstate.Text = "MB error";
                pop.Update(channel, realadresamoduluFC010, "3", 10);
            }

            //get algtemperature
            reg.Update(channel, realadresamoduluFC010, 21);
            Int64 actualRaw = (Int16)reg.LongValue;
            // The Int16 cast sign-extends the 16-bit value. ~x + 1 negates it and dividing by -100
            // negates it back, so the result is the signed raw value in hundredths. For example,
            // 2150 gives 21.50 and 0xF830 (-2000) gives -20.00.
            double actualTemp = (Convert.ToDouble((~(actualRaw)) + 1) / -100);
            TbActTemp.Text = string.Format("{0:F2}", actualTemp) + "°C";
            pop.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", actualTemp), 11);

            //outside temperature
            reg.Update(channel, realadresamoduluFC010, 22);
            Int64 outsideRaw = (Int16)reg.LongValue;
            double outsideTemp = (Convert.ToDouble((~(outsideRaw)) + 1) / -100);
            TbOutsideTemp.Text = string.Format("{0:F2}", outsideTemp) + "°C";
            pop.Update(channel, realadresamoduluFC010, string.Format("{0:F2}", outsideTemp), 12);

            //actual rh
            reg.Update(channel, realadresamoduluFC010, 140);
            // Relative humidity in register 140 uses the same hundredths decoding but is only
            // displayed, not passed to Popis.
            Int64 humidityRaw = (Int16)reg.LongValue;
            double humidity = (Convert.ToDouble((~(humidityRaw)) + 1) / -100);
            TbActRH.Text = string.Format("{0:F2}", humidity) + "%";

            //mode
            reg.Update(channel, realadresamoduluFC010, 26);
            // Bit 0 of register 26 picks the names for the mode bits of register 25: clear gives
            // Comfort/Precomfort/Economy, set gives Day/Night/Depress. Bits 0, 1 and 2 are tested
            // in that order, so the lowest set bit wins, and with none set the previous text
            // stays. Both branches leave reg on register 25, whose high byte is then appended to
            // the communication text: 0 adds ",OK", and 2 adds ",ERR2".
            if ((reg.LongValue & Convert.ToInt64(1)) == 0)
            {
                reg.Update(channel, realadresamoduluFC010, 25);
                if ((reg.LongValue & Convert.ToInt64(1)) > 0) TbActMode.Text = "Comfort";
                else if ((reg.LongValue & Convert.ToInt64(2)) > 0) TbActMode.Text = "Precomfort";
                else if ((reg.LongValue & Convert.ToInt64(4)) > 0) TbActMode.Text = "Economy";
            }
            else if ((reg.LongValue & Convert.ToInt64(1)) > 0)
            {
                reg.Update(channel, realadresamoduluFC010, 25);
                if ((reg.LongValue & Convert.ToInt64(1)) > 0) TbActMode.Text = "Day";
                else if ((reg.LongValue & Convert.ToInt64(2)) > 0) TbActMode.Text = "Night";
                else if ((reg.LongValue & Convert.ToInt64(4)) > 0) TbActMode.Text = "Depress";
            }

            //get hi byte - communication status
            if (((reg.LongValue & Convert.ToInt64(65280)) >> 8) == 0) TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            else TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((reg.LongValue & Convert.ToInt64(65280)) >> 8);
            //setpoint heat
            reg.Update(channel, realadresamoduluFC010, 13);
            // Heat setpoint (register 13), cool setpoint (14) and temperature correction (12) use
            // the same signed hundredths decoding as the temperatures above.
            Int64 heatSetpointRaw = (Int16)reg.LongValue;
            double heatSetpoint = (Convert.ToDouble((~(heatSetpointRaw)) + 1) / -100);
            TbSetptHeat.Text = string.Format("{0:F2}", heatSetpoint) + "°C";

            //setpoint cool
            reg.Update(channel, realadresamoduluFC010, 14);
            Int64 coolSetpointRaw = (Int16)reg.LongValue;
            double coolSetpoint = (Convert.ToDouble((~(coolSetpointRaw)) + 1) / -100);
            TbSetptCool.Text = string.Format("{0:F2}", coolSetpoint) + "°C";
            //setting corection
            reg.Update(channel, realadresamoduluFC010, 12);
            Int64 correctionRaw = (Int16)reg.LongValue;
            double correction = (Convert.ToDouble((~(correctionRaw)) + 1) / -100);
            TbSetTempCorr.Text = string.Format("{0:F2}", correction) + "°C";

            //check of eeprom restart counter
            reg.Update(channel, realadresamoduluFC010, 6);
            // Register 6 is shown as a plain decimal count.
            PictureEepromWrite.Text = reg.LongValue.ToString();

            //uptimer
            reg.Update(channel, realadresamoduluFC010, 1000);
            // Uptime is a 32-bit count split over two registers: 1000 is the low word and 1001 the
            // high word shifted left by 16. For example, low 5 and high 2 give 2·65536 + 5 =
            // 131077. No unit is applied.
            Int64 uptimelow = reg.LongValue;
            reg.Update(channel, realadresamoduluFC010, 1001);
            Int64 uptimehigh = reg.LongValue << 16;
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimelow + uptimehigh);

            //analog outputs

            //ao1
            reg.Update(channel, realadresamoduluFC010, 153);
            // Register 153 carries AO1 in its low byte and AO2 in its high byte, and register 154
            // carries AO3 in its low byte. They are decoded as signed bytes like the PID outputs
            // and sent to slots 13–15.
            Int64 shortvalueN = ((Int16)reg.LongValue) & 0xff;
            SByte sbvalueN = (SByte)shortvalueN;
            TbAO1.Text = Convert.ToString(sbvalueN) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(sbvalueN), 13);
            //ao2
            Int64 shortvalue5N = ((Int16)reg.LongValue) & 0xff00;
            shortvalue5N = shortvalue5N >> 8;
            SByte sbvalue5N = (SByte)shortvalue5N;
            TbAO2.Text = Convert.ToString(sbvalue5N) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(sbvalue5N), 14);
            //ao3
            reg.Update(channel, realadresamoduluFC010, 154);
            Int64 shortvalue6N = ((Int16)reg.LongValue) & 0xff;
            SByte sbvalue6N = (SByte)shortvalue6N;
            TbAO3.Text = Convert.ToString(sbvalue6N) + "%";
            pop.Update(channel, realadresamoduluFC010, Convert.ToString(sbvalue6N), 15);
        }

        /// <summary>
        /// Acts only while allowwrite is true. The selected rate maps to codes 10–17 held in the br
        /// field, and text outside the list leaves br at its last value. The code goes into the
        /// high byte and is written with mask 0xFF00 and 3, e.g. 9600 → 13 → 0x0D00 (3328).
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;
                UInt16 kk = (UInt16)(br << 8);
                SetMaskValue(65280, kk, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Pins the window to one size by making minimum, maximum and current size equal, so it
        /// cannot be resized by dragging. FormMain.BorderWidth is added to the width only.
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
        /// Polling is paused for the whole sequence and resumed at the end whether the check passes
        /// or fails. It writes mask 16 with value 16 and 2, then waits 500 ms on the UI thread,
        /// during which the form does not repaint. It then refreshes one value registered at 2 and
        /// tests bit 10 (1024). If the bit is set the settings are reloaded with readsettings.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            SetMaskValue(16, 16, 2);
            
            Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 val = m100Variables[0].GetInt64(
                ValueSelection.CurrentValue, out attr,
                ValueTransformation.DecodedValue);
            if ((val & 1024) > 0)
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
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// Polling pauses while the outside-temperature box has focus, because each tick rewrites
        /// its text and would overwrite typed input; Leave resumes polling.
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
        /// Writes mask 1 with value 1 and 2 through SetMaskValue, so only bit 0 is affected.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(1, 1, 2);
        }

        /// <summary>
        /// Reads settings once, not per tick. The first block registered at 11 holds 11 values.
        /// Indexes 0, 3–8 and 10 are decoded as signed 16-bit hundredths, e.g. raw 0xFF9C (-100)
        /// shows -1.00; indexes 1, 2 and 9 are not read. After the second call at 32 with 7 values,
        /// indexes 0–3 refer to that new block.
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 11);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 tempCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double tempCorrection = (Convert.ToDouble(tempCorrectionRaw) / 100);
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);
            
            Int64 dayHeatingRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double dayHeating = (Convert.ToDouble(dayHeatingRaw) / 100);
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);
            
            Int64 nightHeatingRaw = (Int16)m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double nightHeating = (Convert.ToDouble(nightHeatingRaw) / 100);
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);

            Int64 depressionHeatingRaw = (Int16)m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double depressionHeating = (Convert.ToDouble(depressionHeatingRaw) / 100);
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);

            Int64 dayCoolingRaw = (Int16)m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double dayCooling = (Convert.ToDouble(dayCoolingRaw) / 100);
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling);

            Int64 nightCoolingRaw = (Int16)m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double nightCooling = (Convert.ToDouble(nightCoolingRaw) / 100);
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);

            Int64 depressionCoolingRaw = (Int16)m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double depressionCooling = (Convert.ToDouble(depressionCoolingRaw) / 100);
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);

            Int64 externalTempRaw = (Int16)m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double externalTemp = (Convert.ToDouble(externalTempRaw) / 100);
            Tb_Temperature_SetExternalTemp.Text = string.Format("{0:F2}", externalTemp);

            //min and max temeperature settigns

            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            Int64 minRelativeCorrectionRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            // The minimum relative correction is divided by -100, so raw 150 displays -1.50. Its
            // displayed text is kept in valueminreltempcorr, and the maximum's text in
            // valuemaxreltempcorr.
            double minRelativeCorrection = (Convert.ToDouble(minRelativeCorrectionRaw) / -100);
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", minRelativeCorrection);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 maxRelativeCorrectionRaw = (Int16)m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double maxRelativeCorrection = (Convert.ToDouble(maxRelativeCorrectionRaw) / 100);
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", maxRelativeCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 minUserTempRaw = (Int16)m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double minUserTemp = (Convert.ToDouble(minUserTempRaw) / 100);
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", minUserTemp);

            Int64 maxUserTempRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            double maxUserTemp = (Convert.ToDouble(maxUserTempRaw) / 100);
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", maxUserTemp);
        }
        
        /// <summary>
        /// The value at 46 is a mask of allowed fan modes: bit 0 Auto, 1 Off, 2 Man1, 3 Man2, 4
        /// Man3. A set bit ticks the matching check box and enables its radio button and picture
        /// boxes. A clear bit unticks and disables them, so only allowed modes can be chosen in the
        /// form.
        /// </summary>
        private void fanmode()
        {
            //fanmode allowed
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 temp = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            if ((temp & 1) > 0)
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
            if ((temp & 2) > 0)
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
            if ((temp & 4) > 0)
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
            if ((temp & 8) > 0)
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
            if ((temp & 16) > 0)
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

            //fan mode set

            CreateAndRegisterVariables100(23, 1);
            // The value at 23 uses the same bit order to mark the active mode, and each radio
            // button's Checked follows its bit. For example, value 4 checks Man1 and clears the
            // others.
            mDriver.UpdateItem(mStatusItem);
            
            temp = (Int64)m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attr, ValueTransformation.DecodedValue);
            if ((temp & 1) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((temp & 2) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((temp & 4) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((temp & 8) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((temp & 16) > 0)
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
