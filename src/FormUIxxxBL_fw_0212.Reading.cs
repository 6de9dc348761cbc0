/*
 * Reads and shows the state of one module on a Windows form, and also loads each tab's settings,
 * writes single registers back, sorts the stored schedule and runs a calibration check. A timer
 * handler polls fixed registers through the Register class, scales them into text boxes and status
 * colours, and passes each value on through ramec.Update under an index. The settings readers all
 * retarget the shared mStatus/mStatusItem pair with CreateAndRegisterVariables, refresh it with
 * mDriver.UpdateItem, and only then call GetInt64. The allowwrite flag is cleared while a tab's
 * controls are being filled, so handlers such as CbBaudrate_SelectedIndexChanged do not write that
 * value back. The timer handler and the remote min/max Leave handlers both lock on the form
 * itself, so their register traffic does not interleave.
 */
namespace Caldelio
{
    using ESG.Graphs.Implementation;
    using ESG.Graphs.Implementation.Base;
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUIxxxBL_fw_0212 : Form
    {
        /// <summary>
        /// Fills the TPG tab from five register reads: 22 for mode bits, 46 and 47 for the min and
        /// max values, 55 for decimal places and whole minutes, and 59 for the time step.
        /// </summary>
        private void readTPG()
        {
            // Cleared while the radio buttons are set, so changing their Checked state does not
            // write anything back.
            allowwrite = false;
            // Each read uses the same three steps in this order: point mStatus at a register,
            // refresh it from the driver, then take its value. If the refresh is skipped, the
            // value still comes from the last read.
            this.CreateAndRegisterVariables(22);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            long z = this.mStatus.GetInt64(0, out attributes, 2);
            if ((z & 4L) > 0L)
            {
                this.Rb_TPG_Presence.Checked = true;
            }
            if ((z & 8L) > 0L)
            {
                this.Rb_TPG_DayNight.Checked = true;
            }
            // When both bits are set (for example z = 0x0C), all three assignments run, and Analog
            // is the one set last.
            if (((z & 4L) > 0L) & ((z & 8L) > 0L))
            {
                this.Rb_TPG_Analog.Checked = true;
            }

            allowwrite = true;

            this.CreateAndRegisterVariables(46);
            this.mDriver.UpdateItem(this.mStatusItem);
            long x = this.mStatus.GetInt64(0, out attributes, 2);
            // Stored in hundredths. A raw value of 1250 shows as "12.50".
            double minarea = Convert.ToDouble(x / 100.0);
            this.Tb_TPG_MinTime.Text = string.Format("{0:F2}", minarea);


            this.CreateAndRegisterVariables(47);
            this.mDriver.UpdateItem(this.mStatusItem);
            long y = this.mStatus.GetInt64(0, out attributes, 2);
            double maxarea = Convert.ToDouble(y / 100.0);
            this.Tb_TPG_MaxTime.Text = string.Format("{0:F2}", maxarea);


            this.CreateAndRegisterVariables(55);
            this.mDriver.UpdateItem(this.mStatusItem);
            z = this.mStatus.GetInt64(0, out attributes, 2);
            // Only the low nibble is checked. Values 0 to 2 set the text, and any other value
            // leaves the previous text as it was.
            if ((z & 15L) == 0L)
            {
                this.Tb_TPG_TimeDecPlaces.Text = "0";
            }
            if ((z & 15L) == 1L)
            {
                this.Tb_TPG_TimeDecPlaces.Text = "1";
            }
            if ((z & 15L) == 2L)
            {
                this.Tb_TPG_TimeDecPlaces.Text = "2";
            }


            this.CreateAndRegisterVariables(59);
            this.mDriver.UpdateItem(this.mStatusItem);
            z = this.mStatus.GetInt64(0, out attributes, 2);

            double VAL;
            // The time step sits in the high byte and is kept in hundredths. For z = 0x3200, the
            // byte is 0x32 = 50, which shows as "0.50".
            VAL = Convert.ToDouble(((z & 0xFF00) >> 8))/100;
            this.Tb_TPG_TimeStep.Text = string.Format("{0:F2}", VAL);


            this.CreateAndRegisterVariables(55);
            this.mDriver.UpdateItem(this.mStatusItem);
            z = this.mStatus.GetInt64(0, out attributes, 2);

            double VAL1;
            // Register 55 is read again, and this time its high byte is shown as a whole number of
            // minutes. For z = 0x0A02, this shows "10", while the low nibble 2 above gave the
            // decimal-places field.
            VAL1 = Convert.ToDouble((z & 0xFF00) >> 8);
            this.TPG_Step_Minutes.Text = VAL1.ToString();
        }

        /// <summary>
        /// Sets the parity and stop-bit combo boxes from the register whose number is held in
        /// serialportsettings.
        /// </summary>
        private void serialport() {
            this.CreateAndRegisterVariables(serialportsettings);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            // Example: j = 0x05 gives parity Even and stop bits Two. A parity field of 3 matches
            // none of the three tests below, so that combo box keeps its old text.
            long j = this.mStatus.GetInt64(0, out attributes, 2);
            // Parity is in the low two bits: 1 means Even and 2 means Odd. None is chosen when
            // both are clear, whatever the stop bit 0x04 holds.
            if ((j & 3L) == 1)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((j & 3L) == 2)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "Odd";
            }
            if ((j & 3L) == 0)
            {
                this.Cb_Settings_SerialPort_Parity.Text = "None";
            }

            // Stop bits are taken from bit 2 (0x04), the bit the stop-bits handler writes.
            if ((j & 4L) > 0L)
            {
                this.Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((j & 4L) == 0)
            {
                this.Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Sorts each weekday's block of twelve SCHEDULE entries as six (key, value) pairs, in
        /// ascending order of key. The value always moves together with its key. The day blocks
        /// start at 54, 66, 78, 90, 102, 114 and 126.
        /// </summary>
        private void sortprogram() {
            #region usporiadanie MON
            // Both loops also step their counter inside the body, so each moves by 2. The outer
            // loop runs five passes (i = 1, 3, 5, 7, 9). The inner loop compares pairs starting at
            // base, base+2, up to base+8, against the next pair. Five bubble passes are enough to
            // order six pairs.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 54; j < (54 + 10); j++)
                {
                    // The comparison is strict, so pairs with equal keys stay in their current
                    // order. Indexes j+2 and j+3 reach at most base+11, so nothing outside the
                    // day's block is touched.
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        long X = this.SCHEDULE[j + 2];
                        long Y = this.SCHEDULE[j + 3];

                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = X;

                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = Y;
                    }
                    j++;
                }
                i++;
            }
            #endregion
            #region usporiadanie TUE
            // Same pass as Monday on the next block, shifted by 12 entries. This pattern repeats
            // for each day below.
            for (int i = 1; i < 11; i++)
            {
                for (int j = 66; j < (66 + 10); j++)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        long X = this.SCHEDULE[j + 2];
                        long Y = this.SCHEDULE[j + 3];

                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = X;

                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = Y;
                    }
                    j++;
                }
                i++;
            }
            #endregion
            #region usporiadanie WED
            for (int i = 1; i < 11; i++)
            {
                for (int j = 78; j < (78 + 10); j++)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        long X = this.SCHEDULE[j + 2];
                        long Y = this.SCHEDULE[j + 3];

                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = X;

                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = Y;
                    }
                    j++;
                }
                i++;
            }
            #endregion
            #region usporiadanie THU
            for (int i = 1; i < 11; i++)
            {
                for (int j = 90; j < (90 + 10); j++)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        long X = this.SCHEDULE[j + 2];
                        long Y = this.SCHEDULE[j + 3];

                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = X;

                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = Y;
                    }
                    j++;
                }
                i++;
            }
            #endregion
            #region usporiadanie FRI
            for (int i = 1; i < 11; i++)
            {
                for (int j = 102; j < (102 + 10); j++)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        long X = this.SCHEDULE[j + 2];
                        long Y = this.SCHEDULE[j + 3];

                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = X;

                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = Y;
                    }
                    j++;
                }
                i++;
            }
            #endregion
            #region usporiadanie SAT
            for (int i = 1; i < 11; i++)
            {
                for (int j = 114; j < (114 + 10); j++)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        long X = this.SCHEDULE[j + 2];
                        long Y = this.SCHEDULE[j + 3];

                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = X;

                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = Y;
                    }
                    j++;
                }
                i++;
            }
            #endregion
            #region usporiadanie SUN
            for (int i = 1; i < 11; i++)
            {
                for (int j = 126; j < (126 + 10); j++)
                {
                    if (this.SCHEDULE[j] > this.SCHEDULE[j + 2])
                    {
                        long X = this.SCHEDULE[j + 2];
                        long Y = this.SCHEDULE[j + 3];

                        this.SCHEDULE[j + 2] = this.SCHEDULE[j];
                        this.SCHEDULE[j] = X;

                        this.SCHEDULE[j + 3] = this.SCHEDULE[j + 1];
                        this.SCHEDULE[j + 1] = Y;
                    }
                    j++;
                }
                i++;
            }
            #endregion
        }

        /// <summary>
        /// Writes the value 1 to the register held in statusLSB, and also sets the field longvalue
        /// to 1 along the way.
        /// </summary>
        private void iniceprom() {
            //InicializovatEEPROM
            longvalue = 1;
            this.CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes attributes;
            // No UpdateItem is done before this read. The value it returns is thrown away on the
            // next line, and only the attributes it returns are passed on to SetInt64Value.
            long x = this.mStatus.GetInt64(0, out attributes, 2);
            x = longvalue;
            this.mStatus.SetInt64Value(1, x, attributes, 2);
            this.mDriver.WriteItem(this.mStatusItem);
        }        

        /// <summary>
        /// Runs on each timer tick. It refreshes the connection status, the indicator icons,
        /// uptime, digital inputs, relays, temperatures, humidity, CO2, the module clock and the
        /// external temperature.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register read = new Register(channel, realadresamoduluUI, 1);
            Popis ramec = new Popis();
            // The lock is held for the whole tick, so a remote min/max write in a Leave handler
            // cannot run between these reads.
            Monitor.Enter(this);

            #region PRIPOJENIE
            // Register 3 is read first. ErrorValue 1 marks a failed read and drives the connection
            // indicator. The write-lock bits below also come from this read.
            read.Update(channel, realadresamoduluUI, 3);
            // Register 2 is read into its own object here, because read is reused for register 3
            // and later registers. Bit 0x0100 of register 2 controls the init icon.
            Register init = new Register(channel, realadresamoduluUI, 2);
            if (read.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            #endregion
            //************************************************************
            #region INIC
            /// zobrazenie INIC a zero
            if ((init.LongValue & 0x0100) == 0) //nepodpateý bud.regist 3
            {
                this.PictureInit.Visible = false;
            }
            else
            {
                this.PictureInit.Visible = true;
            }

            // The write-lock icon is shown when bit 0x0800 or bit 0x1000 of register 3 is set.
            if (((read.LongValue & 0x0800) == 0) & ((read.LongValue & 0x1000) == 0)) //nepodpateý bud.regist 3
            {
                this.PictureWriteLock.Visible = false;
            }
            else
            {
                this.PictureWriteLock.Visible = true;
            }

            #endregion
            //************************************************************
            #region UPTIME
            read.Update(channel, realadresamoduluUI, 1000);
            // Uptime is split into two 16-bit words. If register 1000 holds 5 and register 1001
            // holds 2, the text is 5 + (2 << 16) = 131077. The field uptime keeps only the low
            // word.
            uptime = Convert.ToInt64(read.LongValue);

            read.Update(channel, realadresamoduluUI, 1001);
            this.toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(read.LongValue << 16));

            #endregion
            //************************************************************
            #region eeprom status
            read.Update(channel, realadresamoduluUI, 9);
            // The raw value of register 9 is shown as a number in the text of PictureEepromWrite.
            this.PictureEepromWrite.Text = (read.LongValue).ToString();
            #endregion
            #region Digital
            // In register 10, bits 0 to 3 are DI1, DI2, Push and PIR. The latch bits 0x0100 to
            // 0x0400 are also in this register.
            read.Update(channel, realadresamoduluUI, 10);
            /// zobrazenie 
            if ((read.LongValue & 0x0001) > 0) //nepodpateý bud.regist 2
            {
                this.BtDI1.BackColor = Color.LightGreen;
                // The ramec index depends on the signal: relays use 0 and 1, inputs use 3, 4 and
                // 5, PIR uses 13, and the measured values use 6 to 12.
                ramec.Update(channel, realadresamoduluUI, "1", 3); //fyzický stav
            }
            else
            {
                this.BtDI1.BackColor = Color.Empty;
                ramec.Update(channel, realadresamoduluUI, "0", 3); //fyzický stav
            }

            if ((read.LongValue & 0x0002) > 0) //nepodpateý bud.regist 2
            {
                this.BtDI2.BackColor = Color.LightGreen;
                ramec.Update(channel, realadresamoduluUI, "1", 4); //fyzický stav
            }
            else
            {
                this.BtDI2.BackColor = Color.Empty;
                ramec.Update(channel, realadresamoduluUI, "0", 4); //fyzický stav
            }

            if ((read.LongValue & 0x0004) > 0) //nepodpateý bud.regist 2
            {
                this.BtPush.BackColor = Color.LightGreen;
                ramec.Update(channel, realadresamoduluUI, "1", 5); //fyzický stav
            }
            else
            {
                this.BtPush.BackColor = Color.Empty;
                ramec.Update(channel, realadresamoduluUI, "0", 5); //fyzický stav
            }

            if ((read.LongValue & 0x0008) > 0) //nepodpateý bud.regist 2
            {
                this.BtPIR.BackColor = Color.LightGreen;
                ramec.Update(channel, realadresamoduluUI, "1", 13); //fyzický stav
            }
            else
            {
                this.BtPIR.BackColor = Color.Empty;
                ramec.Update(channel, realadresamoduluUI, "0", 13); //fyzický stav
            }

            //latch
            if (this.tabControl1.SelectedIndex == 2)
            {
                // Latch colours are refreshed only while the tab at index 2 is selected. Otherwise
                // they keep their last colour.
                if ((read.LongValue & 0x0100) > 0) //nepodpateý bud.regist 2
                {
                    this.BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI1.BackColor = Color.Empty;
                }

                if ((read.LongValue & 0x0200) > 0) //nepodpateý bud.regist 2
                {
                    this.BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchDI2.BackColor = Color.Empty;
                }

                if ((read.LongValue & 0x0400) > 0) //nepodpateý bud.regist 2
                {
                    this.BtLatchPush.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BtLatchPush.BackColor = Color.Empty;
                }
            }

            #endregion
            //************************************************************
            #region RELE

            read.Update(channel, realadresamoduluUI,7 );
            // In register 7, bit 0 is relay 1 and bit 1 is relay 2.
            if ((read.LongValue & 0x0001) > 0) //nepodpateý bud.regist 2
            {
                this.BTRelay1.BackColor = Color.LightGreen;
                ramec.Update(channel, realadresamoduluUI, "1", 0); //fyzický stav
            }
            else
            {
                this.BTRelay1.BackColor = Color.Empty;
                ramec.Update(channel, realadresamoduluUI, "0", 0); //fyzický stav
            }

            if ((read.LongValue & 0x0002) > 0) //nepodpateý bud.regist 2
            {
                this.BtRelay2.BackColor = Color.LightGreen;
                ramec.Update(channel, realadresamoduluUI, "1", 1); //fyzický stav
            }
            else
            {
                this.BtRelay2.BackColor = Color.Empty;
                ramec.Update(channel, realadresamoduluUI, "0", 1); //fyzický stav
            }
            #endregion
            //************************************************************
            //************************************************************
            #region TIME SET TEMP BMS

            read.Update(channel, realadresamoduluUI, 11);
            // The register is read as a signed 16-bit value. ~v + 1 equals -v, and dividing by
            // -100 then gives v/100. For example, 0xFF38 is -200, which becomes 200 / -100 = -2.00
            // °C.
            Int64 valSetTemp = (Int16)read.LongValue;
            double casSetTemp = (Convert.ToDouble(~valSetTemp + 1) / (-100));
            this.TbTimeSetTemp.Text = string.Format("{0:F2}", casSetTemp) + "°C";
            ramec.Update(channel, realadresamoduluUI, string.Format("{0:F2}", casSetTemp), 6); //fyzický stav
            #endregion
            //************************************************************
            #region TIME aktualna TEMP
            read.Update(channel, realadresamoduluUI, 17);
            Int64 valactTemp = (Int16)read.LongValue;
            double casactTemp = (Convert.ToDouble(~valactTemp + 1) / (-100));
            this.TbTimeActualTemp.Text = string.Format("{0:F2}", casactTemp) + "°C";
            ramec.Update(channel, realadresamoduluUI, string.Format("{0:F2}", casactTemp), 7); //fyzický stav
            #endregion
            //************************************************************
            #region TIME SET RH BMS

            read.Update(channel, realadresamoduluUI, 18);
            Int64 valSetRH = read.LongValue;
            // Humidity is read without a sign, in hundredths of a percent. A raw value of 4550
            // shows as "45.50%".
            double casSetRH = (Convert.ToDouble(valSetRH) / 100);
            this.TbRHSetRH.Text = string.Format("{0:F2}", casSetRH) + "%";
            ramec.Update(channel, realadresamoduluUI, string.Format("{0:F2}", casSetRH), 8); //fyzický stav
            #endregion
            //************************************************************
            #region TIME aktualna RH
            read.Update(channel, realadresamoduluUI, 19);
            Int64 valactRH = read.LongValue;
            double casactRH = (Convert.ToDouble(valactRH) / 100);
            this.TbRHActualRH.Text = string.Format("{0:F2}", casactRH) + "%";
            ramec.Update(channel, realadresamoduluUI, string.Format("{0:F2}", casactRH), 9); //fyzický stav
            #endregion
            //************************************************************
            #region TIME aktualna CO2ppm
            read.Update(channel, realadresamoduluUI, 200);
            Int64 valactCO2 = read.LongValue;
            double casactCO2 = (Convert.ToDouble(valactCO2));
            this.Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", casactCO2) + " ppm";
            // The form shows ppm with no decimals, while the value passed on is formatted with two
            // decimals.
            ramec.Update(channel, realadresamoduluUI, string.Format("{0:F2}", casactCO2), 10); //fyzický stav

            #endregion
            //************************************************************
            #region TIME aktualna CO2percent
            read.Update(channel, realadresamoduluUI, 201);
            Int64 valactCO2per = read.LongValue;
            double casactCO2per = (Convert.ToDouble(valactCO2per));
            this.Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", casactCO2per) + " %";
            ramec.Update(channel, realadresamoduluUI, string.Format("{0:F2}", casactCO2per), 11); //fyzický stav

            #endregion
            //************************************************************
            #region TIME


            read.Update(channel, realadresamoduluUI, rtcsekundy + 1);
            // The clock registers hold BCD pairs. Seconds are in the low byte, so 0x37 gives 7 +
            // 3*10 = 37. Values below 10 get a leading zero.
            double hodnota = (((read.LongValue & (0x000F)) + ((read.LongValue & (0x00F0)) >> 4) * 10));
            if (hodnota < 10)
            {
                cassec = "0" + Convert.ToString(hodnota);
            }
            else
            {
                cassec = Convert.ToString(hodnota);
            }

            // Minutes are in the high byte of the same register. For example, 0x4537 gives 5 +
            // 4*10 = 45.
            double hodnota1 = (((read.LongValue & (0x0F00)) >> 8) + ((read.LongValue & (0xF000)) >> 12) * 10);
            if (hodnota1 < 10)
            {
                casmin = "0" + Convert.ToString(hodnota1);
            }
            else
            {
                casmin = Convert.ToString(hodnota1);
            }

            read.Update(channel, realadresamoduluUI, rtchodiny + 1);
            // Hours come from the low byte of the next register and are shown without padding, so
            // 0x09 shows as "9".
            double hodnota2 = (((read.LongValue & (0x000F)) + ((read.LongValue & (0x00F0)) >> 4) * 10));
            this.TbTime.Text = Convert.ToString(hodnota2) + ":" + casmin + ":" + cassec;

            read.Update(channel, realadresamoduluUI, rtcden + 1);
            // The weekday is the high byte of its register, decoded the same way. The date, month
            // and year use the low, high and low bytes of their own registers.
            double hodnota3 = (((read.LongValue & (0x0F00)) >> 8) + ((read.LongValue & (0xF000)) >> 12) * 10);

            read.Update(channel, realadresamoduluUI, rtcdatum + 1);
            double hodnota4 = (((read.LongValue & (0x000F)) + ((read.LongValue & (0x00F0)) >> 4) * 10));

            read.Update(channel, realadresamoduluUI, rtcmesic + 1);
            double hodnota5 = (((read.LongValue & (0x0F00)) >> 8) + ((read.LongValue & (0xF000)) >> 12) * 10);

            read.Update(channel, realadresamoduluUI, rtcrok + 1);
            double hodnota6 = (((read.LongValue & (0x000F)) + ((read.LongValue & (0x00F0)) >> 4) * 10));
            // A weekday value outside 1 to 7 matches no branch, so the previous day text stays.
            if (hodnota3 == 1) { this.TbDay.Text = ("Monday"); }
            else if (hodnota3 == 2) { this.TbDay.Text = ("Tuesday"); }
            else if (hodnota3 == 3) { this.TbDay.Text = ("Wednesday"); }
            else if (hodnota3 == 4) { this.TbDay.Text = ("Thursday"); }
            else if (hodnota3 == 5) { this.TbDay.Text = ("Friday"); }
            else if (hodnota3 == 6) { this.TbDay.Text = ("Saturday"); }
            else if (hodnota3 == 7) { this.TbDay.Text = ("Sunday"); }
            // The date is shown as day.month.year, and the two-digit BCD year is added to 2000.
            this.TbDate.Text = (Convert.ToString(hodnota4.ToString() + "." + hodnota5.ToString() + ".") + Convert.ToString(2000 + hodnota6));
            if (this.ChbSynchronizePCTime.Checked)
            {
                // When the sync box is ticked, the sync fields are filled from the PC clock on
                // each tick. The day field is filled with the English name from DayOfWeek.
                TbSynchronizeSeconds.Text = (System.DateTime.Now.Second).ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = (System.DateTime.Now.Minute).ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = (System.DateTime.Now.Hour).ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = (System.DateTime.Now.Hour).ToString();
                TbSynchronizeDaynumber.Text = (System.DateTime.Now.Day).ToString();
                TbSynchronizeMonth.Text = (System.DateTime.Now.Month).ToString();
                TbSynchronizeYear.Text = (System.DateTime.Now.Year).ToString();
                CbSynchronizeDay.Text = (System.DateTime.Now.DayOfWeek).ToString();
            }
            #endregion
            //************************************************************
            #region TIME aktualna TEMP VONKAJ BMS
            read.Update(channel, realadresamoduluUI, 217);
            // The external temperature uses the same signed hundredths decoding as the set
            // temperature above.
            Int64 valactTempext = (Int16)read.LongValue;
            double casactTempext = (Convert.ToDouble(~valactTempext + 1) / (-100));
            this.TbActualExternalTemp.Text = string.Format("{0:F2}", casactTempext) + "°C";
            ramec.Update(channel, realadresamoduluUI, string.Format("{0:F2}", casactTempext), 12); //fyzický stav
            #endregion
            // Lets pending UI messages run before the lock is released.
            System.Windows.Forms.Application.DoEvents();
            Monitor.Exit(this);
        }

        private void ChangeFormSize(int width, int height)
        {
            // Setting both limits to the same size fixes the window size. The border width is
            // added to the width only.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Passes the full mask 0xffff with every bit set for remote1symbols0.
            // pictureBox1_Click passes the same mask with value 0.
            this.SetMaskValue(0xffff, 0xffff, this.remote1symbols0); // hore
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffff, 0, this.remote1symbols0);  //dole
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Writes 0x10 to the register held in statusMSB. After one second it reads the
            // register back, reports whether bit 0x0400 is set, and only then runs the PT1000
            // calibration if that box is ticked.
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            Int64 register1027hodnota = 0x10;
            this.CreateAndRegisterVariables(statusMSB); // init eeprom
            RuntimeValueAttributes attributes;
            long x = this.mStatus.GetInt64(0, out attributes, 2);
            x = register1027hodnota;
            this.mStatus.SetInt64Value(1, x, attributes, 2);
            this.mDriver.WriteItem(this.mStatusItem);
            // Blocks the UI thread for a second before the result is read back.
            Thread.Sleep(1000);
            this.CreateAndRegisterVariables(statusMSB); // read init eeprom
            this.mDriver.UpdateItem(this.mStatusItem);
            string write = (this.mStatus.GetInt64(0, out attributes, 1).ToString());
            // The value goes to a string and back to an int, and only bit 0x0400 decides between
            // OK and Failed.
            if ((Convert.ToInt32(write.ToString()) & 0x0400) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                if (ChbPt1000.Checked)
                {
                    kalibruj();
                }
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        
        }

        /// <summary>
        /// Drives an external calibrator through three resistances. The first two steps, at 0 and
        /// 1600, each set bit 0x0080 of register 2, wait, then write 0x0008 or 0x0040. The third
        /// step sets 975.6 and checks the deviation read from register 216. The sleeps add up to 23
        /// seconds on the UI thread.
        /// </summary>
        private void kalibruj()
        {
            //connect calibrator
            kalibrator = new ModComTool.Calib();
            string kalibrmessage = "Connect calibrator on clips AI1 - AGND!";
            string kalibrcaption = "Connect calibrator";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = System.Windows.Forms.MessageBox.Show(kalibrmessage, kalibrcaption, buttons);

            TbInitialization.AppendText("Calibrating...test\r\n");
            // The steps must stay in this order with their waits. Each mode bit is set only after
            // the calibrator has held its value for three seconds.
            kalibrator.SET("R", 0);
            Thread.Sleep(3000);
            SetMaskValue(0x0080, 0x0080, 2); //aktivovat kalibr mod
            Thread.Sleep(4000);
            SetMaskValue(0xffff, 0x0008, 2);//0x0008 ok
            Thread.Sleep(3000);
            kalibrator.SET("R", 1600);
            Thread.Sleep(3000);
            SetMaskValue(0x0080, 0x0080, 2); //aktivovat kalibr mod
            Thread.Sleep(4000);
            SetMaskValue(0xffff, 0x0040, 2);//0x0040 ok
            Thread.Sleep(3000);
            kalibrator.SET("R", 975.6);
            Thread.Sleep(3000);
            this.CreateAndRegisterVariables(216);
            this.mDriver.UpdateItem(this.mStatusItem);

            // Register 216 is read as a signed 16-bit value. Adding 621 gives the deviation in
            // pieces, and dividing by 100 gives the deviation in °C.
            double differenceTempPT1000 = (Int16)(this.mStatus.GetInt64(0, out attributes, 2));
            double posun = (Math.Abs(differenceTempPT1000 + 621));
            double temp = (differenceTempPT1000 + 621);
            temp = temp / 100;
            string tempstr = (string.Format("{0:F2}", temp));
            // Example: a raw value of -610 gives 11 pieces and 0.11 °C, which is OK. A raw value
            // of -660 gives 39 pieces, which is BAD.
            if (posun < 30)
            {
                TbInitialization.AppendText("AI1 (PT1000 -6,25°C)" + "\t" + "Dev. pieces: " + posun.ToString() + "\t" + "Devi. range: " + tempstr + "°C" + "\t" + "|OK|" + "\r\n");
            }
            else
            {
                TbInitialization.AppendText("AI1 (PT1000 -6,25°C)" + "\t" + "Dev. pieces: " + posun.ToString() + "\t" + "Devi. range: " + tempstr + "°C" + "\t" + "|BAD|" + "\r\n");
            }
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while a tab is being loaded, so filling the combo box does not write the
            // value back.
            if (allowwrite)
            {
                // Text that matches none of these keeps the previous br value, and that value is
                // still written.
                if (this.CbBaudrate.Text == "1200") { br = 10; }
                if (this.CbBaudrate.Text == "2400") { br = 11; }
                if (this.CbBaudrate.Text == "4800") { br = 12; }
                if (this.CbBaudrate.Text == "9600") { br = 13; }
                if (this.CbBaudrate.Text == "19200") { br = 14; }
                if (this.CbBaudrate.Text == "38400") { br = 15; }
                if (this.CbBaudrate.Text == "57600") { br = 16; }
                if (this.CbBaudrate.Text == "115200") { br = 17; }

                // The code goes into the high byte under mask 0xff00. For example, 9600 gives 13,
                // which becomes 0x0D00.
                ushort hodnota = (ushort)(br << 8);
                this.SetMaskValue(0xff00, hodnota, 3);

                CbBaudrate.BackColor = SystemColors.Window;
            }
        }


        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when -200 < v <= 199.99. For example, 150 passes, while
                // -250 (both tests true) and 250 (both false) fail. Text that cannot be parsed
                // throws and ends up in the catch below.
                if (((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    // The value is stored in hundredths, so 12.34 is written as 1234.
                    Int64 datavalue = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100));
                    SetValue(datavalue, maxremote2);
                    // The accepted text is kept in lastvalue, so later bad input is put back to
                    // it.
                    lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);

                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);

                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same range check and scaling as TbRemote2Max_Leave but writes to
                // minremote4. This handler does not update lastvalue or restore the old text.
                if (((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    Int64 datavalue = (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100));
                    SetValue(datavalue, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            }
        }
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared so the readers below can fill the controls without their change handlers
            // writing back. A tab name not listed here reads nothing.
            allowwrite = false;
            if (this.tabControl1.SelectedTab.Name == "TPTemperature")
            {
                readTPTemperature();
            }
            if (this.tabControl1.SelectedTab.Name == "TPHumidity")
            {
                readTPHumidity();
            }
            if (this.tabControl1.SelectedTab.Name == "TPDigital")
            {
                readTPDigital();
            }
            if (this.tabControl1.SelectedTab.Name == "TPSettings")
            {
                readTPSettings();
            }
            if (this.tabControl1.SelectedTab.Name == "TPModes")
            {
                readTPModes();
            }
            if (this.tabControl1.SelectedTab.Name == "TPSymbolControl")
            {
                readTPSymbolControl();
            }
            if (this.tabControl1.SelectedTab.Name == "TPUserPattern")
            {
                readTPUserPattern();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote0")
            {
                readTPRemote0();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote1")
            {
                readTPRemote1();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote2")
            {
                readTPRemote2();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote3")
            {
                readTPRemote3();
            }
            if (this.tabControl1.SelectedTab.Name == "TPRemote4")
            {
                readTPRemote4();
            }
            if (this.tabControl1.SelectedTab.Name == "TPCO2")
            {
                readTPCO2();
            }
            if (this.tabControl1.SelectedTab.Name == "TPBL")
            {
                readBacklight();
            }

            if (this.tabControl1.SelectedTab.Name == "TPTPG")
            {
                readTPG();
            }

            if (this.tabControl1.SelectedTab.Name == "TPAI")
            {
                readTPAI();
            }
            // Set again only after whichever reader ran has finished.
            allowwrite = true;
        }



    }
}
