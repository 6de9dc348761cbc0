/*
 * Shows the live state and stored settings of a module reached over `channel` at address
 * `realadresamoduluUC211`, and writes a few settings back. On each tick the timer re-reads single
 * registers through one reused Register object. It decodes bit flags, packed bytes, BCD clock
 * digits and signed hundredths into text boxes and colours, and sends most values to a Popis
 * object by slot number. The settings readers (temperature, fanmode, outputs, serialport,
 * setmodes, allowedmodes) each request a block with `CreateAndRegisterVariables100(start,
 * length)`, refresh it with `mDriver.UpdateItem(mStatusItem)`, and only then read `m100Variables`
 * by index. The baud rate writer checks `allowwrite`, which the refresh handler clears while
 * `readsettings` runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Display_V2;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUC211 : Form
    {
        /// <summary>
        /// Opens the register list window for this module's label, address and channel with the
        /// final flag set to false. It differs from the settings-file handler below only in that
        /// flag. `Show()` opens the list modelessly, so this form stays usable while the list is
        /// open.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList Regfrm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC211, channel, false);
            Regfrm.Show();
        }

        /// <summary>
        /// Makes the same constructor call as the create handler, but passes true as the final
        /// flag.
        /// </summary>
        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList Regfrm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC211, channel, true);
            Regfrm.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // `allowwrite` stays false for the whole of `readsettings`, so a CbBaudrate selection
            // change raised while the controls are refilled skips the write to register 3. It is
            // set back to true afterwards. If `readsettings` throws, the flag stays false and
            // later baud selections are not written.
            allowwrite = false;
            readsettings();
            allowwrite = true;
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Widens the form to 720x510 and hides the initialization group. For the "service"
            // user the second ChangeFormSize call replaces that with 720x625 and shows the group.
            // Swapping the visibility of the two PictureBoxes leaves only the opposite button on
            // offer.
            ChangeFormSize(720, 510);
            PbMinSize.Visible = true;
            PbMaxSize.Visible = false;
            GbInitialization.Visible = false;

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 625);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Returns to the narrow layout of width 310. GbInitialization keeps whatever
            // visibility it had, so a service user's group stays visible but falls outside the
            // narrow width.
            ChangeFormSize(310, 510);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }


        // STICK TIMER
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register 3 serves twice: ErrorValue tells whether the module answered, and bit 32768
            // is the commissioning flag. The init flag (256) is in register 2.
            Register reg = new Register(channel, realadresamoduluUC211, 3);
            // Register 2 is read once per tick, only for its init flag. `reg` is reused below
            // through `Update`, so after each Update its LongValue and ErrorValue describe the
            // newly named register, not register 3.
            Register initRegister = new Register(channel, realadresamoduluUC211, 2);
            // One Popis instance carries every published value. The last argument of each Update
            // is a slot number: slots 0 to 4 hold the digital bits and slots 8 to 12 the analog
            // values.
            Popis Pop1 = new Popis();


            //***********************************************************************
            // Status UC211
            if (reg.ErrorValue == 1)
            {
                // An ErrorValue of 1 on register 3 is shown as no answer from the module. Any
                // other value counts as connected.
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Initzializing actived/deactived
            if ((initRegister.LongValue & 256) == 0)
            {
                // Bit 8 (256) of register 2 drives the initialization indicator. iniceprom writes
                // bit 0 of this same register.
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // Commissioning
            if ((reg.LongValue & 32768) > 0)
            {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else
            {
                toolStripStatusCOMMISSIONING.Visible = false;
            }

            //***********************************************************************

            // adr 7
            // DI1 a pozic
            reg.Update(channel, realadresamoduluUC211, 7);

            // Register 7 packs several flags: 256 (bit 8) is the first digital input, 1024 and
            // 2048 are the two contact inputs, and 2 and 4 are the two 24 V outputs. A set bit
            // turns its button light green and sends "1" to its slot. A clear bit restores the
            // default colour and sends "0".
            if ((reg.LongValue & 256) > 0)
            {
                btdi1.BackColor = Color.LightGreen;
                Pop1.Update(channel, realadresamoduluUC211, "1", 0);
            }
            else
            {
                btdi1.BackColor = Color.Empty;
                Pop1.Update(channel, realadresamoduluUC211, "0", 0);
            }

            //***********************************************************************

            // adr 7
            // pozitivne napätie kontakt  110V cca
            reg.Update(channel, realadresamoduluUC211, 7);

            // Register 7 is read a second time here. The tests for 1024, 2048, 2 and 4 all use
            // this second reading, not the one that coloured btdi1.
            if ((reg.LongValue & 1024) > 0)
            {
                BtPozHeat.BackColor = Color.LightGreen;
                Pop1.Update(channel, realadresamoduluUC211, "1", 1);
            }
            else
            {
                BtPozHeat.BackColor = Color.Empty;
                Pop1.Update(channel, realadresamoduluUC211, "0", 1);
            }

            // pozitivne napätie kontakt  110V cca
            if ((reg.LongValue & 2048) > 0)
            {
                BtPozCOOL.BackColor = Color.LightGreen;
                Pop1.Update(channel, realadresamoduluUC211, "1", 2);
            }
            else
            {
                BtPozCOOL.BackColor = Color.Empty;
                Pop1.Update(channel, realadresamoduluUC211, "0", 2);
            }

            //***********************************************************************

            // adr 7
            // vystup  Digital output 24V HEAT
            if ((reg.LongValue & 2) > 0)
            {
                // The output bits sit in the low byte of the same reading, while the inputs use
                // bits 8, 10 and 11, so one register serves both groups.
                btoutheat.BackColor = Color.LightGreen;
                Pop1.Update(channel, realadresamoduluUC211, "1", 3);
            }
            else
            {
                btoutheat.BackColor = Color.Empty;
                Pop1.Update(channel, realadresamoduluUC211, "0", 3);
            }

            // vystup  Digital output 24V COOL
            if ((reg.LongValue & 4) > 0)
            {
                btoutcool.BackColor = Color.LightGreen;
                Pop1.Update(channel, realadresamoduluUC211, "1", 4);
            }
            else
            {
                btoutcool.BackColor = Color.Empty;
                Pop1.Update(channel, realadresamoduluUC211, "0", 4);
            }

            //*********************************************************************

            // adr 9
            // Stage 0..3 - Output fan
            reg.Update(channel, realadresamoduluUC211, 9);

            // The fan stage is the low byte of register 9. Casting to Int16 and masking with 0xFF
            // leaves 0–255, and the sbyte cast then shows 128–255 as negative. Example: register
            // 0x3203 gives stage 3, while a low byte of 0x85 would show -123.
            long l = (Int16)reg.LongValue & 0xFF;
            sbyte fanStage = (sbyte)l;
            TbFanSpeed.Text = Convert.ToString(fanStage);
            Pop1.Update(channel, realadresamoduluUC211, TbFanSpeed.Text, 9);

            //***********************************************************************
            // adr 49
            // Casovač - sekundy
            reg.Update(channel, realadresamoduluUC211, 49);
            // Register 49 holds BCD digits, seconds in the low byte and minutes in the high byte,
            // each as a tens nibble and a units nibble. Example: 0x4537 gives 3*10+7 = 37 seconds
            // and 4*10+5 = 45 minutes. A nibble above 9 is not rejected, so a low byte of 0x3A
            // gives 40.
            double third = ((reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10);
            if (third < 10)
            {
                // Values below 10 get a leading zero, so seconds and minutes always show two
                // digits. They are kept in cassec and casmin until the time string is built after
                // register 50 is read.
                cassec = "0" + Convert.ToString(third);
            }
            else
            {
                cassec = Convert.ToString(third);
            }

            // Casovač - minty
            double fourth = (((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10);

            if (fourth < 10)
            {
                casmin = "0" + Convert.ToString(fourth);
            }
            else
            {
                casmin = Convert.ToString(fourth);
            }

            // adr 50
            // Casovač - hodiny
            reg.Update(channel, realadresamoduluUC211, 50);
            // The hour comes from the low byte of register 50 in the same BCD form. Unlike minutes
            // and seconds it gets no leading zero, so nine o'clock shows as 9:05:07.
            double first = ((reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10);
            textBox52.Text = (Convert.ToString(first) + ":" + casmin + ":" + cassec);

            // Casovač - deň v týžnu
            double second = (((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10);
            // The high byte of register 50 (second) is the day-of-week number tested below.
            // Register 51 supplies two more BCD bytes, and the low byte of register 52 supplies a
            // two-digit year.
            reg.Update(channel, realadresamoduluUC211, 51);
            double fifth = ((reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10);
            double sixth = (((reg.LongValue & 0x0F00) >> 8) + ((reg.LongValue & 0xF000) >> 12) * 10);

            reg.Update(channel, realadresamoduluUC211, 52);
            double seventh = ((reg.LongValue & 0x000F) + ((reg.LongValue & 0x00F0) >> 4) * 10);

            // Day numbers 1 to 7 map to Monday through Sunday. Any other value, including 0,
            // leaves textBox51 showing what it showed on the previous tick.
            if (second == 1)
            {
                textBox51.Text = "Monday";
            }
            else if (second == 2)
            {
                textBox51.Text = "Tuesday";
            }
            else if (second == 3)
            {
                textBox51.Text = "Wednesday";
            }
            else if (second == 4)
            {
                textBox51.Text = "Thursday";
            }
            else if (second == 5)
            {
                textBox51.Text = "Friday";
            }
            else if (second == 6)
            {
                textBox51.Text = "Saturday";
            }
            else if (second == 7)
            {
                textBox51.Text = "Sunday";
            }

            // Joins the register 51 low byte, the register 51 high byte and 2000 plus the register
            // 52 byte with dots, without padding. Example: register 51 = 0x0315 and register 52 =
            // 0x0024 give "15.3.2024".
            textBox50.Text = Convert.ToString(fifth.ToString() + "." + sixth.ToString() + ".") + (Convert.ToString(2000 + seventh));

            // While the checkbox is ticked, the PC clock is copied into the synchronize fields on
            // every tick. Hour, minute and second are padded to two digits; day, month and year
            // are not.
            if (ChbSynchronizePCTime.Checked)
            {

                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                // `DayOfWeek.ToString()` gives the enum name, such as "Monday", whatever the UI
                // culture. These are the same names used for textBox51 above.
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            //***********************************************************************
            // adr 8
            // HVAC - Required heating output 0-100%
            reg.Update(channel, realadresamoduluUC211, 8);
            // Register 8 packs two percentages: the low byte is the heating demand and the high
            // byte the cooling demand, each shown through an sbyte cast. Example: 0x3C14 gives 20%
            // heat and 60% cool.
            long pidHeatRaw = (Int16)reg.LongValue & 0xFF;
            sbyte pidHeat = (sbyte)pidHeatRaw;
            TbPIDHeat.Text = Convert.ToString(pidHeat) + "%";
            Pop1.Update(channel, realadresamoduluUC211, Convert.ToString(pidHeat), 8);

            reg.Update(channel, realadresamoduluUC211, 8);
            // The Int16 cast sign-extends, but masking with 0xFF00 drops the extended bits, so the
            // shift leaves 0–255 before the sbyte cast.
            long pidCoolRaw = (Int16)reg.LongValue & 0xFF00;
            pidCoolRaw >>= 8;
            sbyte pidCool = (sbyte)pidCoolRaw;
            TbPIDCool.Text = Convert.ToString(pidCool) + "%";
            Pop1.Update(channel, realadresamoduluUC211, Convert.ToString(pidCool), 9);

            //***********************************************************************
            // adr 9
            // Ventilation - Required fan speed 0-100%
            reg.Update(channel, realadresamoduluUC211, 9);
            // Register 9 is read again. Its high byte is the fan speed percentage, while its low
            // byte was the fan stage shown above. Example: 0x4B02 gives stage 2 and 75%.
            long fanSpeedPercentRaw = (Int16)reg.LongValue & 0xFF00;
            fanSpeedPercentRaw >>= 8;
            sbyte fanSpeedPercent = (sbyte)fanSpeedPercentRaw;
            TbFanSpeedPercent.Text = Convert.ToString(fanSpeedPercent) + "%";
            Pop1.Update(channel, realadresamoduluUC211, Convert.ToString(fanSpeedPercent), 10);

            //***********************************************************************
            // adr 21
            // Current temperature
            reg.Update(channel, realadresamoduluUC211, 21);
            long actTempRaw = (Int16)reg.LongValue;
            // (Int16) sign-extends the 16-bit register, and ~actTempRaw + 1 is -actTempRaw, so dividing by -100
            // gives actTempRaw / 100. Example: raw 0xF830 is -2000 and shows -20.00°C; raw 2150 shows
            // 21.50°C.
            double actTemp = Convert.ToDouble(~actTempRaw + 1) / -100;
            // Two decimals are always shown. The same formatted text, without the unit, goes to
            // slot 11.
            TbActTemp.Text = string.Format("{0:F2}", actTemp) + "°C";
            Pop1.Update(channel, realadresamoduluUC211, string.Format("{0:F2}", actTemp), 11);

            //***********************************************************************
            // adr 22
            // Current outside temperature
            reg.Update(channel, realadresamoduluUC211, 22);
            long outsideTempRaw = (Int16)reg.LongValue;
            // Applies the same signed-hundredths decoding as register 21, this time to register
            // 22, and sends the text to slot 12.
            double outsideTemp = Convert.ToDouble(~outsideTempRaw + 1) / -100;
            TbOutsideTemp.Text = string.Format("{0:F2}", outsideTemp) + "°C";
            Pop1.Update(channel, realadresamoduluUC211, string.Format("{0:F2}", outsideTemp), 12);

            //***********************************************************************
            // adr 25
            // Current mode
            reg.Update(channel, realadresamoduluUC211, 25);

            // Bits 1, 2 and 4 are tested in that order, so if several are set the lowest one wins.
            // If none of the three is set, TbActMode keeps its previous text.
            if ((reg.LongValue & 1) > 0)
            {
                TbActMode.Text = "Comfort/Day";
            }
            else if ((reg.LongValue & 2) > 0)
            {
                TbActMode.Text = "Precomfort/Night";
            }
            else if ((reg.LongValue & 4) > 0)
            {
                TbActMode.Text = "Economy/Depress";
            }

            //***********************************************************************
            // adr 13
            // Current heating setpoint  

            reg.Update(channel, realadresamoduluUC211, 13);
            // Registers 13, 14 and 12 use the same signed-hundredths decoding but are only
            // displayed, not sent to Popis. Example: raw 2400 shows 24.00°C.
            long setptHeatRaw = (Int16)reg.LongValue;
            double setptHeat = Convert.ToDouble(~setptHeatRaw + 1) / -100;
            TbSetptHeat.Text = string.Format("{0:F2}", setptHeat) + "°C";

            //***********************************************************************
            // adr 14
            // Current cooling setpoint  

            reg.Update(channel, realadresamoduluUC211, 14);
            long setptCoolRaw = (Int16)reg.LongValue;
            double setptCool = Convert.ToDouble(~setptCoolRaw + 1) / -100;
            TbSetptCool.Text = string.Format("{0:F2}", setptCool) + "°C";

            //***********************************************************************
            // adr 12
            // Current temperature correction

            reg.Update(channel, realadresamoduluUC211, 12);
            long tempCorrRaw = (Int16)reg.LongValue;
            double tempCorr = Convert.ToDouble(~tempCorrRaw + 1) / -100;
            TbSetTempCorr.Text = string.Format("{0:F2}", tempCorr) + "°C";

            //***********************************************************************
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only while `allowwrite` is true. The text is matched against eight standard
            // rates, giving codes 0x0A to 0x11. Text that matches none leaves `br` with its
            // earlier value, which is still written.
            if ((allowwrite == true))
            {
                if (CbBaudrate.Text == "1200")
                    br = 0x0A;

                if (CbBaudrate.Text == "2400")
                    br = 0x0B;

                if (CbBaudrate.Text == "4800")
                    br = 0x0C;

                if (CbBaudrate.Text == "9600")
                    br = 0x0D;

                if (CbBaudrate.Text == "19200")
                    br = 0x0E;

                if (CbBaudrate.Text == "38400")
                    br = 0x0F;

                if (CbBaudrate.Text == "57600")
                    br = 0x10;

                if (CbBaudrate.Text == "115200")
                    br = 0x11;

                // The rate code is placed in the high byte, and the 0xff00 mask passed with it
                // marks that byte as the part of register 3 being set. Example: 9600 gives 0x0D,
                // which shifts to 0x0D00.
                ushort valuetowrite = (ushort)(br << 8);
                SetMaskValue(0xff00, valuetowrite, 3);

                // Sets the standard window background once the value has been sent. The colour is
                // left alone when `allowwrite` is false.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void ChangeFormSize(int width, int height)
        {
            // The width adds FormMain.BorderWidth, but the height is used as given. Setting
            // minimum, maximum and current size to the same value fixes the window at that size,
            // so the user cannot drag it larger or smaller.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void iniceprom()
        {
            // Sets only bit 0 of register 2 through the mask. The timer watches bit 8 of the same
            // register for the init indicator.
            SetMaskValue(0x0001, 0x0001, 2);
        }

        private void temperature()
        {
            // Requests a block of nine registers starting at 11 and refreshes it. The indexes read
            // below refer to this block, and indexes 1 and 2 are not read.
            CreateAndRegisterVariables100(11, 9);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outAttributes;

            // Each value is read as signed and cast to Int16, so the low 16 bits are
            // sign-extended, then divided by 100. Example: raw 0xFF06 is -250 and shows -2.50.
            Int64 tempCorrectionRaw = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100;
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", (tempCorrection));              // RS485 Set Temperature correction 

            Int64 dayHeatingTempRaw = (Int16)(m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double dayHeatingTemp = Convert.ToDouble(dayHeatingTempRaw) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", (dayHeatingTemp));             // RS485 Day heating setpoint 

            Int64 nightHeatingTempRaw = (Int16)(m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double nightHeatingTemp = Convert.ToDouble(nightHeatingTempRaw) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", (nightHeatingTemp));           // RS485 Night heating setpoint 

            Int64 depressionHeatingTempRaw = (Int16)(m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double depressionHeatingTemp = Convert.ToDouble(depressionHeatingTempRaw) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", (depressionHeatingTemp));      // RS485 Depression heating setpoint 

            Int64 dayCoolingTempRaw = (Int16)(m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double dayCoolingTemp = Convert.ToDouble(dayCoolingTempRaw) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", (dayCoolingTemp));             // RS485 Day cooling setpoint 

            Int64 nightCoolingTempRaw = (Int16)(m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double nightCoolingTemp = Convert.ToDouble(nightCoolingTempRaw) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", (nightCoolingTemp));           // RS485 Night cooling setpoint 

            Int64 depressionCoolingTempRaw = (Int16)(m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double depressionCoolingTemp = Convert.ToDouble(depressionCoolingTempRaw) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", (depressionCoolingTemp));      // RS485 Depression cooling setpoint 

            // A second block of seven registers from 32 is requested. The code reads index 0 again
            // as a different setting, so the indexes from here on refer to this block.
            CreateAndRegisterVariables100(32, 7);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);

            Int64 minRelativeTempCorrectionRaw = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            // Unlike every other value here, the minimum relative correction is divided by -100,
            // so the display flips its sign. Example: raw 300 shows -3.00.
            double minRelativeTempCorrection = Convert.ToDouble(minRelativeTempCorrectionRaw) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", (minRelativeTempCorrection));     // RS485 Min relative temperature correction 
            // The displayed text is also kept in `valueminreltempcorr`, and the maximum likewise
            // in `valuemaxreltempcorr`. Only indexes 0 to 3 of the seven registers are read.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            Int64 maxRelativeTempCorrectionRaw = (Int16)(m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double maxRelativeTempCorrection = Convert.ToDouble(maxRelativeTempCorrectionRaw) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", (maxRelativeTempCorrection));     // RS485 Max relative temperature correction 
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            Int64 minUserSettingsTempRaw = (Int16)(m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double minUserSettingsTemp = Convert.ToDouble(minUserSettingsTempRaw) / 100;
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", (minUserSettingsTemp));          // RS485 Min setpoint for user misc settings 

            Int64 maxUserSettingsTempRaw = (Int16)(m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            double maxUserSettingsTemp = Convert.ToDouble(maxUserSettingsTempRaw) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", (maxUserSettingsTemp));          // RS485 Max setpoint for user misc settings 
        }

        private void fanmode()
        {
            // Register 46 is a bitmask of allowed fan modes: bits 0 to 4 are Auto, Off, Man 1, Man
            // 2 and Man 3. A set bit ticks its checkbox and enables its radio button and icons; a
            // clear bit unticks and disables them.
            CreateAndRegisterVariables100(46, 1);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outAttributes;

            // `xx` is reused for register 23 further down.
            Int64 xx = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);

            if ((xx & 0x0001) > 0)                                                          // Auto                                                          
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

            if ((xx & 0x0002) > 0)                                                           // Off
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

            if ((xx & 0x0004) > 0)                                                          // MAN 1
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

            if ((xx & 0x0008) > 0)                                                          // MAN 2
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

            if ((xx & 0x0010) > 0)                                                          // MAN 3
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

            // Register 23 holds the active fan mode in the same bit layout, and each bit sets its
            // radio's Checked state. The allowed pass runs first, so a radio disabled by register
            // 46 can still be shown checked by register 23.
            CreateAndRegisterVariables100(23, 1);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);

            xx = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);

            if ((xx & 0x0001) > 0)                                                          // AUTO                                                          
            {
                Rb_FanMode_Set_Auto.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Auto.Checked = false;
            }

            if ((xx & 0x0002) > 0)                                                           // OFF
            {
                Rb_FanMode_Set_Off.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Off.Checked = false;
            }

            if ((xx & 0x0004) > 0)                                                          // MAN 1
            {
                Rb_FanMode_Set_Man1.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man1.Checked = false;
            }

            if ((xx & 0x0008) > 0)                                                          // MAN 2
            {
                Rb_FanMode_Set_Man2.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man2.Checked = false;
            }

            if ((xx & 0x0010) > 0)                                                          // MAN 3
            {
                Rb_FanMode_Set_Man3.Checked = true;
            }
            else
            {
                Rb_FanMode_Set_Man3.Checked = false;
            }

        }

        private void outputs()
        {
            // Reads two registers from 9. Index 0 carries the three manual-override flags in bits
            // 0 to 2 and the fan stage in its high byte; index 1 carries the heat and cool
            // override values.
            CreateAndRegisterVariables100(9, 2);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outAttributes;

            Int64 xx = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);

            if ((xx & 0x0001) > 0)
            {
                Chb_Outputs_ManualOverFan.Checked = true;                                   // Manual over fan
            }
            else
            {
                Chb_Outputs_ManualOverFan.Checked = false;
            }

            if ((xx & 0x0002) > 0)                                                         // Manual over heat
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }

            if ((xx & 0x0004) > 0)                                                        // Manual over cool
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }

            // A high byte of 0 to 3 selects Off or Stage 1 to 3. Any other high byte leaves
            // CbManualoverfan unchanged. Example: 0x0203 ticks the fan and heat overrides and
            // shows Stage 2.
            if ((xx & 0xFF00) == 0x0000)
            {
                CbManualoverfan.Text = "Off";
            }

            if ((xx & 0xFF00) == 0x0100)
            {
                CbManualoverfan.Text = "Stage 1";
            }

            if ((xx & 0xFF00) == 0x0200)
            {
                CbManualoverfan.Text = "Stage 2";
            }

            if ((xx & 0xFF00) == 0x0300)
            {
                CbManualoverfan.Text = "Stage 3";
            }

            xx = (Int16)(m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);

            // The low byte is the heat value and the high byte the cool value, both 0–255 after
            // masking. Example: 0x3219 shows 25 and 50.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(xx & 0xFF);             // RS485 Manual over Heat-output value
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((xx & 0xFF00) >> 8);    // RS485 Manual over Cool-output value
        }

        private void serialport()
        {
            // Register 4 holds the serial line options as bits: 0x0001 and 0x0010 for parity,
            // 0x0002 for stop bits.
            CreateAndRegisterVariables100(4, 1);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outAttributes;

            Int64 xx = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);

            // If both even and mark bits are set, mark wins because it is assigned later. None is
            // chosen when neither parity bit is set.
            if ((xx & 0x0001) > 0)                                                         // Parity even
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }

            if ((xx & 0x0010) > 0)                                                         // Parity mark
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }

            if ((xx & 0x0011) == 0x0000)                                                   // Parity none
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }

            // Bit 1 alone picks the stop bits. The two tests are complementary, so exactly one
            // text is set on every call.
            if ((xx & 0x0002) > 0)                                                         // Stopbits two
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }

            if ((xx & 0x0002) == 0)                                                       // Stopbits one
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }

        private void setmodes()
        {
            // Register 45 is the same allowed-modes mask that allowedmodes reads; here it only
            // enables or disables the presence radio buttons and icons. Bits 0 to 2 each cover a
            // pair of modes (Comfort/Day, Precomfort/Night, Economy/Depression), and bits 3 and 4
            // cover Auto and Party.
            CreateAndRegisterVariables100(45, 1);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outAttributes;

            Int64 xx = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);

            if ((xx & 0x0001) > 0)                                                        // Comfort and Day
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

            if ((xx & 0x0002) > 0)                                                        // Precomfort and Night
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

            if ((xx & 0x0004) > 0)                                                       // Depression and Economy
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

            if ((xx & 0x0008) > 0)                                                     // Auto
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((xx & 0x0010) > 0)                                                    // Party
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


            // Register 22 holds the active presence mode in the same bit layout. A pair's bit
            // checks both radios of that pair together, and a clear bit unchecks both.
            CreateAndRegisterVariables100(22, 1);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);

            xx = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);

            if ((xx & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((xx & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((xx & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((xx & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((xx & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        private void allowedmodes()
        {
            // Reads the same register 45 as setmodes but maps each bit to the allowed-mode
            // checkboxes instead of enabling radios. Each pair shares one bit, so both checkboxes
            // of a pair always end up in the same state.
            CreateAndRegisterVariables100(45, 1);                                           // Poèiatoèný register, dåžka
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes outAttributes;

            Int64 xx = (Int16)(m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out outAttributes, ValueTransformation.SignedInteger);
            // Comfort a Day

            if ((xx & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((xx & 0x0002) > 0)                                                        // Precomfort a Night
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((xx & 0x0004) > 0)                                                        // Depression a Economy
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((xx & 0x0008) > 0)                                                        // Auto
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((xx & 0x0010) > 0)                                                         // Party
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }
    }
}
