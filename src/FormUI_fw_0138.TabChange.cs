/*
 * Fills the controls of one configuration tab from device registers each time the selected tab of
 * tabControl1 changes. The handler compares SelectedIndex against the constants 0 to 13 and runs
 * the block for the matching tab; tabs 0 and 13 hand the work to readtemperature and SBdata. Every
 * register read uses the same three steps: CreateAndRegisterVariables with a register identifier,
 * mDriver.UpdateItem(mStatusItem), then GetInt64 on the shared mStatus. The raw words are then
 * split into bit flags, nibbles and bytes, scaled by 100, 10 or 5, and written into text boxes,
 * check boxes, radio buttons and symbol displays. The shared allowwrite flag is cleared while
 * controls are filled and set again at the end, and the blocks for tabs 1 to 4 hold the form's
 * monitor around their reads.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;

    public partial class FormUI_fw_0138 : Form
    {
        #region Events

        /// <summary>
        /// Runs on every tab change and reads the registers that back the newly shown tab. Each
        /// `if` tests a different index, so at most one block matches a given SelectedIndex, and
        /// the order of the blocks does not decide which one runs. Tabs whose index has no block
        /// only get the allowwrite reset at the end.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Código

            // Cleared before any control is touched and set back to true at the bottom of the
            // method. Any code that reads allowwrite while this handler runs sees false, except
            // inside the blocks for tabs 11, 2 and 3, which set it back to true before their block
            // ends.
            allowwrite = false;
            // Tab 13 reads nothing here and delegates all of its loading to SBdata.
            if (tabControl1.SelectedIndex == 13)
            {
                SBdata();
            }
            // Tab 12 loads five pattern displays with three registers each. Registers 184 to 198
            // are read in ascending order and fill SymbolRegister0, 1 and 2 of
            // display_V2_UserPattern1 to display_V2_UserPattern5 in turn, so pattern n uses
            // registers 184 + 3(n-1) to 186 + 3(n-1).
            if (tabControl1.SelectedIndex == 12)
            {
                // Every read in this method follows this order: CreateAndRegisterVariables names
                // the register, UpdateItem is called on mStatusItem, and GetInt64 then takes the
                // value from the shared mStatus. Keep the three calls together and in this order
                // when adding a register, because the read takes whatever mStatus holds after the
                // two calls before it.
                CreateAndRegisterVariables(184);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad149;
                // Bestvalue is the selection passed to every read in this handler. The attributes
                // returned through the out parameter are not used further.
                long val149 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad149);
                // The allow mask is set to 0xFFFF before the raw word is assigned. Every symbol
                // display in this method is fed this way, except Display_Display on tab 5, whose
                // masks are read from the device.
                this.display_V2_UserPattern1.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_V2_UserPattern1.SymbolRegister0 = val149;

                CreateAndRegisterVariables(185);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad030;
                long val030 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad030);
                this.display_V2_UserPattern1.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_V2_UserPattern1.SymbolRegister1 = val030;

                CreateAndRegisterVariables(186);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad031;
                long val031 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad031);
                this.display_V2_UserPattern1.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_V2_UserPattern1.SymbolRegister2 = val031;

                // Registers 187 to 189 move on to display_V2_UserPattern2, and the same
                // three-register stride continues for patterns 3 to 5.
                CreateAndRegisterVariables(187);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad032;
                long val032 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad032);
                this.display_V2_UserPattern2.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_V2_UserPattern2.SymbolRegister0 = val032;

                CreateAndRegisterVariables(188);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad033;
                long val033 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad033);
                this.display_V2_UserPattern2.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_V2_UserPattern2.SymbolRegister1 = val033;

                CreateAndRegisterVariables(189);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad034;
                long val034 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad034);
                this.display_V2_UserPattern2.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_V2_UserPattern2.SymbolRegister2 = val034;

                CreateAndRegisterVariables(190);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad035;
                long val035 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad035);
                this.display_V2_UserPattern3.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_V2_UserPattern3.SymbolRegister0 = val035;

                CreateAndRegisterVariables(191);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad036;
                long val036 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad036);
                this.display_V2_UserPattern3.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_V2_UserPattern3.SymbolRegister1 = val036;

                CreateAndRegisterVariables(192);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad037;
                long val037 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad037);
                this.display_V2_UserPattern3.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_V2_UserPattern3.SymbolRegister2 = val037;

                // Registers 193 to 195 fill display_V2_UserPattern4.
                CreateAndRegisterVariables(193);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad038;
                long val038 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad038);
                this.display_V2_UserPattern4.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_V2_UserPattern4.SymbolRegister0 = val038;

                CreateAndRegisterVariables(194);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad039;
                long val039 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad039);
                this.display_V2_UserPattern4.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_V2_UserPattern4.SymbolRegister1 = val039;

                CreateAndRegisterVariables(195);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad040;
                long val040 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad040);
                this.display_V2_UserPattern4.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_V2_UserPattern4.SymbolRegister2 = val040;

                // Registers 196 to 198 fill display_V2_UserPattern5, the last of the fifteen reads
                // for this tab.
                CreateAndRegisterVariables(196);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad041;
                long val041 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad041);
                this.display_V2_UserPattern5.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_V2_UserPattern5.SymbolRegister0 = val041;

                CreateAndRegisterVariables(197);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad042;
                long val042 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad042);
                this.display_V2_UserPattern5.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_V2_UserPattern5.SymbolRegister1 = val042;

                CreateAndRegisterVariables(198);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad043;
                long val043 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad043);
                this.display_V2_UserPattern5.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_V2_UserPattern5.SymbolRegister2 = val043;
            }
            // Tab 0 reads nothing inline and leaves its loading to readtemperature.
            if (tabControl1.SelectedIndex == 0)
            {
                readtemperature();
            }


            // Tab 11 shows the TPG settings: mode radio buttons from the settings word, times
            // scaled by 100, the decimal-place digit, and two step values taken from high bytes.
            if (tabControl1.SelectedIndex == 11)
            {
                allowwrite = false;
                // Bits 2 (value 4) and 3 (value 8) of the settings word choose the TPG mode radio
                // button.
                CreateAndRegisterVariables(settings);
                mDriver.UpdateItem(mStatusItem);

                RuntimeValueAttributes ad022;

                long val022 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad022);
                // The three tests are independent. For example, a value of 4 checks only Presence.
                // A value of 12 (0b1100) runs all three assignments, and Rb_TPG_Analog is the last
                // one set. If neither bit is set, no radio button is touched.
                if ((val022 & 4) > 0) { this.Rb_TPG_Presence.Checked = true; }
                if ((val022 & 8) > 0) { this.Rb_TPG_DayNight.Checked = true; }
                if (((val022 & 4) > 0) & ((val022 & 8) > 0)) { this.Rb_TPG_Analog.Checked = true; }



                // The flag goes back to true here, so the text boxes below are filled while
                // allowwrite is already true.
                allowwrite = true;
                CreateAndRegisterVariables(46);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad046;
                long val046 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad046);
                // Register 46 holds hundredths. For example, a raw 1250 becomes 12.5, and the F2
                // format shows it as "12.50". Register 47 below uses the same scaling.
                Double gasd046 = Convert.ToDouble(val046) / 100;
                this.Tb_TPG_MinTime.Text = String.Format("{0:F2}", gasd046);


                CreateAndRegisterVariables(47);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad047;
                long val047 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad047);
                Double gasd047 = Convert.ToDouble(val047) / 100;
                this.Tb_TPG_MaxTime.Text = String.Format("{0:F2}", gasd047);


                CreateAndRegisterVariables(55);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad055;
                long val055 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad055);
                // The low nibble of register 55 gives the number of decimal places. Only 0, 1 and
                // 2 are mapped; any other nibble leaves the text box as it was.
                if ((val055 & 0x000F) == 0) { this.Tb_TPG_TimeDecPlaces.Text = "0"; };
                if ((val055 & 0x000F) == 1) { this.Tb_TPG_TimeDecPlaces.Text = "1"; };
                if ((val055 & 0x000F) == 2) { this.Tb_TPG_TimeDecPlaces.Text = "2"; };

                CreateAndRegisterVariables(59);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad059;
                long val059 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad059);
                // The high byte of register 59 is the step, in hundredths. For example, 0x3200
                // gives 0x32 = 50, which is 0.50.
                double gasd059 = Convert.ToDouble((val059 & 0xFF00) >> 8) / 100;
                this.Tb_TPG_TimeStep.Text = String.Format("{0:F2}", gasd059);

                CreateAndRegisterVariables(55);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad065;
                long val065 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad065);
                double gasd065 = Convert.ToDouble((val065 & 0xFF00) >> 8);
                this.TPG_Step_Minutes.Text = gasd065.ToString();
            }
            // Tab 2 shows the digital input latch settings and the relay start and offline
            // actions. Later reads overwrite texts set by earlier ones, so the order of the blocks
            // below decides the final text.
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                System.Threading.Monitor.Enter(this);
                CreateAndRegisterVariables(latchstate);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad001;
                long val001 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad001);
                // Bits 0 and 1 of latchstate choose "Log(0)" or "Log(1)" for DI1 and DI2. Both the
                // clear and the set case are written.
                if ((val001 & 0x0001) == 0) { this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)"; };
                if ((val001 & 0x0001) > 0) { this.Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)"; };
                if ((val001 & 0x0002) == 0) { this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)"; };
                if ((val001 & 0x0002) > 0) { this.Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)"; };
                // For the push input only the clear case of bit 2 is handled. A set bit 2 leaves
                // the text unchanged at this step.
                if ((val001 & 0x0004) == 0) { this.Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)"; };

                CreateAndRegisterVariables(latchenable);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad010;
                long val010 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad010);
                // Bits 8, 9 and 10 of latchenable override the texts above with "Disabled" when
                // they are clear. Moving this block above the latchstate block would let "Log(..)"
                // win instead.
                if ((val010 & 0x0100) == 0) { this.Cb_Digital_LatchStateDI1Enabled.Text = "Disabled"; };
                if ((val010 & 0x0200) == 0) { this.Cb_Digital_LatchStateDI2Enabled.Text = "Disabled"; };
                if ((val010 & 0x0400) == 0) { this.Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled"; };


                CreateAndRegisterVariables(relaystart);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad011;
                long val011 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad011);
                // Bit 8 or 9 chooses "Relay On" or "Relay Off", and then a clear bit 0 or 1
                // overrides it with "None". For example, 0x0102 gives DO1 "None" (bit 8 set but
                // bit 0 clear) and DO2 "Relay Off" (bit 9 clear, bit 1 set).
                if ((val011 & 0x0100) > 0) { this.Cb_Digital_DO1_StartAction.Text = "Relay On"; };
                if ((val011 & 0x0100) == 0) { this.Cb_Digital_DO1_StartAction.Text = "Relay Off"; };
                if ((val011 & 0x0001) == 0) { this.Cb_Digital_DO1_StartAction.Text = "None"; };
                if ((val011 & 0x0200) > 0) { this.Cb_Digital_DO2_StartAction.Text = "Relay On"; };
                if ((val011 & 0x0200) == 0) { this.Cb_Digital_DO2_StartAction.Text = "Relay Off"; };
                if ((val011 & 0x0002) == 0) { this.Cb_Digital_DO2_StartAction.Text = "None"; };

                CreateAndRegisterVariables(relaystate);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad12;
                long val012 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad12);
                // Bits 0 and 1 of relaystate give the offline action for DO1 and DO2. Exactly one
                // of each On/Off pair of tests matches, so the order of the four lines does not
                // change the result.
                if ((val012 & 0x0001) > 0) { this.Cb_Digital_DO1_OfflineAction.Text = "Relay On"; };
                if ((val012 & 0x0002) > 0) { this.Cb_Digital_DO2_OfflineAction.Text = "Relay On"; };
                if ((val012 & 0x0001) == 0) { this.Cb_Digital_DO1_OfflineAction.Text = "Relay Off"; };
                if ((val012 & 0x0002) == 0) { this.Cb_Digital_DO2_OfflineAction.Text = "Relay Off"; };
                // Shifting right by 8 gives the high byte of a 16-bit word as the wait time. For
                // example, 0x0A01 shows "10", with DO1 "Relay On" and DO2 "Relay Off".
                this.Cb_Digital_WaitTime.Text = Convert.ToString(val012 >> 8);



                // latchstate is read again, this time for bits 8 and 9. A clear bit replaces the
                // offline action with "None", so this read has to stay after the relaystate block.
                CreateAndRegisterVariables(latchstate);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad013;
                long val013 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad013);
                if ((val013 & 0x0100) == 0) { this.Cb_Digital_DO1_OfflineAction.Text = "None"; };
                if ((val013 & 0x0200) == 0) { this.Cb_Digital_DO2_OfflineAction.Text = "None"; };
                System.Threading.Monitor.Exit(this);
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 1)
            {
                System.Threading.Monitor.Enter(this);
                CreateAndRegisterVariables(setrh);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad060;
                long val060 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad060);
                // Set, minimum and maximum RH are stored as hundredths. For example, 4550 shows
                // "45.50".
                double gose060 = Convert.ToDouble(val060) / 100;
                Tb_Humidity_SetRH.Text = String.Format("{0:F2}", gose060);


                CreateAndRegisterVariables(minrh);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad061;
                long val061 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad061);
                double gose061 = Convert.ToDouble(val061) / 100;
                Tb_Humidity_MinRH.Text = String.Format("{0:F2}", gose061);


                CreateAndRegisterVariables(maxrh);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad062;
                long val062 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad062);
                double gose062 = Convert.ToDouble(val062) / 100;
                this.Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", gose062);


                CreateAndRegisterVariables(corrh);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad063;
                // The correction is signed. Casting to short sign-extends the low 16 bits, so a
                // raw 0xFFCE becomes -50 before it is widened back to long.
                long val063 = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad063);
                // ~v + 1 is the two's-complement negation -v, so dividing by -100 gives v / 100.
                // For example, v = -50 gives ~(-50) + 1 = 50, and 50 / -100 = -0.50.
                double gose063 = Convert.ToDouble((~val063) + 1) / -100;
                this.Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", gose063);


                CreateAndRegisterVariables(decplaces2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad064;
                long val064 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad064);

                // The low nibble of decplaces2 gives the displayed decimal places. Values other
                // than 0, 1 and 2 leave the text as it was.
                if ((val064 & 0x000F) == 0) { this.Tb_Humidity_DecShowPlace.Text = "0"; };
                if ((val064 & 0x000F) == 1) { this.Tb_Humidity_DecShowPlace.Text = "1"; };
                if ((val064 & 0x000F) == 2) { this.Tb_Humidity_DecShowPlace.Text = "2"; };
                // Bits 8 to 11 give the decimal places for setting, compared as multiples of
                // 0x0100. For example, 0x0201 gives DecShowPlace "1" and DecSetPlaces "2".
                if ((val064 & 0x0F00) == 0) { this.Tb_Humidity_DecSetPlaces.Text = "0"; };
                if ((val064 & 0x0F00) == 0x0100) { this.Tb_Humidity_DecSetPlaces.Text = "1"; };
                if ((val064 & 0x0F00) == 0x0200) { this.Tb_Humidity_DecSetPlaces.Text = "2"; };



                CreateAndRegisterVariables(step1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad065;
                long val065 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad065);
                // The high byte of step1 is the step in hundredths. For example, 0x0A00 shows
                // "0.10".
                double gose065 = Convert.ToDouble((val065 & 0xFF00) >> 8) / 100;
                this.Tb_Humidity_Step1.Text = String.Format("{0:F2}", gose065);
                System.Threading.Monitor.Exit(this);
            }
            // Tab 7 shows remote 1: its current value, decimal places, three symbol registers,
            // signed minimum and maximum, and step. Tabs 8, 9, 10 and 6 repeat this layout for
            // remotes 2, 3, 4 and 0.
            if (tabControl1.SelectedIndex == 7)
            {
                CreateAndRegisterVariables(remote1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad071;
                // The Int16 cast makes the low 16 bits signed. For example, a raw 0xFF83 becomes
                // -125.
                Int16 val071 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad071);
                // Negates twice, so the result is v / 100. For example, -125 gives ~(-125) + 1 =
                // 125, and 125 / -100 = -1.25. The value is only written below.
                double gose071 = Convert.ToDouble((~val071) + 1) / -100;

                CreateAndRegisterVariables(decplaces4);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad072;
                long val072 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad072);
                if ((val072 & 0x000F) == 0) { this.Tb_Rem1_ShowPlace.Text = "0"; };
                if ((val072 & 0x000F) == 1) { this.Tb_Rem1_ShowPlace.Text = "1"; };
                if ((val072 & 0x000F) == 2) { this.Tb_Rem1_ShowPlace.Text = "2"; };
                // The value text is written only when bits 8 to 11 are 0, 1 or 2, and it always
                // uses two decimals. Any other nibble leaves both Tb_Rem1_SetPlace and
                // Tb_Rem1_Value unchanged.
                if ((val072 & 0x0F00) == 0) { this.Tb_Rem1_SetPlace.Text = "0"; this.Tb_Rem1_Value.Text = String.Format("{0:F2}", gose071); };
                if ((val072 & 0x0F00) == 0x0100) { this.Tb_Rem1_SetPlace.Text = "1"; this.Tb_Rem1_Value.Text = String.Format("{0:F2}", gose071); };
                if ((val072 & 0x0F00) == 0x0200) { this.Tb_Rem1_SetPlace.Text = "2"; this.Tb_Rem1_Value.Text = String.Format("{0:F2}", gose071); };

                CreateAndRegisterVariables(remote1symbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad073;
                long val073 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad073);
                // The three symbol words go to display_Remote1 with full 0xFFFF masks, register by
                // register.
                this.display_Remote1.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_Remote1.SymbolRegister0 = val073;

                CreateAndRegisterVariables(remote1symbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad074;
                long val074 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad074);
                this.display_Remote1.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_Remote1.SymbolRegister1 = val074;

                CreateAndRegisterVariables(remote1symbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad075;
                long val075 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad075);
                this.display_Remote1.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_Remote1.SymbolRegister2 = val075;




                CreateAndRegisterVariables(minremote1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad076;
                // The minimum and maximum use the same signed Int16 conversion as the current
                // value. For example, 0xFC18 (-1000) shows "-10.00".
                Int16 val076 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad076);
                double gose076 = Convert.ToDouble((~val076) + 1) / -100;
                this.Tb_Rem1_Min.Text = String.Format("{0:F2}", gose076);


                CreateAndRegisterVariables(maxremote1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad077;
                Int16 val077 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad077);
                double gose077 = Convert.ToDouble((~val077) + 1) / -100;
                this.Tb_Rem1_Max.Text = String.Format("{0:F2}", gose077);

                CreateAndRegisterVariables(step2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad078;
                long val078 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad078);
                // Remote 1 takes its step from the high byte of step2. Tab 6 reads the low byte of
                // the same register for remote 0, so one word carries both steps. For example,
                // 0x1914 gives 0.25 here and 0.20 on tab 6.
                double gose078 = Convert.ToDouble((val078 & 0xFF00) >> 8) / 100;
                this.Tb_Rem1_Step.Text = String.Format("{0:F2}", gose078);
            }
            // Tab 8 shows remote 2, with the same layout as tab 7 but with its own registers.
            if (tabControl1.SelectedIndex == 8)
            {
                CreateAndRegisterVariables(remote2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad080;
                Int16 val080 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad080);
                // ~v + 2 equals -v + 1, so (-v + 1) / -100 + 0.01 again comes to v / 100. For
                // example, v = 250 gives -249 / -100 = 2.49, plus 0.01 = 2.50, and v = -125 gives
                // -1.26 + 0.01 = -1.25.
                double gose080 = Convert.ToDouble((~val080) + 2) / -100 + 0.01;

                CreateAndRegisterVariables(decplaces5);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad081;
                long val081 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad081);
                if ((val081 & 0x000F) == 0) { this.Tb_Rem2_ShowPlace.Text = "0"; };
                if ((val081 & 0x000F) == 1) { this.Tb_Rem2_ShowPlace.Text = "1"; };
                if ((val081 & 0x000F) == 2) { this.Tb_Rem2_ShowPlace.Text = "2"; };
                // 256*0, 256*1 and 256*2 are the same constants 0x0000, 0x0100 and 0x0200 that the
                // other remote tabs compare against bits 8 to 11.
                if ((val081 & 0x0F00) == 256*0) { this.Tb_Rem2_SetPlace.Text = "0"; this.Tb_Rem2_Value.Text = String.Format("{0:F2}", gose080); };
                if ((val081 & 0x0F00) == 256*1) { this.Tb_Rem2_SetPlace.Text = "1"; this.Tb_Rem2_Value.Text = String.Format("{0:F2}", gose080); };
                if ((val081 & 0x0F00) == 256*2) { this.Tb_Rem2_SetPlace.Text = "2"; this.Tb_Rem2_Value.Text = String.Format("{0:F2}", gose080); };

                CreateAndRegisterVariables(remote2symbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad082;
                long val082 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad082);
                this.display_Remote2.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_Remote2.SymbolRegister0 = val082;

                CreateAndRegisterVariables(remote2symbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad083;
                long val083 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad083);
                this.display_Remote2.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_Remote2.SymbolRegister1 = val083;

                CreateAndRegisterVariables(remote2symbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad084;
                long val084 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad084);
                this.display_Remote2.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_Remote2.SymbolRegister2 = val084;


                CreateAndRegisterVariables(minremote2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad086;
                Int16 val086 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad086);
                double gose086 = Convert.ToDouble((~val086) + 1) / -100;
                this.Tb_Rem2_Min.Text = String.Format("{0:F2}", gose086);


                CreateAndRegisterVariables(maxremote2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad087;
                Int16 val087 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad087);
                double gose087 = Convert.ToDouble((~val087) + 1) / -100;
                this.Tb_Rem2_Max.Text = String.Format("{0:F2}", gose087);


                CreateAndRegisterVariables(step3);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad088;
                long val088 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad088);
                // Remote 2 takes the low byte of step3 as its step. Tab 9 reads the high byte of
                // the same register for remote 3. For example, 0x0C05 gives 0.05 here and 0.12 on
                // tab 9.
                double gose088 = Convert.ToDouble((val088 & 0x00FF)) / 100;
                this.Tb_Rem2_Step.Text = String.Format("{0:F2}", gose088);
            }
            // Tab 9 shows remote 3, with the same layout and formulas as tab 8.
            if (tabControl1.SelectedIndex == 9)
            {
                CreateAndRegisterVariables(remote3);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad089;
                Int16 val089 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad089);
                double gose089 = Convert.ToDouble((~val089) + 2) / -100 + 0.01;

                CreateAndRegisterVariables(decplaces6);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad090;
                long val090 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad090);
                if ((val090 & 0x000F) == 0) { this.Tb_Rem3_ShowPlace.Text = "0"; };
                if ((val090 & 0x000F) == 1) { this.Tb_Rem3_ShowPlace.Text = "1"; };
                if ((val090 & 0x000F) == 2) { this.Tb_Rem3_ShowPlace.Text = "2"; };
                if ((val090 & 0x0F00) == 256 * 0) { this.Tb_Rem3_SetPlace.Text = "0"; this.Tb_Rem3_Value.Text = String.Format("{0:F2}", gose089); };
                if ((val090 & 0x0F00) == 256 * 1) { this.Tb_Rem3_SetPlace.Text = "1"; this.Tb_Rem3_Value.Text = String.Format("{0:F2}", gose089); };
                if ((val090 & 0x0F00) == 256 * 2) { this.Tb_Rem3_SetPlace.Text = "2"; this.Tb_Rem3_Value.Text = String.Format("{0:F2}", gose089); };

                CreateAndRegisterVariables(remote3symbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad091;
                long val091 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad091);
                this.display_Remote3.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_Remote3.SymbolRegister0 = val091;

                CreateAndRegisterVariables(remote3symbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad092;
                long val092 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad092);
                this.display_Remote3.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_Remote3.SymbolRegister1 = val092;

                CreateAndRegisterVariables(remote3symbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad093;
                long val093 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad093);
                this.display_Remote3.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_Remote3.SymbolRegister2 = val093;


                CreateAndRegisterVariables(minremote3);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad095;
                Int16 val095 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad095);
                double gose095 = Convert.ToDouble((~val095) + 1) / -100;
                this.Tb_Rem3_Min.Text = String.Format("{0:F2}", gose095);


                CreateAndRegisterVariables(maxremote3);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad096;
                Int16 val096 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad096);
                double gose096 = Convert.ToDouble((~val096) + 1) / -100;
                this.Tb_Rem3_Max.Text = String.Format("{0:F2}", gose096);


                CreateAndRegisterVariables(step3);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad097;
                long val097 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad097);
                // Remote 3 reads step3 again and uses its high byte, the half that tab 8 does not
                // use.
                double gose097 = Convert.ToDouble((val097 & 0xFF00) >> 8) / 100;
                this.Tb_Rem3_Step.Text = String.Format("{0:F2}", gose097);
            }

            // Tab 10 shows remote 4 with its own registers decplaces7, remote4symbols0 to 2,
            // minremote4, maxremote4 and step4.
            if (tabControl1.SelectedIndex == 10)
            {
                CreateAndRegisterVariables(remote4);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad101;
                Int16 val101 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad101);
                // Same +2 and +0.01 form as on tabs 8 and 9, giving v / 100.
                double gose101 = Convert.ToDouble((~val101) + 2) / -100 + 0.01;

                CreateAndRegisterVariables(decplaces7);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad102;
                long val102 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad102);
                if ((val102 & 0x000F) == 0) { this.Tb_Rem4_ShowPlace.Text = "0"; };
                if ((val102 & 0x000F) == 1) { this.Tb_Rem4_ShowPlace.Text = "1"; };
                if ((val102 & 0x000F) == 2) { this.Tb_Rem4_ShowPlace.Text = "2"; };
                if ((val102 & 0x0F00) == 0) { this.Tb_Rem4_SetPlace.Text = "0"; this.Tb_Rem4_Value.Text = String.Format("{0:F2}", gose101); };
                if ((val102 & 0x0F00) == 0x0100) { this.Tb_Rem4_SetPlace.Text = "1"; this.Tb_Rem4_Value.Text = String.Format("{0:F2}", gose101); };
                if ((val102 & 0x0F00) == 0x0200) { this.Tb_Rem4_SetPlace.Text = "2"; this.Tb_Rem4_Value.Text = String.Format("{0:F2}", gose101); };

                CreateAndRegisterVariables(remote4symbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad103;
                long val103 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad103);
                this.display_Remote4.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_Remote4.SymbolRegister0 = val103;

                CreateAndRegisterVariables(remote4symbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad104;
                long val104 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad104);
                this.display_Remote4.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_Remote4.SymbolRegister1 = val104;

                CreateAndRegisterVariables(remote4symbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad105;
                long val105 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad105);
                this.display_Remote4.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_Remote4.SymbolRegister2 = val105;


                CreateAndRegisterVariables(minremote4);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad107;
                Int16 val107 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad107);
                double gose107 = Convert.ToDouble((~val107) + 1) / -100;
                this.Tb_Rem4_Min.Text = String.Format("{0:F2}", gose107);


                CreateAndRegisterVariables(maxremote4);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad108;
                Int16 val108 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad108);
                double gose108 = Convert.ToDouble((~val108) + 1) / -100;
                this.Tb_Rem4_Max.Text = String.Format("{0:F2}", gose108);


                CreateAndRegisterVariables(step4);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad109;
                long val109 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad109);
                // The high byte of step4 is the step in hundredths. For example, 0x3200 shows
                // "0.50".
                double gose109 = Convert.ToDouble((val109 & 0xFF00) >> 8) / 100;
                this.Tb_Rem4_Step.Text = String.Format("{0:F2}", gose109);
            }

            // Tab 6 shows remote 0. It uses the plain ~v + 1 negation, like remote 1.
            if (tabControl1.SelectedIndex == 6)
            {
                CreateAndRegisterVariables(remote0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad112;
                Int16 val112 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad112);
                // For example, v = 300 gives ~300 + 1 = -300, and -300 / -100 = 3.00.
                double gose112 = Convert.ToDouble((~val112) + 1) / -100;

                CreateAndRegisterVariables(decplaces3);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad113;
                long val113 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad113);
                if ((val113 & 0x000F) == 0) { this.Tb_Rem0_ShowPlace.Text = "0"; };
                if ((val113 & 0x000F) == 1) { this.Tb_Rem0_ShowPlace.Text = "1"; };
                if ((val113 & 0x000F) == 2) { this.Tb_Rem0_ShowPlace.Text = "2"; };
                if ((val113 & 0x0F00) == 0) { this.Tb_Rem0_SetPlace.Text = "0"; this.Tb_Rem0_Value.Text = String.Format("{0:F2}", gose112); };
                if ((val113 & 0x0F00) == 0x0100) { this.Tb_Rem0_SetPlace.Text = "1"; this.Tb_Rem0_Value.Text = String.Format("{0:F2}", gose112); };
                if ((val113 & 0x0F00) == 0x0200) { this.Tb_Rem0_SetPlace.Text = "2"; this.Tb_Rem0_Value.Text = String.Format("{0:F2}", gose112); };

                CreateAndRegisterVariables(remote0symbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad114;
                long val114 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad114);
                this.display_Remote0.SymbolRegisterAllow0 = 0xFFFFL;
                this.display_Remote0.SymbolRegister0 = val114;

                CreateAndRegisterVariables(remote0symbols1);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad115;
                long val115 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad115);
                this.display_Remote0.SymbolRegisterAllow1 = 0xFFFFL;
                this.display_Remote0.SymbolRegister1 = val115;

                CreateAndRegisterVariables(remote0symbols2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad116;
                long val116 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad116);
                this.display_Remote0.SymbolRegisterAllow2 = 0xFFFFL;
                this.display_Remote0.SymbolRegister2 = val116;


                CreateAndRegisterVariables(minremote0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad118;
                Int16 val118 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad118);
                double gose118 = Convert.ToDouble((~val118) + 1) / -100;
                this.Tb_Rem0_Min.Text = String.Format("{0:F2}", gose118);


                CreateAndRegisterVariables(maxremote0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad119;
                Int16 val119 = (Int16)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad119);
                double gose119 = Convert.ToDouble((~val119) + 1) / -100;
                this.Tb_Rem0_Max.Text = String.Format("{0:F2}", gose119);


                CreateAndRegisterVariables(step2);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad120;
                long val120 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad120);
                // Remote 0 uses the low byte of step2, the half that tab 7 does not use for remote
                // 1.
                double gose120 = Convert.ToDouble((val120 & 0x00FF)) / 100;
                this.Tb_Rem0_Step.Text = String.Format("{0:F2}", gose120);
            }


            if (tabControl1.SelectedIndex == 4)
            {
                System.Threading.Monitor.Enter(this);
                // Bits 8, 9 and 10 of register 64 mark the TPG, time and user-pattern modes as
                // "Enabled".
                CreateAndRegisterVariables(64);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad002;
                long val002 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad002);
                if ((val002 & 0x100) > 0) { this.Cb_Modes_TPG.Text = "Enabled"; };
                if ((val002 & 0x200) > 0) { this.Cb_Modes_Time.Text = "Enabled"; };
                if ((val002 & 0x400) > 0) { this.CbModesUserPaternEnable.Text = "Enabled"; };

                // Bits 0 to 15 of allowedoperationmodes each map to one mode combo box, in order
                // from temperature through the five remotes. For example, 0x0803 enables Temp,
                // Humidity and Remote0.
                CreateAndRegisterVariables(allowedoperationmodes);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad016;
                long val016 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad016);
                if ((val016 & 0x000001) > 0) { this.Cb_Modes_Temp.Text = "Enabled"; };
                if ((val016 & 0x000002) > 0) { this.Cb_Modes_Humidity.Text = "Enabled"; };
                if ((val016 & 0x000004) > 0) { this.Cb_Modes_DayTemp.Text = "Enabled"; };
                if ((val016 & 0x000008) > 0) { this.Cb_Modes_NightTemp.Text = "Enabled"; };
                if ((val016 & 0x000010) > 0) { this.Cb_Modes_OutsideTemp.Text = "Enabled"; };
                if ((val016 & 0x000020) > 0) { this.Cb_Modes_DHWTemp.Text = "Enabled"; };
                if ((val016 & 0x000040) > 0) { this.CbModesFan.Text = "Enabled"; };
                if ((val016 & 0x000080) > 0) { this.Cb_Modes_HeatingCurve.Text = "Enabled"; };
                if ((val016 & 0x000100) > 0) { this.CbModesPresencemode.Text = "Enabled"; };
                if ((val016 & 0x000200) > 0) { this.CbModesDaynightmode.Text = "Enabled"; };
                if ((val016 & 0x000400) > 0) { this.CbModesHeatcoolmode.Text = "Enabled"; };

                if ((val016 & 0x000800) > 0) { this.Cb_Modes_Remote0.Text = "Enabled"; };
                if ((val016 & 0x001000) > 0) { this.Cb_Modes_Remote1.Text = "Enabled"; };
                if ((val016 & 0x002000) > 0) { this.Cb_Modes_Remote2.Text = "Enabled"; };
                if ((val016 & 0x004000) > 0) { this.Cb_Modes_Remote3.Text = "Enabled"; };
                if ((val016 & 0x008000) > 0) { this.Cb_Modes_Remote4.Text = "Enabled"; };


                // The low six bits choose which presence modes may be edited. Bits 8 to 14 do the
                // same for the seven day/night modes.
                CreateAndRegisterVariables(presencemodeeditmask);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad002e;
                long val002e = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad002e);
                if ((val002e & 0x01) > 0) { this.ChbModesPresenceComfort.Checked = true; };
                if ((val002e & 0x02) > 0) { this.ChbModesPresenceStandby.Checked = true; };
                if ((val002e & 0x04) > 0) { this.ChbModesPresenceOff.Checked = true; };
                if ((val002e & 0x08) > 0) { this.ChbModesPresenceParty.Checked = true; };
                if ((val002e & 0x10) > 0) { this.ChbModesPresenceAuto.Checked = true; };
                if ((val002e & 0x20) > 0) { this.ChbModesPresenceVacation.Checked = true; };
                // Each allowed day/night mode also enables its radio button. This makes the radio
                // button usable when setdaynightmode checks it a few reads later.
                if ((val002e & 0x0100) > 0) { this.ChB_Modes_DayNight_DayAuto.Checked = true; this.Rb_Modes_DayNight_DayAuto.Enabled = true; };
                if ((val002e & 0x0200) > 0) { this.ChB_Modes_DayNight_Nightauto.Checked = true; this.Rb_Modes_DayNight_Nightauto.Enabled = true; };
                if ((val002e & 0x0400) > 0) { this.ChB_Modes_DayNight_DayManual.Checked = true; this.Rb_Modes_DayNight_DayManual.Enabled = true; };
                if ((val002e & 0x0800) > 0) { this.ChB_Modes_DayNight_NightManual.Checked = true; this.Rb_Modes_DayNight_NightManual.Enabled = true; };
                if ((val002e & 0x1000) > 0) { this.ChB_Modes_DayNight_Off.Checked = true; this.Rb_Modes_DayNight_Off.Enabled = true; };
                if ((val002e & 0x2000) > 0) { this.ChB_Modes_DayNight_Automode.Checked = true; this.Rb_Modes_DayNight_Automode.Enabled = true; };
                if ((val002e & 0x4000) > 0) { this.ChB_Modes_DayNight_Holiday.Checked = true; this.Rb_Modes_DayNight_Holiday.Enabled = true; };

                // The low five bits allow fan modes and bits 8 to 12 allow heat/cool modes. Only
                // check boxes are set for these.
                CreateAndRegisterVariables(fanmodeeditmask);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad16u;
                long val16u = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad16u);
                if ((val16u & 0x0001) > 0) { this.ChbModesFanAuto.Checked = true; };
                if ((val16u & 0x0002) > 0) { this.ChbModesFanOff.Checked = true; };
                if ((val16u & 0x0004) > 0) { this.ChbModesFanMan1.Checked = true; };
                if ((val16u & 0x0008) > 0) { this.ChbModesFanMan2.Checked = true; };
                if ((val16u & 0x0010) > 0) { this.ChbModesFanMan3.Checked = true; };
                if ((val16u & 0x0100) > 0) { this.ChbModesHeatCoolOff.Checked = true; };
                if ((val16u & 0x0200) > 0) { this.ChbModesHeatCoolHeatonly.Checked = true; };
                if ((val16u & 0x0400) > 0) { this.ChbModesHeatCoolCoolonly.Checked = true; };
                if ((val16u & 0x0800) > 0) { this.ChbModesHeatCoolFanonly.Checked = true; };
                if ((val16u & 0x1000) > 0) { this.ChbModesHeatCoolAuto.Checked = true; };

                // Each else-if chain checks a radio button only for the lowest set bit. For
                // example, 0x0306 checks Standby (bit 1 wins over bit 2) and DayAuto (bit 8 wins
                // over bit 9). A chain with no set bit checks nothing.
                CreateAndRegisterVariables(setdaynightmode);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad003;
                long val003 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad003);
                if ((val003 & 0x01) > 0) { this.RbModesPresenceSetComfort.Checked = true; }
                else if ((val003 & 0x02) > 0) { this.RbModesPresenceSetStandby.Checked = true; }
                else if ((val003 & 0x04) > 0) { this.RbModesPresenceSetOff.Checked = true; }
                else if ((val003 & 0x08) > 0) { this.RbModesPresenceSetParty.Checked = true; }
                else if ((val003 & 0x10) > 0) { this.RbModesPresenceSetAuto.Checked = true; }
                else if ((val003 & 0x20) > 0) { this.RbModesPresenceSetVacation.Checked = true; };
                // The day/night chain is independent of the presence chain above it, so one word
                // sets one radio button in each group.
                if ((val003 & 0x0100) > 0) { this.Rb_Modes_DayNight_DayAuto.Checked = true; }
                else if ((val003 & 0x0200) > 0) { this.Rb_Modes_DayNight_Nightauto.Checked = true; }
                else if ((val003 & 0x0400) > 0) { this.Rb_Modes_DayNight_DayManual.Checked = true; }
                else if ((val003 & 0x0800) > 0) { this.Rb_Modes_DayNight_NightManual.Checked = true; }
                else if ((val003 & 0x1000) > 0) { this.Rb_Modes_DayNight_Off.Checked = true; }
                else if ((val003 & 0x2000) > 0) { this.Rb_Modes_DayNight_Automode.Checked = true; }
                else if ((val003 & 0x4000) > 0) { this.Rb_Modes_DayNight_Holiday.Checked = true; };

                // setfanmode uses the same lowest-bit-wins rule: bits 0 to 4 choose the fan radio
                // button and bits 8 onward the heat/cool one.
                CreateAndRegisterVariables(setfanmode);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad003a;
                long val003a = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad003a);
                if ((val003a & 0x01) > 0) { this.RbModesFanSetAuto.Checked = true; }
                else if ((val003a & 0x02) > 0) { this.RbModesFanSetOff.Checked = true; }
                else if ((val003a & 0x04) > 0) { this.RbModesFanSetMan1.Checked = true; }
                else if ((val003a & 0x08) > 0) { this.RbModesFanSetMan2.Checked = true; }
                else if ((val003a & 0x10) > 0) { this.RbModesFanSetMan3.Checked = true; };
                // The heat/cool chain covers bits 8 to 12. Its final else-if, for bit 13 (0x2000),
                // checks Rb_Modes_DayNight_Automode.
                if ((val003a & 0x0100) > 0) { this.RbModesHeatCoolSetOff.Checked = true; }
                else if ((val003a & 0x0200) > 0) { this.RbModesHeatCoolSetHeatonly.Checked = true; }
                else if ((val003a & 0x0400) > 0) { this.RbModesHeatCoolSetCoolonly.Checked = true; }
                else if ((val003a & 0x0800) > 0) { this.RbModesHeatCoolSetFanonly.Checked = true; }
                else if ((val003a & 0x1000) > 0) { this.RbModesHeatCoolSetAuto.Checked = true; }
                else if ((val003a & 0x2000) > 0) { this.Rb_Modes_DayNight_Automode.Checked = true; };

                // Bits 0 to 4 of register 68 allow user patterns 1 to 5. Each set bit checks the
                // box and enables the matching selection radio button.
                CreateAndRegisterVariables(68);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad003b;
                long val003b = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad003b);
                if ((val003b & 0x01) > 0) { this.CbModesUserPatern1.Checked = true; this.RbModesUserPaternSet1.Enabled = true;};
                if ((val003b & 0x02) > 0) { this.CbModesUserPatern2.Checked = true; this.RbModesUserPaternSet2.Enabled = true;};
                if ((val003b & 0x04) > 0) { this.CbModesUserPatern3.Checked = true; this.RbModesUserPaternSet3.Enabled = true;};
                if ((val003b & 0x08) > 0) { this.CbModesUserPatern4.Checked = true; this.RbModesUserPaternSet4.Enabled = true;};
                if ((val003b & 0x10) > 0) { this.CbModesUserPatern5.Checked = true; this.RbModesUserPaternSet5.Enabled = true;};

                // The low bits of register 21 select the active user pattern, lowest set bit
                // first. Tab 3 reads the high byte of the same register as the delay time.
                CreateAndRegisterVariables(21);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad003bs;
                long val003bs = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad003bs);
                if ((val003bs & 0x01) > 0) { this.RbModesUserPaternSet1.Checked = true; }
                else if ((val003bs & 0x02) > 0) { this.RbModesUserPaternSet2.Checked = true; }
                else if ((val003bs & 0x04) > 0) { this.RbModesUserPaternSet3.Checked = true; }
                else if ((val003bs & 0x08) > 0) { this.RbModesUserPaternSet4.Checked = true; }
                else if ((val003bs & 0x10) > 0) { this.RbModesUserPaternSet5.Checked = true; };


                System.Threading.Monitor.Exit(this);
            }
            // Tab 5 shows the display symbols from registers 70 to 75. This block does not use the
            // monitor.
            if (tabControl1.SelectedIndex == 5)
            {
                CreateAndRegisterVariables(70);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad180;
                long val180 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad180);
                // Registers 70 to 72 are used twice: as the allow masks of Display_Display, and as
                // the shown values of Display_Remote, which gets full 0xFFFF masks.
                this.Display_Display.SymbolRegisterAllow0 = val180;
                this.Display_Remote.SymbolRegisterAllow0 = 0xFFFFL;
                this.Display_Remote.SymbolRegister0 = val180;

                CreateAndRegisterVariables(71);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad181;
                long val181 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad181);
                this.Display_Display.SymbolRegisterAllow1 = val181;
                this.Display_Remote.SymbolRegisterAllow1 = 0xFFFFL;
                this.Display_Remote.SymbolRegister1 = val181;

                CreateAndRegisterVariables(72);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad182;
                long val182 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad182);
                this.Display_Display.SymbolRegisterAllow2 = val182;
                this.Display_Remote.SymbolRegisterAllow2 = 0xFFFFL;
                this.Display_Remote.SymbolRegister2 = val182;

                CreateAndRegisterVariables(73);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad183;
                long val183 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad183);
                // Registers 73 to 75 are the values of Display_Display. They are shown through the
                // masks read from 70 to 72.
                this.Display_Display.SymbolRegister0 = val183;

                CreateAndRegisterVariables(74);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad184;
                long val184 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad184);
                this.Display_Display.SymbolRegister1 = val184;

                CreateAndRegisterVariables(75);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad185;
                long val185 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad185);
                this.Display_Display.SymbolRegister2 = val185;
            }

            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                System.Threading.Monitor.Enter(this);

                CreateAndRegisterVariables(showmode);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad019;
                long val019 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad019);
                // Each bit of showmode checks one show-mode box. Bits 0 to 13 and bit 15 are
                // tested, bit 14 (0x4000) is not read, and clear bits leave the boxes as they
                // were.
                if ((val019 & 0b_0000_0000_0000_0001) > 0) { this.Chb_Settings_ShowMode_Temperature.Checked = true; }
                if ((val019 & 0b_0000_0000_0000_0010) > 0) { this.Chb_Settings_ShowMode_Humidity.Checked = true; }
                if ((val019 & 0b_0000_0000_0000_0100) > 0) { this.Chb_Settings_ShowMode_Time.Checked = true; }
                if ((val019 & 0b_0000_0000_0000_1000) > 0) { this.Chb_Settings_ShowMode_DayTemp.Checked = true; }
                if ((val019 & 0b_0000_0000_0001_0000) > 0) { this.Chb_Settings_ShowMode_NightTemp.Checked = true; }
                if ((val019 & 0b_0000_0000_0010_0000) > 0) { this.Chb_Settings_ShowMode_OutsideTemp.Checked = true; }
                if ((val019 & 0b_0000_0000_0100_0000) > 0) { this.Chb_Settings_ShowMode_DHWTemp.Checked = true; }
                if ((val019 & 0b_0000_0000_1000_0000) > 0) { this.Chb_Settings_ShowMode_HeatingCurve.Checked = true; }
                if ((val019 & 0b_0000_0001_0000_0000) > 0) { this.Chb_Settings_ShowMode_Remote0.Checked = true; }
                if ((val019 & 0b_0000_0010_0000_0000) > 0) { this.Chb_Settings_ShowMode_Remote1.Checked = true; }
                if ((val019 & 0b_0000_0100_0000_0000) > 0) { this.Chb_Settings_ShowMode_Remote2.Checked = true; }
                if ((val019 & 0b_0000_1000_0000_0000) > 0) { this.Chb_Settings_ShowMode_Remote3.Checked = true; }
                if ((val019 & 0b_0001_0000_0000_0000) > 0) { this.Chb_Settings_ShowMode_Remote4.Checked = true; }
                if ((val019 & 0b_0010_0000_0000_0000) > 0) { this.Chb_Settings_ShowMode_TPO.Checked = true; }
                if ((val019 & 0b_1000_0000_0000_0000) > 0) { this.Chb_Settings_ShowMode_SetTemp.Checked = true; }

                CreateAndRegisterVariables(showtime);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad020;
                long val020 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad020);
                // The low byte is the show time and the high byte the edit return time, both in
                // tenths. For example, 0x1E32 gives 50 / 10 = "5.00" and 30 / 10 = "3.00".
                double gose_020_21 = Convert.ToDouble((val020 & 0x00FF)) / 10;
                this.Tb_Settings_ShowTime.Text = String.Format("{0:F2}", gose_020_21);
                double gose_020_22 = Convert.ToDouble((val020 & 0xFF00) >> 8) / 10;
                this.Tb_Settings_EditReturnTime.Text = String.Format("{0:F2}", gose_020_22);

                CreateAndRegisterVariables(mbtimeout);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad022;
                long val022 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad022);
                // Both bytes of mbtimeout count steps of 5. For example, 0x0414 shows an answer
                // delay of "20" and a timeout of "100". Convert.ToString on the double prints
                // whole numbers without decimals.
                double gose022 = Convert.ToDouble(((val022 & 0xFF00)) >> 8);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(gose022 * 5);
                double gose022t = Convert.ToDouble(((val022 & 0x00FF)));
                this.Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(gose022t * 5);


                CreateAndRegisterVariables(quckeditmodenumber);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad024;
                long val024 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad024);
                // The high byte selects the quick-edit mode, from 0x00 (None) to 0x06 (user
                // pattern). The tests are exclusive, and a byte above 6 checks nothing. For
                // example, 0x0312 checks Fan.
                if ((val024 & 0xFF00) == 0) { this.Rb_Settings_QuickEditMode_None.Checked = true; }
                if ((val024 & 0xFF00) == 0x0100) { this.Rb_Settings_QuickEditMode_PresenceMode.Checked = true; }
                if ((val024 & 0xFF00) == 0x0200) { this.Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true; }
                if ((val024 & 0xFF00) == 0x0300) { this.Rb_Settings_QuickEditMode_Fan.Checked = true; }
                if ((val024 & 0xFF00) == 0x0400) { this.Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true; }
                if ((val024 & 0xFF00) == 0x0500) { this.Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true; }
                if ((val024 & 0xFF00) == 0x0600) { this.Rb_Settings_QuickEditMode_UserPatternMode.Checked = true; }

                CreateAndRegisterVariables(instantedit);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad023;
                long val023 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad023);
                // The low byte selects the instant-edit target, from 0 (temperature) to 11
                // (Remote4). Other values leave every radio button unchanged.
                if ((val023 & 0x00FF) == 0) { this.Rb_Settings_InstantEdit_Temp.Checked = true; }
                if ((val023 & 0x00FF) == 1) { this.Rb_Settings_InstantEdit_Humidity.Checked = true; }
                if ((val023 & 0x00FF) == 2) { this.Rb_Settings_InstantEdit_DayTemp.Checked = true; }
                if ((val023 & 0x00FF) == 3) { this.Rb_Settings_InstantEdit_NightTemp.Checked = true; }
                if ((val023 & 0x00FF) == 4) { this.Rb_Settings_InstantEdit_OutsideTemp.Checked = true; }
                if ((val023 & 0x00FF) == 5) { this.Rb_Settings_InstantEdit_DHWTemp.Checked = true; }
                if ((val023 & 0x00FF) == 6) { this.Rb_Settings_InstantEdit_HeatingCurve.Checked = true; }
                if ((val023 & 0x00FF) == 7) { this.Rb_Settings_InstantEdit_Remote0.Checked = true; }
                if ((val023 & 0x00FF) == 8) { this.Rb_Settings_InstantEdit_Remote1.Checked = true; }
                if ((val023 & 0x00FF) == 9) { this.Rb_Settings_InstantEdit_Remote2.Checked = true; }
                if ((val023 & 0x00FF) == 10) { this.Rb_Settings_InstantEdit_Remote3.Checked = true; }
                if ((val023 & 0x00FF) == 11) { this.Rb_Settings_InstantEdit_Remote4.Checked = true; }

                CreateAndRegisterVariables(longpushtime);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad024s;
                long val024s = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad024s);
                // Only the low byte of longpushtime is used, in tenths. For example, 0x0019 shows
                // "2.50".
                double gose_024s_1 = Convert.ToDouble((val024s & 0x00FF)) / 10;
                this.Tb_Settings_LongPushTime.Text = String.Format("{0:F2}", gose_024s_1);

                CreateAndRegisterVariables(settings);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad021s;
                long val021s = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad021s);
                // Bits 8 to 11 of the settings word are shown as a decimal digit. For example,
                // 0x3500 shows "5".
                this.Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString((val021s & 0x0F00) >> 8);
                                
                // settings is read again, and bits 12 to 15 give the long-edit value. For 0x3500
                // that is "3". The same word also supplies the two flags below.
                CreateAndRegisterVariables(settings);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad021s2;
                long val021s2 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad021s2);
                this.Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString((val021s2 & 0xF000) >> 12);

                // Unlike the other check boxes on this tab, these two are set in both directions.
                // Bit 1 (0x0002) drives PerPartes and bit 4 (0x0010) drives WriteProtect.
                if ((val021s2 & 0x0002) > 0) { this.Chb_Settings_MBReceive_PerPartes.Checked = true; }
                else { this.Chb_Settings_MBReceive_PerPartes.Checked = false; }
                if ((val021s2 & 0x0010) > 0) { this.Chb_Settings_WriteProtect_Enable.Checked = true; }
                else { this.Chb_Settings_WriteProtect_Enable.Checked = false; }

                CreateAndRegisterVariables(21);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes ad021s1;
                long val021s1 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Bestvalue, out ad021s1);
                // The high byte of register 21 is the delay time, shown unscaled. For example,
                // 0x0A01 shows "10".
                Tb_Settings_DelayTime.Text = Convert.ToString((val021s1 & 0xFF00) >> 8);

                // serialport runs with allowwrite false, and the flag is set to true right after
                // it returns, while the monitor is still held.
                allowwrite = false;
                serialport();
                allowwrite = true;

                System.Threading.Monitor.Exit(this);
            }

           
            // Runs after whichever block matched, or when none did, so the handler always returns
            // with allowwrite true.
            allowwrite = true;
            #endregion
        }

        #endregion
    }
}
