/*
 * Reads a module's temperature, display and serial-port settings from the driver into the form's
 * controls, adds a summary layout to FormMain.FormResume, and sorts the SCHEDULE array in place.
 * Each read follows one sequence: register a variable group such as settemp, mintemp or settings,
 * call mDriver.UpdateItem(mStatusItem), then take raw values from m100Variables or mStatus. Signed
 * temperatures arrive as 16-bit values in hundredths and are shown with two decimals. sortprogram
 * works only on SCHEDULE and makes no driver calls.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : Form
    {
        private void createresumedata()
        {

            // Three rows of ten cells: row 0 identifies the module (channel, module address,
            // window title, column count), row 1 holds the ten column headings, and row 2 is left
            // null here.
            string[,] reso_data = new string[3, 10];
            reso_data[0, 0] = channel.ToString();
            reso_data[0, 1] = realadresamoduluUI.ToString();
            reso_data[0, 2] = this.Text;
            // The "10" matches the ten headings filled into row 1 below.
            reso_data[0, 3] = "10";

            reso_data[1, 0] = "RELAY1";
            reso_data[1, 1] = "RELAY2";
            reso_data[1, 2] = "RELAY3";
            reso_data[1, 3] = "DI1";
            reso_data[1, 4] = "DI2";
            reso_data[1, 5] = "PUSH";
            reso_data[1, 6] = "SET TEMP";
            reso_data[1, 7] = "ACTUAL TEMP";
            reso_data[1, 8] = "SET RH";
            reso_data[1, 9] = "ACTUAL RH";

            FormMain.FormResume.Add(reso_data);


        }
        private void readtemperature()
        {
            // The lock serializes calls to this method on the same form, so two calls cannot
            // interleave register/update/read steps and read each other's group.
            lock (this)
            {


                // Six consecutive values; m100Variables index 0 to 5 maps to set, day, night,
                // outside and DHW temperature, then heating curve, in that order.
                CreateAndRegisterVariables100(settemp, 6);
                mDriver.UpdateItem(mStatusItem);

                RuntimeValueAttributes attributess;
                // The (Int16) cast keeps only the low 16 bits as a signed value, so a raw 0xFF38
                // becomes -200 rather than 65336.
                long setTempRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                // (~x + 1) is -x in two's complement, and dividing by -100.0 negates it again, so
                // the result is x / 100: -200 gives -2.00, and 2150 gives 21.50.
                Double setTempValue = Convert.ToDouble((~setTempRaw + 1) / -100.0);
                Tb_Temperature_SetTemp.Text = string.Format("{0:F2}", setTempValue);


                long dayTempRaw = (Int16)m100Variables[1].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double dayTempValue = Convert.ToDouble((~dayTempRaw + 1) / -100.0);
                Tb_Temperature_SetDayTemp.Text = string.Format("{0:F2}", dayTempValue);

                long nightTempRaw = (Int16)m100Variables[2].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double nightTempValue = Convert.ToDouble((~nightTempRaw + 1) / -100.0);
                Tb_Temperature_SetNightTemp.Text = string.Format("{0:F2}", nightTempValue);

                long outsideTempRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double outsideTempValue = Convert.ToDouble((~outsideTempRaw + 1) / -100.0);
                Tb_Temperature_SetOutsideTemp.Text = string.Format("{0:F2}", outsideTempValue);

                long dhwTempRaw = (Int16)m100Variables[4].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double dhwTempValue = Convert.ToDouble((~dhwTempRaw + 1) / -100.0);
                Tb_Temperature_SetDHWTemp.Text = string.Format("{0:F2}", dhwTempValue);

                // The heating curve is neither cast to Int16 nor scaled, so it is shown as the raw
                // whole number.
                long heatingCurve = m100Variables[5].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Tb_Temperature_SetHeatingCurve.Text = string.Format("{0:F0}", heatingCurve);


                // This group reuses m100Variables indexes 0 to 5, so the set-point values above
                // are read before it is registered; here the six values are min/max pairs for set,
                // outside and DHW temperature.
                CreateAndRegisterVariables100(mintemp, 6);
                mDriver.UpdateItem(mStatusItem);

                long setTempMinRaw = (Int16)m100Variables[0].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double setTempMinValue = Convert.ToDouble((~setTempMinRaw + 1) / -100.0);
                Tb_Temperature_SetTemp_Min.Text = string.Format("{0:F2}", setTempMinValue);

                long setTempMaxRaw = (Int16)m100Variables[1].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double setTempMaxValue = Convert.ToDouble((~setTempMaxRaw + 1) / -100.0);
                Tb_Temperature_SetTemp_Max.Text = string.Format("{0:F2}", setTempMaxValue);

                long outsideTempMinRaw = (Int16)m100Variables[2].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double outsideTempMinValue = Convert.ToDouble((~outsideTempMinRaw + 1) / -100.0);
                Tb_Temperature_SetOutsideTemp_Min.Text = string.Format("{0:F2}", outsideTempMinValue);

                long outsideTempMaxRaw = (Int16)m100Variables[3].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double outsideTempMaxValue = Convert.ToDouble((~outsideTempMaxRaw + 1) / -100.0);
                Tb_Temperature_SetOutsideTemp_Max.Text = string.Format("{0:F2}", outsideTempMaxValue);

                long dhwTempMinRaw = (Int16)m100Variables[4].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double dhwTempMinValue = Convert.ToDouble((~dhwTempMinRaw + 1) / -100.0);
                Tb_Temperature_SetDHWTemp_Min.Text = string.Format("{0:F2}", dhwTempMinValue);

                long dhwTempMaxRaw = (Int16)m100Variables[5].GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double dhwTempMaxValue = Convert.ToDouble((~dhwTempMaxRaw + 1) / -100.0);
                Tb_Temperature_SetDHWTemp_Max.Text = string.Format("{0:F2}", dhwTempMaxValue);


                // Single-value groups are read through mStatus instead of m100Variables.
                CreateAndRegisterVariables(settings);
                mDriver.UpdateItem(mStatusItem);

                long settingsValue = mStatus.GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                // Bit 0 picks the unit: clear shows °C, set shows °F; the other bits are ignored.
                if ((settingsValue & 0x00000001) == 0x00) { Cb_Temperature_OperationMode.Text = "°C"; }
                else { Cb_Temperature_OperationMode.Text = "°F"; };


                CreateAndRegisterVariables(decplaces1);
                mDriver.UpdateItem(mStatusItem);

                long decPlaces = mStatus.GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                // The low nibble gives the shown decimal places and bits 8 to 11 the set decimal
                // places, e.g. 0x0201 shows "1" and sets "2". Only nibble values 0, 1 and 2 are
                // mapped; any other value leaves the textbox's previous text.
                if ((decPlaces & 0x0000000f) == 0x00) { Tb_Temperature_DecShowPlace.Text = "0"; }
                if ((decPlaces & 0x0000000f) == 0x01) { Tb_Temperature_DecShowPlace.Text = "1"; }
                if ((decPlaces & 0x0000000f) == 0x02) { Tb_Temperature_DecShowPlace.Text = "2"; }
                if ((decPlaces & 0x00000f00) == 0x00) { Tb_Temperature_DecSetPlace.Text = "0"; }
                if ((decPlaces & 0x00000f00) == 0x00000100) { Tb_Temperature_DecSetPlace.Text = "1"; }
                if ((decPlaces & 0x00000f00) == 0x00000200) { Tb_Temperature_DecSetPlace.Text = "2"; }


                CreateAndRegisterVariables(corrtemp);
                mDriver.UpdateItem(mStatusItem);

                // The correction uses the same signed-hundredths rule as the set points: raw
                // 0xFFCE becomes -50, shown as -0.50.
                long corrRaw = (Int16)mStatus.GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                Double corrValue = Convert.ToDouble((~corrRaw + 1) / -100.0);
                Tb_Temperature_Corr.Text = string.Format("{0:F2}", corrValue);



                CreateAndRegisterVariables(step1);
                mDriver.UpdateItem(mStatusItem);


                long stepRaw = mStatus.GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
                // Only the low byte is kept and treated as unsigned, so the step ranges 0.00 to
                // 2.55; a raw 0x0132 keeps 0x32 = 50, shown as 0.50.
                stepRaw = stepRaw & 0x000000ff;

                Double stepValue = Convert.ToDouble(stepRaw) / 100;
                Tb_Temperature_Step.Text = string.Format("{0:F2}", stepValue);



            }
        }
        /// <summary>
        /// Reads the serial-port word with the same register, update, read sequence as the
        /// temperature groups.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributess;
            long portSettings = mStatus.GetInt64(ValueSelection.Default, out attributess, ValueTransformation.Raw);
            // Bit 0 selects Even and bit 1 Odd; if both are set, the later line wins and Odd is
            // shown, and if neither is set the parity is None.
            if ((portSettings & 0x00000001) > 0x00) { Cb_Settings_SerialPort_Parity.Text = "Even"; };
            if ((portSettings & 0x00000002) > 0x00) { Cb_Settings_SerialPort_Parity.Text = "Odd"; };
            if ((portSettings & 0x00000003) == 0x00) { Cb_Settings_SerialPort_Parity.Text = "None"; };
            // Bit 2 set means two stop bits, clear means one.
            if ((portSettings & 0x00000004) > 0x00) { Cb_Settings_SerialPort__StopBits.Text = "Two"; };
            if ((portSettings & 0x00000004) == 0x00) { Cb_Settings_SerialPort__StopBits.Text = "One"; };
        }
        /// <summary>
        /// SCHEDULE holds seven blocks of 12 longs starting at 54, 66, 78, 90, 102, 114 and 126,
        /// each read as six (key, value) pairs at even offsets. Each block is bubble-sorted
        /// ascending by key, with the value moved along with its key; the highest index touched is
        /// 137.
        /// </summary>
        private void sortprogram()
        {
            // pass is also incremented in the body, so it runs 1, 3, 5, 7, 9: five passes, which
            // is enough to fully sort six pairs.
            for (int pass = 1; pass < 11; pass++)
            {
                // i also steps in the body, so it takes 54, 56, 58, 60, 62, comparing each pair's
                // key with the next pair's key, five comparisons per pass.
                for (int i = 54; i < 64; i++)
                {
                    // Strict > leaves equal keys in their order. Example: key 800 at 54 and key
                    // 600 at 56 swap, and the values at 55 and 57 swap with them.
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp1 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp1;

                    }
                    i++;
                }
                pass++;
            }
            // Second block, indexes 66 to 77, keys at 66 through 76.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp1 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp1;

                    }
                    i++;
                }
                pass++;
            }
            // Third block, indexes 78 to 89.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp1 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp1;

                    }
                    i++;
                }
                pass++;
            }
            // Fourth block, indexes 90 to 101.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp1 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp1;

                    }
                    i++;
                }
                pass++;
            }
            // Fifth block, indexes 102 to 113.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp1 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp1;

                    }
                    i++;
                }
                pass++;
            }
            // Sixth block, indexes 114 to 125.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp1 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp1;

                    }
                    i++;
                }
                pass++;
            }
            // Last block, indexes 126 to 137; at i = 134 the swap reads i + 3 = 137.
            for (int pass = 1; pass < 11; pass++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long temp = SCHEDULE[i + 2];
                        long temp1 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = temp;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = temp1;

                    }
                    i++;
                }
                pass++;
            }
        }
    }
}
