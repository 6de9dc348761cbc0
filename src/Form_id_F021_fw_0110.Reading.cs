/*
 * Polls a Modbus device once per timer tick and turns its register values into form status:
 * connection state, inputs and outputs, clock, PID outputs, temperatures, operating mode, uptime
 * and analog outputs. Most decoded values are also passed to a Popis instance, each under its own
 * numeric slot. The same form also handles window sizing, baud-rate writing, EEPROM
 * initialisation, and one-shot reads of the temperature and fan-mode settings. Several handlers
 * turn ReadingTimer off while they talk to the device or while the user edits a field, so a tick
 * cannot interleave or overwrite their text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0110 : Form
    {
        #region Functions

        #region Form Size Procedures

        /// <summary>
        /// Expands to the full layout. Users whose FormMain.programuser is "service" get a second
        /// resize to the taller 715x640 layout, which also shows the initialisation group; other
        /// users stay at 715x515.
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
        /// Shrinks back to the narrow 310x515 layout and always hides the initialisation group, so
        /// the service-only controls never stay visible in the small view.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        #endregion
        /// <summary>
        /// One polling pass. The fc04 object is reused for every read: each Update call loads the
        /// given register number, and the masks that follow apply to that register until the next
        /// Update. The Popis slot indices used here run 0–3, 7–15, and the same slot is written on
        /// every tick.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register fc04 = new Register(channel, realadresamoduluFC010, 3);
            Register initRegister = new Register(channel, realadresamoduluFC010, 2);
            Popis update = new Popis();

            // ErrorValue 1 from the first read is the only thing that marks the device as
            // disconnected; the rest of the tick still runs either way.
            if (fc04.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // 0x0100 of register 2 shows the init indicator and 0x8000 of register 3 the
            // commissioning indicator.
            if ((initRegister.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((fc04.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            // In register 7, bits 0x100 and 0x200 drive the two digital-input indicators (slots 0
            // and 1), and bits 0x01 and 0x02 drive the heat and cool outputs (slots 2 and 3).
            fc04.Update(channel, realadresamoduluFC010, 7);
            if ((fc04.LongValue & 0x100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;
                update.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;
                update.Update(channel, realadresamoduluFC010, "0", 0);
            }

            if ((fc04.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;
                update.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;
                update.Update(channel, realadresamoduluFC010, "0", 1);
            }

            if ((fc04.LongValue & 0x01) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                update.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                update.Update(channel, realadresamoduluFC010, "0", 2);
            }

            if ((fc04.LongValue & 0x02) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                update.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                update.Update(channel, realadresamoduluFC010, "0", 3);
            }

            // Register 32, which holds the latched inputs, is read only while the fourth tab
            // (index 3) is shown, so other tabs skip that read.
            if (tabControl1.SelectedIndex == 3)
            {
                fc04.Update(channel, realadresamoduluFC010, 32);
                if ((fc04.LongValue & 0x01) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }
                if ((fc04.LongValue & 0x02) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }

            #region Time&Date OUTPUT

            // Time and date registers hold two decimal digits per byte, one per nibble. For
            // example, register 49 = 0x0437 gives seconds 7 + 3*10 = 37 from the low byte and
            // minutes 4 + 0*10 = 4 from the high byte, padded to "04".
            fc04.Update(channel, realadresamoduluFC010, 49);
            double seconds = ((fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10);
            if (seconds < 10)
            {
                cassec = "0" + Convert.ToString(seconds);
            }
            else
            {
                cassec = Convert.ToString(seconds);
            }
            double minut = ((fc04.LongValue & 0x0f00) >> 8) + ((fc04.LongValue & 0xf000) >> 12) * 10;
            if (minut < 10)
            {
                casmin = "0" + Convert.ToString(minut);
            }
            else
            {
                casmin = Convert.ToString(minut);
            }

            fc04.Update(channel, realadresamoduluFC010, 50);
            double hour = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;
            // Only minutes and seconds are zero-padded here, so 9 h 4 min 37 s shows as "9:04:37".
            Tb_RTC_Time.Text = Convert.ToString(hour) + ":" + casmin + ":" + cassec;

            double day = ((fc04.LongValue & 0x0f00) >> 8) + ((fc04.LongValue & 0xf000) >> 12) * 10;

            fc04.Update(channel, realadresamoduluFC010, 51);
            double dayofmonth = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;
            double month = ((fc04.LongValue & 0x0f00) >> 8) + ((fc04.LongValue & 0xf000) >> 12) * 10;

            fc04.Update(channel, realadresamoduluFC010, 52);
            double year = (fc04.LongValue & 0x000f) + ((fc04.LongValue & 0x00f0) >> 4) * 10;

            // Weekday codes 1–7 map Monday to Sunday. Any other value leaves the previous text in
            // Tb_RTC_Day.
            if (day == 1)
            {
                Tb_RTC_Day.Text = "Monday";
            }
            else if (day == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (day == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (day == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (day == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (day == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (day == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }
            // The year byte is taken as an offset from 2000; day and month are not padded, so 5, 3
            // and 24 show as "5.3.2024".
            Tb_RTC_Date.Text = Convert.ToString(dayofmonth.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year);

            #endregion

            // While synchronisation is checked, the PC clock is copied into the sync fields on
            // every tick. Only hour, minute and second are padded to two digits, and the weekday
            // is DayOfWeek's English name, for example "Monday".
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

            // Register 8 carries two byte-sized percentages: the low byte is the heating PID
            // output (slot 7) and the high byte is the cooling output (slot 8). Each byte is cast
            // to sbyte, so 0x64 shows as "100%".
            fc04.Update(channel, realadresamoduluFC010, 8);
            long nlongvalue1_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue1_1 = (sbyte)(nlongvalue1_1);
            TbPIDHeat.Text = Convert.ToString(addnlongvalue1_1) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue1_1), 7);

            fc04.Update(channel, realadresamoduluFC010, 8);
            long nlongvalue1_1_2 = ((short)fc04.LongValue & 0xFF00);
            nlongvalue1_1_2 = nlongvalue1_1_2 >> 8;
            sbyte addnlongvalue1_1_2 = (sbyte)(nlongvalue1_1_2);
            TbPIDCool.Text = Convert.ToString(addnlongvalue1_1_2) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue1_1_2), 8);

            // The low byte of register 9 is the fan speed. Unlike the other slots, slot 9 receives
            // the text with its "%" suffix.
            fc04.Update(channel, realadresamoduluFC010, 9);
            long nlongvalue1_1_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue1_1_1 = (sbyte)(nlongvalue1_1_1);
            TbFanspeed.Text = Convert.ToString(addnlongvalue1_1_1) + "%";
            update.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);

            if (((fc04.LongValue & 0xFF00) >> 8) == 0x00)
            {
                TbUCcommstate.Text = "OK";
                update.Update(channel, realadresamoduluFC010, "0", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x01)
            {
                TbUCcommstate.Text = "Timeout";
                update.Update(channel, realadresamoduluFC010, "1", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x02)
            {
                TbUCcommstate.Text = "MB exception";
                update.Update(channel, realadresamoduluFC010, "2", 10);
            }
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x03)
            {
                TbUCcommstate.Text = "MB error";
                update.Update(channel, realadresamoduluFC010, "3", 10);
            }

            // Negating and then dividing by -100 cancels out, so the result is the signed register
            // divided by 100. For example, raw 0xFF38 gives (short) -200, then ~(-200)+1 = 200,
            // and 200 / -100 = -2.00°C.
            fc04.Update(channel, realadresamoduluFC010, 21);
            long nlongvalue1 = (short)fc04.LongValue;
            double actualvalue = Convert.ToDouble(~nlongvalue1 + 1) / -100;
            TbActTemp.Text = String.Format("{0:F2}", actualvalue) + "°C";
            update.Update(channel, realadresamoduluFC010, (String.Format("{0:F2}", actualvalue)), 11);

            fc04.Update(channel, realadresamoduluFC010, 22);
            long nlongvalue2 = (short)fc04.LongValue;
            double outsidetemp = Convert.ToDouble(~nlongvalue2 + 1) / -100;
            TbOutsideTemp.Text = String.Format("{0:F2}", outsidetemp) + "°C";
            update.Update(channel, realadresamoduluFC010, (String.Format("{0:F2}", outsidetemp)), 12);

            // Register 140 uses the same signed /100 scaling but is shown as a percentage and is
            // not passed to Popis.
            fc04.Update(channel, realadresamoduluFC010, 140);
            long nlongvalue142 = (short)fc04.LongValue;
            double actualre = Convert.ToDouble(~nlongvalue142 + 1) / -100;
            TbActRH.Text = String.Format("{0:F2}", actualre) + "%";

            // Bit 0 of register 26 picks the naming scheme for the mode bits in register 25: clear
            // gives Comfort, Precomfort or Economy, and set gives Day, Night or Depress. The
            // lowest set bit wins. If none of 0x01, 0x02 or 0x04 is set, the previous text stays.
            fc04.Update(channel, realadresamoduluFC010, 26);
            if ((fc04.LongValue & 0x0001) == 0)
            {
                fc04.Update(channel, realadresamoduluFC010, 25);
                if ((fc04.LongValue & 0x01) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else
                    if ((fc04.LongValue & 0x02) > 0)
                    {
                        TbActMode.Text = "Precomfort";
                    }
                    else
                        if ((fc04.LongValue & 0x04) > 0)
                        {
                            TbActMode.Text = "Economy";
                        }
            }
            else
                if ((fc04.LongValue & 0x0001) > 0)
                {
                    fc04.Update(channel, realadresamoduluFC010, 25);
                    if ((fc04.LongValue & 0x01) > 0)
                    {
                        TbActMode.Text = "Day";
                    }
                    else
                        if ((fc04.LongValue & 0x02) > 0)
                        {
                            TbActMode.Text = "Night";
                        }
                        else
                            if ((fc04.LongValue & 0x04) > 0)
                            {
                                TbActMode.Text = "Depress";
                            }
                }

            // Both branches above end with register 25 loaded, so this suffix reflects register
            // 25's high byte: 0 adds ",OK" and anything else adds ",ERR" followed by the code in
            // decimal.
            if (((fc04.LongValue & 0xFF00) >> 8) == 0x00)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((fc04.LongValue & 0xFF00) >> 8);
            }
            // The heating setpoint (13), cooling setpoint (14) and temperature correction (12) use
            // the same signed /100 scaling and are display-only.
            fc04.Update(channel, realadresamoduluFC010, 13);
            long nlongvalue2_1 = (short)fc04.LongValue;
            double settingheating = Convert.ToDouble(~nlongvalue2_1 + 1) / -100;
            TbSetptHeat.Text = String.Format("{0:F2}", settingheating) + "°C";

            fc04.Update(channel, realadresamoduluFC010, 14);
            long nlongvalue2_2 = (short)fc04.LongValue;
            double settingcooling = Convert.ToDouble(~nlongvalue2_2 + 1) / -100;
            TbSetptCool.Text = String.Format("{0:F2}", settingcooling) + "°C";

            fc04.Update(channel, realadresamoduluFC010, 12);
            long nlongvalue2_3 = (short)fc04.LongValue;
            double settingtemcor = Convert.ToDouble(~nlongvalue2_3 + 1) / -100;
            TbSetTempCorr.Text = String.Format("{0:F2}", (settingtemcor)) + "°C";

            fc04.Update(channel, realadresamoduluFC010, 6);
            PictureEepromWrite.Text = (fc04.LongValue).ToString();

            // Uptime is assembled from two 16-bit registers, with 1001 as the high word. For
            // example, 1000 = 5 and 1001 = 2 give 2*65536 + 5 = 131077.
            fc04.Update(channel, realadresamoduluFC010, 1000);
            long uno = fc04.LongValue;

            fc04.Update(channel, realadresamoduluFC010, 1001);
            long duo = (fc04.LongValue) << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uno + duo);
            // Register 153 holds analog outputs 1 and 2 as its low and high bytes (slots 13 and
            // 14), and register 154's low byte is output 3 (slot 15). These use the same sbyte
            // byte extraction as register 8.
            fc04.Update(channel, realadresamoduluFC010, 153);
            long nlongvalue153 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue153 = (sbyte)(nlongvalue153);
            TbAO1.Text = Convert.ToString(addnlongvalue153) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue153), 13);
            long nlongvalue154 = ((short)fc04.LongValue & 0xFF00);
            nlongvalue154 = nlongvalue154 >> 8;
            sbyte addnlongvalue154 = (sbyte)(nlongvalue154);
            TbAO2.Text = Convert.ToString(addnlongvalue154) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue154), 14);
            fc04.Update(channel, realadresamoduluFC010, 154);
            long nlongvalue154_1 = ((short)fc04.LongValue & ((short)0x00FF));
            sbyte addnlongvalue154_1 = (sbyte)(nlongvalue154_1);
            TbAO3.Text = Convert.ToString(addnlongvalue154_1) + "%";
            update.Update(channel, realadresamoduluFC010, Convert.ToString(addnlongvalue154_1), 15);
        }
        #region Write Baudrate

        /// <summary>
        /// Writes nothing unless allowwrite is set. Each listed rate maps to a code from 10 to 17.
        /// Text matching none of them leaves br at its previous value, and that value is what gets
        /// written.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 10;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 13;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // The code goes into the high byte, so 9600 gives 13 << 8 = 0x0D00, sent with mask
                // 0xFF00 to register 3.
                ushort u16Val_1 = (ushort)(br << 8);

                SetMaskValue(0xFF00, u16Val_1, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        #endregion
        /// <summary>
        /// Sets minimum, maximum and current size to the same value, which locks the window at that
        /// size. Only the width gets FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, (height));
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Polling is stopped for the whole sequence so no tick reads the device
        /// mid-initialisation. The sequence sets bit 0x0010 of register 2, waits 500 ms on the UI
        /// thread, then reads back a status word. Bit 0x0400 in that word decides success, which
        /// also reloads the settings through readsettings.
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
            RuntimeValueAttributes u_RuntimeValueAttributes;
            long u_Value = m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            if ((u_Value & 0x0400) > 0)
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
        /// Sets bit 0x0001 of register 2 through SetMaskValue with matching mask and value.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(0x0001, 0x0001, 2);
        }

        /// <summary>
        /// Registers a block with arguments 11 and 9 and refreshes mStatusItem, then reads entries
        /// 0 and 3–8 of m100Variables. Each value is cast to short so negatives survive, then
        /// divided by 100. For example, raw 2150 shows as "21.50" and raw 0xFFCE as "-0.50".
        /// </summary>
        private void temperature()
        {
            #region Read Fences
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes u_RuntimeValueAttributes;
            long u_Value = (short)m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valuesettempcorr = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", (valuesettempcorr));
            u_Value = (short)m100Variables[3].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueDayHeating = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", (valueDayHeating));
            u_Value = (short)m100Variables[4].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueNightHeating = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", (valueNightHeating));
            u_Value = (short)m100Variables[5].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueDepreHeating = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", (valueDepreHeating));
            u_Value = (short)m100Variables[6].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueDayCooling = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", (valueDayCooling));
            u_Value = (short)m100Variables[7].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueNightCooling = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", (valueNightCooling));
            u_Value = (short)m100Variables[8].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueDepreCooling = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", (valueDepreCooling));

            // A second block (32, 7) is registered and refreshed. Indices then start again at 0
            // for this block's four correction and user-limit values.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            u_Value = (short)m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            // Unlike its neighbours, this value is divided by -100, so a stored 150 shows as
            // "-1.50".
            double valueminrelativetempcorr = Convert.ToDouble(u_Value) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", (valueminrelativetempcorr));
            // The formatted minimum and maximum relative-correction texts are also kept in fields,
            // outside the text boxes.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            u_Value = (short)m100Variables[1].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valuemaxrelativetempcorr = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", (valuemaxrelativetempcorr));
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            u_Value = (short)m100Variables[2].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valueminusersettemp = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", (valueminusersettemp));
            u_Value = (short)m100Variables[3].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            double valuemaxusersettemp = Convert.ToDouble(u_Value) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", (valuemaxusersettemp));
            #endregion
        }

        /// <summary>
        /// Makes two reads. The word from block (46, 1) says which fan modes are allowed, and the
        /// word from block (23, 1) says which mode is set. Bits 0x01–0x10 correspond to Auto, Off,
        /// Man1, Man2 and Man3 in both words.
        /// </summary>
        private void fanmode()
        {
            #region Read Fences

            #region FC022

            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes u_RuntimeValueAttributes;
            long u_Value = m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            // Each allowed bit checks its box and enables the matching radio button and its
            // pictures; a clear bit disables them. Because this runs first, the radio state set
            // below lands on controls that are already enabled or disabled.
            if ((u_Value & 0x0001) > 0)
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
            if ((u_Value & 0x0002) > 0)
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
            if ((u_Value & 0x0004) > 0)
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
            if ((u_Value & 0x0008) > 0)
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
            if ((u_Value & 0x0010) > 0)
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

            #region FC017

            // Each radio button's Checked state follows its own bit in the second word,
            // independently of the allowed mask read above.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);
            u_Value = m100Variables[0].GetInt64((ValueSelection)0, out u_RuntimeValueAttributes, (ValueTransformation)2);
            if ((u_Value & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((u_Value & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((u_Value & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((u_Value & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((u_Value & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }

            #endregion

            #endregion
        }

        #endregion
    }
}
