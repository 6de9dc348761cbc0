/*
 * Polls a Modbus device on a timer and turns its register words into the form's status bar,
 * indicators and text boxes. Each value is also passed on through a second object with a fixed
 * slot number. Register words are decoded as bit flags, BCD clock digits, signed bytes or signed
 * hundredths of a unit. Button and focus handlers resize the form, start an EEPROM initialization,
 * pause polling while a field is being edited, and write the baud-rate code. The other methods
 * fill the temperature and fan-mode pages from freshly read variables.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0113 : Form
    {
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The 715x515 size is applied first and then replaced by the taller 715x640 when the
            // user is "service", which also needs room for the initialization group.
            ChangeFormSize(715, 515);
            this.PbMaxSize.Visible = false;
            this.PbMinSize.Visible = true;

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
                this.GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapsing always hides the initialization group, so it can only show again through
            // PbMaxSize_Click.
            ChangeFormSize(310, 515);
            this.PbMinSize.Visible = false;
            this.PbMaxSize.Visible = true;
            this.GbInitialization.Visible = false;
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Both objects are built for the same device address, with register numbers 3 and 2.
            // Later steps reuse main by calling Update with other register numbers, so each test
            // of main.LongValue refers to the most recent Update before it.
            Register main = new Register(channel, realadresamoduluFC010, 3);
            Register init = new Register(channel, realadresamoduluFC010, 2);
            Popis metoda = new Popis();
            
            // Only ErrorValue 1 counts as a lost link; any other value shows "Connected...".
            if (main.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;   
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }
           

            // Register 2 bit 8 (0x0100) drives the INIT indicator and register 3 bit 15 (0x8000)
            // the COMMISSIONING indicator.
            if ((init.LongValue & 0x0100) == 0)
            {
                this.toolStripStatusINIT.Visible = false;
            }
            else
            {
                this.toolStripStatusINIT.Visible = true;
            }

            if ((main.LongValue & 0x8000) > 0)
            {
                this.toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                this.toolStripStatusCOMMISSIONING.Visible = false;
            }

            // Register 7 holds the input and output flags: bits 8 and 9 for DI1 and DI2, and bits
            // 0 and 1 for heating and cooling. Each state is shown in colour and sent as "1" or
            // "0" to metoda slots 0 to 3.
            main.Update(channel, realadresamoduluFC010, 7);
            if ((main.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                BtInputsDI1.BackColor = Color.LightGreen;

                metoda.Update(channel, realadresamoduluFC010, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                BtInputsDI1.BackColor = Color.Empty;

                metoda.Update(channel, realadresamoduluFC010, "0", 0);
            }

            if ((main.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                BtInputsDI2.BackColor = Color.LightGreen;

                metoda.Update(channel, realadresamoduluFC010, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                BtInputsDI2.BackColor = Color.Empty;

                metoda.Update(channel, realadresamoduluFC010, "0", 1);
            }

            if ((main.LongValue & 0x0001) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;

                metoda.Update(channel, realadresamoduluFC010, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;

                metoda.Update(channel, realadresamoduluFC010, "0", 2);
            }

            if ((main.LongValue & 0x0002) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;

                metoda.Update(channel, realadresamoduluFC010, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;

                metoda.Update(channel, realadresamoduluFC010, "0", 3);
            }



            // Register 32 is read only while the fourth tab (index 3) is selected, because the
            // latch indicators live there. When another tab is shown they keep their last colours.
            if (tabControl1.SelectedIndex == 3)
            {
                main.Update(channel, realadresamoduluFC010, 32);
                if ((main.LongValue & 0x0001) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }

                if ((main.LongValue & 0x0002) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }
     

            // Register 49 packs seconds and minutes as BCD, one decimal digit per nibble. For
            // example 0x0547 gives sec = 7 + 4*10 = 47 and min = 5 + 0*10 = 5, which is padded to
            // "05".
            main.Update(channel, realadresamoduluFC010, 49);

            double sec = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);

            if (sec < 10)
            {
                cassec = "0" + Convert.ToString(sec);
            }
            else
            {
                cassec = Convert.ToString(sec);
            }

            double min = ((main.LongValue & 0x0F00) >> 8) + (((main.LongValue & 0xF000) >> 12) * 10);
            
            if (min < 10)
            {
                casmin = "0" +Convert.ToString(min);
            }
            else
            {
                casmin = Convert.ToString(min);
            }

            main.Update(channel, realadresamoduluFC010, 50);
            // Register 50 holds the hour in its low byte and the weekday in its high byte. The
            // hour is not zero-padded, so 0x0309 shows 9:mm:ss with weekday 3.
            double hour = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);
            Tb_RTC_Time.Text = Convert.ToString(hour) + ":" + casmin + ":" + cassec;
            
            double day = ((main.LongValue & 0x0F00) >> 8) + (((main.LongValue & 0xF000) >> 12) * 10);
            main.Update(channel, realadresamoduluFC010, 51);
            // Register 51 holds the day of the month in its low byte and the month in its high
            // byte. For example 0x1229 gives day 29 and month 12. Register 52's low byte is the
            // year counted from 2000.
            double daynumber = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);
            double month = ((main.LongValue & 0x0F00) >> 8) + (((main.LongValue & 0xF000) >> 12) * 10);
            main.Update(channel, realadresamoduluFC010, 52);
            double year = ((main.LongValue & 0x000F)) + (((main.LongValue & 0x00F0) >> 4) * 10);


            // Only weekday values 1 to 7 are mapped, with 1 being Monday. Any other value leaves
            // the previous text in Tb_RTC_Day.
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

            Tb_RTC_Date.Text = Convert.ToString(Convert.ToString(daynumber.ToString() + "." + month.ToString() + ".") + Convert.ToString(2000 + year));

            // While the box is ticked, the synchronize fields are refreshed from the PC clock on
            // every tick. DayOfWeek.ToString gives English names such as "Monday" for the combo
            // box.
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


            main.Update(channel, realadresamoduluFC010, 8);
            // The (Int16) cast sign-extends the word, but the mask keeps only the low byte. The
            // SByte cast then makes byte values above 127 negative, for example 0x32 gives 50 and
            // 0xC8 gives -56.
            Int64 testpidh = (Int16)main.LongValue & 0x00FF;            
            SByte convertpidh = (SByte)testpidh;
            TbPIDHeat.Text = Convert.ToString(convertpidh)+"%";
            
            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertpidh), 7);


            main.Update(channel, realadresamoduluFC010, 8);
            // The cooling output is the high byte of the same register 8, shifted down eight bits
            // before the same signed-byte conversion.
            Int64 testpidc = (Int16)main.LongValue & 0xFF00;
            testpidc >>= 8;
            SByte convertpidc = (SByte)testpidc;
            TbPIDCool.Text = Convert.ToString(convertpidc) + "%";
           
            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertpidc), 8);


            main.Update(channel, realadresamoduluFC010, 9);
            Int64 testfan = (Int16)main.LongValue & 0x00FF;
            SByte convertfanspeed = (SByte)testfan;
            TbFanspeed.Text = Convert.ToString(convertfanspeed) + "%";
            
            // This sends the box text with its "%" suffix, whereas the PID and analog-output slots
            // get the bare number.
            metoda.Update(channel, realadresamoduluFC010, TbFanspeed.Text, 9);
                       

            if ((main.LongValue & 0x0000) >> 8 == 0)
            {
                TbUCcommstate.Text = "OK";
                metoda.Update(channel, realadresamoduluFC010, "0", 10);
            }

            // The high byte of register 9 selects the communication-state text and code for values
            // 1, 2 and 3.
            if ((main.LongValue & 0xFF00) >> 8 == 1)
            {
                TbUCcommstate.Text = "Timeout";
                metoda.Update(channel, realadresamoduluFC010, "1", 10);
            }

            if ((main.LongValue & 0xFF00) >> 8 == 2)
            {
                TbUCcommstate.Text = "MB exception";
                metoda.Update(channel, realadresamoduluFC010, "2", 10);
            }

            if ((main.LongValue & 0xFF00) >> 8 == 3)
            {
                TbUCcommstate.Text = "MB error";
                metoda.Update(channel, realadresamoduluFC010, "3", 10);
            }
                
                    
            main.Update(channel, realadresamoduluFC010, 21);
            // The (Int16) cast turns the raw word into a signed value. ~AT + 1 negates it and the
            // division by -100 negates it back, so the result is raw/100. For example 0xFF38 is
            // -200, then 200, then -2.00 °C.
            Int64 AT = (Int16)main.LongValue;
            double curtemp = ((Convert.ToDouble(~AT + 1))/(-100));
            TbActTemp.Text=String.Format("{0:F2}",(curtemp)) + "°C";
            
            metoda.Update(channel, realadresamoduluFC010, String.Format("{0:F2}", (curtemp)), 11);

            main.Update(channel, realadresamoduluFC010, 22);
            Int64 AOT = (Int16)main.LongValue;
            double extempc = ((Convert.ToDouble(~AOT + 1))/(-100));
            TbOutsideTemp.Text=String.Format("{0:F2}",(extempc)) + "°C";
            
            metoda.Update(channel, realadresamoduluFC010, String.Format("{0:F2}", (extempc)), 12);
            
            // Register 140 is decoded the same way and shown as a percentage, but it is not sent
            // to metoda.
            main.Update(channel, realadresamoduluFC010, 140);
            Int64 ARH = (Int16)main.LongValue;
            double rhtemp = ((Convert.ToDouble(~ARH + 1)) / (-100));
            TbActRH.Text = String.Format("{0:F2}", (rhtemp))+"%";


            // Bit 0 of register 26 chooses which set of names labels the mode bits in register 25.
            // Within register 25, the lowest set bit among 0 to 2 wins, and if none is set the
            // previous mode text stays.
            main.Update(channel, realadresamoduluFC010, 26);
            if ((main.LongValue & 0x0001) == 0)
            {
                main.Update(channel, realadresamoduluFC010, 25);
                if ((main.LongValue & 0x0001) > 0)
                {
                    TbActMode.Text = "Comfort";
                }
                else if ((main.LongValue & 0x0002) > 0)
                {
                    TbActMode.Text = "Precomfort";
                }
                else if ((main.LongValue & 0x0004) > 0)
                {
                    TbActMode.Text = "Economy";
                }
            }
            else if ((main.LongValue & 0x0001) > 0)
            {
                main.Update(channel, realadresamoduluFC010, 25);
                if ((main.LongValue & 0x0001) > 0)
                {
                    TbActMode.Text = "Day";
                }
                else if ((main.LongValue & 0x0002) > 0)
                {
                    TbActMode.Text = "Night";
                }
                else if ((main.LongValue & 0x0004) > 0)
                {
                    TbActMode.Text = "Depress";
                }
            }

            // Both mode branches re-read register 25, so this high byte comes from register 25. It
            // is appended as ",OK" or ",ERR<n>" to the communication text set from register 9
            // earlier in the same tick.
            if ((main.LongValue & 0xFF00) >> 8 == 0)
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",OK";
            }
            else
            {
                TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString(((main.LongValue & 0xFF00) >> 8));
            }

            // The setpoints in registers 13, 14 and 12 use the same signed-hundredths decoding as
            // the measured temperatures.
            main.Update(channel, realadresamoduluFC010, 13);
            Int64 SPH = (Int16)main.LongValue;
            double setpoint1 = ((Convert.ToDouble(~SPH + 1))/(-100));
            TbSetptHeat.Text=String.Format("{0:F2}",(setpoint1)) + "°C";
            

            main.Update(channel, realadresamoduluFC010, 14);
            Int64 SPC = (Int16)main.LongValue;
            double setpoint2= ((Convert.ToDouble(~SPC + 1))/(-100));
            TbSetptCool.Text=String.Format("{0:F2}",(setpoint2)) + "°C";
            

            main.Update(channel, realadresamoduluFC010, 12);
            Int64 STC = (Int16)main.LongValue;
            double settempc=((Convert.ToDouble(~STC + 1))/(-100));
            TbSetTempCorr.Text= String.Format("{0:F2}",(settempc)) + "°C";
            

            main.Update(channel, realadresamoduluFC010, 6);
            PictureEepromWrite.Text = (main.LongValue.ToString());

            // Register 1000 is the low word and register 1001 the high word. For example 5 and 2
            // give 2*65536 + 5 = 131077.
            main.Update(channel, realadresamoduluFC010, 1000);
            Int64 uph = main.LongValue;

            main.Update(channel, realadresamoduluFC010, 1001);
            Int64 uplO = main.LongValue << 16;
           
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uph + uplO); 
            
              
            
            // Register 153 packs AO1 in its low byte and AO2 in its high byte. The AO2 step below
            // reuses the same read without calling Update again.
            main.Update(channel, realadresamoduluFC010, 153);
            Int64 testao1 = (Int16)main.LongValue & 0x00FF;
            SByte convertao1 = (SByte)testao1;
            TbAO1.Text = Convert.ToString(convertao1) + "%";

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao1), 13);


            Int64 testao2 = (Int16)main.LongValue & 0xFF00;
            testao2 >>= 8;
            SByte convertao2 = (SByte)testao2;
            TbAO2.Text = Convert.ToString(convertao2) + "%";

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao2), 14);


            // Register 154 holds AO3 in its low byte. This is the last step of the tick, so metoda
            // slots 0 to 15 are all written once per tick.
            main.Update(channel, realadresamoduluFC010, 154);
            Int64 testao3 = (Int16)main.LongValue & 0x00FF;
            SByte convertao3 = (SByte)testao3;
            TbAO3.Text = Convert.ToString(convertao3) + "%";

            metoda.Update(channel, realadresamoduluFC010, Convert.ToString(convertao3), 15);
        }
      
        

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false, selection changes do nothing.
            if (allowwrite)
            {
                // Each baud rate maps to a code from 10 to 17. Text that matches none of them
                // leaves br at whatever it held before.
                if (this.CbBaudrate.Text == "1200")
                {
                    br = 10;
                }

                if (this.CbBaudrate.Text == "2400")
                {
                    br = 11;
                }

                if (this.CbBaudrate.Text == "4800")
                {
                    br = 12;
                }

                if (this.CbBaudrate.Text == "9600")
                {
                    br = 13;
                }

                if (this.CbBaudrate.Text == "19200")
                {
                    br = 14;
                }

                if (this.CbBaudrate.Text == "38400")
                {
                    br = 15;
                }

                if (this.CbBaudrate.Text == "57600")
                {
                    br = 16;
                }

                if (this.CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // The code is moved into the high byte, for example 9600 gives 13, which becomes
                // 0x0D00. It is passed with mask 0xFF00 and register 3, so the low byte of that
                // register is not part of the value being set.
                UInt16 select = (UInt16)(br <<8);
                this.SetMaskValue(0xFF00, select, 3);

                // Resetting the background to the normal window colour marks the selection as
                // written.
                this.CbBaudrate.BackColor = SystemColors.Window;
            }
        } 
              
        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum, the maximum and the size to the same value fixes the form size
            // so the user cannot drag it. The width gets FormMain.BorderWidth added; the height
            // does not.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
              

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Polling stops first so the tick cannot issue register reads in the middle of the
            // initialization sequence.
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            
            // This sets bit 0x0010 of register 2. The Sleep blocks the UI thread for half a second
            // before the register is read back.
            SetMaskValue(0x0010, 0x0010, 2);
            Thread.Sleep(500);

            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            
            RuntimeValueAttributes ret_attr;
            
            // Bit 0x400 of the value read back is the success flag. Only on success are the
            // settings reloaded through readsettings.
            Int64 kontrolabitu = m100Variables[0].GetInt64(0, out ret_attr);
            if ((kontrolabitu & 0x400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }

            // Polling resumes whether initialization succeeded or failed.
            ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            // Polling pauses while the outside-temperature box has focus, so the tick does not
            // overwrite TbOutsideTemp.Text while it is being edited. Leaving the box restarts it.
            ReadingTimer.Enabled = false;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = true;
        }
        private void iniceprom()
        {
            // This sets only bit 0x0001 of register 2, through the same masked write used
            // elsewhere.
            SetMaskValue(0x0001, 0x0001, 2);  
        }

        private void temperature()
        {
            // After this refresh, entries 0, 3 to 8 and 10 of m100Variables are read, and 1, 2 and
            // 9 are skipped. Each value is sign-extended from 16 bits and shown as raw/100 with
            // two decimals, so 2150 shows as 21.50.
            CreateAndRegisterVariables100(11, 11);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ret_attr;


            Int64 test1 = (Int16)m100Variables[0].GetInt64(0, out ret_attr);
            double valuetemp1 = Convert.ToDouble(test1) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", (valuetemp1));

            Int64 test2 = (Int16)m100Variables[3].GetInt64(0, out ret_attr);
            double valuetemp2 = Convert.ToDouble(test2) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", (valuetemp2));

            Int64 test3 = (Int16)m100Variables[4].GetInt64(0, out ret_attr);
            double valuetemp3 = Convert.ToDouble(test3) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", (valuetemp3));

            Int64 test4 = (Int16)m100Variables[5].GetInt64(0, out ret_attr);
            double valuetemp4 = Convert.ToDouble(test4) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", (valuetemp4));

            Int64 test5 = (Int16)m100Variables[6].GetInt64(0, out ret_attr);
            double valuetemp5 = Convert.ToDouble(test5) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", (valuetemp5));

            Int64 test6 = (Int16)m100Variables[7].GetInt64(0, out ret_attr);
            double valuetemp6 = Convert.ToDouble(test6) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", (valuetemp6));

            Int64 test7 = (Int16)m100Variables[8].GetInt64(0, out ret_attr);
            double valuetemp7 = Convert.ToDouble(test7) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", (valuetemp7));

            Int64 test8 = (Int16)m100Variables[10].GetInt64(0, out ret_attr);
            double valuetemp8 = Convert.ToDouble(test8) / 100;
            Tb_Temperature_SetExternalTemp.Text = String.Format("{0:F2}", (valuetemp8));

            // Re-creating the variables replaces what m100Variables[0] to [3] refer to. That is
            // why every value from the first block is read before this call.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            Int64 test9 = (Int16)m100Variables[0].GetInt64(0, out ret_attr);
            // This entry is divided by -100 rather than 100, so a raw 150 shows as -1.50. The
            // shown text is also kept in valueminreltempcorr, and the maximum's text in
            // valuemaxreltempcorr.
            double valuetemp9 = Convert.ToDouble(test9) / (-100);
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", (valuetemp9));
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 test10 = (Int16)m100Variables[1].GetInt64(0, out ret_attr);
            double valuetemp10 = Convert.ToDouble(test10) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", (valuetemp10));
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 test11 = (Int16)m100Variables[2].GetInt64(0, out ret_attr);
            double valuetemp11 = Convert.ToDouble(test11) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", (valuetemp11));

            Int64 test12 = (Int16)m100Variables[3].GetInt64(0, out ret_attr);
            double valuetemp12 = Convert.ToDouble(test12) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", (valuetemp12));
        }

        private void fanmode()
        {
            // The word read here is a mask of allowed fan modes: bit 0 is Auto, bit 1 Off, and
            // bits 2 to 4 Man1 to Man3. Each bit ticks its checkbox and enables its radio button
            // and picture boxes, or clears and disables them.
            CreateAndRegisterVariables100(46, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes ret_attr;
            Int64 a;

            a = m100Variables[0].GetInt64(0, out ret_attr);
            if ((a & 0x0001) > 0)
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
            if ((a & 0x0002) > 0)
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
            if ((a & 0x0004) > 0)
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
            if ((a & 0x0008) > 0)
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
            if ((a & 0x0010) > 0)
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
            // A second read, from register 23, sets which radio buttons are checked, using the
            // same bit order. This read replaces the allowed-mode word in a, so the allowed checks
            // above must finish first.
            CreateAndRegisterVariables100(23, 1);
            mDriver.UpdateItem(mStatusItem);

            a = m100Variables[0].GetInt64(0, out ret_attr);
            if ((a & 0x0001) > 0)
            {
                this.Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Auto.Checked = false;
            }

            if ((a & 0x0002) > 0)
            {
                this.Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Off.Checked = false;
            }

            if ((a & 0x0004) > 0)
            {
                this.Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man1.Checked = false;
            }

            if ((a & 0x0008) > 0)
            {
                this.Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man2.Checked = false;
            }

            if ((a & 0x0010) > 0)
            {
                this.Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                this.Rb_FanMode_Set_Man3.Checked = false;
            }
        }

    }
}
