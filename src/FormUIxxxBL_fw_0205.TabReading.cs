/*
 * Fills the form's text boxes, combo boxes, radio buttons and symbol displays from parameters read
 * off a connected device. Each value is fetched by the same three calls in this order:
 * CreateAndRegisterVariables with a numeric address, mDriver.UpdateItem(mStatusItem), then
 * GetInt64 on mStatus cast to CommunicationVariable. The four remote methods decode signed
 * hundredths, decimal-place nibbles, three symbol words and a one-byte step. readTPCO2,
 * readBacklight and readTPG decode whole values, single bits and bytes. readTPCO2 and
 * readBacklight write into the members longvalue and attributes and set allowwrite to true when
 * they finish, while readTPG clears allowwrite around its radio-button updates.
 */
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : Form
    {
        #region Remote_1

        /// <summary>
        /// Reads the first remote's settings in a fixed order: value, decimal places, three symbol
        /// words, minimum, maximum and step. A shown-places code above 2 leaves Tb_Rem1_ShowPlace
        /// unchanged. An entry-places code above 2 leaves both Tb_Rem1_SetPlace and Tb_Rem1_Value
        /// untouched.
        /// </summary>
        private void readTPRemote1()
        {
			CreateAndRegisterVariables(remote1);
            mDriver.UpdateItem(mStatusItem);
            // Only the low 16 bits of the result are kept and read as signed, so a raw 0xFF38
            // becomes -200.
            short value = (short)((CommunicationVariable)mStatus).GetInt64(0, out var _, (ValueTransformation)2);
            // ~value + 1 is the two's complement negation of value, done in int so -32768 does not
            // overflow; dividing by -100 undoes the sign and leaves value / 100. Example: value
            // -200 gives 200 / -100 = -2.00.
            double Value = Convert.ToDouble(~value + 1) / -100.0;
            CreateAndRegisterVariables(decplaces4);
            mDriver.UpdateItem(mStatusItem);
            // This word packs two codes: bits 0-3 hold the shown places and bits 8-11 the entry
            // places, each decoded only when it is 0, 1 or 2.
            long longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out var rvattrs, (ValueTransformation)2);
            if ((longvalue & 0xF) == 0)
            {
                Tb_Rem1_ShowPlace.Text = "0";
            }
            if ((longvalue & 0xF) == 1)
            {
                Tb_Rem1_ShowPlace.Text = "1";
            }
            if ((longvalue & 0xF) == 2)
            {
                Tb_Rem1_ShowPlace.Text = "2";
            }


            // Every branch formats Value with two decimals whatever entry-places code matched; the
            // code only picks the digit shown in Tb_Rem1_SetPlace.
            if ((longvalue & 0xF00) == 0) //desetiční místa zadání
            {
                Tb_Rem1_SetPlace.Text = "0";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", Value);
            }
            if ((longvalue & 0xF00) == 0x100)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", Value);
            }
            if ((longvalue & 0xF00) == 0x200)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", Value);
            }


            // Each of the three symbol words is copied whole into display_Remote1, with its allow
            // mask set to 65535 (all 16 bits) just before the register itself.
            CreateAndRegisterVariables(remote1symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote1.SymbolRegisterAllow0 = 65535;
            display_Remote1.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote1.SymbolRegisterAllow1 = 65535;
            display_Remote1.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote1.SymbolRegisterAllow2 = 65535;
            display_Remote1.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote1);
            mDriver.UpdateItem(mStatusItem);
            // Same signed 16-bit decoding as the value above, done in long: a raw 0xFFF6 becomes
            // -10, negates to 10 and divides to -0.10.
            longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            longvalue = ~longvalue + 1;
            Value = Convert.ToDouble(longvalue) / -100.0;
            Tb_Rem1_Min.Text = string.Format("{0:F2}", Value);

            CreateAndRegisterVariables(maxremote1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            longvalue = ~longvalue + 1;
            Value = Convert.ToDouble(longvalue) / -100.0;
            Tb_Rem1_Max.Text = string.Format("{0:F2}", Value);

            CreateAndRegisterVariables(step2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            // The step sits in the high byte of this word as hundredths, and the low byte is
            // ignored: raw 0x1900 gives 25 and shows as 0.25.
            Value = Convert.ToDouble((longvalue & 0xFF00) >> 8) / 100.0;
            Tb_Rem1_Step.Text = string.Format("{0:F2}", Value);



        }
        #endregion


        #region Remote 2

        /// <summary>
        /// Same sequence as readTPRemote1 for the second remote, but with its own addresses, a
        /// different value formula and the step taken from the low byte.
        /// </summary>
        private void readTPRemote2()
        {
            
            CreateAndRegisterVariables(remote2);
            mDriver.UpdateItem(mStatusItem);
            short value = (short)((CommunicationVariable)mStatus).GetInt64(0, out var _, (ValueTransformation)2);
            // ~value + 2 equals 1 - value, so dividing by -100 gives (value - 1) / 100, and the
            // added 0.01 brings it back to value / 100 up to floating-point rounding. Example:
            // value 500 gives -499 / -100 + 0.01 = 5.00.
            double Value = Convert.ToDouble(~value + 2) / -100.0 + 0.01;
            CreateAndRegisterVariables(decplaces5);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out var rvattrs, (ValueTransformation)2); 
                // Bits 0-3 give the shown places and bits 8-11 the entry places; codes above 2
                // leave the matching text boxes as they were.
                if ((longvalue & 0xF) == 0)
                {
                    Tb_Rem2_ShowPlace.Text = "0";
                }
                if ((longvalue & 0xF) == 1)
                {
                    Tb_Rem2_ShowPlace.Text = "1";
                }
                if ((longvalue & 0xF) == 2)
                {
                    Tb_Rem2_ShowPlace.Text = "2";
                }


                if ((longvalue & 0xF00) == 0) //desetiční místa zadání
                {
                    Tb_Rem2_SetPlace.Text = "0";
                    Tb_Rem2_Value.Text = string.Format("{0:F2}", Value);
                }
                if ((longvalue & 0xF00) == 0x100)
                {
                    Tb_Rem2_SetPlace.Text = "1";
                    Tb_Rem2_Value.Text = string.Format("{0:F2}", Value);
                }
                if ((longvalue & 0xF00) == 0x200)
                {
                    Tb_Rem2_SetPlace.Text = "2";
                    Tb_Rem2_Value.Text = string.Format("{0:F2}", Value);
                }
                

 
                // Symbol words for the second remote go to display_Remote2 the same way as in
                // readTPRemote1, each allow mask set before its register.
                CreateAndRegisterVariables(remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote2.SymbolRegisterAllow0 = 65535;
            display_Remote2.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote2.SymbolRegisterAllow1 = 65535;
            display_Remote2.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote2.SymbolRegisterAllow2 = 65535;
            display_Remote2.SymbolRegister2 = longvalue;

            // Minimum and maximum are signed 16-bit hundredths, decoded as in readTPRemote1.
            CreateAndRegisterVariables(minremote2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            longvalue = ~longvalue + 1;
            Value = Convert.ToDouble(longvalue) / -100.0;
            Tb_Rem2_Min.Text = string.Format("{0:F2}", Value);

            CreateAndRegisterVariables(maxremote2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            longvalue = ~longvalue + 1;
            Value = Convert.ToDouble(longvalue) / -100.0;
            Tb_Rem2_Max.Text = string.Format("{0:F2}", Value);

            

            // readTPRemote3 reads this same step3 address but decodes its high byte instead.
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
                // The step here comes from the low byte of the step3 word, as hundredths: raw
                // 0x0A05 gives 5 and shows as 0.05.
                Value = Convert.ToDouble(longvalue & 0xFF) / 100.0;
                Tb_Rem2_Step.Text = string.Format("{0:F2}", Value);
           
        }
        #endregion
        #region Remote 3

        /// <summary>
        /// Third-remote counterpart of readTPRemote2, using its own addresses and display_Remote3;
        /// only the step decoding differs.
        /// </summary>
        private void readTPRemote3()
        {
            
            CreateAndRegisterVariables(remote3);
            mDriver.UpdateItem(mStatusItem);
            short value = (short)((CommunicationVariable)mStatus).GetInt64(0, out var _, (ValueTransformation)2);
            // Value formula as in readTPRemote2: value 500 shows as 5.00, and value -1 gives 2 /
            // -100 + 0.01 = -0.01.
            double Value = Convert.ToDouble(~value + 2) / -100.0 + 0.01;
            CreateAndRegisterVariables(decplaces6);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out var rvattrs, (ValueTransformation)2);
            if ((longvalue & 0xF) == 0)
            {
                Tb_Rem3_ShowPlace.Text = "0";
            }
            if ((longvalue & 0xF) == 1)
            {
                Tb_Rem3_ShowPlace.Text = "1";
            }
            if ((longvalue & 0xF) == 2)
            {
                Tb_Rem3_ShowPlace.Text = "2";
            }


            if ((longvalue & 0xF00) == 0) //desetiční místa zadání
            {
                Tb_Rem3_SetPlace.Text = "0";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", Value);
            }
            if ((longvalue & 0xF00) == 0x100)
            {
                Tb_Rem3_SetPlace.Text = "1";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", Value);
            }
            if ((longvalue & 0xF00) == 0x200)
            {
                Tb_Rem3_SetPlace.Text = "2";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", Value);
            }
 

            CreateAndRegisterVariables(remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote3.SymbolRegisterAllow0 = 65535;
            display_Remote3.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote3.SymbolRegisterAllow1 = 65535;
            display_Remote3.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote3.SymbolRegisterAllow2 = 65535;
            display_Remote3.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            longvalue = ~longvalue + 1;
            Value = Convert.ToDouble(longvalue) / -100.0;
            Tb_Rem3_Min.Text = string.Format("{0:F2}", Value);

            CreateAndRegisterVariables(maxremote3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            longvalue = ~longvalue + 1;
            Value = Convert.ToDouble(longvalue) / -100.0;
            Tb_Rem3_Max.Text = string.Format("{0:F2}", Value);

            // Reads step3, the address readTPRemote2 also uses, and takes the high byte as
            // hundredths: raw 0x0A05 gives 10 and shows as 0.10.
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            Value = Convert.ToDouble((longvalue & 0xFF00) >> 8) / 100.0;
            Tb_Rem3_Step.Text = string.Format("{0:F2}", Value);
            
        }
        #endregion
        #region Remote 4

        /// <summary>
        /// Fourth-remote counterpart of readTPRemote2, reading remote4, decplaces7, the three
        /// remote4 symbol words, minremote4, maxremote4 and step4 into the Tb_Rem4 controls and
        /// display_Remote4.
        /// </summary>
        private void readTPRemote4()
        {
            CreateAndRegisterVariables(remote4);
            mDriver.UpdateItem(mStatusItem);
            short value = (short)((CommunicationVariable)mStatus).GetInt64(0, out var _, (ValueTransformation)2);
            double Value = Convert.ToDouble(~value + 2) / -100.0 + 0.01;
            CreateAndRegisterVariables(decplaces7);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out var rvattrs, (ValueTransformation)2);
            if ((longvalue & 0xF) == 0)
            {
                Tb_Rem4_ShowPlace.Text = "0";
            }
            if ((longvalue & 0xF) == 1)
            {
                Tb_Rem4_ShowPlace.Text = "1";
            }
            if ((longvalue & 0xF) == 2)
            {
                Tb_Rem4_ShowPlace.Text = "2";
            }


            if ((longvalue & 0xF00) == 0) //desetiční místa zadání
            {
                Tb_Rem4_SetPlace.Text = "0";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", Value);
            }
            if ((longvalue & 0xF00) == 0x100)
            {
                Tb_Rem4_SetPlace.Text = "1";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", Value);
            }
            if ((longvalue & 0xF00) == 0x200)
            {
                Tb_Rem4_SetPlace.Text = "2";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", Value);
            }



            CreateAndRegisterVariables(remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote4.SymbolRegisterAllow0 = 65535;
            display_Remote4.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote4.SymbolRegisterAllow1 = 65535;
            display_Remote4.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            display_Remote4.SymbolRegisterAllow2 = 65535;
            display_Remote4.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote4);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            longvalue = ~longvalue + 1;
            Value = Convert.ToDouble(longvalue) / -100.0;
            Tb_Rem4_Min.Text = string.Format("{0:F2}", Value);

            CreateAndRegisterVariables(maxremote4);
            mDriver.UpdateItem(mStatusItem);
            longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            longvalue = ~longvalue + 1;
            Value = Convert.ToDouble(longvalue) / -100.0;
            Tb_Rem4_Max.Text = string.Format("{0:F2}", Value);

            

            CreateAndRegisterVariables(step4);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
            // Casting to int before masking keeps the same low byte: raw 0x0114 gives 0x14 = 20
            // and shows as 0.20.
            Value = Convert.ToDouble((int)longvalue & 0xFF) / 100.0;
            Tb_Rem4_Step.Text = string.Format("{0:F2}", Value);
           
        }


        #endregion
		#region CO2
		/// <summary>
		/// Reads six CO2 parameters from fixed addresses and fills the CO2 tab. Results go into the
		/// members longvalue and attributes, so any other code that uses them sees the last value
		/// read here.
		/// </summary>
		private void readTPCO2()
		{
			const ushort CO2set = 69;
			const ushort CO2100percent = 201;
			const ushort CO2zeropercent = 202;
			const ushort CO2corr = 203;
			const ushort OperationMode = 22;
			const ushort CO2Hysteresis = 5;

			CreateAndRegisterVariables(CO2set);
			mDriver.UpdateItem(mStatusItem);
			// The set point and the two calibration values are shown unscaled as whole numbers
			// with format F0.
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			double Value = Convert.ToDouble(longvalue);
			Tb_CO2_CO2set.Text = string.Format("{0:F0}", Value);

			CreateAndRegisterVariables(CO2100percent);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			Value = Convert.ToDouble(longvalue);
			Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", Value);

			CreateAndRegisterVariables(CO2zeropercent);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			Value = Convert.ToDouble(longvalue);
			Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", Value);

			CreateAndRegisterVariables(CO2corr);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			// Keeping only the low 16 bits as signed lets the correction be negative: raw 0xFFFB
			// becomes -5 and shows as "-5".
			longvalue = (short)longvalue;
			Value = (int)longvalue; 
			Tb_CO2_CO2corr.Text = Convert.ToString(Value);

			// Address 22 is the same one readTPG reads for its lighting bits; here only bit 5 is
			// used, choosing between the two unit texts.
			CreateAndRegisterVariables(OperationMode);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			if ((longvalue & 0x20) > 0)  // if bit 5 is set
			{
				Cb_CO2_OperationMode.Text =  "ppm";
			}
			else
			{
				Cb_CO2_OperationMode.Text = "%";
			}

			CreateAndRegisterVariables(CO2Hysteresis);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			// The low byte is the hysteresis; it is masked to 0-255 before the short cast, so it
			// never turns negative, and raw 0x010F shows 15.
			long hysteresis = (short)(longvalue & 0xff);
			Value = Convert.ToDouble((int)hysteresis);
			Tb_CO2_CO2Hysteresis.Text = Convert.ToString(Value);

			// The high byte picks the DO1 mode: 0 Remote, 1 CO2Stat, 2 Thermostat, 3 Hygrostat.
			// Any other value leaves Cb_CO2_DO1settings unchanged. With raw 0x010F the high byte
			// is 1, giving CO2Stat.
			if ((longvalue & 0xff00) >> 8 == 0)
			{
				Cb_CO2_DO1settings.Text = "Remote";
			}else if ((longvalue & 0xff00) >> 8 == 1)
			{
				Cb_CO2_DO1settings.Text = "CO2Stat";
			}
			else if ((longvalue & 0xff00) >> 8 == 2)
			{
				Cb_CO2_DO1settings.Text = "Thermostat";
			}
			else if ((longvalue & 0xff00) >> 8 == 3)
			{
				Cb_CO2_DO1settings.Text = "Hygrostat";
			}

			// allowwrite is set only after every CO2 control has been filled.
			allowwrite = true;
		}
		#endregion
		#region Backlight
		/// <summary>
		/// Reads four backlight words: one holding flag bits that pick combo-box indexes, and three
		/// that each pack two one-byte intensities.
		/// </summary>
		private void readBacklight()
		{
			const ushort funkce_podsvit_9090 = 208;
			const ushort funkce_podsvit_MK3 = 209;
			const ushort funkce_podsvit_KNOB = 210;
			const ushort funkce_podsvit_MK3_osvetleni = 211;

			CreateAndRegisterVariables(funkce_podsvit_9090);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);

			// Bits 0 to 3 map in turn to the mode, LCD, knob and afterglow combo boxes. A set bit
			// selects index 1 and a clear bit index 0, so every box is set. Example: raw 0x05
			// selects index 1 for mode and knob, and index 0 for LCD and afterglow.
			if ((longvalue & 0x01) > 0)
			{
				Cb_Backlight_Mode.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Mode.SelectedIndex = 0;
			}


			if ((longvalue & 0x02) > 0)
			{
				Cb_Backlight_LCD.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_LCD.SelectedIndex = 0;
			}


			if((longvalue & 0x04) >0)
			{
				Cb_Backlight_Knob.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Knob.SelectedIndex = 0;
			}


			if ((longvalue & 0x08) > 0)
			{
				Cb_Backlight_Afterglow.SelectedIndex = 1;
			}
			else
			{
				Cb_Backlight_Afterglow.SelectedIndex = 0;
			}


			CreateAndRegisterVariables(funkce_podsvit_MK3);
			mDriver.UpdateItem(mStatusItem);
			long intensity = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			// The low byte is the high intensity and the high byte the low intensity, so raw
			// 0x1E64 shows 100 and 30; bits above 15 are dropped by the masks.
			double Value = Convert.ToDouble(intensity & 0xff);
			Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", Value); ;

			Value = Convert.ToDouble((intensity & 0xff00)>>8);
			Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", Value); ;


			CreateAndRegisterVariables(funkce_podsvit_KNOB);
			mDriver.UpdateItem(mStatusItem);
			intensity = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			Value = Convert.ToDouble(intensity & 0xff);
			Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", Value); ;

			Value = Convert.ToDouble((intensity & 0xff00) >> 8);
			Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", Value); ;


			// This word is split across the two devices: the low byte is the LCD afterglow and the
			// high byte the knob afterglow.
			CreateAndRegisterVariables(funkce_podsvit_MK3_osvetleni);
			mDriver.UpdateItem(mStatusItem);
			intensity = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
			Value = Convert.ToDouble(intensity & 0xff);
			Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", Value); ;

			Value = Convert.ToDouble((intensity & 0xff00) >> 8);
			Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", Value); ;

			// allowwrite is raised only after every backlight control is set.
			allowwrite = true;
		}
		#endregion
		#region TPG

		/// <summary>
		/// Reads the TPG lighting mode, minimum and maximum time, time decimal places and time
		/// step, then shows the high byte of address 55 as a plain number. It declares local
		/// longvalue and rvattrs, so the member longvalue used by readTPCO2 and readBacklight is
		/// not changed here.
		/// </summary>
		private void readTPG()
		{
			// allowwrite stays false only while the three radio buttons are set, so code that
			// checks it during those changes sees false.
			allowwrite = false;
			const ushort funkce_podvietnenia_TPG = 22;  //Lighting function

			CreateAndRegisterVariables(funkce_podvietnenia_TPG);
			mDriver.UpdateItem(mStatusItem);
			long longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out var rvattrs, (ValueTransformation)2);
			// Bit 2 checks Presence and bit 3 DayNight; when both are set, all three assignments
			// run and Analog is checked last. With neither bit set, no radio button is touched.
			// The single & in the third test evaluates both sides and gives the same result as &&.
			if ((longvalue & 0x4) > 0)
				Rb_TPG_Presence.Checked = true;
			if ((longvalue & 0x8) > 0)
				Rb_TPG_DayNight.Checked = true;
			if ((longvalue & 0x4) > 0 & (longvalue & 0x8) > 0)
				Rb_TPG_Analog.Checked = true;
			allowwrite = true;

			const ushort TPG_minutes = 46;

			CreateAndRegisterVariables(TPG_minutes);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
			// The time is stored in hundredths. For example, 1550 shows as 15.50.
			double Value = Convert.ToDouble(longvalue) / 100.0;
			Tb_TPG_MinTime.Text = string.Format("{0:F2}", Value);

			const ushort TPG_maximum_minutes = 47;

			CreateAndRegisterVariables(TPG_maximum_minutes);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
			Value = Convert.ToDouble(longvalue) / 100.0;
			Tb_TPG_MaxTime.Text = string.Format("{0:F2}", Value);

			const ushort TPG_number_decimal_places = 55;

			CreateAndRegisterVariables(TPG_number_decimal_places);
			mDriver.UpdateItem(mStatusItem);
			// Only the low nibble of address 55 is decoded here; codes above 2 leave
			// Tb_TPG_TimeDecPlaces unchanged.
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
			if ((longvalue & 0xF) == 0)
			{
				Tb_TPG_TimeDecPlaces.Text = "0";
			}
			if ((longvalue & 0xF) == 1)
			{
				Tb_TPG_TimeDecPlaces.Text = "1";
			}
			if ((longvalue & 0xF) == 2)
			{
				Tb_TPG_TimeDecPlaces.Text = "2";
			}

			const ushort TPG_step_minutes = 59;

			CreateAndRegisterVariables(TPG_step_minutes);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
			// The step is the high byte in hundredths; the double numerator makes the division by
			// the integer 100 fractional, so raw 0x1900 shows 0.25.
			Value = Convert.ToDouble((longvalue & 0xFF00)>>8) / 100;
			Tb_TPG_TimeStep.Text = string.Format("{0:F2}", Value);

			

			// This constant is 55 again, the same address as TPG_number_decimal_places, so the
			// word is fetched a second time.
			const ushort funkce_podvietnenia_TPG_minutes = 55;  //Lighting function

			CreateAndRegisterVariables(funkce_podvietnenia_TPG_minutes);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out rvattrs, (ValueTransformation)2);
			// The high byte is shown unscaled, with no fixed format: raw 0x0302 shows 3.
			Value = Convert.ToDouble((longvalue & 0xFF00) >> 8);
			TPG_Step_Minutes.Text = Value.ToString();
		}
		#endregion
	}
}
