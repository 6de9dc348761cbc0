/*
 * Polls a UC200 module's registers over a channel, decodes the raw values into temperatures,
 * percentages, bit flags and BCD clock fields, and shows them in this form's controls. The timer
 * handler reads registers one after another through a single Register object, moving it with
 * Update before each decode, and hands several values with indices 0 to 8 to a Popis object. Each
 * settings reader calls CreateAndRegisterVariables100, then mDriver.UpdateItem, and only then
 * reads m100Variables by index, so each index belongs to the most recent registration. The
 * baud-rate handler and iniceprom go the other way, passing values to SetMaskValue, and the
 * handler writes only while allowwrite is true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class FormUC200_fw_0200 : Form
    {
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Both menu entries open the same list form for this module's address and channel;
            // only the last argument differs, false here and true when opening a settings file.
            FormRegisterList registerList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, false);

            registerList.Show();

        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList registerList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, true);
            registerList.Show();
        }
       

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Settings are reloaded first, then both tab selection handlers run directly with the
            // menu's sender and arguments, as though each tab had just been selected.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }
        
        //maximalizacia okna
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Every user gets width 720; the service user then gets a second call with height 630
            // so the initialization group has room, and the second size wins because
            // ChangeFormSize replaces minimum, maximum and current size together.
            ChangeFormSize(720, 515);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }
        //Minimalizacia okna
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Shrinking always uses 310 × 515, whatever the user.
            ChangeFormSize(310, 515);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            // The initialization group is hidden on every shrink, so it only comes back through
            // the service branch of PbMaxSize_Click.
            GbInitialization.Visible = false;

        }

        //timer pre automaticke citanie dat z registrov
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // One Register object serves the whole tick: it starts at register 3, and each later
            // Update call moves it to another register number, so every decode must read LongValue
            // right after its own Update. Register 2 is held separately in init for the INIT flag.
            Register aktualizacia = new Register(channel, realadresamoduluUC200, 3);
            Register init = new Register(channel, realadresamoduluUC200, 2);
            // Popis receives displayed values as text together with an index from 0 to 8 through
            // its Update method.
            Popis lb_popis = new Popis();
            
            //Kontrola spojenia s modulom
            if (aktualizacia.ErrorValue == 1)
            {
                // The code treats an ErrorValue of 1 as a lost connection; any other value shows
                // the status as connected.
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            //Initialbyt
            if ((init.LongValue & 0x100) == 0)
            {
                // Bit 0x100 of register 2 drives the INIT indicator; below, bit 0x8000 of register
                // 3 drives the commissioning indicator.
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            //Commissioning alarm
            if ((aktualizacia.LongValue & 0x8000) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            // Register 4 goes into the uptime field; the uptime text in the status bar at the end
            // of the tick comes from registers 1000 and 1001 instead.
            aktualizacia.Update(channel, realadresamoduluUC200, 4);
            uptime = Convert.ToInt32(aktualizacia.LongValue);
           
            
            //citanie binarnych vstupov
            aktualizacia.Update(channel, realadresamoduluUC200, 7);
            //btdi1
            if ((aktualizacia.LongValue & 0x100) > 0)
            {
                // In register 7, bits 0x100 and 0x200 are the two digital inputs and bits 0x01 and
                // 0x02 the heating and cooling outputs; each state is also passed to Popis as "1"
                // or "0" with indices 0 to 3.
                btdi1.BackColor = System.Drawing.Color.LightGreen;
                lb_popis.Update(channel, realadresamoduluUC200, "1", 0);
            }
            else
            {
                btdi1.BackColor = System.Drawing.Color.Empty;
                lb_popis.Update(channel, realadresamoduluUC200, "0", 0);
            }

            //btdi2
            if ((aktualizacia.LongValue & 0x200) > 0)
            {
                btdi2.BackColor = System.Drawing.Color.LightGreen;
                lb_popis.Update(channel, realadresamoduluUC200, "1", 1);
            }
            else
            {
                btdi2.BackColor = System.Drawing.Color.Empty;
                lb_popis.Update(channel, realadresamoduluUC200, "0", 1);
            }

            //btout1 - heating
            if ((aktualizacia.LongValue & 0x01) > 0)
            {
                btoutheat.BackColor = System.Drawing.Color.LightGreen;
                lb_popis.Update(channel, realadresamoduluUC200, "1", 2);
            }
            else
            {
                btoutheat.BackColor = System.Drawing.Color.Empty;
                lb_popis.Update(channel, realadresamoduluUC200, "0", 2);
            }

            //btout2 - cooling
            if ((aktualizacia.LongValue & 0x02) > 0)
            {
                btoutcool.BackColor = System.Drawing.Color.LightGreen;
                lb_popis.Update(channel, realadresamoduluUC200, "1", 3);
            }
            else
            {
                btoutcool.BackColor = System.Drawing.Color.Empty;
                lb_popis.Update(channel, realadresamoduluUC200, "0", 3);
            }

            aktualizacia.Update(channel, realadresamoduluUC200, 8);

            // The low byte of register 8 is the heating value, read as a signed byte: 0x9C gives
            // 156 after the mask and -100 after the sbyte cast in an unchecked context, shown as
            // "-100%"; it goes to Popis with index 4.
            Int64 value8 = ((Int16)(aktualizacia.LongValue)) & 0xFF;
            sbyte HeatingPID = (sbyte)value8;
            TbPIDHeat.Text = Convert.ToString(HeatingPID) + "%";
            lb_popis.Update(channel, realadresamoduluUC200, Convert.ToString(HeatingPID),4);

            aktualizacia.Update(channel, realadresamoduluUC200, 8);
            // The high byte holds the cooling value: the mask keeps bits 8 to 15 and the shift
            // moves them down, so 0x3200 becomes 0x32 and shows as "50%"; values above 127 turn
            // negative in the sbyte cast as with heating.
            Int64 value8a = ((Int16)(aktualizacia.LongValue)) & 0xFF00;
            value8a = value8a >> 8;
            sbyte CoolingPID = (sbyte)value8a;
            TbPIDCool.Text = Convert.ToString(CoolingPID) + "%";
            lb_popis.Update(channel, realadresamoduluUC200, Convert.ToString(CoolingPID), 5);

            aktualizacia.Update(channel, realadresamoduluUC200, 12);
            // The Int16 cast turns the 16-bit register into a signed value before scaling, so
            // 65486 (0xFFCE) becomes -50.
            Int64 tempCorrRaw = ((Int16)(aktualizacia.LongValue));
            // ~x + 1 is two's-complement negation, so dividing by -100 gives x / 100: raw 2150
            // becomes -2150 and then 21.50, raw -50 gives -0.50. Registers 13, 14, 21 and 22 use
            // the same scaling.
            double tempCorr = Convert.ToDouble(~tempCorrRaw + 1) / (-(100));

            TbSetTempCorr.Text = String.Format("{0:F2}", tempCorr) + "°C";

            aktualizacia.Update(channel, realadresamoduluUC200, 13);
            Int64 setptHeatRaw = ((Int16)(aktualizacia.LongValue));
            double setptHeat = Convert.ToDouble(~setptHeatRaw + 1) / (-(100));
            TbSetptHeat.Text = String.Format("{0:F2}", setptHeat) + "°C";

            aktualizacia.Update(channel, realadresamoduluUC200, 14);
            Int64 setptCoolRaw = ((Int16)(aktualizacia.LongValue));
            double setptCool = Convert.ToDouble(~setptCoolRaw + 1) / (-(100));
            TbSetptCool.Text = String.Format("{0:F2}", setptCool) + "°C";

            aktualizacia.Update(channel, realadresamoduluUC200, 21);
            Int64 actTempRaw = ((Int16)(aktualizacia.LongValue));
            double actTemp = Convert.ToDouble(~actTempRaw + 1) / (-(100));
            TbActTemp.Text = String.Format("{0:F2}", actTemp) + "°C";
            // Actual and outside temperature also go to Popis as two-decimal text with indices 6
            // and 7; the correction and the setpoints are only shown in the form.
            lb_popis.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", actTemp), 6);

            aktualizacia.Update(channel, realadresamoduluUC200, 22);
            Int64 outsideTempRaw = ((Int16)(aktualizacia.LongValue));
            double outsideTemp = Convert.ToDouble(~outsideTempRaw + 1) / (-(100));
            TbOutsideTemp.Text = String.Format("{0:F2}", outsideTemp) + "°C";
            lb_popis.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", outsideTemp), 7);

            aktualizacia.Update(channel, realadresamoduluUC200, 25);

            // The bits are tested in order, so 0x01 wins over 0x02 and 0x04; with none of the
            // three set, TbActMode keeps the text from the previous tick.
            if ((aktualizacia.LongValue & 0x01) > 0)
                TbActMode.Text = "Comfort/Day";
            else if ((aktualizacia.LongValue & 0x02) > 0)
                TbActMode.Text = "Precomfort/Night";
            else if ((aktualizacia.LongValue & 0x04) > 0)
                TbActMode.Text = "Economy/Depress";

            //v pripade poruchy teploty zobraz alarm a popis (na display klienta)
            aktualizacia.Update(channel, realadresamoduluUC200, 29);
            // Either bit 0x10 or 0x20 of register 29 shows the alarm picture and label; the
            // non-short-circuit | evaluates both tests but gives the same result as ||.
            if ((aktualizacia.LongValue & 0x10) > 0 | (aktualizacia.LongValue & 0x20) > 0)
            {
                PbOutInfo.Visible = true;
                LbOutInfo.Visible = true;
            }
            else
            {
                PbOutInfo.Visible = false;
                LbOutInfo.Visible = false;
            }

            aktualizacia.Update(channel, realadresamoduluUC200, 49);

            // Register 49 holds minutes and seconds in BCD, one decimal digit per nibble: 0x3507
            // gives seconds 0x07 → 7 and minutes 0x35 → 5 + 3 × 10 = 35.
            Double value612 = (aktualizacia.LongValue & 0x0F) + ((aktualizacia.LongValue & 0xF0) >> 4) * 10;
            // Values below 10 get a leading zero so the clock shows "07" rather than "7"; the hour
            // part of TbRTCTime gets no such padding.
            if (value612 < 10)
            {
                cassec = "0" + Convert.ToString(value612);
            }
            else
            {
                cassec = Convert.ToString(value612);
            }

            Double value611 = ((aktualizacia.LongValue & 0x0F00) >> 8) + ((aktualizacia.LongValue & 0xF000) >> 12) * 10;
            if (value611 < 10)
            {
                casmin = "0" + Convert.ToString(value611);
            }
            else
            {
                casmin = Convert.ToString(value611);
            }

            aktualizacia.Update(channel, realadresamoduluUC200, 50);
            //pocet hodin
            Double value610 = (aktualizacia.LongValue & 0x0F) + ((aktualizacia.LongValue & 0xF0) >> 4) * 10;
            // cassec and casmin are fields holding the values decoded just above on this tick; the
            // hour comes from the low byte of register 50, decoded the same way.
            TbRTCTime.Text = Convert.ToString(value610) + ":" + casmin + ":" + cassec;

            //den v tyzdni
            Double value60 = ((aktualizacia.LongValue & 0x0F00) >> 8) + ((aktualizacia.LongValue & 0xF000) >> 12) * 10;

            //datum dd.mm.rrrr
            aktualizacia.Update(channel, realadresamoduluUC200, 51);

            // The low byte of register 51 is the day of month and its high byte the month, each
            // BCD: 0x0715 gives day 15 and month 7, shown as "15.7." without padding, followed by
            // the two-digit year from register 52 plus 2000.
            Double value59 = (aktualizacia.LongValue & 0x0F) + ((aktualizacia.LongValue & 0xF0) >> 4) * 10;

            Double value56 = ((aktualizacia.LongValue & 0x0F00) >> 8) + ((aktualizacia.LongValue & 0xF000) >> 12) * 10;

            aktualizacia.Update(channel, realadresamoduluUC200, 52);

            Double value54 = (aktualizacia.LongValue & 0x0F) + ((aktualizacia.LongValue & 0xF0) >> 4) * 10;

            // The weekday from the high byte of register 50 maps 1 to 7 onto Monday to Sunday; 0
            // or any other value leaves TbRTCDay as it was.
            if (value60 == 1)
            {
                TbRTCDay.Text = "Monday";
            }
            else if (value60 == 2)
            {
                TbRTCDay.Text = "Tuesday";
            }
            else if (value60 == 3)
            {
                TbRTCDay.Text = "Wednesday";
            }
            else if (value60 == 4)
            {
                TbRTCDay.Text = "Thursday";
            }
            else if (value60 == 5)
            {
                TbRTCDay.Text = "Friday";
            }
            else if (value60 == 6)
            {
                TbRTCDay.Text = "Saturday";
            }
            else if (value60 == 7)
            {
                TbRTCDay.Text = "Sunday";
            }
            TbRTCDate.Text = (Convert.ToString(value59.ToString() + "." + value56.ToString() + ".") + Convert.ToString(2000 + value54));


            // While the box is checked, each tick copies the PC clock into the synchronize fields;
            // seconds, minutes and hours are padded to two digits, day, month and year are not,
            // and the weekday is the English DayOfWeek name.
            if (ChbSynchronizePCTime.Checked == true)
            {
                TbSynchronizeSeconds.Text = (DateTime.Now.Second.ToString()).PadLeft(2, '0');
                TbSynchronizeMinute.Text = (DateTime.Now.Minute.ToString()).PadLeft(2, '0');
                TbSynchronizeHour.Text = (DateTime.Now.Hour.ToString()).PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            //nactenie vlhkosti
            aktualizacia.Update(channel, realadresamoduluUC200, 140);
            // Humidity is not cast to Int16, so no sign extension is applied: raw 4550 gives
            // "45.50%", which also goes to Popis with index 8.
            Int64 actualRhRaw = (aktualizacia.LongValue);
            double actualRh = Convert.ToDouble(actualRhRaw) / 100;

            TbActualRH.Text = String.Format("{0:F2}", actualRh) + "%";
            lb_popis.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", actualRh), 8);

            //nacitanie uptime
            aktualizacia.Update(channel, realadresamoduluUC200, 1000);
            // Uptime spans two registers: the value of 1001 is shifted left by 16 and added to
            // that of 1000, so high 2 and low 5 give 2 × 65536 + 5 = 131077.
            Int64 uptimeLow = (aktualizacia.LongValue);

            aktualizacia.Update(channel, realadresamoduluUC200, 1001);
            Int64 uptimeHigh = ((aktualizacia.LongValue) << 16);
            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(uptimeLow + uptimeHigh);
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes happen only while allowwrite is true; otherwise a new selection only changes
            // the box itself.
            if (allowwrite == true)
            {
                // Each rate maps to a code from 10 to 17; text that matches none leaves br at its
                // previous value, and that value is passed on again.
                if (CbBaudrate.Text == "1200")
                    br = 10;
                if (CbBaudrate.Text == "2400")
                    br = 11;
                if (CbBaudrate.Text == "4800")
                    br = 12;
                if (CbBaudrate.Text == "9600")
                    br = 13;
                if (CbBaudrate.Text == "19200")
                    br = 14;
                if (CbBaudrate.Text == "38400")
                    br = 15;
                if (CbBaudrate.Text == "57600")
                    br = 16;
                if (CbBaudrate.Text == "115200")
                    br = 17;
                // The code is moved into the high byte, and the 0xFF00 mask limits the change to
                // that byte of register 3: 9600 gives 13 << 8 = 0x0D00. The box then goes back to
                // the normal window color.
                ushort temp1 = (ushort)(br << 8);
                SetMaskValue(0xFF00, temp1, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Setting minimum and maximum to the same size fixes the window at that size so it cannot
        /// be resized by dragging; FormMain.BorderWidth is added to the width only.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Passes mask 0x0001 and value 0x0001 with register 2 to SetMaskValue, so only bit 0 lies
        /// inside the mask.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(0x0001, 0x0001, 2);
        }

        #region TEMPERATURE
        /// <summary>
        /// Reads two blocks: after the first registration, indices 0 and 3 to 8 hold the correction
        /// and the six heating and cooling setpoints; after the second, indices 0 to 3 hold the
        /// relative correction limits and the user limits. Each value is cast to Int16 so negatives
        /// come through, then divided by 100.
        /// </summary>
        private void temperature()
        {
        
            //SetTempCorrection
            CreateAndRegisterVariables100(11, 9);
            // The values are read only after UpdateItem, which follows each registration in every
            // reader of this file.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // GetInt64 is asked for the communication value without transformation; the Int16 cast
            // turns 65336 (0xFF38) into -200, shown as "-2.00".
            Int64 tempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;

            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", tempCorrection);
            
            //SetDayHeatingTemp
            Int64 dayHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double dayHeatingTemp = Convert.ToDouble(dayHeatingTempRaw) / 100;

            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", dayHeatingTemp);

            //SetNightHeatingTemp
            Int64 nightHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double nightHeatingTemp = Convert.ToDouble(nightHeatingTempRaw) / 100;

            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", nightHeatingTemp);

            //SetDepressionHeatingTemp
            Int64 depressionHeatingTempRaw = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double depressionHeatingTemp = Convert.ToDouble(depressionHeatingTempRaw) / 100;

            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", depressionHeatingTemp);

            //Set Day Cooling Temp
            Int64 dayCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double dayCoolingTemp = Convert.ToDouble(dayCoolingTempRaw) / 100;

            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", dayCoolingTemp);

            //SetNightCoolingTemp
            Int64 nightCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double nightCoolingTemp = Convert.ToDouble(nightCoolingTempRaw) / 100;

            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", nightCoolingTemp);

            //SetDepressionCoolingTemp
            Int64 depressionCoolingTempRaw = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            double depressionCoolingTemp = Convert.ToDouble(depressionCoolingTempRaw) / 100;

            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", depressionCoolingTemp);

            //MinRelativeTempCorrection
            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);
            // After the second registration, index 0 refers to the first variable of the new
            // block, not the correction read earlier.
            Int64 minRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // This value alone is divided by -100.0, so its sign is flipped: raw 150 shows as
            // "-1.50" and raw -150 as "1.50".
            double minRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionRaw) / (-100.0);

            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", minRelativeTempCorrection);
            // The displayed text, not the number, is kept in valueminreltempcorr;
            // valuemaxreltempcorr below is kept the same way.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            //MaxRelativeTempCorrection 
            Int64 maxRelativeTempCorrectionRaw = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            double maxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionRaw) / 100;

            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", maxRelativeTempCorrection);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            //GetMinUserSettingsTemp
            Int64 minUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            double minUserSettingsTemp = Convert.ToDouble(minUserSettingsTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", minUserSettingsTemp);

            //GetMaxUserSettingsTemp
            Int64 maxUserSettingsTempRaw = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            double maxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", maxUserSettingsTemp);


            
        }
        #endregion

        #region OUTPUTS
        /// <summary>
        /// These values are used as bit flags and bytes without an Int16 cast. In the first
        /// variable, bit 0x0002 checks the manual heating override box and 0x0004 the manual
        /// cooling override box.
        /// </summary>
        private void outputs()
        {
            //ManualOverride
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);


            if ((temp1 & 0x0002) > 0)
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            if ((temp1 & 0x0004) > 0)
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }


            //ManualOverrideValue
            temp1 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            // The second variable packs both manual override values, heating in the low byte and
            // cooling in the high byte, so 0x1E32 shows 50 for heating and 30 for cooling.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(temp1 & 0x00FF);

            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((temp1 & 0xFF00) >> 8);

            
        }
        #endregion

        #region SERIALPORT
        /// <summary>
        /// One variable carries both parity, in bits 0x01 and 0x10, and stop bits, in bit 0x02.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            //Parity

            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // The parity checks run in order, so if both 0x01 and 0x10 are set the result is Mark.
            // A value with neither parity bit always ends as None.
            if ((temp1 & 0x0001) > 0)
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            if ((temp1 & 0x0010) > 0)
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            if ((temp1 & 0x0011) == 0)
            {
                CbSerialPortSettingsParity.Text = "None";
            }

            //StopBits
            if ((temp1 & 0x0002) > 0)
            {
                // The two stop-bit tests are complementary, so exactly one of Two and One is set
                // on every call.
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((temp1 & 0x0002) == 0)
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }
        #endregion

        #region SETMODES
        /// <summary>
        /// Two reads drive the presence-mode radio buttons: the (45, 1) value enables or disables
        /// each button with its pictures, and the (22, 1) value sets which buttons are checked.
        /// Both share one bit layout: 0x01 Day and Comfort, 0x02 Night and Precomfort, 0x04
        /// Depression and Economy, 0x08 Auto, 0x10 Party.
        /// </summary>
        private void setmodes()
        {
            //PresenceMode_Allowed
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // Enabled and Checked come from different values, so a button can be disabled and
            // still be shown as checked.
            if ((temp1 & 0x0001) > 0)
            {
                //Day
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                //Comfort
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                //Day
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                //Comfort
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }


            if ((temp1 & 0x0002) > 0)
            {
                //Night
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;

            }
            else
            {
                //Night
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }


            if ((temp1 & 0x0004) > 0)
            {
                //Depression
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;

                //Economy
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                //Depression
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                
                //Economy
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }


            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                //Party
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;
            }


            //Actual
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            // temp1 is reused: from here on it holds the actual mode, not the allowed mask.
            temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);
            if ((temp1 & 0x0001) > 0)
            {
                //Comfort
                Rb_PresenceMode_SET_Comfort.Checked = true;

                //Day
                Rb_PresenceMode_SET_Day.Checked = true;

            }
            else
            {
                //Comfort
                Rb_PresenceMode_SET_Comfort.Checked = false;

                //Day
                Rb_PresenceMode_SET_Day.Checked = false;

            }

            if ((temp1 & 0x0002) > 0)
            {
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Checked = true;

                //Night
                Rb_PresenceMode_SET_Night.Checked = true;

            }
            else
            {
                //Precomfort
                Rb_PresenceMode_SET_Precomfort.Checked = false;

                //Night
                Rb_PresenceMode_SET_Night.Checked = false;

            }


            if ((temp1 & 0x0004) > 0)
            {
                //Economy
                Rb_PresenceMode_SET_Economy.Checked = true;

                //Depression
                Rb_PresenceMode_SET_Depression.Checked = true;

            }
            else
            {
                //Economy
                Rb_PresenceMode_SET_Economy.Checked = false;

                //Depression
                Rb_PresenceMode_SET_Depression.Checked = false;

            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                //Auto
                Rb_PresenceMode_SET_Auto.Checked = false;
            }



            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                //Party
                Rb_PresenceMode_SET_Party.Checked = false;
            }
            
        }
        #endregion

        #region ALLOWEDMODES
        /// <summary>
        /// Reads the same (45, 1) value as setmodes and shows it as checkboxes with the same bit
        /// layout, two boxes for each of the first three bits.
        /// </summary>
        private void allowedmodes()
        {
            //Allowed
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            if ((temp1 & 0x0001) > 0)
            {
                //Comfort
                Chb_PresenceMode_Allowed_Comfort.Checked = true;

                //Day
                Chb_PresenceMode_Allowed_Day.Checked = true;

            }
            else
            {
                //Comfort
                Chb_PresenceMode_Allowed_Comfort.Checked = false;

                //Day
                Chb_PresenceMode_Allowed_Day.Checked = false;

            }

            if ((temp1 & 0x0002) > 0)
            {
                //Night
                Chb_PresenceMode_Allowed_Night.Checked = true;

                //Precomfort
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;

            }
            else
            {
                //Night
                Chb_PresenceMode_Allowed_Night.Checked = false;

                //Precomfort
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;

            }


            if ((temp1 & 0x0004) > 0)
            {
                //Depression
                Chb_PresenceMode_Allowed_Depression.Checked = true;

                //Economy
                Chb_PresenceMode_Allowed_Economy.Checked = true;

            }
            else
            {
                //Depression
                Chb_PresenceMode_Allowed_Depression.Checked = false;

                //Economy
                Chb_PresenceMode_Allowed_Economy.Checked = false;

            }


            if ((temp1 & 0x0008) > 0)
            {
                //Auto
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                //Auto
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }



            if ((temp1 & 0x0010) > 0)
            {
                //Party
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                //Party
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }

        }
        #endregion

        #region LOCALEDITMODES
        /// <summary>
        /// Each bit of the (44, 1) value sets one edit-permission checkbox, 0x0001 to 0x0100 in
        /// order from temperature correction to presence mode, then 0x0400 for the time program.
        /// </summary>
        private void allowedoperationsmodes()
        {
            //AllowedOperationsModes
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            if ((temp1 & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((temp1 & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((temp1 & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((temp1 & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((temp1 & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((temp1 & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((temp1 & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((temp1 & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((temp1 & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((temp1 & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
            
        }
        #endregion

        #region PRESENCEMODE
        private void presencemode()
        {
            // Writes are blocked while the group states are set from the device, so change
            // handlers do not send values back. The flag is restored only at the end, so an
            // exception on the way leaves writes blocked.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // Bit 0 chooses which box of each pair is enabled: set enables groupBox10 and
            // groupBox13, clear enables groupBox9 and groupBox12, so exactly one box of each pair
            // is enabled after the call.
            if ((temp1 & 0x0001) > 0)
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

        #region INPUTSS
        /// <summary>
        /// Reads the same (25, 1) value as presencemode but uses its higher bits: 0x0100 and 0x0200
        /// switch regulation for DI1 and DI2, 0x0400 and 0x0800 choose normally open for each
        /// input.
        /// </summary>
        private void inputss()
        {
            //Enable DI1 & DI2 regulation
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int64 temp1 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.FromCommunication, out attributes, ValueTransformation.None);

            // A clear bit shows the disable or normally-close text, so all four boxes are set on
            // every call.
            if ((temp1 & 0x0100) > 0)
            {
                CbInputsDI1regulationDI1.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI1.Text = "Regulation disable";
            }

            if ((temp1 & 0x0200) > 0)
            {
                CbInputsDI1regulationDI2.Text = "Regulation enable";
            }
            else
            {
                CbInputsDI1regulationDI2.Text = "Regulation disable";
            }

            //Digital inputs - normal state
            if ((temp1 & 0x0400) > 0)
            {
                CbInputsNormalStateDI1.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI1.Text = "Normally close";
            }

            if ((temp1 & 0x0800) > 0)
            {
                CbInputsNormalStateDI2.Text = "Normally open";
            }
            else
            {
                CbInputsNormalStateDI2.Text = "Normally close";
            }
        }
        #endregion

    }
}
