/*
 * Reads a device's configuration registers and shows the decoded values on the temperature,
 * humidity, digital and settings tabs of the form, and adds a label table to FormMain.FormResume.
 * Each read follows the same sequence: a CreateAndRegisterVariables or
 * CreateAndRegisterVariables100 call selects a register or a run of registers,
 * mDriver.UpdateItem(mStatusItem) refreshes it, and the value is then taken from mStatus or from
 * m100Variables by index. Those fields therefore hold whatever the most recent selection loaded.
 * Each read method holds the monitor on the form instance for its whole sequence, so other code
 * that locks the same object cannot switch the selection between an update and its read. The
 * digital and settings reads also keep allowwrite false while they fill the controls.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;



namespace Caldelio {
    public partial class FormUI09x_fw_0205 : Form {
        /// <summary>
        /// Builds a 3×12 table. Row 0 carries the channel, the module address, the form caption and
        /// "12", which is the count of labels in row 1. Row 1 names the twelve summary columns. Row
        /// 2 and the remaining cells of row 0 are left null here.
        /// </summary>
        private void createresumedata() {
            string[,] stringr = new string[3, 12];
            stringr[0, 0] = channel.ToString();
            stringr[0, 1] = realadresamoduluUI.ToString();
            stringr[0, 2] = Text;
            stringr[0, 3] = "12";
            stringr[1, 0] = "RELAY1";
            stringr[1, 1] = "RELAY2";
            stringr[1, 2] = "RELAY3";
            stringr[1, 3] = "DI1";
            stringr[1, 4] = "DI2";
            stringr[1, 5] = "PUSH";
            stringr[1, 6] = "SET TEMP";
            stringr[1, 7] = "ACTUAL TEMP";
            stringr[1, 8] = "SET RH";
            stringr[1, 9] = "ACTUAL RH";
            stringr[1, 10] = "ACTUAL CO2 ppm";
            stringr[1, 11] = "ACTUAL CO2 %";
            FormMain.FormResume.Add(stringr);
        }

        /// <summary>
        /// Reads six setpoints and six limits as register blocks through m100Variables, then single
        /// registers for the unit flag, decimal places, correction and step, and writes each into
        /// its text box. Unlike readTPDigital and readTPSettings, it does not touch allowwrite.
        /// </summary>
        private void readTPTemperature() {
            System.Threading.Monitor.Enter(this);
            try {
            // Loads six consecutive registers starting at settemp into m100Variables. The index
            // reads below depend on this count and order: 0 set temp, 1 day, 2 night, 3 outside, 4
            // DHW, 5 heating curve.
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            // The cast to short keeps only the low 16 bits and sign-extends them, so a register
            // above 0x7FFF turns negative: 0xFF38 becomes -200.
            Int64 intr = (short)(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));

            // ~intr + 1 equals -intr in two's complement, and dividing by -100 cancels that sign
            // again, so the result is intr / 100. Raw 2250 gives 22.50 and raw -200 gives -2.00.
            // The same negate-and-divide pattern recurs for the other signed temperatures below.
            double doubler = ((Convert.ToDouble(~intr + 1)) / (-100));
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", doubler);
            Int64 rawSetDayTemp = (short)(((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setDayTemp = ((Convert.ToDouble(~rawSetDayTemp + 1)) / (-100));
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", setDayTemp);
            Int64 rawSetNightTemp = (short)(((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setNightTemp = ((Convert.ToDouble(~rawSetNightTemp + 1)) / (-100));
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", setNightTemp);
            Int64 rawSetOutsideTemp = (short)(((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setOutsideTemp = ((Convert.ToDouble(~rawSetOutsideTemp + 1)) / (-100));
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", setOutsideTemp);
            Int64 rawSetDHWTemp = (short)(((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setDHWTemp = ((Convert.ToDouble(~rawSetDHWTemp + 1)) / (-100));
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", setDHWTemp);
            // The heating curve is not cast to short and not scaled by 100, so it shows as a whole
            // number taken from the full Int64 the driver returns.
            Int64 heatingCurve = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", heatingCurve);



            // Reloads m100Variables from mintemp, which overwrites the setpoints just read. Index
            // pairs 0/1, 2/3 and 4/5 are min/max for the set, outside and DHW temperature.
            CreateAndRegisterVariables100(mintemp, 6);
            mDriver.UpdateItem(mStatusItem);
            Int64 rawSetTempMin = (short)(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setTempMin = ((Convert.ToDouble(~rawSetTempMin + 1)) / (-100));
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", setTempMin);
            Int64 rawSetTempMax = (short)(((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setTempMax = ((Convert.ToDouble(~rawSetTempMax + 1)) / (-100));
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", setTempMax);
            Int64 rawSetOutsideTempMin = (short)(((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setOutsideTempMin = Convert.ToDouble((~rawSetOutsideTempMin + 1)) / (-100);
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", setOutsideTempMin);
            Int64 rawSetOutsideTempMax = (short)(((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setOutsideTempMax = ((Convert.ToDouble(~rawSetOutsideTempMax + 1)) / (-100));
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", setOutsideTempMax);
            Int64 rawSetDHWTempMin = (short)(((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setDHWTempMin = ((Convert.ToDouble(~rawSetDHWTempMin + 1)) / (-100));
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", setDHWTempMin);
            Int64 rawSetDHWTempMax = (short)(((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double setDHWTempMax = ((Convert.ToDouble(~rawSetDHWTempMax + 1)) / (-100));
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", setDHWTempMax);

            // Bit 0 of settings chooses the unit: clear shows °C and set shows °F. readTPSettings
            // reads the same register again for the knob and per-partes fields.
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            Int64 register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            if ((register & 0x0001) == 0)
                Cb_Temperature_OperationMode.Text = "°C";
            else
                Cb_Temperature_OperationMode.Text = "°F";

            // The low nibble holds the shown decimal places and bits 8–11 the set decimal places;
            // 0x0201 shows 1 and sets 2. Only 0, 1 and 2 are matched, so any other value leaves
            // the text box as it was.
            CreateAndRegisterVariables(decplaces1);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            if ((register & 0x000F) == 0)
                Tb_Temperature_DecShowPlace.Text = "0";
            if ((register & 0x000F) == 1)
                Tb_Temperature_DecShowPlace.Text = "1";
            if ((register & 0x000F) == 2)
                Tb_Temperature_DecShowPlace.Text = "2";
            if ((register & 0x0F00) == 0)
                Tb_Temperature_DecSetPlace.Text = "0";
            if ((register & 0x0F00) == 0x0100)
                Tb_Temperature_DecSetPlace.Text = "1";
            if ((register & 0x0F00) == 0x0200)
                Tb_Temperature_DecSetPlace.Text = "2";

            // The correction is signed hundredths, like the setpoints: raw 0xFFCE (-50) shows
            // -0.50.
            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            Int64 rawCorr = (short)(((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double corr = ((Convert.ToDouble(~rawCorr + 1)) / (-100));
            Tb_Temperature_Corr.Text = String.Format("{0:F2}", corr);

            // step1 packs two steps. Its low byte is the temperature step in hundredths, so 0x3219
            // gives 0x19 = 25, shown as 0.25. readTPHumidity reads the high byte of the same
            // register.
            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            Int64 rawTemperatureStep = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            rawTemperatureStep = (rawTemperatureStep & 0x00FF);
            double temperatureStep = (Convert.ToDouble(rawTemperatureStep))/100;
            Tb_Temperature_Step.Text = String.Format("{0:F2}", temperatureStep);



            } finally {
            // Exit sits in finally so the lock is released even when a read, a cast or a control
            // update throws; otherwise later reads could not take it.
            System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors the temperature read for relative humidity. It reads one setpoint register, a
        /// block of three limits, decimal places from decplaces2 and the humidity step from the
        /// high byte of step1.
        /// </summary>
        private void readTPHumidity() {
            System.Threading.Monitor.Enter(this);
            try {
            CreateAndRegisterVariables(setrh);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            // The setpoint is not cast to short, so it is treated as unsigned: raw 4500 shows
            // 45.00.
            Int64 rawSetRH = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            double setRH = (Convert.ToDouble(rawSetRH)) / 100;
            Tb_Humidity_SetRH.Text = String.Format("{0:F2}", setRH);
            // Loads three registers from minrh: index 0 is min, 1 is max and 2 is correction. Min
            // and max are sign-extended and then divided by 100 directly. Only the correction uses
            // the negate-and-divide pattern, which yields the same value.
            CreateAndRegisterVariables100(minrh, 3);
            mDriver.UpdateItem(mStatusItem);
            Int64 rawMinRH = (short)(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double minRH = (Convert.ToDouble(rawMinRH)) / 100;
            Tb_Humidity_MinRH.Text = String.Format("{0:F2}", minRH);
            Int64 rawMaxRH = (short)(((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double maxRH = (Convert.ToDouble(rawMaxRH)) / 100;
            Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", maxRH);
            Int64 rawCorrRH = (short)(((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes));
            double corrRH = ((Convert.ToDouble(~rawCorrRH + 1)) / (-100));
            Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", corrRH);



            // Uses the same nibble layout as decplaces1: the low nibble is the shown places and
            // bits 8–11 the set places. Values other than 0–2 leave the field unchanged.
            CreateAndRegisterVariables(decplaces2);
            mDriver.UpdateItem(mStatusItem);
            Int64 register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            if ((register & 0x000F) == 0)
                Tb_Humidity_DecShowPlace.Text = "0";
            if ((register & 0x000F) == 1)
                Tb_Humidity_DecShowPlace.Text = "1";
            if ((register & 0x000F) == 2)
                Tb_Humidity_DecShowPlace.Text = "2";
            if ((register & 0x0F00) == 0)
                Tb_Humidity_DecSetPlaces.Text = "0";
            if ((register & 0x0F00) == 0x0100)
                Tb_Humidity_DecSetPlaces.Text = "1";
            if ((register & 0x0F00) == 0x0200)
                Tb_Humidity_DecSetPlaces.Text = "2";

            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            Int64 rawHumidityStep = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            // Takes the high byte of step1: 0x3219 gives 0x32 = 50, shown as 0.50.
            rawHumidityStep = ((rawHumidityStep & 0xFF00) >> 8);
            double humidityStep = (Convert.ToDouble(rawHumidityStep)) / 100;
            Tb_Humidity_Step1.Text = String.Format("{0:F2}", humidityStep);



            } finally {
            System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Decodes the latch, relay-start and relay-offline registers into combo box texts. Several
        /// controls are set from more than one register, and later assignments override earlier
        /// ones, so the order of the reads decides the final text. allowwrite is cleared before the
        /// lock is taken and set again only after the lock is released.
        /// </summary>
        private void readTPDigital() {
            allowwrite = false;
            System.Threading.Monitor.Enter(this);
            try {
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            // Bits 0, 1 and 2 of latchstate give the latch level of DI1, DI2 and PUSH as Log(0) or
            // Log(1). The raw word is kept in longvalue2.
            Int64 register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            longvalue2 = register;
            if ((register & 0x0001) == 0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            if ((register & 0x0001) > 0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            if ((register & 0x0002) == 0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            if ((register & 0x0002) > 0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            if ((register & 0x0004) == 0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(0)";
            if ((register & 0x0004) > 0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";

            // Bits 8, 9 and 10 of latchenable are enable flags for the same three inputs. A clear
            // bit replaces the Log text with "Disabled": for 0x0500, DI2 shows Disabled while DI1
            // and PUSH keep their level. The raw word is kept in longvalue1.
            CreateAndRegisterVariables(latchenable);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            longvalue1 = register;
            if ((register & 0x0100) == 0)
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
            if ((register & 0x0200) == 0)
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
            if ((register & 0x0400) == 0)
                Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";

            // Bits 8 and 9 of relaystart choose Relay On or Off for DO1 and DO2, and bits 0 and 1
            // act as enables: a clear enable bit overrides the text with "None". For 0x0101, DO1
            // shows Relay On and DO2 shows None, because bit 1 is clear.
            CreateAndRegisterVariables(relaystart);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            if ((register & 0x0100) > 0)
                Cb_Digital_DO1_StartAction.Text = "Relay On";
            if ((register & 0x0100) == 0)
                Cb_Digital_DO1_StartAction.Text = "Relay Off";
            if ((register & 0x0001) == 0)
                Cb_Digital_DO1_StartAction.Text = "None";
            if ((register & 0x0200) > 0)
                Cb_Digital_DO2_StartAction.Text = "Relay On";
            if ((register & 0x0200) == 0)
                Cb_Digital_DO2_StartAction.Text = "Relay Off";
            if ((register & 0x0002) == 0)
                Cb_Digital_DO2_StartAction.Text = "None";

            // Bits 0 and 1 of relaystate give the offline relay level for DO1 and DO2, and
            // everything above bit 7 is the wait time. 0x0A03 shows both relays On and a wait time
            // of 10.
            CreateAndRegisterVariables(relaystate);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            if ((register & 0x0001) > 0)
                Cb_Digital_DO1_OfflineAction.Text = "Relay On";
            if ((register & 0x0001) == 0)
                Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
            if ((register & 0x0002) > 0)
                Cb_Digital_DO2_OfflineAction.Text = "Relay On";
            if ((register & 0x0002) == 0)
                Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
            Cb_Digital_WaitTime.Text = Convert.ToString(register >> 8);

            // Reads latchstate a second time, now for bits 8 and 9. A clear bit overrides the
            // offline action of DO1 or DO2 with "None". This read has to stay after the relaystate
            // read, or its None would be overwritten.
            CreateAndRegisterVariables(latchstate);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            if ((register & 0x0100) == 0)
                Cb_Digital_DO1_OfflineAction.Text = "None";
            if ((register & 0x0200) == 0)
                Cb_Digital_DO2_OfflineAction.Text = "None";
            } finally {
            System.Threading.Monitor.Exit(this);
            allowwrite = true;
            }
        }

        /// <summary>
        /// Fills the settings tab from the display, timing, Modbus, edit-mode and knob registers,
        /// then calls serialport(). allowwrite stays false for the whole call.
        /// </summary>
        private void readTPSettings() {
            allowwrite = false;
            System.Threading.Monitor.Enter(this);
            try {
            CreateAndRegisterVariables(showmode);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes runtimeValueAttributes;
            // Each of the 16 bits of showmode maps to one check box, from bit 0 for temperature up
            // to bit 15 for set temperature. Boxes are only ever set to checked here, so a box
            // checked before the call stays checked even when its bit is 0.
            Int64 register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            if ((register & 0x0001) > 0)
                Chb_Settings_ShowMode_Temperature.Checked = true;
            if ((register & 0x0002) > 0)
                Chb_Settings_ShowMode_Humidity.Checked = true;
            if ((register & 0x0004) > 0)
                Chb_Settings_ShowMode_Time.Checked = true;
            if ((register & 0x0008) > 0)
                Chb_Settings_ShowMode_DayTemp.Checked = true;
            if ((register & 0x0010) > 0)
                Chb_Settings_ShowMode_NightTemp.Checked = true;
            if ((register & 0x0020) > 0)
                Chb_Settings_ShowMode_OutsideTemp.Checked = true;
            if ((register & 0x0040) > 0)
                Chb_Settings_ShowMode_DHWTemp.Checked = true;
            if ((register & 0x0080) > 0)
                Chb_Settings_ShowMode_HeatingCurve.Checked = true;
            if ((register & 0x0100) > 0)
                Chb_Settings_ShowMode_Remote0.Checked = true;
            if ((register & 0x0200) > 0)
                Chb_Settings_ShowMode_Remote1.Checked = true;
            if ((register & 0x0400) > 0)
                Chb_Settings_ShowMode_Remote2.Checked = true;
            if ((register & 0x0800) > 0)
                Chb_Settings_ShowMode_Remote3.Checked = true;
            if ((register & 0x1000) > 0)
                Chb_Settings_ShowMode_Remote4.Checked = true;
            if ((register & 0x2000) > 0)
                Chb_Settings_ShowMode_TPO.Checked = true;
            if ((register & 0x4000) > 0)
                Chb_Settings_ShowMode_CO2.Checked = true;
            if ((register & 0x8000) > 0)
                Chb_Settings_ShowMode_SetTemp.Checked = true;




            CreateAndRegisterVariables(showtime);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            // The low byte is the show time and the high byte the edit return time, both in
            // tenths. 0x1E32 gives 5.00 (0x32 = 50) and 3.00 (0x1E = 30).
            Double showTime = Convert.ToDouble((register) & 0x00FF) / 10;
            Tb_Settings_ShowTime.Text = String.Format("{0:F2}", showTime);
            Double editReturnTime = Convert.ToDouble((register & 0xFF00) >> 8) / 10;
            Tb_Settings_EditReturnTime.Text = String.Format("{0:F2}", editReturnTime);


            CreateAndRegisterVariables(mbtimeout);
            mDriver.UpdateItem(mStatusItem);
            // The high byte is the answer delay and the low byte the timeout, each counted in
            // steps of 5. 0x040A shows an answer delay of 20 and a timeout of 50.
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            Double answerDelay = Convert.ToDouble((register & 0xFF00) >> 8);
            Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(answerDelay * 5);
            Double timeout = (Convert.ToDouble(register & 0x00FF));
            Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(timeout * 5);

            CreateAndRegisterVariables(quckeditmodenumber);
            mDriver.UpdateItem(mStatusItem);
            // The quick edit mode is the high byte, from 0 to 6. Any other value changes no radio
            // button, so the previous selection stays.
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            if ((register & 0xFF00) == 0)
                Rb_Settings_QuickEditMode_None.Checked = true;
            if ((register & 0xFF00) == 0x0100)
                Rb_Settings_QuickEditMode_PresenceMode.Checked = true;
            if ((register & 0xFF00) == 0x0200)
                Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true;
            if ((register & 0xFF00) == 0x0300)
                Rb_Settings_QuickEditMode_Fan.Checked = true;
            if ((register & 0xFF00) == 0x0400)
                Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true;
            if ((register & 0xFF00) == 0x0500)
                Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true;
            if ((register & 0xFF00) == 0x0600)
                Rb_Settings_QuickEditMode_UserPatternMode.Checked = true;

            CreateAndRegisterVariables(instantedit);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            // The instant edit index is the low byte: Remote3 is 10 and Remote4 is 11, as their
            // radios write them.
            if ((register & 0x00FF) == 0)
                Rb_Settings_InstantEdit_Temp.Checked = true;
            if ((register & 0x00FF) == 0x0001)
                Rb_Settings_InstantEdit_Humidity.Checked = true;
            if ((register & 0x00FF) == 0x0002)
                Rb_Settings_InstantEdit_DayTemp.Checked = true;
            if ((register & 0x00FF) == 0x0003)
                Rb_Settings_InstantEdit_NightTemp.Checked = true;
            if ((register & 0x00FF) == 0x0004)
                Rb_Settings_InstantEdit_OutsideTemp.Checked = true;
            if ((register & 0x00FF) == 0x0005)
                Rb_Settings_InstantEdit_DHWTemp.Checked = true;
            if ((register & 0x00FF) == 0x0006)
                Rb_Settings_InstantEdit_HeatingCurve.Checked = true;
            if ((register & 0x00FF) == 0x0007)
                Rb_Settings_InstantEdit_Remote0.Checked = true;
            if ((register & 0x00FF) == 0x0008)
                Rb_Settings_InstantEdit_Remote1.Checked = true;
            if ((register & 0x00FF) == 0x0009)
                Rb_Settings_InstantEdit_Remote2.Checked = true;
            if ((register & 0x00FF) == 0x000A)
                Rb_Settings_InstantEdit_Remote3.Checked = true;
            // An index above 0x0B matches none of the buttons, so the previously checked one stays
            // selected.
            if ((register & 0x00FF) == 0x000B)
                Rb_Settings_InstantEdit_Remote4.Checked = true;


            CreateAndRegisterVariables(longpushtime);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            // The long push time is the low byte in tenths, so 15 shows 1.50; the high byte is
            // ignored.
            Double longPushTime = Convert.ToDouble(register & 0x00FF) / 10;
            Tb_Settings_LongPushTime.Text = String.Format("{0:F2}", longPushTime);


            // Bits 8–11 of settings go to the knob instant edit text: 0x3502 gives 5.
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString(((register) & 0x0F00) >> 8);

            // Loads and reads settings again. Bits 12–15 give the knob long edit value (0x3502
            // gives 3). Bit 1 of this second read sets the per-partes box, which is the only box
            // here that is also cleared when its bit is 0.
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString(((register) & 0xF000) >> 12);

            if ((register & 0x0002) > 0)
                Chb_Settings_MBReceive_PerPartes.Checked = true;
            else
                Chb_Settings_MBReceive_PerPartes.Checked = false;


            // Selects a register by a literal rather than a named field. Its high byte is shown as
            // the delay time, a whole number: 0x0300 shows 3.
            CreateAndRegisterVariables(21);
            mDriver.UpdateItem(mStatusItem);
            register = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out runtimeValueAttributes, ValueTransformation.SwapBytes);
            Tb_Settings_DelayTime.Text = Convert.ToString((register & 0xFF00) >> 8);


            // Clears allowwrite again just before serialport(), so it is still false during that
            // call.
            allowwrite = false;
            serialport();
            } finally {
            // In this finally, allowwrite is restored before the lock is released, the opposite
            // order to readTPDigital.
            allowwrite = true;
            System.Threading.Monitor.Exit(this);
            }
        }
    }
}
