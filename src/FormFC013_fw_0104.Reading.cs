/*
 * Polls a controller module on a timer and mirrors its registers into the form, and writes
 * operator changes back to the module. Each ReadingTimer tick reads a fixed series of offsets
 * relative to realadresamoduluFC013 over channel, decodes bit flags, BCD clock fields, signed
 * bytes and hundredths-scaled words, fills the status bar and text boxes, and forwards many values
 * to a Popis object with numbered slots. Handlers for baud rate, outside temperature,
 * initialization and the size buttons write through SetMaskValue or resize the form. The
 * outside-temperature and initialization handlers switch ReadingTimer off first, so a tick cannot
 * overwrite text or registers mid-change. The helpers temperature, RHsett, fanmode and outputs
 * read blocks through CreateAndRegisterVariables100, mDriver.UpdateItem and m100Variables, always
 * in that order, and copy the results into settings controls.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormFC013_fw_0104 : System.Windows.Forms.Form
    {
        /// <summary>
        /// PbMaxSize_Click
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The base expanded layout is 715×515. ChangeFormSize adds FormMain.BorderWidth to the
            // width and pins the form at that size.
            ChangeFormSize(715, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            // Only the "service" program user gets the taller 715×640 layout and the
            // initialization group. Other users stay at 515 high.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// PbMinSize_Click
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapses the form to 310 wide and hides the initialization group for every user.
            // Only PbMaxSize_Click shows the group again.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// ReadingTimer_Tick
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {

            /*  Načtení adres RTC    */
            Register RTCReadAdresses = new Register(channel, realadresamoduluFC013, 3);
            // The first Register starts at offset 3 and is later re-pointed with Update to each
            // further offset in this tick. This second Register stays on offset 2 and is used only
            // for the INIT flag.
            Register init = new Register(channel, realadresamoduluFC013, 2);
            
            /*  Poměr počtu bodů v 1 adrese  */
            Popis pomerbodypocetadres = new Popis();

            /*   Řízení:  Stav připojení   */
            if (RTCReadAdresses.ErrorValue == 1)
            {
                // An ErrorValue of 1 on the offset-3 read marks the link as down, and any other
                // value counts as connected. The rest of the tick still runs its reads either way.
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";

            }
            
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            /*   Řízení:  Init  */
            if ((init.LongValue & 256) == 0)
            {
                // The INIT label follows bit 8 (mask 256) of offset 2. For example, 0x0100 shows
                // it and 0x00FF hides it.
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            /*   Řízení:  Commissioning Mode */
            if ((RTCReadAdresses.LongValue & 32768) > 0)
            {
                // The commissioning label follows bit 15 (mask 32768) of offset 3. For example,
                // 0x8000 shows it.
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            /*  Vstupy a výstupy  */
            RTCReadAdresses.Update(channel, realadresamoduluFC013, 7);

            // Offset 7 packs the inputs in bits 8 and 9 and the outputs in bits 0 and 1. Each
            // state is coloured and also forwarded as "1" or "0" to Popis slots 0 to 3. For
            // example, 0x0101 lights DI1 and DO1 and sends "1","0","1","0".
            if ((RTCReadAdresses.LongValue & 256) > 0) //Stav vstupu DI1
            {
                btdi1.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI1.BackColor = System.Drawing.Color.LightGreen;
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "1", 0);

            }
            else
            {
                // Color.Empty returns the buttons to their default background.
                btdi1.BackColor = System.Drawing.Color.Empty;
                BtInputsDI1.BackColor = System.Drawing.Color.Empty;
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "0", 0);
            }

            if ((RTCReadAdresses.LongValue & 512) > 0) //Stav vstupu DI2
            {
                btdi2.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI2.BackColor = System.Drawing.Color.LightGreen;
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "1", 1);

            }
            else
            {
                btdi2.BackColor = System.Drawing.Color.Empty;
                BtInputsDI2.BackColor = System.Drawing.Color.Empty;
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "0", 1);
            }

            if ((RTCReadAdresses.LongValue & 1) > 0) //Stav výstupu DO1
            {
                btoutheat.BackColor = System.Drawing.Color.LightGreen;
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "1", 2);
            }
            else
            {
                btoutheat.BackColor = System.Drawing.Color.Empty;
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "0", 2);
            }

            if ((RTCReadAdresses.LongValue & 2) > 0) //Stav výstupu DO2
            {
                btoutcool.BackColor = System.Drawing.Color.LightGreen;
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "1", 3);
            }
            else
            {
                btoutcool.BackColor = System.Drawing.Color.Empty;
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "0", 3);
            }

            // The latch buttons are refreshed only while tab index 4 is selected. On other tabs
            // they keep their last colours.
            if (tabControl1.SelectedIndex == 4)
            {
               // Offset 32 holds the DI1 latch in bit 0 and the DI2 latch in bit 1.
               RTCReadAdresses.Update(channel, realadresamoduluFC013,32);

                if ((RTCReadAdresses.LongValue & 1) > 0) //Stav vstupu DI1
                {
                    BtLatchDI1.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = System.Drawing.Color.Empty;
                }

                if ((RTCReadAdresses.LongValue & 2) > 0) //Stav vstupu DI2
                {
                    BtLatchDI2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = System.Drawing.Color.Empty;
                }
            }


            /*  Čtení RTC   */
            RTCReadAdresses.Update(channel, realadresamoduluFC013,49);
            // Offset 49 holds seconds in the low byte and minutes in the high byte, both as BCD
            // nibbles. Tracing 0x4527: units 7 plus tens 2×10 gives 27 seconds, and 5 plus 4×10
            // gives 45 minutes.
            double secondUnits = (RTCReadAdresses.LongValue & 0xF);
            double secondTens = ((RTCReadAdresses.LongValue & 0xF0) >> 0x04) * 10;
            double CasZs = secondUnits + secondTens;
            // Seconds and minutes are zero-padded to two digits, so 7 becomes "07".
            if (CasZs < 10)
            {
                cassec = "0" + Convert.ToString(CasZs);
            }

            else
            {
                cassec = Convert.ToString(CasZs);
            }



            double minuteUnits = ((RTCReadAdresses.LongValue & 0xF00) >> 0x08);
            double minuteTens = ((RTCReadAdresses.LongValue & 0xF000) >> 0x0C) * 10;
            double CasZm = minuteUnits + minuteTens;
            if (CasZm < 10)
            {
                casmin = "0" + Convert.ToString(CasZm);
            }
            else
            {
                casmin = Convert.ToString(CasZm);
            }



            RTCReadAdresses.Update(channel, realadresamoduluFC013,50);
            double hourUnits = (RTCReadAdresses.LongValue & 0xF);
            double hourTens = ((RTCReadAdresses.LongValue & 0xF0) >> 0x04) * 10;
            double CasZh = hourUnits + hourTens;
            // Hours come from the low byte of offset 50 and are not padded. For example, BCD 0x08
            // with 5 minutes and 9 seconds displays as "8:05:09".
            Tb_RTC_Time.Text = Convert.ToString(CasZh) + ":" + casmin + ":" + cassec;
            // The weekday is the BCD high byte of offset 50.
            double weekday = ((RTCReadAdresses.LongValue & 0xF00) >> 0x08) + ((RTCReadAdresses.LongValue & 0xF000) >> 0x0C) * 10;

            RTCReadAdresses.Update(channel, realadresamoduluFC013,51);
            double dayUnits = (RTCReadAdresses.LongValue & 0xF);
            double dayTens = ((RTCReadAdresses.LongValue & 0xF0) >> 0x04) * 10;
            double CasDat = dayUnits + dayTens;
            // Offset 51 carries the day in its low byte and the month in its high byte, both BCD.
            double month = ((RTCReadAdresses.LongValue & 0xF00) >> 0x08) + ((RTCReadAdresses.LongValue & 0xF000) >> 0x0C) * 10;


            RTCReadAdresses.Update(channel, realadresamoduluFC013,52);
            double yearUnits = (RTCReadAdresses.LongValue & 0xF);
            double yearTens = ((RTCReadAdresses.LongValue & 0xF0) >> 0x04) * 10;
            // The year is the BCD low byte of offset 52 and is shown added to 2000, so 0x24
            // appears as 2024.
            double CasRok = yearUnits + yearTens;
            // Weekday values 1 to 7 map to Monday to Sunday. Any other value leaves the previous
            // text in Tb_RTC_Day.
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

            // Day and month are not padded, and each is followed by a dot before the four-digit
            // year.
            Tb_RTC_Date.Text = Convert.ToString(CasDat.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000+ CasRok);

            if (ChbSynchronizePCTime.Checked)
            {
                // While the box is checked, the synchronize fields track the PC clock on every
                // tick. BtSynchronize_Click then passes them on through TimeSynchronize. Only
                // seconds, minutes and hours are padded, and the weekday uses the English
                // DayOfWeek name.
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }

            /*  HEAT    */
            RTCReadAdresses.Update(channel, realadresamoduluFC013,8);
            // The heat output is the low byte of offset 8 read as a signed byte. For example, 0x32
            // gives 50%, and 0xF6 becomes 246 as a short and then -10 as an sbyte. The value goes
            // to Popis slot 7.
            long heatRaw = (((short)(RTCReadAdresses.LongValue & 0xFF)));
            sbyte hodnotaheat = (sbyte)(heatRaw);
            TbPIDHeat.Text = Convert.ToString(hodnotaheat) + "%";
            pomerbodypocetadres.Update(channel, realadresamoduluFC013, Convert.ToString(hodnotaheat), 7);

            /*  COOL    */
            RTCReadAdresses.Update(channel, realadresamoduluFC013,8);
            // The cool output is the high byte of the same word. Masking before the short cast
            // keeps the sign bit at bit 15: 0xF600 becomes -2560, and the arithmetic shift by 8
            // gives -10. Likewise 0x3200 gives 50. The value goes to slot 8.
            long coolRaw = (((short)(RTCReadAdresses.LongValue & 0xFF00)));
            coolRaw >>= 8;
            sbyte hodnotacool = (sbyte)(coolRaw);
            TbPIDCool.Text = Convert.ToString(hodnotacool) + "%";
            pomerbodypocetadres.Update(channel, realadresamoduluFC013, Convert.ToString(hodnotacool), 8);


            /*   FAN    */

            RTCReadAdresses.Update(channel, realadresamoduluFC013,9);
            // Fan speed is the signed low byte of offset 9. The text just written to TbFanspeed is
            // what goes to slot 9.
            long valuefan = ((((short)(RTCReadAdresses.LongValue & 0xFF))));
            sbyte hodnotafan = (sbyte)(valuefan);
            TbFanspeed.Text = Convert.ToString(hodnotafan);
            pomerbodypocetadres.Update(channel, realadresamoduluFC013, TbFanspeed.Text, 9);

            /*Stav komunikace s UC - Ukládáno v Hi byte */
            if ((RTCReadAdresses.LongValue & 0x00) >> 0x08 == 0)
            { 
                // The status is first set to "OK" with code "0" in slot 10. The three checks below
                // replace it when the high byte of offset 9 is 1, 2 or 3.
                TbUCcommstate.Text = ("OK");
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "0", 10);
            }

            if((RTCReadAdresses.LongValue & 0xFF00)>> 0x08 == 1)
            {
                TbUCcommstate.Text = ("Timeout");
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "1", 10);
            }

            if((RTCReadAdresses.LongValue & 0xFF00) >> 0x08 == 2)
            {
                TbUCcommstate.Text = ("MB exception");
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "2", 10);
            }

            if ((RTCReadAdresses.LongValue & 0xFF00) >> 0x08 == 3)
            {
                TbUCcommstate.Text = ("MB error");
                pomerbodypocetadres.Update(channel, realadresamoduluFC013, "3", 10);
            }

           //Aktualní teplota////////////////////////////////////
           RTCReadAdresses.Update(channel, realadresamoduluFC013,21);
            // The (short) cast sign-extends the 16-bit word, ~x+1 negates it, and the division by
            // -100 negates it back, so the result is word/100. For example, 2150 gives 21.50 and
            // 0xFF9C (-100) gives -1.00. The value goes to slot 11.
            long actualTempRaw = (((short)(RTCReadAdresses.LongValue)));
            double hodnotaacttemp = Convert.ToDouble(~actualTempRaw + 1) / -100;
            TbActTemp.Text = (string.Format("{0:F2}", hodnotaacttemp) + "°C");
            pomerbodypocetadres.Update(channel, realadresamoduluFC013, string.Format("{0:F2}", hodnotaacttemp), 11);

            /*Venkovní teplota*/
            RTCReadAdresses.Update(channel, realadresamoduluFC013,22);
            // Offset 22 is decoded the same way into hundredths of a degree and sent to slot 12.
            // Because this rewrites TbOutsideTemp every tick, the editing handlers stop the timer.
            long outsideTempRaw = (((short)(RTCReadAdresses.LongValue)));
            double hodnotaacttempout = Convert.ToDouble(~outsideTempRaw + 1) / -100;
            TbOutsideTemp.Text = (string.Format("{0:F2}", hodnotaacttempout) + "°C");
            pomerbodypocetadres.Update(channel, realadresamoduluFC013, string.Format("{0:F2}", hodnotaacttempout), 12);

            RTCReadAdresses.Update(channel, realadresamoduluFC013,140);
            // Offset 140 uses the same hundredths scaling and is shown with "%". It is not
            // forwarded to Popis.
            long actualRhRaw = (((short)(RTCReadAdresses.LongValue)));
            double hodnotaactrh = Convert.ToDouble(~actualRhRaw + 1) / -100;
            TbActRH.Text = (string.Format("{0:F2}", hodnotaactrh) + "%");
            

            //Aktuální Mode

            //Nepoužity časový komfortní režim
            RTCReadAdresses.Update(channel, realadresamoduluFC013,26);

                // Bit 0 of offset 26 picks the name set. When clear, Comfort, Precomfort or
                // Economy is chosen; when set, Day, Night or Depress. Both branches test bits 0, 1
                // and 2 of offset 25 in that priority, and if none is set TbActMode keeps its old
                // text.
                if ((RTCReadAdresses.LongValue & 1)==0)
                {
                    RTCReadAdresses.Update(channel, realadresamoduluFC013,25);

                    if ((RTCReadAdresses.LongValue & 1) > 0)
                        {
                            TbActMode.Text = "Comfort";
                        }
                        else if ((RTCReadAdresses.LongValue & 2) > 0)
                        {
                            TbActMode.Text = "Precomfort";
                        }
                        else if ((RTCReadAdresses.LongValue & 4) > 0)
                        {
                            TbActMode.Text = "Economy";
                        }
                }

                //Použití časový režim
                else if ((RTCReadAdresses.LongValue & 1) > 0)
                {
                    RTCReadAdresses.Update(channel, realadresamoduluFC013,25);

                        if ((RTCReadAdresses.LongValue & 1) > 0)
                        {
                            TbActMode.Text = "Day";
                        }
                        else if ((RTCReadAdresses.LongValue & 2) > 0)
                        {
                            TbActMode.Text = "Night";
                        }
                        else if ((RTCReadAdresses.LongValue & 4) > 0)
                        {
                            TbActMode.Text = "Depress";
                        }
                }



            //Stav komunikace
            if ((RTCReadAdresses.LongValue & 0xFF00) >> 0x08 == 0)
            {
                // The Register now holds offset 25, since both branches above re-read it. Its high
                // byte is appended to the earlier status, so high byte 2 after a timeout gives
                // "Timeout,ERR2".
                TbUCcommstate.Text = TbUCcommstate.Text + (",OK");
            }
                
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + (",ERR" + Convert.ToString((RTCReadAdresses.LongValue & 0xFF00) >> 0x08));
            }
                




            /*Nastavovany teploty Occupied*/ 
            /*HEATINK*/
            RTCReadAdresses.Update(channel, realadresamoduluFC013,13);
            // The heating setpoint (offset 13), cooling setpoint (14) and correction (12) use the
            // same word/100 decoding. They are only displayed.
            long heatSetpointRaw = (short)(RTCReadAdresses.LongValue);
            double hodnotaheatsett = Convert.ToDouble(~heatSetpointRaw + 1) / -100;
            TbSetptHeat.Text = (string.Format("{0:F2}", hodnotaheatsett) + "°C");

            /*COOLINK*/
            RTCReadAdresses.Update(channel, realadresamoduluFC013,14);
            long coolSetpointRaw = (short)(RTCReadAdresses.LongValue);
            double hodnotacoolsett = Convert.ToDouble(~coolSetpointRaw + 1) / -100;
            TbSetptCool.Text = (string.Format("{0:F2}", hodnotacoolsett) + "°C");

            /*SetTempCorr*/
            RTCReadAdresses.Update(channel, realadresamoduluFC013,12);
            long tempCorrectionRaw = (short)(RTCReadAdresses.LongValue);
            double hodnotasettempcorr = Convert.ToDouble(~tempCorrectionRaw + 1) / -100;
            TbSetTempCorr.Text = (string.Format("{0:F2}", hodnotasettempcorr) + "°C");



            /*EEPROM Write*/
            RTCReadAdresses.Update(channel, realadresamoduluFC013,6);
            // The raw value of offset 6 is shown unchanged as a number.
            PictureEepromWrite.Text = (RTCReadAdresses.LongValue).ToString();


            /*Uptime*/
            RTCReadAdresses.Update(channel, realadresamoduluFC013,1000);
            // Uptime is built from two 16-bit words, with offset 1000 as the low part and offset
            // 1001 shifted into bits 16–31.
            long tb1low = RTCReadAdresses.LongValue;
            RTCReadAdresses.Update(channel, realadresamoduluFC013,1001);
            long TB1high = (RTCReadAdresses.LongValue << 16);
            // For example, low 0x0010 and high 0x0002 give 16 + 131072 = 131088.
            toolStripStatusUPTIME.Text = ("Uptime: " + Convert.ToString(tb1low + TB1high));
        }

        /// <summary>
        /// CbBaudrate_SelectedIndexChanged
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is sent unless allowwrite is set. With it cleared, changing the selection
            // only changes the box.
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

                // The baud code goes into the high byte of offset 3, and the 0xFF00 mask limits
                // the write to that byte. For example, "9600" maps to 13, which becomes 0x0D00.
                // Text matching none of the eight rates leaves br unchanged, so its previous code
                // is written again.
                ushort newco = (ushort)(br << 8);
                SetMaskValue(0xFF00, newco, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }



        /// <summary>
        /// Change size of form
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // Setting minimum, maximum and size to the same value stops the user from resizing the
            // form by dragging.
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        /// <summary>
        /// Write all to eeprom
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Initialization
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {

            // Polling stops so no tick reads or writes the module during initialization. The timer
            // is turned back on only after the result has been reported.
            ReadingTimer.Enabled = false;

            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            
            // Sets bit 4 (mask 0x10) at offset 2, then blocks the UI thread for 500 ms before
            // reading the status back.
            SetMaskValue(0x10, 0x10, 2);
            Thread.Sleep(500);


            // Entry 0 of the block registered with arguments 2 and 1 is read as the status word.
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes TB;
            long statusWord = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out TB);

            // Success is bit 10 (mask 0x0400) of the status word. Only then does readsettings
            // reload the form; otherwise only the error line is appended.
            if ((statusWord & 0x0400) > 0)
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

        /// <summary>
        /// Synchronize time
        /// </summary>
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /*Access to values in device*/


        /// <summary>
        /// Outside Temperature Enter
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Stops polling as soon as the box gets focus. Otherwise the tick rewrites
            // TbOutsideTemp.Text from offset 22 while the user types.
            ReadingTimer.Enabled = false;
        }

        /// <summary>
        /// Outside Temperature Key Down
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press keeps polling off. Only Return validates and writes.
            ReadingTimer.Enabled = false;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes exactly when one side is true, which is for values above -200
                    // and up to 199.99. Parsing uses the current culture, so the decimal separator
                    // follows the system settings.
                    if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths and rounded by Convert.ToInt64. For
                        // example, "21.5" becomes 2150 and is written with mask 0xFFFF and 21.
                        long newValue = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);
                        SetMaskValue(0xFFFF, newValue, 21);
                        // lastvalue keeps the last accepted text, and rejected input is rolled
                        // back to it.
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);

                        TbOutsideTemp.Text = lastvalue;
                    }
                    // Polling resumes only after Return. Other keys leave it off until Return or
                    // Leave.
                    ReadingTimer.Enabled = true;
                }
            }

            catch (Exception)
            {

                // Parse failures, such as an empty box or letters, land here. They show the same
                // message, restore lastvalue and resume polling.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                TbOutsideTemp.Text = lastvalue;

                ReadingTimer.Enabled = true;
            }



        }

        /// <summary>
        /// Outside Temperature Leave
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {


            try
            {
                // Strips the "°C" suffix that the tick adds, so an unedited box still parses. Any
                // value that passes validation is written again when the box loses focus.
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long newValue = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100);
                    SetMaskValue(0xFFFF, newValue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    TbOutsideTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {

                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);

                TbOutsideTemp.Text = lastvalue;
            }

            // Leaving the box always resumes polling, whether the write succeeded, was rejected or
            // threw.
            ReadingTimer.Enabled = true;
        }

        /*Kody funkci*/

        /// <summary>
        /// Pripojeni kaleni eeprom
        /// </summary>
        private void iniceprom()
        {
            // Sets bit 0 at offset 2, and mask 0x01 leaves the other bits untouched.
            SetMaskValue(0x01, 0x01, 2);
        }

        /// <summary>
        /// Zjisteni hodnot teplot
        /// </summary>
        private void temperature()
        {
            //Zjisteni nastavenych teplot
            CreateAndRegisterVariables100(11, 9);
            // The block registered with arguments 11 and 9 supplies entries 0 and 3 to 8, while
            // entries 1 and 2 are not read. Each entry is sign-extended from 16 bits and divided
            // by 100, so 0xFF38 shows "-2.00".
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes acttev;
            long rSetTempCorr = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out acttev);
            double tSetTempCorr = Convert.ToDouble(rSetTempCorr) / 100;
            Tb_Temperature_SetTempCorrection.Text = (string.Format("{0:F2}", tSetTempCorr));

            long rSetDayHeatingTemp = (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Actual, out acttev);
            double tSetDayHeatingTemp = Convert.ToDouble(rSetDayHeatingTemp) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = (string.Format("{0:F2}", tSetDayHeatingTemp));

            long rSetNightHeatingTemp = (short)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Actual, out acttev);
            double tSetNightHeatingTemp = Convert.ToDouble(rSetNightHeatingTemp) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = (string.Format("{0:F2}", tSetNightHeatingTemp));

            long rSetDepressionHeatingTemp = (short)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Actual, out acttev);
            double tSetDepressionHeatingTemp = Convert.ToDouble(rSetDepressionHeatingTemp) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = (string.Format("{0:F2}", tSetDepressionHeatingTemp));

            long rSetDayCoolingTemp = (short)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Actual, out acttev);
            double tSetDayCoolingTemp = Convert.ToDouble(rSetDayCoolingTemp) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = (string.Format("{0:F2}", tSetDayCoolingTemp));

            long rSetNightCoolingTemp = (short)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Actual, out acttev);
            double tSetNightCoolingTemp = Convert.ToDouble(rSetNightCoolingTemp) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = (string.Format("{0:F2}", tSetNightCoolingTemp));

            long rSetDepressionCoolingTemp = (short)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Actual, out acttev);
            double tSetDepressionCoolingTemp = Convert.ToDouble(rSetDepressionCoolingTemp) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = (string.Format("{0:F2}", tSetDepressionCoolingTemp));


            // The second block, registered with arguments 32 and 7, replaces m100Variables, and
            // its entries 0 to 3 are read.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            long rMinRelativeTempCorrection = (((short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out acttev)));
            // This entry alone is divided by -100, so raw 200 shows "-2.00" and raw -200 shows
            // "2.00".
            double tMinRelativeTempCorrection = Convert.ToDouble(rMinRelativeTempCorrection) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = (string.Format("{0:F2}", tMinRelativeTempCorrection));
            // The formatted texts of both relative corrections are kept in valueminreltempcorr and
            // valuemaxreltempcorr for use elsewhere in the class.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            long rMaxRelativeTempCorrection = (short)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Actual, out acttev);
            double tMaxRelativeTempCorrection = Convert.ToDouble(rMaxRelativeTempCorrection) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = (string.Format("{0:F2}", tMaxRelativeTempCorrection));
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            long rMinUserSettingsTemp = (short)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Actual, out acttev);
            double tMinUserSettingsTemp = Convert.ToDouble(rMinUserSettingsTemp) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = (string.Format("{0:F2}", tMinUserSettingsTemp));

            long rMaxUserSettingsTemp = (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Actual, out acttev);
            double tMaxUserSettingsTemp = Convert.ToDouble(rMaxUserSettingsTemp) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = (string.Format("{0:F2}", tMaxUserSettingsTemp));
            
        }

        /// <summary>
        /// Nastvaení vlhkosti
        /// </summary>
        private void RHsett()
        {
            //Nastavení korekce vlhkosti
            CreateAndRegisterVariables100(141, 1);
            // Reads a single entry, sign-extends it and divides by 100, so 0x00FA shows "2.50".
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes acttev;
            long registerYear = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out acttev);
            double tYear = Convert.ToDouble(registerYear) / 100;
            TbRHCorr.Text = (string.Format("{0:F2}", tYear)); 
        }

        /// <summary >
        /// Nastavení fan modu
        /// </summary>
         private void fanmode()
        {
            CreateAndRegisterVariables100(46, 1);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes m;
            long valueq = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out m);
            

            // Bits 0 to 4 of the first word map in order to Auto, Off, Man1, Man2 and Man3. A set
            // bit ticks the allowed box and enables that mode's radio button and pictures; a clear
            // bit unticks and disables them. For example, 0x0005 allows only Auto and Man1.
            if ((valueq & 0x0001) > 0)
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

            if ((valueq & 0x0002) > 0)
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

            if ((valueq & 0x0004) > 0)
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

            if ((valueq & 0x0008) > 0)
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

            if ((valueq & 0x0010) > 0)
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

            //Nastaveni jaky je aktivni////////////////////////////////////////////////////////////////////////////////////////

            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);

            valueq = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out m);
           

            // The second read uses the same bit order to mark which mode radio is checked. Each
            // button is set or cleared on its own.
            if ((valueq & 0x0001) > 0)
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }

            else
            {
                Rb_FanMode_Set_Auto.Checked =false;
            }

            if ((valueq & 0x0002) > 0)
            {
                Rb_FanMode_Set_Off.Checked = true;
            }

            else
            {
                Rb_FanMode_Set_Off.Checked =false;
            }

            if ((valueq & 0x0004) > 0)
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }

            else
            {
                Rb_FanMode_Set_Man1.Checked =false;
            }

            if ((valueq & 0x0008) > 0)
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }

            else
            {
                Rb_FanMode_Set_Man2.Checked =false;
            }

            if ((valueq & 0x0010) > 0)
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }

            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }

        }


        /// <summary >
        /// Nastavení outputs
        /// </summary>
        private void outputs()
        {
            
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ots;
            long overrideBits = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out ots);


            // Bits 0 to 5 of the first word are the manual override flags for fan, heat, cool,
            // heat digital output, cool digital output and SWCO.
            if ((overrideBits & 0x0001) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;
            }

            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;
            }

            if ((overrideBits & 0x0002) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }

            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }

            if ((overrideBits & 0x0004) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }

            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }

            if ((overrideBits & 0x0008) > 0)
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
            }

            else
            {
                Chb_Outputs_ManualHeatDigitalOutput.Checked = false;
            }

            if ((overrideBits & 0x0010) > 0)
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
            }

            else
            {
                Chb_Outputs_ManualCoolDigitalOutput.Checked = false;
            }

            if ((overrideBits & 0x0020) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }

            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }

            // The fan override value is the unsigned high byte of the first word. For example,
            // 0x3201 shows "50" with the fan override ticked.
            Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString(((overrideBits & 0xFF00)>> 0x08));

            long manualLevels = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Actual, out ots);
            // Masking before the cast keeps the heat value in 0–255, so no sign is applied. The
            // cool value is the high byte of the second word.
            long val = (short)((manualLevels & 0xFF));
            Cb_Outputs_ManualOverHeat_Value.Text = (Convert.ToString(val));

            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString(((manualLevels & 0xFF00)>>0x08));



            CreateAndRegisterVariables100(29, 1);
            mDriver.UpdateItem(mStatusItem);


            long digitalLevels = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Actual, out ots));
            // Digital heat and cool values are the low and high bytes of one word. For example,
            // 0x0A05 gives heat 5 and cool 10.
            Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString(digitalLevels & 0x00FF);

            Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString(((digitalLevels & 0xFF00) >> 0x08));


        }


    }
}
