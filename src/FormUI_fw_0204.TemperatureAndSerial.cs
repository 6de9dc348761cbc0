/*
 * Reads a module's temperature and serial-port settings through the Modbus driver into form
 * controls, builds a summary table for FormMain.FormResume, and reorders pairs in the SCHEDULE
 * array. Each read uses the same steps: register the variables to read, call
 * mDriver.UpdateItem(mStatusItem), then take the values from m100Variables or mStatus, decode them
 * and write text to a control. readtemperature holds the form's monitor for its whole run, while
 * serialport and the other methods take no lock. sortprogram changes SCHEDULE in place and returns
 * nothing.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using Caldelio;
namespace Caldelio {
    public partial class FormUI_fw_0204 : Form {
        #region PRIVATE FUNCTIONS
        #region CreateResumeData
        /************************  createresumedata  **************************/
        private void createresumedata() {
            // The table has 3 rows and 10 columns. Row 0 carries the channel, the module address,
            // the form caption and a count, row 1 carries the column labels, and row 2 is left
            // null here.
            string[,] resumetempTable = new string[3, 10];
            resumetempTable[0, 0] = channel.ToString();
            resumetempTable[0, 1] = realadresamoduluUI.ToString();
            resumetempTable[0, 2] = this.Text;
            // "10" equals the number of labels filled into row 1 below.
            resumetempTable[0, 3] = "10";
            resumetempTable[1, 0] = "RELAY1";
            resumetempTable[1, 1] = "RELAY2";
            resumetempTable[1, 2] = "RELAY3";
            resumetempTable[1, 3] = "DI1";
            resumetempTable[1, 4] = "DI2";
            resumetempTable[1, 5] = "PUSH";
            resumetempTable[1, 6] = "SET TEMP";
            resumetempTable[1, 7] = "ACTUAL TEMP";
            resumetempTable[1, 8] = "SET RH";
            resumetempTable[1, 9] = "ACTUAL RH";
            // A new array is built on each call, so calling this twice adds two separate tables.
            FormMain.FormResume.Add(resumetempTable);
        }
        #endregion
      
        #region ReadTemperature
        /**********************  read temperature  *************************/
        private void readtemperature() {
            // Enter sits before the try and Exit is in the finally, so the lock is released even
            // if a driver read or a control update throws. Any other code that locks on this form
            // waits until all the values below have been read.
            System.Threading.Monitor.Enter(this);
            try {
            long value;
            long longValue;
            double finalValue;
            RuntimeValueAttributes longValueAttributes;
            /* set point*/
            CreateAndRegisterVariables100(settemp, 6);
            mDriver.UpdateItem(mStatusItem);
            // The cast to Int16 keeps only the low 16 bits and sign-extends them, so a raw
            // register value of 0xFF38 becomes -200 rather than 65336.
            longValue = (Int16)m100Variables[0].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            // ~x + 1 equals -x, and dividing that by -100 gives x / 100. For example, -200 becomes
            // 200 and then -2.00, and a raw 2150 becomes 21.50.
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp.Text = String.Format("{0:F2}", finalValue);
            /* set day temperature*/
            longValue = (Int16)m100Variables[1].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDayTemp.Text = String.Format("{0:F2}", finalValue);
            /* set night temperature*/
            longValue = (Int16)m100Variables[2].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetNightTemp.Text = String.Format("{0:F2}", finalValue);
            /* set outside temperature*/
            longValue = (Int16)m100Variables[3].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp.Text = String.Format("{0:F2}", finalValue);
            /* set DHW temperature*/
            longValue = (Int16)m100Variables[4].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp.Text = String.Format("{0:F2}", finalValue);
            /* heating curve*/
            value = m100Variables[5].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            Tb_Temperature_SetHeatingCurve.Text = String.Format("{0:F0}", value);
            /*  MIN ------------------------------------------------------------*/
            /* set point min*/
            CreateAndRegisterVariables100(mintemp, 6);
            mDriver.UpdateItem(mStatusItem);
            longValue = (Int16)m100Variables[0].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set point max*/
            longValue = (Int16)m100Variables[1].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* set outside temperature min*/
            longValue = (Int16)m100Variables[2].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set outside temperature max*/
            longValue = (Int16)m100Variables[3].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetOutsideTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* set DHW temperature min*/
            longValue = (Int16)m100Variables[4].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp_Min.Text = String.Format("{0:F2}", finalValue);
            /* set DHW temperature max*/
            longValue = (Int16)m100Variables[5].GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_SetDHWTemp_Max.Text = String.Format("{0:F2}", finalValue);

            /* temperature scale */
            CreateAndRegisterVariables(settings);
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            // Only bit 0 is tested: clear gives °C and set gives °F, whatever the other bits hold.
            if ((longValue & 0x0001) == 0) {
                Cb_Temperature_OperationMode.Text = "°C";
            } else {
                Cb_Temperature_OperationMode.Text = "°F";
            }
            /* decimal places in Display */
            CreateAndRegisterVariables(decplaces1);
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            // The low nibble gives the display decimals. Values other than 0, 1 or 2 match no
            // branch and leave the text box showing its earlier text.
            if ((longValue & 0x000F) == 0x0000) {
                Tb_Temperature_DecShowPlace.Text = "0";
            }
            if ((longValue & 0x000F) == 0x0001) {
                Tb_Temperature_DecShowPlace.Text = "1";
            }
            if ((longValue & 0x000F) == 0x0002) {
                Tb_Temperature_DecShowPlace.Text = "2";
            }
            /* decimal places in SetPoint */
            if ((longValue & 0x0F00) == 0x0000) {
                Tb_Temperature_DecSetPlace.Text = "0";
            }
            if ((longValue & 0x0F00) == 0x0100) {
                Tb_Temperature_DecSetPlace.Text = "1";
            }
            if ((longValue & 0x0F00) == 0x0200) {
                Tb_Temperature_DecSetPlace.Text = "2";
            }
            /*  Correction  */
            CreateAndRegisterVariables(corrtemp);
            mDriver.UpdateItem(mStatusItem);
            // The correction is signed and is decoded the same way as the set points, so a raw
            // 0xFFCE shows -0.50.
            longValue = (Int16)mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            finalValue = Convert.ToDouble(~longValue + 1) / -100;
            Tb_Temperature_Corr.Text = String.Format("{0:F2}", finalValue);
            /*  Step*/
            CreateAndRegisterVariables(step1);
            mDriver.UpdateItem(mStatusItem);
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            // Only the low byte is kept and it is treated as unsigned. For example, 0x0132 becomes
            // 0x32 = 50, which shows as 0.50.
            longValue = longValue & 0x00FF;
            finalValue = Convert.ToDouble(longValue) / 100;
            Tb_Temperature_Step.Text = String.Format("{0:F2}", finalValue);
            } finally {
            System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
        #region SerialPortSettings
        /************************  SerialPortSettings   **********************/
        private void serialport() {
            // Unlike readtemperature, this sequence runs without taking the form's monitor.
            CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes longValueAttributes;
            Int64 longValue;
            longValue = mStatus.GetInt64(ValueSelection.EngineeringValues, out longValueAttributes, ValueTransformation.None);
            /* BITU 0,1 PARITA*/
            if ((longValue & 0x0001) > 0) {
                Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            // If bits 0 and 1 are both set, this later assignment wins and the parity shows as
            // Odd.
            if ((longValue & 0x0002) > 0) {
                Cb_Settings_SerialPort_Parity.Text = "Odd";
            }
            // The text is "None" only when both parity bits are clear.
            if ((longValue & 0x0003) == 0) {
                Cb_Settings_SerialPort_Parity.Text = "None";
            }
            /* BIT 2 STOP BIT */
            if ((longValue & 0x0004) > 0) {
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((longValue & 0x0004) == 0) {
                Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }
        #endregion
        /// <summary>
        /// Sorts seven groups of six (key, value) pairs by key in ascending order. Each group is 12
        /// consecutive slots starting at 54, 66, 78, 90, 102, 114 and 126. A pair's second slot
        /// always moves together with its key.
        /// </summary>
        private void sortprogram() {
            // The extra b++ in the body makes b run 1, 3, 5, 7, 9, which gives five bubble passes.
            // Five passes are enough to fully sort six keys.
            for (int b = 1; b < 11; b++) {
                // The extra j++ makes j run 54, 56, 58, 60 and 62, so each pass compares
                // neighbouring pairs across slots 54 to 65.
                for (int j = 54; j < 64; j++) {
                    // The test is strict, so pairs with equal keys keep their order.
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        // Both slots of the later pair are saved first, because they are
                        // overwritten before being put into the earlier pair.
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        // The value slots are swapped along with the keys, so every key keeps its
                        // own partner.
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            // The second group starts 12 slots later at 66 and covers slots 66 to 77, using the
            // same five passes.
            for (int b = 1; b < 11; b++) {
                for (int j = 66; j < 76; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            // The third group covers slots 78 to 89.
            for (int b = 1; b < 11; b++) {
                for (int j = 78; j < 88; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            // The fourth group covers slots 90 to 101.
            for (int b = 1; b < 11; b++) {
                for (int j = 90; j < 100; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            // The fifth group covers slots 102 to 113.
            for (int b = 1; b < 11; b++) {
                for (int j = 102; j < 112; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            // The sixth group covers slots 114 to 125.
            for (int b = 1; b < 11; b++) {
                for (int j = 114; j < 124; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
            // The last group covers slots 126 to 137, so SCHEDULE must hold at least 138 elements
            // or these reads go out of range.
            for (int b = 1; b < 11; b++) {
                for (int j = 126; j < 136; j++) {
                    if (SCHEDULE[j] > SCHEDULE[j + 2]) {
                        var temporary = SCHEDULE[j + 2];
                        var temporary1 = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = temporary;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = temporary1;
                    }
                    j++;
                }
                b++;
            }
        }
        #endregion
    }
}
