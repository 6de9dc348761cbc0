/*
 * Refreshes the controls of whichever settings tab is selected by reading device values through
 * the SCADA Modbus driver objects and decoding them into text boxes, combo boxes, check boxes,
 * radio buttons and symbol displays. All of it happens in the tab control's SelectedIndexChanged
 * handler, where one independent if block per tab index, 0 to 13, runs a series of reads. Each
 * read passes an argument to CreateAndRegisterVariables, calls mDriver.UpdateItem on mStatusItem
 * and then takes the value from mStatus.GetInt64. Values are decoded by masking bit fields,
 * shifting out bytes or nibbles, reinterpreting 16-bit words as signed, and dividing by 10 or 100
 * for display with two decimals. The shared allowwrite flag is cleared on entry and set again at
 * exit, and the blocks for tabs 1 to 4 also hold the form's monitor lock while they read.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;
    using System.IO.Ports;
    using System.Threading;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

    public partial class FormUIxxx_fw_0205 : Form
    {
        /// <summary>
        /// Handles a change of the selected tab. Only the block whose constant matches
        /// SelectedIndex does any work, because the blocks test distinct indexes. An index outside
        /// 0 to 13 reads nothing and only clears and sets allowwrite. Tabs 0 and 13 hand their work
        /// to readtemperature and SBdata, and the other tabs read their values inline.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite stays false while the selected tab's controls are filled and is set back
            // to true at the end of the handler. The blocks for tabs 2, 3 and 11 also set it
            // themselves partway through.
            allowwrite = false;


            // All the work for tab 13 is in SBdata; nothing else in this handler runs for that
            // index.
            if (tabControl1.SelectedIndex == 13)
            {
                SBdata();
            }


            // Tab 12 fills five user-pattern symbol displays from fifteen consecutive arguments,
            // 184 to 198, three per display in register order 0, 1, 2. For example, argument 190
            // goes to display_V2_UserPattern3.SymbolRegister0 and argument 192 goes to its
            // SymbolRegister2.
            if (tabControl1.SelectedIndex == 12)
            {

                // Every read in this handler uses the same three calls in the same order:
                // CreateAndRegisterVariables with the value's argument, mDriver.UpdateItem on
                // mStatusItem, then mStatus.GetInt64. A new read added anywhere here should repeat
                // all three calls in that order.
                CreateAndRegisterVariables(184);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rva;
                // GetInt64 returns the whole raw value as a long, and rva receives its runtime
                // attributes through the out parameter.
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                // The allow value is set to all sixteen low bits before the matching register
                // receives the raw value. The same pair of assignments is repeated for each symbol
                // register on this tab and on the remote tabs.
                display_V2_UserPattern1.SymbolRegisterAllow0 = 65535L;
                display_V2_UserPattern1.SymbolRegister0 = status;

                CreateAndRegisterVariables(185);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern1.SymbolRegisterAllow1 = 65535L;
                display_V2_UserPattern1.SymbolRegister1 = status;

                CreateAndRegisterVariables(186);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern1.SymbolRegisterAllow2 = 65535L;
                display_V2_UserPattern1.SymbolRegister2 = status;

                CreateAndRegisterVariables(187);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern2.SymbolRegisterAllow0 = 65535L;
                display_V2_UserPattern2.SymbolRegister0 = status;

                CreateAndRegisterVariables(188);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern2.SymbolRegisterAllow1 = 65535L;
                display_V2_UserPattern2.SymbolRegister1 = status;

                CreateAndRegisterVariables(189);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern2.SymbolRegisterAllow2 = 65535L;
                display_V2_UserPattern2.SymbolRegister2 = status;

                CreateAndRegisterVariables(190);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern3.SymbolRegisterAllow0 = 65535L;
                display_V2_UserPattern3.SymbolRegister0 = status;

                CreateAndRegisterVariables(191);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern3.SymbolRegisterAllow1 = 65535L;
                display_V2_UserPattern3.SymbolRegister1 = status;

                CreateAndRegisterVariables(192);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern3.SymbolRegisterAllow2 = 65535L;
                display_V2_UserPattern3.SymbolRegister2 = status;

                CreateAndRegisterVariables(193);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern4.SymbolRegisterAllow0 = 65535L;
                display_V2_UserPattern4.SymbolRegister0 = status;

                CreateAndRegisterVariables(194);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern4.SymbolRegisterAllow1 = 65535L;
                display_V2_UserPattern4.SymbolRegister1 = status;

                CreateAndRegisterVariables(195);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern4.SymbolRegisterAllow2 = 65535L;
                display_V2_UserPattern4.SymbolRegister2 = status;

                CreateAndRegisterVariables(196);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern5.SymbolRegisterAllow0 = 65535L;
                display_V2_UserPattern5.SymbolRegister0 = status;

                CreateAndRegisterVariables(197);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern5.SymbolRegisterAllow1 = 65535L;
                display_V2_UserPattern5.SymbolRegister1 = status;

                CreateAndRegisterVariables(198);
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rva);
                display_V2_UserPattern5.SymbolRegisterAllow2 = 65535L;
                display_V2_UserPattern5.SymbolRegister2 = status;
            }


            // All reading for tab 0 is done by readtemperature.
            if (tabControl1.SelectedIndex == 0) { readtemperature(); }


            // Tab 11 shows the TPG settings: mode radio buttons from the bits of argument 22, then
            // two scaled times, the decimal places, and a step value taken from two reads.
            if (tabControl1.SelectedIndex == 11)
            {
                // allowwrite is cleared again here and set true right after the radio buttons are
                // assigned, so the text box updates later in this block run with it already true.
                allowwrite = false;

                CreateAndRegisterVariables(22); //Allowed operation modes
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Bit 2 (0x4) checks Presence and bit 3 (0x8) checks DayNight. When both are set,
                // as in 0x0C, all three lines run and Analog is assigned last. When neither bit is
                // set, no radio button is changed.
                if ((status & 0x4) > 0) { Rb_TPG_Presence.Checked = true; }
                if ((status & 0x8) > 0) { Rb_TPG_DayNight.Checked = true; }
                if (((status & 0x4) > 0) & ((status & 0x8) > 0)) { Rb_TPG_Analog.Checked = true; }
                allowwrite = true;

                CreateAndRegisterVariables(46); //Temperature Regulation Minimal Time
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // The raw value is in hundredths, so 1250 becomes 12.5 and the F2 format shows it
                // as 12.50.
                double no = Convert.ToDouble(status) / 100.0;
                Tb_TPG_MinTime.Text = String.Format("{0:F2}", no);

                CreateAndRegisterVariables(47); //Temperature Regulation Maximum Time
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // This uses the same scaling as the minimum time, so 300 is shown as 3.00.
                double no1 = Convert.ToDouble(status) / 100.0;
                Tb_TPG_MaxTime.Text = String.Format("{0:F2}", no1);

                CreateAndRegisterVariables(55); //Temperature Regulation Time Decimal Places
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Only the low nibble is used, and only the values 0, 1 and 2 change the text. For
                // 3 or higher the previous text is kept. For example, 0x0201 sets the text to 1.
                if ((status & 0xf) == 0) { Tb_TPG_TimeDecPlaces.Text = "0"; }
                if ((status & 0xf) == 1) { Tb_TPG_TimeDecPlaces.Text = "1"; }
                if ((status & 0xf) == 2) { Tb_TPG_TimeDecPlaces.Text = "2"; }

                CreateAndRegisterVariables(59); //Temperature Regulation unit and Time Step
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // The step is the high byte in hundredths, and the low byte is ignored. For
                // example, 0x1900 gives 0x19 = 25, which is shown as 0.25.
                double no2 = (Convert.ToDouble(((status & 0xff00) >> 8))) / 100.0;
                Tb_TPG_TimeStep.Text = String.Format("{0:F2}", no2);


                // Argument 55 is read again, the same argument as the decimal-places read above,
                // and its high byte is shown unscaled as a whole number. For example, 0x0F02 gives
                // 15.
                CreateAndRegisterVariables(55); //Temperature Regulation unit and Time Step
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                double no3 = (Convert.ToDouble(((status & 0xff00) >> 8)));
                TPG_Step_Minutes.Text = no3.ToString();
            }


            // Tab 2 decodes the digital input latch and relay output settings. Later reads
            // overwrite texts set by earlier ones, so the order of the reads decides the final
            // text of each combo box.
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                // The form's monitor is held until Monitor.Exit near the end of this block. Other
                // threads that lock the same form wait until then, while the lock is re-entrant
                // for the thread that already holds it.
                Monitor.Enter(this);

                CreateAndRegisterVariables(latchstate); //Latch state
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Bits 0 and 1 give the latched level of DI1 and DI2 as Log(0) or Log(1). For the
                // push input, only a clear bit 2 writes Log(1); a set bit 2 leaves the previous
                // text in place.
                if ((status & 0x1) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)"; }
                if ((status & 0x1) > 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)"; }
                if ((status & 0x2) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)"; }
                if ((status & 0x2) > 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)"; }
                if ((status & 0x4) == 0) { Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)"; }

                CreateAndRegisterVariables(latchenable); //Latch enable
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // The enable bits sit in the high byte, bits 8 to 10. A clear enable bit replaces
                // the latch level text with Disabled, which is why this read comes after the latch
                // state read. For example, 0x0100 leaves DI1 with its level and marks DI2 and push
                // as Disabled.
                if ((status & 0x100) == 0) { Cb_Digital_LatchStateDI1Enabled.Text = "Disabled"; }
                if ((status & 0x200) == 0) { Cb_Digital_LatchStateDI2Enabled.Text = "Disabled"; }
                if ((status & 0x400) == 0) { Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled"; }

                CreateAndRegisterVariables(relaystart); //Relay on device start
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Bit 8 chooses Relay On or Relay Off for DO1, and then a clear bit 0 overrides
                // both with None. For example, 0x0101 gives Relay On, 0x0100 gives None and 0x0001
                // gives Relay Off. DO2 uses bits 9 and 1 in the same way.
                if ((status & 0x100) > 0) { Cb_Digital_DO1_StartAction.Text = "Relay On"; }
                if ((status & 0x100) == 0) { Cb_Digital_DO1_StartAction.Text = "Relay Off"; }
                if ((status & 0x1) == 0) { Cb_Digital_DO1_StartAction.Text = "None"; }
                if ((status & 0x200) > 0) { Cb_Digital_DO2_StartAction.Text = "Relay On"; }
                if ((status & 0x200) == 0) { Cb_Digital_DO2_StartAction.Text = "Relay Off"; }
                if ((status & 0x2) == 0) { Cb_Digital_DO2_StartAction.Text = "None"; }

                CreateAndRegisterVariables(relaystate); //Relay on device state
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Bits 0 and 1 set the offline action of DO1 and DO2. The On and Off tests for
                // each bit exclude each other, so their order here does not change the result.
                if ((status & 0x1) > 0) { Cb_Digital_DO1_OfflineAction.Text = "Relay On"; }
                if ((status & 0x2) > 0) { Cb_Digital_DO2_OfflineAction.Text = "Relay On"; }
                if ((status & 0x1) == 0) { Cb_Digital_DO1_OfflineAction.Text = "Relay Off"; }
                if ((status & 0x2) == 0) { Cb_Digital_DO2_OfflineAction.Text = "Relay Off"; }
                // The wait time is everything above the low byte, shown unscaled. For example,
                // 0x1E03 gives a wait time of 30 with both relays on.
                Cb_Digital_WaitTime.Text = Convert.ToString(status >> 8);

                // The latchstate argument is read again. A clear bit 8 or 9 of this value turns
                // the DO1 or DO2 offline text into None, overriding the Relay On or Relay Off text
                // written just above.
                CreateAndRegisterVariables(latchstate); //Relay on device state enable
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                if ((status & 0x100) == 0) { Cb_Digital_DO1_OfflineAction.Text = "None"; }
                if ((status & 0x200) == 0) { Cb_Digital_DO2_OfflineAction.Text = "None"; }

                // This releases the lock taken at the top of the block, and allowwrite is then set
                // true again.
                Monitor.Exit(this);
                allowwrite = true;
            }

            // Tab 1 shows the humidity settings inside the form's monitor lock. Unlike tab 2, this
            // block does not change allowwrite itself.
            if (tabControl1.SelectedIndex == 1)
            {
                Monitor.Enter(this);

                CreateAndRegisterVariables(setrh); //SetRH
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Set, minimum and maximum RH are raw hundredths shown with two decimals, so 4550
                // is shown as 45.50.
                double no = Convert.ToDouble(status) / 100.0;
                Tb_Humidity_SetRH.Text = String.Format("{0:F2}", no);

                CreateAndRegisterVariables(minrh); //Database Sensor Min Rh
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                double no1 = Convert.ToDouble(status) / 100.0;
                Tb_Humidity_MinRH.Text = String.Format("{0:F2}", no1);

                CreateAndRegisterVariables(maxrh); //Database Sensor Max Rh
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                double no2 = Convert.ToDouble(status) / 100.0;
                Tb_Humidity_MaxRH.Text = String.Format("{0:F2}", no2);

                CreateAndRegisterVariables(corrh); //Database Sensor Corr Rh
                mDriver.UpdateItem(mStatusItem);
                status = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // For a long, ~status + 1 equals -status, so dividing by -100 gives status / 100,
                // and 150 is shown as 1.50. The short cast gives the register its sign, so 65386
                // is shown as -1.50.
                double no3 = (Convert.ToDouble(~status + 1)) / -100.0;
                Tb_Humidity_CorrRH.Text = String.Format("{0:F2}", no3);

                CreateAndRegisterVariables(decplaces2); //Decimal Places
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // The low nibble gives the shown decimal places and bits 8 to 11 give the set
                // decimal places. Only 0, 1 and 2 in each field change a text box, and any other
                // value keeps the old text. For example, 0x0102 shows 2 and sets 1.
                if ((status & 0xf) == 0) { Tb_Humidity_DecShowPlace.Text = "0"; }
                if ((status & 0xf) == 1) { Tb_Humidity_DecShowPlace.Text = "1"; }
                if ((status & 0xf) == 2) { Tb_Humidity_DecShowPlace.Text = "2"; }
                if ((status & 0xf00) == 0) { Tb_Humidity_DecSetPlaces.Text = "0"; }
                if ((status & 0xf00) == 0x100) { Tb_Humidity_DecSetPlaces.Text = "1"; }
                if ((status & 0xf00) == 0x200) { Tb_Humidity_DecSetPlaces.Text = "2"; }

                CreateAndRegisterVariables(step1); //4 byte unsigned (u16[1]) (V4 only)
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // The step comes from the high byte in hundredths, as on the TPG tab. For example,
                // 0x0500 gives 5, which is shown as 0.05.
                double no4 = (Convert.ToDouble(((status & 0xff00) >> 8))) / 100.0;
                Tb_Humidity_Step1.Text = String.Format("{0:F2}", no4);

                Monitor.Exit(this);
            }


            // Tab 7 shows remote datapoint 1: its value, decimal places, three symbol registers,
            // minimum, maximum and step. The value is decoded first but is written to its text box
            // only inside the decimal-places checks.
            if (tabControl1.SelectedIndex == 7)
            {
                CreateAndRegisterVariables(remote1); //Remote 1 Datapoint Value
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                // Casting to short turns the low 16 bits into a signed number, so 65436 becomes
                // -100 and 2150 stays 2150.
                short status16 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // The short is promoted to int, and ~x + 1 equals -x, so dividing by -100 yields x
                // / 100. For example, -100 becomes -1.00 and 2150 becomes 21.50.
                double no = Convert.ToDouble(~status16 + 1) / -100.0;

                CreateAndRegisterVariables(decplaces4); //Decimal Places
                mDriver.UpdateItem(mStatusItem);
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                if ((status & 0xf) == 0) { Tb_Rem1_ShowPlace.Text = "0"; }
                if ((status & 0xf) == 1) { Tb_Rem1_ShowPlace.Text = "1"; }
                if ((status & 0xf) == 2) { Tb_Rem1_ShowPlace.Text = "2"; }
                // The remote value text is written only when the set-places field in bits 8 to 11
                // is 0, 1 or 2, and each case writes the same two-decimal text. With any other
                // field value, such as 0x0300, both the set-places text and the value text keep
                // their earlier content.
                if ((status & 0xf00) == 0) { Tb_Rem1_SetPlace.Text = "0"; Tb_Rem1_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x100) { Tb_Rem1_SetPlace.Text = "1"; Tb_Rem1_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x200) { Tb_Rem1_SetPlace.Text = "2"; Tb_Rem1_Value.Text = String.Format("{0:F2}", no); }

                CreateAndRegisterVariables(remote1symbols0); //Remote 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote1.SymbolRegisterAllow0 = 65535L;
                display_Remote1.SymbolRegister0 = status;

                CreateAndRegisterVariables(remote1symbols1); //Remote 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote1.SymbolRegisterAllow1 = 65535L;
                display_Remote1.SymbolRegister1 = status;

                CreateAndRegisterVariables(remote1symbols2); //Remote 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote1.SymbolRegisterAllow2 = 65535L;
                display_Remote1.SymbolRegister2 = status;

                CreateAndRegisterVariables(minremote1); //Remote 1 Min
                mDriver.UpdateItem(mStatusItem);
                // Minimum and maximum are signed 16-bit hundredths like the value. For example, a
                // raw 65036 is cast to -500 and shown as -5.00.
                long status1 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no1 = Convert.ToDouble(~status1 + 1) / -100.0;
                Tb_Rem1_Min.Text = String.Format("{0:F2}", no1);

                CreateAndRegisterVariables(maxremote1); //Remote 1 Max
                mDriver.UpdateItem(mStatusItem);
                long status2 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no2 = Convert.ToDouble(~status2 + 1) / -100.0;
                Tb_Rem1_Max.Text = String.Format("{0:F2}", no2);

                CreateAndRegisterVariables(step2); //4 byte unsigned (u16[1]) (V4 only)
                mDriver.UpdateItem(mStatusItem);
                long status3 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // For remote 1 the step is the high byte in hundredths, so 0x0A00 gives 0.10.
                double no4 = (Convert.ToDouble(((status3 & 0xff00) >> 8))) / 100.0;
                Tb_Rem1_Step.Text = String.Format("{0:F2}", no4);
            }


            // Tab 8 repeats the remote 1 layout for remote 2 with its own arguments. The value and
            // the step are decoded differently, as noted below.
            if (tabControl1.SelectedIndex == 8)
            {
                CreateAndRegisterVariables(remote2); //Remote 2 Datapoint Value
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                short status16 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // ~x + 2 equals 1 - x, so dividing by -100 gives (x - 1) / 100, and adding 0.01
                // brings it back to x / 100. For example, x = 250 gives -249, then 2.49, and the
                // F2 format shows the sum as 2.50.
                double no = Convert.ToDouble(~status16 + 0x02) / -100.0 + 0.01;

                CreateAndRegisterVariables(decplaces5); //Decimal Places
                mDriver.UpdateItem(mStatusItem);
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                if ((status & 0xf) == 0) { Tb_Rem2_ShowPlace.Text = "0"; }
                if ((status & 0xf) == 1) { Tb_Rem2_ShowPlace.Text = "1"; }
                if ((status & 0xf) == 2) { Tb_Rem2_ShowPlace.Text = "2"; }
                if ((status & 0xf00) == 0) { Tb_Rem2_SetPlace.Text = "0"; Tb_Rem2_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x100) { Tb_Rem2_SetPlace.Text = "1"; Tb_Rem2_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x200) { Tb_Rem2_SetPlace.Text = "2"; Tb_Rem2_Value.Text = String.Format("{0:F2}", no); }

                CreateAndRegisterVariables(remote2symbols0); //Remote 2 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote2.SymbolRegisterAllow0 = 65535L;
                display_Remote2.SymbolRegister0 = status;

                CreateAndRegisterVariables(remote2symbols1); //Remote 2 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote2.SymbolRegisterAllow1 = 65535L;
                display_Remote2.SymbolRegister1 = status;

                CreateAndRegisterVariables(remote2symbols2); //Remote 2 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote2.SymbolRegisterAllow2 = 65535L;
                display_Remote2.SymbolRegister2 = status;

                CreateAndRegisterVariables(minremote2); //Remote 2 Min
                mDriver.UpdateItem(mStatusItem);
                long status1 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no1 = Convert.ToDouble(~status1 + 1) / -100.0;
                Tb_Rem2_Min.Text = String.Format("{0:F2}", no1);

                CreateAndRegisterVariables(maxremote2); //Remote 2 Max
                mDriver.UpdateItem(mStatusItem);
                long status2 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no2 = Convert.ToDouble(~status2 + 1) / -100.0;
                Tb_Rem2_Max.Text = String.Format("{0:F2}", no2);

                CreateAndRegisterVariables(step3); //4 byte unsigned (u16[1]) (V4 only)
                mDriver.UpdateItem(mStatusItem);
                long status3 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Remote 2 takes its step from the low byte, not the high byte. For example,
                // 0x000F gives 15, which is shown as 0.15.
                double no4 = (Convert.ToDouble(status3 & 0xff)) / 100.0;
                Tb_Rem2_Step.Text = String.Format("{0:F2}", no4);
            }


            // Tab 9 uses the remote 3 layout, with the value decoded the same way as remote 2.
            if (tabControl1.SelectedIndex == 9)
            {
                CreateAndRegisterVariables(remote3); //Remote 3 Datapoint Value
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                short status16 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                double no = Convert.ToDouble(~status16 + 0x02) / -100.0 + 0.01;

                CreateAndRegisterVariables(decplaces6); //Decimal Places
                mDriver.UpdateItem(mStatusItem);
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                if ((status & 0xf) == 0) { Tb_Rem3_ShowPlace.Text = "0"; }
                if ((status & 0xf) == 1) { Tb_Rem3_ShowPlace.Text = "1"; }
                if ((status & 0xf) == 2) { Tb_Rem3_ShowPlace.Text = "2"; }
                if ((status & 0xf00) == 0) { Tb_Rem3_SetPlace.Text = "0"; Tb_Rem3_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x100) { Tb_Rem3_SetPlace.Text = "1"; Tb_Rem3_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x200) { Tb_Rem3_SetPlace.Text = "2"; Tb_Rem3_Value.Text = String.Format("{0:F2}", no); }

                CreateAndRegisterVariables(remote3symbols0); //Remote 3 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote3.SymbolRegisterAllow0 = 65535L;
                display_Remote3.SymbolRegister0 = status;

                CreateAndRegisterVariables(remote3symbols1); //Remote 3 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote3.SymbolRegisterAllow1 = 65535L;
                display_Remote3.SymbolRegister1 = status;

                CreateAndRegisterVariables(remote3symbols2); //Remote 3 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote3.SymbolRegisterAllow2 = 65535L;
                display_Remote3.SymbolRegister2 = status;

                CreateAndRegisterVariables(minremote3); //Remote 3 Min
                mDriver.UpdateItem(mStatusItem);
                long status1 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no1 = Convert.ToDouble(~status1 + 1) / -100.0;
                Tb_Rem3_Min.Text = String.Format("{0:F2}", no1);

                CreateAndRegisterVariables(maxremote3); //Remote 3 Max
                mDriver.UpdateItem(mStatusItem);
                long status2 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no2 = Convert.ToDouble(~status2 + 1) / -100.0;
                Tb_Rem3_Max.Text = String.Format("{0:F2}", no2);

                CreateAndRegisterVariables(step3); //4 byte unsigned (u16[1]) (V4 only)
                mDriver.UpdateItem(mStatusItem);
                long status3 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Remote 3 reads the step3 argument, the same one remote 2 reads, but takes the
                // high byte. For a raw 0x0A14, remote 2 would show 0.20 and remote 3 shows 0.10.
                double no4 = (Convert.ToDouble(((status3 & 0xff00) >> 8))) / 100.0;
                Tb_Rem3_Step.Text = String.Format("{0:F2}", no4);
            }


            // Tab 10 uses the remote 4 layout. The value is decoded as for remotes 2 and 3, and
            // the step comes from the high byte of the step4 read.
            if (tabControl1.SelectedIndex == 10)
            {
                CreateAndRegisterVariables(remote4); //Remote 4 Datapoint Value
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                short status16 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                double no = Convert.ToDouble(~status16 + 0x02) / -100.0 + 0.01;

                CreateAndRegisterVariables(decplaces7); //Decimal Places
                mDriver.UpdateItem(mStatusItem);
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                if ((status & 0xf) == 0) { Tb_Rem4_ShowPlace.Text = "0"; }
                if ((status & 0xf) == 1) { Tb_Rem4_ShowPlace.Text = "1"; }
                if ((status & 0xf) == 2) { Tb_Rem4_ShowPlace.Text = "2"; }
                if ((status & 0xf00) == 0) { Tb_Rem4_SetPlace.Text = "0"; Tb_Rem4_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x100) { Tb_Rem4_SetPlace.Text = "1"; Tb_Rem4_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x200) { Tb_Rem4_SetPlace.Text = "2"; Tb_Rem4_Value.Text = String.Format("{0:F2}", no); }

                CreateAndRegisterVariables(remote4symbols0); //Remote 4 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote4.SymbolRegisterAllow0 = 65535L;
                display_Remote4.SymbolRegister0 = status;

                CreateAndRegisterVariables(remote4symbols1); //Remote 4 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote4.SymbolRegisterAllow1 = 65535L;
                display_Remote4.SymbolRegister1 = status;

                CreateAndRegisterVariables(remote4symbols2); //Remote 4 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote4.SymbolRegisterAllow2 = 65535L;
                display_Remote4.SymbolRegister2 = status;

                CreateAndRegisterVariables(minremote4); //Remote 4 Min
                mDriver.UpdateItem(mStatusItem);
                long status1 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no1 = Convert.ToDouble(~status1 + 1) / -100.0;
                Tb_Rem4_Min.Text = String.Format("{0:F2}", no1);

                CreateAndRegisterVariables(maxremote4); //Remote 4 Max
                mDriver.UpdateItem(mStatusItem);
                long status2 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no2 = Convert.ToDouble(~status2 + 1) / -100.0;
                Tb_Rem4_Max.Text = String.Format("{0:F2}", no2);

                CreateAndRegisterVariables(step4); //4 byte unsigned (u16[1]) (V4 only)
                mDriver.UpdateItem(mStatusItem);
                long status3 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                double no4 = (Convert.ToDouble(((status3 & 0xff00) >> 8))) / 100.0;
                Tb_Rem4_Step.Text = String.Format("{0:F2}", no4);
            }


            // Tab 6 shows remote 0. Its value is decoded like remote 1 with ~x + 1, while its step
            // uses the step2 argument, the same one remote 1 reads, but from the low byte.
            if (tabControl1.SelectedIndex == 6)
            {
                CreateAndRegisterVariables(remote0); //Remote 0 Datapoint Value
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                short status16 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                double no = Convert.ToDouble(~status16 + 1) / -100.0;

                CreateAndRegisterVariables(decplaces3); //Decimal Places
                mDriver.UpdateItem(mStatusItem);
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                if ((status & 0xf) == 0) { Tb_Rem0_ShowPlace.Text = "0"; }
                if ((status & 0xf) == 1) { Tb_Rem0_ShowPlace.Text = "1"; }
                if ((status & 0xf) == 2) { Tb_Rem0_ShowPlace.Text = "2"; }
                if ((status & 0xf00) == 0) { Tb_Rem0_SetPlace.Text = "0"; Tb_Rem0_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x100) { Tb_Rem0_SetPlace.Text = "1"; Tb_Rem0_Value.Text = String.Format("{0:F2}", no); }
                if ((status & 0xf00) == 0x200) { Tb_Rem0_SetPlace.Text = "2"; Tb_Rem0_Value.Text = String.Format("{0:F2}", no); }

                CreateAndRegisterVariables(remote0symbols0); //Remote 0 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote0.SymbolRegisterAllow0 = 65535L;
                display_Remote0.SymbolRegister0 = status;

                CreateAndRegisterVariables(remote0symbols1); //Remote 0 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote0.SymbolRegisterAllow1 = 65535L;
                display_Remote0.SymbolRegister1 = status;

                CreateAndRegisterVariables(remote0symbols2); //Remote 0 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                display_Remote0.SymbolRegisterAllow2 = 65535L;
                display_Remote0.SymbolRegister2 = status;

                CreateAndRegisterVariables(minremote0); //Remote0 Min
                mDriver.UpdateItem(mStatusItem);
                long status1 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no1 = Convert.ToDouble(~status1 + 1) / -100.0;
                Tb_Rem0_Min.Text = String.Format("{0:F2}", no1);

                CreateAndRegisterVariables(maxremote0); //Remote 0 Max
                mDriver.UpdateItem(mStatusItem);
                long status2 = (short)(mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv));
                double no2 = Convert.ToDouble(~status2 + 1) / -100.0;
                Tb_Rem0_Max.Text = String.Format("{0:F2}", no2);

                CreateAndRegisterVariables(step2); //Step 4 byte unsigned (u16[1]) (V4 only)
                mDriver.UpdateItem(mStatusItem);
                long status3 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                double no4 = (Convert.ToDouble(status3 & 0xff)) / 100.0;
                Tb_Rem0_Step.Text = String.Format("{0:F2}", no4);
            }


            // Tab 4 shows which operation modes are enabled, their edit masks and the currently
            // set modes, inside the form's monitor lock. Throughout this block a set bit only
            // turns a control on; a clear bit leaves the control as it was.
            if (tabControl1.SelectedIndex == 4)
            {
                Monitor.Enter(this);

                CreateAndRegisterVariables(64); //Allowed operation modes
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // Only bits 8 to 10 of argument 64 are used here, one per combo box.
                if ((status & 0x100) > 0) { Cb_Modes_TPG.Text = "Enabled"; }
                if ((status & 0x200) > 0) { Cb_Modes_Time.Text = "Enabled"; }
                if ((status & 0x400) > 0) { CbModesUserPaternEnable.Text = "Enabled"; }

                CreateAndRegisterVariables(allowedoperationmodes); //Allowed operation modes
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // Each of the sixteen bits of the allowed operation modes value enables one combo
                // box, from bit 0 (temperature) to bit 15 (remote 4). For example, 0x0803 enables
                // temperature, humidity and remote 0.
                if ((status & 0x1) > 0) { Cb_Modes_Temp.Text = "Enabled"; }
                if ((status & 0x2) > 0) { Cb_Modes_Humidity.Text = "Enabled"; }
                if ((status & 0x4) > 0) { Cb_Modes_DayTemp.Text = "Enabled"; }
                if ((status & 0x8) > 0) { Cb_Modes_NightTemp.Text = "Enabled"; }
                if ((status & 0x10) > 0) { Cb_Modes_OutsideTemp.Text = "Enabled"; }
                if ((status & 0x20) > 0) { Cb_Modes_DHWTemp.Text = "Enabled"; }
                if ((status & 0x40) > 0) { CbModesFan.Text = "Enabled"; }
                if ((status & 0x80) > 0) { Cb_Modes_HeatingCurve.Text = "Enabled"; }
                if ((status & 0x100) > 0) { CbModesPresencemode.Text = "Enabled"; }
                if ((status & 0x200) > 0) { CbModesDaynightmode.Text = "Enabled"; }
                if ((status & 0x400) > 0) { CbModesHeatcoolmode.Text = "Enabled"; }
                if ((status & 0x800) > 0) { Cb_Modes_Remote0.Text = "Enabled"; }
                if ((status & 0x1000) > 0) { Cb_Modes_Remote1.Text = "Enabled"; }
                if ((status & 0x2000) > 0) { Cb_Modes_Remote2.Text = "Enabled"; }
                if ((status & 0x4000) > 0) { Cb_Modes_Remote3.Text = "Enabled"; }
                if ((status & 0x8000) > 0) { Cb_Modes_Remote4.Text = "Enabled"; }


                CreateAndRegisterVariables(presencemodeeditmask); //Presence mode edit mask
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // The low byte of the presence edit mask checks the presence sub-mode boxes, bits
                // 0 to 5.
                if ((status & 0x1) > 0) { ChbModesPresenceComfort.Checked = true; }
                if ((status & 0x2) > 0) { ChbModesPresenceStandby.Checked = true; }
                if ((status & 0x4) > 0) { ChbModesPresenceOff.Checked = true; }
                if ((status & 0x8) > 0) { ChbModesPresenceParty.Checked = true; }
                if ((status & 0x10) > 0) { ChbModesPresenceAuto.Checked = true; }
                if ((status & 0x20) > 0) { ChbModesPresenceVacation.Checked = true; }


                // Bits 8 to 14 of the same mask check the day/night edit boxes and also set
                // Enabled on the matching radio buttons that the set day/night read selects
                // further down.
                if ((status & 0x100) > 0) { ChB_Modes_DayNight_DayAuto.Checked = true; Rb_Modes_DayNight_DayAuto.Enabled = true; }
                if ((status & 0x200) > 0) { ChB_Modes_DayNight_Nightauto.Checked = true; Rb_Modes_DayNight_Nightauto.Enabled = true; }
                if ((status & 0x400) > 0) { ChB_Modes_DayNight_DayManual.Checked = true; Rb_Modes_DayNight_DayManual.Enabled = true; }
                if ((status & 0x800) > 0) { ChB_Modes_DayNight_NightManual.Checked = true; Rb_Modes_DayNight_NightManual.Enabled = true; }
                if ((status & 0x1000) > 0) { ChB_Modes_DayNight_Off.Checked = true; Rb_Modes_DayNight_Off.Enabled = true; }
                if ((status & 0x2000) > 0) { ChB_Modes_DayNight_Automode.Checked = true; Rb_Modes_DayNight_Automode.Enabled = true; }
                if ((status & 0x4000) > 0) { ChB_Modes_DayNight_Holiday.Checked = true; Rb_Modes_DayNight_Holiday.Enabled = true; }



                CreateAndRegisterVariables(fanmodeeditmask); //Fan mode edit mask
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // The fan mode edit mask packs the fan modes in bits 0 to 4 and the heat/cool
                // modes in bits 8 to 12.
                if ((status & 0x1) > 0) { ChbModesFanAuto.Checked = true; }
                if ((status & 0x2) > 0) { ChbModesFanOff.Checked = true; }
                if ((status & 0x4) > 0) { ChbModesFanMan1.Checked = true; }
                if ((status & 0x8) > 0) { ChbModesFanMan2.Checked = true; }
                if ((status & 0x10) > 0) { ChbModesFanMan3.Checked = true; }

                if ((status & 0x100) > 0) { ChbModesHeatCoolOff.Checked = true; }
                if ((status & 0x200) > 0) { ChbModesHeatCoolHeatonly.Checked = true; }
                if ((status & 0x400) > 0) { ChbModesHeatCoolCoolonly.Checked = true; }
                if ((status & 0x800) > 0) { ChbModesHeatCoolFanonly.Checked = true; }
                if ((status & 0x1000) > 0) { ChbModesHeatCoolAuto.Checked = true; }


                CreateAndRegisterVariables(setdaynightmode); //Set Day Night Mode
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // Unlike the masks above, the current mode is picked with an else-if chain, so
                // only the lowest set bit in the low byte checks a radio button. For example, 0x0A
                // checks Standby, not Party.
                if ((status & 0x1) > 0) { RbModesPresenceSetComfort.Checked = true; }
                else if ((status & 0x2) > 0) { RbModesPresenceSetStandby.Checked = true; }
                else if ((status & 0x4) > 0) { RbModesPresenceSetOff.Checked = true; }
                else if ((status & 0x8) > 0) { RbModesPresenceSetParty.Checked = true; }
                else if ((status & 0x10) > 0) { RbModesPresenceSetAuto.Checked = true; }
                else if ((status & 0x20) > 0) { RbModesPresenceSetVacation.Checked = true; }

                // The day/night selection is an independent chain over bits 8 to 14 of the same
                // value, so one presence button and one day/night button can both be checked from
                // a single read.
                if ((status & 0x100) > 0) { Rb_Modes_DayNight_DayAuto.Checked = true; }
                else if ((status & 0x200) > 0) { Rb_Modes_DayNight_Nightauto.Checked = true; }
                else if ((status & 0x400) > 0) { Rb_Modes_DayNight_DayManual.Checked = true; }
                else if ((status & 0x800) > 0) { Rb_Modes_DayNight_NightManual.Checked = true; }
                else if ((status & 0x1000) > 0) { Rb_Modes_DayNight_Off.Checked = true; }
                else if ((status & 0x2000) > 0) { Rb_Modes_DayNight_Automode.Checked = true; }
                else if ((status & 0x4000) > 0) { Rb_Modes_DayNight_Holiday.Checked = true; }


                CreateAndRegisterVariables(setfanmode); //Set Fan Mode
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // The fan and heat/cool selections come from the low and high bytes of this value,
                // and each is decided by its own chain, where the lowest set bit wins.
                if ((status & 0x1) > 0) { RbModesFanSetAuto.Checked = true; }
                else if ((status & 0x2) > 0) { RbModesFanSetOff.Checked = true; }
                else if ((status & 0x4) > 0) { RbModesFanSetMan1.Checked = true; }
                else if ((status & 0x8) > 0) { RbModesFanSetMan2.Checked = true; }
                else if ((status & 0x10) > 0) { RbModesFanSetMan3.Checked = true; }

                if ((status & 0x100) > 0) { RbModesHeatCoolSetOff.Checked = true; }
                else if ((status & 0x200) > 0) { RbModesHeatCoolSetHeatonly.Checked = true; }
                else if ((status & 0x400) > 0) { RbModesHeatCoolSetCoolonly.Checked = true; }
                else if ((status & 0x800) > 0) { RbModesHeatCoolSetFanonly.Checked = true; }
                else if ((status & 0x1000) > 0) { RbModesHeatCoolSetAuto.Checked = true; }
                else if ((status & 0x2000) > 0) { Rb_Modes_DayNight_Automode.Checked = true; }


                // Bits 0 to 4 of argument 68 enable user patterns 1 to 5, checking the box and
                // enabling the radio button used for the selection below.
                CreateAndRegisterVariables(68); //User Pattern Enable
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                if ((status & 0x1) > 0) { CbModesUserPatern1.Checked = true; RbModesUserPaternSet1.Enabled = true; }
                if ((status & 0x2) > 0) { CbModesUserPatern2.Checked = true; RbModesUserPaternSet2.Enabled = true; }
                if ((status & 0x4) > 0) { CbModesUserPatern3.Checked = true; RbModesUserPaternSet3.Enabled = true; }
                if ((status & 0x8) > 0) { CbModesUserPatern4.Checked = true; RbModesUserPaternSet4.Enabled = true; }
                if ((status & 0x10) > 0) { CbModesUserPatern5.Checked = true; RbModesUserPaternSet5.Enabled = true; }

                CreateAndRegisterVariables(21); //Select User Pattern
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // Argument 21 selects the active user pattern. With several bits set, the lowest
                // one wins, so 0x06 selects pattern 2.
                if ((status & 0x1) > 0) { RbModesUserPaternSet1.Checked = true; }
                else if ((status & 0x2) > 0) { RbModesUserPaternSet2.Checked = true; }
                else if ((status & 0x4) > 0) { RbModesUserPaternSet3.Checked = true; }
                else if ((status & 0x8) > 0) { RbModesUserPaternSet4.Checked = true; }
                else if ((status & 0x10) > 0) { RbModesUserPaternSet5.Checked = true; }

                // The lock is released here. Tab 4 does not change allowwrite, which is set true
                // at the end of the handler.
                Monitor.Exit(this);
            }


            // Tab 5 fills two symbol displays. The remote-local values are read first and used
            // twice: as the allow values of Display_Display and as the registers of
            // Display_Remote, whose own allow values are all sixteen bits. The display symbol
            // values are read afterwards and become Display_Display's registers.
            if (tabControl1.SelectedIndex == 5)
            {
                CreateAndRegisterVariables(remotelocalsymbols0); //Display 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                Display_Display.SymbolRegisterAllow0 = status;
                Display_Remote.SymbolRegisterAllow0 = 65535L;
                Display_Remote.SymbolRegister0 = status;

                CreateAndRegisterVariables(remotelocalsymbols1); //Display 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                Display_Display.SymbolRegisterAllow1 = status;
                Display_Remote.SymbolRegisterAllow1 = 65535L;
                Display_Remote.SymbolRegister1 = status;

                CreateAndRegisterVariables(remotelocalsymbols2); //Display 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                Display_Display.SymbolRegisterAllow2 = status;
                Display_Remote.SymbolRegisterAllow2 = 65535L;
                Display_Remote.SymbolRegister2 = status;

                CreateAndRegisterVariables(displaysymbols0); //Display 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                Display_Display.SymbolRegister0 = status;

                CreateAndRegisterVariables(displaysymbols1); //Display 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                Display_Display.SymbolRegister1 = status;

                CreateAndRegisterVariables(displaysymbols2); //Display 1 Symbols
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                Display_Display.SymbolRegister2 = status;
            }


            // Tab 3 shows display, Modbus, knob and write-protect settings and then calls
            // serialport, all inside the form's monitor lock with allowwrite false.
            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                Monitor.Enter(this);

                CreateAndRegisterVariables(showmode); //Show Mode
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rv;
                long status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // Each show-mode bit checks one box, covering bits 0 to 13 and bit 15; bit 14 has
                // no box here. Clear bits leave their boxes unchanged.
                if ((status & 0x1) > 0) { Chb_Settings_ShowMode_Temperature.Checked = true; }
                if ((status & 0x2) > 0) { Chb_Settings_ShowMode_Humidity.Checked = true; }
                if ((status & 0x4) > 0) { Chb_Settings_ShowMode_Time.Checked = true; }
                if ((status & 0x8) > 0) { Chb_Settings_ShowMode_DayTemp.Checked = true; }
                if ((status & 0x10) > 0) { Chb_Settings_ShowMode_NightTemp.Checked = true; }
                if ((status & 0x20) > 0) { Chb_Settings_ShowMode_OutsideTemp.Checked = true; }
                if ((status & 0x40) > 0) { Chb_Settings_ShowMode_DHWTemp.Checked = true; }
                if ((status & 0x80) > 0) { Chb_Settings_ShowMode_HeatingCurve.Checked = true; }
                if ((status & 0x100) > 0) { Chb_Settings_ShowMode_Remote0.Checked = true; }
                if ((status & 0x200) > 0) { Chb_Settings_ShowMode_Remote1.Checked = true; }
                if ((status & 0x400) > 0) { Chb_Settings_ShowMode_Remote2.Checked = true; }
                if ((status & 0x800) > 0) { Chb_Settings_ShowMode_Remote3.Checked = true; }
                if ((status & 0x1000) > 0) { Chb_Settings_ShowMode_Remote4.Checked = true; }
                if ((status & 0x2000) > 0) { Chb_Settings_ShowMode_TPO.Checked = true; }
                if ((status & 0x8000) > 0) { Chb_Settings_ShowMode_SetTemp.Checked = true; }

                CreateAndRegisterVariables(showtime); //Show Time
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // The show time is the low byte and the edit return time is the high byte, both in
                // tenths. For example, 0x321E gives 3.00 and 5.00.
                double no1 = Convert.ToDouble((status & 0xff)) / 10.0;
                Tb_Settings_ShowTime.Text = String.Format("{0:F2}", no1);
                double no2 = Convert.ToDouble(((status & 0xff00) >> 8)) / 10.0;
                Tb_Settings_EditReturnTime.Text = String.Format("{0:F2}", no2);


                CreateAndRegisterVariables(mbtimeout); //Modbus Receive Answer Delay and Modbus Receive Timeout
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // The high byte is the answer delay and the low byte is the receive timeout, and
                // each raw count is multiplied by 5 before display. For example, 0x0A14 shows 50
                // and 100.
                double mbReceiveAnswerDelay = Convert.ToDouble(((status & 0xff00) >> 8));
                Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(mbReceiveAnswerDelay * 5);
                double mbReceiveTimeout = Convert.ToDouble((status & 0xff));
                Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(mbReceiveTimeout * 5);

                CreateAndRegisterVariables(quckeditmodenumber); //QuickEditmode Number
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // The quick edit mode is a number from 0 to 6 in the high byte, and each value
                // checks one radio button. The low byte has no effect, and a value of 7 or more
                // checks nothing.
                if ((status & 0xFF00) == 0) { Rb_Settings_QuickEditMode_None.Checked = true; }
                if ((status & 0xFF00) == 0x100) { Rb_Settings_QuickEditMode_PresenceMode.Checked = true; }
                if ((status & 0xFF00) == 0x200) { Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true; }
                if ((status & 0xFF00) == 0x300) { Rb_Settings_QuickEditMode_Fan.Checked = true; }
                if ((status & 0xFF00) == 0x400) { Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true; }
                if ((status & 0xFF00) == 0x500) { Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true; }
                if ((status & 0xFF00) == 0x600) { Rb_Settings_QuickEditMode_UserPatternMode.Checked = true; }


                CreateAndRegisterVariables(instantedit); //Instant Edit Source
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // The instant edit source is a number from 0 to 11 in the low byte, each checking
                // one radio button. A value of 12 or more checks nothing.
                if ((status & 0xFF) == 0) { Rb_Settings_InstantEdit_Temp.Checked = true; }
                if ((status & 0xFF) == 0x1) { Rb_Settings_InstantEdit_Humidity.Checked = true; }
                if ((status & 0xFF) == 0x2) { Rb_Settings_InstantEdit_DayTemp.Checked = true; }
                if ((status & 0xFF) == 0x3) { Rb_Settings_InstantEdit_NightTemp.Checked = true; }
                if ((status & 0xFF) == 0x4) { Rb_Settings_InstantEdit_OutsideTemp.Checked = true; }
                if ((status & 0xFF) == 0x5) { Rb_Settings_InstantEdit_DHWTemp.Checked = true; }
                if ((status & 0xFF) == 0x6) { Rb_Settings_InstantEdit_HeatingCurve.Checked = true; }
                if ((status & 0xFF) == 0x7) { Rb_Settings_InstantEdit_Remote0.Checked = true; }
                if ((status & 0xFF) == 0x8) { Rb_Settings_InstantEdit_Remote1.Checked = true; }
                if ((status & 0xFF) == 0x9) { Rb_Settings_InstantEdit_Remote2.Checked = true; }
                if ((status & 0xFF) == 10) { Rb_Settings_InstantEdit_Remote3.Checked = true; }
                if ((status & 0xFF) == 11) { Rb_Settings_InstantEdit_Remote4.Checked = true; }

                CreateAndRegisterVariables(longpushtime); //Long Push Time
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                // Only the low byte counts, in tenths, so 15 is shown as 1.50.
                double longPushTime = Convert.ToDouble(status & 0xff) / 10.0;
                Tb_Settings_LongPushTime.Text = String.Format("{0:F2}", longPushTime);

                CreateAndRegisterVariables(settings); // Settings
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                // Bits 8 to 11 of the settings value are shown as a plain number, so 0x0300 shows
                // 3.
                Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString((status & 0xf00) >> 8);

                // The settings argument is read a second time. Bits 12 to 15 give the long edit
                // number, and bits 1 and 4 set the two check boxes. Unlike most boxes in this
                // handler, these two are also cleared when their bit is 0.
                CreateAndRegisterVariables(settings); // Settings
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);

                Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString((status & 0xf000) >> 12);

                if ((status & 0x2) > 0) { Chb_Settings_MBReceive_PerPartes.Checked = true; }
                else { Chb_Settings_MBReceive_PerPartes.Checked = false; }

                if ((status & 0x10) > 0) { Chb_Settings_WriteProtect_Enable.Checked = true; }
                else { Chb_Settings_WriteProtect_Enable.Checked = false; }

                // Argument 21, also read on tab 4 for the user pattern, is read here, and its high
                // byte is shown unscaled as the delay. For example, 0x1E00 shows 30.
                CreateAndRegisterVariables(21); //Delay after 30seconds of no change
                mDriver.UpdateItem(mStatusItem);
                status = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Default, out rv);
                Tb_Settings_DelayTime.Text = Convert.ToString((status & 0xff00) >> 8);

                // serialport runs with allowwrite false; the flag is then set true before the lock
                // is released.
                allowwrite = false;
                serialport();
                allowwrite = true;
                Monitor.Exit(this);
            }

            // This line runs for every index, including those with no block, so the flag ends true
            // whenever the handler returns without an exception.
            allowwrite = true;
        }
    }
}
