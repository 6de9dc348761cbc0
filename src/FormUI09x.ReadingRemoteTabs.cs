/*
 * Reads 16-bit device registers through a driver and shows them as text in this form's controls
 * for four remote panels, a CO2 panel and the serial-port settings. It also sorts the weekly
 * SCHEDULE array in place and writes one value back to a register. Every read uses the same three
 * steps on shared fields: CreateAndRegisterVariables selects a register,
 * mDriver.UpdateItem(mStatusItem) refreshes it, and mStatus.GetInt64 returns its raw value, so
 * each read replaces whatever the previous one left in mStatus. Raw words are decoded by sign
 * extension, division by 100, and masks on nibbles, bytes and single bits. readTPCO2 and iniceprom
 * both use the longvalue field, and readTPCO2 sets allowwrite only at its very end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;


namespace Caldelio
{
    public partial class FormUI09x : Form
    {

        //***TPRemote1
        //read the data from driver
        private void readTPRemote1()
        {

            // Every block in this method repeats the same order on the shared mStatus item: select
            // the register, call UpdateItem, then read with GetInt64. Each block selects a new
            // register before it reads, so a block's reads depend on the
            // CreateAndRegisterVariables call at its top.
            CreateAndRegisterVariables(remote1); //status
            mDriver.UpdateItem(mStatusItem);
            // The Int16 cast below sign-extends the raw word, and ~value + 1 negates it, so
            // dividing by -100 gives value / 100. Example: raw 0xFF38 is -200, which negates to
            // 200 and gives X = -2.00; raw 0x00FA gives 2.50.
            RuntimeValueAttributes attributes;
            //get 16-bit register value
            Int16 value = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            //covert from ushort value to int value with two's complement
            Double X = Convert.ToDouble(~value + 1) / -100;

            // This register holds two place settings. Bits 0-3 choose ShowPlace and bits 8-11
            // choose SetPlace. Only 0, 1 and 2 are handled; any other nibble leaves the matching
            // text box as it was.
            CreateAndRegisterVariables(decplaces4);
            mDriver.UpdateItem(mStatusItem);
            Int64 statuscode = 0;
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);


            //display decplaces value
            if ((statuscode & 0x000F) == 0x0000)
            {
                Tb_Rem1_ShowPlace.Text = "0";
            }
            // These are separate ifs rather than else-if, but a nibble can match at most one of
            // them, so at most one text is written.
            if ((statuscode & 0x000F) == 0x0001)
            {
                Tb_Rem1_ShowPlace.Text = "1";
            }
            if ((statuscode & 0x000F) == 0x0002)
            {
                Tb_Rem1_ShowPlace.Text = "2";
            }
            // Value is always formatted with two decimals, whatever SetPlace says. It is written
            // only when bits 8-11 are 0, 1 or 2. Example: statuscode 0x0102 gives ShowPlace "1"...
            // no: it gives ShowPlace "2", SetPlace "1" and X shown with F2.
            if ((statuscode & 0x0F00) == 0x0000)
            {
                Tb_Rem1_SetPlace.Text = "0";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", X);
            }
            if ((statuscode & 0x0F00) == 0x0100)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", X);
            }
            if ((statuscode & 0x0F00) == 0x0200)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", X);
            }

            //display symbols   
            CreateAndRegisterVariables(remote1symbols0);
            // Three symbol registers are copied unchanged into display_Remote1. Each allow mask is
            // set to 0xFFFF just before its register value.
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote1.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote1.SymbolRegister0 = statuscode;
            CreateAndRegisterVariables(remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote1.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote1.SymbolRegister1 = statuscode;
            CreateAndRegisterVariables(remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote1.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote1.SymbolRegister2 = statuscode;

            //display Low value
            CreateAndRegisterVariables(minremote1);
            // The low and high limits use the same decode as X. The Int16 cast sign-extends into
            // Int64 and ~v + 1 negates, so the result is the signed raw value / 100. Example: raw
            // 0xFC18 is -1000 and shows -10.00.
            mDriver.UpdateItem(mStatusItem);
            Int64 valueMIN = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double MIN = Convert.ToDouble(~valueMIN + 1) / -100;
            Tb_Rem1_Min.Text = string.Format("{0:F2}", MIN);

            //display High value
            CreateAndRegisterVariables(maxremote1);
            mDriver.UpdateItem(mStatusItem);
            Int64 valueMAX = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double MAX = Convert.ToDouble(~valueMAX + 1) / -100;
            Tb_Rem1_Max.Text = string.Format("{0:F2}", MAX);

            //display step value
            CreateAndRegisterVariables(step2);
            // The step is the unsigned high byte of step2, divided by 100. Example: raw 0x1900
            // gives 25, which shows as 0.25; the low byte is ignored here.
            mDriver.UpdateItem(mStatusItem);
            Int64 valueSTEP = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double STEP = Convert.ToDouble((valueSTEP & 0xff00) >> 8) / 100;
            Tb_Rem1_Step.Text = string.Format("{0:F2}", STEP);

        }

        //***TPRemote2
        //read the data from driver
        private void readTPRemote2()
        {

            // The sequence is the same as in readTPRemote1, on the second remote's registers. Only
            // the decode of X and the byte used for the step differ.
            CreateAndRegisterVariables(remote2); //status
            mDriver.UpdateItem(mStatusItem);
            // Here ~value + 2 equals 1 - value, so dividing by -100 gives (value - 1) / 100, and
            // adding 0.01 brings it back to value / 100. Example: raw 250 gives -249, then 2.49,
            // then 2.50. The result matches readTPRemote1 apart from floating-point rounding.
            RuntimeValueAttributes attributes;
            //get 16-bit register value
            Int16 value = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            //covert from ushort value to int value with two's complement
            Double X = Convert.ToDouble(~value + 2) / -100 + 0.01;

            // Both place nibbles of decplaces5 are decoded exactly as for the first remote. Values
            // outside 0-2 leave the text boxes, including Tb_Rem2_Value, unchanged.
            CreateAndRegisterVariables(decplaces5);
            mDriver.UpdateItem(mStatusItem);
            Int64 statuscode = 0;
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);

            //display decplaces value
            if ((statuscode & 0x000F) == 0x0000)
            {
                Tb_Rem2_ShowPlace.Text = "0";
            }
            if ((statuscode & 0x000F) == 0x0001)
            {
                Tb_Rem2_ShowPlace.Text = "1";
            }
            if ((statuscode & 0x000F) == 0x0002)
            {
                Tb_Rem2_ShowPlace.Text = "2";
            }
            if ((statuscode & 0x0F00) == 0x0000)
            {
                Tb_Rem2_SetPlace.Text = "0";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", X);
            }
            if ((statuscode & 0x0F00) == 0x0100)
            {
                Tb_Rem2_SetPlace.Text = "1";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", X);
            }
            if ((statuscode & 0x0F00) == 0x0200)
            {
                Tb_Rem2_SetPlace.Text = "2";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", X);
            }

            //display symbols
            CreateAndRegisterVariables(remote2symbols0);
            // The three symbol registers for the second remote go to display_Remote2, each after
            // its 0xFFFF allow mask.
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote2.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote2.SymbolRegister0 = statuscode;
            CreateAndRegisterVariables(remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote2.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote2.SymbolRegister1 = statuscode;
            CreateAndRegisterVariables(remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote2.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote2.SymbolRegister2 = statuscode;

            //display Low value
            CreateAndRegisterVariables(minremote2);
            // The limits are decoded as signed raw / 100, the same as in readTPRemote1.
            mDriver.UpdateItem(mStatusItem);
            Int64 valueMIN = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double MIN = Convert.ToDouble(~valueMIN + 1) / -100;
            Tb_Rem2_Min.Text = string.Format("{0:F2}", MIN);

            //display High value
            CreateAndRegisterVariables(maxremote2);
            mDriver.UpdateItem(mStatusItem);
            Int64 valueMAX = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double MAX = Convert.ToDouble(~valueMAX + 1) / -100;
            Tb_Rem2_Max.Text = string.Format("{0:F2}", MAX);

            //display step value
            CreateAndRegisterVariables(step3);
            // The step uses the low byte of step3, and readTPRemote3 takes the high byte of the
            // same register. Example: raw 0x0A05 shows 0.05 here and 0.10 in readTPRemote3.
            mDriver.UpdateItem(mStatusItem);            
            Int64 valueSTEP = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double STEP = Convert.ToDouble(valueSTEP & 0x00ff) / 100;
            Tb_Rem2_Step.Text = string.Format("{0:F2}", STEP);

        }

        //***TPRemote3
        //read the data from driver
        private void readTPRemote3()
        {
            // This is the third remote. Its decode of X is the same as in readTPRemote2 (value /
            // 100 through ~value + 2 and + 0.01).
            CreateAndRegisterVariables(remote3); //status
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            //get 16-bit register value
            Int16 value = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            //covert from ushort value to int value with two's complement
            Double X = Convert.ToDouble(~value + 2) / -100 + 0.01;

            // The place settings come from decplaces6, with the same nibble layout and the same
            // 0-2 limit.
            CreateAndRegisterVariables(decplaces6);
            mDriver.UpdateItem(mStatusItem);
            Int64 statuscode = 0;
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);

            //display decplaces value
            if ((statuscode & 0x000F) == 0x0000)
            {
                Tb_Rem3_ShowPlace.Text = "0";
            }
            if ((statuscode & 0x000F) == 0x0001)
            {
                Tb_Rem3_ShowPlace.Text = "1";
            }
            if ((statuscode & 0x000F) == 0x0002)
            {
                Tb_Rem3_ShowPlace.Text = "2";
            }
            if ((statuscode & 0x0F00) == 0x0000)
            {
                Tb_Rem3_SetPlace.Text = "0";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", X);
            }
            if ((statuscode & 0x0F00) == 0x0100)
            {
                Tb_Rem3_SetPlace.Text = "1";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", X);
            }
            if ((statuscode & 0x0F00) == 0x0200)
            {
                Tb_Rem3_SetPlace.Text = "2";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", X);
            }

            //display symbols
            CreateAndRegisterVariables(remote3symbols0);
            // The symbol registers go to display_Remote3, each after its 0xFFFF allow mask.
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote3.SymbolRegister0 = statuscode;
            CreateAndRegisterVariables(remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote3.SymbolRegister1 = statuscode;
            CreateAndRegisterVariables(remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote3.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote3.SymbolRegister2 = statuscode;

            //display Low value
            CreateAndRegisterVariables(minremote3);
            // The limits are decoded as signed raw / 100.
            mDriver.UpdateItem(mStatusItem);
            Int64 valueMIN = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double MIN = Convert.ToDouble(~valueMIN + 1) / -100;
            Tb_Rem3_Min.Text = string.Format("{0:F2}", MIN);

            //display High value
            CreateAndRegisterVariables(maxremote3);
            mDriver.UpdateItem(mStatusItem);
            Int64 valueMAX = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double MAX = Convert.ToDouble(~valueMAX + 1) / -100;
            Tb_Rem3_Max.Text = string.Format("{0:F2}", MAX);

            //display step value
            CreateAndRegisterVariables(step3);
            // The step is the high byte of step3, divided by 100. readTPRemote2 reads the low byte
            // of this same register.
            mDriver.UpdateItem(mStatusItem);
            Int64 valueSTEP = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double STEP = Convert.ToDouble((valueSTEP & 0xff00) >> 8) / 100;
            Tb_Rem3_Step.Text = string.Format("{0:F2}", STEP);

        }

        //***TPRemote4
        //read the data from driver
        private void readTPRemote4()
        {
            // This is the fourth remote. It decodes like readTPRemote2 and readTPRemote3, on its
            // own registers, including step4.
            CreateAndRegisterVariables(remote4); //status
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            //get 16-bit register value
            Int16 value = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            //covert from ushort value to int value with two's complement
            Double X = Convert.ToDouble(~value + 2) / -100 + 0.01;

            // The place settings come from decplaces7, with bits 0-3 for ShowPlace and bits 8-11
            // for SetPlace.
            CreateAndRegisterVariables(decplaces7);
            mDriver.UpdateItem(mStatusItem);
            Int64 statuscode = 0;
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);

            //display decplaces value
            if ((statuscode & 0x000F) == 0x0000)
            {
                Tb_Rem4_ShowPlace.Text = "0";
            }
            if ((statuscode & 0x000F) == 0x0001)
            {
                Tb_Rem4_ShowPlace.Text = "1";
            }
            if ((statuscode & 0x000F) == 0x0002)
            {
                Tb_Rem4_ShowPlace.Text = "2";
            }
            if ((statuscode & 0x0F00) == 0x0000)
            {
                Tb_Rem4_SetPlace.Text = "0";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", X);
            }
            if ((statuscode & 0x0F00) == 0x0100)
            {
                Tb_Rem4_SetPlace.Text = "1";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", X);
            }
            if ((statuscode & 0x0F00) == 0x0200)
            {
                Tb_Rem4_SetPlace.Text = "2";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", X);
            }

            //display symbols 
            CreateAndRegisterVariables(remote4symbols0);
            // The symbol registers go to display_Remote4, each after its 0xFFFF allow mask.
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow0 = 0xFFFF;
            display_Remote4.SymbolRegister0 = statuscode;
            CreateAndRegisterVariables(remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote4.SymbolRegister1 = statuscode;
            CreateAndRegisterVariables(remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            display_Remote4.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote4.SymbolRegister2 = statuscode;

            //display Low value
            CreateAndRegisterVariables(minremote4);
            // The limits are decoded as signed raw / 100.
            mDriver.UpdateItem(mStatusItem);
            Int64 valueMIN = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double MIN = Convert.ToDouble(~valueMIN + 1) / -100;
            Tb_Rem4_Min.Text = string.Format("{0:F2}", MIN);

            //display High value
            CreateAndRegisterVariables(maxremote4);
            mDriver.UpdateItem(mStatusItem);
            Int64 valueMAX = (Int16)mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double MAX = Convert.ToDouble(~valueMAX + 1) / -100;
            Tb_Rem4_Max.Text = string.Format("{0:F2}", MAX);

            //display step value
            CreateAndRegisterVariables(step4);
            // The step is the high byte of step4, divided by 100, in the same way readTPRemote1
            // uses step2.
            mDriver.UpdateItem(mStatusItem);
            Int64 valueSTEP = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            Double STEP = Convert.ToDouble((valueSTEP & 0xff00) >> 8) / 100;
            Tb_Rem4_Step.Text = string.Format("{0:F2}", STEP);

        }


        //***TPCO2
        //read the data from driver
        private void readTPCO2()
        {
            //get CO2 SETPOINT
            CreateAndRegisterVariables(69); //register
            // attributes and longvalue are not declared in this method, so it uses class fields
            // for them and leaves longvalue holding the last register it read. The setpoint is
            // shown as a plain whole number with F0, with no sign extension and no scaling.
            mDriver.UpdateItem(mStatusItem);
            Int64 value = mStatus.GetInt64(0, out attributes, ValueTransformation.None);

            Double X = Convert.ToDouble(value);
            Tb_CO2_CO2set.Text = string.Format("{0:F0}", X);


            //get CO2 last calirbation
            CreateAndRegisterVariables(201); //register
            mDriver.UpdateItem(mStatusItem);
            Int64 rawHigh = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
      
            // Both calibration registers are read raw and formatted with F0, so each text is the
            // unscaled integer.
            Double high = Convert.ToDouble(rawHigh);
            Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", high);

            //get CO2 last calirbation
            CreateAndRegisterVariables(202); //register
            mDriver.UpdateItem(mStatusItem);
            Int64 rawLow = mStatus.GetInt64(0, out attributes, ValueTransformation.None);

            Double low = Convert.ToDouble(rawLow);
            Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", low);


            //get CO2 calirbation correction
            CreateAndRegisterVariables(203); //register
            mDriver.UpdateItem(mStatusItem);
            Int64 correction = mStatus.GetInt64(0, out attributes, ValueTransformation.None);

            // Casting to Int16 sign-extends the 16-bit word back into the Int64. Example: raw
            // 0xFFFB becomes -5 rather than 65531.
            correction = (Int16)correction;
            
            Tb_CO2_CO2corr.Text = Convert.ToString(correction);

            //get CO2 OperationMode
            CreateAndRegisterVariables(settings); //register
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            // Only bit 5 (0x0020) is tested. Set means "ppm"; clear means "%".
            if((longvalue & 0x0020) > 0)
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }

            //get CO2 Hysteresis and DO1 SETTINGS
            CreateAndRegisterVariables(5); //register
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            // The low byte holds the hysteresis. Masking with 0x00ff keeps it in 0 to 255, so the
            // Int16 cast never makes it negative. Example: raw 0x0214 gives hysteresis 20 and DO1
            // code 2.
            Int64 hyst = (Int16)(longvalue & 0x00ff);
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(hyst);

            // High-byte values 0 to 3 choose the DO1 text. Any other value leaves
            // Cb_CO2_DO1settings unchanged. allowwrite, set below, is reached only if every read
            // above returns without throwing.
            if(((longvalue & 0xff00)>>8) == 0)
            {
                Cb_CO2_DO1settings.Text = "Remote";
            }
            else
            {
                if(((longvalue & 0xff00) >> 8) == 1)   
                {
                    Cb_CO2_DO1settings.Text = "CO2Stat";
                }
                else
                {
                    if(((longvalue & 0xff00) >> 8) == 2)
                    {
                        Cb_CO2_DO1settings.Text = "Thermostat";
                    }
                    else
                    {
                        if(((longvalue & 0xff00) >> 8) == 3)
                        {
                            Cb_CO2_DO1settings.Text = "Hygrostat";
                        }
                    }
                }
            }

            //enable file write function
            allowwrite = true;

        }


        //***TPSettings
        //read the data from driver
        private void serialport()
        {
            // serial port settings
            CreateAndRegisterVariables(serialportsettings); //status
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // All serial flags come from this one register, read once.
            Int64 statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);

            //display serialport settings Parity
            if ((statuscode & 0x0001) > 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "Even";
            }
            if ((statuscode & 0x0010) > 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "Mark";
            }
            if ((statuscode & 0x0011) == 0)
            {
                Cb_Settings_SerialPort_Parity.Text = "None";
            }


            //display serialport settings StopBits
            if ((statuscode & 0x0002) > 0)
            {
                // The stop bits come from bit 1 alone: set means Two, clear means One. Example:
                // 0x0013 shows Mark parity and Two stop bits.
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            }
            if ((statuscode & 0x0002) == 0)
            {
                Cb_Settings_SerialPort__StopBits.Text = "One";
            }
        }


        //***TPDays
        //sort date for each day, there are 20 scroll list，from low to high

        private void sortprogram()
        {

            //monday
            for (int i = 1; i < 11; i = i + 2)
            {
                // Each day is a block of six pairs in SCHEDULE: Monday uses indices 54-65, and
                // each later day follows 12 higher, up to Sunday at 126-137. The even index of a
                // pair is its sort key, and the next index moves with it. The outer loop only
                // counts five passes (i = 1, 3, 5, 7, 9). The inner loop compares neighbouring
                // keys j and j+2, so this is a bubble sort, and five passes are enough to order
                // six pairs ascending.
                for (int j = 54; j < 64; j = j + 2)
                {

                    // The strict > leaves equal keys in place, so pairs with the same key keep
                    // their relative order.
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        // Both halves of a pair are swapped together. a and b save the later pair,
                        // its slots take the earlier pair, and the earlier slots then take a and
                        // b. Example: (30, x), (10, y) becomes (10, y), (30, x).
                        Int64 a = SCHEDULE[j + 2];
                        Int64 b = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = a;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = b;

                    }
                }
            }

            //tuesday
            for (int i = 1; i < 11; i = i + 2)
            {
                // This is the same pairwise bubble sort on Tuesday's block, indices 66-77.
                for (int j = 66; j < 76; j = j + 2)
                {

                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 a = SCHEDULE[j + 2];
                        Int64 b = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = a;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = b;

                    }
                }
            }

            //wednesday
            for (int i = 1; i < 11; i = i + 2)
            {
                // This is the same sort on Wednesday's block, indices 78-89.
                for (int j = 78; j < 88; j = j + 2)
                {

                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 a = SCHEDULE[j + 2];
                        Int64 b = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = a;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = b;

                    }
                }
            }

            //thursday
            for (int i = 1; i < 11; i = i + 2)
            {
                // This is the same sort on Thursday's block, indices 90-101.
                for (int j = 90; j < 100; j = j + 2)
                {

                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                       Int64 a = SCHEDULE[j + 2];
                        Int64 b = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = a;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = b;

                    }
                }
            }

            //friday
            for (int i = 1; i < 11; i = i + 2)
            {
                // This is the same sort on Friday's block, indices 102-113.
                for (int j = 102; j < 112; j = j + 2)
                {

                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 a = SCHEDULE[j + 2];
                        Int64 b = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = a;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = b;

                    }
                }
            }

            //saturday
            for (int i = 1; i < 11; i = i + 2)
            {
                // This is the same sort on Saturday's block, indices 114-125.
                for (int j = 114; j < 124; j = j + 2)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 a = SCHEDULE[j + 2];
                        Int64 b = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = a;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = b;

                    }
                }
            }

            //sunday
            for (int i = 1; i < 11; i = i + 2)
            {
                // This is the same sort on Sunday's block, indices 126-137. SCHEDULE therefore
                // needs at least 138 elements.
                for (int j = 126; j < 136; j = j + 2)
                {
                    if (SCHEDULE[j] > SCHEDULE[j + 2])
                    {
                        Int64 a = SCHEDULE[j + 2];
                        Int64 b = SCHEDULE[j + 3];
                        SCHEDULE[j + 2] = SCHEDULE[j];
                        SCHEDULE[j] = a;
                        SCHEDULE[j + 3] = SCHEDULE[j + 1];
                        SCHEDULE[j + 1] = b;

                    }
                }
            }
        }


        //***TPDIAG  use STATUS LSB flag
        private void iniceprom()
        {
            // longvalue is a class field that readTPCO2 also uses. This call overwrites it with 1.
            longvalue = 1; //use bit0, status lsb
            CreateAndRegisterVariables(statusLSB); //status
            RuntimeValueAttributes attributes;
            // The value read here is replaced on the next line. The call matters for filling
            // attributes, which are then passed back with the write.
            Int64 statuscode = mStatus.GetInt64(0, out attributes, ValueTransformation.None);
            statuscode =  longvalue;
            // The value is set as the WriteValue selection, and WriteItem then sends mStatusItem
            // through the driver. The written value is 1, with bit 0 set and every other bit
            // clear.
            mStatus.SetInt64Value(ValueSelection.WriteValue, statuscode, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
        }
    }
}
