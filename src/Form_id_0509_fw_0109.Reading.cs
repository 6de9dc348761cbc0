/*
 * Polls a device module at address realadresamoduluFC010 over channel, shows its registers on the
 * form and loads settings blocks into the settings tabs. ReadingTimer_Tick drives the live view.
 * It builds Register objects that each read one register, decodes bit flags, BCD clock fields,
 * signed bytes and hundredths-scaled words, and writes the results into controls. It also passes
 * many of the same values, as text with a slot index, to a Popis object. The settings readers
 * temperature, fanmode and outputs use another path: CreateAndRegisterVariables100 sets up a block
 * of variables, mDriver.UpdateItem(mStatusItem) refreshes them, and values are then taken from
 * m100Variables by index, so each read must follow its own setup and update. Writes go through
 * SetMaskValue with a bit mask and a register number, and eeprom initialization stops ReadingTimer
 * while it runs.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0109 : Form
    {
        /// <summary>
        /// Widens the form and swaps which size button is visible. For the "service" user the size
        /// is set twice, first to 715x515 and then to the taller 715x640, which makes room for the
        /// initialization group that only this user sees. The user check is an exact string
        /// comparison.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            this.ChangeFormSize(715, 515);
            this.PbMaxSize.Visible = false;
            this.PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                this.ChangeFormSize(715, 640);
                this.GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Returns to the narrow layout and always hides the initialization group. A service user
        /// who collapses the form gets that group back only through PbMaxSize_Click.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            this.ChangeFormSize(310, 515);
            this.PbMinSize.Visible = false;
            this.PbMaxSize.Visible = true;
            this.GbInitialization.Visible = false;
        }

        /// <summary>
        /// Runs on every ReadingTimer tick and refreshes the live view. One Register object is
        /// reused: each Update call reads a new register number into it, so every decode below uses
        /// the register read most recently above it. Reordering the Update calls therefore changes
        /// what each block decodes. Values also go to popis with a slot index, from 0 for DI1 up to
        /// 14 for AO2.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 3 also serves as the connection probe: an ErrorValue of 1 on it switches
            // the status label to the red Disconnected text. The tick still goes on with all the
            // reads that follow.
            Form_id_0509_fw_0109.Register register = new Form_id_0509_fw_0109.Register(channel, realadresamoduluFC010, 3);
            Form_id_0509_fw_0109.Register init = new Form_id_0509_fw_0109.Register(channel, realadresamoduluFC010, 2);
            Form_id_0509_fw_0109.Popis popis = new Form_id_0509_fw_0109.Popis();
            if (register.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }
            // Register 2 bit 0x100 shows the initialization indicator, register 3 bit 0x8000 the
            // commissioning indicator.
            if ((init.LongValue & 256L) == 0L)
            {
                this.toolStripStatusINIT.Visible = false;
            }
            else
            {
                this.toolStripStatusINIT.Visible = true;
            }
            if ((register.LongValue & 32768L) > 0L)
            {
                this.toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                this.toolStripStatusCOMMISSIONING.Visible = false;
            }
            // Register 7 packs input and output states: bit 0x100 is DI1, 0x200 is DI2, 0x1 is the
            // heat output and 0x2 the cool output. A set bit turns the matching buttons green and
            // sends "1" to popis. A clear bit restores the default colour and sends "0".
            register.Update(channel, realadresamoduluFC010, 7);
            if ((register.LongValue & 256L) > 0L)
            {
                this.btdi1.BackColor = Color.LightGreen;
                this.BtInputsDI1.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                this.btdi1.BackColor = Color.Empty;
                this.BtInputsDI1.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluFC010, "0", 0);
            }
            if ((register.LongValue & 512L) > 0L)
            {
                this.btdi2.BackColor = Color.LightGreen;
                this.BtInputsDI2.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                this.btdi2.BackColor = Color.Empty;
                this.BtInputsDI2.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluFC010, "0", 1);
            }
            if ((register.LongValue & 1L) > 0L)
            {
                this.btoutheat.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                this.btoutheat.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluFC010, "0", 2);
            }
            if ((register.LongValue & 2L) > 0L)
            {
                this.btoutcool.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                this.btoutcool.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluFC010, "0", 3);
            }
            // Latch states in register 32 are read only while the tab at index 3 is selected. On
            // other tabs the latch buttons keep their last colours.
            if (this.tabControl1.SelectedIndex == 3)
            {
                register.Update(channel, realadresamoduluFC010, 32);
                if ((register.LongValue & 1L) > 0L)
                {
                    this.BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = Color.Empty;
                }
                if ((register.LongValue & 2L) > 0L)
                {
                    this.BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = Color.Empty;
                }
            }
            // The clock registers hold BCD pairs. Bits 0-3 are the units and bits 4-7 the tens of
            // the low field, and bits 8-11 and 12-15 do the same for the high field. Register 49
            // gives seconds in the low field and minutes in the high field, so 0x4537 gives
            // seconds 7 + 3*10 = 37 and minutes 5 + 4*10 = 45.
            register.Update(channel, realadresamoduluFC010, 49);
            double seconds = (register.LongValue & 15L) + ((register.LongValue & 240L) >> 4) * 10L;
            // Seconds and minutes below 10 get a leading zero, so 7 shows as "07". Hours are not
            // padded, which gives text such as "9:05:07".
            if (seconds < 10.0)
            {
                this.cassec = "0" + Convert.ToString(seconds);
            }
            else
            {
                this.cassec = Convert.ToString(seconds);
            }
            double minutes = ((register.LongValue & 3840L) >> 8) + ((register.LongValue & 61440L) >> 12) * 10L;
            if (minutes < 10.0)
            {
                this.casmin = "0" + Convert.ToString(minutes);
            }
            else
            {
                this.casmin = Convert.ToString(minutes);
            }
            // Register 50 gives hours in the low field and the weekday number in the high field.
            // Register 51 gives the day (low) and month (high), and register 52 gives the
            // two-digit year in its low field.
            register.Update(channel, realadresamoduluFC010, 50);
            double hours = (register.LongValue & 15L) + ((register.LongValue & 240L) >> 4) * 10L;
            this.Tb_RTC_Time.Text = Convert.ToString(hours) + ":" + this.casmin + ":" + this.cassec;
            double weekday = ((register.LongValue & 3840L) >> 8) + ((register.LongValue & 61440L) >> 12) * 10L;
            register.Update(channel, realadresamoduluFC010, 51);
            double day = (register.LongValue & 15L) + ((register.LongValue & 240L) >> 4) * 10L;
            double month = ((register.LongValue & 3840L) >> 8) + ((register.LongValue & 61440L) >> 12) * 10L;
            register.Update(channel, realadresamoduluFC010, 52);
            double year = (register.LongValue & 15L) + ((register.LongValue & 240L) >> 4) * 10L;
            // Weekday 1 maps to Monday through 7 to Sunday. Any other value, 0 included, leaves
            // the previous text in Tb_RTC_Day.
            if (weekday == 1.0)
            {
                this.Tb_RTC_Day.Text = "Monday";
            }
            else
            {
                if (weekday == 2.0)
                {
                    this.Tb_RTC_Day.Text = "Tuesday";
                }
                else
                {
                    if (weekday == 3.0)
                    {
                        this.Tb_RTC_Day.Text = "Wednesday";
                    }
                    else
                    {
                        if (weekday == 4.0)
                        {
                            this.Tb_RTC_Day.Text = "Thursday";
                        }
                        else
                        {
                            if (weekday == 5.0)
                            {
                                this.Tb_RTC_Day.Text = "Friday";
                            }
                            else
                            {
                                if (weekday == 6.0)
                                {
                                    this.Tb_RTC_Day.Text = "Saturday";
                                }
                                else
                                {
                                    if (weekday == 7.0)
                                    {
                                        this.Tb_RTC_Day.Text = "Sunday";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The date is shown as day.month. followed by 2000 plus the BCD year, with no zero
            // padding on day or month.
            this.Tb_RTC_Date.Text = Convert.ToString(day.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000.0 + year);
            // While the checkbox is ticked, the synchronize fields are overwritten with the PC
            // clock on every tick, so manual edits there are replaced within one interval.
            // Seconds, minutes and hours are padded to two digits, and the weekday uses the
            // DayOfWeek enum name.
            if (this.ChbSynchronizePCTime.Checked)
            {
                this.TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                this.TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                this.TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                this.TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                this.TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                this.TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                this.CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            // Register 8 packs two signed percentages, heat in the low byte and cool in the high
            // byte. Masking keeps one byte and the sbyte cast reinterprets it as signed, so a byte
            // of 200 (0xC8) shows as -56%.
            register.Update(channel, realadresamoduluFC010, 8);
            long heatRaw = (short)register.LongValue & 255;
            sbyte heat = (sbyte)heatRaw;
            this.TbPIDHeat.Text = Convert.ToString(heat) + "%";
            popis.Update(channel, realadresamoduluFC010, Convert.ToString(heat), 7);
            register.Update(channel, realadresamoduluFC010, 8);
            long coolRaw = (short)register.LongValue & 65280;
            coolRaw >>= 8;
            sbyte cool = (sbyte)coolRaw;
            this.TbPIDCool.Text = Convert.ToString(cool) + "%";
            popis.Update(channel, realadresamoduluFC010, Convert.ToString(cool), 8);
            // Register 9 carries the fan speed in its low byte, decoded like the heat value, and a
            // communication state code in its high byte. Unlike heat and cool, the fan value sent
            // to popis includes the % sign.
            register.Update(channel, realadresamoduluFC010, 9);
            long fanRaw = (short)register.LongValue & 255;
            sbyte fanSpeed = (sbyte)fanRaw;
            this.TbFanspeed.Text = Convert.ToString(fanSpeed) + "%";
            popis.Update(channel, realadresamoduluFC010, this.TbFanspeed.Text, 9);
            if ((register.LongValue & 0L) >> 8 == 0L)
            {
                this.TbUCcommstate.Text = "OK";
                popis.Update(channel, realadresamoduluFC010, "0", 10);
            }
            // High-byte codes 1, 2 and 3 replace the text with Timeout, MB exception and MB error,
            // and send the code to popis slot 10.
            if ((register.LongValue & 65280L) >> 8 == 1L)
            {
                this.TbUCcommstate.Text = "Timeout";
                popis.Update(channel, realadresamoduluFC010, "1", 10);
            }
            if ((register.LongValue & 65280L) >> 8 == 2L)
            {
                this.TbUCcommstate.Text = "MB exception";
                popis.Update(channel, realadresamoduluFC010, "2", 10);
            }
            if ((register.LongValue & 65280L) >> 8 == 3L)
            {
                this.TbUCcommstate.Text = "MB error";
                popis.Update(channel, realadresamoduluFC010, "3", 10);
            }
            // Temperatures, humidity, setpoints and the correction are signed 16-bit hundredths.
            // The expression negates the value twice: ~x + 1 equals -x, and dividing by -100 flips
            // the sign back. Raw 0xFFCE casts to short -50 and gives 50 / -100 = -0.50, while raw
            // 2150 gives 21.50.
            register.Update(channel, realadresamoduluFC010, 21);
            long actualRaw = (short)register.LongValue;
            double actualTemp = Convert.ToDouble(~actualRaw + 1L) / -100.0;
            this.TbActTemp.Text = actualTemp.ToString("F2") + "°C";
            popis.Update(channel, realadresamoduluFC010, actualTemp.ToString("F2"), 11);
            register.Update(channel, realadresamoduluFC010, 22);
            long outsideRaw = (short)register.LongValue;
            double outsideTemp = Convert.ToDouble(~outsideRaw + 1L) / -100.0;
            this.TbOutsideTemp.Text = outsideTemp.ToString("F2") + "°C";
            popis.Update(channel, realadresamoduluFC010, outsideTemp.ToString("F2"), 12);
            register.Update(channel, realadresamoduluFC010, 140);
            long humidityRaw = (short)register.LongValue;
            double humidity = Convert.ToDouble(~humidityRaw + 1L) / -100.0;
            this.TbActRH.Text = humidity.ToString("F2") + "%";
            // Bit 0 of register 26 chooses which names describe register 25: clear gives Comfort,
            // Precomfort and Economy, and set gives Day, Night and Depress. Register 25 bits 0, 1
            // and 2 are tested in that order, so the lowest set bit wins. If none of them is set,
            // the previous text stays.
            register.Update(channel, realadresamoduluFC010, 26);
            if ((register.LongValue & 1L) == 0L)
            {
                register.Update(channel, realadresamoduluFC010, 25);
                if ((register.LongValue & 1L) != 0L)
                {
                    this.TbActMode.Text = "Comfort";
                }
                else
                {
                    if ((register.LongValue & 2L) != 0L)
                    {
                        this.TbActMode.Text = "Precomfort";
                    }
                    else
                    {
                        if ((register.LongValue & 4L) != 0L)
                        {
                            this.TbActMode.Text = "Economy";
                        }
                    }
                }
            }
            else
            {
                register.Update(channel, realadresamoduluFC010, 25);
                if ((register.LongValue & 1L) != 0L)
                {
                    this.TbActMode.Text = "Day";
                }
                else
                {
                    if ((register.LongValue & 2L) != 0L)
                    {
                        this.TbActMode.Text = "Night";
                    }
                    else
                    {
                        if ((register.LongValue & 4L) != 0L)
                        {
                            this.TbActMode.Text = "Depress";
                        }
                    }
                }
            }
            // The register object still holds register 25 here, since both branches above read it.
            // Its high byte is appended to the communication state, as ",OK" for 0 or as ",ERR"
            // with the number, for example ",ERR4".
            if ((register.LongValue & 65280L) >> 8 == 0L)
            {
                this.TbUCcommstate.Text = this.TbUCcommstate.Text + ",OK";
            }
            else
            {
                this.TbUCcommstate.Text = this.TbUCcommstate.Text + ",ERR" + Convert.ToString((register.LongValue & 65280L) >> 8);
            }
            register.Update(channel, realadresamoduluFC010, 13);
            long heatSetpointRaw = (short)register.LongValue;
            double heatSetpoint = Convert.ToDouble(~heatSetpointRaw + 1L) / -100.0;
            this.TbSetptHeat.Text = heatSetpoint.ToString("F2") + "°C";
            register.Update(channel, realadresamoduluFC010, 14);
            long coolSetpointRaw = (short)register.LongValue;
            double coolSetpoint = Convert.ToDouble(~coolSetpointRaw + 1L) / -100.0;
            this.TbSetptCool.Text = coolSetpoint.ToString("F2") + "°C";
            register.Update(channel, realadresamoduluFC010, 12);
            long correctionRaw = (short)register.LongValue;
            double correction = Convert.ToDouble(~correctionRaw + 1L) / -100.0;
            this.TbSetTempCorr.Text = correction.ToString("F2") + "°C";
            register.Update(channel, realadresamoduluFC010, 6);
            // Register 6 is shown raw, as a decimal number.
            this.PictureEepromWrite.Text = register.LongValue.ToString();
            // Uptime is a 32-bit count split over two registers: 1000 holds the low 16 bits and
            // 1001 the high 16 bits. A low word of 5 and a high word of 2 give 5 + (2 << 16) =
            // 131077.
            register.Update(channel, realadresamoduluFC010, 1000);
            long uptimeLow = register.LongValue;
            register.Update(channel, realadresamoduluFC010, 1001);
            long longValue = register.LongValue << 16;
            this.toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimeLow + longValue);
            // Register 153 holds two signed percentages, AO1 in the low byte and AO2 in the high
            // byte. Both are decoded like the heat and cool values from register 8.
            register.Update(channel, realadresamoduluFC010, 153);
            long ao1Raw = (short)register.LongValue & 255;
            sbyte ao1 = (sbyte)ao1Raw;
            this.TbAO1.Text = Convert.ToString(ao1) + "%";
            popis.Update(channel, realadresamoduluFC010, Convert.ToString(ao1), 13);
            long ao2Raw = (short)register.LongValue & 65280;
            ao2Raw >>= 8;
            sbyte ao2 = (sbyte)ao2Raw;
            this.TbAO2.Text = Convert.ToString(ao2) + "%";
            popis.Update(channel, realadresamoduluFC010, Convert.ToString(ao2), 14);
        }

        /// <summary>
        /// Maps the chosen baud rate to a code from 10 to 17 and writes it into the high byte of
        /// register 3 through the 0xFF00 mask. For example, 9600 gives code 13, written as 0x0D00.
        /// Nothing is written while allowwrite is false, and a text that matches no entry keeps the
        /// previous br value. After the write the combo box gets the normal window colour again.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbBaudrate.Text == "1200")
                {
                    this.br = 10;
                }
                if (this.CbBaudrate.Text == "2400")
                {
                    this.br = 11;
                }
                if (this.CbBaudrate.Text == "4800")
                {
                    this.br = 12;
                }
                if (this.CbBaudrate.Text == "9600")
                {
                    this.br = 13;
                }
                if (this.CbBaudrate.Text == "19200")
                {
                    this.br = 14;
                }
                if (this.CbBaudrate.Text == "38400")
                {
                    this.br = 15;
                }
                if (this.CbBaudrate.Text == "57600")
                {
                    this.br = 16;
                }
                if (this.CbBaudrate.Text == "115200")
                {
                    this.br = 17;
                }
                ushort maskvalue = (ushort)(this.br << 8);
                this.SetMaskValue(65280L, maskvalue, 3);
                this.CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Fixes the window at one size by making minimum, maximum and current size equal.
        /// FormMain.BorderWidth is added to the width, and the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        /// <summary>
        /// Runs eeprom initialization. The timer is stopped first so that no tick reads registers
        /// while the command runs, and it is restarted at the end whether the result is OK or
        /// ERROR.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
            this.TbInitialization.AppendText("");
            this.TbInitialization.AppendText("Initializating eeprom...\r\n");
            // Sets bit 0x10 of register 2 and waits 500 ms on the UI thread. It then reads
            // register 2 back as a one-value block, refreshed by UpdateItem and taken raw from
            // index 0. Bit 0x400 in that value counts as success and triggers readsettings.
            this.SetMaskValue(16L, 16L, 2);
            Thread.Sleep(500);
            this.CreateAndRegisterVariables100(2, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long status = ((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            if ((status & 1024L) > 0L)
            {
                this.readsettings();
                this.TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                this.TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }
            this.ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            this.TimeSynchronize();
        }

        /// <summary>
        /// Polling pauses while the outside temperature box has focus, because each tick rewrites
        /// its text. Leaving the box restarts the timer.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = false;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Sets bit 0 of register 2 through the one-bit mask 1.
        /// </summary>
        private void iniceprom()
        {
            this.SetMaskValue(1L, 1L, 2);
        }

        /// <summary>
        /// Fills the temperature settings tab from two register blocks. Each value is a signed
        /// 16-bit number in hundredths: the short cast restores the sign and dividing by 100 scales
        /// it. Raw 2150 shows as "21.50", and raw 0xFF38 (short -200) shows as "-2.00".
        /// </summary>
        private void temperature()
        {
            // Reads a block of nine values starting at register 11. Index 0 is the correction, and
            // indices 3 to 8 are the day, night and depression setpoints for heating and then for
            // cooling.
            this.CreateAndRegisterVariables100(11, 9);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            double tempCorrection = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_SetTempCorrection.Text = tempCorrection.ToString("F2");
            double dayHeating = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[3]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_SetDayHeatingTemp.Text = dayHeating.ToString("F2");
            double nightHeating = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[4]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_SetNightHeatingTemp.Text = nightHeating.ToString("F2");
            double depressionHeating = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[5]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_SetDepressionHeatingTemp.Text = depressionHeating.ToString("F2");
            double dayCooling = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[6]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_SetDayCoolingTemp.Text = dayCooling.ToString("F2");
            double nightCooling = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[7]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_SetNightCoolingTemp.Text = nightCooling.ToString("F2");
            double depressionCooling = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[8]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_SetDepressionCoolingTemp.Text = depressionCooling.ToString("F2");
            // The second block starts at register 32 with seven values and replaces the first
            // block in m100Variables. All values from the first block must be read before this
            // call.
            this.CreateAndRegisterVariables100(32, 7);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The minimum relative correction is divided by -100, so a stored 150 appears as
            // "-1.50". The shown texts of both relative corrections are also copied into
            // valueminreltempcorr and valuemaxreltempcorr.
            double minRelativeCorrection = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / -100.0;
            this.Tb_Temperature_MinRelativeTempCorrection.Text = minRelativeCorrection.ToString("F2");
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
            double maxRelativeCorrection = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[1]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_MaxRelativeTempCorrection.Text = maxRelativeCorrection.ToString("F2");
            this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
            double minUserTemp = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[2]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_MinUserSettingsTemp.Text = minUserTemp.ToString("F2");
            double maxUserTemp = Convert.ToDouble((short)((CommunicationVariable)this.m100Variables[3]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw)) / 100.0;
            this.Tb_Temperature_MaxUserSettingsTemp.Text = maxUserTemp.ToString("F2");
        }

        /// <summary>
        /// Reads which fan modes are allowed from register 46 and which mode is selected from
        /// register 23. In both registers, bits 0 to 4 stand for Auto, Off, Man1, Man2 and Man3.
        /// </summary>
        private void fanmode()
        {
            this.CreateAndRegisterVariables100(46, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            // An allowed bit ticks the matching checkbox and enables its radio button and picture
            // boxes. A clear bit unticks and disables them.
            if ((num & 1L) != 0L)
            {
                this.Chb_FanMode_Allowed_Auto.Checked = true;
                this.Rb_FanMode_Set_Auto.Enabled = true;
                this.pictureBox40.Enabled = true;
                this.pictureBox41.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Auto.Checked = false;
                this.Rb_FanMode_Set_Auto.Enabled = false;
                this.pictureBox40.Enabled = false;
                this.pictureBox41.Enabled = false;
            }
            if ((num & 2L) != 0L)
            {
                this.Chb_FanMode_Allowed_Off.Checked = true;
                this.Rb_FanMode_Set_Off.Enabled = true;
                this.pictureBox38.Enabled = true;
                this.pictureBox36.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Off.Checked = false;
                this.Rb_FanMode_Set_Off.Enabled = false;
                this.pictureBox38.Enabled = false;
                this.pictureBox36.Enabled = false;
            }
            if ((num & 4L) != 0L)
            {
                this.Chb_FanMode_Allowed_Man1.Checked = true;
                this.Rb_FanMode_Set_Man1.Enabled = true;
                this.pictureBox34.Enabled = true;
                this.pictureBox35.Enabled = true;
                this.pictureBox37.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Man1.Checked = false;
                this.Rb_FanMode_Set_Man1.Enabled = false;
                this.pictureBox34.Enabled = false;
                this.pictureBox35.Enabled = false;
                this.pictureBox37.Enabled = false;
            }
            if ((num & 8L) != 0L)
            {
                this.Chb_FanMode_Allowed_Man2.Checked = true;
                this.Rb_FanMode_Set_Man2.Enabled = true;
                this.pictureBox31.Enabled = true;
                this.pictureBox32.Enabled = true;
                this.pictureBox33.Enabled = true;
                this.pictureBox39.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Man2.Checked = false;
                this.Rb_FanMode_Set_Man2.Enabled = false;
                this.pictureBox31.Enabled = false;
                this.pictureBox32.Enabled = false;
                this.pictureBox33.Enabled = false;
                this.pictureBox39.Enabled = false;
            }
            if ((num & 16L) != 0L)
            {
                this.Chb_FanMode_Allowed_Man3.Checked = true;
                this.Rb_FanMode_Set_Man3.Enabled = true;
                this.pictureBox43.Enabled = true;
                this.pictureBox44.Enabled = true;
                this.pictureBox45.Enabled = true;
                this.pictureBox46.Enabled = true;
                this.pictureBox47.Enabled = true;
            }
            else
            {
                this.Chb_FanMode_Allowed_Man3.Checked = false;
                this.Rb_FanMode_Set_Man3.Enabled = false;
                this.pictureBox43.Enabled = false;
                this.pictureBox44.Enabled = false;
                this.pictureBox45.Enabled = false;
                this.pictureBox46.Enabled = false;
                this.pictureBox47.Enabled = false;
            }
            // Each selection radio button is set from its own bit in register 23.
            this.CreateAndRegisterVariables100(23, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            if ((num & 1L) != 0L)
            {
                this.Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((num & 2L) != 0L)
            {
                this.Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Off.Checked = false;
            }
            if ((num & 4L) != 0L)
            {
                this.Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((num & 8L) != 0L)
            {
                this.Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((num & 16L) != 0L)
            {
                this.Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man3.Checked = false;
            }
        }

        /// <summary>
        /// Reads the manual override and split output settings. The first value of the block at
        /// register 9 holds override flags in bits 0 to 5 (fan, DO1, DO2, heat digital, cool
        /// digital, SWCO) and the manual fan value in its high byte. The second value holds manual
        /// heat in its low byte and manual cool in its high byte.
        /// </summary>
        private void outputs()
        {
            this.CreateAndRegisterVariables100(9, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            if ((num & 1L) != 0L)
            {
                this.Chb_Outputs_ManualOverFan.Checked = true;
            }
            else
            {
                this.Chb_Outputs_ManualOverFan.Checked = false;
            }
            if ((num & 2L) != 0L)
            {
                this.Chb_Outputs_Manual_DO1.Checked = true;
            }
            else
            {
                this.Chb_Outputs_Manual_DO1.Checked = false;
            }
            if ((num & 4L) != 0L)
            {
                this.Chb_Outputs_Manual_DO2.Checked = true;
            }
            else
            {
                this.Chb_Outputs_Manual_DO2.Checked = false;
            }
            if ((num & 8L) != 0L)
            {
                this.Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
            }
            else
            {
                this.Chb_Outputs_ManualHeatDigitalOutput.Checked = false;
            }
            if ((num & 16L) != 0L)
            {
                this.Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
            }
            else
            {
                this.Chb_Outputs_ManualCoolDigitalOutput.Checked = false;
            }
            if ((num & 32L) != 0L)
            {
                this.ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                this.ChbOutputsManualSWCO.Checked = false;
            }
            this.Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString((num & 65280L) >> 8);
            num = ((CommunicationVariable)this.m100Variables[1]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            this.Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(num & 255L);
            this.Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((num & 65280L) >> 8);
            // Register 29 holds the manual digital heat value in its low byte and the cool value
            // in its high byte.
            this.CreateAndRegisterVariables100(29, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            this.Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString(num & 255L);
            this.Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString((num & 65280L) >> 8);
            // The block of five values from register 147 starts with split flags for AO1 (bit 0)
            // and AO2 (bit 1). Each of the next four values packs the _100 point in the low byte
            // and the _0 point in the high byte, so 0x1E64 gives 100 and 30. These bytes are shown
            // unsigned, unlike the signed percentages in the tick.
            this.CreateAndRegisterVariables100(147, 5);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            if ((num & 1L) != 0L)
            {
                this.ChbOutputsSplitAO1.Checked = true;
            }
            else
            {
                this.ChbOutputsSplitAO1.Checked = false;
            }
            if ((num & 2L) != 0L)
            {
                this.ChbOutputsSplitAO2.Checked = true;
            }
            else
            {
                this.ChbOutputsSplitAO2.Checked = false;
            }
            num = ((CommunicationVariable)this.m100Variables[1]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            this.Cb_Outputs_SplitAO1_Heat_100_Value.Text = Convert.ToString(num & 255L);
            this.Cb_Outputs_SplitAO1_Heat_0_Value.Text = Convert.ToString((num & 65280L) >> 8);
            num = ((CommunicationVariable)this.m100Variables[2]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            this.Cb_Outputs_SplitAO1_Cool_100_Value.Text = Convert.ToString(num & 255L);
            this.Cb_Outputs_SplitAO1_Cool_0_Value.Text = Convert.ToString((num & 65280L) >> 8);
            num = ((CommunicationVariable)this.m100Variables[3]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            this.Cb_Outputs_SplitAO2_Heat_100_Value.Text = Convert.ToString(num & 255L);
            this.Cb_Outputs_SplitAO2_Heat_0_Value.Text = Convert.ToString((num & 65280L) >> 8);
            num = ((CommunicationVariable)this.m100Variables[4]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.Raw);
            this.Cb_Outputs_SplitAO2_Cool_100_Value.Text = Convert.ToString(num & 255L);
            this.Cb_Outputs_SplitAO2_Cool_0_Value.Text = Convert.ToString((num & 65280L) >> 8);
        }
    }
}
