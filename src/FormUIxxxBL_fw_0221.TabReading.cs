/*
 * Reads device registers through the Modbus driver and shows them on the form's CO2, backlight,
 * analog input, averaged Bq, global settings and serial port controls. It also sorts the in-memory
 * SCHEDULE table and writes one value back. Most reads follow one sequence: pass a register number
 * to CreateAndRegisterVariables, call mDriver.UpdateItem on mStatusItem, then take the present
 * value from mStatus as an Int64. The block reads use CreateAndRegisterVariables100 instead and
 * read m100Variables by index. The methods share mStatus, mStatusItem, mDriver, attributes and
 * longvalue as scratch state, and each value is read right after its own UpdateItem, before the
 * next number is registered.
 */
using System;
using System.Data;
using System.Drawing;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Windows.Forms;
using System.Timers;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0221 : Form
    {
        #region Functions
        /// <summary>
        /// Fills the CO2 controls from eight registers, one after the other, each with its own
        /// UpdateItem before its read. It sets allowwrite to true only after the last control is
        /// filled and never clears the flag itself.
        /// </summary>
        private void readTPCO2()
        {
            CreateAndRegisterVariables(69); //70
            mDriver.UpdateItem(mStatusItem);
            Int64 arrayvalue = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            double arrayvalueDouble = System.Convert.ToDouble(arrayvalue);
            // Formatting the double with "{0:F0}" gives whole-number text with no decimals, so a
            // raw 800 shows as "800".
            Tb_CO2_CO2set.Text = String.Format("{0:F0}", arrayvalueDouble); //70  39hex

            CreateAndRegisterVariables(201); //200   C9hex
            mDriver.UpdateItem(mStatusItem);
            Int64 arrayvalue2 = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            double arrayvalueDouble2 = System.Convert.ToDouble(arrayvalue2);
            Tb_CO2_100percentCO2.Text = String.Format("{0:F0}", arrayvalueDouble2);   ///200

            CreateAndRegisterVariables(202); //201
            mDriver.UpdateItem(mStatusItem);
            Int64 arrayvalue3 = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            double arrayvalueDouble3 = System.Convert.ToDouble(arrayvalue3);
            Tb_CO2_0percentCO2.Text = String.Format("{0:F0}", arrayvalueDouble3);

            CreateAndRegisterVariables(203);    //202
            mDriver.UpdateItem(mStatusItem);
            Int64 arrayvalue4 = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            // Casting to Int16 keeps the low 16 bits as a signed value, so a raw 65526 (0xFFF6)
            // shows as -10 while 10 stays 10.
            arrayvalue4 = (Int16)arrayvalue4;
            Tb_CO2_CO2corr.Text = System.Convert.ToString(arrayvalue4);


            CreateAndRegisterVariables(22);   // 22
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            // Bit 5 (mask 0x20) of register 22 picks the unit. A raw 0x24 has it set and shows
            // "ppm", while 0x04 shows "%".
            if ((longvalue & (1 << 5)) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }
            CreateAndRegisterVariables(5);   // 5
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            // Register 5 packs two bytes: the low byte is the hysteresis and the high byte the DO1
            // mode. For 0x0205 the hysteresis shows 5, and the high byte 2 selects Thermostat
            // below.
            Int64 longvalueDO = (Int16)(longvalue & 0xFF);
            Tb_CO2_CO2Hysteresis.Text = System.Convert.ToString(longvalueDO);

            // Only high-byte values 0 to 3 are mapped, and any other value leaves the DO1 text as
            // it was.
            if (((longvalue & 0xFF00) >> 8) == 0)
            {
                Cb_CO2_DO1settings.Text = "Remote";
            }
            else if (((longvalue & 0xFF00) >> 8) == 1)
            {
                Cb_CO2_DO1settings.Text = "CO2Stat";
            }
            else if (((longvalue & 0xFF00) >> 8) == 2)
            {
                Cb_CO2_DO1settings.Text = "Thermostat";
            }
            else if (((longvalue & 0xFF00) >> 8) == 3)
            {
                Cb_CO2_DO1settings.Text = "Hygrostat";
            }

            CreateAndRegisterVariables(199);  //198
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            double longvalueDouble = System.Convert.ToDouble(longvalue);
            Tb_CO2_CO2calib.Text = String.Format("{0:F0}", longvalueDouble);

            // The register number comes from the usercorrCO2 field rather than a literal. The
            // Int16 cast below makes a raw 0xFFFF show as -1.
            CreateAndRegisterVariables(usercorrCO2);  // cislo se meni podle firmware >>>>>>57<<<<<<
            mDriver.UpdateItem(mStatusItem);
            Int64 arrayvalue7 = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            arrayvalue7 = (Int16)arrayvalue7;
            Tb_CO2_CO2usercorr.Text = System.Convert.ToString(arrayvalue7);

            allowwrite = true;
        }

        /// <summary>
        /// Shows four on/off backlight flags from register 208 and three byte pairs from registers
        /// 209 to 211, then sets allowwrite to true.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(208);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            // Bits 0 to 3 each drive one combo box, setting index 1 when the bit is set and 0 when
            // it is clear. For 0x05, Mode and Knob get 1 while LCD and Afterglow get 0, and higher
            // bits are not looked at.
            if ((longvalue & (1 << 0)) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {

                Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((longvalue & (1 << 1)) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((longvalue & (1 << 2)) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((longvalue & (1 << 3)) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            CreateAndRegisterVariables(209);
            mDriver.UpdateItem(mStatusItem);
            Int64 arrayvalue = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            // Each of registers 209 to 211 holds two byte values. Masking with 0xFF gives the low
            // byte, and masking with 0xFF00 then dividing by 256 gives the high byte, so 0x3264
            // yields 100 and 50. Here the low byte goes to the IntensityHight box and the high
            // byte to the IntensityLow box.
            double arrayvalueDouble = System.Convert.ToDouble(arrayvalue & 0xFF);
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", arrayvalueDouble);
            double arrayvalueDouble1 = ((System.Convert.ToDouble((arrayvalue & 0xFF00))) / 256);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", arrayvalueDouble1);

            CreateAndRegisterVariables(210);
            mDriver.UpdateItem(mStatusItem);
            Int64 arrayvalue0 = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            double arrayvalueDouble0 = System.Convert.ToDouble(arrayvalue0 & 0xFF);
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", arrayvalueDouble0);
            double arrayvalueDouble10 = ((System.Convert.ToDouble((arrayvalue0 & 0xFF00))) / 256);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", arrayvalueDouble10);

            CreateAndRegisterVariables(211);
            mDriver.UpdateItem(mStatusItem);
            Int64 arrayvalue1 = mStatus.GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            // In register 211 the low byte fills the LCD afterglow box and the high byte fills the
            // knob afterglow box.
            double arrayvalueDouble1x = System.Convert.ToDouble(arrayvalue1 & 0xFF);
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", arrayvalueDouble1x);
            double arrayvalueDouble1y = ((System.Convert.ToDouble((arrayvalue1 & 0xFF00))) / 256);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", arrayvalueDouble1y);

            allowwrite = true;
        }

        /// <summary>
        /// Shows the external temperature correction, a signed value in hundredths, with two
        /// decimals. It does not change allowwrite.
        /// </summary>
        private void readTPAI()
        {
            CreateAndRegisterVariables100(217, 1);  //218
            mDriver.UpdateItem(mStatusItem);

            // The register number for the correction is held in the extcorrtemp field.
            CreateAndRegisterVariables(extcorrtemp);
            mDriver.UpdateItem(mStatusItem);
            // Read
            RuntimeValueAttributes attrs;
            Int64 arrayvalue2 = mStatus.GetInt64(ValueSelection.PresentValue, out attrs, ValueTransformation.EngineeringUnits);
            // The Int16 cast sign-extends the 16-bit raw value, then ~x + 1 negates it, and
            // dividing by -100 negates it again, so the shown value is the signed raw value over
            // 100. A raw 0xFF38 (65336) becomes -200, then 200, then -2.00, and a raw 150 shows
            // 1.50.
            arrayvalue2 = (Int16)arrayvalue2;
            Int64 arrayvalue2A = 0;
            arrayvalue2A = (~arrayvalue2) + 1;     //to allow negative values
            double arrayvalue2Double = System.Convert.ToDouble(arrayvalue2A) / -100;
            TbAIExternalTempCorr.Text = String.Format("{0:F2}", arrayvalue2Double);
        }

        /// <summary>
        /// Registers a block with CreateAndRegisterVariables100(242, 20) and reads its entries from
        /// m100Variables by index after a single UpdateItem. It then shows four averages, each
        /// colored by a status entry.
        /// </summary>
        private void readTPRN()
        {
            CreateAndRegisterVariables100(242, 20);
            mDriver.UpdateItem(mStatusItem);

            // Entries are used in groups of three: the value sits at index 0, 3, 6 or 9, and its
            // status sits two places later at 2, 5, 8 or 11.
            Int64 readnumber = m100Variables[0].GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            Tb_RN_1haverageBq.Text = String.Format("{0:F0}", readnumber);
            Int64 readnumber2 = m100Variables[2].GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            // Only a status of exactly 2 turns the box light green. Any other status, 0 included,
            // leaves it light gray.
            if (readnumber2 == 2)
            {
                Tb_RN_1haverageBq.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                Tb_RN_1haverageBq.BackColor = System.Drawing.Color.LightGray;
            }
            Int64 readnumber3 = m100Variables[3].GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            Tb_RN_24haverageBq.Text = String.Format("{0:F0}", readnumber3);
            readnumber2 = m100Variables[5].GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            if (readnumber2 == 2)
            {
                Tb_RN_24haverageBq.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                Tb_RN_24haverageBq.BackColor = System.Drawing.Color.LightGray;
            }
            Int64 readnumber4 = m100Variables[6].GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            Tb_RN_7daverageBq.Text = String.Format("{0:F0}", readnumber4);
            readnumber2 = m100Variables[8].GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            if (readnumber2 == 2)
            {
                Tb_RN_7daverageBq.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                Tb_RN_7daverageBq.BackColor = System.Drawing.Color.LightGray;
            }
            Int64 readnumber5 = m100Variables[9].GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            Tb_RN_28daverageBq.Text = String.Format("{0:F0}", readnumber5);
            readnumber2 = m100Variables[11].GetInt64(ValueSelection.PresentValue, out attributes, ValueTransformation.EngineeringUnits);
            if (readnumber2 == 2)
            {
                Tb_RN_28daverageBq.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                Tb_RN_28daverageBq.BackColor = System.Drawing.Color.LightGray;
            }

        }

        /// <summary>
        /// Shows the global mode radio buttons and the time settings from registers 22, 46, 47, 55
        /// and 59.
        /// </summary>
        private void readTPG()
        {
            // allowwrite is false while the radio buttons below are set, and it is true again
            // before the time boxes are filled.
            allowwrite = false;
            /****  Global settings  ****/
            CreateAndRegisterVariables(22);    //22 dec
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            Int64 globalsettings = mStatus.GetInt64(ValueSelection.PresentValue, out attrs, ValueTransformation.EngineeringUnits);
            // Bit 0x04 checks Presence and bit 0x08 checks DayNight. When both bits are set,
            // Analog is checked last, after the other two. With neither bit set, no radio button
            // is changed here.
            if ((globalsettings & 0x04) > 0)
            {
                Rb_TPG_Presence.Checked = true;
            }
            if ((globalsettings & 0x08) > 0)
            {
                Rb_TPG_DayNight.Checked = true;
            }
            if (((globalsettings & 0x04) > 0) & ((globalsettings & 0x08) > 0))
            {
                Rb_TPG_Analog.Checked = true;
            }

            allowwrite = true;
            CreateAndRegisterVariables(46);  //46 dec
            mDriver.UpdateItem(mStatusItem);
            Int64 mintime = mStatus.GetInt64(ValueSelection.PresentValue, out attrs, ValueTransformation.EngineeringUnits);
            // Registers 46 and 47 hold times in hundredths, shown with two decimals, so 1500 shows
            // as 15.00 with the decimal separator of the current culture.
            double longvalue1 = System.Convert.ToDouble(mintime) / 100;
            Tb_TPG_MinTime.Text = String.Format("{0:F2}", longvalue1);

            CreateAndRegisterVariables(47);  //47 dec
            mDriver.UpdateItem(mStatusItem);
            Int64 maxtime = mStatus.GetInt64(ValueSelection.PresentValue, out attrs, ValueTransformation.EngineeringUnits);
            double longvalue2 = System.Convert.ToDouble(maxtime) / 100;
            Tb_TPG_MaxTime.Text = String.Format("{0:F2}", longvalue2);

            CreateAndRegisterVariables(55);  //  55 dec
            mDriver.UpdateItem(mStatusItem);
            globalsettings = mStatus.GetInt64(ValueSelection.PresentValue, out attrs, ValueTransformation.EngineeringUnits);
            // Only the low nibble of register 55 is used here. Values 0, 1 and 2 set the text, and
            // values 3 to 15 leave it unchanged.
            if ((globalsettings & 0x0F) == 0)
            {
                Tb_TPG_TimeDecPlaces.Text = "0";
            }
            if ((globalsettings & 0x0F) == 1)
            {
                Tb_TPG_TimeDecPlaces.Text = "1";
            }
            if ((globalsettings & 0x0F) == 2)
            {
                Tb_TPG_TimeDecPlaces.Text = "2";
            }

            CreateAndRegisterVariables(59);  //   59 dec
            mDriver.UpdateItem(mStatusItem);
            Int64 timestep = mStatus.GetInt64(ValueSelection.PresentValue, out attrs, ValueTransformation.EngineeringUnits);
            // The time step is the high byte of register 59 in hundredths, so 0x1900 gives 25,
            // shown as 0.25.
            double longvalueDec = (System.Convert.ToDouble((timestep & 0xFF00) >> 8)) / 100;
            Tb_TPG_TimeStep.Text = String.Format("{0:F2}", longvalueDec);

            // Register 55 is read a second time, and its high byte is the step in minutes. A raw
            // 0x0A02 shows 10 here, while its low nibble gave 2 above.
            CreateAndRegisterVariables(55);  //  55 dec
            mDriver.UpdateItem(mStatusItem);
            Int64 stepminutes = mStatus.GetInt64(ValueSelection.PresentValue, out attrs, ValueTransformation.EngineeringUnits);
            Double longvalueDec1 = (System.Convert.ToDouble((stepminutes & 0xFF00) >> 8));
            // Concatenating with "" uses the double's default ToString, so 10 shows as "10" with
            // no decimals.
            TPG_Step_Minutes.Text = "" + longvalueDec1;

        }

        /// <summary>
        /// Sets the parity and stop bit boxes from the register whose number is held in the
        /// serialportsettings field.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables(serialportsettings);      // moved dependable on a firmware version
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes portattributes;
            Int64 portvalue = mStatus.GetInt64(ValueSelection.PresentValue, out portattributes, ValueTransformation.EngineeringUnits);
            // Only the low two bits set the parity: 1 is Even, 2 is Odd and 0 is None, whatever
            // the stop bit 0x04 holds. A value of 3 leaves the parity text unchanged.
            if ((portvalue & 0x03) == 1)
            {
                Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((portvalue & 0x03) == 2)
            {
                Cb_Settings_SerialPort_Parity.Text = "Odd";
            }
            if ((portvalue & 0x03) == 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "None";
            }
            // The stop bit setting follows bit 0x04 alone, the bit the stop-bits handler writes.
            // One of these two branches always runs, so the stop bit text is always set.
            if ((portvalue & 0x04) > 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((portvalue & 0x04) == 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }
        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place, at indices 54-65, 66-77, 78-89, 90-101,
        /// 102-113, 114-125 and 126-137. Each block holds six pairs, and the pairs are ordered
        /// ascending by their first (even-index) entry, with the second entry moving along with it.
        /// SCHEDULE needs at least 138 entries.
        /// </summary>
        private void sortprogram()
        {
            //0 Day of Week  //reg.70
            //1 Setting      //reg.71
            //2 Temp         //reg.72
            //3 Time         //reg.73
            for (int i = 1; i < 11; i++)
            {
                // Both counters also step inside the loop body. The outer loop therefore runs five
                // passes (i = 1, 3, 5, 7, 9), and the inner loop visits a = 54, 56, 58, 60, 62,
                // comparing each pair with the next. Five bubble passes are enough to order six
                // pairs.
                for (int a = 54; a < 64; a++)
                {
                    // The comparison is strict, so pairs with equal keys keep their order. For
                    // example, (700, 5) at 54-55 and (600, 3) at 56-57 become (600, 3) and (700,
                    // 5).
                    if (SCHEDULE[a] > SCHEDULE[a + 2])
                    {
                        Int64 savea = SCHEDULE[a + 2];
                        Int64 aa = SCHEDULE[a + 3];
                        SCHEDULE[a + 2] = SCHEDULE[a];
                        SCHEDULE[a] = savea;
                        SCHEDULE[a + 3] = SCHEDULE[a + 1];
                        SCHEDULE[a + 1] = aa;
                    }
                    a++;
                }
                i++;
            }
            for (int b = 1; b < 11; b++)
            {
                // This is the same pass for the block 66-77. Each later loop differs only in its
                // start index, which moves 12 entries further each time.
                for (int bb = 66; bb < 76; bb++)
                {
                    if (SCHEDULE[bb] > SCHEDULE[bb + 2])
                    {
                        Int64 saveb = SCHEDULE[bb + 2];
                        Int64 bbb = SCHEDULE[bb + 3];
                        SCHEDULE[bb + 2] = SCHEDULE[bb];
                        SCHEDULE[bb] = saveb;
                        SCHEDULE[bb + 3] = SCHEDULE[bb + 1];
                        SCHEDULE[bb + 1] = bbb;
                    }
                    bb++;
                }
                b++;
            }
            for (int c = 1; c < 11; c++)
            {
                for (int cc = 78; cc < 88; cc++)
                {
                    if (SCHEDULE[cc] > SCHEDULE[cc + 2])
                    {
                        Int64 savec = SCHEDULE[cc + 2];
                        Int64 ccc = SCHEDULE[cc + 3];
                        SCHEDULE[cc + 2] = SCHEDULE[cc];
                        SCHEDULE[cc] = savec;
                        SCHEDULE[cc + 3] = SCHEDULE[cc + 1];
                        SCHEDULE[cc + 1] = ccc;
                    }
                    cc++;
                }
                c++;
            }
            for (int d = 1; d < 11; d++)
            {
                for (int dd = 90; dd < 100; dd++)
                {
                    if (SCHEDULE[dd] > SCHEDULE[dd + 2])
                    {
                        Int64 saved = SCHEDULE[dd + 2];
                        Int64 ddd = SCHEDULE[dd + 3];
                        SCHEDULE[dd + 2] = SCHEDULE[dd];
                        SCHEDULE[dd] = saved;
                        SCHEDULE[dd + 3] = SCHEDULE[dd + 1];
                        SCHEDULE[dd + 1] = ddd;
                    }
                    dd++;
                }
                d++;
            }
            for (int e = 1; e < 11; e++)
            {
                for (int ee = 102; ee < 112; ee++)
                {
                    if (SCHEDULE[ee] > SCHEDULE[ee + 2])
                    {
                        Int64 savee = SCHEDULE[ee + 2];
                        Int64 eee = SCHEDULE[ee + 3];
                        SCHEDULE[ee + 2] = SCHEDULE[ee];
                        SCHEDULE[ee] = savee;
                        SCHEDULE[ee + 3] = SCHEDULE[ee + 1];
                        SCHEDULE[ee + 1] = eee;
                    }
                    ee++;
                }
                e++;
            }
            for (int x = 1; x < 11; x++)
            {
                for (int xx = 114; xx < 124; xx++)
                {
                    if (SCHEDULE[xx] > SCHEDULE[xx + 2])
                    {
                        Int64 savex = SCHEDULE[xx + 2];
                        Int64 xxx = SCHEDULE[xx + 3];
                        SCHEDULE[xx + 2] = SCHEDULE[xx];
                        SCHEDULE[xx] = savex;
                        SCHEDULE[xx + 3] = SCHEDULE[xx + 1];
                        SCHEDULE[xx + 1] = xxx;
                    }
                    xx++;
                }
                x++;
            }
            for (int y = 1; y < 11; y++)
            {
                // The last block reads up to SCHEDULE[137] when yy is 134.
                for (int yy = 126; yy < 136; yy++)
                {
                    if (SCHEDULE[yy] > SCHEDULE[yy + 2])
                    {
                        Int64 savey = SCHEDULE[yy + 2];
                        Int64 yyy = SCHEDULE[yy + 3];
                        SCHEDULE[yy + 2] = SCHEDULE[yy];
                        SCHEDULE[yy] = savey;
                        SCHEDULE[yy + 3] = SCHEDULE[yy + 1];
                        SCHEDULE[yy + 1] = yyy;
                    }
                    yy++;
                }
                y++;
            }

        }
        /// <summary>
        /// Writes the value 1 to the register whose number is held in statusLSB. It also leaves the
        /// shared field longvalue set to 1.
        /// </summary>
        private void iniceprom()
        {
            longvalue = 1;
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes eepromattributes;
            // This read serves only to obtain eepromattributes. No UpdateItem runs before it, and
            // its value is replaced on the next line.
            Int64 writevalue = mStatus.GetInt64(ValueSelection.PresentValue, out eepromattributes, ValueTransformation.EngineeringUnits);
            writevalue = longvalue;
            // The value is staged as ValueToWrite on mStatus together with the attributes from the
            // read above.
            mStatus.SetInt64Value(ValueSelection.ValueToWrite, writevalue, eepromattributes, ValueTransformation.EngineeringUnits);
            mDriver.WriteItem(mStatusItem);
        }
        #endregion Functions
    }
}
