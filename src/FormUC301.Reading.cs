/*
 * Reads a Modbus thermostat module and shows its state on this form. It also handles the menu
 * actions, switches the form between a narrow and a wide fixed size, and writes two settings back.
 * ReadingTimer_Tick polls single registers through Register and Popis on every tick and fills the
 * status strip and main text boxes. The per-tab readers share one pattern:
 * CreateAndRegisterVariables100 sets up a block, mDriver.UpdateItem(mStatusItem) fetches it, and
 * m100Variables is then read by index. That order must be kept, because each new block changes
 * what m100Variables[0] holds. The baud-rate and EEPROM handlers write through SetMaskValue, and
 * the allowwrite flag stops programmatic UI changes from writing back.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Drawing;

namespace Caldelio
{
    public partial class FormUC301 : Form
    {
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)//Create csv file with register of the module
        {
            // The last argument is false here and true in the "open" handler, and it is the only
            // difference between the two menu entries. Both pass the label text, the module
            // address and the channel used by the timer's reads.
            FormRegisterList mFormRegistersList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC230, channel, false);
            mFormRegistersList.Show();//Open the form with register list
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)//Open existing csv file with register of the module
        {
            FormRegisterList mFormRegistersList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC230, channel, true);
            mFormRegistersList.Show();//Open form with register list
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)//Reload values from the module
        {
            // Settings are read before the two tab handlers run. The handlers get this menu's
            // sender and event args, not a tab control.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The width is the base width plus FormMain.BorderWidth, as added by ChangeFormSize.
            // For the "service" user the height is set a second time below, so the form ends up
            // 630 high instead of 515 and the initialization group box becomes visible.
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;//Hide maximize
            PbMinSize.Visible = true;//Show mimimize
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;//Visible gb initialization
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // This shrinks back to 310 wide for every user and always hides the initialization
            // box, so the service-only extras from PbMaxSize_Click disappear until the form is
            // maximized again.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;//Hide minimize
            PbMaxSize.Visible = true;//Show maximize
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Runs on each timer tick and reads every value it shows straight from the module, one
        /// register per Register or Update call. Nothing is cached between ticks, so each displayed
        /// value is at most one tick old. Several text boxes below change only when a recognised
        /// bit or value is present, and otherwise keep whatever they showed before.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            //Read main form values
            Register reg = new Register(channel, realadresamoduluUC230, 3);
            // Register 2 is read only for its INIT bit. Connection status is judged from register
            // 3 alone, through reg.ErrorValue.
            Register init = new Register(channel, realadresamoduluUC230, 2);
            Popis popis = new Popis();
            if (reg.ErrorValue == 1)//Error
            {
                toolStripStatusSTATUS.BackColor = Color.Red; toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else//OK
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent; toolStripStatusSTATUS.Text = "Connected...";
            }

            // Register 2 bit 8 drives the INIT indicator, register 3 bit 15 the COMMISSIONING
            // one.
            if ((init.LongValue & 0x0100) == 0)//UC230_INIT
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            if ((reg.LongValue & 0x8000) > 0)//UC230_COMISSIONING
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            //Eeprom writes
            reg.Update(channel, realadresamoduluUC230, 0x0006);
            // Register 6 is shown as a plain decimal count of EEPROM writes.
            toolStripStatusEEPROMWRITES.Text = "Eeprom writes: " + Convert.ToString(reg.LongValue);//0x0006 UC230_EEPROM_WRITE
            reg.Update(channel, realadresamoduluUC230, 7);
            // Register 7 bit 0 is the heating output and bit 1 the cooling output. Each state is
            // mirrored into popis slot 2 or 3 as the string "1" or "0", so the slots are rewritten
            // on every tick, not only when the output changes.
            if ((reg.LongValue & 0x0001) > 0)//Heating output
            {
                btoutheat.BackColor = Color.LightGreen;
                //0x0007 UC230_MODULE_OUTPUTS
                popis.Update(channel, realadresamoduluUC230, "1", 2);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluUC230, "0", 2);
            }
            if ((reg.LongValue & 0x0002) > 0)//Cooling output
            {
                btoutcool.BackColor = Color.LightGreen;
                //0x0007 UC230_MODULE_OUTPUTS
                popis.Update(channel, realadresamoduluUC230, "1", 3);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluUC230, "0", 3);
            }
            reg.Update(channel, realadresamoduluUC230, 0x0031);//Seconds and minutes
            // Registers 0x31 to 0x34 hold BCD digits, one decimal digit per nibble. Example:
            // 0x0459 gives seconds 9 + 5*10 = 59 from the low byte and minutes 4 + 0*10 = 4 from
            // the high byte, shown as "04" and "59".
            double seconds = (reg.LongValue & 0x0F) + ((reg.LongValue & 0xF0) >> 4) * 10;    //seconds
            cassec = seconds.ToString().PadLeft(2, '0');
            double minutes = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;    //minutes
            casmin = minutes.ToString().PadLeft(2, '0');
            reg.Update(channel, realadresamoduluUC230, 0x0032);//Hours and day of week
            double hours = (reg.LongValue & 0x0F) + ((reg.LongValue & 0xF0) >> 4) * 10;    //hours
            cashod = hours.ToString().PadLeft(2, '0');
            // The hour goes into TbTime unpadded through the int cast, so 7 o'clock reads
            // "7:04:59". The padded cashod is stored but not used here.
            TbTime.Text = Convert.ToString((int)hours) + ":" + casmin + ":" + cassec;

            // The high byte of register 0x32 is the weekday, decoded from BCD like the other
            // fields and mapped below with 1 = Monday through 7 = Sunday.
            double weekday = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;       //day of week
            reg.Update(channel, realadresamoduluUC230, 0x0033);//Day and month
            double cassto = (reg.LongValue & 0x0F) + ((reg.LongValue & 0xF0) >> 4) * 10;       //day of month
            double casmsc = ((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10;       //Month

            reg.Update(channel, realadresamoduluUC230, 0x0034);//Year
            double casrok = (reg.LongValue & 0x0F) + ((reg.LongValue & 0xF0) >> 4) * 10;                 //year

            // A weekday outside 1 to 7, including 0, leaves TbDay unchanged.
            if (weekday == 1) { TbDay.Text = "Monday"; }
            else if (weekday == 2) { TbDay.Text = "Tuesday"; }
            else if (weekday == 3) { TbDay.Text = "Wednesday"; }
            else if (weekday == 4) { TbDay.Text = "Thursday"; }
            else if (weekday == 5) { TbDay.Text = "Friday"; }
            else if (weekday == 6) { TbDay.Text = "Saturday"; }
            else if (weekday == 7) { TbDay.Text = "Sunday"; }
            // The date is built as day.month.year with no zero padding, and the year byte is taken
            // as an offset from 2000. Example: day 0x05, month 0x03 and year 0x24 give "5.3.2024".
            TbDate.Text = Convert.ToString(cassto.ToString() + "." + casmsc.ToString() + ".") + Convert.ToString(2000 + casrok);

            // While the checkbox is ticked, the synchronisation fields are overwritten with the PC
            // clock on every tick, so any manual edits in them are lost. The day of week uses the
            // English DayOfWeek name, such as "Monday".
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
            }
            reg.Update(channel, realadresamoduluUC230, 12);//Actual temperature correction
            // Each temperature register is a 16-bit two's-complement value in hundredths of a
            // degree. The short cast gives it its sign. Example: raw 0xFF38 becomes -200,
            // ~(-200)+1 gives 200, and 200 / -100.0 gives -2.00, so the result equals raw/100.
            long tempCorrRaw = (short)(reg.LongValue);
            double tempCorr = Convert.ToDouble(~tempCorrRaw + 1) / -100.0;
            TbSetTempCorr.Text = string.Format("{0:F2}", tempCorr) + "°C";

            reg.Update(channel, realadresamoduluUC230, 13);//Actual heating temperature
            long setptHeatRaw = (short)(reg.LongValue);
            double setptHeat = Convert.ToDouble(~setptHeatRaw + 1) / -100.0;
            TbSetptHeat.Text = string.Format("{0:F2}", setptHeat) + "°C";

            reg.Update(channel, realadresamoduluUC230, 21);//Actual temperature
            long actTempRaw = (short)(reg.LongValue);
            double actTemp = Convert.ToDouble(~actTempRaw + 1) / -100.0;
            TbActTemp.Text = string.Format("{0:F2}", actTemp) + "°C";
            // The temperature text goes to popis slot 5 formatted with F2, and the outside
            // temperature goes to slot 6. The decimal separator comes from the current culture.
            popis.Update(channel, realadresamoduluUC230, string.Format("{0:F2}", actTemp), 5);//modbus popis 5 FCB Enviroment Temperature
            reg.Update(channel, realadresamoduluUC230, 22);//Actual outside temperature
            long outsideTempRaw = (short)(reg.LongValue);
            double outsideTemp = Convert.ToDouble(~outsideTempRaw + 1) / -100.0;
            TbOutsideTemp.Text = string.Format("{0:F2}", outsideTemp) + "°C";
            popis.Update(channel, realadresamoduluUC230, string.Format("{0:F2}", outsideTemp), 6);//modbus popis 6 FCB_OUTDOOR_TEMPERATURE
            //Read setting form values
            reg.Update(channel, realadresamoduluUC230, 25);//Active mode register
            //Bit0 Comfort/Day  Bit1 Precomfort/Night  Bit2 Economy/Depresion  Bit3 Auto  Bit4 Party
            if ((reg.LongValue & 0x0001) > 0)
            {
                TbActMode.Text = "Comfort/Day";
            }
            else if ((reg.LongValue & 0x0002) > 0)
            {
                TbActMode.Text = "Precomfort/Night";
            }
            else if ((reg.LongValue & 0x0004) > 0)
            {
                TbActMode.Text = "Economy/Depress";
            }
            reg.Update(channel, realadresamoduluUC230, 1000);//Count of hours 1
            long val1000 = reg.LongValue;

            reg.Update(channel, realadresamoduluUC230, 1001);//Count of hours 2
            // Register 1001 is the high word and register 1000 the low word of the hour counter.
            // Example: 1001 = 1 and 1000 = 5 give 65536 + 5 = 65541.
            long val1001 = (reg.LongValue) << 16;

            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(val1000 + val1001);
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is written unless allowwrite is set, so the text can be changed from code
            // while loading settings without sending it back to the module.
            if (allowwrite)
            {
                // The baud rate is coded as 10 to 17 for 1200 to 115200. Text that matches none of
                // these leaves br at whatever value it held before.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }

                // The code goes into the upper byte of register 3, and the 0xFF00 mask leaves the
                // lower byte alone. Example: 9600 gives br 13, so 0x0D00 is written.
                UInt16 data = (UInt16)((br << 8));
                SetMaskValue(0xFF00, data, 3);
                // The background is reset to the normal window colour after the write is sent.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void ChangeFormSize(int width, int height)//Set fixed form size
        {
            // Setting MinimumSize and MaximumSize to the same value stops the user from resizing.
            // Size is then set so the form actually takes that size at once.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void iniceprom()//Initialization eeprom
        {
            // Sets only bit 0 of register 2 through the mask, leaving the register's other bits as
            // they are.
            SetMaskValue(0x0001, 0x0001, 2);
        }

        private void temperature()//Read setting temperatures and temperature correction
        {
            // The two blocks are read one after the other. The indexes used after each UpdateItem
            // refer to the block just requested, so index 0 means a different register in the
            // first block than in the second.
            CreateAndRegisterVariables100(11, 9);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read set temperature correction
            RuntimeValueAttributes date;
            // Each raw value is cast to Int16 so values above 0x7FFF become negative, then divided
            // by 100. Example: raw 0xFFCE becomes -50, shown as "-0.50".
            Int64 value45 = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv45 = ((Convert.ToDouble(value45)) / 100);
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", conv45);

            //Read setting day heating temperatures
            Int64 value87 = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv87 = ((Convert.ToDouble(value87)) / 100);
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", conv87);

            //Read setting night heating temperatures
            Int64 value88 = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv88 = ((Convert.ToDouble(value88)) / 100);
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", conv88);

            //Read setting depression heating temperatures
            Int64 value89 = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv89 = ((Convert.ToDouble(value89)) / 100);
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", conv89);
            //READ END
            CreateAndRegisterVariables100(32, 7);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read Min relative temperature correction
            Int64 value32 = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // This value alone is divided by -100, so its sign is flipped. Example: raw 150 is
            // shown as "-1.50".
            double conv32 = ((Convert.ToDouble(value32)) / -100);
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", conv32);
            // The formatted text, not the number, is kept in these fields for later use elsewhere
            // in the class.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            //Read Max relative temperature correction
            Int64 value33 = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv33 = ((Convert.ToDouble(value33)) / 100);
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", conv33);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            //Read Min user settings temperature
            Int64 value35 = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv35 = ((Convert.ToDouble(value35)) / 100);
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", conv35);
            //Read Max user settings temperature
            Int64 value36 = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv36 = ((Convert.ToDouble(value36)) / 100);
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", conv36);
            //READ END
        }

        private void outputs()//Read/Write Manual heat/cool control
        {
            CreateAndRegisterVariables100(9, 2);//READ
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes date;
            //Read enable manual rg overheat
            Int64 value9 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value9 & (0x0002)) > 0)//Test bit for overheat
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            //Read enable manual rg overcool
            if ((value9 & (0x0004)) > 0)//Test bit for overcool
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }
            //Manual Control 
            Int64 value10 = m100Variables[1].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // The register holds two 8-bit values: the low byte is the manual heating value and
            // the high byte the manual cooling value. Example: 0x1E0A shows 10 and 30.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString((value10 & (0x00FF)));
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((value10 & (0xFF00)) >> 8);
        }

        private void serialport()//Read/Write parity and stop bits setting
        {
            CreateAndRegisterVariables100(4, 1);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read parity and stop bits
            RuntimeValueAttributes date;
            Int64 value4 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Bit 0 means Even and bit 4 means Mark. With both set, Mark is shown because it is
            // assigned later. Only 0x0011 being clear gives None.
            if ((value4 & (0x0001)) > 0)
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            if ((value4 & (0x0010)) > 0)
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            // None is shown when neither parity bit is set.
            if ((value4 & (0x0011)) == 0)
            {
                CbSerialPortSettingsParity.Text = "None";
            }
            // Bit 1 alone decides the stop bits, and the two tests together always set one of the
            // two texts.
            if ((value4 & (0x0002)) > 0)
            {
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((value4 & (0x0002)) == 0)
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }

        private void setmodes()//Read/Write if day/night/depresion modes are allowed and which is active
        {
            // The first block decides which modes can be chosen at all, and the second, read
            // afterwards, decides which are checked. Both blocks are read through m100Variables[0]
            // into the same local variable.
            CreateAndRegisterVariables100(45, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write presence mode
            RuntimeValueAttributes date;
            Int64 value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Each mode has two radio buttons with different names plus their pictures, and all of
            // them are enabled or disabled together from one bit.
            if ((value45 & (0x0001)) > 0)//comfort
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
            if ((value45 & (0x0002)) > 0)//precomfort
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
            if ((value45 & (0x0004)) > 0)//economy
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
            if ((value45 & (0x0008)) > 0)//auto
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((value45 & (0x0010)) > 0)//party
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

            // The second request replaces the first block, so from here on value45 holds the
            // active-mode bits, not the allowed-mode bits.
            CreateAndRegisterVariables100(22, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write presence mode
            value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Both radio buttons of a pair are set from the same bit. If the module reports
            // several bits at once, several modes are set as checked in this pass.
            if ((value45 & (0x0001)) > 0)//comfort
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((value45 & (0x0004)) > 0)//economy
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((value45 & (0x0008)) > 0)//auto
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((value45 & (0x0010)) > 0)//party
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
            //READ END
        }

        private void allowedmodes()//Read/Write if day/night/depresion modes are allowed and which is active
        {
            // This reads the same allowed-modes block as the start of setmodes, but shows it as
            // checkboxes, two per bit for comfort, precomfort and economy.
            CreateAndRegisterVariables100(45, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write allowed modes
            RuntimeValueAttributes date;
            Int64 value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Checked is set from code here. Whatever handlers the checkboxes have will see these
            // changes, and this method does not touch allowwrite.
            if ((value45 & (0x0001)) > 0)//comfort allowed
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort allowed
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((value45 & (0x0004)) > 0)//economy allowed
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((value45 & (0x0008)) > 0)//auto allowed
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((value45 & (0x0010)) > 0)//party allowed
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
            //READ END
        }

        private void allowedoperationsmodes()//Read/Write Allowed Operation Modes setting
        {
            // Only bits 0 to 3, 7, 8 and 10 are mapped to checkboxes. Any other bit set in the
            // register has no effect here.
            CreateAndRegisterVariables100(44, 1);//READ
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes date;
            Int64 value44 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value44 & (0x0001)) > 0)//Temp correction
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((value44 & (0x0002)) > 0)//Day temperature
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((value44 & (0x0004)) > 0)//Night temperature
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((value44 & (0x0008)) > 0)//Depress temperature
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((value44 & (0x0080)) > 0)//Time
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((value44 & (0x0100)) > 0)//Presence Mode
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((value44 & (0x0400)) > 0)//Time program
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        private void presencemode()//Read/Write presence mode setting
        {
            // Writes are blocked while the group boxes are switched from code, and restored
            // at the end; if UpdateItem throws, allowwrite stays false.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes date;
            // Bit 0 of the active mode selects which pair of group boxes is enabled: 10 and 13 for
            // Comfort/Day, otherwise 9 and 12. Exactly one box of each pair is enabled after this.
            Int64 value19 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value19 & (0x0001)) > 0)//Comfort/Day active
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
    }
}
