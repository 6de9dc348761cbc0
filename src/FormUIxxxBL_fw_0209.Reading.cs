/*
 * Reads device registers through a Modbus driver, shows them on the form and writes settings back
 * from control handlers. Tab readers and button handlers follow one pattern:
 * CreateAndRegisterVariables selects a register, mDriver.UpdateItem(mStatusItem) fetches it and
 * mStatus.GetInt64 returns the value. Writes set a raw value on mStatus and call
 * mDriver.WriteItem, or go through SetValue and SetMaskValue. ReadingTimer_Tick polls live values
 * through Register and Popis objects while holding a lock on the form, and the Leave handlers take
 * the same lock around SetValue. The shared allowwrite flag is cleared while controls are filled
 * from the device, so change handlers such as CbBaudrate_SelectedIndexChanged don't write loaded
 * values back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0209 : Form
    {
        /// <summary>
        /// Fills the TPG tab controls from registers 22, 46, 47, 59 and, twice, 55. It uses the
        /// shared mStatus/mStatusItem pair, so each read must finish before the next
        /// CreateAndRegisterVariables call replaces the register.
        /// </summary>
        private void readTPG()
        {
            // Setting the radio buttons raises their change events, and handlers that check
            // allowwrite skip writing while it is false.
            allowwrite = false;
            //STATUS
            CreateAndRegisterVariables(22);// STATUS adresa 22d
            // UpdateItem must run after CreateAndRegisterVariables and before GetInt64, otherwise
            // mStatus still holds the previous register's value.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long status = mStatus.GetInt64(ValueSelection.Scaled, out attributes);
            if ((status & 4) > 0) { Rb_TPG_Presence.Checked = true; }
            if ((status & 8) > 0) { Rb_TPG_DayNight.Checked = true; }
            // When bits 4 and 8 are both set, Analog is checked last and ends up selected. When
            // neither bit is set, the radio buttons keep their current state.
            if (((status & 4) > 0) & ((status & 8) > 0)) { Rb_TPG_Analog.Checked = true; }
            allowwrite = true;

            CreateAndRegisterVariables(46);// MIN čas 46d
            mDriver.UpdateItem(mStatusItem);
            long value1 = mStatus.GetInt64(ValueSelection.Scaled, out attributes);
            // value1 is divided by 100.0, so the fraction is kept; raw 1234 displays as 12.34.
            double decimalvalue1 = Convert.ToDouble(value1 / 100.0);
            Tb_TPG_MinTime.Text = string.Format("{0:F2}", decimalvalue1);

            CreateAndRegisterVariables(47);// MAX čas 47d
            mDriver.UpdateItem(mStatusItem);
            long value2 = mStatus.GetInt64(ValueSelection.Scaled, out attributes);
            double decimalvalue2 = Convert.ToDouble(value2 / 100.0);
            Tb_TPG_MaxTime.Text = string.Format("{0:F2}", decimalvalue2);

            CreateAndRegisterVariables(55);// znaménko času 55d / crop=15
            mDriver.UpdateItem(mStatusItem);
            status = mStatus.GetInt64(ValueSelection.Scaled, out attributes);
            // Only the low nibble of register 55 is used. Values 0 to 2 set the text, and any
            // other value leaves the previous text in place.
            if ((status & 15) == 0) { Tb_TPG_TimeDecPlaces.Text = "0"; }
            if ((status & 15) == 1) { Tb_TPG_TimeDecPlaces.Text = "1"; }
            if ((status & 15) == 2) { Tb_TPG_TimeDecPlaces.Text = "2"; }

            CreateAndRegisterVariables(59);// krok času 59d MSB
            mDriver.UpdateItem(mStatusItem);
            long TimeStep = mStatus.GetInt64(ValueSelection.Scaled, out attributes);
            // The step is held in the high byte of register 59 in hundredths. For example, raw
            // 0x1E05 gives (0x1E00 >> 8) = 30, so 0.30 is shown.
            double timeStep = (Convert.ToDouble((TimeStep & 0xFF00)>>8)) / 100.0;
            Tb_TPG_TimeStep.Text = string.Format("{0:F2}", timeStep);

            CreateAndRegisterVariables(55);// krok času 55d MSB
            mDriver.UpdateItem(mStatusItem);
            long TimeStepMin = mStatus.GetInt64(ValueSelection.Scaled, out attributes);
            // Register 55 is read again, this time for its high byte, which is shown unscaled. For
            // example, raw 0x0F02 shows 15 minutes, while its low nibble 2 went to the
            // decimal-places box above.
            double value4 = (Convert.ToDouble((TimeStepMin & 0xFF00) >> 8));
            TPG_Step_Minutes.Text = value4.ToString();


        }
        /// <summary>
        /// Decodes the RS485 parity and stop-bit settings from the register held in
        /// serialportsettings into the two combo boxes.
        /// </summary>
        private void serialport()
        {
            //načítam info o RS485

            CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long settings = mStatus.GetInt64(ValueSelection.Scaled, out attributes);

            if ((settings & 0x01) > 0) { Cb_Settings_SerialPort_Parity.Text = "Even"; }
            // When bits 0x01 and 0x10 are both set, Mark is assigned after Even and wins.
            if ((settings & 0x10) > 0) { Cb_Settings_SerialPort_Parity.Text = "Mark"; }
            // Parity None is chosen when neither parity bit is set; it is tested last so it
            // overrides the bit checks above.
            if ((settings & 0x11) == 0) { Cb_Settings_SerialPort_Parity.Text = "None"; }

            // Bit 0x02 alone selects the stop bits, so exactly one of these two lines takes
            // effect.
            if ((settings & 0x02) > 0) { Cb_Settings_SerialPort__StopBits.Text = "Two"; }
            if ((settings & 0x02) == 0) { Cb_Settings_SerialPort__StopBits.Text = "One"; }

        }
        /// <summary>
        /// Sorts each of seven labelled blocks of SCHEDULE in place. Each block holds six pairs: an
        /// even index is the sort key and the following odd index is its value. The blocks start at
        /// 54, 66, 78, 90, 102, 114 and 126 and are 12 slots apart, so the last block ends at index
        /// 137.
        /// </summary>
        private void sortprogram()
        {
            //pondelok
            for (int j = 1; j < 11; j ++)
            {
                // idx steps through 54, 56, 58, 60 and 62, and each step compares idx with idx+2,
                // so the pair at 64/65 takes part without being the left side of a comparison.
                for (int idx = 54; idx < 64; idx += 2)
                {
                    // Strict greater-than leaves pairs with equal keys in their current order. The
                    // value at idx+1 is swapped together with its key, so pairs never separate.
                    if (SCHEDULE[idx] > SCHEDULE[idx + 2])
                    {
                        long storage = SCHEDULE[idx + 2];
                        long storagevalue = SCHEDULE[idx + 3];
                        SCHEDULE[idx + 2] = SCHEDULE[idx];
                        SCHEDULE[idx] = storage;
                        SCHEDULE[idx + 3] = SCHEDULE[idx + 1];
                        SCHEDULE[idx + 1] = storagevalue;
                    }
                }
                // Together with the loop's own increment, j takes the values 1, 3, 5, 7 and 9.
                // That gives five bubble passes, enough to sort six pairs, because each pass moves
                // the largest remaining key to the end.
                j += 1;
            }//hotovo pondelok

            //utorok
            for (int j = 1; j < 11; j++)
            {
                for (int idx = 66; idx < 76; idx += 2)
                {
                    if (SCHEDULE[idx] > SCHEDULE[idx + 2])
                    {
                        long storage = SCHEDULE[idx + 2];
                        long storagevalue = SCHEDULE[idx + 3];
                        SCHEDULE[idx + 2] = SCHEDULE[idx];
                        SCHEDULE[idx] = storage;
                        SCHEDULE[idx + 3] = SCHEDULE[idx + 1];
                        SCHEDULE[idx + 1] = storagevalue;
                    }
                }
                j += 1;
            }//hotovo utorok
             //streda
            for (int j = 1; j < 11; j++)
            {
                for (int idx = 78; idx < 88; idx += 2)
                {
                    if (SCHEDULE[idx] > SCHEDULE[idx + 2])
                    {
                        long storage = SCHEDULE[idx + 2];
                        long storagevalue = SCHEDULE[idx + 3];
                        SCHEDULE[idx + 2] = SCHEDULE[idx];
                        SCHEDULE[idx] = storage;
                        SCHEDULE[idx + 3] = SCHEDULE[idx + 1];
                        SCHEDULE[idx + 1] = storagevalue;
                    }
                }
                j += 1;
            }//hotovo streda
             //štvrtok
            for (int j = 1; j < 11; j++)
            {
                for (int idx = 90; idx < 100; idx += 2)
                {

                    if (SCHEDULE[idx] > SCHEDULE[idx + 2])
                    {
                        long storage = SCHEDULE[idx + 2];
                        long storagevalue = SCHEDULE[idx + 3];
                        SCHEDULE[idx + 2] = SCHEDULE[idx];
                        SCHEDULE[idx] = storage;
                        SCHEDULE[idx + 3] = SCHEDULE[idx + 1];
                        SCHEDULE[idx + 1] = storagevalue;
                    }
                }
                j += 1;
            }//hotovo	 štvrtok

            //piatok
            for (int j = 1; j < 11; j += 1)
            {
                for (int idx = 102; idx < 112; idx += 2)
                {

                    if (SCHEDULE[idx] > SCHEDULE[idx + 2])
                    {
                        long storage = SCHEDULE[idx + 2];
                        long storagevalue = SCHEDULE[idx + 3];
                        SCHEDULE[idx + 2] = SCHEDULE[idx];
                        SCHEDULE[idx] = storage;
                        SCHEDULE[idx + 3] = SCHEDULE[idx + 1];
                        SCHEDULE[idx + 1] = storagevalue;
                    }
                }
                j += 1;
            }//hotovo piatok

            //sobota
            for (int j = 1; j < 11; j++)
            {
                for (int idx = 114; idx < 124; idx += 2)
                {

                    if (SCHEDULE[idx] > SCHEDULE[idx + 2])
                    {
                        long storage = SCHEDULE[idx + 2];
                        long storagevalue = SCHEDULE[idx + 3];
                        SCHEDULE[idx + 2] = SCHEDULE[idx];
                        SCHEDULE[idx] = storage;
                        SCHEDULE[idx + 3] = SCHEDULE[idx + 1];
                        SCHEDULE[idx + 1] = storagevalue;
                    }
                }
                j += 1;
            }//hotovo  sobota

            //nedela
            for (int j = 1; j < 11; j++)
            {
                for (int idx = 126; idx < 136; idx += 2)
                {

                    if (SCHEDULE[idx] > SCHEDULE[idx + 2])
                    {
                        long storage = SCHEDULE[idx + 2];
                        long storagevalue = SCHEDULE[idx + 3];
                        SCHEDULE[idx + 2] = SCHEDULE[idx];
                        SCHEDULE[idx] = storage;
                        SCHEDULE[idx + 3] = SCHEDULE[idx + 1];
                        SCHEDULE[idx + 1] = storagevalue;
                    }
                }
                j += 1;
            }//hotovo  nedela
        }

        /// <summary>
        /// Writes the value 1 (from the longvalue field) raw to the statusLSB register.
        /// </summary>
        private void iniceprom()
        {
            longvalue = 1;
            CreateAndRegisterVariables(statusLSB);

            RuntimeValueAttributes attributess;
            long valuestatus;
            // No UpdateItem precedes this read. It serves only to obtain the attributes that
            // SetInt64Value requires, and the value itself is replaced on the next line.
            valuestatus = mStatus.GetInt64(ValueSelection.Scaled, out attributess);
            valuestatus = longvalue;
            mStatus.SetInt64Value(ValueSelection.Raw, valuestatus, attributess, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
        }

        //***********************************************************
        //Cyklicke čitanie hodnot zo zariadenia a zobrazovanie na display
        //***********************************************************
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register sluzba = new Register(channel, realadresamoduluUI, 1);
            Popis sluzbapopis = new Popis();

            // The form is the lock object, and it is the same one taken by the TbRemote2Max_Leave
            // and TbRemote4Min_Leave handlers around SetValue. It is released only at the end of
            // the tick.
            System.Threading.Monitor.Enter(this);
            sluzba.Update(channel, realadresamoduluUI, 3);//STATUS
            Register initRegister = new Register(channel, realadresamoduluUI, 2);
            // The connection indicator follows the ErrorValue from the register 3 read just above.
            if (sluzba.ErrorValue == 1) { toolStripStatusSTATUS.BackColor = Color.Red; toolStripStatusSTATUS.Text = "Disconnected!"; }
            else { toolStripStatusSTATUS.BackColor = Color.Transparent; toolStripStatusSTATUS.Text = "Connected..."; }

            // Bit 0x0100 of register 2 shows the EEPROM init indicator; 0x0800 or 0x1000
            // of register 3 shows the write-lock indicator.
            if ((initRegister.LongValue & 0x0100) == 0) { PictureInit.Visible = false; } else { PictureInit.Visible = true; }//eeprom INIT
            if (((sluzba.LongValue & 0x0800) == 0) & ((sluzba.LongValue & 0x1000) == 0)) { PictureWriteLock.Visible = false; } else { PictureWriteLock.Visible = true; }//zapis do EEPROMa

            sluzba.Update(channel, realadresamoduluUI, 1000);//uptime
            uptime = Convert.ToInt64(sluzba.LongValue);
            sluzba.Update(channel, realadresamoduluUI, 1001);//uptime
            // Register 1000 is the low word of the uptime and 1001 the high word. For example, 16
            // and 2 give 2*65536 + 16 = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(sluzba.LongValue << 16));

            sluzba.Update(channel, realadresamoduluUI, 9);//eeprom index sprava
            PictureEepromWrite.Text = sluzba.LongValue.ToString();//PictureEepromWrite

            sluzba.Update(channel, realadresamoduluUI, 10);//vstup status
            // Bits 0 to 2 of register 10 drive DI1, DI2 and Push. Each state is also passed to
            // sluzbapopis as "1" or "0" at slots 3, 4 and 5; slots 0 and 1 hold the relays further
            // down.
            if ((sluzba.LongValue & 0x01) > 0) { BtDI1.BackColor = Color.LightGreen; sluzbapopis.Update(channel, realadresamoduluUI, "1", 3); }
            else { BtDI1.BackColor = Color.Empty; sluzbapopis.Update(channel, realadresamoduluUI, "0", 3); }
            if ((sluzba.LongValue & 0x02) > 0) { BtDI2.BackColor = Color.LightGreen; sluzbapopis.Update(channel, realadresamoduluUI, "1", 4); }
            else { BtDI2.BackColor = Color.Empty; sluzbapopis.Update(channel, realadresamoduluUI, "0", 4); }
            if ((sluzba.LongValue & 0x04) > 0) { BtPush.BackColor = Color.LightGreen; sluzbapopis.Update(channel, realadresamoduluUI, "1", 5); }
            else { BtPush.BackColor = Color.Empty; sluzbapopis.Update(channel, realadresamoduluUI, "0", 5); }


            // Latch bits 8 to 10 are painted only while the tab at index 2 is selected, so the
            // buttons keep their last colours on other tabs.
            if (tabControl1.SelectedIndex == 2)//latch stav (digital tab)
            {
                if ((sluzba.LongValue & 0x0100) > 0) { BtLatchDI1.BackColor = Color.LightGreen; }
                else { BtLatchDI1.BackColor = Color.Empty; }
                if ((sluzba.LongValue & 0x0200) > 0) { BtLatchDI2.BackColor = Color.LightGreen; }
                else { BtLatchDI2.BackColor = Color.Empty; }
                if ((sluzba.LongValue & 0x0400) > 0) { BtLatchPush.BackColor = Color.LightGreen; }
                else { BtLatchPush.BackColor = Color.Empty; }
            }

            sluzba.Update(channel, realadresamoduluUI, 7);//výstup stav
            // Relay 1 is taken from bit 0 of the output status register 7.
            if ((sluzba.LongValue & 0x01) > 0) { BTRelay1.BackColor = Color.LightGreen; sluzbapopis.Update(channel, realadresamoduluUI, "1", 0); }
            else { BTRelay1.BackColor = Color.Empty; sluzbapopis.Update(channel, realadresamoduluUI, "0", 0); }
            if ((sluzba.LongValue & 0x02) > 0) { BtRelay2.BackColor = Color.LightGreen; sluzbapopis.Update(channel, realadresamoduluUI, "1", 1); }
            else { BtRelay2.BackColor = Color.Empty; sluzbapopis.Update(channel, realadresamoduluUI, "0", 1); }

            sluzba.Update(channel, realadresamoduluUI, 11);// tepelnost temperature
            // The cast to short sign-extends the 16-bit register. ~value + 1 negates it, and
            // dividing by -100 restores the sign in hundredths. For example, raw 0xFF9C becomes
            // -100, then 100, then -1.00°C.
            long value = (short)sluzba.LongValue;
            double decimalvalue = Convert.ToDouble(~value + 1) / -100;
            TbTimeSetTemp.Text = string.Format("{0:F2}", decimalvalue) + "°C";
            sluzbapopis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", decimalvalue), 6);

            sluzba.Update(channel, realadresamoduluUI, 17);//aktualna temperature
            long value1 = (short)sluzba.LongValue;
            double decimalvalue1 = Convert.ToDouble(~value1 + 1) / -100;
            TbTimeActualTemp.Text = string.Format("{0:F2}", decimalvalue1) + "°C";
            sluzbapopis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", decimalvalue1), 7);

            sluzba.Update(channel, realadresamoduluUI, 18);//tepelnost vlhkost
            // Humidity has no short cast, so it is treated as unsigned hundredths. For example,
            // raw 4550 shows 45.50%.
            long value2 = (sluzba.LongValue);
            double decimalvalue2 = Convert.ToDouble(value2) / 100;
            TbRHSetRH.Text = string.Format("{0:F2}", decimalvalue2) + "%";
            sluzbapopis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", decimalvalue2), 8);

            sluzba.Update(channel, realadresamoduluUI, 19);//aktualna vlhkost
            long value3 = (sluzba.LongValue);
            double decimalvalue3 = Convert.ToDouble(value3) / 100;
            TbRHActualRH.Text = string.Format("{0:F2}", decimalvalue3) + "%";
            sluzbapopis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", decimalvalue3), 9);

            //CO2 registre TPCO2
            sluzba.Update(channel, realadresamoduluUI, 200);//ActualCO2ppm Ná 200
            long value4 = (sluzba.LongValue);
            double decimalvalue4 = Convert.ToDouble(value4);
            // The display uses F0, while slot 10 receives the F2 text. For example, raw 812 shows
            // "812 ppm" on screen and "812.00" in the description value.
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", decimalvalue4) + " ppm";
            sluzbapopis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", decimalvalue4), 10);

            sluzba.Update(channel, realadresamoduluUI, 201);//ActualCO2percent Ná 201
            long value5 = (sluzba.LongValue);
            double decimalvalue5 = Convert.ToDouble(value5);
            Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", decimalvalue5) + " %";
            sluzbapopis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", decimalvalue5), 11);

            //RTC

            sluzba.Update(channel, realadresamoduluUI, rtcsekundy + 1);//sekundy a minuty
            // The register is BCD: seconds sit in the low byte and minutes in the high byte. For
            // example, 0x4537 gives seconds 3*10+7 = 37 and minutes 4*10+5 = 45.
            long sekundy = sluzba.LongValue & 0x000F;
            long sekundydesiatky = (sluzba.LongValue & 0x00F0) >> 4;
            double valuen = sekundy + (sekundydesiatky * 10);
            // Seconds and minutes are padded to two digits here, but hours are not padded when
            // TbTime is built below.
            if (valuen < 10) { cassec = "0" + System.Convert.ToString(valuen); } else { cassec = System.Convert.ToString(valuen); }

            long minuty = (sluzba.LongValue & 0x0F00) >> 8;
            long minutydesiatky = (sluzba.LongValue & 0xF000) >> 12;
            double valuea = minuty + (minutydesiatky * 10);
            if (valuea < 10) { casmin = "0" + System.Convert.ToString(valuea); } else { casmin = System.Convert.ToString(valuea); }

            sluzba.Update(channel, realadresamoduluUI, rtchodiny + 1);//hodiny
            long hodiny = (sluzba.LongValue & 0x000F);
            long hodinydesiatky = (sluzba.LongValue & 0x00F0) >> 4;
            double valueh = hodiny + (hodinydesiatky * 10);
            TbTime.Text = System.Convert.ToString(valueh) + ":" + casmin + ":" + cassec;

            sluzba.Update(channel, realadresamoduluUI, rtcden + 1);//DEN
            // The weekday is a BCD value in the high byte, while the date and year registers use
            // the low byte and the month register the high byte.
            long DEN = (sluzba.LongValue & 0x0F00) >> 8;
            long DENdesiatky = (sluzba.LongValue & 0xF000) >> 12;
            double valued = DEN + (DENdesiatky * 10);

            sluzba.Update(channel, realadresamoduluUI, rtcdatum + 1);//datum
            long DATUM = (sluzba.LongValue & 0x000F);
            long DATUMdesiatky = (sluzba.LongValue & 0x00F0) >> 4;
            double valuedd = DATUM + (DATUMdesiatky * 10);

            sluzba.Update(channel, realadresamoduluUI, rtcmesic + 1);//mesic
            long MESIC = (sluzba.LongValue & 0x0F00) >> 8;
            long MESICdesiatky = (sluzba.LongValue & 0xF000) >> 12;
            double valuemm = MESIC + (MESICdesiatky * 10);

            sluzba.Update(channel, realadresamoduluUI, rtcrok + 1);//rok
            long ROK = (sluzba.LongValue & 0x000F);
            long ROKdesiatky = (sluzba.LongValue & 0x00F0) >> 4;
            double valueyy = ROK + (ROKdesiatky * 10);

            // Weekday values 1 to 7 map to Monday through Sunday, and any other value leaves TbDay
            // unchanged.
            if (valued == 1) { TbDay.Text = "Monday"; }
            else if (valued == 2) { TbDay.Text = "Tuesday"; }
            else if (valued == 3) { TbDay.Text = "Wednesday"; }
            else if (valued == 4) { TbDay.Text = "Thursday"; }
            else if (valued == 5) { TbDay.Text = "Friday"; }
            else if (valued == 6) { TbDay.Text = "Saturday"; }
            else if (valued == 7) { TbDay.Text = "Sunday"; }

            // Produces day.month.year, with the BCD year byte added to 2000. For example, a date
            // byte of 0x15 and a month byte of 0x12 give "15.12." followed by the year.
            TbDate.Text = Convert.ToString(valuedd.ToString() + "." + valuemm.ToString() + ".") + Convert.ToString(2000 + valueyy);

            //synchronizácia PCčasu
            if (ChbSynchronizePCTime.Checked)
            {
                // The sync fields are refreshed from the PC clock on every tick while the checkbox
                // is ticked. Each field reads DateTime.Now separately.
                TbSynchronizeSeconds.Text = (System.DateTime.Now.Second.ToString().PadLeft(2, '0'));
                TbSynchronizeMinute.Text = (System.DateTime.Now.Minute.ToString().PadLeft(2, '0'));
                TbSynchronizeHour.Text = (System.DateTime.Now.Hour.ToString().PadLeft(2, '0'));
                TbSynchronizeHour.Text = (System.DateTime.Now.Hour.ToString());
                TbSynchronizeDaynumber.Text = ((System.DateTime.Now.Day.ToString()));
                TbSynchronizeMonth.Text = (System.DateTime.Now.Month.ToString());
                TbSynchronizeYear.Text = (System.DateTime.Now.Year.ToString());
                // DayOfWeek.ToString yields English names such as "Monday", the same text used for
                // TbDay above.
                CbSynchronizeDay.Text = (System.DateTime.Now.DayOfWeek.ToString());
            }

            //vonkajší senzor
            sluzba.Update(channel, realadresamoduluUI, 217);// vonkajšia teplota
            // The external temperature uses the same signed-hundredths conversion as registers 11
            // and 17, and its text goes to slot 12.
            long value11 = (short)sluzba.LongValue;
            double decimalvalue11 = Convert.ToDouble(~value11 + 1) / -100;
            TbActualExternalTemp.Text = string.Format("{0:F2}", decimalvalue11) + "°C";
            sluzbapopis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", decimalvalue11), 12);//ulozenie do values popisu

            System.Threading.Monitor.Exit(this);
            // DoEvents runs after the lock is released and lets pending UI messages be handled
            // before the next tick.
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Setting the minimum and maximum to the same size fixes the form at that size. The width
        /// gains FormMain.BorderWidth, but the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Passes mask 0xFFFF with value 0xFFFF for remote1symbols0. pictureBox1_Click passes
            // the same mask with value 0.
            SetMaskValue(0xFFFF, 0xFFFF, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0x0000, remote1symbols0);
        }

        /// <summary>
        /// Writes 0x0010 raw to the statusMSB register, waits one second, then reads statusMSB
        /// back. Bit 10 (0x0400) of the read-back value decides between OK and Failed. Only after
        /// OK, and only with ChbPt1000 ticked, does kalibruj run.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            //Init EEPROM
            long value = 0x0010;//init eeprom

            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attributess;
            long valueinit;
            valueinit = mStatus.GetInt64(ValueSelection.Scaled, out attributess);
            valueinit = value;
            mStatus.SetInt64Value(ValueSelection.Raw, valueinit, attributess, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);

            // Thread.Sleep runs on the UI thread, so the form does not respond for this second.
            System.Threading.Thread.Sleep(1000);

            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            string er = mStatus.GetInt64(ValueSelection.Scaled, out attributess, ValueTransformation.Overrange).ToString();
            if ((Convert.ToInt32(er) & (1 << 10)) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                if (ChbPt1000.Checked)
                {
                    kalibruj();
                }
            }
            else { TbInitialization.AppendText("Initialization eeprom: Failed!\r\n"); }
        }

        /// <summary>
        /// Steps a ModComTool.Calib resistance source through 0 Ω and 1600 Ω. At each step it sets
        /// bit 0x0080 of register 2 and then writes 0x0008 or 0x0040 to it. It then sets 975.6 Ω
        /// and checks register 216 against -621 hundredths.
        /// </summary>
        private void kalibruj()
        {

            kalibrator = new ModComTool.Calib();

            string message = "Connect calibrator on clips AI1 - AGND!";
            string caption = "Connect calibrator";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // Displays the MessageBox.
            DialogResult resul = MessageBox.Show(message, caption, buttons);





            TbInitialization.AppendText("Calibrating...test\r\n");
            kalibrator.SET("R", 0);//nastav calibrator na 0ohm

            // The sleeps give the calibrator output and the device reading time to settle before
            // each register write. Shortening them changes when the device samples.
            System.Threading.Thread.Sleep(3000);
            SetMaskValue(0x0080, 0x0080, 2);//zapis hodnotu pri nastavenom calibratore

            System.Threading.Thread.Sleep(4000);
            SetMaskValue(0xFFFF, 0x0008, 2);

            System.Threading.Thread.Sleep(3000);
            kalibrator.SET("R", 1600);//nastav calibrator na 1600ohm

            System.Threading.Thread.Sleep(3000);
            SetMaskValue(0x0080, 0x0080, 2);//zapis hodnotu pri nastavenom calibratore

            System.Threading.Thread.Sleep(4000);
            SetMaskValue(0xFFFF, 0x0040, 2);

            System.Threading.Thread.Sleep(3000);
            kalibrator.SET("R", 975.6);//nastav calibrator na 975.6ohm (-6.25°C)

            System.Threading.Thread.Sleep(3000);
            CreateAndRegisterVariables(216);// teplota 216d
            mDriver.UpdateItem(mStatusItem);
            double value2 = (short)(mStatus.GetInt64(ValueSelection.Scaled, out attributes));
            // value3 is the absolute deviation in hundredths, and value31 the signed deviation in
            // degrees. For example, raw -640 gives value3 = 19, which is OK because it is below
            // 30, and value5 = "-0.19".
            double value3 = Math.Abs((value2) + 621);
            double value31 = (value2) + 621;
            value31 = value31 / 100.0;
            string value5 = string.Format("{0:F2}", value31);
            if (value3 < 30)
            {
                TbInitialization.AppendText("AI1 (PT1000 -6,25°C)\tDev. pieces: " + value3.ToString() + "\tDevi. range: " + value5 + "°C\t|OK|\r\n");
            }
            else
            {
                TbInitialization.AppendText("AI1 (PT1000 -6,25°C)\tDev. pieces: " + value3.ToString() + "\tDevi. range: " + value5 + "°C\t|BAD|\r\n");
            }
        }

        /// <summary>
        /// Writes only when allowwrite is true, so filling the combo from the device does not
        /// trigger a write.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Baud texts map to codes 0x0A to 0x11. Text matching none of them leaves br at
                // its previous value.
                if (CbBaudrate.Text == "1200") { br = 0x0A; }
                if (CbBaudrate.Text == "2400") { br = 0x0B; }
                if (CbBaudrate.Text == "4800") { br = 0x0C; }
                if (CbBaudrate.Text == "9600") { br = 0x0D; }
                if (CbBaudrate.Text == "19200") { br = 0x0E; }
                if (CbBaudrate.Text == "38400") { br = 0x0F; }
                if (CbBaudrate.Text == "57600") { br = 0x10; }
                if (CbBaudrate.Text == "115200") { br = 0x11; }
                // The code goes into the high byte with mask 0xFF00. For example, 9600 gives 0x0D,
                // which is written as 0x0D00.
                ushort value = (ushort)(br << 8);

                SetMaskValue(0xFF00, value, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the first test holds and the second fails, so x lies
                // in (-200, 199.99]. For example, 12.5 is accepted, while -200 and 250 are
                // rejected.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // The text is scaled to hundredths, and Convert.ToInt64 rounds the product to
                    // the nearest integer. For example, 12.5 is written as 1250 to maxremote2.
                    Int64 bindvalue = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(bindvalue, maxremote2);
                    // lastvalue holds the last accepted text. A rejected or unparsable entry
                    // restores it.
                    lastvalue = Tb_Rem2_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string messageo = "Only number (-199,99 -> +199,99)";
                    string captiono = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttonso = MessageBoxButtons.OK;
                    DialogResult resulto = MessageBox.Show(messageo, captiono, buttonso);
                    Tb_Rem2_Max.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string messageo = "Only number (-199,99 -> +199,99)";
                string captiono = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttonso = MessageBoxButtons.OK;
                DialogResult resulto = MessageBox.Show(messageo, captiono, buttonso);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Uses the same (-200, 199.99] range check and ×100 scaling as TbRemote2Max_Leave, writing
        /// to minremote4. On rejection only the message box is shown, and the typed text stays in
        /// the box.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 bindvalue = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(bindvalue, minremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string messageo = "Only number (-199,99 -> +199,99)";
                    string captiono = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttonso = MessageBoxButtons.OK;
                    DialogResult resulto = MessageBox.Show(messageo, captiono, buttonso);
                }

            }
            catch (Exception)
            {
                string messageo = "Only number (-199,99 -> +199,99)";
                string captiono = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttonso = MessageBoxButtons.OK;
                DialogResult resulto = MessageBox.Show(messageo, captiono, buttonso);
            }
        }

        /// <summary>
        /// Picks the reader by the selected tab's Name string. A tab name not listed here loads
        /// nothing. allowwrite is reset to true after the reader returns, even though readTPG has
        /// already set it to true itself.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            if (tabControl1.SelectedTab.Name == "TPTemperature") { readTPTemperature(); }
            if (tabControl1.SelectedTab.Name == "TPHumidity") { readTPHumidity(); }
            if (tabControl1.SelectedTab.Name == "TPDigital") { readTPDigital(); }
            if (tabControl1.SelectedTab.Name == "TPSettings") { readTPSettings(); }
            if (tabControl1.SelectedTab.Name == "TPModes") { readTPModes(); }
            if (tabControl1.SelectedTab.Name == "TPSymbolControl") { readTPSymbolControl(); }
            if (tabControl1.SelectedTab.Name == "TPUserPattern") { readTPUserPattern(); }
            if (tabControl1.SelectedTab.Name == "TPRemote0") { readTPRemote0(); }
            if (tabControl1.SelectedTab.Name == "TPRemote1") { readTPRemote1(); }
            if (tabControl1.SelectedTab.Name == "TPRemote2") { readTPRemote2(); }
            if (tabControl1.SelectedTab.Name == "TPRemote3") { readTPRemote3(); }
            if (tabControl1.SelectedTab.Name == "TPRemote4") { readTPRemote4(); }
            if (tabControl1.SelectedTab.Name == "TPCO2") { readTPCO2(); }
            if (tabControl1.SelectedTab.Name == "TPBL") { readBacklight(); }
            if (tabControl1.SelectedTab.Name == "TPTPG") { readTPG(); }
            if (tabControl1.SelectedTab.Name == "TPAI") { readTPAI(); }
            allowwrite = true;
        }
    }
}
