/*
 * Loads device settings into the form's controls: for each of four remote units, the current
 * value, decimal-place digits, three symbol registers, minimum, maximum and step, followed by CO2
 * settings, backlight settings and serial-port parity and stop bits. Every value is fetched with
 * the same three calls in the same order: CreateAndRegisterVariables with a Devices entry,
 * mDriver.UpdateItem(mStatusItem), then mStatus.GetInt64 in raw mode, so all reads go through the
 * shared mStatus and mStatusItem. Signed 16-bit quantities are narrowed with a short cast and
 * scaled by 1/100, and packed registers are split into bytes, nibbles or single bits with masks
 * and shifts. readTPCO2 and readBacklight use the class fields attributes and longvalue instead of
 * locals, and set the shared allowwrite flag to true as their last step.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUI09x_fw_0205 : Form
    {
        #region setting
        /// <summary>
        /// Fills the Rem1 text boxes and display_Remote1 from eight device reads taken in a fixed
        /// order: value, decimal places, the three symbol registers, minimum, maximum and step.
        /// Controls are updated as each read completes, and allowwrite is not touched here.
        /// </summary>
        private void readTPRemote1()
        {
            CreateAndRegisterVariables(Devices.remote1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            short value_temp;
            // The short cast keeps only the low 16 bits of the raw value and reads them as a
            // signed number, so register values of 0x8000 and above become negative.
            value_temp = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // ~x + 1 equals -x in two's complement, and dividing by -100 turns it back into x /
            // 100. For example, raw 0xFF38 gives short -200, ~(-200) + 1 = 200, and 200 / -100 =
            // -2.00. Raw 2150 gives 21.50. The int promotion of ~value_temp means -32768 does not
            // overflow.
            double value = (Convert.ToDouble(~value_temp + 1) / -100);

            CreateAndRegisterVariables(Devices.decplaces4);
            mDriver.UpdateItem(mStatusItem);
            long temp;

            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // The low nibble picks the ShowPlace digit. A nibble of 3 to 15 matches none of the
            // three tests, and the text box keeps whatever it showed before.
            if ((temp & 0x000f) == 0x0000)
            {
                Tb_Rem1_ShowPlace.Text = "0";
            }
            if ((temp & 0x000f) == 0x0001)
            {
                Tb_Rem1_ShowPlace.Text = "1";
            }
            if ((temp & 0x000f) == 0x0002)
            {
                Tb_Rem1_ShowPlace.Text = "2";
            }
            // Bits 8 to 11 pick the SetPlace digit. Each branch also writes the value, always with
            // two decimals whatever the digit is, so a nibble above 2 leaves both SetPlace and
            // Value unchanged. For example, raw 0x0102 gives ShowPlace "2" and SetPlace "1".
            if ((temp & 0x0f00) == 0x0000)
            {
                Tb_Rem1_SetPlace.Text = "0";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", value);
            }
            if ((temp & 0x0f00) == 0x0100)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", value);
            }
            if ((temp & 0x0f00) == 0x0200)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", value);
            }


            CreateAndRegisterVariables(Devices.remote1symbols0);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            // The allow mask is set to all 16 low bits before the register value is assigned. All
            // three symbol registers follow this same mask-then-value order.
            display_Remote1.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote1.SymbolRegister0 = temp;


            CreateAndRegisterVariables(Devices.remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote1.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote1.SymbolRegister1 = temp;


            CreateAndRegisterVariables(Devices.remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote1.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote1.SymbolRegister2 = temp;

            //Min
            CreateAndRegisterVariables(Devices.minremote1);
            mDriver.UpdateItem(mStatusItem);
            // Casting through short before widening to long sign-extends negative limits. For
            // example, raw 0xFFF6 becomes -10, and the formula below gives -0.10.
            long temp_long = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteMin;

            // Same negate-and-divide-by-minus-100 scaling as the current value, which yields the
            // signed raw value divided by 100.
            RemoteMin = (Convert.ToDouble(~temp_long + 1) / -100);
            Tb_Rem1_Min.Text = string.Format("{0:F2}", RemoteMin);


            //Max
            CreateAndRegisterVariables(Devices.maxremote1);
            mDriver.UpdateItem(mStatusItem);

            temp_long = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteMax;

            RemoteMax = (Convert.ToDouble(~temp_long + 1) / -100);
            Tb_Rem1_Max.Text = string.Format("{0:F2}", RemoteMax);

            //Krok

            CreateAndRegisterVariables(Devices.step2);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteStep;

            // The step comes from the high byte of step2 and is scaled by 1/100, and the low byte
            // is ignored. For example, raw 0x0A32 gives 0x0A = 10, shown as 0.10.
            RemoteStep = (Convert.ToDouble((temp_long & 0xff00) >> 8) / 100);
            Tb_Rem1_Step.Text = string.Format("{0:F2}", RemoteStep);
        }

        /// <summary>
        /// Same read sequence as readTPRemote1, using the Rem2 controls and remote2 entries. It
        /// differs in how the current value is computed and in taking the step from the low byte of
        /// step3.
        /// </summary>
        private void readTPRemote2()
        {
            CreateAndRegisterVariables(Devices.remote2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            short value_temp;
            value_temp = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // ~x + 2 equals -x + 1, so dividing by -100 gives x / 100 - 0.01, and adding 0.01
            // restores x / 100. For example, raw 2150 gives ~2150 = -2151, then -2149, then 21.49,
            // then 21.50. Floating-point rounding can differ slightly from the direct formula, and
            // F2 formatting absorbs it.
            double value = (Convert.ToDouble(~value_temp + 2) / -100) + 0.01;

            CreateAndRegisterVariables(Devices.decplaces5);
            mDriver.UpdateItem(mStatusItem);
            long temp;

            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // Same low-nibble decoding as in readTPRemote1, so values above 2 leave
            // Tb_Rem2_ShowPlace unchanged.
            if ((temp & 0x000f) == 0x0000)
            {
                Tb_Rem2_ShowPlace.Text = "0";
            }
            if ((temp & 0x000f) == 0x0001)
            {
                Tb_Rem2_ShowPlace.Text = "1";
            }
            if ((temp & 0x000f) == 0x0002)
            {
                Tb_Rem2_ShowPlace.Text = "2";
            }
            // Same bits 8 to 11 decoding. A nibble above 2 refreshes neither SetPlace nor Value.
            if ((temp & 0x0f00) == 0x0000)
            {
                Tb_Rem2_SetPlace.Text = "0";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", value);
            }
            if ((temp & 0x0f00) == 0x0100)
            {
                Tb_Rem2_SetPlace.Text = "1";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", value);
            }
            if ((temp & 0x0f00) == 0x0200)
            {
                Tb_Rem2_SetPlace.Text = "2";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", value);
            }

            CreateAndRegisterVariables(Devices.remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote2.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote2.SymbolRegister0 = temp;


            CreateAndRegisterVariables(Devices.remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote2.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote2.SymbolRegister1 = temp;


            CreateAndRegisterVariables(Devices.remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote2.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote2.SymbolRegister2 = temp;

            //Min
            CreateAndRegisterVariables(Devices.minremote2);
            mDriver.UpdateItem(mStatusItem);
            // The short cast sign-extends a negative minimum before scaling. For example, raw
            // 0xFF9C gives -100, shown as -1.00.
            long temp_long = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteMin;

            RemoteMin = (Convert.ToDouble(~temp_long + 1) / -100);
            Tb_Rem2_Min.Text = string.Format("{0:F2}", RemoteMin);


            //Max
            CreateAndRegisterVariables(Devices.maxremote2);
            mDriver.UpdateItem(mStatusItem);

            temp_long = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteMax;

            RemoteMax = (Convert.ToDouble(~temp_long + 1) / -100);
            Tb_Rem2_Max.Text = string.Format("{0:F2}", RemoteMax);

            //Krok

            CreateAndRegisterVariables(Devices.step3);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteStep;

            // This method uses the low byte of step3, while readTPRemote3 reads the high byte of
            // the same entry. For example, raw 0x0A32 gives 0x32 = 50, shown as 0.50.
            RemoteStep = (Convert.ToDouble(temp_long & 0xff) / 100);
            Tb_Rem2_Step.Text = string.Format("{0:F2}", RemoteStep);
        }

        /// <summary>
        /// Same read sequence for the Rem3 controls and display_Remote3. The value uses the +2 and
        /// +0.01 form, which still equals raw / 100, and the step comes from the high byte of
        /// step3.
        /// </summary>
        private void readTPRemote3()
        {

            CreateAndRegisterVariables(Devices.remote3);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            short value_temp;
            value_temp = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // Equivalent to signed raw / 100, as traced in readTPRemote2.
            double value = (Convert.ToDouble(~value_temp + 2) / -100) + 0.01;

            CreateAndRegisterVariables(Devices.decplaces6);
            mDriver.UpdateItem(mStatusItem);
            long temp;

            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            if ((temp & 0x000f) == 0x0000)
            {
                Tb_Rem3_ShowPlace.Text = "0";
            }
            if ((temp & 0x000f) == 0x0001)
            {
                Tb_Rem3_ShowPlace.Text = "1";
            }
            if ((temp & 0x000f) == 0x0002)
            {
                Tb_Rem3_ShowPlace.Text = "2";
            }
            // A SetPlace nibble outside 0 to 2 leaves Tb_Rem3_SetPlace and Tb_Rem3_Value as they
            // were.
            if ((temp & 0x0f00) == 0x0000)
            {
                Tb_Rem3_SetPlace.Text = "0";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", value);
            }
            if ((temp & 0x0f00) == 0x0100)
            {
                Tb_Rem3_SetPlace.Text = "1";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", value);
            }
            if ((temp & 0x0f00) == 0x0200)
            {
                Tb_Rem3_SetPlace.Text = "2";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", value);
            }

            CreateAndRegisterVariables(Devices.remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote3.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote3.SymbolRegister0 = temp;


            CreateAndRegisterVariables(Devices.remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote3.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote3.SymbolRegister1 = temp;


            CreateAndRegisterVariables(Devices.remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote3.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote3.SymbolRegister2 = temp;

            //Min
            CreateAndRegisterVariables(Devices.minremote3);
            mDriver.UpdateItem(mStatusItem);
            long temp_long = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteMin;

            RemoteMin = (Convert.ToDouble(~temp_long + 1) / -100);
            Tb_Rem3_Min.Text = string.Format("{0:F2}", RemoteMin);


            //Max
            CreateAndRegisterVariables(Devices.maxremote3);
            mDriver.UpdateItem(mStatusItem);

            temp_long = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteMax;

            RemoteMax = (Convert.ToDouble(~temp_long + 1) / -100);
            Tb_Rem3_Max.Text = string.Format("{0:F2}", RemoteMax);

            //Krok

            CreateAndRegisterVariables(Devices.step3);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteStep;

            // This is the high byte of step3, the same register whose low byte readTPRemote2
            // shows. For example, raw 0x0A32 gives 10, shown as 0.10.
            RemoteStep = (Convert.ToDouble((temp_long & 0xff00) >> 8) / 100);
            Tb_Rem3_Step.Text = string.Format("{0:F2}", RemoteStep);

        }

        /// <summary>
        /// Same read sequence for the Rem4 controls and display_Remote4, taking the step from the
        /// low byte of step4.
        /// </summary>
        private void readTPRemote4()
        {

            CreateAndRegisterVariables(Devices.remote4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;

            short value_temp;
            value_temp = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // Equivalent to signed raw / 100, as traced in readTPRemote2.
            double value = (Convert.ToDouble(~value_temp + 2) / -100) + 0.01;

            CreateAndRegisterVariables(Devices.decplaces7);
            mDriver.UpdateItem(mStatusItem);
            long temp;

            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            if ((temp & 0x000f) == 0x0000)
            {
                Tb_Rem4_ShowPlace.Text = "0";
            }
            if ((temp & 0x000f) == 0x0001)
            {
                Tb_Rem4_ShowPlace.Text = "1";
            }
            if ((temp & 0x000f) == 0x0002)
            {
                Tb_Rem4_ShowPlace.Text = "2";
            }
            if ((temp & 0x0f00) == 0x0000)
            {
                Tb_Rem4_SetPlace.Text = "0";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", value);
            }
            if ((temp & 0x0f00) == 0x0100)
            {
                Tb_Rem4_SetPlace.Text = "1";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", value);
            }
            if ((temp & 0x0f00) == 0x0200)
            {
                Tb_Rem4_SetPlace.Text = "2";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", value);
            }

            CreateAndRegisterVariables(Devices.remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote4.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote4.SymbolRegister0 = temp;


            CreateAndRegisterVariables(Devices.remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote4.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote4.SymbolRegister1 = temp;


            CreateAndRegisterVariables(Devices.remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            display_Remote4.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote4.SymbolRegister2 = temp;

            //Min
            CreateAndRegisterVariables(Devices.minremote4);
            mDriver.UpdateItem(mStatusItem);
            long temp_long = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteMin;

            RemoteMin = (Convert.ToDouble(~temp_long + 1) / -100);
            Tb_Rem4_Min.Text = string.Format("{0:F2}", RemoteMin);


            //Max
            CreateAndRegisterVariables(Devices.maxremote4);
            mDriver.UpdateItem(mStatusItem);

            temp_long = (short)mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteMax;

            RemoteMax = (Convert.ToDouble(~temp_long + 1) / -100);
            Tb_Rem4_Max.Text = string.Format("{0:F2}", RemoteMax);

            //Krok

            CreateAndRegisterVariables(Devices.step4);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            double RemoteStep;

            // Only the low byte of step4 is used. For example, raw 0x1E05 gives 5, shown as 0.05.
            RemoteStep = (Convert.ToDouble(temp_long & 0xff) / 100);
            Tb_Rem4_Step.Text = string.Format("{0:F2}", RemoteStep);
        }
        /// <summary>
        /// Copies CO2 settings into the CO2 text boxes and combo boxes, then sets allowwrite.
        /// attributes and longvalue here are class fields, because no locals with those names are
        /// declared in this method.
        /// </summary>
        private void readTPCO2()
        {


            CreateAndRegisterVariables(Devices.co2set);
            mDriver.UpdateItem(mStatusItem);
            // The setpoint and both sensor-end values are shown as whole raw numbers, with no sign
            // handling or scaling.
            long temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            double value = Convert.ToDouble(temp_long);
            Tb_CO2_CO2set.Text = string.Format("{0:F0}", value);


            CreateAndRegisterVariables(Devices.co2sensorhigh);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            double co2High = Convert.ToDouble(temp_long);
            Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", co2High);


            CreateAndRegisterVariables(Devices.co2sensorlow);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            double co2Low = Convert.ToDouble(temp_long);
            Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", co2Low);

            CreateAndRegisterVariables(Devices.co2sensorbias);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // Only the bias is read as signed 16-bit. For example, raw 0xFFFB becomes -5, while
            // 0x0005 stays 5.
            temp_long = (short)temp_long;

            Tb_CO2_CO2corr.Text = Convert.ToString(temp_long);


            CreateAndRegisterVariables(Devices.co2settingsw1low);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            // Only bit 5 (0x0020) of this register is examined. When it is set the mode shows
            // "ppm", otherwise "%".
            if ((longvalue & 0x0020) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }

            CreateAndRegisterVariables(Devices.co2settings);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes);
            // The low byte holds the hysteresis, so the result is always 0 to 255 and the short
            // cast never makes it negative.
            temp_long = (short)(longvalue & 0x00ff);
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(temp_long);


            // The high byte selects the DO1 function: 0 Remote, 1 CO2Stat, 2 Thermostat, 3
            // Hygrostat. Any other byte value matches no branch and leaves the combo text
            // unchanged. Bits above 15 are masked off before the comparison.
            if (((longvalue & 0xff00) >> 8) == 0x0000)
            {
                Cb_CO2_DO1settings.Text = "Remote";
            }
            else if (((longvalue & 0xff00) >> 8) == 0x0001)
            {
                Cb_CO2_DO1settings.Text = "CO2Stat";
            }
            else if (((longvalue & 0xff00) >> 8) == 0x0002)
            {
                Cb_CO2_DO1settings.Text = "Thermostat";
            }
            else if (((longvalue & 0xff00) >> 8) == 0x0003)
            {
                Cb_CO2_DO1settings.Text = "Hygrostat";
            }
            // The flag is set only after every CO2 control above has been written.
            allowwrite = true;
        }
        /// <summary>
        /// Copies backlight settings into the backlight combo boxes and text boxes, then sets
        /// allowwrite. Three packed registers each hold two byte-sized intensity or afterglow
        /// values.
        /// </summary>
        private void readBacklight()
        {


            CreateAndRegisterVariables(Devices.backlightsettings);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Raw, out attributes);


            // Bits 0 to 3 map in order to Mode, LCD, Knob and Afterglow, with index 1 when the bit
            // is set and 0 when it is clear. Assigning SelectedIndex raises SelectedIndexChanged
            // whenever the index actually changes, and this happens before allowwrite is set to
            // true at the end.
            if ((longvalue & 0x0001) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }

            if ((longvalue & 0x0002) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }

            if ((longvalue & 0x0004) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }

            if ((longvalue & 0x0008) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }


            CreateAndRegisterVariables(Devices.backlightintensity);
            mDriver.UpdateItem(mStatusItem);
            long temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);



            // The low byte fills the "High" box and the high byte fills the "Low" box. For
            // example, raw 0x1464 shows 100 as high and 20 as low. Bits above 15 are ignored.
            double lcdHigh = Convert.ToDouble(temp_long & 0xff);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", lcdHigh);


            double value = Convert.ToDouble(((temp_long & 0xff00)) >> 8);

            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", value);


            CreateAndRegisterVariables(Devices.backlightknobintensity);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // Same byte layout for the knob: low byte is the high intensity, high byte is the low
            // intensity.
            double knobHigh = Convert.ToDouble(temp_long & 0xff);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", knobHigh);

            double knobLow = Convert.ToDouble(((temp_long & 0xff00)) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", knobLow);

            CreateAndRegisterVariables(Devices.backlightafterglow);
            mDriver.UpdateItem(mStatusItem);
            temp_long = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // The afterglow register packs both devices, with the low byte for the LCD and the
            // high byte for the knob. For example, raw 0x0A1E shows 30 for the LCD and 10 for the
            // knob.
            double lcdAfterglow = Convert.ToDouble(temp_long & 0xff);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", lcdAfterglow);

            double knobAfterglow = Convert.ToDouble(((temp_long & 0xff00)) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", knobAfterglow);

            // The flag is set only after every backlight control has been written.
            allowwrite = true;
        }
        /// <summary>
        /// Decodes one serial-port settings register into the parity and stop-bit combo boxes.
        /// allowwrite is not changed here.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables(Devices.serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long value_temp;
            // The raw value is used as read, without a short cast. Only bits 0, 1 and 4 are
            // examined, and all other bits have no effect on the controls.
            value_temp = mStatus.GetInt64(ValueSelection.Raw, out attributes);

            // The order of these checks decides the result. If bits 0 and 4 are both set, the
            // later Mark check wins. None is chosen when neither parity bit is set.
            if ((value_temp & 0x0001) > 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((value_temp & 0x0010) > 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "Mark";
            }
            if ((value_temp & 0x0011) == 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "None";
            }
            // The two stop-bit tests are complements of each other, so exactly one assignment
            // runs. For example, raw 0x0013 gives Mark parity and Two stop bits, and raw 0x0000
            // gives None and One.
            if ((value_temp & 0x0002) > 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((value_temp & 0x0002) == 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "One";
            }

        }
        #endregion
    }
}
