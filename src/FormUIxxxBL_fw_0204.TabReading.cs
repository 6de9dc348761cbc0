/*
 * Reads configuration registers from a device through mDriver and shows them on the form. Four
 * near-identical routines fill the remote 1 to 4 fields (value, decimal places, symbol registers,
 * min, max and step), and the other routines fill the CO2, backlight and TPG sections. Every value
 * is fetched by the same sequence: CreateAndRegisterVariables with a register, then
 * mDriver.UpdateItem on mStatusItem, then mStatus.GetInt64 in presentation form. Many registers
 * pack several fields, which are pulled apart with masks and shifts. Signed 16-bit values come
 * from casting to Int16, and hundredths are divided by 100. The CO2, backlight and TPG readers
 * leave allowwrite set to true when they finish.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0204 : Form
    {

        #region "BACnet remot 1"

        /// <summary>
        /// Fills the remote 1 fields in a fixed order. Keep each GetInt64 directly after its own
        /// CreateAndRegisterVariables and UpdateItem calls, because every read goes through the
        /// same mStatusItem and mStatus.
        /// </summary>
        private void readTPRemote1()
        {
            CreateAndRegisterVariables(remote1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            // The 64-bit reading is cut to its low 16 bits and read as signed, so 65436 (0xFF9C)
            // becomes -100. In the default unchecked context the cast wraps rather than throwing.
            Int16 uploffset = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // ~x + 1 is -x in two's complement and is computed as int, so -32768 does not
            // overflow. Dividing by -100 then gives x/100. Example: x = -100 gives 100 / -100 =
            // -1.00, and x = 2150 gives 21.50.
            double uploffsetvalue = Convert.ToDouble(~uploffset + 1) / -100;
            CreateAndRegisterVariables(decplaces4);
            mDriver.UpdateItem(mStatusItem);
            // This register packs two fields. The low nibble (mask 15) holds the shown decimal
            // places, and bits 8 to 11 (mask 3840, 0x0F00) hold the set decimal places. Example:
            // 0x0201 shows 1 and sets 2.
            long longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // Only 0, 1 and 2 are matched. Any other nibble leaves the text box as it was.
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
            // The value text is written only inside these branches, so a set-places field outside
            // 0 to 2 leaves both the set-places and value boxes unchanged. The value is formatted
            // with two decimals whichever branch matches.
            if ((longvalue & 3840) == 0x0000)
            {
                Tb_Rem1_SetPlace.Text = "0";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            if ((longvalue & 3840) == 0x0100)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            if ((longvalue & 3840) == 0x0200)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            CreateAndRegisterVariables(remote1symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // The allow mask is assigned before the register value and opens all 16 bits. The same
            // pair is repeated for symbol registers 1 and 2.
            display_Remote1.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote1.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote1.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote1.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote1.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote1.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote1);
            mDriver.UpdateItem(mStatusItem);
            // Min and max use the same Int16 cast and the same ~x + 1 over -100 as the value, so a
            // raw 0xFE0C (-500) shows as -5.00.
            Int16 min = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double minvalue = Convert.ToDouble(~min + 1) / -100;
            Tb_Rem1_Min.Text = string.Format("{0:F2}", minvalue);

            CreateAndRegisterVariables(maxremote1);
            mDriver.UpdateItem(mStatusItem);
            Int16 max = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double maxvalue = Convert.ToDouble(~max + 1) / -100;
            Tb_Rem1_Max.Text = string.Format("{0:F2}", maxvalue);

            CreateAndRegisterVariables(step2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // The step sits in the high byte and is computed as (value & 0xFF00) >> 8 over 100, so
            // 0x0A05 gives 10 and shows 0.10. Remotes 2 and 4 take the low byte of their step
            // registers instead.
            double stepvalue = Convert.ToDouble((longvalue & 0xFF00) >> 8) / 100;
            Tb_Rem1_Step.Text = string.Format("{0:F2}", stepvalue);

        }
        #endregion
        #region "BACnet remot 2"

        /// <summary>
        /// Same flow as remote 1 with the remote 2 registers and controls. Only the value
        /// arithmetic and the step byte differ.
        /// </summary>
        private void readTPRemote2()
        {
            CreateAndRegisterVariables(remote2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            Int16 uploffset = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // ~x + 2 equals 1 - x. Over -100 that is (x - 1)/100, and adding 0.01 brings it back
            // to x/100, give or take floating-point rounding. Example: x = 2150 gives -2149 / -100
            // = 21.49, plus 0.01 = 21.50.
            double uploffsetvalue = Convert.ToDouble(~uploffset + 2) / -100 + 0.01;
            CreateAndRegisterVariables(decplaces5);
            mDriver.UpdateItem(mStatusItem);
            // Same packing as decplaces4: the low nibble holds the shown places and bits 8 to 11
            // the set places.
            long longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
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
            // As with remote 1, the value box changes only when the set-places field is 0, 1 or 2.
            if ((longvalue & 3840) == 0x0000)
            {
                Tb_Rem2_SetPlace.Text = "0";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            if ((longvalue & 3840) == 0x0100)
            {
                Tb_Rem2_SetPlace.Text = "1";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            if ((longvalue & 3840) == 0x0200)
            {
                Tb_Rem2_SetPlace.Text = "2";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            // Symbol registers 0 to 2 each get a full 0xFFFF allow mask before their value.
            CreateAndRegisterVariables(remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote2.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote2.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote2.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote2.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote2.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote2.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote2);
            mDriver.UpdateItem(mStatusItem);
            // Min and max keep the ~x + 1 form used for remote 1, not the +2 / +0.01 form used for
            // this remote's value. Both forms reduce to the signed raw value over 100.
            Int16 min = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double minvalue = Convert.ToDouble(~min + 1) / -100;
            Tb_Rem2_Min.Text = string.Format("{0:F2}", minvalue);

            CreateAndRegisterVariables(maxremote2);
            mDriver.UpdateItem(mStatusItem);
            Int16 max = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double maxvalue = Convert.ToDouble(~max + 1) / -100;
            Tb_Rem2_Max.Text = string.Format("{0:F2}", maxvalue);

            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // Here the step comes from the low byte, so 0x0A05 gives 5 and shows 0.05. Bits above
            // the low byte are ignored.
            double stepvalue = Convert.ToDouble((longvalue) & 0xFF) / 100;
            Tb_Rem2_Step.Text = string.Format("{0:F2}", stepvalue);

        }
        #endregion
        #region "BACnet remot 3"

        /// <summary>
        /// Same flow as remote 2, with the remote 3 registers and controls.
        /// </summary>
        private void readTPRemote3()
        {
            CreateAndRegisterVariables(remote3);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            Int16 uploffset = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // Same arithmetic as remote 2, giving the signed raw value over 100. Example: x = -250
            // gives 251 / -100 = -2.51, plus 0.01 = -2.50.
            double uploffsetvalue = Convert.ToDouble(~uploffset + 2) / -100 + 0.01;
            // decplaces6 uses the same nibble layout as the other decimal-place registers.
            CreateAndRegisterVariables(decplaces6);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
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
            if ((longvalue & 3840) == 0x0000)
            {
                Tb_Rem3_SetPlace.Text = "0";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            if ((longvalue & 3840) == 0x0100)
            {
                Tb_Rem3_SetPlace.Text = "1";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            if ((longvalue & 3840) == 0x0200)
            {
                Tb_Rem3_SetPlace.Text = "2";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            CreateAndRegisterVariables(remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote3.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote3.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote3.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote3.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote3.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote3.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote3);
            mDriver.UpdateItem(mStatusItem);
            Int16 min = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double minvalue = Convert.ToDouble(~min + 1) / -100;
            Tb_Rem3_Min.Text = string.Format("{0:F2}", minvalue);

            CreateAndRegisterVariables(maxremote3);
            mDriver.UpdateItem(mStatusItem);
            Int16 max = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double maxvalue = Convert.ToDouble(~max + 1) / -100;
            Tb_Rem3_Max.Text = string.Format("{0:F2}", maxvalue);

            // This reads the same step3 register as remote 2 but takes its high byte, so one
            // register supplies both steps from its two halves. Example: 0x0A05 gives 0.05 for
            // remote 2 and 0.10 here.
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double stepvalue = Convert.ToDouble((longvalue & 0xFF00) >> 8) / 100;
            Tb_Rem3_Step.Text = string.Format("{0:F2}", stepvalue);

        }
        #endregion
        #region "BACnet remot 4"

        /// <summary>
        /// Same flow as remote 2, with the remote 4 registers and controls.
        /// </summary>
        private void readTPRemote4()
        {
            CreateAndRegisterVariables(remote4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            Int16 uploffset = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // The value is the signed raw value over 100, as in remotes 2 and 3.
            double uploffsetvalue = Convert.ToDouble(~uploffset + 2) / -100 + 0.01;
            CreateAndRegisterVariables(decplaces7);
            mDriver.UpdateItem(mStatusItem);
            long longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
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
            if ((longvalue & 3840) == 0x0000)
            {
                Tb_Rem4_SetPlace.Text = "0";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            if ((longvalue & 3840) == 0x0100)
            {
                Tb_Rem4_SetPlace.Text = "1";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            if ((longvalue & 3840) == 0x0200)
            {
                Tb_Rem4_SetPlace.Text = "2";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", uploffsetvalue);
            }
            CreateAndRegisterVariables(remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote4.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote4.SymbolRegister0 = longvalue;

            CreateAndRegisterVariables(remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote4.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote4.SymbolRegister1 = longvalue;

            CreateAndRegisterVariables(remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            display_Remote4.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote4.SymbolRegister2 = longvalue;

            CreateAndRegisterVariables(minremote4);
            mDriver.UpdateItem(mStatusItem);
            Int16 min = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double minvalue = Convert.ToDouble(~min + 1) / -100;
            Tb_Rem4_Min.Text = string.Format("{0:F2}", minvalue);

            CreateAndRegisterVariables(maxremote4);
            mDriver.UpdateItem(mStatusItem);
            Int16 max = (Int16)mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double maxvalue = Convert.ToDouble(~max + 1) / -100;
            Tb_Rem4_Max.Text = string.Format("{0:F2}", maxvalue);

            CreateAndRegisterVariables(step4);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // The step is the low byte over 100, as for remote 2. For example, 0x0019 shows 0.25.
            double stepvalue = Convert.ToDouble((longvalue) & 0xFF) / 100;
            Tb_Rem4_Step.Text = string.Format("{0:F2}", stepvalue);

        }
        #endregion
        #region "BACnet CO2"

        /// <summary>
        /// Reads the CO2 settings. Unlike the remote readers, it stores into the shared attributes
        /// and longvalue fields rather than locals, so other members see the last value it read.
        /// </summary>
        private void readTPCO2()
        {
            CreateAndRegisterVariables(69);
            mDriver.UpdateItem(mStatusItem);
            long regdata = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            // Registers 69, 201 and 202 are shown as whole numbers without scaling, so a raw 800
            // shows as 800.
            double readvalue = Convert.ToDouble(regdata);
            Tb_CO2_CO2set.Text = string.Format("{0:F0}", readvalue);

            CreateAndRegisterVariables(201);
            mDriver.UpdateItem(mStatusItem);
            long regdata1 = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            double readvalue1 = Convert.ToDouble(regdata1);
            Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", readvalue1);

            CreateAndRegisterVariables(202);
            mDriver.UpdateItem(mStatusItem);
            long regdata2 = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            double readvalue2 = Convert.ToDouble(regdata2);
            Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", readvalue2);

            CreateAndRegisterVariables(203);
            mDriver.UpdateItem(mStatusItem);
            long regdata3 = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            // Register 203 is read as signed 16-bit, so 65526 shows as -10.
            Int16 readvalue3 = (Int16)regdata3;
            Tb_CO2_CO2corr.Text = Convert.ToString(readvalue3);
            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);

            // Only bit 5 (0x20) of register 22 is used. When set the box shows ppm; when clear it
            // shows %.
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            if ((longvalue & 0x20) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }
            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            // Register 5 packs two bytes: the low byte (0 to 255) is the hysteresis, and the high
            // byte picks the DO1 setting. Example: 0x0214 shows hysteresis 20 and Thermostat.
            Int16 data = (Int16)(longvalue & 0xFF);
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(data);

            // High-byte values 0 to 3 map to the four labels. Any other value leaves the combo box
            // text unchanged.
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
            // allowwrite is set only after every CO2 control has been filled.
            allowwrite = true;
        }
        #endregion
        #region "BACnet Backlight"

        /// <summary>
        /// Reads backlight registers 208 to 211 in order, filling the four mode combo boxes first
        /// and then the intensity and afterglow boxes.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(208);
            mDriver.UpdateItem(mStatusItem);
            // Bits 0 to 3 of register 208 control the mode, LCD, knob and afterglow combo boxes.
            // Each bit selects index 1 when set and 0 when clear. Example: 0x5 selects 1 for mode
            // and knob, and 0 for LCD and afterglow.
            longvalue = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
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

            CreateAndRegisterVariables(209);
            mDriver.UpdateItem(mStatusItem);
            long value209 = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            // Registers 209 to 211 each hold two byte-wide values from 0 to 255. The low byte goes
            // to the first box and the high byte to the second. Example: 0x3264 shows 100 and 50.
            double readvalue209part1 = Convert.ToDouble(value209 & 255);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", readvalue209part1);
            double readvalue209part2 = Convert.ToDouble((value209 & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", readvalue209part2);

            CreateAndRegisterVariables(210);
            mDriver.UpdateItem(mStatusItem);
            long value210 = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            double readvalue210part1 = Convert.ToDouble(value210 & 255);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", readvalue210part1);
            double readvalue210part2 = Convert.ToDouble((value210 & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", readvalue210part2);

            CreateAndRegisterVariables(211);
            mDriver.UpdateItem(mStatusItem);
            long value211 = mStatus.GetInt64(ValueSelection.Presentation, out attributes, ValueTransformation.ForwardIfPossible);
            double readvalue211part1 = Convert.ToDouble(value211 & 255);
            // Register 211 is split between LCD and knob: the low byte goes to the LCD afterglow
            // box and the high byte to the knob afterglow box.
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", readvalue211part1);
            double readvalue211part2 = Convert.ToDouble((value211 & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", readvalue211part2);
            // allowwrite is turned on only after all backlight controls are filled.
            allowwrite = true;
        }
        #endregion
        #region "BACnet TPG"

        /// <summary>
        /// Reads the TPG settings from registers 22, 46, 47, 55 and 59, with register 55 read twice
        /// for two different fields.
        /// </summary>
        private void readTPG()
        {
            // allowwrite is held false while the radio buttons are set and turned back on right
            // after them, before the numeric reads.
            allowwrite = false;
            CreateAndRegisterVariables(22);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrs;
            long regdata = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // Bit 2 (0x4) checks Presence and bit 3 (0x8) checks DayNight. When both bits are set,
            // the third test also checks Analog, and it runs last. With neither bit set, no radio
            // button is changed.
            if ((regdata & 0x0004) > 0)
            {
                Rb_TPG_Presence.Checked = true;
            }
            if ((regdata & 0x0008) > 0)
            {
                Rb_TPG_DayNight.Checked = true;
            }
            // The single & on the two bool results evaluates both sides. With bools it gives the
            // same result as &&.
            if ((regdata & 0x0004) > 0 & (regdata & 0x0008) > 0)
            {
                Rb_TPG_Analog.Checked = true;
            }
            allowwrite = true;
            /////////////////////////minvalue
            CreateAndRegisterVariables(46);
            mDriver.UpdateItem(mStatusItem);
            long data = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // Registers 46 and 47 hold hundredths, so a raw 150 shows as 1.50.
            double minvalueset = Convert.ToDouble(data) / 100;
            Tb_TPG_MinTime.Text = string.Format("{0:F2}", minvalueset);
            /////////////////////////maxvalue
            CreateAndRegisterVariables(47);
            mDriver.UpdateItem(mStatusItem);
            long data1 = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            double maxvalueset = Convert.ToDouble(data1) / 100;
            Tb_TPG_MaxTime.Text = string.Format("{0:F2}", maxvalueset);
            /////////////////////////decplaces
            CreateAndRegisterVariables(55);
            mDriver.UpdateItem(mStatusItem);
            // Register 55 is read here for its low nibble, the decimal places 0 to 2, and any
            // other value leaves the box unchanged. It is read again below for its high byte.
            regdata = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            if ((regdata & 15) == 0)
            {
                Tb_TPG_TimeDecPlaces.Text = "0";
            }
            if ((regdata & 15) == 1)
            {
                Tb_TPG_TimeDecPlaces.Text = "1";
            }
            if ((regdata & 15) == 2)
            {
                Tb_TPG_TimeDecPlaces.Text = "2";
            }
            /////////////////////////step
            CreateAndRegisterVariables(59);
            mDriver.UpdateItem(mStatusItem);
            regdata = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // The step is the high byte of register 59 over 100, so 0x1900 shows 0.25.
            double minuteStep = Convert.ToDouble((regdata & 0xFF00) >> 8) / 100;
            Tb_TPG_TimeStep.Text = string.Format("{0:F2}", minuteStep);
            /////////////////////////StepTime
            CreateAndRegisterVariables(55);
            mDriver.UpdateItem(mStatusItem);
            regdata = mStatus.GetInt64(ValueSelection.Presentation, out attrs, ValueTransformation.ForwardIfPossible);
            // The high byte of register 55 is shown unscaled. Example: 0x0F02 shows 15 here and 2
            // decimal places above.
            double minutePause = Convert.ToDouble((regdata & 0xFF00) >> 8);
            TPG_Step_Minutes.Text = minutePause.ToString();
        }
        #endregion
    }
}
