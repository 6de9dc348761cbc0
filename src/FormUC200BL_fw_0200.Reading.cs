/*
 * Polls a connected controller on a timer and shows its live status, I/O states, PID outputs,
 * temperatures, humidity, real-time clock and uptime, mirroring several of those values through a
 * Popis object. A second group of methods loads one settings page at a time by registering a batch
 * of communication variables, refreshing them through mDriver, and decoding bit fields into
 * checkboxes, radio buttons, combo boxes and text boxes. All reads and writes go through the
 * shared channel and realadresamoduluUC200 fields. Each loader must call
 * CreateAndRegisterVariables100 and then mDriver.UpdateItem before it reads m100Variables, because
 * the indexes it reads refer to the batch registered just before. The allowwrite field keeps
 * change handlers such as the baud rate combo from writing back to the device while the form is
 * filled from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

//for socket TCP/IP connection
using System.Net.Sockets;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
    public partial class FormUC200BL_fw_0200 : Form
    {
        /// <summary>
        /// Opens a register list window for the current module, address and channel. The last
        /// constructor argument is false here and true in the setting-file handler below, which is
        /// the only difference between the two menu items.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmRegisterListForm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, false);
            frmRegisterListForm.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmRegisterListForm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, true);
            frmRegisterListForm.Show();
        }

        /// <summary>
        /// Rereads the settings first and then calls both tab selection handlers with the menu's
        /// own sender and args, as though the selected tabs had just changed.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Expands the form to its full width. The service user gets a taller form and the
        /// initialization group, while other users keep the 515 height set just above.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(720, 515);

            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Collapses to the narrow layout and always hides the initialization group, so a service
        /// user who shrinks and expands the form gets it back through PbMaxSize_Click.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 515);

            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Timer poll that reads each register in turn and updates the status strip, the I/O
        /// buttons, the text boxes and the Popis slots. Slots 0 to 8 carry DI1, DI2, heat output,
        /// cool output, PID heat, PID cool, actual temperature, outside temperature and relative
        /// humidity, in that order. The single register object is reused through Update, so each
        /// block must finish with its LongValue before the next Update replaces it.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 3 is the status word. ErrorValue 1 means the read failed. Bit 0x100 of
            // register 2 shows the init flag and bit 0x8000 the commissioning flag.
            Register register = new Register(channel, realadresamoduluUC200, 3);
            Register initRegister = new Register(channel, realadresamoduluUC200, 2);
            Popis popis = new Popis();

            if (register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
                
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";

            }

            // The init indicator shows while bit 8 of register 2 is set.
            if ((initRegister.LongValue & 0x100) == 0)
            { toolStripStatusINIT.Visible = false; } else { toolStripStatusINIT.Visible = true; }

            // The commissioning flag is tested on register 3, the status word, not on the init
            // register read above.
            if ((register.LongValue & 0x8000) > 0)
            { toolStripStatusCOMMISSIONING.Visible = true; } else { toolStripStatusCOMMISSIONING.Visible = false; }

            // Register 4 is stored as an int in the uptime field. The status-bar uptime text is
            // built at the end of this method from registers 1000 and 1001 instead.
            register.Update(channel, realadresamoduluUC200, 4);
            uptime = Convert.ToInt32(register.LongValue);

            // Register 7 packs the inputs in the high byte and the outputs in the low byte: 0x0100
            // is DI1, 0x0200 is DI2, 0x01 is heating and 0x02 is cooling. Each bit colors its
            // button(s) and sends "1" or "0" to its Popis slot.
            register.Update(channel, realadresamoduluUC200, 7);
            if ((register.LongValue & 0x0100) > 0)
            {
                btdi1.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI1.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUC200, "1", 0);
            }
            else
            {
                btdi1.BackColor = System.Drawing.Color.Empty;
                BtInputsDI1.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUC200, "0", 0);
            }
            if ((register.LongValue & 0x0200) > 0)
            {
                btdi2.BackColor = System.Drawing.Color.LightGreen;
                BtInputsDI2.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUC200, "1", 1);
            }
            else
            {
                btdi2.BackColor = System.Drawing.Color.Empty;
                BtInputsDI2.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUC200, "0", 1);
            }
            if ((register.LongValue & 0x01) > 0)
            {
                btoutheat.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUC200, "1", 2);
            }
            else
            {
                btoutheat.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUC200, "0", 2);
            }
            if ((register.LongValue & 0x02) > 0)
            {
                btoutcool.BackColor = System.Drawing.Color.LightGreen;
                popis.Update(channel, realadresamoduluUC200, "1", 3);
            }
            else
            {
                btoutcool.BackColor = System.Drawing.Color.Empty;
                popis.Update(channel, realadresamoduluUC200, "0", 3);
            }

            register.Update(channel, realadresamoduluUC200, 8);
            // Register 8 holds two signed bytes. The low byte is the heating PID output. For
            // example 0x0A32 gives 0x32, which is 50%, and a low byte of 0xF6 becomes sbyte -10,
            // shown as "-10%".
            long valuepidheat = (((short)register.LongValue)) & 0x00FF;
            sbyte pidheat = (sbyte)valuepidheat;
            TbPIDHeat.Text = Convert.ToString(pidheat) + "%";
            popis.Update(channel, realadresamoduluUC200, Convert.ToString(pidheat), 4);

            register.Update(channel, realadresamoduluUC200, 8);
            // Register 8 is read again for the high byte, the cooling PID output. Masking with
            // 0xFF00 after the short cast keeps only bits 8 to 15, so the shifted value is 0 to
            // 255 before the sbyte cast. For example 0x0A32 gives 10%.
            long valuepidcool = (((short)register.LongValue) & 0xFF00) >> 8;
            sbyte pidcool = (sbyte)valuepidcool;
            TbPIDCool.Text = Convert.ToString(pidcool) + "%";
            popis.Update(channel, realadresamoduluUC200, Convert.ToString(pidcool), 5);


            // Temperatures arrive as signed hundredths of a degree. The short cast gives the sign,
            // and ~v + 1 is -v, which the division by -100 turns back to v / 100. For example raw
            // 2150 gives 21.50°C, and raw 0xF830 (short -2000) gives ~(-2000) + 1 = 2000 and 2000
            // / -100 = -20.00°C.
            register.Update(channel, realadresamoduluUC200, 12);
            long valuesetptcorr = ((short)register.LongValue);
            double temperaturesetptcorr = Convert.ToDouble(~valuesetptcorr + 1) / -100;
            TbSetTempCorr.Text = string.Format("{0:F2}", temperaturesetptcorr) + "°C";

            register.Update(channel, realadresamoduluUC200, 13);
            long valuesetpthcalc = ((short)register.LongValue);
            double temperaturesetpthcalc = Convert.ToDouble(~valuesetpthcalc + 1) / -100;
            TbSetptHeat.Text = string.Format("{0:F2}", temperaturesetpthcalc) + "°C";

            register.Update(channel, realadresamoduluUC200, 14);
            long valuesetptccalc = ((short)register.LongValue);
            double temperaturesetptccalc = Convert.ToDouble(~valuesetptccalc + 1) / -100;
            TbSetptCool.Text = string.Format("{0:F2}", temperaturesetptccalc) + "°C";

            // Registers 21 and 22 use the same signed hundredths scale. They also feed Popis slots
            // 6 and 7 as two-decimal strings, without the unit.
            register.Update(channel, realadresamoduluUC200, 21);
            long valueactualtemp = ((short)register.LongValue);
            double temperatureactualtemp = Convert.ToDouble(~valueactualtemp + 1) / -100;
            TbActTemp.Text = string.Format("{0:F2}", temperatureactualtemp) + "°C";
            popis.Update(channel, realadresamoduluUC200, string.Format("{0:F2}", temperatureactualtemp), 6);

            register.Update(channel, realadresamoduluUC200, 22);
            long valueoutsidetemp = ((short)register.LongValue);
            double temperatureoutsidetemp = Convert.ToDouble(~valueoutsidetemp + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", temperatureoutsidetemp) + "°C";
            popis.Update(channel, realadresamoduluUC200, string.Format("{0:F2}", temperatureoutsidetemp), 7);

            // Only the lowest set bit of register 25 picks the mode text. If none of bits 0x01,
            // 0x02 or 0x04 is set, TbActMode keeps its previous text.
            register.Update(channel, realadresamoduluUC200, 25);
            if ((register.LongValue & 0x01) > 0)
            {
                TbActMode.Text = "Comfort/Day";
            }
            else if ((register.LongValue & 0x02) > 0)
            {
                TbActMode.Text = "Precomfort/Night";
            }
            else if ((register.LongValue & 0x04) > 0)
            {
                TbActMode.Text = "Economy/Depress";
            }

            // The output info icon and label show when either bit 0x10 or bit 0x20 of register 29
            // is set.
            register.Update(channel, realadresamoduluUC200, 29);
            if ((((register.LongValue & 0x10) > 0) | ((register.LongValue & 0x20) > 0)))
            {
                PbOutInfo.Visible = true;
                LbOutInfo.Visible = true;
            }
            else
            {
                PbOutInfo.Visible = false;
                LbOutInfo.Visible = false;
            }

            // Registers 49 to 52 hold the clock as BCD, two digits per byte, with tens in the
            // upper nibble. Register 49 has seconds in the low byte and minutes in the high byte.
            // For example 0x3045 gives seconds 5 + 4*10 = 45 and minutes 0 + 3*10 = 30.
            register.Update(channel, realadresamoduluUC200, 49);
            double casekundy = (((register.LongValue & 0x000F) >> 0) + ((register.LongValue & 0x00F0) >> 4) * 10);
            // Seconds and minutes get a leading zero below 10 and are kept in the cassec and
            // casmin fields. Hours are not padded, so 9:05:07 shows as "9:05:07".
            if (casekundy < 10)
            {
                cassec = ("0") + Convert.ToString(casekundy);
            }
            else
            {
                cassec = Convert.ToString(casekundy);
            }
            double casminuty = (((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10);
            if (casminuty < 10)
            {
                casmin = ("0") + Convert.ToString(casminuty);
            }
            else
            {
                casmin = Convert.ToString(casminuty);
            }
            // Register 50 has hours in the low byte and the weekday in the high byte.
            register.Update(channel, realadresamoduluUC200, 50);
            double casgodiny = (((register.LongValue & 0x000F) >> 0) + ((register.LongValue & 0x00F0) >> 4) * 10);
            TbRTCTime.Text = Convert.ToString(casgodiny) + (":") + casmin + (":") + cassec;

            // The weekday must be decoded here, before the next Update replaces register 50 with
            // register 51 (day low, month high) and then register 52 (two-digit year in the low
            // byte).
            double weekday = (((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10);
            register.Update(channel, realadresamoduluUC200, 51);
            double casden = (((register.LongValue & 0x000F) >> 0) + ((register.LongValue & 0x00F0) >> 4) * 10);
            double casmesic = (((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10);
            register.Update(channel, realadresamoduluUC200, 52);
            double casrok = (((register.LongValue & 0x000F) >> 0) + ((register.LongValue & 0x00F0) >> 4) * 10);
            // Weekday 1 to 7 maps to Monday through Sunday. Any other value, such as 0, leaves
            // TbRTCDay unchanged.
            if (weekday == 1)
            {
                TbRTCDay.Text = ("Monday");
            }
            else if (weekday == 2)
            {
                TbRTCDay.Text = ("Tuesday");
            }
            else if (weekday == 3)
            {
                TbRTCDay.Text = ("Wednesday");
            }
            else if (weekday == 4)
            {
                TbRTCDay.Text = ("Thursday");
            }
            else if (weekday == 5)
            {
                TbRTCDay.Text = ("Friday");
            }
            else if (weekday == 6)
            {
                TbRTCDay.Text = ("Saturday");
            }
            else if (weekday == 7)
            {
                TbRTCDay.Text = ("Sunday");
            }

            // Day and month are not padded, and the year is 2000 plus the BCD value. For example
            // day 3, month 7 and year 0x24 show as "3.7.2024".
            TbRTCDate.Text = Convert.ToString(casden.ToString() + (".") + casmesic.ToString() + (".")) + Convert.ToString(2000 + casrok);

            // While the sync box is checked, each tick copies the PC clock into the synchronize
            // fields. Seconds, minutes and hours are padded to two digits, and the weekday uses
            // the English DayOfWeek name.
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

            // Humidity is read unsigned (no short cast) in hundredths. For example 4550 shows as
            // "45.50%" and goes to Popis slot 8.
            register.Update(channel, realadresamoduluUC200, 140);
            long valueactualRH = register.LongValue;
            double rhactualrh = Convert.ToDouble(valueactualRH) / 100;
            TbActualRH.Text = string.Format("{0:F2}", rhactualrh) + "%";
            popis.Update(channel, realadresamoduluUC200, string.Format("{0:F2}", rhactualrh), 8);

            // Uptime is a 32-bit count split across two registers. Register 1000 is the low word
            // and register 1001 is shifted up 16 bits. For example low 0x0010 and high 0x0002 give
            // 0x20010 = 131088.
            register.Update(channel, realadresamoduluUC200, 1000);
            long valueLowWord = register.LongValue;
            register.Update(channel, realadresamoduluUC200, 1001);
            long valueHighWordshift = register.LongValue << 16;
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(valueLowWord+valueHighWordshift);
        }

        /// <summary>
        /// Acts only when allowwrite is set, so programmatic changes made while the form is loading
        /// do not write to the device.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Maps the baud rate text to the device code 0x0A (1200) through 0x11 (115200).
                // Text that matches none of these leaves br with its previous value.
                if (CbBaudrate.Text == "1200") { br = 0x0A; }
                if (CbBaudrate.Text == "2400") { br = 0x0B; }
                if (CbBaudrate.Text == "4800") { br = 0x0C; }
                if (CbBaudrate.Text == "9600") { br = 0x0D; }
                if (CbBaudrate.Text == "19200") { br = 0x0E; }
                if (CbBaudrate.Text == "38400") { br = 0x0F; }
                if (CbBaudrate.Text == "57600") { br = 0x10; }
                if (CbBaudrate.Text == "115200") { br = 0x11; }
                // The code goes into the high byte, and only bits 0xFF00 are passed for register
                // 3. For example 9600 gives 0x0D and a value of 0x0D00.
                ushort value = (ushort)(br << 8);
                SetMaskValue(0xFF00, value, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        //size
        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum and maximum to the same size and then applying it locks the form
            // at that size. The width includes FormMain.BorderWidth.
            MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }


        //service use
        private void iniceprom()
        {
            // Passes mask 0x0001 and value 1 for register 2, which touches only bit 0 of that
            // register.
            SetMaskValue(0x0001, 1, 2);
        }

        #region temperature
        /// <summary>
        /// Loads the temperature page. The first batch covers the setpoint correction (index 0) and
        /// the heating and cooling day, night and depression setpoints (indexes 3 to 8). Each value
        /// is read as signed hundredths, so 2150 shows as "21.50" and raw 0xFFFF becomes short -1
        /// and shows as "-0.01".
        /// </summary>
        private void temperature()
        {
            CreateAndRegisterVariables100(11, 9);//read temperature value
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;


            long settempcorrectionValue = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double settempcorrectionTemp = Convert.ToDouble(settempcorrectionValue) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", settempcorrectionTemp);

            long setdayheatingtempValue = (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double setdayheatingtempTemp = Convert.ToDouble(setdayheatingtempValue) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", setdayheatingtempTemp);

            long setnightheatingtempValue = (short)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double setnightheatingtempTemp = Convert.ToDouble(setnightheatingtempValue) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", setnightheatingtempTemp);

            long setdepressionheatingtempValue = (short)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double setdepressionheatingtempTemp = Convert.ToDouble(setdepressionheatingtempValue) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", setdepressionheatingtempTemp);

            long setdaycoolingtempValue = (short)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double setdaycoolingtempTemp = Convert.ToDouble(setdaycoolingtempValue) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", setdaycoolingtempTemp);

            long setnightcoolingtempValue = (short)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double setnightcoolingtempTemp = Convert.ToDouble(setnightcoolingtempValue) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", setnightcoolingtempTemp);

            long setdepressioncoolingtempValue = (short)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double setdepressioncoolingtempTemp = Convert.ToDouble(setdepressioncoolingtempValue) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", setdepressioncoolingtempTemp);


            // The second batch is registered and updated before its values are read, and indexes 0
            // to 3 then carry the correction and user-setting limits.
            CreateAndRegisterVariables100(32, 7);//read min/max for settings
            mDriver.UpdateItem(mStatusItem);
            // read min/max values
            long relcorrmintempValue = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            // The minimum correction is divided by -100, so it is shown with its sign flipped. For
            // example a raw value of 300 displays as "-3.00".
            double relcorrmintempTemp = Convert.ToDouble(relcorrmintempValue) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", relcorrmintempTemp);
            // The displayed min and max correction strings are kept in valueminreltempcorr and
            // valuemaxreltempcorr.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            long relcorrmaxtempValue = (short)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double relcorrmaxttempTemp = Convert.ToDouble(relcorrmaxtempValue) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", relcorrmaxttempTemp);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            long usersetmintempValue = (short)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double usersetmintempTemp = Convert.ToDouble(usersetmintempValue) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", usersetmintempTemp);

            long usersetmaxtempValue = (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            double usersetmaxtempTemp = Convert.ToDouble(usersetmaxtempValue) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", usersetmaxtempTemp);
        }
        #endregion

        #region outputs
        /// <summary>
        /// Loads the output override page from a two-variable batch. Index 0 gives the manual heat
        /// flag (bit 0x02) and the manual cool flag (bit 0x04). Index 1 gives the override values.
        /// </summary>
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);//read outputs settings
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;


            // read output source
            long outoutsource = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            if ((outoutsource & 0x02) > 0)
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            if ((outoutsource & 0x04) > 0)
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }

            // read output state
            long overridevalue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            // The override value is read unsigned. The low byte is heating and the high byte is
            // cooling, so 0x3250 gives heat 80 and cool 50.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(overridevalue & 0xFF);
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((overridevalue & 0xFF00) >> 8);

        }
        #endregion

        #region seri port
        /// <summary>
        /// Decodes parity and stop bits from a one-variable serial settings batch into the two
        /// combo boxes.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;

            long serialsettings = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            // The parity checks run in order. Mark, bit 0x10, overrides Even, bit 0x01. None is
            // chosen when neither bit is set.
            if ((serialsettings & 0x01) > 0)
            {
                CbSerialPortSettingsParity.Text = ("Even");
            }
            if ((serialsettings & 0x10) > 0)
            {
                CbSerialPortSettingsParity.Text = ("Mark");
            }
            if ((serialsettings & 0x11) == 0)
            {
                CbSerialPortSettingsParity.Text = ("None");
            }
            // Bit 0x02 selects two stop bits and a clear bit selects one.
            if ((serialsettings & 0x02) > 0)
            {
                CbSerialPortSettingsStopBits.Text = ("Two");
            }
            if ((serialsettings & 0x02) == 0)
            {
                CbSerialPortSettingsStopBits.Text = ("One");
            }
        }
        #endregion

        #region operation modes
        /// <summary>
        /// Reads the presence mode bit mask twice. From the batch at 45 it enables or disables each
        /// mode's radio buttons and picture boxes, and from the batch at 22 it sets which modes are
        /// checked. Bits 0x01 to 0x04 each drive a pair of radio buttons: Day with Comfort, Night
        /// with Precomfort, and Depression with Economy. Bits 0x08 and 0x10 drive Auto and Party
        /// alone.
        /// </summary>
        private void setmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;


            // read presence modes
            long setpresencemodes = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            if ((setpresencemodes & 0x01) > 0)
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

            if ((setpresencemodes & 0x02) > 0)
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

            if ((setpresencemodes & 0x04) > 0)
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

            if ((setpresencemodes & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((setpresencemodes & 0x10) > 0)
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

            // A new batch replaces the previous one, so m100Variables[0] now holds the active mode
            // and no longer the mask read above.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);

            // read active mode value
            long actpresencemode = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            // Both radio buttons of a pair are set from the same bit, just as their Enabled state
            // was above.
            if ((actpresencemode & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((actpresencemode & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((actpresencemode & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((actpresencemode & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((actpresencemode & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }

        }



        /// <summary>
        /// Reads the same mask as setmodes (batch at 45), but sets the allowed-mode checkboxes
        /// instead of enabling radio buttons. It uses the same bit pairs: 0x01 for Comfort and Day,
        /// 0x02 for Night and Precomfort, 0x04 for Depression and Economy, 0x08 for Auto and 0x10
        /// for Party.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;


            // read presence modes
            long allowedpresencemodes = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            if ((allowedpresencemodes & 0x01) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((allowedpresencemodes & 0x02) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((allowedpresencemodes & 0x04) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((allowedpresencemodes & 0x08) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((allowedpresencemodes & 0x10) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }


        }



        /// <summary>
        /// Maps the allowed-edit mask from the batch at 44 onto one checkbox per bit. Bits 0x01 to
        /// 0x100 cover the temperature correction, the heating and cooling setpoints, time and
        /// presence mode, and bit 0x400 covers the time program.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;


            // read allowed modes
            long allowedmodes = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            if ((allowedmodes & 0x01) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((allowedmodes & 0x02) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((allowedmodes & 0x04) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((allowedmodes & 0x08) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((allowedmodes & 0x10) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((allowedmodes & 0x20) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((allowedmodes & 0x40) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((allowedmodes & 0x80) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((allowedmodes & 0x100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((allowedmodes & 0x400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }

        }




        private void presencemode()
        {
            // allowwrite is cleared while the group boxes are switched, so change handlers guarded
            // by it do not write back during the load. It is restored at the end.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            // Bit 0x01 of this value picks which pair of group boxes is active. When it is set,
            // groupBox10 and groupBox13 are enabled and groupBox9 and groupBox12 are disabled.
            // When it is clear, the reverse applies.
            CreateAndRegisterVariables100(25, 1);//read inputs settings
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;

            long modeschange = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            if ((modeschange & 0x01) > 0)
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

        #endregion

        #region inputs
        /// <summary>
        /// Reads the same one-variable batch at 25 as presencemode, but decodes the upper bits into
        /// the input combo boxes.
        /// </summary>
        private void inputss()
        {
            CreateAndRegisterVariables100(25, 1);//read inputs settings
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes quality;


            long inputssettings = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out quality, ValueTransformation.Full);
            // Bits 0x0100 and 0x0200 set whether DI1 and DI2 enable or disable regulation.
            if ((inputssettings & 0x0100) > 0)
            {
                CbInputsDI1regulationDI1.Text = ("Regulation enable");
            }
            else
            {
                CbInputsDI1regulationDI1.Text = ("Regulation disable");
            }
            if ((inputssettings & 0x0200) > 0)
            {
                CbInputsDI1regulationDI2.Text = ("Regulation enable");
            }
            else
            {
                CbInputsDI1regulationDI2.Text = ("Regulation disable");
            }
            // Bits 0x0400 and 0x0800 set the normal state of DI1 and DI2. A set bit is shown as
            // "Normally open" and a clear bit as "Normally close".
            if ((inputssettings & 0x0400) > 0)
            {
                CbInputsNormalStateDI1.Text = ("Normally open");
            }
            else
            {
                CbInputsNormalStateDI1.Text = ("Normally close");
            }
            if ((inputssettings & 0x0800) > 0)
            {
                CbInputsNormalStateDI2.Text = ("Normally open");
            }
            else
            {
                CbInputsNormalStateDI2.Text = ("Normally close");
            }
        }
        #endregion
    }
}
