/*
 * Polls a controller module over a Modbus channel and fills the form's status bar, clock,
 * temperature, output and input controls from its registers. timer1_Tick does the live polling. It
 * reads one register at a time through a single reused Register object and decodes bit flags,
 * packed bytes, BCD clock fields and signed fixed-point values. It also passes many of the decoded
 * values to a Popis object under fixed indices. The readers temperature, outputs, serialport and
 * inputss each request a block with CreateAndRegisterVariables100, call
 * mDriver.UpdateItem(mStatusItem), and then read raw values from m100Variables. Each block is
 * therefore read before the next request replaces it. The menu handlers open FormRegisterList for
 * the same module and channel, and refresh reruns the settings read and the tab-change handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class FormFC020_fw_0102 : Form
    {
        /// <summary>
        /// Opens FormRegisterList non-modally for the module named in LbModul, at address
        /// realadresamoduluFC020 on the current channel. The last argument is false; the
        /// open-setting handler below differs only in passing true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmFormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC020, channel, false);
            frmFormRegisterList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmFormRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC020, channel, true);
            frmFormRegisterList.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // readsettings runs first, then the tab-change handler is called directly with this
            // menu item's sender and args, so its per-tab work runs again without the user
            // switching tabs.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Each Update on frmRegister replaces LongValue, so every value is decoded right after its
        /// own Update and before the next one; reordering the reads would decode the wrong
        /// register. Only register 3's ErrorValue sets the link label; later reads in this tick
        /// don't change it.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Register 3 is read first; its ErrorValue drives the link state, and bit 8 (256) of
            // register 2 the INIT indicator.
            Register frmRegister = new Register(channel, realadresamoduluFC020, 3);
            Register init = new Register(channel, realadresamoduluFC020, 2);
            Popis formPopis = new Popis();
            // Only ErrorValue 1 counts as disconnected; any other value shows Connected and
            // restores the transparent background.
            if (frmRegister.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";

            }
            if ((init.LongValue & 256) == 0)
                toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;
            // Register 7 is a bit map. Bits 0–6 are outputs, bits 8–11 digital inputs and bits
            // 12–13 heat/cool requests; bit 7 is not tested. Each set bit turns its button
            // LightGreen and a clear bit resets it to Color.Empty. For example, 0x0121 lights
            // Fan1, Heat and DI1.
            frmRegister.Update(channel, realadresamoduluFC020, 7);
            if ((frmRegister.LongValue & 1) > 0)
            {
                BtDOFan1.BackColor = System.Drawing.Color.LightGreen;
                // Bits 0–6 and 8–11 are passed to Popis as "1" or "0" under indices 0–10, in bit
                // order with bit 7 skipped.
                formPopis.Update(channel, realadresamoduluFC020, "1", 0);
            }
            else
            {
                BtDOFan1.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 0);
            }
            if ((frmRegister.LongValue & 2) > 0)
            {
                BtDOFan2.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 1);
            }
            else
            {
                BtDOFan2.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 1);
            }
            if ((frmRegister.LongValue & 4) > 0)
            {
                BtDOFan3.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 2);
            }
            else
            {
                BtDOFan3.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 2);
            }
            if ((frmRegister.LongValue & 8) > 0)
            {
                BtDO4.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 3);
            }
            else
            {
                BtDO4.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 3);
            }
            if ((frmRegister.LongValue & 16) > 0)
            {
                BtDO5.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 4);
            }
            else
            {
                BtDO5.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 4);
            }
            if ((frmRegister.LongValue & 32) > 0)
            {
                BtDOHeat.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 5);
            }
            else
            {
                BtDOHeat.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 5);
            }
            if ((frmRegister.LongValue & 64) > 0)
            {
                BtDOCool.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 6);
            }
            else
            {
                BtDOCool.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 6);
            }
            // Each digital-input bit colours two buttons, the main one and its copy on the inputs
            // tab, and both must be updated together.
            if ((frmRegister.LongValue & 256) > 0)
            {
                BtDI1.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI1.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 7);
            }
            else
            {
                BtDI1.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 7);
                BtInputsDI1.BackColor = System.Drawing.Color.Empty;
            }
            if ((frmRegister.LongValue & 512) > 0)
            {
                BtDI2.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI2.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 8);
            }
            else
            {
                BtDI2.BackColor = System.Drawing.Color.Empty;
                BtInputsDI2.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 8);
            }
            if ((frmRegister.LongValue & 1024) > 0)
            {
                BtChangeOver.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI3.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 9);
            }
            else
            {
                BtChangeOver.BackColor = System.Drawing.Color.Empty;
                BtInputsDI3.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 9);
            }
            if ((frmRegister.LongValue & 2048) > 0)
            {
                BtParty.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI4.BackColor = System.Drawing.Color.LightGreen;
                formPopis.Update(channel, realadresamoduluFC020, "1", 10);
            }
            else
            {
                BtParty.BackColor = System.Drawing.Color.Empty;
                BtInputsDI4.BackColor = System.Drawing.Color.Empty;
                formPopis.Update(channel, realadresamoduluFC020, "0", 10);
            }
            // The heat and cool request bits only recolour buttons; they get no Popis index.
            if ((frmRegister.LongValue & 4096) > 0)
            {
                BtHeatReq.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                BtHeatReq.BackColor = System.Drawing.Color.Empty;
            }
            if ((frmRegister.LongValue & 8192) > 0)
            {
                BtCoolReq.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                BtCoolReq.BackColor = System.Drawing.Color.Empty;
            }

            // Register 49 holds BCD. The low byte is seconds and the high byte minutes, each as
            // tens nibble over units nibble.
            frmRegister.Update(channel, realadresamoduluFC020, 49);

            // BCD decode: low nibble plus high nibble times ten. For example, raw 0x4527 gives
            // seconds 7 + 2*10 = 27 here and minutes 5 + 4*10 = 45 below.
            double seconds = ((frmRegister.LongValue & 15)) + ((frmRegister.LongValue & 240) >> 4) * 10;

            // Pads to two digits so 7 seconds shows as "07"; cassec and casmin are form fields
            // rewritten every tick.
            if (seconds < 10)
            {
                cassec = "0" + Convert.ToString(seconds);
            }
            else cassec = Convert.ToString(seconds);
            // Same BCD decode applied to the high byte: mask 3840 (0x0F00) is the units nibble and
            // 61440 (0xF000) the tens nibble.
            double minutes = ((frmRegister.LongValue & 3840) >> 8) + ((frmRegister.LongValue & 61440) >> 12) * 10;


            if (minutes < 10)
            {
                casmin = "0" + Convert.ToString(minutes);
            }
            else
            {
                casmin = Convert.ToString(minutes);
            }
            // Register 50 has BCD hours in the low byte and the weekday in the high byte. Hours
            // are not zero-padded, so 0x0309 shows as "9:mm:ss" with weekday 3.
            frmRegister.Update(channel, realadresamoduluFC020, 50);

            double hours = ((frmRegister.LongValue & 15)) + ((frmRegister.LongValue & 240) >> 4) * 10;
            Tb_RTC_Time.Text = Convert.ToString(hours) + ":" + casmin + ":" + cassec;
            double weekday = ((frmRegister.LongValue & 3840) >> 8) + ((frmRegister.LongValue & 61440) >> 12) * 10;

            // Register 51 has BCD day in the low byte and month in the high byte.
            frmRegister.Update(channel, realadresamoduluFC020, 51);

            double day = ((frmRegister.LongValue & 15)) + ((frmRegister.LongValue & 240) >> 4) * 10;
            double month = ((frmRegister.LongValue & 3840) >> 8) + ((frmRegister.LongValue & 61440) >> 12) * 10;

            // Only the low byte of register 52 is used. It is decoded as a two-digit BCD year and
            // shown with 2000 added.
            frmRegister.Update(channel, realadresamoduluFC020, 52);

            double year = ((frmRegister.LongValue & 15)) + ((frmRegister.LongValue & 240) >> 4) * 10;

            // Weekday 1 maps to Monday through 7 to Sunday. Any other value, including 0, leaves
            // the previous tick's text in Tb_RTC_Day.
            if (weekday == 1)
            {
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
            // Day and month are not zero-padded, so day 5 and month 3 give "5.3." followed by the
            // year.
            Tb_RTC_Date.Text = Convert.ToString(day.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);


            // While the box is checked, every tick overwrites the sync fields with the PC clock,
            // replacing any manual edits. Hour, minute and second are padded to two digits; day,
            // month and year are not. The weekday is the English DayOfWeek enum name, such as
            // "Monday".
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }

            // The low byte of register 8 is reinterpreted as a signed byte, so 0xF6 becomes -10
            // and shows as "-10%".
            frmRegister.Update(channel, realadresamoduluFC020, 8);
            long temp = (Int16)frmRegister.LongValue & 0B1111_1111;
            SByte DACsvalue = (SByte)temp;   // DACsvalue
            TbPIDHeat.Text = Convert.ToString(DACsvalue) + "%";
            // Register 8 is read again here. Its high byte is shifted down and cast to SByte, so
            // 0x1E00 gives 30 and 0x8000 wraps to -128.
            frmRegister.Update(channel, realadresamoduluFC020, 8);
            temp = (Int16)frmRegister.LongValue & 0B1111_1111_0000_0000;
            temp >>= 8;
            SByte PIDvalue = (SByte)temp;   // PIDvalue
            TbPIDCool.Text = Convert.ToString(PIDvalue) + "%";

            // Register 9's low byte is the fan speed, read as a signed byte like the PID values.
            frmRegister.Update(channel, realadresamoduluFC020, 9);
            temp = (Int16)frmRegister.LongValue & 0B1111_1111;
            SByte fanspeedvalue = (SByte)temp;   // fanspeedvalue
            TbFanspeed.Text = Convert.ToString(fanspeedvalue);
            // The high byte of register 9 is a comm state code. Only codes 0–3 rewrite
            // TbUCcommstate and send the code to Popis index 13; other codes leave the text from
            // an earlier tick. A suffix is appended to this text further down.
            if ((frmRegister.LongValue & 0B1111111100000000) >> 8 == 0) { TbUCcommstate.Text = "OK"; formPopis.Update(channel, realadresamoduluFC020, "0", 13); }
            if ((frmRegister.LongValue & 0B1111111100000000) >> 8 == 1) { TbUCcommstate.Text = "Timeout"; formPopis.Update(channel, realadresamoduluFC020, "1", 13); }
            if ((frmRegister.LongValue & 0B1111111100000000) >> 8 == 2) { TbUCcommstate.Text = "MB exception"; formPopis.Update(channel, realadresamoduluFC020, "2", 13); }
            if ((frmRegister.LongValue & 0B1111111100000000) >> 8 == 3) { TbUCcommstate.Text = "MB error"; formPopis.Update(channel, realadresamoduluFC020, "3", 13); }

            frmRegister.Update(channel, realadresamoduluFC020, 21);
            Int16 signedTemp = (Int16)frmRegister.LongValue;
            // ~x + 1 is two's-complement negation, so dividing by -100 gives signedTemp / 100;
            // e.g. raw 2150 becomes 21.50 and raw -350 (0xFEA2) becomes -3.50.
            Double ToutUC010 = Convert.ToDouble(~signedTemp + 1) / (-100);
            TbActTempUC010.Text = string.Format("{0:F2}", ToutUC010);
            // Popis index 11 receives the same two-decimal text shown in the box.
            formPopis.Update(channel, realadresamoduluFC020, string.Format("{0:F2}", ToutUC010), 11);
            // Register 22 is decoded the same way as register 21. It is shown in two boxes, one
            // with a "°C" suffix, and sent to Popis index 12.
            frmRegister.Update(channel, realadresamoduluFC020, 22);
            signedTemp = (Int16)frmRegister.LongValue;
            Double ToutFC020 = Convert.ToDouble(~signedTemp + 1) / (-100);
            TbOutsideTemp.Text = string.Format("{0:F2}", ToutFC020) + "°C";
            TbActTempFC020.Text = string.Format("{0:F2}", ToutFC020);
            formPopis.Update(channel, realadresamoduluFC020, string.Format("{0:F2}", ToutFC020), 12);

            // Bit 0 of register 26 selects which name set applies to register 25: clear gives
            // Comfort/Precomfort/Economy, set gives Day/Night/Depress. In register 25 the lowest
            // set bit of bits 0–2 wins. If none is set, TbActMode keeps its old text.
            frmRegister.Update(channel, realadresamoduluFC020, 26);
            if ((frmRegister.LongValue & 1) == 0)
            {
                frmRegister.Update(channel, realadresamoduluFC020, 25);
                if ((frmRegister.LongValue & 1) > 0) {
                    TbActMode.Text = "Comfort";
                } else if ((frmRegister.LongValue & 2) > 0) {
                    TbActMode.Text = "Precomfort";
                } else if ((frmRegister.LongValue & 4) > 0) {
                    TbActMode.Text = "Economy";
                }
            }
            else if ((frmRegister.LongValue & 1) > 0)
            {
                frmRegister.Update(channel, realadresamoduluFC020, 25);
                if ((frmRegister.LongValue & 1) > 0) {
                    TbActMode.Text = "Day";
                } else if ((frmRegister.LongValue & 2) > 0) {
                    TbActMode.Text = "Night";
                } else if ((frmRegister.LongValue & 4) > 0) {
                    TbActMode.Text = "Depress";
                }
            }
            // Both branches above read register 25 because they cover both values of bit 0, so
            // frmRegister holds register 25 here. Its high byte adds ",OK" when 0, otherwise
            // ",ERR" plus the code; 0x0201 appends ",ERR2".
            if ((frmRegister.LongValue & 0B1111111100000000) >> 8 == 0) {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            } else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((frmRegister.LongValue & 0B1111111100000000) >> 8);
            }

            // The setpoint limits in registers 13 and 14 use the same hundredths decoding as
            // register 21 and are shown with two decimals.
            frmRegister.Update(channel, realadresamoduluFC020, 13);
            Int16 templimit = (Int16)frmRegister.LongValue;
            Double LimitSetpHeat = Convert.ToDouble(~templimit + 1) / (-100);
            TbSetptHeat.Text = string.Format("{0:F2}", LimitSetpHeat);
            frmRegister.Update(channel, realadresamoduluFC020, 14);
            templimit = (Int16)frmRegister.LongValue;
            Double LimitSetpCool = Convert.ToDouble(~templimit + 1) / (-100);
            TbSetptCool.Text = string.Format("{0:F2}", LimitSetpCool);

           // Registers 30 and 31 are signed tenths. The Int16 cast keeps the sign, so raw 0xFFC9
           // (-55) shows as "-5.5".
           frmRegister.Update(channel, realadresamoduluFC020, 30);
            Int16 signedValue = (Int16)frmRegister.LongValue;
            Double analogoutputval1 = Convert.ToDouble(signedValue) / 10;
            TbAnalogOutput1.Text = string.Format("{0:F1}", analogoutputval1);
            frmRegister.Update(channel, realadresamoduluFC020, 31);
            signedValue = (Int16)frmRegister.LongValue;
            Double analogoutputval2 = Convert.ToDouble(signedValue) / 10;
            TbAnalogOutput2.Text = string.Format("{0:F1}", analogoutputval2);
            // Registers 146–149 are shown as raw signed 16-bit values with no scaling.
            frmRegister.Update(channel, realadresamoduluFC020, 146);
            signedValue = (Int16)frmRegister.LongValue;
            Double valueAI1 = Convert.ToDouble(signedValue);
            TbInputsAI1Value.Text = Convert.ToString(valueAI1);
            frmRegister.Update(channel, realadresamoduluFC020, 147);
            signedValue = (Int16)frmRegister.LongValue;
            Double valueAI2 = Convert.ToDouble(signedValue);
            TbInputsAI2Value.Text = Convert.ToString(valueAI2);
            frmRegister.Update(channel, realadresamoduluFC020, 148);
            signedValue = (Int16)frmRegister.LongValue;
            Double valueAI3 = Convert.ToDouble(signedValue);
            TbInputsAI3Value.Text = Convert.ToString(valueAI3);
            frmRegister.Update(channel, realadresamoduluFC020, 149);
            signedValue = (Int16)frmRegister.LongValue;
            Double valueAI4 = Convert.ToDouble(signedValue);
            TbInputsAI4Value.Text = Convert.ToString(valueAI4);

            // A 32-bit count is built from two registers, with 1000 as the low word and 1001
            // shifted up 16 bits. Register 1001 = 2 and register 1000 = 100 give 2*65536 + 100 =
            // 131172.
            frmRegister.Update(channel, realadresamoduluFC020, 1000);
            Int64 lowWord = frmRegister.LongValue;
            frmRegister.Update(channel, realadresamoduluFC020, 1001);
            Int64 highWord = frmRegister.LongValue<<16;
            
            toolStripStatusUPTIME.Text =Convert.ToString(lowWord + highWord);
        }

        /// <summary>
        /// Every value read in this method is a signed 16-bit value in hundredths, taken from the
        /// raw variable value and shown with two decimals.
        /// </summary>
        private void temperature()
        {

            // Requests nine variables starting at 11. Only indices 0 and 3–8 are read, so indices
            // 1 and 2 are fetched but not shown. The Int16 cast keeps negatives, so raw 0xFFCE
            // shows "-0.50" and raw 2150 shows "21.50".
            CreateAndRegisterVariables100(11, 9);
            // The raw values are read only after this update call, in the same order used by every
            // reader in this file.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int16 temp = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr);
            Double tempval = Convert.ToDouble(temp) / 100;
            TbSetTempCorrection.Text = string.Format("{0:F2}", tempval);
            temp = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Raw, out attr);
            tempval = Convert.ToDouble(temp) / 100;
            TbSetDayHeatingTemp.Text = string.Format("{0:F2}", tempval);
            temp = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Raw, out attr);
            tempval = Convert.ToDouble(temp) / 100;
            TbSetNightHeatingTemp.Text = string.Format("{0:F2}", tempval);
            temp = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Raw, out attr);
            tempval = Convert.ToDouble(temp) / 100;
            TbSetDepressionHeatingTemp.Text = string.Format("{0:F2}", tempval);
            temp = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Raw, out attr);
            tempval = Convert.ToDouble(temp) / 100;
            SetDayCoolingTemp.Text = string.Format("{0:F2}", tempval);
            temp = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Raw, out attr);
            tempval = Convert.ToDouble(temp) / 100;
            TbSetNightCoolingTemp.Text = string.Format("{0:F2}", tempval);
            temp = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Raw, out attr);
            tempval = Convert.ToDouble(temp) / 100;
            TbSetDepressionCoolingTemp.Text = string.Format("{0:F2}", tempval);

            // Requests a second block of two variables starting at 32. Index 0 again refers to the
            // new block, so the first block's values have all been read by this point.
            CreateAndRegisterVariables100(32, 2);
            mDriver.UpdateItem(mStatusItem);
            temp = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr);
            // Dividing by -100 flips the sign of the minimum correction, so raw 150 shows "-1.50";
            // the maximum below uses +100.
            tempval = Convert.ToDouble(temp)/(-100);
            TbMinRelativeTempCorrection.Text = string.Format("{0:F2}", tempval);
            temp = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out attr);
            tempval = Convert.ToDouble(temp)/100;
            TbMaxRelativeTempCorrection.Text = string.Format("{0:F2}", tempval);
        }

        private void outputs()
        {
            // Requests two variables starting at 9. The first holds manual-override flags and a
            // fan stage, the second two byte-sized levels.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 valuetemp = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr);
            // Bits 0–5 each drive one checkbox: fan, heat, cool, DO4, DO5 and SWCO, in that order.
            if ((valuetemp & 1) > 0)
                ChbManualoverfan.Checked = true;
            else
                ChbManualoverfan.Checked = false;
            if ((valuetemp & 2) > 0)
                ChbManualOverheat.Checked = true;
            else
                ChbManualOverheat.Checked = false;
            if ((valuetemp & 4) > 0)
                ChbManualOverCool.Checked = true;
            else
                ChbManualOverCool.Checked = false;
            if ((valuetemp & 8) > 0)
                ChbOutputsManualDO4.Checked = true;
            else
                ChbOutputsManualDO4.Checked = false;
            if ((valuetemp & 16) > 0)
                ChbOutputsManualDO5.Checked = true;
            else
                ChbOutputsManualDO5.Checked = false;
            if ((valuetemp & 32) > 0)
                ChbOutputsManualSWCO.Checked = true;
            else
                ChbOutputsManualSWCO.Checked = false;
            // The high byte selects the fan stage text for values 0–3. Any other value leaves
            // CbManualoverfan's text unchanged. For example, 0x0205 checks fan and cool and shows
            // "Stage 2".
            if ((valuetemp & 0xff00) == 0)
                CbManualoverfan.Text = "Off";
            if ((valuetemp & 0xff00) == 0x0100)
                CbManualoverfan.Text = "Stage 1";
            if ((valuetemp & 0xff00) == 0x0200)
                CbManualoverfan.Text = "Stage 2";
            if ((valuetemp & 0xff00) == 0x0300)
                CbManualoverfan.Text = "Stage 3";
            // The low byte is the heat level and the high byte the cool level, so 0x3264 shows
            // heat 100 and cool 50.
            valuetemp = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out attr);
            TbManualoverheat.Text = Convert.ToString(valuetemp & 0x00ff);
            TbManualovercool.Text = Convert.ToString((valuetemp & 0xff00) >> 8);
        }
        private void serialport()
        {
            // Reads one variable at 4, holding serial parity in bits 0 and 4 and stop bits in bit
            // 1.
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 valuetemp = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr);
            // Mark is tested after Even and wins when both bits are set; None needs both parity
            // bits clear.
            if ((valuetemp & 1) > 0)
                CbSerialPortSettingsParity.Text = "Even";
            if ((valuetemp & 0x0010) > 0)
                CbSerialPortSettingsParity.Text = "Mark";
            if ((valuetemp & 0x0011) == 0)
                CbSerialPortSettingsParity.Text = "None";
            // Bit 1 selects the stop bits, "Two" when set and "One" when clear, so exactly one
            // branch applies.
            if ((valuetemp & 0x0002) > 0)
                CbSerialPortSettingsStopBits.Text = "Two";
            if ((valuetemp & 0x0002) == 0)
                CbSerialPortSettingsStopBits.Text = "One";
        }
        private void inputss()
        {
            // Reads one variable at 25. Bits 8–11 set the regulation mode of DI1–DI4 and bits
            // 12–15 their normal state.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            Int64 valueinput = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr);
            // For the regulation combos the mapping is inverted: a set bit selects index 0 and a
            // clear bit index 1.
            if ((valueinput & 0x0100) > 0)
                CbInputsDI1regulationDI1.SelectedIndex = 0;
            else
                CbInputsDI1regulationDI1.SelectedIndex = 1;
            if ((valueinput & 0x0200) > 0)
                CbInputsDI2regulationDI2.SelectedIndex = 0;
            else
                CbInputsDI2regulationDI2.SelectedIndex = 1;
            if ((valueinput & 0x0400) > 0)
                CbInputsDI3regulationDI3.SelectedIndex = 0;
            else
                CbInputsDI3regulationDI3.SelectedIndex = 1;
            if ((valueinput & 0x0800) > 0)
                CbInputsDI4regulationDI4.SelectedIndex = 0;
            else
                CbInputsDI4regulationDI4.SelectedIndex = 1;
            // For the normal-state combos a set bit selects index 1 and a clear bit index 0.
            if ((valueinput & 0x1000) > 0)
                CbInputsNormalStateDI1.SelectedIndex = 1;
            else
                CbInputsNormalStateDI1.SelectedIndex = 0;
            if ((valueinput & 0x2000) > 0)
                CbInputsNormalStateDI2.SelectedIndex = 1;
            else
                CbInputsNormalStateDI2.SelectedIndex = 0;
            if ((valueinput & 0x4000) > 0)
                CbInputsNormalStateDI3.SelectedIndex = 1;
            else
                CbInputsNormalStateDI3.SelectedIndex = 0;
            if ((valueinput & 0x8000) > 0)
                CbInputsNormalStateDI4.SelectedIndex = 1;
            else
                CbInputsNormalStateDI4.SelectedIndex = 0;
            // Reads one variable at 52 holding four nibbles, one AI range per nibble, with AI1 in
            // the lowest.
            CreateAndRegisterVariables100(52, 1);
            mDriver.UpdateItem(mStatusItem);
            valueinput = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr);
            // Each nibble minus one becomes the combo index, so 0x2131 gives AI1 index 0, AI2 2,
            // AI3 0 and AI4 1. A nibble of 0 gives -1, which clears the selection; a value above
            // the combo's item count throws ArgumentOutOfRangeException.
            CbAI1Range.SelectedIndex = Convert.ToInt16((valueinput & 0x000f) - 1);
            CbAI2Range.SelectedIndex = Convert.ToInt16(((valueinput & 0x00f0) >> 4) - 1);
            CbAI3Range.SelectedIndex = Convert.ToInt16(((valueinput & 0x0f00) >> 8) - 1);
            CbAI4Range.SelectedIndex = Convert.ToInt16(((valueinput & 0xf000) >> 12) - 1);
        }
    }
}
