/*
 * Polls one module over a communication channel and shows its state on the form, sets its
 * real-time clock, and handles a few setting edits. On each ReadingTimer tick, one reusable
 * Register object reads these values in turn and the form's controls are painted from them:
 * status, uptime, counters, inputs, relays, temperature, humidity and BCD clock words. The input,
 * relay and climate values are also passed to a Popis object by slot number. TimeSynchronize stops
 * that timer, writes BCD-packed clock words through SetMaskValue with pauses between them, and
 * restarts it. The tick and the Leave handlers lock on the form itself, and the longvalue field is
 * shared by iniceprom and the tick.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;




namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : Form
    {
        /// <summary>
        /// Calls CreateAndRegisterVariables100(199, 5) and then a single UpdateItem, and fills the
        /// SB controls from m100Variables[0] to [4]. Each 16-bit word is split into a low byte and
        /// a high byte, and most of those bytes are scaled by 1/10.
        /// </summary>
        void SBdata()
        {
            CreateAndRegisterVariables100(199, 5);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes er;
            Int64 index = m100Variables[0].GetInt64(ValueSelection.Value, out er, ValueTransformation.HexToDec);
            // Only the low byte is shown. For example, 0x1234 gives 0x34, which displays as 52.
            Tb_SB_ActualPosition.Text = Convert.ToString(255 & index);



            index = m100Variables[1].GetInt64(ValueSelection.Value, out er, ValueTransformation.HexToDec);
            // Bit 0 drives the manual-control box and the high byte is the position command. For
            // example, 0x0501 checks the box and shows 5.
            if ((index & 0x0001) > 0)
            { Chb_SB_ManualControl.Checked = true; }
            else { Chb_SB_ManualControl.Checked = false; }
            Tb_SB_PositionCommand.Text = Convert.ToString((0xFF00 & index) >> 8);



            index = m100Variables[2].GetInt64(ValueSelection.Value, out er, ValueTransformation.HexToDec);
            // The three checks are independent, and the Down branch runs last. For 0x0003, Up is
            // checked and then Down. For 0x0002, None is checked and then Down.
            if ((index & 0x0001) == 0)
            {
                Rb_SB_None.Checked = true;
            }
            if ((index & 0x0001) > 0)
            {
                Rb_SB_Up.Checked = true;
            }
            if ((index & 0x0002) > 0)
            {
                Rb_SB_Down.Checked = true;
            }
            // The high byte holds tenths of a unit. For example, 0x2300 gives 0x23, which is 35
            // and displays as "3.5".
            double indexshort = Convert.ToDouble((0xFF00 & index) >> 8) / 10;
            string oneplece = String.Format("{0:F1}", indexshort);
            Tb_SB_RotationTime.Text = oneplece;



            index = m100Variables[3].GetInt64(ValueSelection.Value, out er, ValueTransformation.HexToDec);
            // In word 3, the low byte is a whole number formatted with no decimals, and the high
            // byte holds tenths. For example, 0x140C shows 12 and "2.0".
            double indexshortfirst = Convert.ToDouble(255 & index);
            string zeroplace = String.Format("{0:F0}", indexshortfirst);
            Tb_SB_WholePositionTime.Text = zeroplace;

            double indexshortsecond = Convert.ToDouble((0xFF00 & index) >> 8) / 10;
            string onepleceSecond = String.Format("{0:F1}", indexshortsecond);
            Tb_SB_SwitchShortTime.Text = onepleceSecond;



            index = m100Variables[4].GetInt64(ValueSelection.Value, out er, ValueTransformation.HexToDec);
            // In word 4, both bytes hold tenths. For example, 0x0A14 shows "2.0" for the move time
            // and "1.0" for the waiting time.
            double indexshortThird = Convert.ToDouble((0x00FF & index)) / 10;
            string onepleceThird = String.Format("{0:F1}", indexshortThird);
            Tb_SB_MoveShortTime.Text = onepleceThird;
            double indexshortFouth = Convert.ToDouble((0xFF00 & index) >> 8) / 10;
            string onepleceFouth = String.Format("{0:F1}", indexshortFouth);
            Tb_SB_WaitingTimeUpDown.Text = onepleceFouth;

        }
        


        /// <summary>
        /// Writes the value 1 as the write setpoint of the variable created for statusLSB, then
        /// sends it with WriteItem. It also leaves the shared longvalue field at 1 until the next
        /// tick overwrites it.
        /// </summary>
        private void iniceprom()
        {
            longvalue = 1;
            
                CreateAndRegisterVariables(statusLSB);
                RuntimeValueAttributes er;
                // The value read into iq is replaced on the next line. The call is still needed
                // because it fills er, which is passed back to SetInt64Value.
                Int64 iq = mStatus.GetInt64(ValueSelection.Value, out er, ValueTransformation.HexToDec);
                iq = longvalue;
                mStatus.SetInt64Value(ValueSelection.WriteSetpoint, iq, er, ValueTransformation.HexToDec);
                mDriver.WriteItem(mStatusItem);
            
        }


        /// <summary>
        /// Performs one polling pass. Every read goes through r.Update(channel, realadresamoduluUI,
        /// n), after which r.LongValue holds word n. The pass ends with Monitor.Exit.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {


            {


                // r is reused for every register read in this pass. parametr receives the display
                // values by slot number: 0–2 are relays, 3–5 are inputs, and 6–9 are temperatures
                // and humidities.
                Register r = new Register(channel, realadresamoduluUI, 1);
                Popis parametr = new Popis();

                {

                    // Takes the same lock on this that TbRemote2Max_Leave and TbRemote4Min_Leave
                    // take around SetValue. It is released by the Monitor.Exit at the end of the
                    // pass.
                    Monitor.Enter(this);
                    // registr se nacte
                    r.Update(channel, realadresamoduluUI, 3);
                    Register initRegister = new Register(channel, realadresamoduluUI, 2);
                    // v pripade, ze modul odpovi na dany pozadavek, tak je error value rovna 0 a 
                    // v pripade, ze pozadavek nebyl zodpovezen, je 1
                    if (r.ErrorValue == 1)
                    {
                        // byla navazana komunikace s modulem? 
                        toolStripStatusSTATUS.BackColor = Color.Red;
                        toolStripStatusSTATUS.Text = "Disconnected!";
                    }
                    else
                    {
                        toolStripStatusSTATUS.BackColor = Color.Transparent;
                        toolStripStatusSTATUS.Text = "Connected...";

                    }

                    // Bit 0x0100 of register 2 drives the init indicator.
                    if ((initRegister.LongValue & 0x0100) == 0)
                    {
                        PictureInit.Visible = false;
                    }
                    else
                    {
                        PictureInit.Visible = true;
                    }

                    // Both tests are evaluated because the bool operator & does not short-circuit.
                    // The result is the same as with &&: the lock icon shows if bit 0x0800 or bit
                    // 0x1000 of word 3 is set.
                    if (((r.LongValue & 0x0800) == 0) & ((r.LongValue & 0x1000) == 0))
                    {
                        PictureWriteLock.Visible = false;
                    }
                    else
                    {
                        PictureWriteLock.Visible = true;
                    }


                    // Uptime is a 32-bit count built from two words, low word first. Serial
                    // channels read words 1000 and 1001; other channels read words 4 and 5. For
                    // example, low 5 and high 1 give 5 + 65536 = 65541.
                    if (FormMain.COMCHANNEL[channel, 0] == "Serial")
                    {
                        r.Update(channel, realadresamoduluUI, 1000);
                        // This reuses the longvalue field rather than a local, so iniceprom's
                        // value in it is overwritten here.
                        longvalue = Convert.ToInt64(r.LongValue);
                        r.Update(channel, realadresamoduluUI, 1001);
                        toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(r.LongValue << 16));
                    }
                     else
                    {
                        r.Update(channel, realadresamoduluUI, 4);
                        longvalue = Convert.ToInt64(r.LongValue);
                        r.Update(channel, realadresamoduluUI, 5);
                        toolStripStatusUPTIME.Text = Convert.ToString(longvalue + Convert.ToInt64(r.LongValue << 16));
                    }


                    // nacteni time period overflow
                    r.Update(channel, realadresamoduluUI, 8);
                    TbTPO.Text = Convert.ToString(r.LongValue);

                    // nacteni eeprom write counter
                    r.Update(channel, realadresamoduluUI, 9);
                    PictureEepromWrite.Text = Convert.ToString(r.LongValue);

                    // Word 205 packs two 8-bit counters. For example, 0x0302 shows DI1 = 2 and DI2
                    // = 3.
                    r.Update(channel, realadresamoduluUI, 205);
                    long longvalue3 = (r.LongValue & 0x00ff);
                    LbDI1Count.Text = Convert.ToString(longvalue3);
                    long longvalue4 = (r.LongValue & 0xff00) >> 8;
                    LbDI2Count.Text = Convert.ToString(longvalue4);

                    // Only the low byte of word 206 is used for the push counter. The high byte is
                    // ignored.
                    r.Update(channel, realadresamoduluUI, 206);
                    long longvalue5 = (r.LongValue & 0x00ff);
                    LbPushCount.Text = Convert.ToString(longvalue5);

                    // nacteni vstupu

                    r.Update(channel, realadresamoduluUI, 10);
                    // Bits 0–2 of word 10 are the live inputs DI1, DI2 and Push. Each one colours
                    // its button and sends "1" or "0" to parametr slots 3, 4 and 5.
                    if ((r.LongValue & 0x0001) > 0)
                    {
                        BtDI1.BackColor = Color.LightGreen;
                        parametr.Update(channel, realadresamoduluUI, "1", 3);

                    }
                    else
                    {
                        BtDI1.BackColor = Color.Empty;
                        parametr.Update(channel, realadresamoduluUI, "0", 3);
                    }


                    if ((r.LongValue & 0x0002) > 0)
                    {
                        BtDI2.BackColor = Color.LightGreen;
                        parametr.Update(channel, realadresamoduluUI, "1", 4);
                    }
                    else
                    {
                        BtDI2.BackColor = Color.Empty;
                        parametr.Update(channel, realadresamoduluUI, "0", 4);
                    }

                    if ((r.LongValue & 0x0004) > 0)
                    {
                        BtPush.BackColor = Color.LightGreen;
                        parametr.Update(channel, realadresamoduluUI, "1", 5);
                    }
                    else
                    {
                        BtPush.BackColor = Color.Empty;
                        parametr.Update(channel, realadresamoduluUI, "0", 5);
                    }

                    // The latch bits 0x0100–0x0400 of the same word are painted only while the
                    // third tab is selected. On other tabs, the latch buttons keep whatever colour
                    // they had last.
                    if (tabControl1.SelectedIndex == 2)
                    {
                        if ((r.LongValue & 0x0100) > 0)
                        {
                            BtLatchDI1.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            BtLatchDI1.BackColor = Color.Empty;

                        }

                        if ((r.LongValue & 0x0200) > 0)
                        {
                            BtLatchDI2.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            BtLatchDI2.BackColor = Color.Empty;
                        }

                        if ((r.LongValue & 0x0400) > 0)
                        {
                            BtLatchPush.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            BtLatchPush.BackColor = Color.Empty;
                        }
                    }

                    //Nacteni stavu RELE
                    r.Update(channel, realadresamoduluUI, 7);
                    // Bits 0–2 of word 7 are relays 1–3. They go to parametr slots 0, 1 and 2 in
                    // the same way the inputs do.
                    if ((r.LongValue & 0x0001) > 0)
                    {
                        BTRelay1.BackColor = Color.LightGreen;
                        parametr.Update(channel, realadresamoduluUI, "1", 0);
                    }
                    else
                    {
                        BTRelay1.BackColor = Color.Empty;
                        parametr.Update(channel, realadresamoduluUI, "0", 0);
                    }
                    if ((r.LongValue & 0x0002) > 0)
                    {
                        BtRelay2.BackColor = Color.LightGreen;
                        parametr.Update(channel, realadresamoduluUI, "1", 1);
                    }
                    else
                    {
                        BtRelay2.BackColor = Color.Empty;
                        parametr.Update(channel, realadresamoduluUI, "0", 1);
                    }
                    if ((r.LongValue & 0x0004) > 0)
                    {
                        BtRelay3.BackColor = Color.LightGreen;
                        parametr.Update(channel, realadresamoduluUI, "1", 2);
                    }
                    else
                    {
                        BtRelay3.BackColor = Color.Empty;
                        parametr.Update(channel, realadresamoduluUI, "0", 2);
                    }


                    r.Update(channel, realadresamoduluUI, 11);
                    // The cast reads the word as signed. ~x + 1 equals -x, so dividing by -100
                    // yields x / 100. For example, 0xFF38 becomes -200, then 200, then -2.00 °C.
                    Int16 intvalue = (Int16)(r.LongValue);
                    double longshortvalue = Convert.ToDouble(~intvalue + 1) / -100;
                    TbTimeSetTemp.Text = String.Format("{0:F2}", longshortvalue) + "°C";
                    parametr.Update(channel, realadresamoduluUI, String.Format("{0:F2}", longshortvalue), 6);

                    r.Update(channel, realadresamoduluUI, 17);
                    // Word 17 is decoded the same way as word 11 and goes to parametr slot 7.
                    Int16 intvalueActual = (Int16)(r.LongValue);
                    double longshortvalueActual = Convert.ToDouble(~intvalueActual + 1) / -100;
                    TbTimeActualTemp.Text = String.Format("{0:F2}", longshortvalueActual) + "°C";
                    parametr.Update(channel, realadresamoduluUI, String.Format("{0:F2}", longshortvalueActual), 7);

                    r.Update(channel, realadresamoduluUI, 18);
                    // Humidity is treated as unsigned hundredths. For example, 4550 displays as
                    // "45.50%" and is sent to slot 8.
                    long longvalueSetRH = (r.LongValue);
                    double shortfromlongSetRH = Convert.ToDouble(longvalueSetRH) / 100;
                    TbTimeSetRH.Text = String.Format("{0:F2}", shortfromlongSetRH) + "%";
                    parametr.Update(channel, realadresamoduluUI, String.Format("{0:F2}", shortfromlongSetRH), 8);

                    r.Update(channel, realadresamoduluUI, 19);
                    // Word 19 is decoded the same way as word 18 and goes to slot 9.
                    long longvalueActual = (r.LongValue);
                    double shortfromlongActualRH = Convert.ToDouble(longvalueActual) / 100;
                    TbTimeActualRH.Text = String.Format("{0:F2}", shortfromlongActualRH) + "%";
                    parametr.Update(channel, realadresamoduluUI, String.Format("{0:F2}", shortfromlongActualRH), 9);







                    // SEKUNDY
                    r.Update(channel, realadresamoduluUI, rtcsekundy + 1);
                    // The clock words are BCD and are read from one address above the addresses
                    // TimeSynchronize writes. The low byte is the seconds and the high byte is the
                    // minutes. For example, 0x3246 decodes to 32 minutes and 46 seconds.
                    double cassekunady = ((r.LongValue & 0x000F) + ((r.LongValue & 0x00F0) >> 4) * 10);
                    if (cassekunady < 10)
                    {
                        // Values below 10 get a leading zero, so 7 seconds shows as "07".
                        cassec = "0" + Convert.ToString(cassekunady);
                    }
                    else
                    {
                        cassec = Convert.ToString(cassekunady);
                    }


                    //MINUTY
                    double casminuty = (((r.LongValue & 0x0F00) >> 8) + ((r.LongValue & 0xF000) >> 12) * 10);
                    // Minutes are padded the same way. The hour is not padded, so the display can
                    // read "9:05:07".
                    if (casminuty < 10)
                    {
                        casmin = "0" + Convert.ToString(casminuty);
                    }
                    else
                    {
                        casmin = Convert.ToString(casminuty);
                    }


                      

                    //HODINY
                    r.Update(channel, realadresamoduluUI, rtchodiny + 1);
                    // The hour is the BCD low byte of the word above rtchodiny. For example,
                    // 0x0014 decodes to 14.
                    double cashodiny = ((r.LongValue & 0x000F) + ((r.LongValue & 0x00F0) >> 4) * 10);
                    TbTime.Text = Convert.ToString(cashodiny)+":"+ casmin+":"+cassec;

                    // DNY
                    r.Update(channel, realadresamoduluUI, rtcden + 1);
                    // The weekday is the BCD high byte of the word above rtcden. It uses the same
                    // 1-to-7 numbering that TimeSynchronize writes into den.
                    double casden = (((r.LongValue & 0x0F00) >> 8) + ((r.LongValue & 0xF000) >> 12) * 10);

                    // DATA
                    r.Update(channel, realadresamoduluUI, rtcdatum + 1);
                    // The day comes from the low byte above rtcdatum, the month from the high byte
                    // above rtcmesic, and the year from the low byte above rtcrok. All three are
                    // BCD.
                    double casdatum = ((r.LongValue & 0x000F) + ((r.LongValue & 0x00F0) >> 4) * 10);
                    r.Update(channel, realadresamoduluUI, rtcmesic + 1);
                    double casmesic = (((r.LongValue & 0x0F00) >> 8) + ((r.LongValue & 0xF000) >> 12) * 10);
                    r.Update(channel, realadresamoduluUI, rtcrok + 1);
                    double casrok = ((r.LongValue & 0x000F) + ((r.LongValue & 0x00F0) >> 4) * 10);
                    // 1 maps to Monday and 7 to Sunday. Any other value, including 0, leaves TbDay
                    // showing its previous text.
                    if (casden == 1)
                    {
                        TbDay.Text = "Monday";
                    }
                    else if (casden == 2)
                    {
                        TbDay.Text = "Tuesday";
                    }
                    else if (casden == 3)
                    {
                        TbDay.Text = "Wednesday";
                    }
                    else if (casden == 4)
                    {
                        TbDay.Text = "Thursday";
                    }
                    else if (casden == 5)
                    {
                        TbDay.Text = "Friday";
                    }
                    else if (casden == 6)
                    {
                        TbDay.Text = "Saturday";
                    }
                    else if (casden == 7)
                    {
                        TbDay.Text = "Sunday";
                    }

                    // The date is shown as day.month.year with no padding, and the year is taken
                    // as 2000 plus two digits. For example, day 5, month 3 and year 0x24 show as
                    // "5.3.2024".
                    TbDate.Text = Convert.ToString(casdatum.ToString() + "." + casmesic.ToString() + ".") + Convert.ToString(2000 + casrok);





                    // synchronizace casu
                    if (ChbSynchronizePCTime.Checked == true)
                    {
                        // While PC-time sync is checked, every tick copies the current PC time
                        // into the manual fields. These are the same fields TimeSynchronize would
                        // otherwise parse.
                        TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                        TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                        TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');

                        // This replaces the padded hour set just above with the unpadded one, so 9
                        // o'clock ends up as "9".
                        TbSynchronizeHour.Text = DateTime.Now.Hour.ToString();
                        TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                        TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                        TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                        // DayOfWeek.ToString() produces English names such as "Monday". Those are
                        // exactly the strings TimeSynchronize compares CbSynchronizeDay.Text
                        // against.
                        CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
                    }
                    Monitor.Exit(this);






                }

            }







        }

        /// <summary>
        /// Sets the minimum, maximum and current size to one value, which pins the form at that
        /// size. Only the width gets FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }
        /// <summary>
        /// Sends the clock to the module as four words: minute+second, weekday+hour, month+day, and
        /// year. Each write is preceded by SetMaskValue(1, 1, 2) and followed by a pause. The
        /// button and the polling timer are switched off first so that no tick reads the clock
        /// between the writes.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;

            ReadingTimer.Enabled = false;

 
            // Refresh repaints the form immediately, so the disabled button shows before the
            // blocking sleeps below begin.
            this.Refresh();
            try
            {

            if (ChbSynchronizePCTime.Checked == true)
            {
               
                {


                    // cislo pro den je predtim, protoze hodnota casu 1 je pondeli
                    if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                    {
                        den = 1;
                    }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                    {
                        den = 2;
                    }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                    {
                        den = 3;
                    }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                    {
                        den = 4;
                    }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                    {
                        den = 5;
                    }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                    {
                        den = 6;
                    }
                    else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                    {
                        den = 7;
                    }


                    // The minute and second are packed as four BCD nibbles, one second ahead.
                    // Example: 12:32:45 becomes 0x3246.
                    DateTime ahead = DateTime.Now.AddSeconds(1);
                    long sekundy = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) + ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                    // SetMaskValue(1, 1, 2) is called before every clock word in both branches.
                    // The seconds word is then written with a full 0xFFFF mask to rtcsekundy.
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(0xFFFF, sekundy, rtcsekundy);
                    
                    // Each Thread.Sleep blocks the calling thread. PC mode pauses 300 ms per word,
                    // and manual mode pauses 500 ms after the later three words.
                    Thread.Sleep(300);

                    // Hodiny + den v tydnu
                    


                    long hodin = ((den) << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10);
                    // hodin holds the weekday in its high byte and the BCD hour in its low byte.
                    // For example, Wednesday at 14 h gives 0x0314, which is written to address 77.
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(0xFFFF, hodin, 77);
                   
                    Thread.Sleep(300);


                    // Den v mesici
                    long dat = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                    // dat holds the BCD month in its high byte and the BCD day in its low byte.
                    // For example, 5 March gives 0x0305, which is written to address 78.
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(0xFFFF, dat, 78);
                   
                    Thread.Sleep(300);

                    // The year is sent as two BCD digits of its offset from 2000. In PC mode it is
                    // taken from the PC clock. Example: 2024 gives 0x24.
                    long mesic = ((DateTime.Now.Year - 2000) / 10 << 4) + ((DateTime.Now.Year - 2000) % 10);
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(0xFFFF, mesic, rtcrok);
                    
                    Thread.Sleep(300);






                }
            }
            else
            {
             
                {


                    // cislo pro den je predtim, protoze hodnota casu 1 je pondeli
                    if (CbSynchronizeDay.Text == "Monday")
                    {
                        den = 1;
                    }
                    else if (CbSynchronizeDay.Text == "Tuesday")
                    {
                        den = 2;
                    }
                    else if (CbSynchronizeDay.Text == "Wednesday")
                    {
                        den = 3;
                    }
                    else if (CbSynchronizeDay.Text == "Thursday")
                    {
                        den = 4;
                    }
                    else if (CbSynchronizeDay.Text == "Friday")
                    {
                        den = 5;
                    }
                    else if (CbSynchronizeDay.Text == "Saturday")
                    {
                        den = 6;
                    }
                    else if (CbSynchronizeDay.Text == "Sunday")
                    {
                        den = 7;
                    }


                    // Convert.ToInt16 throws FormatException on empty or non-numeric text, and
                    // that is caught below.
                    TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                    // The TimeSpan adds one second to the entered seconds and normalises the
                    // result. For example, 12:59 becomes 13:00, which packs to 0x1300. Only
                    // Minutes and Seconds are sent, so any carry into hours is dropped.
                    long sekundy = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(0xFFFF, sekundy, rtcsekundy);
               
               
                    Thread.Sleep(300);

                    // Hodiny + den v tydnu



                    long hodin = ((den) << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                    // The hour comes from the text box. If CbSynchronizeDay matches none of the
                    // seven names, den keeps the value from the previous synchronisation.
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(0xFFFF, hodin, 77);
                    
                    
                    Thread.Sleep(500);

                    // Den v mesici
                    long dat = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(0xFFFF, dat, 78);
                  
                    Thread.Sleep(500);

                    // The year is packed the same way as in PC mode, but from the year text box.
                    // For example, "2031" gives 0x31.
                    long mesic = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                    SetMaskValue(1, 1, 2);
                    SetMaskValue(0xFFFF, mesic, rtcrok);
                  
                    Thread.Sleep(500);






                }
            }

            }
            catch (FormatException)
            {
                // Bad text in a field stops the sequence at that point. Words already written stay
                // written. Other exception types are not caught here, but the finally block still
                // runs.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                BtSynchronize.Enabled = true;

                // Polling resumes after the last clock word, also when a write throws.
                ReadingTimer.Enabled = true;
            }
        }
       
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Writes 0xFFFF with a full mask to remote1symbols0. pictureBox1_Click below writes 0
            // to the same address.
            SetMaskValue(0xFFFF, 0xFFFF, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0, remote1symbols0);
        }

        /// <summary>
        /// Writes 0x10 to the statusMSB variable, waits one second, and re-reads it. If bit 0x0400
        /// is set, it calls readsettings and reports OK; otherwise it reports Failed. The
        /// one-second sleep blocks the UI thread because this runs in a click handler.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
         
          
            TbInitialization.AppendText("Initializating eeprom...\r\n");
          
                long bita = 0x10;

                CreateAndRegisterVariables(statusMSB);
                RuntimeValueAttributes er;
                Int64 iq = mStatus.GetInt64(ValueSelection.Value, out er, ValueTransformation.HexToDec);
                iq = bita;
                mStatus.SetInt64Value(ValueSelection.WriteSetpoint, iq, er, ValueTransformation.HexToDec);
                mDriver.WriteItem(mStatusItem);

                System.Threading.Thread.Sleep(1000);

                CreateAndRegisterVariables(statusMSB);
                mDriver.UpdateItem(mStatusItem);

                
                // The Int64 returned here is turned into decimal text and parsed back with
                // Convert.ToInt32. For example, 1024 becomes "1024", and 1024 & 0x0400 is nonzero,
                // so the result is OK.
                string jfstate = mStatus.GetInt64(ValueSelection.Value, out er, ValueTransformation.HexToString).ToString();

                if ((Convert.ToInt32(jfstate) & 0x0400) > 0)
                {
                    readsettings();
                    TbInitialization.AppendText("Initialization eeprom: OK!\r\n"); 
                }
                else
                {
                    TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
                }
            

        }

        /// <summary>
        /// Changes are written only while allowwrite is true. The baud rates 1200 through 115200
        /// map to codes 10 through 17. Text that matches none of them leaves br unchanged.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // BITRATE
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


                // The code goes into the high byte, and the 0xFF00 mask leaves the low byte of
                // address 3 alone. For example, 9600 gives code 13, which is 0x0D00.
                ushort setbitrate = (ushort)(br << 8);




                SetMaskValue(0xFF00, setbitrate, 3);
                CbBaudrate.BackColor = SystemColors.Window;




            }
        }

        /// <summary>
        /// On leaving the box, the text is parsed with the current culture. The XOR passes only
        /// when the value is greater than -200 and at most 199.99, because values of -200 or below
        /// satisfy both sides.
        /// </summary>
        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ Convert.ToDouble(Tb_Rem2_Max.Text) <= -200)
                {
                
                    Monitor.Enter(this);
                    
                    // The value is stored in hundredths. For example, 12.34 becomes 1234 and -5.5
                    // becomes -550; Convert.ToInt64 rounds any remaining fraction.
                    long thouse = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(thouse, maxremote2);
                    lastvalue = Tb_Rem2_Max.Text;
               
                    Monitor.Exit(this);
                }

                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    // If the value is rejected or the text does not parse, the box is reset to
                    // lastvalue. lastvalue is the text of the last value that was successfully
                    // written.
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

       

        /// <summary>
        /// This is the same range check and ×100 scaling as TbRemote2Max_Leave, written to
        /// minremote4. When the value is rejected or fails to parse, only the message box is shown,
        /// and the text box keeps what was typed.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
             
                 if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ Convert.ToDouble(Tb_Rem4_Min.Text) <= -200)
                {
                 
                    Monitor.Enter(this);
                 
                    long thouse = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(thouse, minremote4);
                  
                    Monitor.Exit(this);
                }

                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;

                    // Displays the MessageBox.

                    result = MessageBox.Show(message, caption, buttons);
                    
                }
            }
            catch(Exception )
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;

                // Displays the MessageBox.

                result = MessageBox.Show(message, caption, buttons);
                
            }
        }



       

      

    }
}
