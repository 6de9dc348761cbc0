/*
 * Reads a set of device registers through mDriver and fills the form's remote-setpoint, CO2,
 * backlight and analog-input controls with decoded values. Every value is fetched in the same
 * three steps: CreateAndRegisterVariables with an argument, mDriver.UpdateItem on mStatusItem,
 * then mStatus.GetInt64. Because the same mStatus and mStatusItem are reused for every read, each
 * GetInt64 must come right after its own register-and-update pair. Packed registers are split with
 * masks and shifts into nibbles, bytes and single bits, and signed 16-bit values are scaled by
 * 1/100 for two-decimal text. readTPCO2 and readBacklight end by setting allowwrite to true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.Graphs.Implementation.Base;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

// CommunicationVariable	: communication variable (read, write, multi register,...)
// RuntimeValueAttributes	: value attributes for reading communication variable
// RuntimeVariables			: collection of runtime variables for client update channels
// RuntimeChannels			: collection of all existing channels in unit

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0209 : System.Windows.Forms.Form
    {
        #region RemoteReading

        /// <summary>
        /// Fills the first remote's value, decimal-place, symbol, min, max and step controls,
        /// reading one register per block in the order listed.
        /// </summary>
        private void readTPRemote1()
        {
            //Delta , FULLSCALE , RANGE
            CreateAndRegisterVariables(remote1);
            // Refreshes mStatusItem after the new registration so the next GetInt64 returns this
            // block's value rather than the previous one.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int16 registervalue;
            // Casting to Int16 keeps only the low 16 bits and makes them signed, so a raw 65486
            // becomes -50.
            registervalue = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // (~x)+1 equals -x, and dividing by -100 gives x/100; for x = 1234, ~x = -1235, +1 =
            // -1234, /-100 = 12.34. The arithmetic runs in int, so x = -32768 gives -327.68
            // without overflow.
            double delta = Convert.ToDouble((~registervalue) + 1)/(-100);

            //DecPlaces
            CreateAndRegisterVariables(decplaces4);
            mDriver.UpdateItem(mStatusItem);
            Int64 longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // The low nibble of this register picks the ShowPlace text; only 0, 1 and 2 are
            // handled, and any other nibble leaves the previous text in place.
            if ((longvalue & 15) == 0)
            {
                Tb_Rem1_ShowPlace.Text = "0";
            }
            if ((longvalue & 15) == 1)
            {
                Tb_Rem1_ShowPlace.Text = "1";
            }
            if ((longvalue & 15) == 2)
            {
                Tb_Rem1_ShowPlace.Text = "2";
            }
            // Bits 8 to 11 (mask 3840) pick the SetPlace text, and only in those three cases is
            // the value box refreshed, always with two decimals. For 0x0201 the ShowPlace shows
            // "1" and SetPlace "2"; for 0x0301 neither SetPlace nor the value box changes.
            if ((longvalue & 3840) == 0)
            {
                Tb_Rem1_SetPlace.Text = "0";
                Tb_Rem1_Value.Text = String.Format("{0:F2}", delta);
            }
            if ((longvalue & 3840) == 256)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = String.Format("{0:F2}", delta);
            }
            if ((longvalue & 3840) == 512)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = String.Format("{0:F2}", delta);
            }

			//Remote1Symbols0
            CreateAndRegisterVariables(remote1symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // The allow mask is set to all 16 bits before the symbol register is passed to the
            // display.
            display_Remote1.SymbolRegisterAllow0 = 65535;
            display_Remote1.SymbolRegister0 = longvalue;

			//Remote1Symbols1
            CreateAndRegisterVariables(remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote1.SymbolRegisterAllow1 = 65535;
            display_Remote1.SymbolRegister1 = longvalue;

			//Remote1Symbols2
            CreateAndRegisterVariables(remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote1.SymbolRegisterAllow2 = 65535;
            display_Remote1.SymbolRegister2 = longvalue;

			//min remote
            CreateAndRegisterVariables(minremote1);
            mDriver.UpdateItem(mStatusItem);
            Int16 mininternal;
            // Min and max use the same Int16 cast and x/100 scaling as the delta; a raw 65436
            // gives -1.00.
            mininternal = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double mintmp = Convert.ToDouble((~mininternal) + 1) / (-100);
            Tb_Rem1_Min.Text = String.Format("{0:F2}", mintmp);
			
			//max remote
            CreateAndRegisterVariables(maxremote1);
            mDriver.UpdateItem(mStatusItem);
            Int16 maxinternal;
            // Same decoding as the minimum: low 16 bits taken as signed, then divided by 100.
            maxinternal = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double maxtmp = Convert.ToDouble((~maxinternal) + 1) / (-100);
            Tb_Rem1_Max.Text = String.Format("{0:F2}", maxtmp);
			
			//step
            CreateAndRegisterVariables(step2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Remote 1's step sits in the high byte of step2; 0x0A00 gives 10, shown as 0.10.
            // Masking first keeps the result in 0 to 2.55.
            double stepint = Convert.ToDouble((longvalue & 65280) >> 8) / 100;
            Tb_Rem1_Step.Text = String.Format("{0:F2}", stepint);
        }

        /// <summary>
        /// Same layout as readTPRemote1 for the second remote, with its own registers and the step
        /// taken from the low byte of step3.
        /// </summary>
        private void readTPRemote2()
        {
            //Delta , FULLSCALE , RANGE
            CreateAndRegisterVariables(remote2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int16 registervalue;
            registervalue = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Here (~x)+2 is -x+1, so dividing by -100 and adding 0.01 still comes to x/100: for x
            // = 1234, ~x = -1235, +2 = -1233, /-100 = 12.33, +0.01 = 12.34.
            double delta = Convert.ToDouble((~registervalue) + 2) / (-100) + 0.01;

            //DecPlaces
            CreateAndRegisterVariables(decplaces5);
            mDriver.UpdateItem(mStatusItem);
            Int64 longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Same nibble decoding as for remote 1: only 0 to 2 update the text.
            if ((longvalue & 15) == 0)
            {
                Tb_Rem2_ShowPlace.Text = "0";
            }
            if ((longvalue & 15) == 1)
            {
                Tb_Rem2_ShowPlace.Text = "1";
            }
            if ((longvalue & 15) == 2)
            {
                Tb_Rem2_ShowPlace.Text = "2";
            }
            // Bits 8 to 11 choose SetPlace; values other than 0, 256 and 512 leave both SetPlace
            // and the value box unchanged.
            if ((longvalue & 3840) == 0)
            {
                Tb_Rem2_SetPlace.Text = "0";
                Tb_Rem2_Value.Text = String.Format("{0:F2}", delta);
            }
            if ((longvalue & 3840) == 256)
            {
                Tb_Rem2_SetPlace.Text = "1";
                Tb_Rem2_Value.Text = String.Format("{0:F2}", delta);
            }
            if ((longvalue & 3840) == 512)
            {
                Tb_Rem2_SetPlace.Text = "2";
                Tb_Rem2_Value.Text = String.Format("{0:F2}", delta);
            }

			//Remote2Symbols0
            CreateAndRegisterVariables(remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // All 16 allow bits are enabled before each symbol register is handed to
            // display_Remote2.
            display_Remote2.SymbolRegisterAllow0 = 65535;
            display_Remote2.SymbolRegister0 = longvalue;

			//Remote2Symbols1
            CreateAndRegisterVariables(remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote2.SymbolRegisterAllow1 = 65535;
            display_Remote2.SymbolRegister1 = longvalue;

			//Remote2Symbols2
            CreateAndRegisterVariables(remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote2.SymbolRegisterAllow2 = 65535;
            display_Remote2.SymbolRegister2 = longvalue;
			
			//min remote
            CreateAndRegisterVariables(minremote2);
            mDriver.UpdateItem(mStatusItem);
            Int16 mininternal;
            mininternal = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Signed 16-bit value divided by 100; raw 250 shows 2.50.
            double mintmp = Convert.ToDouble((~mininternal) + 1) / (-100);
            Tb_Rem2_Min.Text = String.Format("{0:F2}", mintmp);
			
			//max remote
            CreateAndRegisterVariables(maxremote2);
            mDriver.UpdateItem(mStatusItem);
            Int16 maxinternal;
            maxinternal = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double maxtmp = Convert.ToDouble((~maxinternal) + 1) / (-100);
            Tb_Rem2_Max.Text = String.Format("{0:F2}", maxtmp);

			//step
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Remote 2's step is the low byte of step3, while readTPRemote3 reads the high byte of
            // that same register; for 0x0A05 this method shows 0.05.
            double stepint = Convert.ToDouble(longvalue & 255) / 100;
            Tb_Rem2_Step.Text = String.Format("{0:F2}", stepint);
        }

        /// <summary>
        /// Same layout as readTPRemote2 for the third remote, including the x/100 delta formula.
        /// </summary>
        private void readTPRemote3()
        {
            //Delta , FULLSCALE , RANGE
            CreateAndRegisterVariables(remote3);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int16 registervalue;
            registervalue = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Yields x/100 as in readTPRemote2; a raw 65486 (Int16 -50) gives -0.50.
            double delta = Convert.ToDouble((~registervalue) + 2) / (-100) + 0.01;

            //DecPlaces
            CreateAndRegisterVariables(decplaces6);
            mDriver.UpdateItem(mStatusItem);
            Int64 longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            if ((longvalue & 15) == 0)
            {
                Tb_Rem3_ShowPlace.Text = "0";
            }
            if ((longvalue & 15) == 1)
            {
                Tb_Rem3_ShowPlace.Text = "1";
            }
            if ((longvalue & 15) == 2)
            {
                Tb_Rem3_ShowPlace.Text = "2";
            }
            if ((longvalue & 3840) == 0)
            {
                Tb_Rem3_SetPlace.Text = "0";
                Tb_Rem3_Value.Text = String.Format("{0:F2}", delta);
            }
            if ((longvalue & 3840) == 256)
            {
                Tb_Rem3_SetPlace.Text = "1";
                Tb_Rem3_Value.Text = String.Format("{0:F2}", delta);
            }
            if ((longvalue & 3840) == 512)
            {
                Tb_Rem3_SetPlace.Text = "2";
                Tb_Rem3_Value.Text = String.Format("{0:F2}", delta);
            }

			//Remote3Symbols0
            CreateAndRegisterVariables(remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow0 = 65535;
            // The display receives the raw register after its allow mask is set to 65535.
            display_Remote3.SymbolRegister0 = longvalue;

			//Remote3Symbols1
            CreateAndRegisterVariables(remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow1 = 65535;
            display_Remote3.SymbolRegister1 = longvalue;

			//Remote3Symbols2
            CreateAndRegisterVariables(remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow2 = 65535;
            display_Remote3.SymbolRegister2 = longvalue;
			
			//min remote
            CreateAndRegisterVariables(minremote3);
            mDriver.UpdateItem(mStatusItem);
            Int16 mininternal;
            mininternal = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double mintmp = Convert.ToDouble((~mininternal) + 1) / (-100);
            Tb_Rem3_Min.Text = String.Format("{0:F2}", mintmp);
			
			//max remote
            CreateAndRegisterVariables(maxremote3);
            mDriver.UpdateItem(mStatusItem);
            Int16 maxinternal;
            maxinternal = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double maxtmp = Convert.ToDouble((~maxinternal) + 1) / (-100);
            // Max decoding matches the other remotes: low 16 bits signed, then scaled by 1/100.
            Tb_Rem3_Max.Text = String.Format("{0:F2}", maxtmp);
			
			//step
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // High byte of step3, the register whose low byte holds remote 2's step; 0x0A05 shows
            // 0.10 here.
            double stepint = Convert.ToDouble((longvalue & 65280) >> 8) / 100;
            Tb_Rem3_Step.Text = String.Format("{0:F2}", stepint);
        }

        /// <summary>
        /// Same layout as readTPRemote2 for the fourth remote, with its step in the low byte of
        /// step4.
        /// </summary>
        private void readTPRemote4()
        {
            //Delta , FULLSCALE , RANGE
            CreateAndRegisterVariables(remote4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int16 registervalue;
            registervalue = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Gives x/100 for the signed 16-bit register, as in the other remotes.
            double delta = Convert.ToDouble((~registervalue) + 2) / (-100) + 0.01;

            //DecPlaces
            CreateAndRegisterVariables(decplaces7);
            mDriver.UpdateItem(mStatusItem);
            Int64 longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            if ((longvalue & 15) == 0)
            {
                Tb_Rem4_ShowPlace.Text = "0";
            }
            if ((longvalue & 15) == 1)
            {
                Tb_Rem4_ShowPlace.Text = "1";
            }
            if ((longvalue & 15) == 2)
            {
                Tb_Rem4_ShowPlace.Text = "2";
            }
            if ((longvalue & 3840) == 0)
            {
                Tb_Rem4_SetPlace.Text = "0";
                Tb_Rem4_Value.Text = String.Format("{0:F2}", delta);
            }
            if ((longvalue & 3840) == 256)
            {
                Tb_Rem4_SetPlace.Text = "1";
                Tb_Rem4_Value.Text = String.Format("{0:F2}", delta);
            }
            if ((longvalue & 3840) == 512)
            {
                Tb_Rem4_SetPlace.Text = "2";
                Tb_Rem4_Value.Text = String.Format("{0:F2}", delta);
            }

			//Remote4Symbols0
            CreateAndRegisterVariables(remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow0 = 65535;
            // Register 0 of display_Remote4 gets all 16 allow bits, like the other two symbol
            // registers.
            display_Remote4.SymbolRegister0 = longvalue;

			//Remote4Symbols1
            CreateAndRegisterVariables(remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow1 = 65535;
            display_Remote4.SymbolRegister1 = longvalue;

			//Remote4Symbols2
            CreateAndRegisterVariables(remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow2 = 65535;
            display_Remote4.SymbolRegister2 = longvalue;
			
			//min remote
            CreateAndRegisterVariables(minremote4);
            mDriver.UpdateItem(mStatusItem);
            Int16 mininternal;
            mininternal = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double mintmp = Convert.ToDouble((~mininternal) + 1) / (-100);
            Tb_Rem4_Min.Text = String.Format("{0:F2}", mintmp);
			
			//max remote
            CreateAndRegisterVariables(maxremote4);
            mDriver.UpdateItem(mStatusItem);
            Int16 maxinternal;
            maxinternal = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double maxtmp = Convert.ToDouble((~maxinternal) + 1) / (-100);
            // Same signed 1/100 decoding as the minimum above.
            Tb_Rem4_Max.Text = String.Format("{0:F2}", maxtmp);
			
			//step
            CreateAndRegisterVariables(step4);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Low byte of step4 only; the upper byte is masked away, so 0x0132 shows 0.50.
            double stepint = Convert.ToDouble(longvalue & 255) / 100;
            Tb_Rem4_Step.Text = String.Format("{0:F2}", stepint);
        }
		/// <summary>
		/// Fills the CO2 tab from the registers read with arguments 69, 201, 202, 203, 22, 5 and
		/// 199; longvalue and attributes here are members of the form, not locals.
		/// </summary>
		private void readTPCO2()
        {
            CreateAndRegisterVariables(69);
            mDriver.UpdateItem(mStatusItem);
            // These three values are shown as whole numbers with no scaling or sign handling, so a
            // raw 65535 displays as 65535.
            Int64 CO2setvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double CO2set = Convert.ToDouble(CO2setvalue);
            Tb_CO2_CO2set.Text = String.Format("{0:F0}", CO2set);

            CreateAndRegisterVariables(201);
            mDriver.UpdateItem(mStatusItem);
            Int64 CO2100value = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double CO2100 = Convert.ToDouble(CO2100value);
            Tb_CO2_100percentCO2.Text = String.Format("{0:F0}", CO2100);

            CreateAndRegisterVariables(202);
            mDriver.UpdateItem(mStatusItem);
            Int64 CO20value = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            double CO20 = Convert.ToDouble(CO20value);
            Tb_CO2_0percentCO2.Text = String.Format("{0:F0}", CO20);

            CreateAndRegisterVariables(203);
            mDriver.UpdateItem(mStatusItem);
            Int64 CO2corrvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Unlike the preceding three, this value is cast to Int16 so that its upper half of
            // the 16-bit range reads as negative: 65535 becomes -1.
            CO2corrvalue = (Int16)CO2corrvalue;
            Tb_CO2_CO2corr.Text = Convert.ToString(CO2corrvalue);
			

            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Bit 5 (value 32) selects the unit text: set gives "ppm", clear gives "%".
            if ((longvalue & 32) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }

            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // The low byte is the hysteresis; after masking it is 0 to 255, so the Int16 cast
            // never makes it negative.
            Int64 intCO2set = (Int16)(longvalue & 255);
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(intCO2set);

            // The high byte of the same register selects the DO1 mode, 0 to 3; other values leave
            // the combo text as it was. For 0x0214 the hysteresis is 20 and the mode "Thermostat".
            if (((longvalue & 65280) >> 8) == 0)
            {
                Cb_CO2_DO1settings.Text = "Remote";
            }
            else if (((longvalue & 65280) >> 8) == 1)
            {
                Cb_CO2_DO1settings.Text = "CO2Stat";
            }
            else if (((longvalue & 65280) >> 8) == 2)
            {
                Cb_CO2_DO1settings.Text = "Thermostat";
            }
            else if (((longvalue & 65280) >> 8) == 3)
            {
                Cb_CO2_DO1settings.Text = "Hygrostat";
            }

            CreateAndRegisterVariables(199);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Shown as a whole number with no scaling.
            double CO2calib = Convert.ToDouble(longvalue);
            Tb_CO2_CO2calib.Text = String.Format("{0:F0}", CO2calib);

            // Set only after every read and control update above has run, so an exception partway
            // through leaves allowwrite as it was.
            allowwrite = true;
        }
        /// <summary>
        /// Decodes four mode bits and three byte-pair registers into the backlight tab's combo
        /// boxes and text boxes.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(208);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // Bits 0 to 3 of this register each map to one combo box, index 1 when set and 0 when
            // clear; 5 (binary 0101) sets Mode and Knob to 1 and LCD and Afterglow to 0.
            if ((longvalue & 1) > 0)
            {
                // Each of these combo boxes needs at least two items, since WinForms throws when
                // SelectedIndex is past the item count.
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }

            if ((longvalue & 2) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((longvalue & 4) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((longvalue & 8) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            CreateAndRegisterVariables(209);
            mDriver.UpdateItem(mStatusItem);
            Int64 registervalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            Double HigherLCDIntensity;
            // The low byte goes to the "Hight" box and the high byte to the "Low" box; 0x1E64
            // shows 100 and 30.
            HigherLCDIntensity = Convert.ToDouble((registervalue & 255));
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", HigherLCDIntensity);
            Double LowerLCDIntensity;
            LowerLCDIntensity = Convert.ToDouble((registervalue & 65280) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", LowerLCDIntensity);

            CreateAndRegisterVariables(210);
            mDriver.UpdateItem(mStatusItem);
            registervalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            Double HigherKNOBntensity;
            // Same byte split as the LCD register: low byte to the high-intensity box, high byte
            // to the low one.
            HigherKNOBntensity = Convert.ToDouble((registervalue & 255));
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", HigherKNOBntensity);
            Double LowerKNOBIntensity;
            LowerKNOBIntensity = Convert.ToDouble((registervalue & 65280) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", LowerKNOBIntensity);

            CreateAndRegisterVariables(211);
            mDriver.UpdateItem(mStatusItem);
            registervalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            Double LCDAfterglow;
            // Low byte is the LCD afterglow and high byte the knob afterglow, both shown unscaled.
            LCDAfterglow = Convert.ToDouble((registervalue & 255));
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", LCDAfterglow);
            Double KNOBAfterglow;
            KNOBAfterglow = Convert.ToDouble((registervalue & 65280) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", KNOBAfterglow);

            // Reached only if every read and assignment before it finished without throwing.
            allowwrite = true;
        }
        /// <summary>
        /// Reads the external temperature correction and shows it with two decimals.
        /// </summary>
        private void readTPAI()
        {
            // Two register-and-update pairs run, but only the value present after the second pair
            // is read from mStatus.
            CreateAndRegisterVariables100(217, 1);
            mDriver.UpdateItem(mStatusItem);
            CreateAndRegisterVariables(extcorrtemp);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 registervalue;

            // The Int16 cast sign-extends the low 16 bits into the Int64 local, so a raw 65436
            // becomes -100.
            registervalue = (Int16)mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.None);
            // (~x)+1 is -x, and dividing by -100 gives x/100: for -100, ~x = 99, +1 = 100, /-100 =
            // -1.00.
            Double ExternalTempCorr = Convert.ToDouble((~registervalue) + 1) / (-100);
            TbAIExternalTempCorr.Text = String.Format("{0:F2}", ExternalTempCorr);
        }
        #endregion
    }
}
