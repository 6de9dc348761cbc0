/*
 * Polls an FC020 module and fills the form with its state, reading its registers through the
 * Register and Popis helpers and the driver's m100Variables. A timer tick reads the live registers
 * in a fixed order, decodes their bit flags, packed bytes, BCD clock fields and signed fixed-point
 * values, and writes them to the status bar, buttons and text boxes. Each decoded value is also
 * handed to m.Update with a numbered slot. The per-tab readers share one pattern:
 * CreateAndRegisterVariables100 picks a register block, mDriver.UpdateItem refreshes it, and only
 * then are the entries of m100Variables read by position from 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Resources;

namespace Caldelio
{
    public partial class FormFC020 : Form
    {
        /// <summary>
        /// Opens a FormRegisterList for this module with false as the last argument; it is shown
        /// non-modally, so several can be open at once and this form keeps polling.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList fr_list = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC020, channel,false);
            fr_list.Show();
        }

        /// <summary>
        /// Same as the create handler, but with true as the last argument, which is the only
        /// difference between the two menu items.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList fr_list = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC020, channel, true);
            fr_list.Show();
        }
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // readsettings runs first, so the tab handler called next works on the freshly read
            // module settings.
            readsettings();                   //Načtení a zobrazení stavu modulů
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Runs the live-status pass. stav is re-pointed with Update to one register index after
        /// another, and its LongValue is read right after each call, so the order of Update and
        /// read must stay paired.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)                //stav připojení
        {

            // Index 3 gives the link state through ErrorValue, and index 2 gives the init flag
            // through bit 0x100.
            Register stav = new Register(channel, realadresamoduluFC020, 3);
            Register init = new Register(channel, realadresamoduluFC020, 2);
            FormFC020.Popis m = new FormFC020.Popis();
            if (stav.ErrorValue == 1)
            {
                this.toolStripStatusSTATUS.BackColor = Color.Red;
                this.toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                this.toolStripStatusSTATUS.BackColor = Color.Transparent;
                this.toolStripStatusSTATUS.Text = "Connected...";
            }
            // When bit 8 of index 2 is set, the INIT status label is shown; for example a value of
            // 0x0100 shows it and 0x00FF hides it.
            if ((init.LongValue & 0x100) == 0)
            {
                this.toolStripStatusINIT.Visible = false;
            }
            else this.toolStripStatusINIT.Visible = true;
            // Index 7 is a bit map of I/O states. Bits 0 to 6 are the outputs, bits 8 to 11 are
            // the digital inputs, and bits 12 and 13 are the heat and cool requests. A set bit
            // paints the button LightGreen and sends "1" to m slots 0 to 10, a clear bit resets
            // the colour and sends "0".
            stav.Update(channel, realadresamoduluFC020, 7);       //stav modulu
            if ((stav.LongValue & 0x0001) > 0)
            {
                this.BtDOFan1.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 0);
            }
            else
            {
                this.BtDOFan1.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 0);
            }
            if ((stav.LongValue & 0x0002) > 0)
            {
                this.BtDOFan2.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 1);
            }
            else
            {
                this.BtDOFan2.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 1);
            }
            if ((stav.LongValue & 0x0004) > 0)
            {
                this.BtDOFan3.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 2);
            }
            else
            {
                this.BtDOFan3.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 2);
            }
            if ((stav.LongValue & 0x0008) > 0)
            {
                this.BtDO4.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 3);
            }
            else
            {
                this.BtDO4.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 3);
            }
            if ((stav.LongValue & 0x0010) > 0)
            {
                this.BtDO5.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 4);
            }
            else
            {
                this.BtDO5.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 4);
            }
            if ((stav.LongValue & 0x0020) > 0)
            {
                this.BtDOHeat.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 5);
            }
            else
            {
                this.BtDOHeat.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 5);
            }
            if ((stav.LongValue & 0x0040) > 0)
            {
                this.BtDOCool.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 6);
            }
            else
            {
                this.BtDOCool.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 6);
            }
            // From here each input bit also colours its twin button on the inputs tab, so both
            // views stay in step.
            if ((stav.LongValue & 0x0100) > 0)
            {
                this.BtDI1.BackColor = Color.LightGreen;
                this.BtInputsDI1.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 7);
            }
            else
            {
                this.BtDI1.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 7);
                this.BtInputsDI1.BackColor = Color.Empty;
            }
            if ((stav.LongValue & 0x0200) > 0)
            {
                this.BtDI2.BackColor = Color.LightGreen;
                this.BtInputsDI2.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 8);
            }
            else
            {
                this.BtDI2.BackColor = Color.Empty;
                this.BtInputsDI2.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 8);
            }
            if ((stav.LongValue & 0x0400) > 0)
            {
                this.BtChangeOver.BackColor = Color.LightGreen;
                this.BtInputsDI3.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 9);
            }
            else
            {
                this.BtChangeOver.BackColor = Color.Empty;
                this.BtInputsDI3.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 9);
            }
            if ((stav.LongValue & 0x0800) > 0)
            {
                this.BtParty.BackColor = Color.LightGreen;
                this.BtInputsDI4.BackColor = Color.LightGreen;
                m.Update(channel, realadresamoduluFC020, "1", 10);
            }
            else
            {
                this.BtParty.BackColor = Color.Empty;
                this.BtInputsDI4.BackColor = Color.Empty;
                m.Update(channel, realadresamoduluFC020, "0", 10);
            }
            // The heat and cool request bits only colour buttons and pass nothing to m.
            if ((stav.LongValue & 0x1000) > 0)
            {
                this.BtHeatReq.BackColor = Color.LightGreen;
            }
            else
            {
                this.BtHeatReq.BackColor = Color.Empty;
            }
            if ((stav.LongValue & 0x2000) > 0)
            {
                this.BtCoolReq.BackColor = Color.LightGreen;
            }
            else
            {
                this.BtCoolReq.BackColor = Color.Empty;
            }

            // The clock registers hold BCD, two digits per byte, with the low nibble as units and
            // the high nibble as tens. For example 0x4537 gives seconds 7 + 3*10 = 37 and minutes
            // 5 + 4*10 = 45.
            stav.Update(channel, realadresamoduluFC020, 49);       //Čas
            double RTC_Time_sec = (stav.LongValue & 0x000F) + ((stav.LongValue & 0x00F0) >> 4) * 10;
            // Seconds and minutes get a leading zero below 10, so 7 shows as "07". The hour is not
            // padded.
            if (RTC_Time_sec < 10)
            {
                cassec = '0' + Convert.ToString(RTC_Time_sec);
            }
            else cassec = (Convert.ToString(RTC_Time_sec));

            double RTC_Time_min = ((stav.LongValue & 0x0F00) >> 8) + ((stav.LongValue & 0xF000) >> 12) * 10;
            if (RTC_Time_min < 10)
            {
                casmin = '0' + Convert.ToString(RTC_Time_min);
            }
            else
            {
                casmin = Convert.ToString(RTC_Time_min);
            }

            // Index 50 holds the hour in its low byte and the weekday in its high byte, both as
            // BCD.
            stav.Update(channel, realadresamoduluFC020, 50);
            double RTC_Time_hour = (stav.LongValue & 0x000F) + ((stav.LongValue & 0x00F0) >> 4) * 10;

            Tb_RTC_Time.Text = Convert.ToString(RTC_Time_hour) + ':' + casmin + ':' + cassec;
            double RTC_weekday = ((stav.LongValue & 0x0F00) >> 8) + ((stav.LongValue & 0xF000) >> 12) * 10;

            // Index 51 holds the day of the month in its low byte and the month in its high byte.
            // Index 52 holds a two-digit year in its low byte, which is shown as 2000 plus that
            // year, so 0x0024 becomes 2024.
            stav.Update(channel, realadresamoduluFC020, 51);//RTC_Day (day number = den v mesici, Day Week = den v tydnu, ktery je v tomto mesici, pr.17 ledna)
            double RTC_DayNumber = (stav.LongValue & 0x000F) + ((stav.LongValue & 0x00F0) >> 4) * 10;
            double RTC_Month = ((stav.LongValue & 0x0F00) >> 8) + ((stav.LongValue & 0xF000) >> 12) * 10;

            stav.Update(channel, realadresamoduluFC020, 52);
            double RTC_Year = (stav.LongValue & 0x000F) + ((stav.LongValue & 0x00F0) >> 4) * 10;

            // A weekday of 1 is Monday. A value outside 1 to 7 matches no case and leaves the
            // previous day text in place.
            switch ((int)RTC_weekday)
            {
                case 1:
                    this.Tb_RTC_Day.Text = "Monday";
                    break;
                case 2:
                    this.Tb_RTC_Day.Text = "Tuesday";
                    break;
                case 3:
                    this.Tb_RTC_Day.Text = "Wednesday";
                    break;
                case 4:
                    this.Tb_RTC_Day.Text = "Thursday";
                    break;
                case 5:
                    this.Tb_RTC_Day.Text = "Friday";
                    break;
                case 6:
                    this.Tb_RTC_Day.Text = "Saturday";
                    break;
                case 7:
                    this.Tb_RTC_Day.Text = "Sunday";
                    break;
            }
            // The date is shown day.month.year with no padding, for example 5.3.2024.
            Tb_RTC_Date.Text = Convert.ToString((RTC_DayNumber.ToString()) + "." + (RTC_Month.ToString() + '.') + (2000 + RTC_Year)); //aktualni datum z UC010
            // While the box is checked, each tick copies the PC clock into the synchronise fields.
            // DateTime.Now is read once per field, so fields can straddle a second boundary. The
            // year is the full four-digit value, and the weekday is the English DayOfWeek name
            // such as "Monday".
            if ((this.ChbSynchronizePCTime.Checked != false))
            {   //seconds(00 - 59), minutes(00 - 59), hours(00 - 23), monthday(1 - 31), week_day (1 - 7, 1 = Monday - firs day in a week), months (1 - 12, 1 = January), years (two last numbers in year whole number, i.e 2009 --> 9)
                this.TbSynchronizeSeconds.Text = (System.DateTime.Now.Second.ToString().PadLeft(2, '0'));         //PadLeft(2,0) - zajistí, že bude číslo maximálně dvoumístné v řetězci, pokud bude méně má číslo navíc 0 před sebou(pokud je číslo 5, tak se přidá nulu a bude 05)
                //seconds  
                this.TbSynchronizeMinute.Text = (System.DateTime.Now.Minute.ToString().PadLeft(2, '0'));           //minutes
                this.TbSynchronizeHour.Text = (System.DateTime.Now.Hour.ToString().PadLeft(2, '0'));               //hours
                this.TbSynchronizeDaynumber.Text = (System.DateTime.Now.Day.ToString());                        //monthday
                this.TbSynchronizeMonth.Text = (System.DateTime.Now.Month.ToString());                          //months
                this.TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();                              // years
                this.CbSynchronizeDay.Text = (System.DateTime.Now.DayOfWeek.ToString());                        //day in a week
            }


            // Index 8 packs two signed bytes: heat percent in the low byte and cool percent in the
            // high byte. Casting each byte to sbyte restores the sign; for example 0x14F6 gives
            // heat 0xF6 = -10% and cool 0x14 = 20%.
            stav.Update(channel, realadresamoduluFC020, 8);                          //aktuální %heat, %cool
            Int64 heatPidRaw = (Int16)stav.LongValue & 0xFF;                      // First register has a negative number in it
            sbyte acthPID = (sbyte)heatPidRaw;
            this.TbPIDHeat.Text = Convert.ToString(acthPID) + '%';
            stav.Update(channel, realadresamoduluFC020, 8);                          //aktuální %heat, %cool
            // The (Int16) cast binds before the mask. For a negative word such as 0x8000 the
            // masked value is still 0x8000, and after >> 8 the sbyte cast turns 128 into -128.
            Int64 coolPidRaw = (Int16)stav.LongValue & 0xFF00;                     // Second register has a negative number in it
            coolPidRaw = coolPidRaw >> 8;                                        // Adjust returned value to make sense
            sbyte actcPID = (sbyte)coolPidRaw;
            this.TbPIDCool.Text = Convert.ToString(actcPID) + '%';

            // Index 9 holds the fan speed as a signed low byte and the communication state code in
            // its high byte.
            stav.Update(channel, realadresamoduluFC020, 9);                         //aktuální FAN speed
            Int64 fanSpeedRaw = (Int16)stav.LongValue & 0xFF;
            sbyte actFgrad = (sbyte)fanSpeedRaw;
            this.TbFanspeed.Text = Convert.ToString(actFgrad);
            // ComErrorStat - Status of communication state with UC010module
            if ((stav.LongValue & 0xFF00) >> 8 == 0)
            {
                // Codes 0 to 3 map to OK, Timeout, MB exception and MB error, and the code is
                // passed to m slot 13. Any other code leaves the text and slot unchanged.
                this.TbUCcommstate.Text = "OK";
                m.Update(channel, realadresamoduluFC020, "0", 13);
            }
            if ((stav.LongValue & 0xFF00) >> 8 == 1)
            {
                this.TbUCcommstate.Text = "Timeout";
                m.Update(channel, realadresamoduluFC020, "1", 13);
            }
            if ((stav.LongValue & 0xFF00) >> 8 == 2)
            {
                this.TbUCcommstate.Text = "MB exception";
                m.Update(channel, realadresamoduluFC020, "2", 13);
            }
            if ((stav.LongValue & 0xFF00) >> 8 == 3)
            {
                this.TbUCcommstate.Text = "MB error";
                m.Update(channel, realadresamoduluFC020, "3", 13);
            }

            // Temperatures are signed hundredths of a degree. ~raw + 1 equals -raw, and dividing
            // by -100 gives raw / 100, so 2400 shows as 24.00 and -550 as -5.50.
            stav.Update(channel, realadresamoduluFC020, 21);                          //aktuální hodnota z UC010
            Int64 actualTempRaw = (Int16)stav.LongValue;
            double dtemp = Convert.ToDouble(~actualTempRaw + 1) / -100;
            this.TbActTempUC010.Text = string.Format("{0:F2}", dtemp);
            m.Update(channel, realadresamoduluFC020, string.Format("{0:F2}", dtemp), 11);
            stav.Update(channel, realadresamoduluFC020, 22);                          //hodnota outdoor temp
            Int64 outsideTempRaw = (Int16)stav.LongValue;
            double outsideTemp = Convert.ToDouble(~outsideTempRaw + 1) / -100;
            this.TbOutsideTemp.Text = string.Format("{0:F2}", outsideTemp) + "°C";
            // The outside temperature from index 22 fills both the outside field (with °C) and the
            // FC020 actual-temperature field. It also goes to m slot 12, while index 21 goes to
            // slot 11.
            this.TbActTempFC020.Text = string.Format("{0:F2}", outsideTemp);
            m.Update(channel, realadresamoduluFC020, string.Format("{0:F2}", outsideTemp), 12);
            stav.Update(channel, realadresamoduluFC020, 26);
            //monitoring of a manual controller's operating mode switch position
            if ((stav.LongValue & 0x0001) == 0) // okno 26
            {
                // Bit 0 of index 26 chooses the label set for index 25. When it is clear the names
                // are Comfort, Precomfort and Economy; when it is set they are Day, Night and
                // Depress. Bit 0 of index 25 wins over bit 1, which wins over bit 2, and if none
                // is set the mode text keeps its old value.
                stav.Update(channel, realadresamoduluFC020, 25);
                if ((stav.LongValue & 0x0001) > 0)
                {
                    this.TbActMode.Text = "Comfort";
                }
                else if ((stav.LongValue & 0x0002) > 0)
                    this.TbActMode.Text = "Precomfort";
                else if ((stav.LongValue & 0x0004) > 0)
                    this.TbActMode.Text = "Economy";

            }
            else if ((stav.LongValue & 0x0001) > 0)
            {
                stav.Update(channel, realadresamoduluFC020, 25);
                if ((stav.LongValue & 0x0001) > 0)
                {
                    this.TbActMode.Text = "Day";
                }
                else if ((stav.LongValue & 0x0002) > 0)
                    this.TbActMode.Text = "Night";
                else if ((stav.LongValue & 0x0004) > 0)
                    this.TbActMode.Text = "Depress";
            }

            // The setpoints in indexes 13 and 14 use the same signed-hundredths decoding, so 2150
            // shows as 21.50.
            stav.Update(channel, realadresamoduluFC020, 13);                          //hodnota Set point heating
            Int64 heatSetpointRaw = (Int16)stav.LongValue;
            double setpheat = Convert.ToDouble(~heatSetpointRaw + 1) / -100;
            this.TbSetptHeat.Text = string.Format("{0:F2}", setpheat);

            stav.Update(channel, realadresamoduluFC020, 14);                          //hodnota Set point cooling
            Int64 coolSetpointRaw = (Int16)stav.LongValue;
            double setpcool = Convert.ToDouble(~coolSetpointRaw + 1) / -100;
            this.TbSetptCool.Text = string.Format("{0:F2}", setpcool);


            // Analog outputs are signed tenths shown with one decimal, so 75 shows as 7.5.
            stav.Update(channel, realadresamoduluFC020, 30);                          //Analog out 1
            Int64 ao1Raw = (Int16)stav.LongValue;
            double okno30 = Convert.ToDouble(ao1Raw) / 10;
            this.TbAnalogOutput1.Text = string.Format("{0:F1}", okno30);

            stav.Update(channel, realadresamoduluFC020, 31);                          //Analog out 2
            Int64 ao2Raw = (Int16)stav.LongValue;
            double okno31 = Convert.ToDouble(ao2Raw) / 10;
            this.TbAnalogOutput2.Text = string.Format("{0:F1}", okno31);

            // The analog input indexes 146 to 149 are shown as their raw signed 16-bit value, with
            // no scaling.
            stav.Update(channel, realadresamoduluFC020, 146);                          //Hodnota AI1
            Int64 ai1Raw = (Int16)stav.LongValue;
            double okno146 = Convert.ToDouble(ai1Raw);
            this.TbInputsAI1Value.Text = Convert.ToString(okno146);

            stav.Update(channel, realadresamoduluFC020, 147);                          //Hodnota AI2
            Int64 ai2Raw = (Int16)stav.LongValue;
            double okno147 = Convert.ToDouble(ai2Raw);
            this.TbInputsAI2Value.Text = Convert.ToString(okno147);

            stav.Update(channel, realadresamoduluFC020, 148);                          //Hodnota AI3
            Int64 ai3Raw = (Int16)stav.LongValue;
            double okno148 = Convert.ToDouble(ai3Raw);
            this.TbInputsAI3Value.Text = Convert.ToString(okno148);

            stav.Update(channel, realadresamoduluFC020, 149);                          //Hodnota AI4
            Int64 ai4Raw = (Int16)stav.LongValue;
            double okno149 = Convert.ToDouble(ai4Raw);
            this.TbInputsAI4Value.Text = Convert.ToString(okno149);

            // The uptime counter spans two words. Index 1001 is shifted up 16 bits and added to
            // index 1000, so a high word of 2 and a low word of 16 give 2*65536 + 16 = 131088.
            stav.Update(channel, realadresamoduluFC020, 1000);                              //dolni polovina pocitace
            Int64 lowWord = stav.LongValue;
            stav.Update(channel, realadresamoduluFC020, 1001);                              //horni polovina pocitace
            Int64 highWord = stav.LongValue << 16;
            this.toolStripStatusUPTIME.Text = System.Convert.ToString(lowWord + highWord);

        }

        /// <summary>
        /// Fills the temperature tab from two register blocks. Each block is set up with
        /// CreateAndRegisterVariables100(start, count) and refreshed with UpdateItem before any
        /// GetInt64, and m100Variables is indexed relative to the block start.
        /// </summary>
        private void temperature()
        {
            // The block is 9 registers from 11, so entry 0 is 200011 and entries 3 to 8 are 200014
            // to 200019, as the trailing comments show.
            CreateAndRegisterVariables100(11, 9);

            this.mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;

            Int64 tempCorrectionRaw = (Int16)this.m100Variables[0].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //200011
            // These values are signed hundredths, so a raw 2150 shows as 21.50 and a raw -150 as
            // -1.50.
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;
            this.TbSetTempCorrection.Text = string.Format("{0:F2}", tempCorrection);
            Int64 dayHeatingRaw = (Int16)this.m100Variables[3].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //200014
            double dayHeating = Convert.ToDouble(dayHeatingRaw) / 100;
            this.TbSetDayHeatingTemp.Text = string.Format("{0:F2}", dayHeating);
            Int64 nightHeatingRaw = (Int16)this.m100Variables[4].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI);//Adresa 200015
            double nightHeating = Convert.ToDouble(nightHeatingRaw) / 100;
            this.TbSetNightHeatingTemp.Text = string.Format("{0:F2}", nightHeating);
            Int64 depressionHeatingRaw = (Int16)this.m100Variables[5].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //200016
            double depressionHeating = Convert.ToDouble(depressionHeatingRaw) / 100;
            this.TbSetDepressionHeatingTemp.Text = string.Format("{0:F2}", depressionHeating);
            Int64 dayCoolingRaw = (Int16)this.m100Variables[6].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //200017
            double dayCooling = Convert.ToDouble(dayCoolingRaw) / 100;
            this.SetDayCoolingTemp.Text = string.Format("{0:F2}", dayCooling);
            Int64 nightCoolingRaw = (Int16)this.m100Variables[7].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI);//200018
            double nightCooling = Convert.ToDouble(nightCoolingRaw) / 100;
            this.TbSetNightCoolingTemp.Text = string.Format("{0:F2}", nightCooling);
            Int64 depressionCoolingRaw = (Int16)this.m100Variables[8].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI);//200019
            double depressionCooling = Convert.ToDouble(depressionCoolingRaw) / 100;
            this.TbSetDepressionCoolingTemp.Text = string.Format("{0:F2}", depressionCooling);
            // The second block is 2 registers from 32. The reads below start again from entry 0,
            // so they follow this block and not the earlier one.
            CreateAndRegisterVariables100(32, 2);

            this.mDriver.UpdateItem(mStatusItem);

            Int64 return_valMinT = (Int16)this.m100Variables[0].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI);//200032
            // The minimum correction is divided by -100, so its sign is flipped on display: a raw
            // 300 shows as -3.00. The maximum correction uses +100.
            double VminT = Convert.ToDouble(return_valMinT) / -100;
            this.TbMinRelativeTempCorrection.Text = string.Format("{0:F2}", VminT);
            Int64 return_valMaxT = (Int16)this.m100Variables[1].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI);//200033
            double VmaxT = Convert.ToDouble(return_valMaxT) / 100;
            this.TbMaxRelativeTempCorrection.Text = string.Format("{0:F2}", VmaxT);
        }
        /// <summary>
        /// Reads the 2-register block from 9 to fill the manual-override controls on the outputs
        /// tab.
        /// </summary>
        private void outputs()
        {

            CreateAndRegisterVariables100(9, 2);
            this.mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;

            Int64 overrideBits = this.m100Variables[0].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //200009
            // Bits 0 to 5 of 200009 each drive one override checkbox: fan, heat, cool, DO4, DO5
            // and changeover, in that order.
            if ((overrideBits & 0x0001) > 0)
            {
                this.ChbManualoverfan.Checked = true;
            }
            else this.ChbManualoverfan.Checked = false;
            if ((overrideBits & 0x0002) > 0)
            {
                this.ChbManualOverheat.Checked = true;
            }
            else this.ChbManualOverheat.Checked = false;
            if ((overrideBits & 0x0004) > 0)
            {
                this.ChbManualOverCool.Checked = true;
            }
            else this.ChbManualOverCool.Checked = false;

            if ((overrideBits & 0x0008) > 0)
            {
                this.ChbOutputsManualDO4.Checked = true;
            }
            else this.ChbOutputsManualDO4.Checked = false;
            if ((overrideBits & 0x0010) > 0)
            {
                this.ChbOutputsManualDO5.Checked = true;
            }
            else this.ChbOutputsManualDO5.Checked = false;
            if ((overrideBits & 0x0020) > 0)
            {
                this.ChbOutputsManualSWCO.Checked = true;

            }
            else this.ChbOutputsManualSWCO.Checked = false;

            // The high byte holds the manual fan stage, from 0 (Off) to 3 (Stage 3). Any other
            // value leaves the combo box text as it was.
            if ((overrideBits & 0xFF00) == 0)
            { this.CbManualoverfan.Text = "Off"; }
            if ((overrideBits & 0xFF00) == 0x0100)
            { this.CbManualoverfan.Text = "Stage 1"; }
            if ((overrideBits & 0xFF00) == 0x0200)
            { this.CbManualoverfan.Text = "Stage 2"; }
            if ((overrideBits & 0xFF00) == 0x0300)
            { this.CbManualoverfan.Text = "Stage 3"; }

            // The second register packs the manual heat level in its low byte and the cool level
            // in its high byte, so 0x3219 shows heat 25 and cool 50.
            Int64 manualLevels = this.m100Variables[1].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //Manual heat cool setting
            this.TbManualoverheat.Text = Convert.ToString(manualLevels & 0x00FF);
            this.TbManualovercool.Text = Convert.ToString((manualLevels & 0xFF00) >> 8);

        }
        /// <summary>
        /// Reads the single register 200004 and sets the parity and stop-bit combo boxes from its
        /// bits.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            this.mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;

            Int64 portSettings = this.m100Variables[0].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //200004 Status
            // Order matters: the Mark test comes after Even and overrides it, and a value with
            // neither parity bit finally forces None.
            if ((portSettings & 0x01) > 0)
                this.CbSerialPortSettingsParity.Text = "Even";
            // When both 0x01 and 0x10 are set, the later Mark assignment wins, so a value of 0x11
            // shows Mark.
            if ((portSettings & 0x10) > 0)
                this.CbSerialPortSettingsParity.Text = "Mark";

            if ((portSettings & 0x11) == 0)
                this.CbSerialPortSettingsParity.Text = "None";

            // Bit 1 alone chooses the stop bits: set means Two, clear means One.
            if ((portSettings & 0x2) > 0)
                this.CbSerialPortSettingsStopBits.Text = "Two";
            if ((portSettings & 0x2) == 0)
                this.CbSerialPortSettingsStopBits.Text = "One";

        }
        /// <summary>
        /// Sets the input-tab combo boxes from register 200025 and the analog range combo boxes
        /// from 200052. Each read gets its own block setup and UpdateItem, in that order.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);
            this.mDriver.UpdateItem(mStatusItem);//Inputs

            RuntimeValueAttributes quality;

            Int64 inputBits = this.m100Variables[0].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //200025
            // Bits 8 to 11 are the regulation flags for DI1 to DI4, where a set bit selects item 0
            // and a clear bit selects item 1.
            if ((inputBits & 0x0100) > 0)
                this.CbInputsDI1regulationDI1.SelectedIndex = 0;
            else this.CbInputsDI1regulationDI1.SelectedIndex = 1;
            if ((inputBits & 0x0200) > 0)
                this.CbInputsDI2regulationDI2.SelectedIndex = 0;
            else this.CbInputsDI2regulationDI2.SelectedIndex = 1;
            if ((inputBits & 0x0400) > 0)
                this.CbInputsDI3regulationDI3.SelectedIndex = 0;
            else this.CbInputsDI3regulationDI3.SelectedIndex = 1;
            if ((inputBits & 0x0800) > 0)
                this.CbInputsDI4regulationDI4.SelectedIndex = 0;
            else this.CbInputsDI4regulationDI4.SelectedIndex = 1;
            // Bits 12 to 15 are the normal-state flags for DI1 to DI4, with the opposite mapping:
            // a set bit selects item 1.
            if ((inputBits & 0x1000) > 0)
                this.CbInputsNormalStateDI1.SelectedIndex = 1;//'Open/Closed'
            else this.CbInputsNormalStateDI1.SelectedIndex = 0;
            if ((inputBits & 0x2000) > 0)
                this.CbInputsNormalStateDI2.SelectedIndex = 1;
            else this.CbInputsNormalStateDI2.SelectedIndex = 0;
            if ((inputBits & 0x4000) > 0)
                this.CbInputsNormalStateDI3.SelectedIndex = 1;
            else this.CbInputsNormalStateDI3.SelectedIndex = 0;
            if ((inputBits & 0x8000) > 0)
                this.CbInputsNormalStateDI4.SelectedIndex = 1;
            else this.CbInputsNormalStateDI4.SelectedIndex = 0;

            CreateAndRegisterVariables100(52, 1);
            this.mDriver.UpdateItem(mStatusItem);
            Int64 aiRanges = this.m100Variables[0].GetInt64(ValueSelection.Value, out quality, ValueTransformation.CAI); //200052 Status
            // Each nibble of 200052 is a 1-based range code, and subtracting 1 gives the combo box
            // index. For example 0x2131 gives AI1 index 0, AI2 index 2, AI3 index 0 and AI4 index
            // 1. A nibble of 0 gives -1, which clears the selection, and a code beyond the item
            // count makes SelectedIndex throw.
            this.CbAI1Range.SelectedIndex = Convert.ToInt16(((aiRanges & 0x0F)) - 1);
            this.CbAI2Range.SelectedIndex = Convert.ToInt16(((aiRanges & 0xF0) >> 4) - 1);
            this.CbAI3Range.SelectedIndex = Convert.ToInt16(((aiRanges & 0xF00) >> 8) - 1);
            this.CbAI4Range.SelectedIndex = Convert.ToInt16(((aiRanges & 0xF000) >> 12) - 1);
        }
    }
}
