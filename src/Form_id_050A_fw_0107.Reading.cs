/*
 * Polls a controller module over `channel` at address `realadresamodulu` and shows what it reads
 * on this form, and writes a few settings back to it. `ReadingTimer_Tick` reuses one `Register`
 * object and retargets it with `Update` for each register, decoding bit flags, packed bytes, BCD
 * clock fields and signed hundredths into UI text. It also passes many values to `popis.Update`
 * along with a slot index. Handlers that write to the module or need the user to type switch
 * `ReadingTimer` off first, so the tick cannot run into them. `temperature` and `fanmode` read
 * blocks of registers with `CreateAndRegisterVariables100`, refresh them with
 * `mDriver.UpdateItem(mStatusItem)`, and read the results by index from `m100Variables`.
 */
using System.Windows.Forms;
using System;

namespace Caldelio
{

    public partial class Form_id_050A_fw_0107 : Form
    {

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The base expanded size is applied first. The service user then gets a second, taller
            // resize, so that the initialization group box fits below the rest of the form.
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 640);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Shrinks the form back to the narrow view and swaps the visibility of the two size
        /// buttons. It hides the initialization group whichever user is logged in, so the group
        /// never stays visible in the narrow layout.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Runs a full polling pass on each timer tick. It creates one `Register` for register 3
        /// (status) and one for register 2 (init flags), then calls `Update` on the same
        /// `UnitStatus` object with each new register number. After each `Update`, `LongValue`
        /// holds only the latest register, so every decode must happen before the next `Update`
        /// call.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register UnitStatus = new Register(channel, realadresamodulu, 3);
            Register init = new Register(channel, realadresamodulu, 2);
            Popis popis = new Popis();
            // An `ErrorValue` of 1 from the first read marks the link as down. The rest of the
            // tick still runs and decodes whatever `LongValue` holds.
            if (UnitStatus.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // ************************* STATUS REGISTER *******************************
            if ((init.LongValue & 0x100) == 0)
            {
                // Bit 8 (0x100) of register 2 controls the INIT indicator, and bit 15 (0x8000) of
                // register 3 controls the commissioning indicator.
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
            if ((UnitStatus.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            //***********************  INPUTS  **********************************
            UnitStatus.Update(channel, realadresamodulu, 7);
            // Register 7 packs the inputs and outputs. Bit 8 is DI1, bit 9 is DI2, bit 0 is the
            // heating output and bit 1 is the cooling output. Each state also goes to `popis` as
            // "1" or "0" in slots 0 to 3.
            if ((UnitStatus.LongValue & 0x100) > 0)
            {
                btdi1.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI1.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                btdi1.BackColor = System.Drawing.Color.Empty;
                BtInputsDI1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 0);
            }
            if ((UnitStatus.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                btdi2.BackColor = System.Drawing.Color.Empty;
                BtInputsDI2.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 1);
            }
            if ((UnitStatus.LongValue & 0x1) > 0)
            {
                btoutheat.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                btoutheat.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 2);
            }
            if ((UnitStatus.LongValue & 0x2) > 0)
            {
                btoutcool.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                btoutcool.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamodulu, "0", 3);
            }

            //*******************************************************************
            //*****************  CO2 value   **************************************

            UnitStatus.Update(channel, realadresamodulu, 30);
            // Register 30 holds the CO2 level as a whole number of ppm, so format F0 shows it with
            // no decimals.
            Int64 co2value = UnitStatus.LongValue;
            double lco2value = Convert.ToDouble(co2value);
            Tb_CO2_ActualCO2ppm.Text = String.Format("{0:F0}", lco2value) + " ppm";

            //*****************  LATCH V KARTĚ   **************************************

            if (tabControl1.SelectedIndex == 5)
            {
                // Register 32 is read only while tab index 5 is selected, which saves that read on
                // every other tab. Its bits 0 and 1 drive the DI1 and DI2 latch buttons.
                UnitStatus.Update(channel, realadresamodulu, 32);
                if ((UnitStatus.LongValue & 0x1) > 0)
                {
                    BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }
                if ((UnitStatus.LongValue & 0x2) > 0)
                {
                    BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = System.Drawing.Color.Empty;
                }
            }

            //******************************************************************************************************
            //**********************************  ČTENÍ AKT.DATUMU A ČASU *******************************************
            UnitStatus.Update(channel, realadresamodulu, 49);
            // Register 49 holds the seconds in BCD in its low byte and the minutes in its high
            // byte. Each nibble is one decimal digit. For example, 0x3045 gives 5 + 4*10 = 45
            // seconds and 0 + 3*10 = 30 minutes.
            double rtcsec1 = ((UnitStatus.LongValue) & 0x000F);
            double rtcsec10 = ((UnitStatus.LongValue >> 4) & 0x000F) * 10;
            double sekundy = (rtcsec1 + rtcsec10);
            // Padding to two digits keeps the clock text fixed width, so 7 seconds displays as
            // "07".
            cassec = Convert.ToString(sekundy).PadLeft(2, '0');
                
            double rtcmin1 = ((UnitStatus.LongValue >> 8) & 0x000F);
            double rtcmin10 = ((UnitStatus.LongValue >> 12) & 0x000F) * 10;
            double minuty = (rtcmin1 + rtcmin10);
            casmin = Convert.ToString(minuty).PadLeft(2, '0');

            // Register 50 holds the hours in BCD in its low byte. Its high byte, decoded the same
            // way, holds the weekday number used below.
            UnitStatus.Update(channel, realadresamodulu, 50);
            double rtchod1 = ((UnitStatus.LongValue) & 0x000F);
            double rtchod10 = ((UnitStatus.LongValue >> 4) & 0x000F) * 10;
            double hodiny = (rtchod1 + rtchod10);
            cashod = Convert.ToString(hodiny).PadLeft(2, '0');
            Tb_RTC_Time.Text = cashod + ":" + casmin + ":" + cassec;

            // The weekday is built from both nibbles of the high byte of register 50. For example,
            // 0x0514 gives weekday 5, which is Friday, and hour 14.
            double rtcday10 = ((UnitStatus.LongValue >> 8) & 0x000F) + (((UnitStatus.LongValue >> 12) & 0x000F) * 10);

            UnitStatus.Update(channel, realadresamodulu, 51);
            // Register 51 holds the day of the month in BCD in its low byte and the month in its
            // high byte. For example, 0x0315 gives day 15 and month 3.
            double rtcdate1 = ((UnitStatus.LongValue) & 0x000F);
            double rtcdate10 = ((UnitStatus.LongValue >> 4) & 0x000F) * 10;
            double rtcmonth1 = ((UnitStatus.LongValue >> 8) & 0x000F);
            double rtcmonth10 = ((UnitStatus.LongValue >> 12) & 0x000F) * 10;

            UnitStatus.Update(channel, realadresamodulu, 52);
            double rtcyear1 = ((UnitStatus.LongValue) & 0x000F);
            // Register 52 holds only the two-digit year in BCD, and 2000 is added to it when the
            // date text is built. Day and month are not padded, so the date shows as, for example,
            // "5.3." followed by the year.
            double rtcyear10 = ((UnitStatus.LongValue >> 4) & 0x000F) * 10;

            //**********************  Dni v týdnu *****************************
            
            if (rtcday10 == 1)
            {
                // Weekday values 1 to 7 map to Monday through Sunday. Any other value leaves the
                // previous day text in place.
                Tb_RTC_Day.Text = "Monday";
            }
            else if (rtcday10 == 2)
            {
                Tb_RTC_Day.Text = "Tuesday";
            }
            else if (rtcday10 == 3)
            {
                Tb_RTC_Day.Text = "Wednesday";
            }
            else if (rtcday10 == 4)
            {
                Tb_RTC_Day.Text = "Thursday";
            }
            else if (rtcday10 == 5)
            {
                Tb_RTC_Day.Text = "Friday";
            }
            else if (rtcday10 == 6)
            {
                Tb_RTC_Day.Text = "Saturday";
            }
            else if (rtcday10 == 7)
            {
                Tb_RTC_Day.Text = "Sunday";
            }
            
            //****************************************************************

            Tb_RTC_Date.Text = Convert.ToString((rtcdate10 + rtcdate1).ToString() + "." + (rtcmonth10 + rtcmonth1).ToString() + ".") + Convert.ToString(2000 + rtcyear10 + rtcyear1);

            // While the checkbox is ticked, each tick refills the synchronisation fields with the
            // PC's local time. Only seconds, minutes and hours are zero-padded. The weekday comes
            // from `DayOfWeek.ToString()`, which gives English names.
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

            //**********************************  ČTENÍ % VÝKONŮ ***************************************************
            UnitStatus.Update(channel, realadresamodulu, 8);
            // The low byte of register 8 is the heating output percentage. Casting to `sbyte`
            // makes values 128 to 255 show as negative, so 0xFF shows as -1. For example, register
            // 0x1432 gives 0x32 = 50% heating.
            Int64 heat = (Int16)(UnitStatus.LongValue) & 0xFF;
            sbyte heatoutput = (sbyte)heat;
            TbPIDHeat.Text = Convert.ToString(heatoutput) + "%";
            popis.Update(channel, realadresamodulu, Convert.ToString(heatoutput), 7);

            UnitStatus.Update(channel, realadresamodulu, 8);
            // Register 8 is read again and its high byte becomes the cooling percentage. The
            // `Int16` cast sign-extends, but the mask keeps only bits 8 to 15, and shifting right
            // by 8 gives 0 to 255. With 0x1432 this gives 0x14 = 20%.
            Int64 cool = (Int16)(UnitStatus.LongValue) & 0xFF00;
            cool >>= 8;
            sbyte coloutput = (sbyte)cool;
            TbPIDCool.Text = Convert.ToString(coloutput) + "%";
            popis.Update(channel, realadresamodulu, Convert.ToString(coloutput), 8);

            UnitStatus.Update(channel, realadresamodulu, 9);
            // The low byte of register 9 is the air valve output percentage. `UnitStatus` still
            // holds register 9 afterwards, and the communication-state checks that follow read its
            // high byte.
            Int64 voutput = (Int16)(UnitStatus.LongValue) & 0xFF;
            sbyte voutput1 = (sbyte)voutput;
            TbVAVoutput.Text = Convert.ToString(voutput1) + "%";
            popis.Update(channel, realadresamodulu, Convert.ToString(voutput1), 9);

            //*******************************************************************************************************
            //**********************************  ČTENÍ   STATUSU   KOMUNIKACE   *********************************************

            if ((UnitStatus.LongValue & 0x00) >> 8 == 0)
            {
                // The high byte of register 9 values 1, 2 and 3 map to Timeout, MB exception and
                // MB error. Each state is also sent to `popis` slot 10 as the matching digit.
                TbUCcommstate.Text = "OK";
                popis.Update(channel, realadresamodulu, "0", 10);
            }
            if ((UnitStatus.LongValue & 0xFF00) >> 8 == 1)
            {
                TbUCcommstate.Text = "Timeout";
                popis.Update(channel, realadresamodulu, "1", 10);
            }
            if ((UnitStatus.LongValue & 0xFF00) >> 8 == 2)
            {
                TbUCcommstate.Text = "MB exception";
                popis.Update(channel, realadresamodulu, "2", 10);
            }
            if ((UnitStatus.LongValue & 0xFF00) >> 8 == 3)
            {
                TbUCcommstate.Text = "MB error";
                popis.Update(channel, realadresamodulu, "3", 10);
            }

            //*******************************************************************************************************
            //*****************************  ČTENÍ AKTUALNÍ TEPLOTY ****************************************************

            UnitStatus.Update(channel, realadresamodulu, 21);
            // Register 21 holds the room temperature in signed hundredths of a degree. `~x + 1` is
            // two's-complement negation, and dividing by -100 flips the sign back, so the result
            // is raw/100. For example, raw 2150 gives 21.50°C, and raw 0xFF38 (Int16 -200) gives
            // 200 / -100 = -2.00°C.
            Int64 temp = (Int16)(UnitStatus.LongValue);
            double temp1 = Convert.ToDouble(~temp + 1) / (-100.0);
            TbActTemp.Text = String.Format("{0:F2}", temp1) + "°C";
            popis.Update(channel, realadresamodulu, String.Format("{0:F2}", temp1), 11);

            //*****************************  ČTENÍ VENKOVNÍ TEPLOTY ****************************************************

            UnitStatus.Update(channel, realadresamodulu, 22);
            // Register 22 holds the outside temperature and is decoded the same way as register
            // 21: signed hundredths, shown to two decimals.
            Int64 tout = (Int16)(UnitStatus.LongValue);
            double tout1 = Convert.ToDouble(~tout + 1) / (-100.0);
            TbOutsideTemp.Text = String.Format("{0:F2}", tout1) + "°C";
            popis.Update(channel, realadresamodulu, String.Format("{0:F2}", tout1), 12);

            //******************************************************************************************************
            //*************************************  ČTENÍ AKTUALNÍHO MODU  ***************************************************

            UnitStatus.Update(channel, realadresamodulu, 26);
            // Bit 0 of register 26 chooses which set of mode names is used. Bit 0, 1 or 2 of
            // register 25 then picks the mode, and the lowest set bit wins. If none of those bits
            // is set, `TbActMode` keeps its previous text.
            if ((UnitStatus.LongValue & 0x1) == 0)
            {
                UnitStatus.Update(channel, realadresamodulu, 25);
                if ((UnitStatus.LongValue & 0x1) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((UnitStatus.LongValue & 0x2) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((UnitStatus.LongValue & 0x4) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }
            else if ((UnitStatus.LongValue & 0x1) > 0)
            {
                UnitStatus.Update(channel, realadresamodulu, 25);
                if ((UnitStatus.LongValue & 0x1) > 0)
                {
                    TbActMode.Text = "Day";
                }
                else if ((UnitStatus.LongValue & 0x2) > 0)
                {
                    TbActMode.Text = "Night";
                }
                else if ((UnitStatus.LongValue & 0x4) > 0)
                {
                    TbActMode.Text = "Depress";
                }
            }
             // ***************************  OKAMŽITÉ VYHODNOCENÍ STATUSU KARTY ****************************************
            if ((UnitStatus.LongValue & 0xFF00) >> 8 == 0)
            {
                // The high byte of the register read last, 25 or 26 depending on the branch above,
                // is appended to the communication text. A value of 0 appends ",OK". Any other
                // value appends ",ERR" followed by its number, for example ",ERR2".
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((UnitStatus.LongValue & 0xFF00) >> 8);
            }

            //*******************************************************************************************************
            //*****************************  ČTENÍ NASTAVENÉ TEPLOTY ****************************************************

            UnitStatus.Update(channel, realadresamodulu, 13);
            // Registers 13 and 14 hold the heating and cooling setpoints in signed hundredths.
            // They are decoded with the same negate-and-divide-by-minus-100 step as the
            // temperatures above.
            Int64 settemp = (Int16)(UnitStatus.LongValue);
            double temp2 = Convert.ToDouble(~settemp + 1) / (-100.0);
            TbSetptHeat.Text = String.Format("{0:F2}", temp2) + "°C";

            UnitStatus.Update(channel, realadresamodulu, 14);
            Int64 settempC = (Int16)(UnitStatus.LongValue);
            double tempC2 = Convert.ToDouble(~settempC + 1) / (-100.0);
            TbSetptCool.Text = String.Format("{0:F2}", tempC2) + "°C";

            //*************************************** RH READ *****************************************************

            UnitStatus.Update(channel, realadresamodulu, 145);
            // Register 145 holds relative humidity in hundredths of a percent, read as a signed
            // 16-bit value and divided by 100. For example, 4550 gives 45.50%.
            Int64 rh = (Int16)((UnitStatus.LongValue));
            double trh = Convert.ToDouble(rh) / (100.0);
            Tb_rH_ActualrH.Text = String.Format("{0:F2}", trh) + "%";

            //******************************************************************************************************
            //***************************   ČTENÍ NASTAVENÉ KOREKCE TEPLOTY   **********************************************

            UnitStatus.Update(channel, realadresamodulu, 12);
            // Register 12 holds the temperature correction in signed hundredths of a degree. It
            // uses the same decode as the other temperatures, so raw -150 shows as -1.50°C.
            Int64 setcorr = (Int16)(UnitStatus.LongValue);
            double corr = Convert.ToDouble(~setcorr + 1) / (-100.0);
            TbSetTempCorr.Text = String.Format("{0:F2}", corr) + "°C";
            //*************************************** AO1READ *****************************************************

            UnitStatus.Update(channel, realadresamodulu, 156);
            // Register 156 packs two analog outputs. AO1 is its low byte and AO2 is its high byte,
            // and AO3 is the low byte of register 157. Each is cast to `sbyte`, so raw bytes above
            // 127 show as negative.
            Int64 ao1value = (Int16)(UnitStatus.LongValue) & 0xFF;
            sbyte ao1val = (sbyte)ao1value;
            TbAO1Outputs.Text = Convert.ToString(ao1val);
            //*************************************** AO2READ *****************************************************
            UnitStatus.Update(channel, realadresamodulu, 156);
            Int64 ao2value = (Int16)(UnitStatus.LongValue) & 0xFF00;
            ao2value >>= 8;
            sbyte ao2val = (sbyte)ao2value;
            TbAO2Outputs.Text = Convert.ToString(ao2val);
            //*************************************** AO3READ *****************************************************
            UnitStatus.Update(channel, realadresamodulu, 157);
            Int64 ao3value = (Int16)(UnitStatus.LongValue) & 0xFF;
            sbyte ao3val = (sbyte)ao3value;
            TbAO3Outputs.Text = Convert.ToString(ao3val);

            //******************************************************************************************************
            //***************************   ČTENÍ PŘÍZNAKU ZÁPISU DO EEPROM   **********************************************

            UnitStatus.Update(channel, realadresamodulu, 6);
            // The raw value of register 6 is shown as a number with no decoding.
            PictureEepromWrite.Text = UnitStatus.LongValue.ToString();

            //******************************************************************************************************
            //***************************   ČTENÍ DOBY SPUŠTĚNÍ KARTY   **********************************************

            UnitStatus.Update(channel, realadresamodulu, 1000);
            // Register 1000 holds the low 16 bits of the uptime and register 1001 the high 16
            // bits, joined by a shift and an add. For example, 1001 = 1 and 1000 = 5 gives 65536 +
            // 5 = 65541.
            Int64 uptime = UnitStatus.LongValue;
            UnitStatus.Update(channel, realadresamodulu, 1001);
            Int64 uptimeh = UnitStatus.LongValue << 16;
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptime + uptimeh);
        }

        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum, maximum and current size to the same value fixes the form at
            // that size, so the user cannot drag-resize it. The border width is added to the width
            // only; the height is used as passed.
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        //******************************************************************************************************
        //*****************************  ZMĚNA BAUDOVÉ RYCHLOSTI   **********************************************

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes take place only while `allowwrite` is set, so selection changes made while it
            // is false reach the module with no write. The displayed rate text maps to codes 0x0A
            // (1200) through 0x11 (115200). Text that matches none of them leaves `br` at its
            // earlier value.
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 0x0A; // 10
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 0x0B; // 11
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 0x0C; // 12
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 0x0D; // 13
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 0x0E; // 14
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 0x0F; // 15
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 0x10; // 16
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 0x11; // 17
                }
                // The rate code is placed in the high byte and passed with mask 0xFF00 and
                // register number 3. For example, 9600 gives 0x0D << 8 = 0x0D00.
                ushort writebancdrate = unchecked((ushort)(br << 8));
                SetMaskValue(0xFF00, writebancdrate, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        /// <summary>
        /// Hands the write-all-to-EEPROM action to `writealltoeeprom`.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling is paused for the whole initialization sequence, so the tick's reads cannot
            // run between these steps. It is switched back on at the end of the method whichever
            // way the check below turns out.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText(("Initializating eeprom..." + "\r\n"));
            // Sets bit 4 (value 16) through mask 16 with register number 2. The 500 ms `Sleep`
            // then blocks the UI thread before the result is read back.
            SetMaskValue(16, 16, 2);
            //**********************************  TEST OF EEPROM INITIALIZATION   *****************************
            System.Threading.Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attribut1;

            Int64 status3 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled);
            // Bit 10 (0x400) of the value read back decides success. Only on success does
            // `readsettings` run to refresh the settings shown.
            if ((status3 & 0x400) > 0)
            {
                readsettings();
                TbInitialization.AppendText(("Initialization eeprom: OK!" + "\r\n"));
            }
            else
            {
                TbInitialization.AppendText(("Initialization eeprom: ERROR!" + "\r\n"));
            }
            ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// `ReadingTimer_Tick` rewrites `TbOutsideTemp.Text` on every pass. Polling is therefore
        /// stopped while this box has focus, so that text typed into it is not overwritten, and it
        /// restarts when focus leaves.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = true;
        }
        private void iniceprom()
        {
                // Sets bit 0 through mask 1 with register number 2.
                SetMaskValue(1, 1, 2);               
        }
        //**********************************  ZÁPIS TEPLOT ****************************************

        private void temperature()
        {
            // Reads a block of registers with the first call argument 11 and count 9, then reads
            // the values from `m100Variables` by index. Index 0 is the temperature correction and
            // indexes 3 to 8 are the day, night and depression setpoints for heating and cooling.
            // All of them are signed 16-bit hundredths divided by +100, so raw 2200 shows as
            // 22.00.
            CreateAndRegisterVariables100(11,9);
            mDriver.UpdateItem(mStatusItem);

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attribut1;
                    
            
            //***************SET TEMP CORRECTION ********************************************

            Int64 setpt01 = 0;
            setpt01 = (Int16)(m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));
            double setpt = Convert.ToDouble(setpt01) / (+100.0);
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", setpt);

            //**************** SET DAY HEATING SETPOINT *********************************
            Int64 setpt03 = 0;
            setpt03 = (Int16)(m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));
            double setpt3 = Convert.ToDouble(setpt03) / (+100.0);
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", setpt3);
            
            //**************** SET NIGHT HEATING SETPOINT *********************************

            Int64 setpt04 = 0;
            setpt04 = (Int16)(m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));
            double setpt4 = Convert.ToDouble(setpt04) / (+100.0);
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", setpt4);

            //******************** SET DEPRESSION HEATING SET POINT ********************************

            Int64 setpt05 = 0;
            setpt05 = (Int16)(m100Variables[5].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));
            double setpt5 = Convert.ToDouble(setpt05) / (+100.0);
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", setpt5);

            //**************** SET DAY COOLING SETPOINT *********************************
            
            Int64 setpt06 = 0;
            setpt06 = (Int16)(m100Variables[6].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));
            double setpt6 = Convert.ToDouble(setpt06) / (+100.0);
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", setpt6);

            //**************** SET NIGHT COOLING SETPOINT *********************************
            
            Int64 setpt07 = 0;
            setpt07 = (Int16)(m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));
            double setpt7 = Convert.ToDouble(setpt07) / (+100.0);
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", setpt7);

            //**** SET DEPRESSION COOLING SET POINT ********************************

            Int64 setpt08 = 0;
            setpt08 = (Int16)(m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));
            double setpt8 = Convert.ToDouble(setpt08) / (+100.0);
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", setpt8);

            //*************MIN A MAX KOREKCE**********************************

            CreateAndRegisterVariables100(32, 7);
            // `m100Variables` is reloaded for a second block, starting argument 32 and count 7, so
            // indexes from here on refer to the new block rather than the first. This block is
            // refreshed with `UpdateItem` before it is read.
            mDriver.UpdateItem(mStatusItem);

            Int64 min01 = 0;
            min01 = (Int16)(m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));
            
            // Unlike the other values, the minimum correction is divided by -100, so the stored
            // number appears with its sign reversed. For example, raw 200 shows as -2.00. The
            // displayed text is also saved in `valueminreltempcorr`.
            double min = Convert.ToDouble(min01) / (-100.0);
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", min);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 max01 = 0;
            max01 = (Int16)(m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));

            // Index 1 of the second block is the maximum correction, divided by +100. Its
            // displayed text is saved in `valuemaxreltempcorr`.
            double max = Convert.ToDouble(max01) / (+100.0);
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", max);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            //**************** MIN MAX USER SETTINGS TEMP **********************
            
            Int64 minT01 = 0;
            // Indexes 2 and 3 of the same block hold the minimum and maximum user temperature,
            // both signed hundredths divided by +100.
            minT01 = (Int16)(m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));

            double minT = Convert.ToDouble(minT01) / (+100.0);
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minT);

            Int64 maxT01 = 0;
            maxT01 = (Int16)(m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled));

            double maxT = Convert.ToDouble(maxT01) / (+100.0);
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxT);

        }

        //******************************** FAN MODES ***************************** */


        private void fanmode()
        {
            // The register block starting at 46 holds a bit mask of allowed fan modes. Bits 0 to 4
            // are Auto, Off, Man1, Man2 and Man3. Each bit ticks the matching checkbox and enables
            // or disables that mode's radio button and its group of picture boxes.
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attribut1;
            
            Int64 fanmodes = 0;
            fanmodes = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled);
            if ((fanmodes & 0x01) > 0)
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

            if ((fanmodes & 0x02) > 0)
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

            if ((fanmodes & 0x04) > 0)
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

            if ((fanmodes & 0x08) > 0)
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
            
            if ((fanmodes & 0x10) > 0)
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
            /***************************************************************/
            CreateAndRegisterVariables100(23, 1);
            // The block starting at 23 holds the selected fan mode, using the same bit order as
            // the allowed mask. Each bit sets or clears the `Checked` state of its radio button.
            // The buttons are handled from Auto to Man3, so if several bits are set, the later
            // buttons are written last.
            mDriver.UpdateItem(mStatusItem);
            fanmodes = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Raw, out attribut1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Scaled);
            if ((fanmodes & 0x01) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }
            if ((fanmodes & 0x02) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }
            if ((fanmodes & 0x04) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }
            if ((fanmodes & 0x08) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }
            if ((fanmodes & 0x10) > 0)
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
