/*
 * Reads device settings over Modbus and fills the form's remote-display, CO2 and backlight
 * controls from them. Every value is fetched the same way: CreateAndRegisterVariables is given a
 * register field or number, mDriver.UpdateItem(mStatusItem) is called, then mStatus.GetInt64 is
 * read in ModBus format. The raw result is decoded with masks, shifts, sign casts and a divide by
 * 100 into textbox text or combo box selections. The four remote readers differ only in the
 * registers and controls they use and in which byte of a step register they take. readTPCO2 and
 * readBacklight store reads in the class fields longvalue and attributes and set allowwrite to
 * true as their last step; the remote readers use locals and leave allowwrite alone.
 */
#region Using directives

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0207 : Form
	{
        /// <summary>
        /// Fills the Remote 1 controls from seven separate reads: selected value, decimal places,
        /// three symbol registers, min, max and step. Each read reuses the single
        /// mStatusItem/mStatus pair, so each value is decoded right after its own GetInt64 call,
        /// before the next CreateAndRegisterVariables call.
        /// </summary>
        private void readTPRemote1()
        {   // remote1 sel
            CreateAndRegisterVariables(remote1);

            // UpdateItem is called between selecting the register and calling GetInt64 on every
            // read in this file, so the value taken from mStatus follows the refresh.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            // The Int16 cast keeps only the low 16 bits and treats them as signed, so a raw 0xFF38
            // becomes -200 rather than 65336.
            Int16 remote1sel = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // ~x+1 is the two's complement negation of x (computed as int, so -32768 does not
            // overflow), and dividing by -100 flips the sign back: the result is x/100. Example: x
            // = -200 gives ~x = 199, plus 1 is 200, and 200 / -100 = -2.00.
            Double value0 = Convert.ToDouble(~remote1sel+1) / -100.0 ;

             // decplaces
            CreateAndRegisterVariables(decplaces4);

            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // The low nibble of the decimal-places register is the shown-places count; only 0, 1
            // and 2 are handled, and any other value leaves Tb_Rem1_ShowPlace unchanged.
            if ((longvalue & 0xf) ==0)
            {
                Tb_Rem1_ShowPlace.Text = "0";
            }

            if ((longvalue & 0xf) == 1)
            {
                Tb_Rem1_ShowPlace.Text = "1";
            }

            if ((longvalue & 0xf) == 2)
            {
                Tb_Rem1_ShowPlace.Text = "2";
            }

            // Bits 8 to 11 hold the set-places count. The value text is written only when these
            // bits are 0, 0x100 or 0x200, and it is always formatted with two decimals whatever
            // the count. Example: 0x0102 gives ShowPlace "2" and SetPlace "1".
            if ((longvalue & 0xf00) == 0)
            {
                Tb_Rem1_SetPlace.Text = "0";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", value0);
            }

            if ((longvalue & 0xf00) == 0x100)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = string.Format("{0:F2}",value0);
            }

            if ((longvalue & 0xf00) == 0x200)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", value0);
            }

            // symbols1
            CreateAndRegisterVariables(remote1symbols0);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);

            // The allow mask is set to all 16 bits before each symbol register is assigned to the
            // display control, so every bit of the read value is passed on.
            display_Remote1.SymbolRegisterAllow0 = 0xffff;
            display_Remote1.SymbolRegister0 = longvalue;

            // symbols2
            CreateAndRegisterVariables(remote1symbols1);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            display_Remote1.SymbolRegisterAllow1 = 0xffff;
            display_Remote1.SymbolRegister1 = longvalue;
            
            // symbols3
            CreateAndRegisterVariables(remote1symbols2);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            display_Remote1.SymbolRegisterAllow2 = 0xffff;
            display_Remote1.SymbolRegister2 = longvalue;

            // min
            CreateAndRegisterVariables(minremote1);

            mDriver.UpdateItem(mStatusItem);
            // Min and max use the same signed 16-bit decode as the selected value, here widened to
            // long before the negation; raw 0x0064 shows "1.00".
            long value2 = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            Double value1 = Convert.ToDouble(~value2 + 1) / -100.0;
            Tb_Rem1_Min.Text = string.Format("{0:F2}", value1);

            // max
            CreateAndRegisterVariables(maxremote1);

            mDriver.UpdateItem(mStatusItem);
            long value4 = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            Double value3 = Convert.ToDouble(~value4 + 1) / -100.0;
            Tb_Rem1_Max.Text = string.Format("{0:F2}", value3);

            // step
            CreateAndRegisterVariables(step2);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // Only the high byte of step2 is used here, as an unsigned 0 to 255 value scaled to
            // 0.00 to 2.55. Example: 0x0A32 gives 0x0A = 10, shown as "0.10".
            Double value5 = Convert.ToDouble((longvalue & 0xff00) >> 8) /  100.0;
            Tb_Rem1_Step.Text = string.Format("{0:F2}", value5);
        }

        /// <summary>
        /// Same sequence as readTPRemote1, but for Remote 2's registers and controls. The step
        /// comes from the low byte of step3, whose high byte belongs to Remote 3.
        /// </summary>
        private void readTPRemote2()
        {
            // remote2 sel
            CreateAndRegisterVariables(remote2);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            Int16 remote1sel = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // ~x+2 equals -x+1, so dividing by -100 gives x/100 - 0.01, and the added 0.01 brings
            // it back to x/100. Example: x = 250 gives -249, then 2.49, then 2.50. Any
            // floating-point residue disappears in the F2 format.
            Double value0 = Convert.ToDouble(~remote1sel + 2) / -100.0 + 0.01;

            // decplaces
            CreateAndRegisterVariables(decplaces5);

            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // Values of the low nibble other than 0 to 2 leave the Remote 2 shown-places text as
            // it was.
            if ((longvalue & 0xf) == 0)
            {
                Tb_Rem2_ShowPlace.Text = "0";
            }

            if ((longvalue & 0xf) == 1)
            {
                Tb_Rem2_ShowPlace.Text = "1";
            }

            if ((longvalue & 0xf) == 2)
            {
                Tb_Rem2_ShowPlace.Text = "2";
            }

            // If bits 8 to 11 are not 0, 1 or 2, neither the set-places nor the value textbox is
            // updated for Remote 2.
            if ((longvalue & 0xf00) == 0)
            {
                Tb_Rem2_SetPlace.Text = "0";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", value0);
            }

            if ((longvalue & 0xf00) == 0x100)
            {
                Tb_Rem2_SetPlace.Text = "1";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", value0);
            }

            if ((longvalue & 0xf00) == 0x200)
            {
                Tb_Rem2_SetPlace.Text = "2";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", value0);
            }

            // symbols1
            CreateAndRegisterVariables(remote2symbols0);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);

            // The three symbol registers are assigned in order 0, 1, 2 to display_Remote2, each
            // after its allow mask is opened to 0xffff.
            display_Remote2.SymbolRegisterAllow0 = 0xffff;
            display_Remote2.SymbolRegister0 = longvalue;

            // symbols2
            CreateAndRegisterVariables(remote2symbols1);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            display_Remote2.SymbolRegisterAllow1 = 0xffff;
            display_Remote2.SymbolRegister1 = longvalue;

            // symbols3
            CreateAndRegisterVariables(remote2symbols2);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            display_Remote2.SymbolRegisterAllow2 = 0xffff;
            display_Remote2.SymbolRegister2 = longvalue;

            // min
            CreateAndRegisterVariables(minremote2);

            mDriver.UpdateItem(mStatusItem);
            // Signed decode as for Remote 1; raw 0xFF9C is -100 and shows "-1.00".
            long value2 = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            Double value1 = Convert.ToDouble(~value2 + 1) / -100.0;
            Tb_Rem2_Min.Text = string.Format("{0:F2}", value1);

            // max
            CreateAndRegisterVariables(maxremote2);

            mDriver.UpdateItem(mStatusItem);
            long value4 = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            Double value3 = Convert.ToDouble(~value4 + 1) / -100.0;
            Tb_Rem2_Max.Text = string.Format("{0:F2}", value3);

            // step
            CreateAndRegisterVariables(step3);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // The low byte of step3 is Remote 2's step. Example: 0x0A32 gives 0x32 = 50, shown as
            // "0.50".
            Double value5 = Convert.ToDouble(longvalue & 0xff) / 100.0;
            Tb_Rem2_Step.Text = string.Format("{0:F2}", value5);
        }

        /// <summary>
        /// Remote 3 reader, structured like the other remote readers. It reads step3 again and
        /// takes the high byte, the part Remote 2 ignores.
        /// </summary>
        private void readTPRemote3()
        {
            // remote3 sel
            CreateAndRegisterVariables(remote3);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            Int16 remote1sel = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // Same decode as Remote 2: (-x+1)/-100 + 0.01 gives x/100, so raw -5 shows "-0.05".
            Double value0 = Convert.ToDouble(~remote1sel + 2) / -100.0 + 0.01;

            // decplaces
            CreateAndRegisterVariables(decplaces6);

            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // Decimal-places decoding identical to the other remotes, using decplaces6.
            if ((longvalue & 0xf) == 0)
            {
                Tb_Rem3_ShowPlace.Text = "0";
            }

            if ((longvalue & 0xf) == 1)
            {
                Tb_Rem3_ShowPlace.Text = "1";
            }

            if ((longvalue & 0xf) == 2)
            {
                Tb_Rem3_ShowPlace.Text = "2";
            }

            // An unhandled set-places value leaves Tb_Rem3_Value showing whatever it held before.
            if ((longvalue & 0xf00) == 0)
            {
                Tb_Rem3_SetPlace.Text = "0";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", value0);
            }

            if ((longvalue & 0xf00) == 0x100)
            {
                Tb_Rem3_SetPlace.Text = "1";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", value0);
            }

            if ((longvalue & 0xf00) == 0x200)
            {
                Tb_Rem3_SetPlace.Text = "2";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", value0);
            }

            // symbols1
            CreateAndRegisterVariables(remote3symbols0);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);

            // Symbol registers for Remote 3 go to display_Remote3 with the full 16-bit allow mask.
            display_Remote3.SymbolRegisterAllow0 = 0xffff;
            display_Remote3.SymbolRegister0 = longvalue;

            // symbols2
            CreateAndRegisterVariables(remote3symbols1);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            display_Remote3.SymbolRegisterAllow1 = 0xffff;
            display_Remote3.SymbolRegister1 = longvalue;

            // symbols3
            CreateAndRegisterVariables(remote3symbols2);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            display_Remote3.SymbolRegisterAllow2 = 0xffff;
            display_Remote3.SymbolRegister2 = longvalue;

            // min
            CreateAndRegisterVariables(minremote3);

            mDriver.UpdateItem(mStatusItem);
            // Min and max are signed hundredths; 0x7FFF is the largest, shown as "327.67".
            long value2 = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            Double value1 = Convert.ToDouble(~value2 + 1) / -100.0;
            Tb_Rem3_Min.Text = string.Format("{0:F2}", value1);

            // max
            CreateAndRegisterVariables(maxremote3);

            mDriver.UpdateItem(mStatusItem);
            long value4 = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            Double value3 = Convert.ToDouble(~value4 + 1) / -100.0;
            Tb_Rem3_Max.Text = string.Format("{0:F2}", value3);

            // step
            CreateAndRegisterVariables(step3);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // The high byte of the shared step3 register is Remote 3's step. With 0x0A32 this is
            // 10, shown as "0.10", while Remote 2 shows "0.50".
            Double value5 = Convert.ToDouble((longvalue & 0xff00) >> 8) / 100.0;
            Tb_Rem3_Step.Text = string.Format("{0:F2}", value5);
        }

        /// <summary>
        /// Remote 4 reader, structured like the others. It takes the step from the low byte of
        /// step4.
        /// </summary>
        private void readTPRemote4()
        {
            // remote4 sel
            CreateAndRegisterVariables(remote4);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes valueAttributes;
            Int16 remote1sel = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // Signed hundredths decode by the same ~x+2 and +0.01 steps as Remotes 2 and 3.
            Double value0 = Convert.ToDouble(~remote1sel + 2) / -100.0 + 0.01;

            // decplaces
            CreateAndRegisterVariables(decplaces7);

            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // The low nibble gives the shown places and bits 8 to 11 the set places; values other
            // than 0 to 2 change nothing.
            if ((longvalue & 0xf) == 0)
            {
                Tb_Rem4_ShowPlace.Text = "0";
            }

            if ((longvalue & 0xf) == 1)
            {
                Tb_Rem4_ShowPlace.Text = "1";
            }

            if ((longvalue & 0xf) == 2)
            {
                Tb_Rem4_ShowPlace.Text = "2";
            }

            if ((longvalue & 0xf00) == 0)
            {
                Tb_Rem4_SetPlace.Text = "0";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", value0);
            }

            if ((longvalue & 0xf00) == 0x100)
            {
                Tb_Rem4_SetPlace.Text = "1";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", value0);
            }

            if ((longvalue & 0xf00) == 0x200)
            {
                Tb_Rem4_SetPlace.Text = "2";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", value0);
            }

            // symbols1
            CreateAndRegisterVariables(remote4symbols0);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);

            // The full allow mask is applied before each of the three Remote 4 symbol registers is
            // assigned.
            display_Remote4.SymbolRegisterAllow0 = 0xffff;
            display_Remote4.SymbolRegister0 = longvalue;

            // symbols2
            CreateAndRegisterVariables(remote4symbols1);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            display_Remote4.SymbolRegisterAllow1 = 0xffff;
            display_Remote4.SymbolRegister1 = longvalue;

            // symbols3
            CreateAndRegisterVariables(remote4symbols2);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            display_Remote4.SymbolRegisterAllow2 = 0xffff;
            display_Remote4.SymbolRegister2 = longvalue;

            // min
            CreateAndRegisterVariables(minremote4);

            mDriver.UpdateItem(mStatusItem);
            // Min and max read as signed 16-bit values divided by 100.
            long value2 = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            Double value1 = Convert.ToDouble(~value2 + 1) / -100.0;
            Tb_Rem4_Min.Text = string.Format("{0:F2}", value1);

            // max
            CreateAndRegisterVariables(maxremote4);

            mDriver.UpdateItem(mStatusItem);
            long value4 = (Int16)mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            Double value3 = Convert.ToDouble(~value4 + 1) / -100.0;
            Tb_Rem4_Max.Text = string.Format("{0:F2}", value3);

            // step
            CreateAndRegisterVariables(step4);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out valueAttributes);
            // The low byte of step4, 0 to 255, is shown as 0.00 to 2.55.
            Double value5 = Convert.ToDouble(longvalue & 0xff) / 100.0;
            Tb_Rem4_Step.Text = string.Format("{0:F2}", value5);
        }

        /// <summary>
        /// Fills the CO2 tab from numbered registers. It writes into the class fields longvalue and
        /// attributes instead of locals, and sets allowwrite to true only after every CO2 control
        /// has been filled.
        /// </summary>
        private void readTPCO2()
        {
            // CO2set
            CreateAndRegisterVariables(69);

            mDriver.UpdateItem(mStatusItem);
            // Registers 69, 201 and 202 are shown as unsigned whole numbers with no decimals.
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            Double value1 = Convert.ToDouble(longvalue);
            Tb_CO2_CO2set.Text = string.Format("{0:F0}", value1);

            // 100%CO2
            CreateAndRegisterVariables(201);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            Double value2 = Convert.ToDouble(longvalue);
            Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", value2);

            // 0%CO2
            CreateAndRegisterVariables(202);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            Double value3 = Convert.ToDouble(longvalue);
            Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", value3);

            // CO2corr
            CreateAndRegisterVariables(203);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            // The CO2 correction is cast to Int16 so that 0xFFFB shows as -5. It is converted with
            // Convert.ToString, so it uses the current culture's default number format instead of
            // F0.
            Double value4 = Convert.ToDouble((Int16)longvalue);
            Tb_CO2_CO2corr.Text = Convert.ToString(value4);

            // OperationMode
            CreateAndRegisterVariables(22);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            // Only bit 5 (value 32) of register 22 is tested. When it is set the mode shows "ppm";
            // otherwise it shows "%".
            if ((longvalue & 32) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }

            //DO1settings and CO2Hysteresis
            CreateAndRegisterVariables(5);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            // The low byte of register 5 is the hysteresis, 0 to 255; masking happens before the
            // Int16 cast, so it never turns negative.
            Double value5 = Convert.ToDouble((Int16)(longvalue & 0xff));
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(value5);
            // The high byte of register 5 selects the DO1 mode text: 0 to 3 are mapped, and any
            // other value leaves the combo text unchanged. Example: 0x0214 gives hysteresis 20 and
            // "Thermostat".
            if ((longvalue & 0xff00) >> 8 == 0)
            {
                Cb_CO2_DO1settings.Text = "Remote";
            }
            else if ((longvalue & 0xff00) >> 8 == 1)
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

            //Co2calib
            CreateAndRegisterVariables(199);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            Double value6 = Convert.ToDouble(longvalue);
            Tb_CO2_CO2calib.Text = string.Format("{0:F0}", value6);
            // allowwrite is raised only here, after the final CO2 register has been shown.
            allowwrite = true;
        }

        /// <summary>
        /// Fills the backlight tab from registers 208 to 211. Like readTPCO2, it uses the class
        /// fields longvalue and attributes for the first read and ends by setting allowwrite.
        /// </summary>
        private void readBacklight()
        {
            // BLMode
            CreateAndRegisterVariables(208);

            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            // Bits 0 to 3 of register 208 each choose index 1 (bit set) or 0 (clear) on one combo
            // box, so each box must hold at least two items. Example: 0x05 gives Mode 1, LCD 0,
            // Knob 1, Afterglow 0.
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

            if ((longvalue & 0x04) > 0)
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
            
            // LCD intensity
            CreateAndRegisterVariables(209);

            mDriver.UpdateItem(mStatusItem);
            long registerValue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            // The low byte of register 209 feeds the "Hight" intensity box and the high byte the
            // "Low" box. Example: 0x1E64 gives 100 and 30.
            Double valueLCDHigh = Convert.ToDouble(registerValue & 0xff);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", valueLCDHigh);
            Double valueLCDLow = Convert.ToDouble((registerValue & 0xff00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", valueLCDLow);

            // Knob intensity
            CreateAndRegisterVariables(210);

            mDriver.UpdateItem(mStatusItem);
            registerValue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            // Register 210 is split the same way for the knob: the low byte is the high intensity
            // and the high byte the low intensity.
            Double valueKnobHigh = Convert.ToDouble(registerValue & 0xff);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", valueKnobHigh);
            Double valueKnobLow = Convert.ToDouble((registerValue & 0xff00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", valueKnobLow);

            // Afterglow time
            CreateAndRegisterVariables(211);

            mDriver.UpdateItem(mStatusItem);
            registerValue = mStatus.GetInt64(ValueSelection.ModBusFormat, out attributes);
            // In register 211, the low byte is the LCD afterglow time and the high byte the knob
            // afterglow time, both unsigned 0 to 255.
            Double valueLCD = Convert.ToDouble(registerValue & 0xff);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", valueLCD);
            Double valueKnob = Convert.ToDouble((registerValue & 0xff00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", valueKnob);
            // As in readTPCO2, allowwrite becomes true only after all backlight controls are set.
            allowwrite = true;
        }
    }
}
