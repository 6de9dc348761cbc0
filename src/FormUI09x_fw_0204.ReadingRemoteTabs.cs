/*
 * Reads a device's settings one register at a time and fills the form's remote, CO2, backlight and
 * serial-port controls. Every read repeats three calls: CreateAndRegisterVariables with a register
 * address or named constant, mDriver.UpdateItem(mStatusItem), then mStatus.GetInt64 with no
 * transformation. All reads share mStatus and mStatusItem, so each value must be taken from
 * mStatus after its own UpdateItem and before the next CreateAndRegisterVariables. Signed values
 * are recovered by casting the raw value to Int16. Packed registers are split with masks and
 * shifts into bytes, nibbles or single bits.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUI09x_fw_0204
    {
        /// <summary>
        /// Fills the Remote 1 controls from nine reads: the current value, the decplaces4 register,
        /// three symbol registers, min, max and step. The value is read first but is written to
        /// Tb_Rem1_Value only inside the SetPlace checks below, so it reaches the form only when
        /// bits 8–11 of decplaces4 hold 0, 1 or 2.
        /// </summary>
        private void readTPRemote1()
        {
            CreateAndRegisterVariables(remote1);
            mDriver.UpdateItem(mStatusItem);

            // This local hides the attributes field, so GetInt64 writes each read's attributes
            // here and the field is left as it was.
            RuntimeValueAttributes attributes;
            // Casting to Int16 keeps only the low 16 bits and sign-extends them, so a raw 0xFF38
            // becomes -200 rather than 65336.
            Int16 sint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            // ~sint + 1 is the two's-complement negation of sint, and dividing by -100 cancels it,
            // giving sint / 100: -200 gives 200 / -100 = -2.00, and 2150 gives -2150 / -100 =
            // 21.50.
            double remoteValue = System.Convert.ToDouble(~sint + 1) / -100;
            CreateAndRegisterVariables(decplaces4);
            mDriver.UpdateItem(mStatusItem);

            // This local hides the longvalue field. The low nibble (mask 0xf) sets ShowPlace and
            // bits 8–11 (mask 0xf00) set SetPlace, with only 0, 1 and 2 handled; any other nibble
            // leaves its box unchanged, and an unhandled SetPlace nibble also leaves Tb_Rem1_Value
            // unchanged. Example: 0x0102 gives ShowPlace "2" and SetPlace "1", and the value
            // always shows two decimals.
            long longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            if ((longvalue & 0xf) == 0x00) Tb_Rem1_ShowPlace.Text = "0";
            if ((longvalue & 0xf) == 0x01) Tb_Rem1_ShowPlace.Text = "1";
            if ((longvalue & 0xf) == 0x02) Tb_Rem1_ShowPlace.Text = "2";
            if ((longvalue & 0xf00) == 0x00)
            {
                Tb_Rem1_SetPlace.Text = "0";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", remoteValue);
            }
            if ((longvalue & 0xf00) == 0x100)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", remoteValue);
            }
            if ((longvalue & 0xf00) == 0x200)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", remoteValue);
            }
            CreateAndRegisterVariables(remote1symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // All 16 bits of the allow mask are set before the raw register is handed to the
            // display unchanged; the same pair repeats for symbol registers 1 and 2.
            display_Remote1.SymbolRegisterAllow0 = 0xffff;
            display_Remote1.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote1.SymbolRegisterAllow1 = 0xffff;
            display_Remote1.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote1.SymbolRegisterAllow2 = 0xffff;
            display_Remote1.SymbolRegister2 = longvalue;
            #region minmax
            CreateAndRegisterVariables(minremote1);
            mDriver.UpdateItem(mStatusItem);
            // Min and max use the same Int16 sign extension and negate-then-divide as the current
            // value, here held in Int64: a raw 0xFFCE reads as -50 and shows -0.50.
            Int64 minint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteMin = System.Convert.ToDouble(~minint + 1) / -100;
            Tb_Rem1_Min.Text = string.Format("{0:F2}", remoteMin);

            CreateAndRegisterVariables(maxremote1);
            mDriver.UpdateItem(mStatusItem);
            Int64 maxint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteMax = System.Convert.ToDouble(~maxint + 1) / -100;
            Tb_Rem1_Max.Text = string.Format("{0:F2}", remoteMax);

            CreateAndRegisterVariables(step2);
            mDriver.UpdateItem(mStatusItem);
            Int64 step = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // Remote 1's step is the high byte of the step2 register, in hundredths: 0x1900 gives
            // 0x19 = 25, shown as 0.25.
            double remoteStep = System.Convert.ToDouble((step & 0xff00) >> 8) / 100;
            Tb_Rem1_Step.Text = string.Format("{0:F2}", remoteStep);
            #endregion
        }

        /// <summary>
        /// Repeats the readTPRemote1 sequence for Remote 2 with the remote2, decplaces5,
        /// remote2symbols0–2, minremote2, maxremote2 and step3 registers. It differs in the value
        /// formula and in taking the step from the low byte.
        /// </summary>
        private void readTPRemote2()
        {
            CreateAndRegisterVariables(remote2);              
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int16 sint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            // ~sint + 2 equals -sint + 1, so the division gives sint / 100 - 0.01, and the added
            // 0.01 brings it back to sint / 100, as in readTPRemote1: 2150 gives -2149 / -100 +
            // 0.01 = 21.50.
            double remoteValue = (System.Convert.ToDouble(~sint + 2) / -100) + 0.01;

            CreateAndRegisterVariables(decplaces5);
            mDriver.UpdateItem(mStatusItem);

            // Decoded as in readTPRemote1: the low nibble feeds ShowPlace, and bits 8–11 feed
            // SetPlace and the value box.
            Int64 longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            if ((longvalue & 0xf) == 0x00) Tb_Rem2_ShowPlace.Text = "0";
            if ((longvalue & 0xf) == 0x01) Tb_Rem2_ShowPlace.Text = "1";
            if ((longvalue & 0xf) == 0x02) Tb_Rem2_ShowPlace.Text = "2";
            if ((longvalue & 0xf00) == 0x00) { Tb_Rem2_SetPlace.Text = "0"; Tb_Rem2_Value.Text = string.Format("{0:F2}", remoteValue); }
            if ((longvalue & 0xf00) == 0x100) { Tb_Rem2_SetPlace.Text = "1"; Tb_Rem2_Value.Text = string.Format("{0:F2}", remoteValue); }
            if ((longvalue & 0xf00) == 0x200) { Tb_Rem2_SetPlace.Text = "2"; Tb_Rem2_Value.Text = string.Format("{0:F2}", remoteValue); }


            CreateAndRegisterVariables(remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote2.SymbolRegisterAllow0 = 0xffff;
            display_Remote2.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote2.SymbolRegisterAllow1 = 0xffff;
            display_Remote2.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote2.SymbolRegisterAllow2 = 0xffff;
            display_Remote2.SymbolRegister2 = longvalue;
            #region minmax
            CreateAndRegisterVariables(minremote2);
            mDriver.UpdateItem(mStatusItem);
            Int64 minint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteMin = System.Convert.ToDouble(~minint + 1) / -100;
            Tb_Rem2_Min.Text = string.Format("{0:F2}", remoteMin);

            CreateAndRegisterVariables(maxremote2);
            mDriver.UpdateItem(mStatusItem);
            Int64 maxint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteMax = System.Convert.ToDouble(~maxint + 1) / -100;
            Tb_Rem2_Max.Text = string.Format("{0:F2}", remoteMax);

            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            Int64 step = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // Remote 2's step is the low byte of step3, whose high byte readTPRemote3 reads for
            // Remote 3: step3 = 0x3219 gives 0x19 = 25 here, shown as 0.25.
            double remoteStep = System.Convert.ToDouble(step & 0x00ff ) / 100;
            Tb_Rem2_Step.Text = string.Format("{0:F2}", remoteStep);
            #endregion
        }

        /// <summary>
        /// Repeats the sequence for Remote 3 with decplaces6 and the remote3 registers. The step
        /// comes from the high byte of step3, the same register readTPRemote2 reads for its low
        /// byte.
        /// </summary>
        private void readTPRemote3()
        {
            CreateAndRegisterVariables(remote3);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int16 sint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            // Gives the same result as the Remote 2 formula, sint / 100.
            double remoteValue = (System.Convert.ToDouble(~sint + 2) / -100) + 0.01;

            CreateAndRegisterVariables(decplaces6);
            mDriver.UpdateItem(mStatusItem);

            Int64 longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            if ((longvalue & 0xf) == 0x00) Tb_Rem3_ShowPlace.Text = "0";
            if ((longvalue & 0xf) == 0x01) Tb_Rem3_ShowPlace.Text = "1";
            if ((longvalue & 0xf) == 0x02) Tb_Rem3_ShowPlace.Text = "2";
            if ((longvalue & 0xf00) == 0x00) { Tb_Rem3_SetPlace.Text = "0"; Tb_Rem3_Value.Text = string.Format("{0:F2}", remoteValue); }
            if ((longvalue & 0xf00) == 0x100) { Tb_Rem3_SetPlace.Text = "1"; Tb_Rem3_Value.Text = string.Format("{0:F2}", remoteValue); }
            if ((longvalue & 0xf00) == 0x200) { Tb_Rem3_SetPlace.Text = "2"; Tb_Rem3_Value.Text = string.Format("{0:F2}", remoteValue); }

            CreateAndRegisterVariables(remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow0 = 0xffff;
            display_Remote3.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow1 = 0xffff;
            display_Remote3.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow2 = 0xffff;
            display_Remote3.SymbolRegister2 = longvalue;
            #region minmax
            CreateAndRegisterVariables(minremote3);
            mDriver.UpdateItem(mStatusItem);
            Int64 minint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteMin = System.Convert.ToDouble(~minint + 1) / -100;
            Tb_Rem3_Min.Text = string.Format("{0:F2}", remoteMin);

            CreateAndRegisterVariables(maxremote3);
            mDriver.UpdateItem(mStatusItem);
            Int64 maxint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteMax = System.Convert.ToDouble(~maxint + 1) / -100;
            Tb_Rem3_Max.Text = string.Format("{0:F2}", remoteMax);

            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            Int64 step = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // With step3 = 0x3219 the high byte 0x32 = 50 shows as 0.50.
            double remoteStep = System.Convert.ToDouble((step & 0xff00) >> 8) / 100;
            Tb_Rem3_Step.Text = string.Format("{0:F2}", remoteStep);
            #endregion
        }

        /// <summary>
        /// Repeats the sequence for Remote 4 with decplaces7 and the remote4 registers, taking the
        /// step from the low byte of step4.
        /// </summary>
        private void readTPRemote4()
        {
            CreateAndRegisterVariables(remote4);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes attributes;
            Int16 sint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteValue = (System.Convert.ToDouble(~sint + 2) / -100) + 0.01;

            CreateAndRegisterVariables(decplaces7);
            mDriver.UpdateItem(mStatusItem);

            Int64 longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            if ((longvalue & 0xf) == 0x00) Tb_Rem4_ShowPlace.Text = "0";
            if ((longvalue & 0xf) == 0x01) Tb_Rem4_ShowPlace.Text = "1";
            if ((longvalue & 0xf) == 0x02) Tb_Rem4_ShowPlace.Text = "2";
            if ((longvalue & 0xf00) == 0x00) { Tb_Rem4_SetPlace.Text = "0"; Tb_Rem4_Value.Text = string.Format("{0:F2}", remoteValue); }
            if ((longvalue & 0xf00) == 0x100) { Tb_Rem4_SetPlace.Text = "1"; Tb_Rem4_Value.Text = string.Format("{0:F2}", remoteValue); }
            if ((longvalue & 0xf00) == 0x200) { Tb_Rem4_SetPlace.Text = "2"; Tb_Rem4_Value.Text = string.Format("{0:F2}", remoteValue); }

            CreateAndRegisterVariables(remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow0 = 0xffff;
            display_Remote4.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow1 = 0xffff;
            display_Remote4.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow2 = 0xffff;
            display_Remote4.SymbolRegister2 = longvalue;
            #region minmax
            CreateAndRegisterVariables(minremote4);
            mDriver.UpdateItem(mStatusItem);
            Int64 minint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteMin = System.Convert.ToDouble(~minint + 1) / -100;
            Tb_Rem4_Min.Text = string.Format("{0:F2}", remoteMin);

            CreateAndRegisterVariables(maxremote4);
            mDriver.UpdateItem(mStatusItem);
            Int64 maxint = (Int16)mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);     // pokud je mala teplota, tak to v kompu je 
            double remoteMax = System.Convert.ToDouble(~maxint + 1) / -100;
            Tb_Rem4_Max.Text = string.Format("{0:F2}", remoteMax);

            CreateAndRegisterVariables(step4);
            mDriver.UpdateItem(mStatusItem);
            Int64 step = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // Only the low byte of step4 is used: 0x000A shows 0.10.
            double remoteStep = System.Convert.ToDouble(step & 0x00ff) / 100;
            Tb_Rem4_Step.Text = string.Format("{0:F2}", remoteStep);
            #endregion
        }

        /// <summary>
        /// Reads the CO2 setpoint, the 100% and 0% values, the correction, the %/ppm mode from the
        /// settings register, and the hysteresis and DO1 mode packed in register 5. It sets
        /// allowwrite as its last step.
        /// </summary>
        private void readTPCO2()                                            //CO2
        {
            CreateAndRegisterVariables(69);
            mDriver.UpdateItem(mStatusItem);                                 // CO2 setpoint
            RuntimeValueAttributes attributes;
            long longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // The setpoint and both range values are shown as whole numbers taken straight from
            // the raw register, without scaling.
            double co2Set = System.Convert.ToDouble(longvalue);
            Tb_CO2_CO2set.Text = string.Format("{0:F0}", co2Set);


            CreateAndRegisterVariables(201);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            double x1 = System.Convert.ToDouble(longvalue);
            Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", x1);
            
            CreateAndRegisterVariables(202);                                    // CO2 0% hodnota
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            double x0 = System.Convert.ToDouble(longvalue);
            Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", x0);
            
            CreateAndRegisterVariables(203);                                    // CO2 korekcna hodnota
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // The correction is signed: casting to Int16 turns a raw 0xFFFB into -5 before it is
            // shown.
            longvalue = (Int16)longvalue;
            Tb_CO2_CO2corr.Text = Convert.ToString(longvalue);

            CreateAndRegisterVariables(settings);                                    //  %/ppm
           mDriver.UpdateItem(mStatusItem);
           longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // Bit 5 (0x0020) of the settings register chooses "ppm" when set and "%" when clear;
            // no other bit is looked at here.
            if ((longvalue & 0x0020) > 0)                      
            {
               Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
               Cb_CO2_OperationMode.Text = "%";
            }

            CreateAndRegisterVariables(5);                                    //  hystereze CO2 
           mDriver.UpdateItem(mStatusItem);
           longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
           Int64 hysteresis = 0;
           // Hysteresis is the low byte, so after the mask it is 0 to 255 and the Int16 cast never
           // makes it negative: register 0x0203 gives hysteresis 3 and DO1 mode 2, "Thermostat".
           hysteresis = (Int16)(longvalue & 0xff);
           Tb_CO2_CO2Hysteresis.Text = Convert.ToString(hysteresis); 

           // The high byte selects the DO1 text for values 0 to 3; any other value leaves
           // Cb_CO2_DO1settings unchanged.
           if (((longvalue & 0xff00) >> 8) == 0x00)                      //  DO1 settings
            {
               Cb_CO2_DO1settings.Text = "Remote";
            }
            if (((longvalue & 0xff00) >> 8) == 0x01)
            {
                Cb_CO2_DO1settings.Text = "CO2Stat";
            }
            if (((longvalue & 0xff00) >> 8) == 0x02)
            {
                Cb_CO2_DO1settings.Text = "Thermostat";
            }
            if (((longvalue & 0xff00) >> 8) == 0x03)
            {
                Cb_CO2_DO1settings.Text = "Hygrostat";
            }

            // The flag is set only after every control above has been filled from the device.
            allowwrite = true;                                          // aby nedochazelo k zapisu ihned po otevreni okna
        }


        /// <summary>
        /// Reads four backlight registers. Register 208 holds four on/off flags, while 209, 210 and
        /// 211 each pack two byte values, low byte first.
        /// </summary>
        private void readBacklight()                                                //Backlight
        {
            CreateAndRegisterVariables(208);                                    //  Backlight  modes
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // Bits 0 to 3 of register 208 each pick index 1 when set or 0 when clear, for Mode,
            // LCD, Knob and Afterglow in that order: 0x0005 gives Mode 1, LCD 0, Knob 1, Afterglow
            // 0.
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


            CreateAndRegisterVariables(209);                                    // LCD  intensity  Hight/Low
            mDriver.UpdateItem(mStatusItem);
            long regvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // The low byte goes to the "Hight" intensity box and the high byte, shifted down 8, to
            // the "Low" box: 0x1E64 shows 100 and 30.
            double  LCDIH= System.Convert.ToDouble(regvalue & 0xff);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", LCDIH);
            double LCDIL = System.Convert.ToDouble((regvalue & 0xff00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", LCDIL);

            CreateAndRegisterVariables(210);                                    // KNOB  intensity  Hight/Low
            mDriver.UpdateItem(mStatusItem);
            regvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            double KIH = System.Convert.ToDouble(regvalue & 0xff);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", KIH);
            double KIL = System.Convert.ToDouble((regvalue & 0xff00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", KIL);

            CreateAndRegisterVariables(211);                                    // LCD and KNOB Afterglow    Hight/Low
            mDriver.UpdateItem(mStatusItem);
            regvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            
            // Register 211 splits by device instead: the low byte is the LCD afterglow and the
            // high byte is the knob afterglow.
            double LCDAA = System.Convert.ToDouble(regvalue & 0xff);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", LCDAA);
            double KA = System.Convert.ToDouble((regvalue & 0xff00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", KA);


            // As in readTPCO2, the flag is set only after all backlight controls hold the values
            // just read.
            allowwrite = true;                                          // aby nedochazelo k zapisu ihned po otevreni okna
        }

        /// <summary>
        /// Decodes the serial-port settings register into parity and stop-bit text. Unlike the
        /// other readers, it does not touch allowwrite.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables(serialportsettings);                                    
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long serialportsett = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            // The parity checks run in order, so when both 0x0001 and 0x0010 are set the later
            // "Mark" assignment wins, and "None" is chosen only when both bits are clear: 0x0011
            // shows Mark, and 0x0001 shows Even.
            if ((serialportsett & 0x0001) > 0) Cb_Settings_SerialPort_Parity.Text = "Even";
            if ((serialportsett & 0x0010) > 0) Cb_Settings_SerialPort_Parity.Text = "Mark";
            if ((serialportsett & 0x0011) == 0) Cb_Settings_SerialPort_Parity.Text = "None";


            // Bit 1 (0x0002) chooses "Two" stop bits when set and "One" when clear, so exactly one
            // of the two assignments runs.
            if ((serialportsett & 0x0002) > 0) Cb_Settings_SerialPort__StopBits.Text = "Two";
            if ((serialportsett & 0x0002) == 0) Cb_Settings_SerialPort__StopBits.Text = "One";
        }
    }
}
