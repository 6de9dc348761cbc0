/*
 * Polls a UC150 device over a Modbus channel and shows its state on this form, both on a timer and
 * whenever a tab page is selected. ReadingTimer_Tick reuses one Register object, calling Update
 * for each address and decoding LongValue right away, so each decode must come before the next
 * Update. It decodes status bits, a 32-bit uptime split over two words, BCD clock fields, signed
 * PID bytes and hundredths-of-degree temperatures, and copies several of them into a Popis by slot
 * index. The tab readers each call CreateAndRegisterVariables100 with a start register and count,
 * then mDriver.UpdateItem(mStatusItem), then read m100Variables by position, and most run while
 * the shared allowwrite flag is cleared.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Display_V2;
using System.Drawing;
namespace Caldelio
{
    public partial class FormUC150 : System.Windows.Forms.Form
    {
	    /// <summary>
	    /// Opens a non-modal FormRegisterList for this module's channel and address. It differs
	    /// from openSettingFileToolStripMenuItem_Click only in the last constructor argument, false
	    /// here and true there.
	    /// </summary>
	    private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList RegListForm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
			RegListForm.Show();
		}

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FormRegisterList RegListForm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel,true);
            RegListForm.Show();
        }        
       
        /// <summary>
        /// Re-reads the settings and then runs both tab handlers, so the page currently selected in
        /// each tab control reloads from the device. Passing the menu's sender and args through is
        /// harmless, because neither handler uses them.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Expands the form to 720 by 515 and swaps the size icons. For the "service" user,
        /// ChangeFormSize runs a second time with height 630, and that call sets the final size so
        /// the initialization group fits.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if(FormMain.programuser == "service")
            {     
                ChangeFormSize(720, 630); 
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // set form to default size
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            // The initialization group is hidden here for every user, so collapsing always undoes
            // what the service-only branch of PbMaxSize_Click showed.
            GbInitialization.Visible = false;
        }
       
        /// <summary>
        /// Runs on each timer tick and refreshes the status strip, uptime, heater flags, clock, PID
        /// outputs, temperatures, mode and setpoints. Only the first read's ErrorValue is checked,
        /// and the later Update calls go ahead even when the device reported an error.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 3 is the status word; bit 0x8000 marks commissioning mode. Bit 0x100 of
            // register 2 marks an initialized device.
            Register UC150_Module = new Register(channel, realadresamodulu, 3);
            Register init = new Register(channel, realadresamodulu, 2);
            // A new Popis is created on each tick, and its slots are filled by index: 0 heater, 1
            // PID heat, 2 PID cool, 3 actual temperature, 4 outside temperature, 5 uptime, 6 heat
            // request and 7 cool request.
            FormUC150.Popis popup = new FormUC150.Popis();
            //ONLINE
            if (UC150_Module.ErrorValue == 1) 
            { 
                // The status shows "Disconnected!" only when ErrorValue is exactly 1, and any
                // other value counts as connected.
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // INIT
            if ((init.LongValue & 0x100) == 0)
            {//0 = not initialized
                toolStripStatusINIT.Visible = false;
            }
            else
            {//1 = initialized
                toolStripStatusINIT.Visible = true;
            }
            // COMMISSIONING
            if ((UC150_Module.LongValue & 0x8000) > 0)
            {//1 = commissioning
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {//0 = not commissioning
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            // UPTIME
            UC150_Module.Update(channel, realadresamodulu, 0x0004);
            uptime = Convert.ToInt32(UC150_Module.LongValue);
            UC150_Module.Update(channel, realadresamodulu, 0x0005);
            TbUptime.Text = Convert.ToString(uptime + Convert.ToInt32(UC150_Module.LongValue << 16));
            popup.Update(channel, realadresamodulu, TbUptime.Text, 5);
            // HEATERS
            UC150_Module.Update(channel, realadresamodulu, 0x0007);
            if ((UC150_Module.LongValue & 0x0001) > 0)
            {//1 = heater on
                btoutheat.BackColor = System.Drawing.Color.LightGreen;
                popup.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {//0 = heater off
                btoutheat.BackColor = System.Drawing.Color.Empty;
                popup.Update(channel, realadresamodulu, "0", 0);
            }
            if ((UC150_Module.LongValue & 0x0400) > 0)
            {//1 = heating is required
                BtHeatRequest.BackColor = System.Drawing.Color.LightGreen;
                popup.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {//0 = heating isn't required
                BtHeatRequest.BackColor = System.Drawing.Color.Empty;
                popup.Update(channel, realadresamodulu, "0", 6);
            }

            if ((UC150_Module.LongValue & 0x0800) > 0)
            {//1 = cooling is required
                BtCoolRequest.BackColor = System.Drawing.Color.LightGreen;
                popup.Update(channel, realadresamodulu, "1", 7);
            }
            else
            {//0 = cooling isn't required
                BtCoolRequest.BackColor = System.Drawing.Color.Empty;
                popup.Update(channel, realadresamodulu, "0", 7);
            }

            // RTC Synchro
            // Time
            UC150_Module.Update(channel, realadresamodulu, 0x0031);
            // Each byte of the time registers is BCD, one decimal digit per nibble. Register 0x31
            // holds the seconds in its low byte and the minutes in its high byte. For 0x3507, the
            // seconds are 7 + 0*10 = 7 and the minutes are 5 + 3*10 = 35.
            double secunda = ((UC150_Module.LongValue & 0x000F) + (((UC150_Module.LongValue & 0x00F0) >> 4) * 10));
            // Seconds and minutes are padded to two digits here. The hour is not padded, so the
            // result reads like "9:35:07".
            if (secunda < 10)
            {
                cassec = "0" + Convert.ToString(secunda);
            }
            else cassec = Convert.ToString(secunda);
            double minuta = ((UC150_Module.LongValue & 0x0F00) >> 8) + (((UC150_Module.LongValue & 0xF000) >> 12) * 10);
            if (minuta < 10)
            {
                casmin = "0" + Convert.ToString(minuta);
            }
            else
            {
                casmin = Convert.ToString(minuta);
            }
            // Register 0x32 holds the hour in its low byte and the weekday in its high byte,
            // decoded with the same BCD rule.
            UC150_Module.Update(channel, realadresamodulu, 0x0032);
            double hodina = ((UC150_Module.LongValue & 0x000F) + (((UC150_Module.LongValue & 0x00F0) >> 4) * 10));
            Tb_RTC_Time.Text = Convert.ToString(hodina) + ":" + casmin + ":" + cassec;
            // Day
            double weekday = ((UC150_Module.LongValue & 0x0F00) >> 8) + (((UC150_Module.LongValue & 0xF000) >> 12) * 10);
            // Register 0x33 holds the day of the month in its low byte and the month in its high
            // byte. Register 0x34 holds the year as an offset from 2000 in its low byte.
            UC150_Module.Update(channel, realadresamodulu, 0x0033);
            double datum = ((UC150_Module.LongValue & 0x000F) + (((UC150_Module.LongValue & 0x00F0) >> 4) * 10));
            double mesic = ((UC150_Module.LongValue & 0x0F00) >> 8) + (((UC150_Module.LongValue & 0xF000) >> 12) * 10);
            UC150_Module.Update(channel, realadresamodulu, 0x0034);
            double rok = ((UC150_Module.LongValue & 0x000F) + (((UC150_Module.LongValue & 0x00F0) >> 4) * 10));
            // Weekday 1 maps to Monday and 7 to Sunday. Any other value leaves Tb_RTC_Day showing
            // the text from the previous tick.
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
            // The date is shown as day.month.year with no leading zeros on the day or month, and
            // the year is 2000 plus the decoded offset.
            Tb_RTC_Date.Text = Convert.ToString(datum.ToString() + "." + mesic.ToString() + ".") + Convert.ToString(2000 + rok);
            // Synchronize PC time to UC150
            if (ChbSynchronizePCTime.Checked == true)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            // PID
            // Heat
            UC150_Module.Update(channel, realadresamodulu, 0x0008);
            // Register 8 packs two signed percentages, heat in the low byte and cool in the high
            // byte, and each is cast to sbyte. For 0xF00A, the low byte 0x0A gives "10%". Register
            // 8 is read again for the cooling part.
            long PIDHeat = ((short)UC150_Module.LongValue) & 0xFF;
            sbyte PIDHeatSize = (sbyte)PIDHeat;
            TbPIDHeat.Text = Convert.ToString(PIDHeatSize) + "%";
            popup.Update(channel, realadresamodulu, Convert.ToString(PIDHeatSize), 1);
            // Cool
            UC150_Module.Update(channel, realadresamodulu, 0x0008);
            // The high byte is masked and shifted down before the sbyte cast. For 0xF00A this
            // gives 0xF0 = 240, which the sbyte cast turns into -16, shown as "-16%".
            long PIDCool = ((short)UC150_Module.LongValue) & 0xFF00;
            PIDCool = PIDCool >> 8;
            sbyte PIDCoolSize = (sbyte)PIDCool;
            TbPIDCool.Text = Convert.ToString(PIDCoolSize) + "%";
            popup.Update(channel, realadresamodulu, Convert.ToString(PIDCoolSize), 2);
            // ACTUAL TEMPERATURE
            UC150_Module.Update(channel, realadresamodulu, 0x0015);
            long teplotanadmoremodulu = ((short)UC150_Module.LongValue);
            // The register is sign-extended through short, and ~x + 1 equals -x in two's
            // complement, so dividing by -100 gives x/100 in degrees. A raw 2345 shows as 23.45°C,
            // and a raw 0xFF38 (-200) shows as -2.00°C.
            double teplotavstupu = (Convert.ToDouble(~teplotanadmoremodulu + 1) / -100);
            TbActTemp.Text = String.Format("{0:F2}", teplotavstupu) + "°C";
            popup.Update(channel, realadresamodulu, String.Format("{0:F2}", teplotavstupu), 3);
            // OUTSIDE TEMPERATURE
            UC150_Module.Update(channel, realadresamodulu, 0x0016);
            long teplotankameteomodulu = ((short)UC150_Module.LongValue);
            double venkovnianalogova = (Convert.ToDouble(~teplotankameteomodulu + 1) / -100);
            TbOutsideTemp.Text = String.Format("{0:F2}", venkovnianalogova) + "°C";
            popup.Update(channel, realadresamodulu, String.Format("{0:F2}", venkovnianalogova), 4);
            // ACTUAL MODE
            UC150_Module.Update(channel, realadresamodulu, 0x0019);
            if ((UC150_Module.LongValue & 0x0001) > 0)
            {
                TbActMode.Text = "Comfort/Day";
            }
            else if ((UC150_Module.LongValue & 0x0002) > 0)
            {
                TbActMode.Text = "Precomfort/Night";
            }
            else if ((UC150_Module.LongValue & 0x0004) > 0)
            {
                TbActMode.Text = "Economy/Depress";
            }
            // SET TEMPERATURE CORRECTION
            UC150_Module.Update(channel, realadresamodulu, 0x000C);
            long RelTemperatureCorrection = ((short)UC150_Module.LongValue);
            double RelCorr = (Convert.ToDouble(~RelTemperatureCorrection + 1) / -100);
            TbSetTempCorr.Text = String.Format("{0:F2}", RelCorr) + "°C";
            // SET COMFORT/DAY TEMPERATURE
            UC150_Module.Update(channel, realadresamodulu, 0x000D);
            long SetTempHeat = ((short)UC150_Module.LongValue);
            double SetTemHeat = (Convert.ToDouble(~SetTempHeat + 1) / -100);
            TbSetptHeat.Text = String.Format("{0:F2}", SetTemHeat) + "°C";
            // SET COOL TEMPERATURE
            UC150_Module.Update(channel, realadresamodulu, 0x000E);
            long SetTempCool = ((short)UC150_Module.LongValue);
            double SetTemCool = (Convert.ToDouble(~SetTempCool + 1) / -100);
            TbSetptCool.Text = String.Format("{0:F2}", SetTemCool) + "°C";
        }

        /// <summary>
        /// Setting the minimum and maximum to the same size makes the form non-resizable at that
        /// size. The width adds FormMain.BorderWidth, and the height is used as given, so 310
        /// becomes 310 + BorderWidth.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void iniceprom()
        {
           // Delegates to SetMaskValue with fixed arguments.
           SetMaskValue(1, 0x0001, 0x0002);
        }

        /// <summary>
        /// Reads two blocks of registers for the temperature page. The first block starts at
        /// register 11 with 9 values and uses positions 0 and 3 through 8, skipping 1 and 2. The
        /// second block starts at 32 with 7 values and uses positions 0 through 3. Each raw value
        /// is cut to Int16 so negative settings keep their sign, then divided by 100. Unlike the
        /// other tab readers, this one is called without clearing allowwrite.
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            //Temperature Correction
            long value = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            // Int16 sign-extends the low 16 bits, so a raw 0xFFCE is -50 and shows as "-0.50".
            double SetTempCorrectionValue = Convert.ToDouble(value) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", SetTempCorrectionValue);

            //Day Heating Temperature
            long dayHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetDayHeatingTemp = Convert.ToDouble(dayHeatingTempRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", SetDayHeatingTemp);

            //Night Heating Temperature
            long nightHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetNightHeatingTemperature = Convert.ToDouble(nightHeatingTempRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", SetNightHeatingTemperature);

            //DepressionHeatingTemp
            long depressionHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetDepressionHeatingTemp = Convert.ToDouble(depressionHeatingTempRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", SetDepressionHeatingTemp);

            //Day Cooling Temp
            long dayCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetDayCoolingTemp = Convert.ToDouble(dayCoolingTempRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", SetDayCoolingTemp);

            //Night Cooling Temp
            long nightCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetNightCoolingTemp = Convert.ToDouble(nightCoolingTempRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", SetNightCoolingTemp);

            //Depression Cool Temp
            long depressionCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetDepressCoolingTemp = Convert.ToDouble(depressionCoolingTempRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", SetDepressCoolingTemp);

            // Registers a new block and refreshes the status item before reading, so position 0
            // onward now refers to the block starting at register 32.
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            //MinRelativeTempCorrection
            long minRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            // This value is divided by -100, so a stored 150 shows as "-1.50". The formatted text,
            // not the raw number, is then kept in valueminreltempcorr.
            double SetMinRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", SetMinRelativeTempCorrection);
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            //MaxRelativeTempCorrection
            long maxRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetMaxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", SetMaxRelativeTempCorrection);
            // valuemaxreltempcorr likewise keeps the formatted text of the maximum correction.
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            //MinUserSettingsTemp
            long minUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetMinUserSettingsTemp = Convert.ToDouble(minUserSettingsTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", SetMinUserSettingsTemp);
            //MaxUserSettingsTemp
            long maxUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            double SetMaxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", SetMaxUserSettingsTemp);
        }

        /// <summary>
        /// Reads registers 9 and 10 for the outputs page. It assigns to the class-level value field
        /// instead of declaring a local.
        /// </summary>
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            // Only bit 0x0002 of register 9 drives the manual override checkbox, and the other
            // bits are ignored.
            if ((value & 0x0002) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
                Chb_Outputs_ManualOverHeat.Checked = false;

            value = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            // Only the low byte of register 10 is shown, so the displayed value lies between 0 and
            // 255.
            Tb_Outputs_ManualOverHeatValue.Text = Convert.ToString(value & 0x00FF);
        }

        /// <summary>
        /// Register 45 decides which mode radio buttons and their picture boxes are enabled, and
        /// register 22 decides which are checked. Both use the same bit layout: 0x01 Day/Comfort,
        /// 0x02 Night/Precomfort, 0x04 Depression/Economy, 0x08 Auto and 0x10 Party. Each paired
        /// bit drives two radio buttons together.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            if((value & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }

            if((value & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }

            if ((value & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((value & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((value & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }
            // Registers register 22 afresh before reading, so position 0 now holds register 22
            // rather than register 45.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            if((value & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if((value & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((value & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if((value & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((value & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }
        /// <summary>
        /// Mirrors the same register 45 bit layout used by setmodes into checkboxes. Each of the
        /// first three bits ticks a pair of boxes, and 0x08 and 0x10 each tick one.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            if ((value & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((value & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((value & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((value & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((value & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Maps the bits of register 44 onto the edit-permission checkboxes, from 0x0001 up to
        /// 0x0100, and then 0x0400. Bit 0x0200 is not read.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            if ((value & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((value & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((value & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((value & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((value & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((value & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((value & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((value & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((value & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((value & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Saves allowwrite and restores the previous value at the end, rather than setting it to
        /// true. When called from tabControl1 with the flag already false, it stays false until the
        /// handler sets it.
        /// </summary>
        private void presencemode()
        {
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attr;
            long value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.PrimaryValue, out attr, ValueTransformation.Default);
            // Bit 0x0001 of register 25 chooses between two pairs of group boxes. When it is set,
            // 10 and 13 are enabled; when it is clear, 9 and 12 are. In either case exactly one
            // box of each pair is enabled.
            if ((value & 0x0001) > 0)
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

        /// <summary>
        /// Reloads only the page that is now selected, for indexes 0 through 4. Other indexes read
        /// nothing. Each reader runs with allowwrite cleared and set back to true afterwards,
        /// except the temperature page, which leaves the flag untouched. Index 0 runs presencemode
        /// before allowedmodes.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //modes
            if (tabControl1.SelectedIndex == 0)//tab root
            {
                allowwrite = false;
                presencemode();
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1)//tab edit
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            //settings
            if (tabControl1.SelectedIndex == 2)//tab configuration
            {
                allowwrite = false;
                readnastaveni();
                allowwrite = true;
            }
            if(tabControl1.SelectedIndex == 3)//tab temperature
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 4)//tab outputs
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Index 0 shows the allowed modes as checkboxes and index 1 shows the mode radio buttons.
        /// Both read register 45.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {//read modes
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)
            {//set modes
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Sends the clock values through TimeSynchronize. The synchronize fields it relies on are
        /// kept current by ReadingTimer_Tick while ChbSynchronizePCTime is ticked.
        /// </summary>
        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }
    }
}
