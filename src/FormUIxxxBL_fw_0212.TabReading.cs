/*
 * Reads device registers through mDriver and fills this form's reading tab: four remote groups,
 * the CO2 settings, the backlight settings and an external temperature correction. Every value is
 * fetched by the same three calls in order: CreateAndRegisterVariables with an address or field,
 * mDriver.UpdateItem(mStatusItem), then mStatus.GetInt64 for the current scaled value. Because one
 * status item serves every read, each value is copied into a local, field or control before the
 * next address is registered. Signed hundredths become decimals by two's-complement negation
 * divided by -100, packed bytes and nibbles are split with masks and shifts, and flag bits pick
 * combo-box text or index. readTPCO2 and readBacklight also use the class fields longvalue and
 * attributes, and set allowwrite to true once their controls are filled.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0212 : Form
    {

        /// <summary>
        /// Fills the Remote 1 controls from seven reads in a fixed order: the value register, the
        /// decplaces4 place settings, three symbol registers for display_Remote1, min, max, and the
        /// high byte of step2. The value is converted first but written to Tb_Rem1_Value only
        /// inside the place-setting branches below.
        /// </summary>
        private void readTPRemote1()
        {
            CreateAndRegisterVariables(remote1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            // The cast keeps the low 16 bits and sign-extends them, so a raw 0xFFEC becomes -20.
            short shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // ~x + 1 equals -x, and dividing by -100 flips the sign back, so this is the register
            // in hundredths: -20 gives 20 / -100 = -0.20, and 1250 gives 12.50. Because ~ promotes
            // to int, -32768 does not overflow and gives -327.68.
            Double shortvalue_double = Convert.ToDouble(~shortvalue + 1) / -100.0;
            CreateAndRegisterVariables(decplaces4);
            mDriver.UpdateItem(mStatusItem);
            // The decplaces4 register packs two place settings in separate nibbles.
            long longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // The low nibble selects the shown place count. Only 0, 1 and 2 are handled, and any
            // other nibble leaves Tb_Rem1_ShowPlace unchanged.
            if ((longvalue & 0x000F) == 0)
            {
                this.Tb_Rem1_ShowPlace.Text = "0";
            }
            else if ((longvalue & 0x000F) == 1)
            {
                this.Tb_Rem1_ShowPlace.Text = "1";
            }
            else if ((longvalue & 0x000F) == 2)
            {
                this.Tb_Rem1_ShowPlace.Text = "2";
            }
            // Bits 8 to 11 select the set place count, so 0x0102 gives SetPlace "1" and ShowPlace
            // "2". Tb_Rem1_Value is written with two decimals in each of the three branches
            // whatever the place count, and keeps its old text for any other nibble.
            if ((longvalue & 0x0F00) == 0)
            {
                this.Tb_Rem1_SetPlace.Text = "0";
                this.Tb_Rem1_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            else if ((longvalue & 0x0F00) == 0x0100)
            {
                this.Tb_Rem1_SetPlace.Text = "1";
                this.Tb_Rem1_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            else if ((longvalue & 0x0F00) == 0x0200)
            {
                this.Tb_Rem1_SetPlace.Text = "2";
                this.Tb_Rem1_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            CreateAndRegisterVariables(remote1symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // Each symbol register is copied whole onto display_Remote1, with its allow mask set
            // to 0xFFFF before the register value is assigned.
            display_Remote1.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote1.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            display_Remote1.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote1.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            display_Remote1.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote1.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote1);
            mDriver.UpdateItem(mStatusItem);
            // Min and max use the same signed-hundredths conversion as the value above, so a raw
            // 0xFF38 (-200) shows as -2.00.
            shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            Double min_remote1 = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.Tb_Rem1_Min.Text = String.Format("{0:F2}", min_remote1);
            CreateAndRegisterVariables(maxremote1);
            mDriver.UpdateItem(mStatusItem);
            shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            Double max_remote1 = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.Tb_Rem1_Max.Text = String.Format("{0:F2}", max_remote1);
            CreateAndRegisterVariables(step2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);

            // The step sits in the high byte of step2, so 0x0A05 gives 0x0A = 10, shown as 0.10.
            // readTPRemote2 takes the low byte of step3 and readTPRemote3 the high byte, so those
            // two remotes share one register.
            Double step_remote1 = Convert.ToDouble((longvalue & 0xFF00) >> 8) / 100.0;
            this.Tb_Rem1_Step.Text = String.Format("{0:F2}", step_remote1);
        }

        /// <summary>
        /// Same sequence as readTPRemote1 for Remote 2, using decplaces5, the remote2 symbol
        /// registers, minremote2, maxremote2 and the low byte of step3.
        /// </summary>
        private void readTPRemote2()
        {
            CreateAndRegisterVariables(remote2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            short shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // ~x + 2 equals 1 - x, so dividing by -100 gives x/100 - 0.01, and the added 0.01
            // cancels that: -20 gives 21 / -100 = -0.21, then -0.20. The result matches the
            // conversion in readTPRemote1.
            Double shortvalue_double = Convert.ToDouble(~shortvalue + 2) / -100.0 + 0.01;
            CreateAndRegisterVariables(decplaces5);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            if ((longvalue & 0x000F) == 0)
            {
                this.Tb_Rem2_ShowPlace.Text = "0";
            }
            else if ((longvalue & 0x000F) == 1)
            {
                this.Tb_Rem2_ShowPlace.Text = "1";
            }
            else if ((longvalue & 0x000F) == 2)
            {
                this.Tb_Rem2_ShowPlace.Text = "2";
            }
            // As for Remote 1, only set-place nibbles 0, 1 and 2 update SetPlace and Value; any
            // other leaves both unchanged.
            if ((longvalue & 0x0F00) == 0)
            {
                this.Tb_Rem2_SetPlace.Text = "0";
                this.Tb_Rem2_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            else if ((longvalue & 0x0F00) == 0x0100)
            {
                this.Tb_Rem2_SetPlace.Text = "1";
                this.Tb_Rem2_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            else if ((longvalue & 0x0F00) == 0x0200)
            {
                this.Tb_Rem2_SetPlace.Text = "2";
                this.Tb_Rem2_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            CreateAndRegisterVariables(remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // The symbol registers are copied the same way as for Remote 1, allow mask first.
            display_Remote2.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote2.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            display_Remote2.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote2.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            display_Remote2.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote2.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote2);
            mDriver.UpdateItem(mStatusItem);
            shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // Min and max keep the ~x + 1 form, which gives the same hundredths as the value
            // conversion above.
            Double min_remote2 = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.Tb_Rem2_Min.Text = String.Format("{0:F2}", min_remote2);
            CreateAndRegisterVariables(maxremote2);
            mDriver.UpdateItem(mStatusItem);
            shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            Double max_remote2 = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.Tb_Rem2_Max.Text = String.Format("{0:F2}", max_remote2);
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);

            // Only the low byte of step3 is used: 0x0A05 gives 5, shown as 0.05. The high byte
            // belongs to Remote 3.
            Double step_remote2 = Convert.ToDouble(longvalue & 0x00FF) / 100.0;
            this.Tb_Rem2_Step.Text = String.Format("{0:F2}", step_remote2);
        }

        /// <summary>
        /// Remote 3 version of the same sequence, with decplaces6, the remote3 symbol registers,
        /// minremote3, maxremote3 and the high byte of step3.
        /// </summary>
        private void readTPRemote3()
        {
            CreateAndRegisterVariables(remote3);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            short shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // Same +2 and +0.01 form as Remote 2, so the result is the register value in
            // hundredths.
            Double shortvalue_double = Convert.ToDouble(~shortvalue + 2) / -100.0 + 0.01;
            CreateAndRegisterVariables(decplaces6);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            if ((longvalue & 0x000F) == 0)
            {
                this.Tb_Rem3_ShowPlace.Text = "0";
            }
            else if ((longvalue & 0x000F) == 1)
            {
                this.Tb_Rem3_ShowPlace.Text = "1";
            }
            else if ((longvalue & 0x000F) == 2)
            {
                this.Tb_Rem3_ShowPlace.Text = "2";
            }
            if ((longvalue & 0x0F00) == 0)
            {
                this.Tb_Rem3_SetPlace.Text = "0";
                this.Tb_Rem3_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            else if ((longvalue & 0x0F00) == 0x0100)
            {
                this.Tb_Rem3_SetPlace.Text = "1";
                this.Tb_Rem3_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            else if ((longvalue & 0x0F00) == 0x0200)
            {
                this.Tb_Rem3_SetPlace.Text = "2";
                this.Tb_Rem3_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            CreateAndRegisterVariables(remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // Copied onto display_Remote3 the same way as the other remotes.
            display_Remote3.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote3.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            display_Remote3.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote3.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            display_Remote3.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote3.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote3);
            mDriver.UpdateItem(mStatusItem);
            shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            Double min_remote3 = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.Tb_Rem3_Min.Text = String.Format("{0:F2}", min_remote3);
            CreateAndRegisterVariables(maxremote3);
            mDriver.UpdateItem(mStatusItem);
            shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            Double max_remote3 = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.Tb_Rem3_Max.Text = String.Format("{0:F2}", max_remote3);
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);

            // High byte of the step3 register that readTPRemote2 also reads, so 0x0A05 gives 0.10
            // here.
            Double step_remote3 = Convert.ToDouble((longvalue & 0xFF00) >> 8) / 100.0;
            this.Tb_Rem3_Step.Text = String.Format("{0:F2}", step_remote3);
        }

        /// <summary>
        /// Remote 4 version, with decplaces7, the remote4 symbol registers, minremote4, maxremote4
        /// and the low byte of step4.
        /// </summary>
        private void readTPRemote4()
        {
            CreateAndRegisterVariables(remote4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            short shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // Same hundredths result as the other remotes: -20 gives -0.21 + 0.01 = -0.20.
            Double shortvalue_double = Convert.ToDouble(~shortvalue + 2) / -100.0 + 0.01;
            CreateAndRegisterVariables(decplaces7);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            if ((longvalue & 0x000F) == 0)
            {
                this.Tb_Rem4_ShowPlace.Text = "0";
            }
            else if ((longvalue & 0x000F) == 1)
            {
                this.Tb_Rem4_ShowPlace.Text = "1";
            }
            else if ((longvalue & 0x000F) == 2)
            {
                this.Tb_Rem4_ShowPlace.Text = "2";
            }
            if ((longvalue & 0x0F00) == 0)
            {
                this.Tb_Rem4_SetPlace.Text = "0";
                this.Tb_Rem4_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            else if ((longvalue & 0x0F00) == 0x0100)
            {
                this.Tb_Rem4_SetPlace.Text = "1";
                this.Tb_Rem4_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            else if ((longvalue & 0x0F00) == 0x0200)
            {
                this.Tb_Rem4_SetPlace.Text = "2";
                this.Tb_Rem4_Value.Text = String.Format("{0:F2}", shortvalue_double);
            }
            CreateAndRegisterVariables(remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // Copied onto display_Remote4 the same way as the other remotes.
            display_Remote4.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote4.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            display_Remote4.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote4.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            display_Remote4.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote4.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote4);
            mDriver.UpdateItem(mStatusItem);
            shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            Double min_remote4 = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.Tb_Rem4_Min.Text = String.Format("{0:F2}", min_remote4);
            CreateAndRegisterVariables(maxremote4);
            mDriver.UpdateItem(mStatusItem);
            shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            Double max_remote4 = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.Tb_Rem4_Max.Text = String.Format("{0:F2}", max_remote4);
            CreateAndRegisterVariables(step4);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);

            // Only the low byte is used, so 0x0A05 gives 0.05.
            Double step_remote4 = Convert.ToDouble(longvalue & 0x00FF) / 100.0;
            this.Tb_Rem4_Step.Text = String.Format("{0:F2}", step_remote4);
        }

        /// <summary>
        /// Reads the CO2 settings from the fixed addresses 69, 201, 202, 203, 22, 5 and 199 into
        /// their controls. It uses the shared fields attributes and longvalue, so it overwrites
        /// whatever another reader left there, and enables writing at the end.
        /// </summary>
        private void readTPCO2()
        {
            CreateAndRegisterVariables(69);
            mDriver.UpdateItem(mStatusItem);
            // Addresses 69, 201 and 202 are shown unsigned as whole numbers; F0 rounds the double
            // to no decimals.
            long registervalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            Double uintvalue = Convert.ToDouble(registervalue);
            this.Tb_CO2_CO2set.Text = String.Format("{0:F0}", uintvalue);
            CreateAndRegisterVariables(201);
            mDriver.UpdateItem(mStatusItem);
            registervalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            Double uintvalue_2 = Convert.ToDouble(registervalue);
            this.Tb_CO2_100percentCO2.Text = String.Format("{0:F0}", uintvalue_2);
            CreateAndRegisterVariables(202);
            mDriver.UpdateItem(mStatusItem);
            registervalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            Double uintvalue_3 = Convert.ToDouble(registervalue);
            this.Tb_CO2_0percentCO2.Text = String.Format("{0:F0}", uintvalue_3);
            CreateAndRegisterVariables(203);
            mDriver.UpdateItem(mStatusItem);
            registervalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The correction is signed. The cast keeps the low 16 bits and sign-extends, so 0xFFFB
            // becomes -5 before it is shown.
            registervalue = (short)registervalue;
            this.Tb_CO2_CO2corr.Text = Convert.ToString(registervalue);
            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Bit 5 (0x0020) of address 22 chooses the unit text: set gives "ppm", clear gives
            // "%".
            if ((longvalue & 0x0020) > 0)
            {
                this.Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                this.Cb_CO2_OperationMode.Text = "%";
            }
            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Address 5 packs two settings. The low byte is the hysteresis, 0 to 255 after the
            // mask, so the short cast never turns it negative. The high byte selects the DO1 mode.
            long longvalue_2 = (short)(longvalue & 0x00FF);
            this.Tb_CO2_CO2Hysteresis.Text = Convert.ToString(longvalue_2);
            // High byte 0 to 3 maps to Remote, CO2Stat, Thermostat and Hygrostat, and any other
            // value leaves Cb_CO2_DO1settings as it was. For example, 0x0205 gives hysteresis 5
            // and Thermostat.
            if (((longvalue & 0xFF00) >> 8) == 0)
            {
                this.Cb_CO2_DO1settings.Text = "Remote";
            }
            else if (((longvalue & 0xFF00) >> 8) == 1)
            {
                this.Cb_CO2_DO1settings.Text = "CO2Stat";
            }
            else if (((longvalue & 0xFF00) >> 8) == 2)
            {
                this.Cb_CO2_DO1settings.Text = "Thermostat";
            }
            else if (((longvalue & 0xFF00) >> 8) == 3)
            {
                this.Cb_CO2_DO1settings.Text = "Hygrostat";
            }
            CreateAndRegisterVariables(199);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Address 199 is shown unsigned with no decimals, like the first three CO2 values.
            Double uintvalue_5 = Convert.ToDouble(longvalue);
            this.Tb_CO2_CO2calib.Text = String.Format("{0:F0}", uintvalue_5);
            // Set only after every control above has been filled from the device.
            allowwrite = true;
        }

        /// <summary>
        /// Reads the backlight flags from address 208 and the packed intensity and afterglow bytes
        /// from 209 to 211, using the shared fields longvalue and attributes.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(208);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Bits 0 to 3 of address 208 each drive one combo box: set selects index 1 and clear
            // selects index 0. For 0x0005, Mode and Knob get 1 while LCD and Afterglow get 0.
            if ((longvalue & 0x0001) > 0)
            {
                this.Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Mode.SelectedIndex = 0;
            }

            if ((longvalue & 0x0002) > 0)
            {
                this.Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_LCD.SelectedIndex = 0;
            }

            if ((longvalue & 0x0004) > 0)
            {
                this.Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Knob.SelectedIndex = 0;
            }

            if ((longvalue & 0x0008) > 0)
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 0;
            }
            CreateAndRegisterVariables(209);
            mDriver.UpdateItem(mStatusItem);
            long uintvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Each of addresses 209 to 211 holds two byte-sized settings. For 209 the low byte is
            // the high LCD intensity and the high byte the low one, so 0x1464 shows 100 and 20.
            Double uintvalue_2 = Convert.ToDouble(uintvalue & 0x00FF);
            this.Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", uintvalue_2);
            Double uintvalue_3 = Convert.ToDouble((uintvalue & 0xFF00) >> 8);
            this.Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", uintvalue_3);
            CreateAndRegisterVariables(210);
            mDriver.UpdateItem(mStatusItem);
            uintvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Address 210 splits the same way for the knob: low byte high intensity, high byte low
            // intensity.
            Double uintvalue_5 = Convert.ToDouble(uintvalue & 0x00FF);
            this.Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", uintvalue_5);
            Double uintvalue_6 = Convert.ToDouble((uintvalue & 0xFF00) >> 8);
            this.Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", uintvalue_6);

            CreateAndRegisterVariables(211);
            mDriver.UpdateItem(mStatusItem);
            uintvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Address 211 puts the LCD afterglow in the low byte and the knob afterglow in the
            // high byte.
            Double uintvalue_7 = Convert.ToDouble(uintvalue & 0x00FF);
            this.Tb_Backlight_LCDAfterglow.Text =String.Format("{0:F0}", uintvalue_7);
            Double uintvalue_8 = Convert.ToDouble((uintvalue & 0xFF00) >> 8);
            this.Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", uintvalue_8);
            // As in readTPCO2, writing is enabled only after every backlight control has been
            // filled.
            allowwrite = true;
        }

        /// <summary>
        /// Reads the external temperature correction into TbAIExternalTempCorr.
        /// </summary>
        private void readTPAI()
        {
            // Address 217 is registered through CreateAndRegisterVariables100 and refreshed first.
            // No value is taken from it before extcorrtemp is registered.
            CreateAndRegisterVariables100(217, 1);
            mDriver.UpdateItem(mStatusItem);
            CreateAndRegisterVariables(extcorrtemp);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueattributes;
            short shortvalue = (short)mStatus.GetInt64(ValueSelection.Current, out valueattributes, ValueTransformation.Scaled);
            // Same signed-hundredths conversion as the remote readers: -150 gives 150 / -100 =
            // -1.50.
            Double shortvalue_double = Convert.ToDouble(~shortvalue + 1) / -100.0;
            this.TbAIExternalTempCorr.Text = String.Format("{0:F2}", shortvalue_double);
        }
    }
}
