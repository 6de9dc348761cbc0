/*
 * Polls the module at realadresamoduluUC200 on channel through Register objects in
 * ReadingTimer_Tick. It decodes status bits, packed bytes, signed hundredths of a degree and BCD
 * clock fields into status-strip items and text boxes, and passes several of the same values to a
 * Popis object by index. The settings loaders each call CreateAndRegisterVariables100 with a start
 * number and count, then mDriver.UpdateItem(mStatusItem), then read m100Variables by offset, so
 * each block must be read after its update and before the next registration. Writes go through
 * SetMaskValue, and the baud-rate combo only writes while the shared allowwrite flag is true,
 * which presencemode clears during its load. The menu handlers open FormRegisterList or rerun
 * readsettings and the two tab handlers, and the size buttons switch between a narrow and a wide
 * fixed window.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC102DK_fw_0200 : Form
    {
        /// <summary>
        /// Opens a FormRegisterList for the current module without blocking; this handler and
        /// openSettingFileToolStripMenuItem_Click pass the same arguments except the final bool,
        /// false here.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList registerlistform = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, false);
            registerlistform.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The final flag is true here. Show returns at once, so this form keeps running its
            // own handlers while the list form is open.
            FormRegisterList registerlistform = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, true);
            registerlistform.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // readsettings runs first. Both tab handlers are then called directly with the menu's
            // sender and args, so the selected pages reload as if their tab had just changed.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Switches to the wide layout and swaps which size button is visible, so only one
            // toggle shows at a time.
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")// Pre servis sa objaví o background větší informační okno.
            {
                // This second ChangeFormSize overrides the 515 height set just above.
                // PbMinSize_Click hides GbInitialization again.
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Narrow layout, 310 wide. GbInitialization is hidden for every user, which undoes
            // what the service branch of PbMaxSize_Click showed.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // newregister starts on register 3 and is reused for the rest of the tick. Each later
            // Update call points it at another register number before LongValue is read, so every
            // decode must follow its own Update. init is built once on register 2, and only its
            // bit 8 is used.
            Register newregister = new Register(channel, realadresamoduluUC200, 3);
            Register init = new Register(channel, realadresamoduluUC200, 2);
            Popis newpopis = new Popis();

            /// Info o stave MBdefect
            if (newregister.ErrorValue == 1)
            {
                // An ErrorValue of 1 marks the link as disconnected and any other value shows
                // Connected. The rest of the tick runs either way.
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            /// Info o inicializácii
            if ((init.LongValue & (uint)(1 << 8)) == 0)
            {
                // Bit 8 of register 2 (mask 0x100) drives the INIT item, which is hidden while the
                // bit is clear.
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            /// Info o commissioning
            if ((newregister.LongValue & (uint)(1 << 15)) > 0)
            {
                // Bit 15 (0x8000) of register 3 shows the COMMISSIONING item.
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            // uptime
            newregister.Update(channel, realadresamoduluUC200, 4);
            // The uptime field takes register 4 as an Int32. Convert.ToInt32 throws
            // OverflowException if LongValue is above Int32.MaxValue.
            uptime = Convert.ToInt32(newregister.LongValue);


            //  stavy DI
            // nacitanie DI registra 
            newregister.Update(channel, realadresamoduluUC200, 7);
            // DI1  
            if ((newregister.LongValue & 1 << 8) > 0)
            {
                // Shift binds tighter than &, so this tests LongValue & 0x100. Register 7 packs
                // bit 8 as DI1, bit 9 as DI2 and bit 0 as the heat contact. Each one turns its
                // button LightGreen and is sent to newpopis as "1" or "0" at indexes 0, 1 and 2.
                btdi1.BackColor = Color.LightGreen;
                newpopis.Update(channel, realadresamoduluUC200, "1", 0);
            }
            else
            {
                // Color.Empty returns the button to its default background instead of a fixed
                // color.
                btdi1.BackColor = Color.Empty;
                newpopis.Update(channel, realadresamoduluUC200, "0", 0);
            }
            // DI2
            if ((newregister.LongValue & 1 << 9) > 0)
            {
                btdi2.BackColor = Color.LightGreen;
                newpopis.Update(channel, realadresamoduluUC200, "1", 1);
            }
            else
            {
                btdi2.BackColor = Color.Empty;
                newpopis.Update(channel, realadresamoduluUC200, "0", 1);
            }
            // Kontakt jednotky Out1
            if ((newregister.LongValue & 1) > 0)
            {
                btoutheat.BackColor = Color.LightGreen;
                newpopis.Update(channel, realadresamoduluUC200, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                newpopis.Update(channel, realadresamoduluUC200, "0", 2);
            }



            // stavy výstupov
            // nacitanie PID_EHL_TRIAC_Heat
            newregister.Update(channel, realadresamoduluUC200, 8);

            // The cast binds before the mask, so this keeps the low byte of register 8. Casting
            // that byte to sbyte makes it signed: 0x14 shows "20%" and 0xC8 shows "-56%". Popis
            // index 4 gets the same number without the percent sign.
            Int64 y = (Int16)newregister.LongValue & 255; // HeatOutputValue
            SByte byteheatdata = (sbyte)y;
            TbPIDHeat.Text = (Convert.ToString(byteheatdata) + "%");
            newpopis.Update(channel, realadresamoduluUC200, Convert.ToString(byteheatdata), 4);

            newregister.Update(channel, realadresamoduluUC200, 8);
            // The high byte holds the cool output. Raw 0x3214 masks to 0x3200, shifts to 0x32 and
            // shows "50%", and the same value goes to Popis index 5.
            Int64 pid = (Int16)newregister.LongValue & 65280;// CoolOutputValue
            pid = pid >> 8;
            SByte bytepid = (sbyte)pid;
            TbPIDCool.Text = (Convert.ToString(bytepid) + "%");
            newpopis.Update(channel, realadresamoduluUC200, Convert.ToString(bytepid), 5);







            //  Nastavená teplota korekcie náběhu rel teploty
            newregister.Update(channel, realadresamoduluUC200, 12); // SetTempCorrection	
            // Temperatures are signed hundredths of a degree. The Int16 cast sign-extends, ~x + 1
            // equals -x, and dividing by -100 therefore gives x / 100. Raw 0xFF38 becomes -200,
            // then 200, then shows -2.00°C; raw 2150 shows 21.50°C.
            Int64 sensorarray = (Int16)newregister.LongValue;
            double temperaturedata = Convert.ToDouble(~sensorarray + 1) / (-100);
            TbSetTempCorr.Text = (string.Format("{0:F2}", temperaturedata) + "°C");

            // Nastavená inibičná teplota vykurovania HeatingSetpt
            newregister.Update(channel, realadresamoduluUC200, 13);// SetpointHeat
            Int64 Tsetheat = (Int16)newregister.LongValue;
            double Tsetheatdata = Convert.ToDouble(~Tsetheat + 1) / (-100);
            TbSetptHeat.Text = (string.Format("{0:F2}", Tsetheatdata) + "°C");
            // Nastavená inibičná teplota chladenia coolingsetpt
            newregister.Update(channel, realadresamoduluUC200, 14);// Setpointcool
            Int64 Tsetcool = (Int16)newregister.LongValue;
            double Tsetcooldata = Convert.ToDouble(~Tsetcool + 1) / (-100);
            TbSetptCool.Text = (string.Format("{0:F2}", Tsetcooldata) + "°C");
            //
            // Aktuálna teplota
            newregister.Update(channel, realadresamoduluUC200, 21);
            Int64 ActualTemp = (Int16)newregister.LongValue;
            double ActualTempdata = Convert.ToDouble(~ActualTemp + 1) / (-100);
            TbActTemp.Text = (string.Format("{0:F2}", ActualTempdata) + "°C");
            // Only the actual and outside temperatures go to Popis, at indexes 6 and 7, as
            // two-decimal text without the unit.
            newpopis.Update(channel, realadresamoduluUC200, (string.Format("{0:F2}", ActualTempdata)), 6);

            // Teplota vonku OutsideTemp
            newregister.Update(channel, realadresamoduluUC200, 22);
            Int64 OutsideTemp = (Int16)newregister.LongValue;
            double OutsideTempdata = Convert.ToDouble(~OutsideTemp + 1) / (-100);
            TbOutsideTemp.Text = (string.Format("{0:F2}", OutsideTempdata) + "°C");
            newpopis.Update(channel, realadresamoduluUC200, (string.Format("{0:F2}", OutsideTempdata)), 7);

            // aktuálny režim
            newregister.Update(channel, realadresamoduluUC200, 25);

            // The bits are tested in the order 0, 1, 2, so the lowest set bit wins. When none of
            // them is set, TbActMode keeps its text from the previous tick.
            if ((newregister.LongValue & 1) > 0)
            {
                TbActMode.Text = "Comfort/Day";
            }
            else if ((newregister.LongValue & 2) > 0)
            {
                TbActMode.Text = "Precomfort/Night";
            }
            else if ((newregister.LongValue & 4) > 0)
            {
                TbActMode.Text = "Economy/Depress";
            }
            //

            // kontrola PŘEHŘÍVÁNÍ/PODCHLAZOVÁNÍ
            newregister.Update(channel, realadresamoduluUC200, 29);

            // Bits 4 (16) and 5 (32) of register 29 share one indicator. Either bit shows the
            // picture and label, and both clear hides them.
            if (((newregister.LongValue & 16) > 0) || ((newregister.LongValue & 32) > 0))
            {
                PbOutInfo.Visible = true;
                LbOutInfo.Visible = true;
            }
            else
            {
                PbOutInfo.Visible = false;
                LbOutInfo.Visible = false;
            }





            // citanie realTime
            // SEC
            newregister.Update(channel, realadresamoduluUC200, 49);
            // The clock registers hold BCD, one decimal digit per nibble. Register 49 = 0x3459
            // gives seconds 9 + 5 * 10 = 59 from the low byte and minutes 4 + 3 * 10 = 34 from the
            // high byte.
            Int64 seconds = ((newregister.LongValue & 15) + ((newregister.LongValue & 240) >> 4) * 10);
            // Seconds and minutes are padded by hand into the cassec and casmin fields, so 7
            // becomes "07".
            if (seconds < 10)
            {
                cassec = "0" + Convert.ToString(seconds);
            }
            else
            {
                cassec = (Convert.ToString(seconds));
            }

            //MIN
            Int64 minutes = (((newregister.LongValue & 3840) >> 8) + ((newregister.LongValue & 61440) >> 12) * 10);
            if (minutes < 10)
            {
                casmin = "0" + Convert.ToString(minutes);
            }
            else
            {
                casmin = (Convert.ToString(minutes));
            }

            //HOD
            newregister.Update(channel, realadresamoduluUC200, 50);
            // Register 50 holds the hour in its low byte and the weekday in its high byte, both
            // BCD. The hour is not padded, so 0x0309 shows "9:" followed by minutes and seconds,
            // with weekday 3.
            Int64 Timehour = ((newregister.LongValue & 15) + ((newregister.LongValue & 240) >> 4) * 10);
            TbRTCTime.Text = Convert.ToString(Timehour) + ":" + casmin + ":" + cassec;

            //den v tyzdni
            Int64 TimeWeekDay = (((newregister.LongValue & 3840) >> 8) + ((newregister.LongValue & 61440) >> 12) * 10);

            //citanie dna a mesiaca
            newregister.Update(channel, realadresamoduluUC200, 51);
            //den
            Int64 TimeDay = ((newregister.LongValue & 15) + ((newregister.LongValue & 240) >> 4) * 10);
            //mesiac
            Int64 TimeMonth = ((newregister.LongValue & 3840) >> 8) + ((newregister.LongValue & 61440) >> 12) * 10;

            //rok
            newregister.Update(channel, realadresamoduluUC200, 52);
            // The year is only the BCD low byte of register 52, and it is added to 2000 below. Day
            // and month come from the low and high bytes of register 51.
            Int64 TimeYear = ((newregister.LongValue & 15) + ((newregister.LongValue & 240) >> 4) * 10);
            // Weekday codes 1 to 7 map to Monday through Sunday. A 0 or any code above 7 leaves
            // TbRTCDay unchanged.
            if (TimeWeekDay == 1)
            {
                TbRTCDay.Text = "Monday";
            }
            else if (TimeWeekDay == 2)
            {
                TbRTCDay.Text = "Tuesday";
            }
            else if (TimeWeekDay == 3)
            {
                TbRTCDay.Text = "Wednesday";
            }
            else if (TimeWeekDay == 4)
            {
                TbRTCDay.Text = "Thursday";
            }
            else if (TimeWeekDay == 5)
            {
                TbRTCDay.Text = "Friday";
            }
            else if (TimeWeekDay == 6)
            {
                TbRTCDay.Text = "Saturday";
            }
            else if (TimeWeekDay == 7)
            {
                TbRTCDay.Text = "Sunday";
            }
            // Day and month are printed unpadded, separated by dots, in day.month.year order.
            TbRTCDate.Text = Convert.ToString(TimeDay + "." + TimeMonth + ".") + Convert.ToString(2000 + TimeYear);


            //zapis rtc z pc        

            if (ChbSynchronizePCTime.Checked)
            {
                // While the checkbox is checked, each tick copies the PC clock into the
                // synchronize fields. Seconds, minutes and hours are padded to two digits, day,
                // month and year are not, and CbSynchronizeDay gets the DayOfWeek enum name.
                TbSynchronizeSeconds.Text = (System.DateTime.Now.Second.ToString().PadLeft(2, '0'));
                TbSynchronizeMinute.Text = (System.DateTime.Now.Minute.ToString().PadLeft(2, '0'));
                TbSynchronizeHour.Text = (System.DateTime.Now.Hour.ToString().PadLeft(2, '0'));
                TbSynchronizeDaynumber.Text = (System.DateTime.Now.Day.ToString());
                TbSynchronizeMonth.Text = (System.DateTime.Now.Month.ToString());
                TbSynchronizeYear.Text = (System.DateTime.Now.Year.ToString());
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }



            //  ActualRH
            newregister.Update(channel, realadresamoduluUC200, 140); // ActualRH
            // Humidity is not cast to Int16, so it is treated as unsigned hundredths. Raw 4550
            // shows 45.50% and is sent to Popis index 8.
            Int64 ActualRH = newregister.LongValue;
            double ActualRHdata = Convert.ToDouble(ActualRH) / 100;
            TbActualRH.Text = (string.Format("{0:F2}", ActualRHdata) + "%"); ;
            newpopis.Update(channel, realadresamoduluUC200, string.Format("{0:F2}", ActualRHdata), 8);


            // Registers 1000 and 1001 form the uptime shown in the status strip: the second is
            // shifted left 16 and added to the first. Low 5 and high 2 give 2 * 65536 + 5 =
            // 131077. This is separate from the uptime field set from register 4.
            newregister.Update(channel, realadresamoduluUC200, 1000);
            Int64 uptimeLow = (newregister.LongValue);
            newregister.Update(channel, realadresamoduluUC200, 1001);
            Int64 uptimeHigh = (newregister.LongValue << 16);
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimeLow + uptimeHigh);
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, changing the selection writes nothing to the module.
            if (allowwrite)
            {
                // Each listed rate maps to a code from 10 (1200) to 17 (115200). Any other text
                // leaves br at its previous value, and that value is written again.
                if (CbBaudrate.Text == ("1200")) { br = 10; }
                if (CbBaudrate.Text == ("2400")) { br = 11; }
                if (CbBaudrate.Text == ("4800")) { br = 12; }
                if (CbBaudrate.Text == ("9600")) { br = 13; }
                if (CbBaudrate.Text == ("19200")) { br = 14; }
                if (CbBaudrate.Text == ("38400")) { br = 15; }
                if (CbBaudrate.Text == ("57600")) { br = 16; }
                if (CbBaudrate.Text == ("115200")) { br = 17; }
                // The code is placed in the high byte and sent with mask 0xFF00, so 9600 gives 13
                // << 8 = 0x0D00. The combo's highlight is cleared once SetMaskValue returns.
                UInt16 value = (UInt16)(br << 8);
                SetMaskValue(0xFF00, value, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void ChangeFormSize(int width, int height)
        {
            // Minimum and maximum are set to the same size so the user cannot resize the window.
            // The width is widened by FormMain.BorderWidth, and Size is set last so it falls
            // within the new limits.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        private void iniceprom()
        {
            SetMaskValue(1, 1, 2);
        }


        private void temperature()
        {
            // Nine values starting at 11 are registered and refreshed by UpdateItem before any
            // GetInt64 call. Each is cast to Int16 so negative settings keep their sign, then
            // divided by 100: raw 2150 shows 21.50 and 0xFF9C shows -1.00.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rVA;

            Int64 temperaturedata = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);
            double temperaturefrom0neg = Convert.ToDouble(temperaturedata) / (100);
            Tb_Temperature_SetTempCorrection.Text = (string.Format("{0:F2}", temperaturefrom0neg));

            Int64 CasovyHeating = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(0, out rVA); ;
            double CasovyHeatingdata = Convert.ToDouble(CasovyHeating) / (100);
            Tb_Temperature_SetDayHeatingTemp.Text = (string.Format("{0:F2}", CasovyHeatingdata));

            Int64 CasovyNightheat = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(0, out rVA);
            double CasovyNightheatdata = Convert.ToDouble(CasovyNightheat) / (100);
            Tb_Temperature_SetNightHeatingTemp.Text = (string.Format("{0:F2}", CasovyNightheatdata));

            Int64 CasovyDepression = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(0, out rVA);
            double CasovyDepressiondata = Convert.ToDouble(CasovyDepression) / (100);
            Tb_Temperature_SetDepressionHeatingTemp.Text = (string.Format("{0:F2}", CasovyDepressiondata));

            Int64 ComfortCool = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(0, out rVA); ;
            double ComfortCooldata = Convert.ToDouble(ComfortCool) / (100);
            Tb_Temperature_SetDayCoolingTemp.Text = (string.Format("{0:F2}", ComfortCooldata));

            Int64 PrecomfortCool = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(0, out rVA); ;
            double PrecomfortCooldata = Convert.ToDouble(PrecomfortCool) / (100);
            Tb_Temperature_SetNightCoolingTemp.Text = (string.Format("{0:F2}", PrecomfortCooldata));

            Int64 DepressedCool = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(0, out rVA);
            double DepressedCooldata = Convert.ToDouble(DepressedCool) / (100);
            Tb_Temperature_SetDepressionCoolingTemp.Text = (string.Format("{0:F2}", DepressedCooldata));

            // The second registration reuses m100Variables, so index 0 now refers to the first of
            // seven values from 32. All reads of the first block have to happen before this call.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            Int64 minrelcorr = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA); ;
            // This value is divided by -100, so it shows with the opposite sign to its raw value:
            // 150 shows -1.50. The shown text is kept in valueminreltempcorr, and the maximum
            // below in valuemaxreltempcorr.
            double minrelcorrdata = Convert.ToDouble(minrelcorr) / (-100);
            Tb_Temperature_MinRelativeTempCorrection.Text = (string.Format("{0:F2}", minrelcorrdata));
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 maxrelcorr = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(0, out rVA);
            double maxrelcorrdata = Convert.ToDouble(maxrelcorr) / (100);
            Tb_Temperature_MaxRelativeTempCorrection.Text = (string.Format("{0:F2}", maxrelcorrdata));
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 mintempuser = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(0, out rVA);
            double mintempuserdata = Convert.ToDouble(mintempuser) / (100);
            Tb_Temperature_MinUserSettingsTemp.Text = (string.Format("{0:F2}", mintempuserdata));

            Int64 maxtempuser = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(0, out rVA); ;
            double maxtempuserdata = Convert.ToDouble(maxtempuser) / (100);
            Tb_Temperature_MaxUserSettingsTemp.Text = (string.Format("{0:F2}", maxtempuserdata));
        }

        private void outputs()
        {
            // Two values are read from 9. Bits 1 and 2 of the first set the manual overheat and
            // overcool checkboxes, with a clear bit unchecking them.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rVA;

            Int64 toutput = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);

            if ((toutput & (1 << 1)) > 0)
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            if ((toutput & (1 << 2)) > 0)
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }

            // The second value packs two bytes, shown here without sign: 0x1E0A shows 10 for heat
            // from the low byte and 30 for cool from the high byte.
            toutput = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out rVA);

            Tb_Outputs_ManualOverHeat_Value.Text = System.Convert.ToString((toutput & 0xFF));
            Tb_Outputs_ManualOverCool_Value.Text = System.Convert.ToString((toutput & 0xFF00) >> 8);
        }

        private void serialport()
        {
            // A single value from 4 holds the serial framing: bits 0 and 4 choose the parity and
            // bit 1 the stop bits.
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rVA;

            Int64 serialport = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);

            // These checks run in order, so the last match wins. A value with neither parity bit
            // always shows None, even after the checks above.
            if ((serialport & (1)) > 0)
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            if ((serialport & (1 << 4)) > 0)
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            // Paridade None: 0
            if ((serialport & (0X11)) == 0)
            {
                CbSerialPortSettingsParity.Text = "None";
            }

            // Bit 1 set shows Two and clear shows One. The two tests are complementary, so exactly
            // one of them applies.
            if ((serialport & (1 << 1)) > 0)
            {
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((serialport & (1 << 1)) == 0)
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }


        private void setmodes()
        {
            // Value 45 decides which presence-mode radio buttons are enabled. Bits 0 to 4 gate, in
            // order, Day with Comfort, Night with Precomfort, Depression with Economy, Auto, and
            // Party.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rVA;

            Int64 setmodess = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);

            // ComfortEnabled 1
            if ((setmodess & (1)) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;      //COMFORT ENABLED
                Rb_PresenceMode_SET_Comfort.Enabled = true;

            }
            else
            {
                // When comfort is not allowed, both comfort buttons are disabled. When it is
                // allowed, both are enabled again.
                Rb_PresenceMode_SET_Day.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
            }
            // PreComfortEnabled 2
            if ((setmodess & (1 << 1)) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;    //PreCOMFORT ENABLED

            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
            }
            // DepressCMD 4
            if ((setmodess & (1 << 2)) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;    //DEPRESS ENABLED
                Rb_PresenceMode_SET_Economy.Enabled = true;    //ecocomfortmode comfort  

            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
            }
            // AutoCMD 8
            if ((setmodess & (1 << 3)) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;       //AUTO ENABLED

            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
            }
            // PartyCMD 16
            if ((setmodess & (1 << 4)) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;      // PARTY ENABLED

            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
            }


            // Value 22 then decides which of the same buttons are checked, using the same bit
            // layout. Enabled state is applied first, and a button can end up checked while
            // disabled.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);

            setmodess = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);


            //  ComfortMode_DPCMD 1
            if ((setmodess & (1)) > 0)      //0
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;   //COMFORT ENABLED
            }
            else
            {

                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            // PreComfortMode_DPCMD 2
            if ((setmodess & (1 << 1)) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {

                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            // DepressMode_DPCMD 4
            if ((setmodess & (1 << 2)) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;  //DEPRESS ENABLED

            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            // DPCMD_AutoMode 8
            if ((setmodess & (1 << 3)) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;    //AUTO ENABLED
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            // DP_PartyMode 16
            if ((setmodess & (1 << 4)) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;     // PARTY ENABLED
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }
        private void allowedmodes()
        {
            // Reads the same value 45 as setmodes but shows it in the Allowed checkboxes, using
            // the same bit-to-pair mapping.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rVA;

            Int64 allmodess = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);

            //  allowedComfortMode_DPCMD 1
            if ((allmodess & (1)) > 0)      //0
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {

                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            // allowedPreComfortMode_DPCMD 2
            if ((allmodess & (1 << 1)) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            // allowedDepressMode_DPCMD 4
            if ((allmodess & (1 << 2)) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;    //DEPRESS ENABLED
                Chb_PresenceMode_Allowed_Economy.Checked = true;       //ecocomfort

            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            // allowedDPCMD_AutoMode 8
            if ((allmodess & (1 << 3)) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;    //AUTO ENABLED
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            // allowedDP_PartyMode 16
            if ((allmodess & (1 << 4)) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;     // PARTY ENABLED
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }


        private void presencemode()
        {
            // Writes are blocked while the form is loaded, then restored. If a read throws,
            // allowwrite stays false.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rVA;

            // Bit 0 of value 25 swaps which group boxes are active. Set enables 10 and 13 and
            // disables 9 and 12; clear does the reverse, so two of the four are always enabled
            // afterwards.
            Int64 pressmod = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);

            if ((pressmod & 1) > 0)
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {

                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;

            }
            allowwrite = previousAllowWrite;
        }
        private void inputss()
        {

            // Value 25 is read again, here for bits 8 to 11. Bits 8 and 9 give regulation enable
            // for DI1 and DI2, and bits 10 and 11 their normal state: open when set, close when
            // clear.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rVA;

            Int64 dis = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);



            if ((dis & (1 << 8)) > 0)
            {
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI1.Text = "Regulation disable";
            }


            if ((dis & (1 << 9)) > 0)
            {
                CbInputsDI1regulationDI2.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI2.Text = "Regulation disable";
            }


            if ((dis & (1 << 10)) > 0)
            {
                CbInputsNormalStateDI1.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI1.Text = "Normally close";
            }


            if ((dis & (1 << 11)) > 0)
            {
                CbInputsNormalStateDI2.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI2.Text = "Normally close";
            }
        }

        private void regulatorsett()
        {
            // Four values from 25 are registered, and only the quality of the first read is
            // checked.
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rVA;

            Int64 regsett = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);
            // A transmission error on the first value shows a message and returns before any
            // control is changed, so the form keeps its earlier settings.
            if ((rVA.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            //  PM Configuration  register   25

            if ((regsett & (1)) > 0) RbPmResidential.Checked = true; else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            // In these lines a set bit checks one radio button and a clear bit checks its partner,
            // so both states update the form. Bits 2 and 3 of the value are not read.
            if ((regsett & (1 << 1)) > 0) Rb_ControllerSettings_TempCorr_Absolute.Checked = true; else RbTcRelative.Checked = true;




            if ((regsett & (1 << 4)) > 0) Rb_ControllerSettings_ValveExcercise_ON.Checked = true; else RbValveExcerciseOff.Checked = true;
            // This checkbox follows bit 5: set when the bit is set, cleared when it is not.
            if ((regsett & (1 << 5)) > 0) Chb_ControllerSettings_Valvepolarity_NO.Checked = true; else Chb_ControllerSettings_Valvepolarity_NO.Checked = false;

            if ((regsett & (1 << 6)) > 0) Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; else ResetTempCorrectionDisable.Checked = true;
            if ((regsett & (1 << 7)) > 0) Chb_ControllerSettings_RegulationType_PI.Checked = true; else RegulationTypePI.Checked = true;

            Int64 pbandRaw = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out rVA); //26
            // The proportional band is stored in tenths: raw 255 shows 25.5.
            double Pbanddata = Convert.ToDouble(pbandRaw) / (10);
            Tb_ControllerSettings_Pband.Text = (string.Format("{0:F1}", (Pbanddata)));


            // Integration constant
            Int64 integration = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out rVA);//27
            // The integration constant is shown as a whole number with no scaling.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", (integration));

            Int64 hoc = ((CommunicationVariable)m100Variables[3]).GetInt64(0, out rVA);//28
            // Value 28 is tested at bits 4, 5 and 7 (16, 32, 128). A clear bit checks the Disable
            // or Internal partner instead.
            if ((hoc & 16) > 0) Chb_ControllerSettings_HeatOnly_Enable.Checked = true; else Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
            if ((hoc & 32) > 0) Chb_ControllerSettings_CoolOnly_Enable.Checked = true; else Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
            if ((hoc & 128) > 0) Chb_ControllerSettings_regulationtemp_External.Checked = true; else Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
            //


            CreateAndRegisterVariables100(36, 8);
            // Eight values from 36 replace the block. The sensor correction at index 0 is signed
            // hundredths, so 0xFFCE reads as -50 and shows -0.50.
            mDriver.UpdateItem(mStatusItem);

            Int64 tempcorr = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out rVA);

            Int64 sensorarray = (Int16)tempcorr;
            double tempcorrdata = Convert.ToDouble(sensorarray) / (100);
            Tb_ControllerSettings_TempSensCorr.Text = (string.Format("{0:F2}", tempcorrdata));


            Int64 timecontrol = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out rVA); //38
            // Only the high byte of index 2 is used, and the low byte is ignored: 0x0A00 gives a
            // time-schedule step of 10.
            double timecontrolcountdata = Convert.ToDouble((timecontrol & 0xFF00) >> 8);

            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", (timecontrolcountdata));
        }
    }
}
