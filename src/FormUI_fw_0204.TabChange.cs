/*
 * Refreshes the controls on one tab of the device settings form from device registers each time
 * the selected tab changes. Each value read in this handler is fetched the same way.
 * CreateAndRegisterVariables selects a register number, mDriver.UpdateItem(mStatusItem) updates
 * the shared item, and mStatus is then read as a 64-bit integer. Later reads of mStatus without a
 * new update work on the same fetched word. The raw words are split with masks and shifts into
 * single bits, nibbles and bytes, and scaled by 5, 10 or 100 before they reach check boxes, radio
 * buttons, text boxes and symbol displays. allowwrite is cleared at the start and set again at the
 * end, and the digital, humidity, modes and settings blocks hold the form's monitor while they
 * read.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
namespace Caldelio
{
	public partial class FormUI_fw_0204 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every tab switch. The if blocks test SelectedIndex one after another rather than
        /// as an else chain, but the index holds one value, so at most one block runs. The blocks
        /// are not in tab order. Indexes 0 and 13 hand off to readtemperature and SBdata. Every
        /// index from 1 to 12 reads its registers inline. Any other index only clears and restores
        /// allowwrite.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite is cleared before any block runs, and the last statement of the method
            // sets it back to true whichever index was chosen. Blocks that clear it again or set
            // it early do so on top of this.
            allowwrite = false;
            // Index 13 is filled entirely by SBdata. Nothing else in this handler reads registers
            // for that tab.
            if (tabControl1.SelectedIndex == 13)
            {
                // SBdata does all the work for this index. allowwrite stays false until the final
                // line of the method.
                SBdata();
            }
            // The user-pattern tab reads fifteen consecutive registers, 184 to 198, three per
            // pattern, and copies each raw word into one symbol slot of the matching display. The
            // register for a slot is 184 + 3 × (pattern − 1) + slot. For example, pattern 4, slot
            // 2 reads 184 + 9 + 2 = 195, which the code stores in
            // display_V2_UserPattern4.SymbolRegister2.
            if (tabControl1.SelectedIndex == 12)//user paterns
            {
                //User pattern 1
                CreateAndRegisterVariables(184); //PatternStart1
                // UpdateItem sits between selecting register 184 and reading mStatus. Every fetch
                // in this method keeps that select, update, read order, one register at a time,
                // because mStatus and mStatusItem are shared by all of them.
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                // GetInt64 reads element 0 with transformation 2 and returns the word as a long.
                // The attributes output is filled but never looked at, and the variable a is
                // reused for all fifteen reads of this tab.
                long a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // The slot's allow mask is set to 0xffff, all low sixteen bits, before the raw
                // word is stored in SymbolRegister0. The remote tabs use the same two steps. The
                // display-map tab instead puts a register value into Display_Display's allow
                // masks.
                display_V2_UserPattern1.SymbolRegisterAllow0 = 0xffff;
                display_V2_UserPattern1.SymbolRegister0 = a;
                
                // Slot 1 of pattern 1 comes from the next register, 185. It goes through the same
                // mask-then-value steps as slot 0.
                CreateAndRegisterVariables(185); //PatternStart2
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern1.SymbolRegisterAllow1 = 0xffff;
                display_V2_UserPattern1.SymbolRegister1 = a;

                CreateAndRegisterVariables(186); //PatternStart3
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern1.SymbolRegisterAllow2 = 0xffff;
                display_V2_UserPattern1.SymbolRegister2 = a;




                //User pattern 2
                CreateAndRegisterVariables(187); //PatternStart1
                // Pattern 2 starts at register 187, so its slots 0, 1 and 2 come from 187, 188 and
                // 189 in that order.
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern2.SymbolRegisterAllow0 = 0xffff;
                display_V2_UserPattern2.SymbolRegister0 = a;

                CreateAndRegisterVariables(188); //PatternStart2
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern2.SymbolRegisterAllow1 = 0xffff;
                display_V2_UserPattern2.SymbolRegister1 = a;

                CreateAndRegisterVariables(189); //PatternStart3
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern2.SymbolRegisterAllow2 = 0xffff;
                display_V2_UserPattern2.SymbolRegister2 = a;




                //User pattern 3
                CreateAndRegisterVariables(190); //PatternStart1
                // Pattern 3 reads registers 190, 191 and 192 into display_V2_UserPattern3 slots 0
                // to 2.
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern3.SymbolRegisterAllow0 = 0xffff;
                display_V2_UserPattern3.SymbolRegister0 = a;

                CreateAndRegisterVariables(191); //PatternStart2
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern3.SymbolRegisterAllow1 = 0xffff;
                display_V2_UserPattern3.SymbolRegister1 = a;

                CreateAndRegisterVariables(192); //PatternStart3
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern3.SymbolRegisterAllow2 = 0xffff;
                display_V2_UserPattern3.SymbolRegister2 = a;




                //User pattern 4
                CreateAndRegisterVariables(193); //PatternStart1
                // Pattern 4 reads registers 193, 194 and 195 into display_V2_UserPattern4 slots 0
                // to 2.
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern4.SymbolRegisterAllow0 = 0xffff;
                display_V2_UserPattern4.SymbolRegister0 = a;

                CreateAndRegisterVariables(194); //PatternStart2
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern4.SymbolRegisterAllow1 = 0xffff;
                display_V2_UserPattern4.SymbolRegister1 = a;

                CreateAndRegisterVariables(195); //PatternStart3
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern4.SymbolRegisterAllow2 = 0xffff;
                display_V2_UserPattern4.SymbolRegister2 = a;




                //User pattern 5
                CreateAndRegisterVariables(196); //PatternStart1
                // Pattern 5 reads registers 196, 197 and 198, the last of the fifteen, into
                // display_V2_UserPattern5 slots 0 to 2.
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern5.SymbolRegisterAllow0 = 0xffff;
                display_V2_UserPattern5.SymbolRegister0 = a;

                CreateAndRegisterVariables(197); //PatternStart2
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern5.SymbolRegisterAllow1 = 0xffff;
                display_V2_UserPattern5.SymbolRegister1 = a;

                CreateAndRegisterVariables(198); //PatternStart3
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_V2_UserPattern5.SymbolRegisterAllow2 = 0xffff;
                display_V2_UserPattern5.SymbolRegister2 = a;
            }
            // The temperature tab, index 0, reads nothing here; readtemperature fills it.
            if (tabControl1.SelectedIndex == 0)//temperature
            {
                readtemperature();

            }
            // TPG tab. The mode radios come from bits 2 and 3 of the settings register. The
            // minimum and maximum times come from registers 46 and 47. Decimal places and step
            // minutes come from register 55, and the time step from register 59.
            if (tabControl1.SelectedIndex == 11) //TPG
            {
                // allowwrite is cleared again while the mode radios are set. It is then set true
                // before registers 46 to 59 are read and written to the text boxes.
                allowwrite = false;
                // The settings register is also read on the settings tab, where bits 1, 4 and 8 to
                // 15 are used. Here only bits 2 and 3 matter.
                CreateAndRegisterVariables(settings);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Int64 b = 4;
                // Bit 2 (value 4) checks the Presence radio, and bit 3 (value 8) below checks
                // DayNight. A clear bit changes nothing, so no radio is unchecked by this code.
                if ((a & b) > 0)
                {
                    Rb_TPG_Presence.Checked = true;
                }
                b = 8;
                if ((a & b) > 0)
                {
                    Rb_TPG_DayNight.Checked = true;
                }
                // When both bits are set, for example a = 12, Presence, then DayNight, then Analog
                // are checked in that order, so Analog is the last radio set. The single &
                // evaluates both comparisons.
                if ((a & 4) > 0 & (a & 8) > 0)
                {
                    Rb_TPG_Analog.Checked = true;
                }
                allowwrite = true;
                // Register 46 is read into y and register 47 into z below. Both are turned into
                // doubles and divided by 100 before formatting.
                CreateAndRegisterVariables(46);
                mDriver.UpdateItem(mStatusItem);
                Int64 y = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2); 
                double tmin;
                // y is converted before the division, so the hundredths reach the double. For
                // example, y = 1234 is shown as "12.34".
                tmin = Convert.ToDouble(y) / 100;
                // F2 formats with the current culture, so the decimal separator follows the
                // machine's regional settings.
                Tb_TPG_MinTime.Text = String.Format("{0:F2}", tmin);
                CreateAndRegisterVariables(47);
                mDriver.UpdateItem(mStatusItem);
                Int64 z = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double tmax;
                // Same conversion for the maximum: z = 599 is shown as "5.99".
                tmax = Convert.ToDouble(z) / 100;
                Tb_TPG_MaxTime.Text = String.Format("{0:F2}", tmax);

                // Register 55 is fetched twice in this block. Its low nibble, mask 15, gives the
                // time decimal places here, and its high byte gives the step minutes further down.
                // Only nibble values 0, 1 and 2 write the text box. For example, 0x0F02 shows "2",
                // while a nibble of 3 leaves whatever text was there.
                CreateAndRegisterVariables(55);
                mDriver.UpdateItem(mStatusItem);
                y = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                int i = 15;
                a = y & i;
                if (a == 0)
                {
                    Tb_TPG_TimeDecPlaces.Text = "0";
                }
                if (a == 1)
                {
                    Tb_TPG_TimeDecPlaces.Text = "1";
                }
                if (a == 2)
                {
                    Tb_TPG_TimeDecPlaces.Text = "2";
                }

                // The time step is bits 8 to 15 of register 59, in hundredths.
                CreateAndRegisterVariables(59);
                mDriver.UpdateItem(mStatusItem);
                z = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double tprop;
                i = 65280;
                a = z & i;
                // The mask 65280 is 0xFF00, and the shift moves that byte down before scaling. For
                // example, z = 0x1905 masks to 0x1900, shifts to 25 and shows "0.25".
                tprop = (Convert.ToDouble(a >> 8)) / 100;
                Tb_TPG_TimeStep.Text = String.Format("{0:F2}", tprop);

                // Register 55 is selected and updated again rather than reusing y from the earlier
                // fetch.
                CreateAndRegisterVariables(55);
                mDriver.UpdateItem(mStatusItem);
                y = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double b1;
                i = 65280;
                a = y & i;
                // The high byte is shown unscaled and formatted by Convert.ToString, so 0x0F02
                // gives "15" with no decimals.
                b1 = (Convert.ToDouble(a >> 8));
                TPG_Step_Minutes.Text = Convert.ToString(b1);
            }
            // Digital I/O tab. Four fetches (latch state, latch enable, relay start, relay state)
            // are followed by a second fetch of latch state, with the form's monitor held for the
            // whole block. Later fetches overwrite texts written by earlier ones, so the fetch
            // order decides which text a control ends with.
            if (tabControl1.SelectedIndex == 2)//digital inputs/outputs
            {
                allowwrite = false;
                // The form instance is the lock object. The humidity, modes and settings blocks
                // lock the same object, and Monitor.Exit at the end of this block releases it.
                Monitor.Enter((this));
                CreateAndRegisterVariables(latchstate); //Latch state
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                // Bits 0, 1 and 2 of the latch state map to DI1, DI2 and the push button. DI1 and
                // DI2 always get "Log(0)" or "Log(1)". The push-button text is written only when
                // bit 2 is clear.
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Int64 b = 1;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
                }
                if ((a & b) > 0)
                {
                    this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
                }
                b = 2;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
                }
                if ((a & b) > 0)
                {
                    this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
                }
                b = 4;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
                }
                // Latch enable bits 8, 9 and 10 are read after the states, and a clear bit
                // replaces the state text with "Disabled". For example, latch state 0x0001 with
                // enable 0x0100 leaves DI1 as "Log(1)" and turns DI2's "Log(0)" into "Disabled".
                CreateAndRegisterVariables(latchenable); //Latch enabled
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 256;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                }
                b = 512;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                }
                b = 1024;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
                }
                // Relay start action. Bit 8 chooses "Relay On" or "Relay Off" for DO1, and bit 9
                // does the same for DO2. A clear bit 0 or bit 1 then overrides the text with
                // "None". For example, 0x0101 leaves DO1 at "Relay On", while 0x0100 ends at
                // "None" because bit 0 is clear.
                CreateAndRegisterVariables(relaystart); //Relay start action
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 256;
                if ((a & b) > 0)
                {
                    this.Cb_Digital_DO1_StartAction.Text = "Relay On";
                }
                if ((a & b) == 0)
                {
                    this.Cb_Digital_DO1_StartAction.Text = "Relay Off";
                }
                b = 1;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_DO1_StartAction.Text = "None";
                }
                b = 512;
                if ((a & b) > 0)
                {
                    this.Cb_Digital_DO2_StartAction.Text = "Relay On";
                }
                if ((a & b) == 0)
                {
                    this.Cb_Digital_DO2_StartAction.Text = "Relay Off";
                }
                b = 2;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_DO2_StartAction.Text = "None";
                }
                // Relay state. Bit 0 and bit 1 give the DO1 and DO2 offline texts, "Relay On" when
                // set and "Relay Off" when clear. The set and clear tests are split into two
                // passes but cover every case.
                CreateAndRegisterVariables(relaystate); //Relay state
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 1;
                if ((a & b) > 0)
                {
                    this.Cb_Digital_DO1_OfflineAction.Text = "Relay On";
                }
                b = 2;
                if ((a & b) > 0)
                {
                    this.Cb_Digital_DO2_OfflineAction.Text = "Relay On";
                }
                b = 1;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
                }
                b = 2;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
                }
                // No mask is applied before the shift, so the wait time is every bit from 8
                // upward. For example, 0x0A01 shows wait time "10", DO1 "Relay On" and DO2 "Relay
                // Off".
                this.Cb_Digital_WaitTime.Text = Convert.ToString(a >> 8);
                // Latch state is fetched a second time. Here bits 8 and 9 decide the offline
                // action: a clear bit sets "None" and overrides the relay-state text written just
                // above.
                CreateAndRegisterVariables(latchstate); //Offline action enabled
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 256;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_DO1_OfflineAction.Text = "None";
                }
                b = 512;
                if ((a & b) == 0)
                {
                    this.Cb_Digital_DO2_OfflineAction.Text = "None";
                }
                // Releases the lock taken at the start of this block, then sets allowwrite before
                // the final statement sets it again.
                Monitor.Exit((this));
                allowwrite = true;
            }
            // Humidity tab. Set, minimum and maximum RH are raw hundredths. The correction is a
            // signed 16-bit value. The precisions and the step come from packed registers. The
            // form's monitor is held throughout.
            if (tabControl1.SelectedIndex == 1)//humidity
            {
                Monitor.Enter((this));
                CreateAndRegisterVariables(setrh); //Set RH
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // Converting to double before dividing keeps the hundredths, so a = 4550 shows
                // "45.50".
                double setRH = Convert.ToDouble(a) / 100;
                // F2 always shows two decimals, whatever precision the device reports in the
                // registers read below.
                Tb_Humidity_SetRH.Text = String.Format("{0:F2}", setRH);
                CreateAndRegisterVariables(minrh); //Min RH
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double minRH = Convert.ToDouble(a) / 100;
                // Minimum RH uses the same hundredths scaling, so a = 2000 shows "20.00".
                Tb_Humidity_MinRH.Text = String.Format("{0:F2}", minRH);
                CreateAndRegisterVariables(maxrh); //Max RH
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double maxRH = Convert.ToDouble(a) / 100;
                // Maximum RH uses the same hundredths scaling, so a = 8000 shows "80.00".
                Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", maxRH);
                CreateAndRegisterVariables(corrh); //RH correction
                mDriver.UpdateItem(mStatusItem);
                a = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // In two's complement ~a + 1 equals −a, and dividing by −100 turns the sign back,
                // so this is a / 100. For example, a = 150 gives −150 and then 1.50. a is cast to
                // Int16 first, so a register value of 65386 is shown as −1.50.
                double corrRH = Convert.ToDouble(~a + 1) / -100;
                Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", corrRH);

                // The decplaces2 register packs two precisions. The low nibble is the display
                // precision and bits 8 to 11 are the set precision. Only values 0, 1 and 2 change
                // the text boxes; other values leave them as they were.
                CreateAndRegisterVariables(decplaces2); //---------------------------// RH display precision
                mDriver.UpdateItem(mStatusItem);
                int i = 15;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // a1 takes the low nibble so that a can be masked in place afterwards for the set
                // precision without a second fetch.
                Int64 a1 = a & i;
                if (a1 == 0)
                {
                    Tb_Humidity_DecShowPlace.Text = "0"; //0
                }
                if (a1 == 1)
                {
                    Tb_Humidity_DecShowPlace.Text = "1"; //0.0
                }
                if (a1 == 2)
                {
                    Tb_Humidity_DecShowPlace.Text = "2"; //0.00
                }

                //--------------------------------------// RH set precision
                i = 3840;
                // The mask 3840 is 0x0F00, and the branches compare against the unshifted values
                // 0, 256 and 512. For example, 0x0201 gives set precision "2" and display
                // precision "1".
                a = a & i;
                if (a == 0)
                {
                    Tb_Humidity_DecSetPlaces.Text = "0"; //0
                }
                if (a == 256)
                {
                    Tb_Humidity_DecSetPlaces.Text = "1"; //0.0
                }
                if (a == 512)
                {
                    Tb_Humidity_DecSetPlaces.Text = "2"; //0.00
                }

                //------------------------------------- // RH Step
                CreateAndRegisterVariables(step1); // RH Step
                // The humidity step is the high byte of step1, in hundredths.
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double humidityStep;
                i = 65280;
                Int64 a2;
                a2 = a & i;
                // The high byte is shifted down before scaling, so 0x3200 gives 50 and shows
                // "0.50".
                humidityStep = (Convert.ToDouble(a2 >> 8)) / 100;
                Tb_Humidity_Step1.Text = string.Format("{0:F2}", humidityStep);
                // Releases the form lock. Unlike the digital and settings blocks, this block does
                // not touch allowwrite itself.
                Monitor.Exit((this));
            }
            // Remote tabs 6 to 10 share one layout: a signed value register, a packed precision
            // register, three symbol registers copied to a display, a signed minimum and maximum,
            // and a step byte. They differ in how the value is converted and in which byte of the
            // step register they use.
            if (tabControl1.SelectedIndex == 7)//remote1
            {
                CreateAndRegisterVariables(remote1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                // The register is narrowed to Int16 before conversion, so 65436 becomes −100. Then
                // ~y + 1 gives 100, and dividing by −100 yields −1.00; 250 in the same path gives
                // 2.50.
                Int16 y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double value = Convert.ToDouble(~y + 1) / -100;
                // The low nibble of decplaces4 is the display precision. Values 0, 1 and 2 write
                // "0", "1" and "2"; other values leave the text.
                CreateAndRegisterVariables(decplaces4);
                mDriver.UpdateItem(mStatusItem);
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                int i = 15;
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem1_ShowPlace.Text = "0"; //0
                }
                if (a == 1)
                {
                    Tb_Rem1_ShowPlace.Text = "1"; //0.0
                }
                if (a == 2)
                {
                    Tb_Rem1_ShowPlace.Text = "2"; //0.00
                }
                i = 3840;
                // mStatus is read again without a new UpdateItem, so this is the same decplaces4
                // word. Bits 8 to 11 give the set precision.
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & i;
                // The value box is written only inside these three branches, and always with two
                // decimals. If the set-precision bits are 0x0300 or higher, neither SetPlace nor
                // Value changes. For example, 0x0102 shows set place "1" and show place "2".
                if (a == 0)
                {
                    Tb_Rem1_SetPlace.Text = "0"; //0
                    Tb_Rem1_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 256)
                {
                    Tb_Rem1_SetPlace.Text = "1"; //0.0
                    Tb_Rem1_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 512)
                {
                    Tb_Rem1_SetPlace.Text = "2"; //0.00
                    Tb_Rem1_Value.Text = String.Format("{0:F2}", value);
                }
                // The three Remote1 symbol registers go to slots 0, 1 and 2 of display_Remote1.
                // Each slot's allow mask is set to 0xffff before its value is stored.
                CreateAndRegisterVariables(remote1symbols0); //Remote1Symbols, r
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote1.SymbolRegisterAllow0 = 0xffff;
                display_Remote1.SymbolRegister0 = a;
          
               CreateAndRegisterVariables(remote1symbols1); //Remote1Symbols, w
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
              
                display_Remote1.SymbolRegisterAllow1 = 0xffff;
                display_Remote1.SymbolRegister1 = a;

               CreateAndRegisterVariables(remote1symbols2); //Remote1Symbols, a
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
               display_Remote1.SymbolRegisterAllow2 = 0xffff;
                display_Remote1.SymbolRegister2 = a;


                // The minimum and maximum use the same Int16 narrowing and sign turn as the value.
                // A raw 500 shows "5.00", and a raw 65036 (−500 as Int16) shows "−5.00".
                CreateAndRegisterVariables(minremote1); //min
                mDriver.UpdateItem(mStatusItem);
                Int64 rawMin = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double remoteMin = Convert.ToDouble(~rawMin + 1) / -100;
                Tb_Rem1_Min.Text = String.Format("{0:F2}", remoteMin);
                
                CreateAndRegisterVariables(maxremote1); //max
                mDriver.UpdateItem(mStatusItem);
                Int64 rawMax = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double remoteMax = Convert.ToDouble(~rawMax + 1) / -100;
                Tb_Rem1_Max.Text = String.Format("{0:F2}", remoteMax);

                // For Remote1 the step is the high byte of step2, in hundredths, so X = 0x0A00
                // gives 10 and "0.10". The Remote0 tab reads the same step2 register but takes its
                // low byte.
                CreateAndRegisterVariables(step2);//_______________________________________// step
                mDriver.UpdateItem(mStatusItem);
                Int64 X = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double remoteStep;
                i = 65280;
                Int64 a1;
                a1 = X & i;
                remoteStep = (Convert.ToDouble(a1 >> 8)) / 100;
                Tb_Rem1_Step.Text = string.Format("{0:F2}", remoteStep);

            }
            // Remote2 differs from Remote1 in its value conversion and in its step, which comes
            // from the low byte of step3.
            if (tabControl1.SelectedIndex == 8)//remote2
            {
                CreateAndRegisterVariables(remote2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int16 y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // ~y + 2 equals −y + 1, so dividing by −100 gives y/100 − 0.01, and adding 0.01
                // returns y/100. For example, y = 250: ~250 + 2 = −249, then /−100 = 2.49, then
                // +0.01 = 2.50. Tiny floating-point differences are rounded away by F2.
                double value = Convert.ToDouble(~y + 2) / -100 + 0.01;
                CreateAndRegisterVariables(decplaces5);
                mDriver.UpdateItem(mStatusItem);
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                int i = 15;
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem2_ShowPlace.Text = "0"; //0
                }
                if (a == 1)
                {
                    Tb_Rem2_ShowPlace.Text = "1"; //0.0
                }
                if (a == 2)
                {
                    Tb_Rem2_ShowPlace.Text = "2"; //0.00
                }
                i = 3840;
                // This re-reads the decplaces5 word without another update and takes bits 8 to 11
                // as the set precision. Only 0x0000, 0x0100 and 0x0200 update SetPlace and Value.
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem2_SetPlace.Text = "0"; //0
                    Tb_Rem2_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 256)
                {
                    Tb_Rem2_SetPlace.Text = "1"; //0.0
                    Tb_Rem2_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 512)
                {
                    Tb_Rem2_SetPlace.Text = "2"; //0.00
                    Tb_Rem2_Value.Text = String.Format("{0:F2}", value);
                }
                // The Remote2 symbol registers fill slots 0 to 2 of display_Remote2, each after
                // its slot's allow mask is set to 0xffff.
                CreateAndRegisterVariables(remote2symbols0); //Remote2Symbols, r
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote2.SymbolRegisterAllow0 = 0xffff;
                display_Remote2.SymbolRegister0 = a;

                CreateAndRegisterVariables(remote2symbols1); //Remote2Symbols, w
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                
                display_Remote2.SymbolRegisterAllow1 = 0xffff;
                display_Remote2.SymbolRegister1 = a;

                CreateAndRegisterVariables(remote2symbols2); //Remote2Symbols, a
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote2.SymbolRegisterAllow2 = 0xffff;
                display_Remote2.SymbolRegister2 = a;


                CreateAndRegisterVariables(minremote2);//_______________________________________// min 
                mDriver.UpdateItem(mStatusItem);
                // Xmin and Ymax are narrowed to Int16 and converted with ~X + 1 over −100, as on
                // the Remote1 tab, not with the +2 form used for the value above.
                Int64 X = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Xmin = Convert.ToDouble(~X + 1) / -100;
                Tb_Rem2_Min.Text = String.Format("{0:F2}", Xmin);

                CreateAndRegisterVariables(maxremote2);//_______________________________________// max 
                mDriver.UpdateItem(mStatusItem);
                Int64 Y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Ymax = Convert.ToDouble(~Y + 1) / -100;
                Tb_Rem2_Max.Text = String.Format("{0:F2}", Ymax);

                // Only the low byte of step3 is used, with no shift. For example, Z = 0x1E19 keeps
                // 0x19 = 25 and shows "0.25". The Remote3 tab reads the same register but takes
                // the high byte.
                CreateAndRegisterVariables(step3);//_______________________________________// step 
                mDriver.UpdateItem(mStatusItem);
                Int64 Z = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Zstep;
                i = 255;
                Int64 a1;
                a1 = Z & i;
                // Without a shift the byte is already in units of hundredths, so dividing by 100
                // gives 0.00 to 2.55.
                Zstep = (Convert.ToDouble(a1)) / 100;
                Tb_Rem2_Step.Text = string.Format("{0:F2}", Zstep);
            }
            // Remote3 follows the Remote2 layout: the +2 value conversion, decplaces6 for
            // precision, and remote3symbols for display_Remote3.
            if (tabControl1.SelectedIndex == 9)//remote3
            {
                CreateAndRegisterVariables(remote3);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int16 y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // This is the same conversion as Remote2. For example, y = −1 gives ~(−1) + 2 = 2,
                // then 2/−100 = −0.02, then +0.01 = −0.01.
                double value = Convert.ToDouble(~y + 2) / -100 + 0.01;
                CreateAndRegisterVariables(decplaces6);
                mDriver.UpdateItem(mStatusItem);
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                int i = 15;
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem3_ShowPlace.Text = "0"; //0
                }
                if (a == 1)
                {
                    Tb_Rem3_ShowPlace.Text = "1"; //0.0
                }
                if (a == 2)
                {
                    Tb_Rem3_ShowPlace.Text = "2"; //0.00
                }
                i = 3840;
                // This is the same decplaces6 word re-read without an update; bits 8 to 11 select
                // the set precision.
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem3_SetPlace.Text = "0"; //0
                    Tb_Rem3_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 256)
                {
                    Tb_Rem3_SetPlace.Text = "1"; //0.0
                    Tb_Rem3_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 512)
                {
                    Tb_Rem3_SetPlace.Text = "2"; //0.00
                    Tb_Rem3_Value.Text = String.Format("{0:F2}", value);
                }
                // The Remote3 symbol registers fill slots 0 to 2 of display_Remote3, each after
                // its allow mask is set to 0xffff.
                CreateAndRegisterVariables(remote3symbols0); //Remote3Symbols, r
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote3.SymbolRegisterAllow0 = 0xffff;
                display_Remote3.SymbolRegister0 = a;

                CreateAndRegisterVariables(remote3symbols1); //Remote3Symbols, w
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote3.SymbolRegisterAllow1 = 0xffff;
                display_Remote3.SymbolRegister1 = a;

                CreateAndRegisterVariables(remote3symbols2); //Remote3Symbols, a
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote3.SymbolRegisterAllow2 = 0xffff;
                display_Remote3.SymbolRegister2 = a;


                // The minimum and maximum use the signed ~X + 1 conversion, so a raw 65336 (−200
                // as Int16) shows "−2.00".
                CreateAndRegisterVariables(minremote3);//_______________________________________// min 
                mDriver.UpdateItem(mStatusItem);
                Int64 X = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Xmin = Convert.ToDouble(~X + 1) / -100;
                Tb_Rem3_Min.Text = String.Format("{0:F2}", Xmin);

                CreateAndRegisterVariables(maxremote3);//_______________________________________// max 
                mDriver.UpdateItem(mStatusItem);
                Int64 Y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Ymax = Convert.ToDouble(~Y + 1) / -100;
                Tb_Rem3_Max.Text = String.Format("{0:F2}", Ymax);

                // Step3 is read again here, but this tab shifts bits 8 to 15 down before scaling.
                // So 0x1E19, which gives 0.25 on the Remote2 tab, gives 30 and "0.30" here.
                CreateAndRegisterVariables(step3);//_______________________________________// step 
                mDriver.UpdateItem(mStatusItem);
                Int64 Z = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Zstep;
                i = 65280;
                Int64 a1;
                a1 = Z & i;
                Zstep = (Convert.ToDouble(a1 >> 8)) / 100;
                Tb_Rem3_Step.Text = string.Format("{0:F2}", Zstep);
            }
            // Remote4 uses the Remote2 value conversion, decplaces7 for precision, remote4symbols
            // for display_Remote4, and the high byte of step4 for its step.
            if (tabControl1.SelectedIndex == 10)//remote4
            {
                CreateAndRegisterVariables(remote4);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int16 y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // For example, y = 1234 gives ~1234 + 2 = −1233, then /−100 = 12.33, then +0.01 =
                // 12.34.
                double value = Convert.ToDouble(~y + 2) / -100 + 0.01;
                CreateAndRegisterVariables(decplaces7);
                mDriver.UpdateItem(mStatusItem);
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                int i = 15;
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem4_ShowPlace.Text = "0"; //0
                }
                if (a == 1)
                {
                    Tb_Rem4_ShowPlace.Text = "1"; //0.0
                }
                if (a == 2)
                {
                    Tb_Rem4_ShowPlace.Text = "2"; //0.00
                }
                i = 3840;
                // This re-reads decplaces7 without an update; bits 8 to 11 give the set precision,
                // and only 0, 256 and 512 write SetPlace and Value.
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem4_SetPlace.Text = "0"; //0
                    Tb_Rem4_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 256)
                {
                    Tb_Rem4_SetPlace.Text = "1"; //0.0
                    Tb_Rem4_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 512)
                {
                    Tb_Rem4_SetPlace.Text = "2"; //0.00
                    Tb_Rem4_Value.Text = String.Format("{0:F2}", value);
                }
                
                // The Remote4 symbol registers fill slots 0 to 2 of display_Remote4, each after
                // its allow mask is set to 0xffff.
                CreateAndRegisterVariables(remote4symbols0); //Remote4Symbols, r
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote4.SymbolRegisterAllow0 = 0xffff;
                display_Remote4.SymbolRegister0 = a;

                CreateAndRegisterVariables(remote4symbols1); //Remote4Symbols, w
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote4.SymbolRegisterAllow1 = 0xffff;
                display_Remote4.SymbolRegister1 = a;

                CreateAndRegisterVariables(remote4symbols2); //Remote4Symbols, a
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote4.SymbolRegisterAllow2 = 0xffff;
                display_Remote4.SymbolRegister2 = a;


                // The minimum and maximum are signed 16-bit hundredths, so a raw 1500 shows
                // "15.00".
                CreateAndRegisterVariables(minremote4);//_______________________________________// min 
                mDriver.UpdateItem(mStatusItem);
                Int64 X = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Xmin = Convert.ToDouble(~X + 1) / -100;
                Tb_Rem4_Min.Text = String.Format("{0:F2}", Xmin);

                CreateAndRegisterVariables(maxremote4);//_______________________________________// max 
                mDriver.UpdateItem(mStatusItem);
                Int64 Y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Ymax = Convert.ToDouble(~Y + 1) / -100;
                Tb_Rem4_Max.Text = String.Format("{0:F2}", Ymax);

                // The Remote4 step is the high byte of step4 in hundredths, so 0x0500 gives 5 and
                // "0.05".
                CreateAndRegisterVariables(step4);//_______________________________________// step 
                mDriver.UpdateItem(mStatusItem);
                Int64 Z = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Zstep;
                i = 65280;
                Int64 a1;
                a1 = Z & i;
                Zstep = (Convert.ToDouble(a1 >> 8)) / 100;
                Tb_Rem4_Step.Text = string.Format("{0:F2}", Zstep);
            }

            // Remote0 pairs the +1 value conversion used by Remote1 with a low-byte step taken
            // from step2, the register whose high byte is the Remote1 step.
            if (tabControl1.SelectedIndex == 6)//remote0
            {
                CreateAndRegisterVariables(remote0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int16 y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // For example, y = −250 gives ~(−250) + 1 = 250, and 250/−100 = −2.50.
                double value = Convert.ToDouble(~y + 1) / -100;
                CreateAndRegisterVariables(decplaces3);
                mDriver.UpdateItem(mStatusItem);
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                int i = 15;
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem0_ShowPlace.Text = "0"; //0
                }
                if (a == 1)
                {
                    Tb_Rem0_ShowPlace.Text = "1"; //0.0
                }
                if (a == 2)
                {
                    Tb_Rem0_ShowPlace.Text = "2"; //0.00
                }
                i = 3840;
                // This re-reads decplaces3 without an update; bits 8 to 11 decide which branch
                // writes SetPlace and Value.
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & i;
                if (a == 0)
                {
                    Tb_Rem0_SetPlace.Text = "0"; //0
                    Tb_Rem0_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 256)
                {
                    Tb_Rem0_SetPlace.Text = "1"; //0.0
                    Tb_Rem0_Value.Text = String.Format("{0:F2}", value);
                }
                if (a == 512)
                {
                    Tb_Rem0_SetPlace.Text = "2"; //0.00
                    Tb_Rem0_Value.Text = String.Format("{0:F2}", value);
                }
                // The Remote0 symbol registers fill slots 0 to 2 of display_Remote0, each after
                // its allow mask is set to 0xffff.
                CreateAndRegisterVariables(remote0symbols0); //Remote0Symbols, r
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote0.SymbolRegisterAllow0 = 0xffff;
                display_Remote0.SymbolRegister0 = a;

                CreateAndRegisterVariables(remote0symbols1); //Remote0Symbols, w
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote0.SymbolRegisterAllow1 = 0xffff;
                display_Remote0.SymbolRegister1 = a;

                CreateAndRegisterVariables(remote0symbols2); //Remote0Symbols, a
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                display_Remote0.SymbolRegisterAllow2 = 0xffff;
                display_Remote0.SymbolRegister2 = a;


                // The minimum and maximum use the signed ~X + 1 conversion, so a raw 65526 (−10 as
                // Int16) shows "−0.10".
                CreateAndRegisterVariables(minremote0);//_______________________________________// min 
                mDriver.UpdateItem(mStatusItem);
                Int64 X = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Xmin = Convert.ToDouble(~X + 1) / -100;
                Tb_Rem0_Min.Text = String.Format("{0:F2}", Xmin);

                CreateAndRegisterVariables(maxremote0); //_______________________________________// max 
                mDriver.UpdateItem(mStatusItem);
                Int64 Y = (Int16)((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Ymax = Convert.ToDouble(~Y + 1) / -100;
                Tb_Rem0_Max.Text = String.Format("{0:F2}", Ymax);

                // The same step2 register that gives Remote1 its high-byte step is used here.
                CreateAndRegisterVariables(step2); //_______________________________________// step 
                mDriver.UpdateItem(mStatusItem);
                Int64 Z = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                double Zstep;
                i = 255;
                Int64 a1;
                a1 = Z & i;
                // Only the low byte is kept, with no shift, so Z = 0x0A05 keeps 5 and shows
                // "0.05".
                Zstep = (Convert.ToDouble(a1)) / 100;
                Tb_Rem0_Step.Text = string.Format("{0:F2}", Zstep);
            }
            // Modes tab. Each fetched word is tested bit by bit, and mStatus is re-read without a
            // new update for every bit, so all tests for one register see the same word. Flags
            // here only turn controls on (the "Enabled" text, Checked, or a radio's Enabled); a
            // clear bit leaves the control as it was.
            if (tabControl1.SelectedIndex == 4)//modes
            {
                Monitor.Enter((this));
                // In register 64, bits 8, 9 and 10 decide whether the TPG, time and user-pattern
                // modes show "Enabled".
                CreateAndRegisterVariables(64); //mode editable
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Int64 b = 256;
                a = a & b;
                if (a > 0)
                {
                    Cb_Modes_TPG.Text = "Enabled";
                }
                b = 512;
                // This re-reads the same register 64 word, because a was overwritten by the
                // previous mask.
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Cb_Modes_Time.Text = "Enabled";
                }
                b = 1024;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    CbModesUserPaternEnable.Text = "Enabled";
                }

                // allowedoperationmodes uses the sixteen low bits, one per mode, from bit 0
                // (temperature) to bit 15 (Remote4). For example, 0x0003 sets "Enabled" on Temp
                // and Humidity only.
                CreateAndRegisterVariables(allowedoperationmodes); //mode allowed
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 1;
                a = a & b;
                if (a > 0)
                {
                    Cb_Modes_Temp.Text = "Enabled";
                }
                b = 2;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Cb_Modes_Humidity.Text = "Enabled";
                }
                Int64 c = 4;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_DayTemp.Text = "Enabled";
                }
                c = 8;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_NightTemp.Text = "Enabled";
                }
                c = 16;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_OutsideTemp.Text = "Enabled";
                }
                c = 32;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_DHWTemp.Text = "Enabled";
                }
                c = 64;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    CbModesFan.Text = "Enabled";
                }
                c = 128;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_HeatingCurve.Text = "Enabled";
                }
                c = 256;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    CbModesPresencemode.Text = "Enabled";
                }
                c = 512;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    CbModesDaynightmode.Text = "Enabled";
                }
                c = 1024;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    CbModesHeatcoolmode.Text = "Enabled";
                }
                c = 2048;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_Remote0.Text = "Enabled";
                }
                c = 4096;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_Remote1.Text = "Enabled";
                }
                c = 8192;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_Remote2.Text = "Enabled";
                }
                c = 16384;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_Remote3.Text = "Enabled";
                }
                c = 32768;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    Cb_Modes_Remote4.Text = "Enabled";
                }

                // In presencemodeeditmask, bits 0 to 5 check the six presence check boxes. Bits 8
                // to 14 check the seven day/night check boxes and also enable the radio button of
                // the same mode.
                CreateAndRegisterVariables(presencemodeeditmask); //presence mode editable
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                c = 1;
                a = a & c;
                if (a > 0)
                {
                    ChbModesPresenceComfort.Checked = true;
                }
                c = 2;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChbModesPresenceStandby.Checked = true;
                }
                c = 4;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChbModesPresenceOff.Checked = true;
                }
                c = 8;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChbModesPresenceParty.Checked = true;
                }
                c = 16;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChbModesPresenceAuto.Checked = true;
                }
                c = 32;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChbModesPresenceVacation.Checked = true;
                }
                // From bit 8 on, each set bit does two things: it checks the day/night check box
                // and enables the matching Rb_Modes_DayNight radio that the chain further down may
                // check.
                c = 256;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChB_Modes_DayNight_DayAuto.Checked = true;
                    Rb_Modes_DayNight_DayAuto.Enabled = true;
                }
                c = 512;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChB_Modes_DayNight_Nightauto.Checked = true;
                    Rb_Modes_DayNight_Nightauto.Enabled = true;
                }
                c = 1024;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChB_Modes_DayNight_DayManual.Checked = true;
                    Rb_Modes_DayNight_DayManual.Enabled = true;
                }
                c = 2048;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChB_Modes_DayNight_NightManual.Checked = true;
                    Rb_Modes_DayNight_NightManual.Enabled = true;
                }
                c = 4096;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChB_Modes_DayNight_Off.Checked = true;
                    Rb_Modes_DayNight_Off.Enabled = true;
                }
                c = 8192;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChB_Modes_DayNight_Automode.Checked = true;
                    Rb_Modes_DayNight_Automode.Enabled = true;
                }
                c = 16384;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & c;
                if (a > 0)
                {
                    ChB_Modes_DayNight_Holiday.Checked = true;
                    Rb_Modes_DayNight_Holiday.Enabled = true;
                }

                // In fanmodeeditmask, bits 0 to 4 are the five fan modes and bits 8 to 12 the five
                // heat/cool modes. Each set bit checks one box; for example, 0x0103 checks Fan
                // Auto, Fan Off and HeatCool Off.
                CreateAndRegisterVariables(fanmodeeditmask); //fan mode editable
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 1;
                a = a & b;
                if (a > 0)
                {
                    ChbModesFanAuto.Checked = true;
                }
                b = 2;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesFanOff.Checked = true;
                }
                b = 4;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesFanMan1.Checked = true;
                }
                b = 8;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesFanMan2.Checked = true;
                }
                b = 16;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesFanMan3.Checked = true;
                }
                // The heat/cool bits start at bit 8. Bits 5 to 7 of this register are not tested.
                b = 256;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesHeatCoolOff.Checked = true;
                }
                b = 512;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesHeatCoolHeatonly.Checked = true;
                }
                b = 1024;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesHeatCoolCoolonly.Checked = true;
                }
                b = 2048;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesHeatCoolFanonly.Checked = true;
                }
                b = 4096;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    ChbModesHeatCoolAuto.Checked = true;
                }

                // The current presence mode is in bits 0–5 and the current day/night mode in bits
                // 8–14. The nested else chains make the lowest set bit win, so at most one radio
                // per group is checked. For example, 0x0006 checks Standby only.
                CreateAndRegisterVariables(setdaynightmode);//presence and day/night mode
                 mDriver.UpdateItem(mStatusItem);
                 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                 b = 1; 
                a = a & b;
                if (a > 0)
                {
                    RbModesPresenceSetComfort.Checked = true;
                }
                else
                {
                    b = 2;
                    a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                    a = a & b;
                    if (a > 0)
                    {
                        RbModesPresenceSetStandby.Checked = true;
                    }
                    else
                    {
                        b = 4;
                        a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                        a = a & b;
                        if (a > 0)
                        {
                            RbModesPresenceSetOff.Checked = true;
                        }
                        else
                        {
                            b = 8;
                            a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                            a = a & b;
                            if (a > 0)
                            {
                                RbModesPresenceSetParty.Checked = true;
                            }
                            else
                            {
                                b = 16;
                                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                a = a & b;
                                if (a > 0)
                                {
                                    RbModesPresenceSetAuto.Checked = true;
                                }
                                else
                                {
                                    b = 32;
                                    a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                    a = a & b;
                                    if (a > 0)
                                    {
                                        RbModesPresenceSetVacation.Checked = true;
                                    }
                                }                               
                            }                            
                        }
                    }
                }
                // The day/night chain starts from the same setdaynightmode word and tests bit 8
                // first. For example, 0x0600 checks Nightauto only, because bit 9 is the lowest
                // set bit.
                b = 256;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Rb_Modes_DayNight_DayAuto.Checked = true;
                }
                else
                {
                    b = 512;
                    a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                    a = a & b;
                    if (a > 0)
                    {
                        Rb_Modes_DayNight_Nightauto.Checked = true;
                    }
                    else
                    {
                        b = 1024;
                        a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                        a = a & b;
                        if (a > 0)
                        {
                            Rb_Modes_DayNight_DayManual.Checked = true;
                        }
                        else
                        {
                            b = 2048;
                            a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                            a = a & b;
                            if (a > 0)
                            {
                                Rb_Modes_DayNight_NightManual.Checked = true;
                            }
                            else
                            {
                                b = 4096;
                                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                a = a & b;
                                if (a > 0)
                                {
                                    Rb_Modes_DayNight_Off.Checked = true;
                                }
                                else
                                {
                                    b = 8192;
                                    a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                    a = a & b;
                                    if (a > 0)
                                    {
                                        Rb_Modes_DayNight_Automode.Checked = true;
                                    }
                                    else
                                    {
                                        b = 16384;
                                        a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                        a = a & b;
                                        if (a > 0)
                                        {
                                            Rb_Modes_DayNight_Holiday.Checked = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // In setfanmode, bits 0 to 4 select the fan radio and bits 8 to 12 the heat/cool
                // radio, and each chain stops at the lowest set bit. For example, 0x0412 checks
                // FanSetOff and HeatCoolSetCoolonly.
                CreateAndRegisterVariables(setfanmode);//fan and heat/cool mode
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 1;
                a = a & b;
                if (a > 0)
                {
                    RbModesFanSetAuto.Checked = true;
                }
                else
                {
                    b = 2;
                    a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                    a = a & b;
                    if (a > 0)
                    {
                        RbModesFanSetOff.Checked = true;
                    }
                    else
                    {
                        b = 4;
                        a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                        a = a & b;
                        if (a > 0)
                        {
                            RbModesFanSetMan1.Checked = true;
                        }
                        else
                        {
                            b = 8;
                            a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                            a = a & b;
                            if (a > 0)
                            {
                                RbModesFanSetMan2.Checked = true;
                            }
                            else
                            {
                                b = 16;
                                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                a = a & b;
                                if (a > 0)
                                {
                                    RbModesFanSetMan3.Checked = true;
                                }
                            }
                        }
                    }
                }
                // The heat/cool chain tests the same word again without a new update. When bits 8
                // to 12 are all clear, it goes on to test bit 13.
                b = 256;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    RbModesHeatCoolSetOff.Checked = true;
                }
                else
                {
                    b = 512;
                    a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                    a = a & b;
                    if (a > 0)
                    {
                        RbModesHeatCoolSetHeatonly.Checked = true;
                    }
                    else
                    {
                        b = 1024;
                        a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                        a = a & b;
                        if (a > 0)
                        {
                            RbModesHeatCoolSetCoolonly.Checked = true;
                        }
                        else
                        {
                            b = 2048;
                            a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                            a = a & b;
                            if (a > 0)
                            {
                                RbModesHeatCoolSetFanonly.Checked = true;
                            }
                            else
                            {
                                b = 4096;
                                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                a = a & b;
                                if (a > 0)
                                {
                                    RbModesHeatCoolSetAuto.Checked = true;
                                }
                                else
                                {
                                    b = 8192;
                                    a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                    a = a & b;
                                    if (a > 0)
                                    {
                                        Rb_Modes_DayNight_Automode.Checked = true;
                                    }

                                }
                            }
                        }
                    }
                }

                // In register 68, bits 0 to 4 mark user patterns 1 to 5 as editable. A set bit
                // checks the pattern's box and enables its radio button.
                CreateAndRegisterVariables(68); //user patern editable
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 1;
                a = a & b;
                if (a > 0)
                {
                    CbModesUserPatern1.Checked = true;
                    RbModesUserPaternSet1.Enabled = true;
                }
                b = 2;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    CbModesUserPatern2.Checked = true;
                    RbModesUserPaternSet2.Enabled = true;
                }
                b = 4;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    CbModesUserPatern3.Checked = true;
                    RbModesUserPaternSet3.Enabled = true;
                }
                b = 8;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    CbModesUserPatern4.Checked = true;
                    RbModesUserPaternSet4.Enabled = true;
                }
                b = 16;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    CbModesUserPatern5.Checked = true;
                    RbModesUserPaternSet5.Enabled = true;
                }

                // The low bits of register 21 hold the chosen pattern, and the chain checks the
                // radio for the lowest set bit among bits 0 to 4, so 0x0006 selects pattern 2. The
                // settings tab reads the high byte of the same register as its delay time.
                CreateAndRegisterVariables(21); //user patern, choice of 5
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 1;
                a = a & b;
                if (a > 0)
                {
                    RbModesUserPaternSet1.Checked = true;
                }
                else
                {
                    b = 2;
                    a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                    a = a & b;
                    if (a > 0)
                    {
                        RbModesUserPaternSet2.Checked = true;
                    }
                    else
                    {
                        b = 4;
                        a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                        a = a & b;
                        if (a > 0)
                        {
                            RbModesUserPaternSet3.Checked = true;
                        }
                        else
                        {
                            b = 8;
                            a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                            a = a & b;
                            if (a > 0)
                            {
                                RbModesUserPaternSet4.Checked = true;
                            }
                            else
                            {
                                b = 16;
                                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                                a = a & b;
                                if (a > 0)
                                {
                                    RbModesUserPaternSet5.Checked = true;
                                }
                            }
                        }
                    }
                }
                
                // Releases the form lock taken when this block started.
                Monitor.Exit((this));
            } //if tabControl1.SelectedIndex == 4
            // Display-map tab. Each remotelocalsymbols word is used twice: as the allow mask of
            // the matching Display_Display slot, and as the symbol value of the same
            // Display_Remote slot, whose allow mask is set to 0xffff. The displaysymbols registers
            // read next supply Display_Display's symbol values, after its masks are set.
            if (tabControl1.SelectedIndex == 5)//displaymap
            {
                CreateAndRegisterVariables(remotelocalsymbols0); //Display_Display/Display_Remote - r
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // Slot 0 of both displays gets the same word a; only the Display_Remote allow mask
                // is the fixed 0xffff.
                Display_Display.SymbolRegisterAllow0 = a;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = a;
                CreateAndRegisterVariables(remotelocalsymbols1); //Display_Display/Display_Remote - w
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Display_Display.SymbolRegisterAllow1 = a;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = a;
                CreateAndRegisterVariables(remotelocalsymbols2); //Display_Display/Display_Remote - a
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Display_Display.SymbolRegisterAllow2 = a;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = a;

                // The displaysymbols0, 1 and 2 registers fill Display_Display's three symbol slots
                // in order, with no mask or scaling.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Display_Display.SymbolRegister0 = a;
                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Display_Display.SymbolRegister1 = a;
                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Display_Display.SymbolRegister2 = a;
            }

            // Settings tab. allowwrite is cleared and the form is locked while these are read: the
            // show modes, times, mb receive timing, quick and instant edit modes, long push time,
            // knob and settings bits, and the delay time. serialport then runs before the lock is
            // released.
            if (tabControl1.SelectedIndex == 3)//Settings
            {
                allowwrite = false;

                Monitor.Enter((this));
                // In showmode, bits 0 to 13 and bit 15 each check one show-mode box; bit 14
                // (16384) is not tested. For example, 0x8001 checks Temperature and SetTemp. A
                // clear bit leaves its box unchanged.
                CreateAndRegisterVariables(showmode);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                Int64 a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                Int64 b = 1;
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_Temperature.Checked = true;
                }
                b = 2;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_Humidity.Checked = true;
                }
                b = 4;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_Time.Checked = true;
                }
                b = 8;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_DayTemp.Checked = true;
                }
                b = 16;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_NightTemp.Checked = true;
                }
                b = 32;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_OutsideTemp.Checked = true;
                }
                b = 64;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_DHWTemp.Checked = true;
                }
                b = 128;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_HeatingCurve.Checked = true;
                }
                b = 256;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_Remote0.Checked = true;
                }
                b = 512;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_Remote1.Checked = true;
                }
                b = 1024;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_Remote2.Checked = true;
                }
                b = 2048;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_Remote3.Checked = true;
                }
                b = 4096;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_Remote4.Checked = true;
                }
                b = 8192;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_TPO.Checked = true;
                }
                b = 32768L; //1000 0000 0000 0000 b
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_ShowMode_SetTemp.Checked = true;
                }
                // showtime packs two times in tenths: the low byte is the show time and the high
                // byte is the edit return time.
                CreateAndRegisterVariables(showtime);
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 255;
                a = a & b;
                double vr;
                // Dividing by 10 gives one meaningful decimal, but F2 pads a second. For example,
                // 0x1E32 keeps 0x32 = 50 and shows "5.00".
                vr = (Convert.ToDouble(a)) / 10;
                Tb_Settings_ShowTime.Text = String.Format("{0:F2}", vr);
                b = 65280;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                double vr1;
                // Masking with 65280 before the shift drops the show-time byte. The same 0x1E32
                // gives 30 here and shows "3.00". The word is re-read without another update.
                vr1 = (Convert.ToDouble(a >> 8)) / 10;
                Tb_Settings_EditReturnTime.Text = String.Format("{0:F2}", vr1);


                // In mbtimeout, the high byte is the answer delay and the low byte is the timeout.
                // Each is multiplied by 5 for display.
                CreateAndRegisterVariables(mbtimeout); //mb receive timing
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 65280;
                a = a & b;
                double answerDelay;
                answerDelay = Convert.ToDouble(a >> 8);
                // Convert.ToString on a whole-valued double prints no decimals. For example,
                // 0x0414 shows answer delay "20" here and timeout "100" below.
                Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(answerDelay * 5);
                b = 255;
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                a = a & b;
                double timeout;
                timeout = Convert.ToDouble(a);
                Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(timeout * 5);
                // The quick edit mode is the high byte, compared without shifting. High-byte
                // values 0 to 6 (0, 256 … 1536) map to the seven radios, and any other value
                // checks none. For example, 0x0300 (768) checks Fan.
                CreateAndRegisterVariables(quckeditmodenumber); //quick edit mode number
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 65280;
                a = a & b;
                // The mask clears the low byte, so 0x0305 still matches 768 and checks Fan.
                if (a == 0)
                {
                    Rb_Settings_QuickEditMode_None.Checked = true;
                }
                if (a == 256)
                {
                    Rb_Settings_QuickEditMode_PresenceMode.Checked = true;
                }
                if (a == 512)
                {
                    Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true;
                }
                if (a == 768)
                {
                    Rb_Settings_QuickEditMode_Fan.Checked = true;
                }
                if (a == 1024)
                {
                    Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true;
                }
                if (a == 1280)
                {
                    Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true;
                }
                if (a == 1536)
                {
                    Rb_Settings_QuickEditMode_UserPatternMode.Checked = true;
                }

                CreateAndRegisterVariables(instantedit); //instant edit mode
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // The instant edit target is in the low byte. Values 0–11 map to Temp through
                // Remote4, as the Rb_Settings_InstantEdit handlers write them. Everything above 11
                // checks nothing.
                b = 255;
                a = a & b;
                if (a == 0)
                {
                    Rb_Settings_InstantEdit_Temp.Checked = true;
                }
                if (a == 1)
                {
                    Rb_Settings_InstantEdit_Humidity.Checked = true;
                }
                if (a == 2)
                {
                    Rb_Settings_InstantEdit_DayTemp.Checked = true;
                }
                if (a == 3)
                {
                    Rb_Settings_InstantEdit_NightTemp.Checked = true;
                }
                if (a == 4)
                {
                    Rb_Settings_InstantEdit_OutsideTemp.Checked = true;
                }
                if (a == 5)
                {
                    Rb_Settings_InstantEdit_DHWTemp.Checked = true;
                }
                if (a == 6)
                {
                    Rb_Settings_InstantEdit_HeatingCurve.Checked = true;
                }
                if (a == 7)
                {
                    Rb_Settings_InstantEdit_Remote0.Checked = true;
                }
                if (a == 8)
                {
                    Rb_Settings_InstantEdit_Remote1.Checked = true;
                }
                if (a == 9)
                {
                    Rb_Settings_InstantEdit_Remote2.Checked = true;
                }
                if (a == 10)
                {
                    Rb_Settings_InstantEdit_Remote3.Checked = true;
                }
                if (a == 11)
                {
                    Rb_Settings_InstantEdit_Remote4.Checked = true;
                }

                // The long push time is the low byte in tenths, so 0x0F gives 15 and "1.50".
                CreateAndRegisterVariables(longpushtime); //--------------------------// long push time
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 255;
                a = a & b;
                double vr2;
                vr2 = (Convert.ToDouble(a)) / 10;
                Tb_Settings_LongPushTime.Text = String.Format("{0:F2}", vr2);

                // Bits 8 to 11 of the settings register (mask 3840 = 0x0F00) give the instant-edit
                // knob value, shown as a plain number after shifting. For example, 0x0300 shows
                // "3".
                CreateAndRegisterVariables(settings);//-------------------------// knob settings
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 3840;
                a = a & b;
                Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString(a >> 8);

                // The settings register is fetched again. Bits 12 to 15 (61440 = 0xF000) give the
                // long-edit knob value, so 0x2000 shows "2". The per-partes and write-protect
                // tests below re-read this same fetch.
                CreateAndRegisterVariables(settings);//--------------------------------// knob settings
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 61440;
                a = a & b;
                Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString(a >> 12);

                //--------------------------------------------------- mb receive per partes
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // Bit 1 of settings sets the per-partes box. Unlike most flags in this handler, a
                // clear bit unchecks it.
                b = 2;
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_MBReceive_PerPartes.Checked = true;
                }
                else
                {
                    Chb_Settings_MBReceive_PerPartes.Checked = false;
                }


                //--------------------------------------------------------- write protect
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                // Bit 4 of settings drives write protect in both directions. Bits 2 and 3 of the
                // same register are the TPG mode bits read on the TPG tab.
                b = 16;
                a = a & b;
                if (a > 0)
                {
                    Chb_Settings_WriteProtect_Enable.Checked = true;
                }
                else
                {
                    Chb_Settings_WriteProtect_Enable.Checked = false;
                }



                // Register 21 is also the user-pattern choice on the modes tab. Here only its high
                // byte is used, unscaled, so 0x0A01 shows a delay of "10".
                CreateAndRegisterVariables(21); //delay time
                mDriver.UpdateItem(mStatusItem);
                a = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                b = 65280;
                a = a & b;
                Tb_Settings_DelayTime.Text = Convert.ToString(a >> 8);

                allowwrite = false;
                // serialport runs while allowwrite is false and the form lock is still held;
                // allowwrite is set true right after it returns.
                serialport();
                allowwrite = true;
                // Releases the form lock after serialport returns.
                Monitor.Exit((this));
            }
            // Runs for every index, including 0 and 13 whose work is done in readtemperature and
            // SBdata. The flag cleared at the top is restored whenever the handler finishes
            // normally.
            allowwrite = true;
        }
    }
}
