/*
 * Reads registers one at a time through the driver and copies each value onto this form's display
 * controls and text boxes. Every read uses the same three steps in the same order: pass a register
 * selector to CreateAndRegisterVariables, refresh mStatusItem with mDriver.UpdateItem, then read
 * the last received value from mStatus with GetInt64. The shared mStatus and mStatusItem fields
 * therefore carry each value from the call that selects it to the line that reads it.
 * readTPUserPattern fills three symbol words on each of five user-pattern displays from fixed
 * selectors 184 to 198. Each readTPRemoteN reads one remote channel's value, decimal-place
 * settings, three symbol words, minimum, maximum and step into that channel's controls, with
 * signed values scaled by 1/100 and shown to two decimals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.Graphs;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Display_V2;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0216 : Form
    {
        /// <summary>
        /// Fills the three symbol words of each of the five user-pattern displays by reading
        /// fifteen consecutive selectors in order. A word's selector is 184, plus three times the
        /// pattern's zero-based index, plus the word number; for example, word 1 of
        /// display_V2_UserPattern3 is 184 + 3*2 + 1 = 191. The attributes returned in result are
        /// not examined, so whatever GetInt64 returns is written to the display.
        /// </summary>
        private void readTPUserPattern()
        {
            long longWord;
            RuntimeValueAttributes result;
            // Each block keeps the order select, update, read: GetInt64 asks for
            // ValueSelection.LastReceived, so it depends on the UpdateItem call just before it
            // having run for the selector passed here.
            CreateAndRegisterVariables(184);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // The allow mask is written as 0xFFFF, all sixteen bits, ahead of the word itself; the
            // word is assigned as the full long that was read, with no masking to 16 bits.
            display_V2_UserPattern1.SymbolRegisterAllow0 = 0xFFFF;
            display_V2_UserPattern1.SymbolRegister0 = longWord;
            CreateAndRegisterVariables(185);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern1.SymbolRegisterAllow1 = 0xFFFF;
            display_V2_UserPattern1.SymbolRegister1 = longWord;
            CreateAndRegisterVariables(186);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern1.SymbolRegisterAllow2 = 0xFFFF;
            display_V2_UserPattern1.SymbolRegister2 = longWord;

            // Selectors 187 to 189 feed the second pattern display; each later group of three
            // moves up by three, ending at 198 for the fifth.
            CreateAndRegisterVariables(187);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern2.SymbolRegisterAllow0 = 0xFFFF;
            display_V2_UserPattern2.SymbolRegister0 = longWord;
            CreateAndRegisterVariables(188);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern2.SymbolRegisterAllow1 = 0xFFFF;
            display_V2_UserPattern2.SymbolRegister1 = longWord;
            CreateAndRegisterVariables(189);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern2.SymbolRegisterAllow2 = 0xFFFF;
            display_V2_UserPattern2.SymbolRegister2 = longWord;

            CreateAndRegisterVariables(190);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern3.SymbolRegisterAllow0 = 0xFFFF;
            display_V2_UserPattern3.SymbolRegister0 = longWord;
            CreateAndRegisterVariables(191);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern3.SymbolRegisterAllow1 = 0xFFFF;
            display_V2_UserPattern3.SymbolRegister1 = longWord;
            CreateAndRegisterVariables(192);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern3.SymbolRegisterAllow2 = 0xFFFF;
            display_V2_UserPattern3.SymbolRegister2 = longWord;

            CreateAndRegisterVariables(193);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern4.SymbolRegisterAllow0 = 0xFFFF;
            display_V2_UserPattern4.SymbolRegister0 = longWord;
            CreateAndRegisterVariables(194);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern4.SymbolRegisterAllow1 = 0xFFFF;
            display_V2_UserPattern4.SymbolRegister1 = longWord;
            CreateAndRegisterVariables(195);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern4.SymbolRegisterAllow2 = 0xFFFF;
            display_V2_UserPattern4.SymbolRegister2 = longWord;

            CreateAndRegisterVariables(196);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern5.SymbolRegisterAllow0 = 0xFFFF;
            display_V2_UserPattern5.SymbolRegister0 = longWord;
            CreateAndRegisterVariables(197);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern5.SymbolRegisterAllow1 = 0xFFFF;
            display_V2_UserPattern5.SymbolRegister1 = longWord;
            CreateAndRegisterVariables(198);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_V2_UserPattern5.SymbolRegisterAllow2 = 0xFFFF;
            display_V2_UserPattern5.SymbolRegister2 = longWord;
        }




        /// <summary>
        /// Reads remote channel 1 in a fixed order: value, decimal-place settings, three symbol
        /// words, minimum, maximum and step, each through the selector held in the matching field.
        /// The value is converted before the decimal-place word is read because it is only written
        /// to Tb_Rem1_Value inside the decimal-place checks further down.
        /// </summary>
        private void readTPRemote1()
        {
            short shortWordS;
            long longWord;
            double DoubleV;
            RuntimeValueAttributes result;
            //Value
            CreateAndRegisterVariables(this.remote1);
            mDriver.UpdateItem(mStatusItem);
            // Casting to short keeps the low 16 bits of the reading as a signed number, so a raw
            // 0xFF38 becomes -200.
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // ~shortWordS + 1 is the two's-complement negation, done in int, and dividing by
            // -100.0 flips the sign back, so the result is the signed reading divided by 100: -200
            // gives 200 / -100.0 = -2.00, and 1234 gives 12.34. Because the arithmetic is in int,
            // -32768 becomes 32768 without overflow and yields -327.68.
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            //decimal places
            CreateAndRegisterVariables(this.decplaces4);
            mDriver.UpdateItem(mStatusItem);
            // The decimal-place word packs two settings: bits 0 to 3 feed the show-place box and
            // bits 8 to 11 the set-place box. For 0x0102, the show place becomes 2 and the set
            // place 1.
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);

            // Only nibble values 0, 1 and 2 are handled; any other value leaves Tb_Rem1_ShowPlace
            // with its previous text.
            if ((longWord & 0x000F) == 0x0000) { Tb_Rem1_ShowPlace.Text = "0"; }
            if ((longWord & 0x000F) == 0x0001) { Tb_Rem1_ShowPlace.Text = "1"; }
            if ((longWord & 0x000F) == 0x0002) { Tb_Rem1_ShowPlace.Text = "2"; }

            // Tb_Rem1_Value is updated only when bits 8 to 11 hold 0, 1 or 2, and it is always
            // formatted with two decimals, whatever set place was read. For other nibble values,
            // both the value box and the set-place box keep their old text.
            if ((longWord & 0x0F00) == 0x0000) { Tb_Rem1_SetPlace.Text = "0"; Tb_Rem1_Value.Text = string.Format("{0:F2}", DoubleV); }
            if ((longWord & 0x0F00) == 0x0100) { Tb_Rem1_SetPlace.Text = "1"; Tb_Rem1_Value.Text = string.Format("{0:F2}", DoubleV); }
            if ((longWord & 0x0F00) == 0x0200) { Tb_Rem1_SetPlace.Text = "2"; Tb_Rem1_Value.Text = string.Format("{0:F2}", DoubleV); }

            //symbols register 0 - 16b
            CreateAndRegisterVariables(this.remote1symbols0);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // As with the user patterns, each symbol word gets an allow mask of all sixteen bits,
            // and the unmasked long is assigned to display_Remote1.
            display_Remote1.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote1.SymbolRegister0 = longWord;

            //symbols register 1 - 16b
            CreateAndRegisterVariables(this.remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote1.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote1.SymbolRegister1 = longWord;

            //symbols register 2 - 16b
            CreateAndRegisterVariables(this.remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote1.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote1.SymbolRegister2 = longWord;


            //Min
            CreateAndRegisterVariables(this.minremote1);
            mDriver.UpdateItem(mStatusItem);
            // Minimum and maximum use the same 16-bit signed conversion and 1/100 scale as the
            // value, so a raw 0x03E8 (1000) shows as 10.00.
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            Tb_Rem1_Min.Text = string.Format("{0:F2}", DoubleV);

            //Max
            CreateAndRegisterVariables(this.maxremote1);
            mDriver.UpdateItem(mStatusItem);
            // Max is decoded exactly like min; a negative limit such as raw 0xFC18, which is -1000
            // as a short, shows as -10.00.
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            Tb_Rem1_Max.Text = string.Format("{0:F2}", DoubleV);

            //Step
            CreateAndRegisterVariables(this.step2);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // Remote 1's step sits in the high byte of the word read for step2: masking with
            // 0xFF00 and shifting right by 8 turns 0x1905 into 0x19 = 25, shown as 0.25. The step
            // is unsigned, from 0.00 to 2.55.
            DoubleV = Convert.ToDouble((longWord & 0xFF00) >> 8) / (100.0);
            Tb_Rem1_Step.Text = string.Format("{0:F2}", DoubleV);
        }

        /// <summary>
        /// Reads remote channel 2 in the same order and layout as readTPRemote1, using the remote2,
        /// decplaces5, remote2 symbol, minremote2, maxremote2 and step3 selectors. It differs in
        /// how the value is converted and in taking the step from the low byte.
        /// </summary>
        private void readTPRemote2()
        {
            short shortWordS;
            long longWord;
            double DoubleV;
            RuntimeValueAttributes result;
            //Value
            CreateAndRegisterVariables(this.remote2);
            mDriver.UpdateItem(mStatusItem);
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // Adding 1 twice gives -s + 1, so the division yields s/100 - 0.01, and the next line
            // adds 0.01 back. For s = 500: ~500 + 2 = -499, -499 / -100.0 = 4.99, plus 0.01 =
            // 5.00. The net figure matches remote 1's conversion, apart from floating-point error
            // in the last bits, which does not show at two decimals.
            DoubleV = Convert.ToDouble(~shortWordS + 1 + 1) / -(100.0);
            DoubleV = DoubleV + 0.01;
            //decimal places
            CreateAndRegisterVariables(this.decplaces5);
            mDriver.UpdateItem(mStatusItem);
            // decplaces5 is packed like remote 1's decimal-place word: show place in bits 0 to 3,
            // set place in bits 8 to 11.
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);

            if ((longWord & 0x000F) == 0x0000) { Tb_Rem2_ShowPlace.Text = "0"; }
            if ((longWord & 0x000F) == 0x0001) { Tb_Rem2_ShowPlace.Text = "1"; }
            if ((longWord & 0x000F) == 0x0002) { Tb_Rem2_ShowPlace.Text = "2"; }

            // As for remote 1, set-place nibbles outside 0 to 2 leave both Tb_Rem2_SetPlace and
            // Tb_Rem2_Value unchanged.
            if ((longWord & 0x0F00) == 0x0000) { Tb_Rem2_SetPlace.Text = "0"; Tb_Rem2_Value.Text = string.Format("{0:F2}", DoubleV); }
            if ((longWord & 0x0F00) == 0x0100) { Tb_Rem2_SetPlace.Text = "1"; Tb_Rem2_Value.Text = string.Format("{0:F2}", DoubleV); }
            if ((longWord & 0x0F00) == 0x0200) { Tb_Rem2_SetPlace.Text = "2"; Tb_Rem2_Value.Text = string.Format("{0:F2}", DoubleV); }

            //symbols register 0 - 16b
            CreateAndRegisterVariables(this.remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote2.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote2.SymbolRegister0 = longWord;

            //symbols register 1 - 16b
            CreateAndRegisterVariables(this.remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote2.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote2.SymbolRegister1 = longWord;

            //symbols register 2 - 16b
            CreateAndRegisterVariables(this.remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote2.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote2.SymbolRegister2 = longWord;

            //Min
            CreateAndRegisterVariables(this.minremote2);
            mDriver.UpdateItem(mStatusItem);
            // Min and max use the single-increment conversion, which gives s/100 directly without
            // the 0.01 correction applied to the value.
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            Tb_Rem2_Min.Text = string.Format("{0:F2}", DoubleV);

            //Max
            CreateAndRegisterVariables(this.maxremote2);
            mDriver.UpdateItem(mStatusItem);
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            Tb_Rem2_Max.Text = string.Format("{0:F2}", DoubleV);

            //Step
            CreateAndRegisterVariables(this.step3);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // Remote 2 takes its step from the low byte of the step3 word, so 0x1905 gives 5,
            // shown as 0.05; readTPRemote3 reads the high byte of the same word.
            DoubleV = Convert.ToDouble((longWord & 0xFF) ) / (100.0);
            Tb_Rem2_Step.Text = string.Format("{0:F2}", DoubleV);
        }

        /// <summary>
        /// Reads remote channel 3 with the same sequence and conversions as readTPRemote2. It uses
        /// the remote3, decplaces6, remote3 symbol, minremote3, maxremote3 and step3 selectors.
        /// </summary>
        private void readTPRemote3()
        {
            short shortWordS;
            long longWord;
            double DoubleV;
            RuntimeValueAttributes result;
            //Value
            CreateAndRegisterVariables(this.remote3);
            mDriver.UpdateItem(mStatusItem);
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // Same two increments followed by +0.01 as for remote 2, again netting the signed
            // reading divided by 100; for s = -250, ~(-250) + 2 = 251, 251 / -100.0 = -2.51, plus
            // 0.01 = -2.50.
            DoubleV = Convert.ToDouble(~shortWordS + 1 + 1) / -(100.0);
            DoubleV = DoubleV + 0.01;
            //decimal places
            CreateAndRegisterVariables(this.decplaces6);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);

            // Show place comes from bits 0 to 3 of the decplaces6 word; values above 2 leave the
            // box as it was.
            if ((longWord & 0x000F) == 0x0000) { Tb_Rem3_ShowPlace.Text = "0"; }
            if ((longWord & 0x000F) == 0x0001) { Tb_Rem3_ShowPlace.Text = "1"; }
            if ((longWord & 0x000F) == 0x0002) { Tb_Rem3_ShowPlace.Text = "2"; }

            if ((longWord & 0x0F00) == 0x0000) { Tb_Rem3_SetPlace.Text = "0"; Tb_Rem3_Value.Text = string.Format("{0:F2}", DoubleV); }
            if ((longWord & 0x0F00) == 0x0100) { Tb_Rem3_SetPlace.Text = "1"; Tb_Rem3_Value.Text = string.Format("{0:F2}", DoubleV); }
            if ((longWord & 0x0F00) == 0x0200) { Tb_Rem3_SetPlace.Text = "2"; Tb_Rem3_Value.Text = string.Format("{0:F2}", DoubleV); }

            //symbols register 0 - 16b
            CreateAndRegisterVariables(this.remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote3.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote3.SymbolRegister0 = longWord;

            //symbols register 1 - 16b
            CreateAndRegisterVariables(this.remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote3.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote3.SymbolRegister1 = longWord;

            //symbols register 2 - 16b
            CreateAndRegisterVariables(this.remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote3.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote3.SymbolRegister2 = longWord;

            //Min
            CreateAndRegisterVariables(this.minremote3);
            mDriver.UpdateItem(mStatusItem);
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            Tb_Rem3_Min.Text = string.Format("{0:F2}", DoubleV);

            //Max
            CreateAndRegisterVariables(this.maxremote3);
            mDriver.UpdateItem(mStatusItem);
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            Tb_Rem3_Max.Text = string.Format("{0:F2}", DoubleV);

            //Step
            CreateAndRegisterVariables(this.step3);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // Remote 3's step is the high byte of the step3 word, the counterpart of the low byte
            // used by readTPRemote2; for 0x1905 this gives 0x19 = 25, shown as 0.25.
            DoubleV = Convert.ToDouble((longWord & 0xFF00) >> 8) / (100.0);
            Tb_Rem3_Step.Text = string.Format("{0:F2}", DoubleV);
        }

        /// <summary>
        /// Reads remote channel 4 with the same sequence as readTPRemote2. It uses the remote4,
        /// decplaces7, remote4 symbol, minremote4, maxremote4 and step4 selectors.
        /// </summary>
        private void readTPRemote4()
        {
            short shortWordS;
            long longWord;
            double DoubleV;
            RuntimeValueAttributes result;
            //Value
            CreateAndRegisterVariables(this.remote4);
            mDriver.UpdateItem(mStatusItem);
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // Same two-increment conversion and 0.01 correction as remotes 2 and 3, so a raw
            // 0x0064 (100) ends as 1.00.
            DoubleV = Convert.ToDouble(~shortWordS + 1 + 1) / -(100.0);
            DoubleV = DoubleV + 0.01;
            //decimal places
            CreateAndRegisterVariables(this.decplaces7);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);

            if ((longWord & 0x000F) == 0x0000) { Tb_Rem4_ShowPlace.Text = "0"; }
            if ((longWord & 0x000F) == 0x0001) { Tb_Rem4_ShowPlace.Text = "1"; }
            if ((longWord & 0x000F) == 0x0002) { Tb_Rem4_ShowPlace.Text = "2"; }

            // Tb_Rem4_Value is written only in these three branches; a set-place nibble of 3 or
            // more leaves the previous value showing.
            if ((longWord & 0x0F00) == 0x0000) { Tb_Rem4_SetPlace.Text = "0"; Tb_Rem4_Value.Text = string.Format("{0:F2}", DoubleV); }
            if ((longWord & 0x0F00) == 0x0100) { Tb_Rem4_SetPlace.Text = "1"; Tb_Rem4_Value.Text = string.Format("{0:F2}", DoubleV); }
            if ((longWord & 0x0F00) == 0x0200) { Tb_Rem4_SetPlace.Text = "2"; Tb_Rem4_Value.Text = string.Format("{0:F2}", DoubleV); }

            //symbols register 0 - 16b
            CreateAndRegisterVariables(this.remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote4.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote4.SymbolRegister0 = longWord;

            //symbols register 1 - 16b
            CreateAndRegisterVariables(this.remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote4.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote4.SymbolRegister1 = longWord;

            //symbols register 2 - 16b
            CreateAndRegisterVariables(this.remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            display_Remote4.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote4.SymbolRegister2 = longWord;

            //Min
            CreateAndRegisterVariables(this.minremote4);
            mDriver.UpdateItem(mStatusItem);
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // The 16-bit signed reading is scaled by 1/100 as for the other channels, so the
            // limits range from -327.68 to 327.67.
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            Tb_Rem4_Min.Text = string.Format("{0:F2}", DoubleV);

            //Max
            CreateAndRegisterVariables(this.maxremote4);
            mDriver.UpdateItem(mStatusItem);
            shortWordS = (short)mStatus.GetInt64(ValueSelection.LastReceived, out result);
            DoubleV = Convert.ToDouble(~shortWordS + 1) / -(100.0);
            Tb_Rem4_Max.Text = string.Format("{0:F2}", DoubleV);

            //Step
            CreateAndRegisterVariables(this.step4);
            mDriver.UpdateItem(mStatusItem);
            longWord = mStatus.GetInt64(ValueSelection.LastReceived, out result);
            // Remote 4's step is the low byte of the step4 word, read as 0 to 255 and shown as
            // 0.00 to 2.55; 0x1905 gives 0.05.
            DoubleV = Convert.ToDouble((longWord & 0x00FF)) / (100.0);
            Tb_Rem4_Step.Text = string.Format("{0:F2}", DoubleV);
        }
    }
}
