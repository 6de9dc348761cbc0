/*
 * Reads a series of 16-bit PLC registers one at a time and shows them in the form's text boxes and
 * symbol displays. Every read has the same three steps. CreateAndRegisterVariables is called with
 * an address, mDriver.UpdateItem is called on the shared mStatusItem, and mStatus.GetInt64 is read
 * with ValueSelection.Synchronized. All reads share these fields, so each value is taken before
 * the next address is registered. readTPUserPattern copies fifteen consecutive registers into five
 * user-pattern displays, three slots each. The four readTPRemote methods each read a signed value,
 * a decimal-places word, three symbol registers, a minimum, a maximum and a step, and write the
 * numbers as two-decimal text.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{    /// <summary>
    /// This form shows and modifies parameters of TP.
    /// </summary>
    public partial class FormUIxxxBL_fw_0221 : Form
    {
        //fw_0221
        /// <summary>
        /// This procedure reads the user symbol patterns of TP.
        /// </summary>
        private void readTPUserPattern()
        {
            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(184);
            // The update sits between the registration and the read in every block. The same steps
            // repeat for addresses 184 to 198 in ascending order, one register per block.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attributes;
            // The full 64-bit result goes into i without masking or a short cast, so the display
            // gets the raw register. i is reused by every block below.
            Int64 i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // Each display slot gets the allow mask 0xffff, all sixteen bits, just before its
            // register value. Every slot in this method uses the same mask.
            display_V2_UserPattern1.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern1.SymbolRegister0 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(185);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern1.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern1.SymbolRegister1 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(186);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern1.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern1.SymbolRegister2 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(187);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // Addresses map as 184 + 3 × (pattern number − 1) + slot. For example, pattern 2 slot
            // 0 is 184 + 3 + 0 = 187, and addresses 187 to 189 fill display_V2_UserPattern2.
            display_V2_UserPattern2.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern2.SymbolRegister0 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(188);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern2.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern2.SymbolRegister1 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(189);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern2.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern2.SymbolRegister2 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(190);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern3.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern3.SymbolRegister0 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(191);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern3.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern3.SymbolRegister1 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(192);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern3.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern3.SymbolRegister2 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(193);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern4.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern4.SymbolRegister0 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(194);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern4.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern4.SymbolRegister1 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(195);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern4.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern4.SymbolRegister2 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(196);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // Pattern 5 slot 0 is 184 + 12 + 0 = 196. Slot 2 at 198 ends the run.
            display_V2_UserPattern5.SymbolRegisterAllow0 = 0xffff;
            display_V2_UserPattern5.SymbolRegister0 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(197);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern5.SymbolRegisterAllow1 = 0xffff;
            display_V2_UserPattern5.SymbolRegister1 = i;

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(198);
            mDriver.UpdateItem(mStatusItem);
            i = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_V2_UserPattern5.SymbolRegisterAllow2 = 0xffff;
            display_V2_UserPattern5.SymbolRegister2 = i;
        }
        //fw_0221
        /// <summary>
        /// This procedure reads the value of TP remote1.
        /// </summary>
        private void readTPRemote1()
        {
            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(remote1);
            // Each value below uses the same register, update, read order, one address at a time,
            // through the shared mStatusItem and mStatus.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attributes;
            // The cast to short keeps only the low 16 bits and treats them as signed, then widens
            // to int. A raw 0xFF9C becomes -100, and a raw 250 stays 250.
            int readValue = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // ~readValue + 1 is the two's complement negation, -readValue, and dividing by -100
            // cancels the sign, giving readValue / 100. For example, 250 gives -250 / -100 = 2.50,
            // and -100 gives -1.00. The negation is done in int, so -32768 becomes 32768 without
            // overflow and yields -327.68.
            double value = Convert.ToDouble(~readValue + 1) / (-100);

            CreateAndRegisterVariables(decplaces4);
            mDriver.UpdateItem(mStatusItem);
            Int64 TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // The low nibble of the word selects the show-places text, and only 0, 1 and 2 are
            // handled. Any other nibble leaves Tb_Rem1_ShowPlace with its previous text. For a
            // word 0x0102 the low nibble is 2.
            if ((TestByte & 0x000F) == 0x0000)
                Tb_Rem1_ShowPlace.Text = "0"; 
            if ((TestByte & 0x000F) == 0x0001)
                Tb_Rem1_ShowPlace.Text = "1"; 
            if ((TestByte & 0x000F) == 0x0002)
                Tb_Rem1_ShowPlace.Text = "2"; 

            // Bits 8 to 11 select the set-places text, so the word 0x0102 masks to 0x0100 and
            // gives "1". The value text is written only inside these three cases, so a nibble
            // above 2 also leaves Tb_Rem1_Value unchanged.
            if ((TestByte & 0x0F00) == 0x0000)
            {
                Tb_Rem1_SetPlace.Text = "0"; 
                 // The value always gets two decimals, whatever the set-places nibble.
                 // ToString("F2") follows the current culture, and string.Format returns that text
                 // unchanged because it holds no format items.
                 Tb_Rem1_Value.Text = string.Format(value.ToString("F2"));
            }
            if ((TestByte & 0x0F00) == 0x0100)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = string.Format(value.ToString("F2"));
            }
            if ((TestByte & 0x0F00) == 0x0200)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = string.Format(value.ToString("F2"));
            }

            // The three symbol registers fill slots 0 to 2 of display_Remote1. TestByte is reused
            // and holds the raw 64-bit result, without the short cast used for signed values.
            CreateAndRegisterVariables(remote1symbols0);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote1.SymbolRegisterAllow0 = 0xffff;
            display_Remote1.SymbolRegister0 = TestByte;

            CreateAndRegisterVariables(remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote1.SymbolRegisterAllow1 = 0xffff;
            display_Remote1.SymbolRegister1 = TestByte;

            CreateAndRegisterVariables(remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote1.SymbolRegisterAllow2 = 0xffff;
            display_Remote1.SymbolRegister2 = TestByte;


            // The limits use the same short cast and negate-then-divide conversion as the value. A
            // raw 0xFC18 reads as -1000 and shows as -10.00.
            CreateAndRegisterVariables(minremote1);
            mDriver.UpdateItem(mStatusItem);
            int TestByte2 = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            double SetpointMin = Convert.ToDouble(~TestByte2 + 1) / (-100);
            Tb_Rem1_Min.Text = string.Format(SetpointMin.ToString("F2"));
            
            // The maximum takes the same path. TestByte2 is reused only after Tb_Rem1_Min has been
            // written.
            CreateAndRegisterVariables(maxremote1);
            mDriver.UpdateItem(mStatusItem);
            TestByte2 = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            double SetpointMax = Convert.ToDouble(~TestByte2 + 1) / (-100);
            Tb_Rem1_Max.Text = string.Format(SetpointMax.ToString("F2"));

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(step2);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // The step comes from the high byte of the step2 register, read unsigned. A word
            // 0x3205 masks to 0x3200, shifts to 0x32 = 50 and shows as 0.50, and the low byte
            // plays no part.
            double step = Convert.ToDouble((TestByte & 0xFF00) >> 8) / 100;
            Tb_Rem1_Step.Text = string.Format(step.ToString("F2"));
        }
        /// <summary>
        /// This procedure reads the value of TP remote2.
        /// </summary>
        private void readTPRemote2()
        {
            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(remote2);
            // This method follows readTPRemote1's order and layout, using remote2, decplaces5, the
            // remote2 symbol and limit registers, and step3.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attributes;
            int readValue = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // ~readValue + 2 equals -readValue + 1, so the result is (1 − readValue) / -100 +
            // 0.01, which equals readValue / 100 up to floating-point rounding. For example, 250
            // gives -249 / -100 = 2.49, plus 0.01 = 2.50. The F2 format hides any tiny rounding
            // left over.
            double value = Convert.ToDouble(~readValue + 2) / (-100) + 0.01;

            CreateAndRegisterVariables(decplaces5);
            mDriver.UpdateItem(mStatusItem);
            Int64 TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // Only low-nibble values 0 to 2 change Tb_Rem2_ShowPlace. Others keep its previous
            // text.
            if ((TestByte & 0x000F) == 0x0000)
                Tb_Rem2_ShowPlace.Text = "0";
            if ((TestByte & 0x000F) == 0x0001)
                Tb_Rem2_ShowPlace.Text = "1";
            if ((TestByte & 0x000F) == 0x0002)
                Tb_Rem2_ShowPlace.Text = "2";

            // Tb_Rem2_Value is written only when bits 8 to 11 hold 0, 1 or 2.
            if ((TestByte & 0x0F00) == 0x0000)
            {
                Tb_Rem2_SetPlace.Text = "0";
                Tb_Rem2_Value.Text = string.Format(value.ToString("F2"));
            }
            if ((TestByte & 0x0F00) == 0x0100)
            {
                Tb_Rem2_SetPlace.Text = "1";
                Tb_Rem2_Value.Text = string.Format(value.ToString("F2"));
            }
            if ((TestByte & 0x0F00) == 0x0200)
            {
                Tb_Rem2_SetPlace.Text = "2";
                Tb_Rem2_Value.Text = string.Format(value.ToString("F2"));
            }

            // The three raw symbol registers go to slots 0 to 2 of display_Remote2, each with the
            // full allow mask.
            CreateAndRegisterVariables(remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote2.SymbolRegisterAllow0 = 0xffff;
            display_Remote2.SymbolRegister0 = TestByte;

            CreateAndRegisterVariables(remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote2.SymbolRegisterAllow1 = 0xffff;
            display_Remote2.SymbolRegister1 = TestByte;

            CreateAndRegisterVariables(remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote2.SymbolRegisterAllow2 = 0xffff;
            display_Remote2.SymbolRegister2 = TestByte;

            // The limits use the +1 form of the conversion with no 0.01 offset. Both forms give
            // raw / 100.
            CreateAndRegisterVariables(minremote2);
            mDriver.UpdateItem(mStatusItem);
            int TestByte2 = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            double SetpointMin = Convert.ToDouble(~TestByte2 + 1) / (-100);
            Tb_Rem2_Min.Text = string.Format(SetpointMin.ToString("F2"));

            CreateAndRegisterVariables(maxremote2);
            mDriver.UpdateItem(mStatusItem);
            TestByte2 = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            double SetpointMax = Convert.ToDouble(~TestByte2 + 1) / (-100);
            Tb_Rem2_Max.Text = string.Format(SetpointMax.ToString("F2"));

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // The step here is the low byte of step3, so a word 0x3205 gives 0x05 = 5 and shows
            // 0.05. readTPRemote3 takes the high byte of this same register.
            double step = Convert.ToDouble((TestByte & 0x00FF)) / 100;
            Tb_Rem2_Step.Text = string.Format(step.ToString("F2"));
        }
        /// <summary>
        /// This procedure reads the value of TP remote3.
        /// </summary>
        private void readTPRemote3()
        {
            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(remote3);
            // This method uses the same sequence as the other remotes, with remote3, decplaces6,
            // the remote3 symbol and limit registers, and step3.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attributes;
            int readValue = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // The conversion matches readTPRemote2. For example, raw -100 gives ~(-100) + 2 = 101,
            // then 101 / -100 = -1.01, plus 0.01 = -1.00.
            double value = Convert.ToDouble(~readValue + 2) / (-100) + 0.01;

            // decplaces6 holds show places in the low nibble and set places in bits 8 to 11,
            // handled as for the other remotes.
            CreateAndRegisterVariables(decplaces6);
            mDriver.UpdateItem(mStatusItem);
            Int64 TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            if ((TestByte & 0x000F) == 0x0000)
                Tb_Rem3_ShowPlace.Text = "0";
            if ((TestByte & 0x000F) == 0x0001)
                Tb_Rem3_ShowPlace.Text = "1";
            if ((TestByte & 0x000F) == 0x0002)
                Tb_Rem3_ShowPlace.Text = "2";

            // A set-places nibble other than 0, 1 or 2 leaves both Tb_Rem3_SetPlace and
            // Tb_Rem3_Value as they were.
            if ((TestByte & 0x0F00) == 0x0000)
            {
                Tb_Rem3_SetPlace.Text = "0";
                Tb_Rem3_Value.Text = string.Format(value.ToString("F2"));
            }
            if ((TestByte & 0x0F00) == 0x0100)
            {
                Tb_Rem3_SetPlace.Text = "1";
                Tb_Rem3_Value.Text = string.Format(value.ToString("F2"));
            }
            if ((TestByte & 0x0F00) == 0x0200)
            {
                Tb_Rem3_SetPlace.Text = "2";
                Tb_Rem3_Value.Text = string.Format(value.ToString("F2"));
            }

            // The symbols for display_Remote3 come from three registers, stored raw and unmasked.
            CreateAndRegisterVariables(remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote3.SymbolRegisterAllow0 = 0xffff;
            display_Remote3.SymbolRegister0 = TestByte;

            CreateAndRegisterVariables(remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote3.SymbolRegisterAllow1 = 0xffff;
            display_Remote3.SymbolRegister1 = TestByte;

            CreateAndRegisterVariables(remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote3.SymbolRegisterAllow2 = 0xffff;
            display_Remote3.SymbolRegister2 = TestByte;

            // In the limit conversion, a raw 500 gives ~500 + 1 = -500, then -500 / -100 = 5.00.
            CreateAndRegisterVariables(minremote3);
            mDriver.UpdateItem(mStatusItem);
            int TestByte2 = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            double SetpointMin = Convert.ToDouble(~TestByte2 + 1) / (-100);
            Tb_Rem3_Min.Text = string.Format(SetpointMin.ToString("F2"));

            CreateAndRegisterVariables(maxremote3);
            mDriver.UpdateItem(mStatusItem);
            TestByte2 = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            double SetpointMax = Convert.ToDouble(~TestByte2 + 1) / (-100);
            Tb_Rem3_Max.Text = string.Format(SetpointMax.ToString("F2"));

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(step3);
              mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // The step is the high byte of step3, the same register whose low byte readTPRemote2
            // shows. A word 0x3205 shows 0.50 here.
            double step = Convert.ToDouble((TestByte & 0xFF00) >> 8) / 100;
            Tb_Rem3_Step.Text = string.Format(step.ToString("F2"));
        }
        /// <summary>
        /// This procedure reads the value of TP remote4.
        /// </summary>
        private void readTPRemote4()
        {
            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(remote4);
            // This method repeats the sequence for remote 4, with remote4, decplaces7, the remote4
            // symbol and limit registers, and step4.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Attributes;
            int readValue = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // The conversion matches readTPRemote2 and readTPRemote3. For example, raw 0 gives ~0
            // + 2 = 1, then 1 / -100 = -0.01, plus 0.01 = 0.00.
            double value = Convert.ToDouble(~readValue + 2) / (-100)+0.01;

            // decplaces7 holds both digit counts for remote 4. A value outside 0 to 2 in either
            // nibble leaves the matching text boxes unchanged.
            CreateAndRegisterVariables(decplaces7);
            mDriver.UpdateItem(mStatusItem);
            Int64 TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            if ((TestByte & 0x000F) == 0x0000)
                Tb_Rem4_ShowPlace.Text = "0";
            if ((TestByte & 0x000F) == 0x0001)
                Tb_Rem4_ShowPlace.Text = "1";
            if ((TestByte & 0x000F) == 0x0002)
                Tb_Rem4_ShowPlace.Text = "2";

            if ((TestByte & 0x0F00) == 0x0000)
            {
                Tb_Rem4_SetPlace.Text = "0";
                Tb_Rem4_Value.Text = string.Format(value.ToString("F2"));
            }
            if ((TestByte & 0x0F00) == 0x0100)
            {
                Tb_Rem4_SetPlace.Text = "1";
                Tb_Rem4_Value.Text = string.Format(value.ToString("F2"));
            }
            if ((TestByte & 0x0F00) == 0x0200)
            {
                Tb_Rem4_SetPlace.Text = "2";
                Tb_Rem4_Value.Text = string.Format(value.ToString("F2"));
            }

            // Three raw symbol registers go to slots 0 to 2 of display_Remote4, each with the
            // 0xffff allow mask.
            CreateAndRegisterVariables(remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote4.SymbolRegisterAllow0 = 0xffff;
            display_Remote4.SymbolRegister0 = TestByte;

            CreateAndRegisterVariables(remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote4.SymbolRegisterAllow1 = 0xffff;
            display_Remote4.SymbolRegister1 = TestByte;

            CreateAndRegisterVariables(remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            display_Remote4.SymbolRegisterAllow2 = 0xffff;
            display_Remote4.SymbolRegister2 = TestByte;

            // The limits are read with the short cast, so register values above 0x7FFF show as
            // negative. For example, 0x8000 shows as -327.68.
            CreateAndRegisterVariables(minremote4);
            mDriver.UpdateItem(mStatusItem);
            int TestByte2 = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            double SetpointMin = Convert.ToDouble(~TestByte2 + 1) / (-100);
            Tb_Rem4_Min.Text = string.Format(SetpointMin.ToString("F2"));

            CreateAndRegisterVariables(maxremote4);
            mDriver.UpdateItem(mStatusItem);
            TestByte2 = (short)mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            double SetpointMax = Convert.ToDouble(~TestByte2 + 1) / (-100);
            Tb_Rem4_Max.Text = string.Format(SetpointMax.ToString("F2"));

            //Register the variable and its address in PLC (for read task)
            CreateAndRegisterVariables(step4);
            mDriver.UpdateItem(mStatusItem);
            TestByte = mStatus.GetInt64(ValueSelection.Synchronized, out Attributes);
            // The step is the low byte of step4, read unsigned and divided by 100. The largest
            // possible step is 0xFF = 255, shown as 2.55.
            double step = Convert.ToDouble((TestByte & 0x00FF)) / 100;
            Tb_Rem4_Step.Text = string.Format(step.ToString("F2"));
        }

    }
}
