/*
 * Fills the controls of a tab page with register values each time the user switches tabs. The
 * handler compares the selected tab's name against a fixed set of page names and runs the block
 * for the page that matches. Each block repeats one read sequence: pass a register number or field
 * to CreateAndRegisterVariables, refresh mStatusItem through mDriver.UpdateItem, then take
 * mStatus's raw 64-bit integer. Masks and shifts split each value into single-bit flags, nibbles
 * and bytes, which are scaled by 100, 10 or 5 where needed and written into text boxes, check
 * boxes, radio buttons and symbol displays. The allowwrite flag is false for most of this work and
 * is set true at the end, and four of the blocks also hold the form's monitor while they read.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUIxxx_fw_0207 : Form
    {
        /// <summary>
        /// Runs on every change of tabControl1's selected index. At most one block below does its
        /// work, because every test compares the same Name with a different literal. If no tab is
        /// selected, SelectedTab is null and reading its Name throws. A page whose name matches
        /// none of the literals only has allowwrite set false and then true.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite is cleared before any control is touched, so every assignment below
            // starts with it false. The last line of the method sets it back to true whichever
            // block ran, and a few blocks change it on the way.
            allowwrite = false;
            if (tabControl1.SelectedTab.Name.Equals("TpSunBlind"))
            {
                // The TpSunBlind page is loaded entirely by SBdata; no other line in this handler
                // touches it.
                SBdata();
            }
            if (tabControl1.SelectedTab.Name.Equals("TpUserPattern"))
            {
                // Fifteen consecutive registers, 0xb8 through 0xc6, are read three per display.
                // display_V2_UserPattern1 gets 0xb8, 0xb9 and 0xba, pattern 2 gets 0xbb to 0xbd,
                // and so on, so slot k of pattern n comes from 0xb8 + 3(n-1) + k. For example,
                // pattern 4 slot 2 is 0xb8 + 9 + 2 = 0xc3.
                CreateAndRegisterVariables(0xb8);
                // Every read in this handler puts UpdateItem between the
                // CreateAndRegisterVariables call and the GetInt64 read, and it reads mStatus only
                // after that refresh. Keep this order when adding a read.
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
                // RawValue with Exact takes the unconverted integer. The attributes out argument
                // is filled on each call but never inspected anywhere in this handler, and the
                // same is true of attrs in the other blocks.
                long num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // The allow mask is set to 0xffff, all sixteen low bits, before the register value
                // is stored. The user pattern and remote symbol displays below use the same
                // pairing.
                display_V2_UserPattern1.SymbolRegisterAllow0 = 0xffffL;
                display_V2_UserPattern1.SymbolRegister0 = num;
                CreateAndRegisterVariables(0xb9);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern1.SymbolRegisterAllow1 = 0xffffL;
                display_V2_UserPattern1.SymbolRegister1 = num;
                CreateAndRegisterVariables(0xba);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern1.SymbolRegisterAllow2 = 0xffffL;
                display_V2_UserPattern1.SymbolRegister2 = num;
                CreateAndRegisterVariables(0xbb);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern2.SymbolRegisterAllow0 = 0xffffL;
                display_V2_UserPattern2.SymbolRegister0 = num;
                CreateAndRegisterVariables(0xbc);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern2.SymbolRegisterAllow1 = 0xffffL;
                display_V2_UserPattern2.SymbolRegister1 = num;
                CreateAndRegisterVariables(0xbd);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern2.SymbolRegisterAllow2 = 0xffffL;
                display_V2_UserPattern2.SymbolRegister2 = num;
                // 190 is 0xbe written in decimal, so the run stays unbroken: it is pattern 3, slot
                // 0.
                CreateAndRegisterVariables(190);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern3.SymbolRegisterAllow0 = 0xffffL;
                display_V2_UserPattern3.SymbolRegister0 = num;
                CreateAndRegisterVariables(0xbf);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern3.SymbolRegisterAllow1 = 0xffffL;
                display_V2_UserPattern3.SymbolRegister1 = num;
                CreateAndRegisterVariables(0xc0);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern3.SymbolRegisterAllow2 = 0xffffL;
                display_V2_UserPattern3.SymbolRegister2 = num;
                CreateAndRegisterVariables(0xc1);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern4.SymbolRegisterAllow0 = 0xffffL;
                display_V2_UserPattern4.SymbolRegister0 = num;
                CreateAndRegisterVariables(0xc2);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern4.SymbolRegisterAllow1 = 0xffffL;
                display_V2_UserPattern4.SymbolRegister1 = num;
                CreateAndRegisterVariables(0xc3);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern4.SymbolRegisterAllow2 = 0xffffL;
                display_V2_UserPattern4.SymbolRegister2 = num;
                CreateAndRegisterVariables(0xc4);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern5.SymbolRegisterAllow0 = 0xffffL;
                display_V2_UserPattern5.SymbolRegister0 = num;
                CreateAndRegisterVariables(0xc5);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern5.SymbolRegisterAllow1 = 0xffffL;
                display_V2_UserPattern5.SymbolRegister1 = num;
                CreateAndRegisterVariables(0xc6);
                mDriver.UpdateItem(mStatusItem);
                num = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_V2_UserPattern5.SymbolRegisterAllow2 = 0xffffL;
                display_V2_UserPattern5.SymbolRegister2 = num;
            }
            if (tabControl1.SelectedTab.Name.Equals("TpTemperature"))
            {
                // The TpTemperature page is loaded entirely by readtemperature.
                readtemperature();
            }
            if (tabControl1.SelectedTab.Name.Equals("TpTPG"))
            {
                // allowwrite is already false from the top of the handler. It is cleared again
                // here before the TPG radio buttons are set.
                allowwrite = false;
                // Register 0x16 (22) holds the two mode flags read below: bit 2 (value 4) and bit
                // 3 (value 8).
                CreateAndRegisterVariables(0x16);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                long num2 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Bits 2 and 3 choose the TPG radio. 4 alone sets Presence and 8 alone sets
                // DayNight. When both are set, all three ifs match, so Analog is set last: 0x0C
                // sets Presence, then DayNight, then Analog. With neither bit set, no radio is
                // touched and the previous choice stays.
                if ((num2 & 4L) > 0L)
                {
                    Rb_TPG_Presence.Checked = true;
                }
                if ((num2 & 8L) > 0L)
                {
                    Rb_TPG_DayNight.Checked = true;
                }
                // This uses the non-short-circuit & on two bools. Both sides are plain masks with
                // no side effects, so the result is the same as with &&.
                if (((num2 & 4L) > 0L) & ((num2 & 8L) > 0L))
                {
                    Rb_TPG_Analog.Checked = true;
                }
                // allowwrite turns true here, before the TPG text boxes are filled. Most other
                // blocks keep it false until they finish.
                allowwrite = true;
                CreateAndRegisterVariables(0x2e);
                mDriver.UpdateItem(mStatusItem);
                long num3 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Times are stored in hundredths: raw 150 becomes 1.5 and shows as "1.50". F2
                // follows the current culture, so the decimal separator may be a comma, here and
                // in every F2 text below.
                double minTime = Convert.ToDouble(num3) / 100;
                Tb_TPG_MinTime.Text = $"{minTime:F2}";
                CreateAndRegisterVariables(0x2f);
                mDriver.UpdateItem(mStatusItem);
                num3 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double maxTime = Convert.ToDouble(num3) / 100;
                Tb_TPG_MaxTime.Text = $"{maxTime:F2}";
                CreateAndRegisterVariables(0x37);
                mDriver.UpdateItem(mStatusItem);
                num2 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // The low nibble of register 0x37 is the count of decimal places. Only 0, 1 and 2
                // are mapped; any value from 3 to 15 leaves the text as it was.
                if ((num2 & 15) == 0L)
                {
                    Tb_TPG_TimeDecPlaces.Text = "0";
                }
                if ((num2 & 15) == 1L)
                {
                    Tb_TPG_TimeDecPlaces.Text = "1";
                }
                if ((num2 & 15) == 2L)
                {
                    Tb_TPG_TimeDecPlaces.Text = "2";
                }
                CreateAndRegisterVariables(0x3b);
                mDriver.UpdateItem(mStatusItem);
                long num6 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // The time step sits in bits 8 to 15 of register 0x3b and is given in hundredths.
                // Raw 0x1905 gives 0x1900 >> 8 = 25, and 25 / 100 = 0.25 shows as "0.25". The low
                // byte is ignored here.
                double timeStep = Convert.ToDouble((num6 & 0xff00L) >> 8) / 100.0;
                Tb_TPG_TimeStep.Text = $"{timeStep:F2}";
                // Register 0x37 is read a second time, now for bits 8 to 15. Raw 0x0A02 shows "10"
                // in TPG_Step_Minutes and, from the earlier read, "2" decimal places.
                CreateAndRegisterVariables(0x37);
                mDriver.UpdateItem(mStatusItem);
                long num8 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // There is no scaling here. A double that holds a whole number interpolates
                // without a decimal part, so 10 becomes "10".
                double num9 = Convert.ToDouble((num8 & 0xff00L) >> 8);
                TPG_Step_Minutes.Text = $"{num9}";
            }
            if (tabControl1.SelectedTab.Name.Equals("TpDigital"))
            {
                allowwrite = false;
                // Locks the form instance for the rest of this block, so any other code that locks
                // the same object waits for it. Monitor is re-entrant, so the same thread can
                // enter again without blocking. The matching Exit comes just before allowwrite is
                // restored.
                Monitor.Enter(this);
                // latchstate, latchenable, relaystart and relaystate are fields passed in the same
                // way as the numeric register literals in the other blocks.
                CreateAndRegisterVariables(latchstate);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                long num10 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Bit 0 gives DI1 and bit 1 gives DI2 their level text. In each pair of ifs
                // exactly one matches, so each box always gets either Log(0) or Log(1).
                if ((num10 & 1L) == 0L)
                {
                    Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
                }
                if ((num10 & 1L) > 0L)
                {
                    Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
                }
                if ((num10 & 2L) == 0L)
                {
                    Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
                }
                if ((num10 & 2L) > 0L)
                {
                    Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
                }
                if ((num10 & 4L) == 0L)
                {
                    Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
                }
                // latchenable bits 8, 9 and 10 gate DI1, DI2 and PUSH. A clear bit replaces the
                // level text just written with "Disabled", so this read must come after the
                // latchstate read. Example: latchstate bit 0 set gives DI1 "Log(1)"; latchenable
                // 0x0600 then has bit 8 clear, and DI1 shows "Disabled".
                CreateAndRegisterVariables(latchenable);
                mDriver.UpdateItem(mStatusItem);
                num10 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                if ((num10 & 0x100L) == 0L)
                {
                    Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                }
                if ((num10 & 0x200L) == 0L)
                {
                    Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                }
                if ((num10 & 0x400L) == 0L)
                {
                    Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
                }
                CreateAndRegisterVariables(relaystart);
                mDriver.UpdateItem(mStatusItem);
                num10 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // For relaystart, bit 8 (DO1) or bit 9 (DO2) chooses "Relay On" or "Relay Off". A
                // clear bit 0 (DO1) or bit 1 (DO2) then overrides that text with "None". For DO1:
                // 0x0101 shows Relay On, 0x0001 shows Relay Off and 0x0100 shows None.
                if ((num10 & 0x100L) > 0L)
                {
                    Cb_Digital_DO1_StartAction.Text = "Relay On";
                }
                if ((num10 & 0x100L) == 0L)
                {
                    Cb_Digital_DO1_StartAction.Text = "Relay Off";
                }
                if ((num10 & 1L) == 0L)
                {
                    Cb_Digital_DO1_StartAction.Text = "None";
                }
                if ((num10 & 0x200L) > 0L)
                {
                    Cb_Digital_DO2_StartAction.Text = "Relay On";
                }
                if ((num10 & 0x200L) == 0L)
                {
                    Cb_Digital_DO2_StartAction.Text = "Relay Off";
                }
                if ((num10 & 2L) == 0L)
                {
                    Cb_Digital_DO2_StartAction.Text = "None";
                }
                CreateAndRegisterVariables(relaystate);
                mDriver.UpdateItem(mStatusItem);
                num10 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // relaystate bits 0 and 1 give DO1 and DO2 their offline action. Each output gets
                // exactly one of On or Off here, and the latchstate read further down can still
                // replace it.
                if ((num10 & 1L) > 0L)
                {
                    Cb_Digital_DO1_OfflineAction.Text = "Relay On";
                }
                if ((num10 & 2L) > 0L)
                {
                    Cb_Digital_DO2_OfflineAction.Text = "Relay On";
                }
                if ((num10 & 1L) == 0L)
                {
                    Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
                }
                if ((num10 & 2L) == 0L)
                {
                    Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
                }
                // Everything above bit 7 is the wait time, shifted but not masked. Raw 0x0A01
                // shows "10", while its low bits give DO1 "Relay On" and DO2 "Relay Off".
                Cb_Digital_WaitTime.Text = Convert.ToString((long) (num10 >> 8));
                // latchstate is read afresh because num10 has been overwritten by the three reads
                // since the first latchstate read.
                CreateAndRegisterVariables(latchstate);
                mDriver.UpdateItem(mStatusItem);
                num10 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // latchstate bits 8 and 9 clear means no offline action. This overrides the
                // On/Off text from relaystate, so it must run after that read.
                if ((num10 & 0x100L) == 0L)
                {
                    Cb_Digital_DO1_OfflineAction.Text = "None";
                }
                if ((num10 & 0x200L) == 0L)
                {
                    Cb_Digital_DO2_OfflineAction.Text = "None";
                }
                // The lock is released before allowwrite is restored, so the flag turns true
                // outside the locked section.
                Monitor.Exit(this);
                allowwrite = true;
            }
            if (tabControl1.SelectedTab.Name.Equals("TpHumidity"))
            {
                // Locks the form instance for the whole block. Unlike TpDigital and TpSettings,
                // this block does not touch allowwrite, which stays false from the handler's first
                // line.
                Monitor.Enter(this);
                CreateAndRegisterVariables(setrh);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                long num11 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Humidity values are in hundredths: raw 4550 is 45.5 and shows as "45.50". setrh,
                // minrh and maxrh are read as plain longs with no cast to short, so raw values
                // above 0x7FFF stay positive.
                double setRH = Convert.ToDouble(num11) / 100.0;
                Tb_Humidity_SetRH.Text = $"{setRH:F2}";
                CreateAndRegisterVariables(minrh);
                mDriver.UpdateItem(mStatusItem);
                long num13 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double minRH = Convert.ToDouble(num13) / 100.0;
                Tb_Humidity_MinRH.Text = $"{minRH:F2}";
                CreateAndRegisterVariables(maxrh);
                mDriver.UpdateItem(mStatusItem);
                long num15 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double maxRH = Convert.ToDouble(num15) / 100.0;
                Tb_Humidity_MaxRH.Text = $"{maxRH:F2}";
                CreateAndRegisterVariables(corrh);
                mDriver.UpdateItem(mStatusItem);
                // The short cast sign-extends the low 16 bits. Raw 0xFF9C (65436) becomes -100,
                // which the next line turns into "-1.00"; without the cast it would show as
                // 654.36.
                long num17 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // ~x + 1 equals -x in two's complement, and dividing by -100 negates it back. The
                // result is therefore the raw value divided by 100. As the remote values, it is
                // first cast to short.
                double corrRH = Convert.ToDouble(~num17 + 1L) / -100.0;
                Tb_Humidity_CorrRH.Text = $"{corrRH:F2}";
                CreateAndRegisterVariables(decplaces2);
                mDriver.UpdateItem(mStatusItem);
                long num19 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // decplaces2 holds two counts: bits 0 to 3 for showing and bits 8 to 11 for
                // setting. Example: 0x0201 gives a show place of "1" and set places of "2". A
                // value other than 0 to 2 in either nibble leaves the matching box unchanged.
                if ((num19 & 15) == 0L)
                {
                    Tb_Humidity_DecShowPlace.Text = "0";
                }
                if ((num19 & 15) == 1L)
                {
                    Tb_Humidity_DecShowPlace.Text = "1";
                }
                if ((num19 & 15) == 2L)
                {
                    Tb_Humidity_DecShowPlace.Text = "2";
                }
                if ((num19 & 0xf00L) == 0L)
                {
                    Tb_Humidity_DecSetPlaces.Text = "0";
                }
                if ((num19 & 0xf00L) == 0x100L)
                {
                    Tb_Humidity_DecSetPlaces.Text = "1";
                }
                if ((num19 & 0xf00L) == 0x200L)
                {
                    Tb_Humidity_DecSetPlaces.Text = "2";
                }
                CreateAndRegisterVariables(step1);
                mDriver.UpdateItem(mStatusItem);
                long num20 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // step1 keeps its step in bits 8 to 15, in hundredths. Raw 0x3200 gives 0x32 = 50
                // and shows "0.50".
                double num21 = Convert.ToDouble((num20 & 0xff00L) >> 8) / 100.0;
                Tb_Humidity_Step1.Text = $"{num21:F2}";
                // Ends the lock taken by Monitor.Enter at the start of this block, so every
                // humidity read runs under it.
                Monitor.Exit(this);
            }
            if (tabControl1.SelectedTab.Name.Equals("TpRem1"))
            {
                CreateAndRegisterVariables(remote1);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                // Remote values are signed 16-bit hundredths. The short cast gives the sign, ~x +
                // 1 is -x in int arithmetic, and dividing by -100 restores the sign. Raw 0xFF38
                // (-200) yields -2.00, and 0x00FA (250) yields 2.50.
                short num23 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double value = Convert.ToDouble(~num23 + 1) / -100.0;
                CreateAndRegisterVariables(decplaces4);
                mDriver.UpdateItem(mStatusItem);
                // decplaces4 has the same layout as decplaces2: the show count in bits 0 to 3 and
                // the set count in bits 8 to 11.
                long num24 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                if ((num24 & 15) == 0L)
                {
                    Tb_Rem1_ShowPlace.Text = "0";
                }
                if ((num24 & 15) == 1L)
                {
                    Tb_Rem1_ShowPlace.Text = "1";
                }
                if ((num24 & 15) == 2L)
                {
                    Tb_Rem1_ShowPlace.Text = "2";
                }
                // All three set-place cases write the same F2 text, so the value always shows two
                // decimals. The nibble only decides whether the value box is written at all; any
                // value other than 0, 1 or 2 leaves both the value and the set-place box
                // unchanged.
                if ((num24 & 0xf00L) == 0L)
                {
                    Tb_Rem1_SetPlace.Text = "0";
                    Tb_Rem1_Value.Text = $"{value:F2}";
                }
                if ((num24 & 0xf00L) == 0x100L)
                {
                    Tb_Rem1_SetPlace.Text = "1";
                    Tb_Rem1_Value.Text = $"{value:F2}";
                }
                if ((num24 & 0xf00L) == 0x200L)
                {
                    Tb_Rem1_SetPlace.Text = "2";
                    Tb_Rem1_Value.Text = $"{value:F2}";
                }
                // Three symbol registers for remote 1 go to display_Remote1, in the same way as
                // the user pattern displays, with each allow mask set to 0xffff first.
                CreateAndRegisterVariables(remote1symbols0);
                mDriver.UpdateItem(mStatusItem);
                num24 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote1.SymbolRegisterAllow0 = 0xffffL;
                display_Remote1.SymbolRegister0 = num24;
                CreateAndRegisterVariables(remote1symbols1);
                mDriver.UpdateItem(mStatusItem);
                num24 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote1.SymbolRegisterAllow1 = 0xffffL;
                display_Remote1.SymbolRegister1 = num24;
                CreateAndRegisterVariables(remote1symbols2);
                mDriver.UpdateItem(mStatusItem);
                num24 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote1.SymbolRegisterAllow2 = 0xffffL;
                display_Remote1.SymbolRegister2 = num24;
                CreateAndRegisterVariables(minremote1);
                mDriver.UpdateItem(mStatusItem);
                // Min and max use the same signed conversion as the value: raw 0xFC18 is -1000 as
                // a short and shows "-10.00".
                long num25 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double min = Convert.ToDouble(~num25 + 1L) / -100.0;
                Tb_Rem1_Min.Text = $"{min:F2}";
                CreateAndRegisterVariables(maxremote1);
                mDriver.UpdateItem(mStatusItem);
                long num27 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double max = Convert.ToDouble(~num27 + 1L) / -100.0;
                Tb_Rem1_Max.Text = $"{max:F2}";
                CreateAndRegisterVariables(step2);
                mDriver.UpdateItem(mStatusItem);
                long num29 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // step2 is shared between two pages. This block takes bits 8 to 15 for remote 1,
                // and TpRem0 takes the low byte of the same register. Raw 0x0A05 gives 10 here,
                // shown as "0.10".
                double step = Convert.ToDouble((num29 & 0xff00L) >> 8) / 100.0;
                Tb_Rem1_Step.Text = $"{step:F2}";
            }
            if (tabControl1.SelectedTab.Name.Equals("TpRem2"))
            {
                CreateAndRegisterVariables(remote2);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                short num32 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // ~x + 2 is 1 - x. Dividing by -100 gives (x - 1) / 100, and adding 0.01 brings it
                // back to x / 100. Example: x = 250 gives ~250 + 2 = -249, then -249 / -100 =
                // 2.49, then 2.49 + 0.01 = 2.50. F2 hides any tiny floating-point remainder.
                double value = (Convert.ToDouble(~num32 + 2L) / -100.0) + 0.01;
                CreateAndRegisterVariables(decplaces5);
                mDriver.UpdateItem(mStatusItem);
                // decplaces5 carries remote 2's show and set counts in the same nibbles as the
                // other decplaces registers.
                long num33 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                if ((num33 & 15) == 0L)
                {
                    Tb_Rem2_ShowPlace.Text = "0";
                }
                if ((num33 & 15) == 1L)
                {
                    Tb_Rem2_ShowPlace.Text = "1";
                }
                if ((num33 & 15) == 2L)
                {
                    Tb_Rem2_ShowPlace.Text = "2";
                }
                if ((num33 & 0xf00L) == 0L)
                {
                    Tb_Rem2_SetPlace.Text = "0";
                    Tb_Rem2_Value.Text = $"{value:F2}";
                }
                if ((num33 & 0xf00L) == 0x100L)
                {
                    Tb_Rem2_SetPlace.Text = "1";
                    Tb_Rem2_Value.Text = $"{value:F2}";
                }
                if ((num33 & 0xf00L) == 0x200L)
                {
                    Tb_Rem2_SetPlace.Text = "2";
                    Tb_Rem2_Value.Text = $"{value:F2}";
                }
                CreateAndRegisterVariables(remote2symbols0);
                mDriver.UpdateItem(mStatusItem);
                num33 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote2.SymbolRegisterAllow0 = 0xffffL;
                display_Remote2.SymbolRegister0 = num33;
                CreateAndRegisterVariables(remote2symbols1);
                mDriver.UpdateItem(mStatusItem);
                num33 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote2.SymbolRegisterAllow1 = 0xffffL;
                display_Remote2.SymbolRegister1 = num33;
                CreateAndRegisterVariables(remote2symbols2);
                mDriver.UpdateItem(mStatusItem);
                num33 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote2.SymbolRegisterAllow2 = 0xffffL;
                display_Remote2.SymbolRegister2 = num33;
                CreateAndRegisterVariables(minremote2);
                mDriver.UpdateItem(mStatusItem);
                long num34 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double min = Convert.ToDouble(~num34 + 1L) / -100.0;
                Tb_Rem2_Min.Text = $"{min:F2}";
                CreateAndRegisterVariables(maxremote2);
                mDriver.UpdateItem(mStatusItem);
                long num36 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double max = Convert.ToDouble(~num36 + 1L) / -100.0;
                Tb_Rem2_Max.Text = $"{max:F2}";
                CreateAndRegisterVariables(step3);
                mDriver.UpdateItem(mStatusItem);
                long num38 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Remote 2 takes the low byte of step3, and TpRem3 takes bits 8 to 15 of the same
                // register. Raw 0x0A05 gives 5 here, shown as "0.05".
                double step = Convert.ToDouble(num38 & 0xffL) / 100.0;
                Tb_Rem2_Step.Text = $"{step:F2}";
            }
            if (tabControl1.SelectedTab.Name.Equals("TpRem3"))
            {
                CreateAndRegisterVariables(remote3);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                short num41 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // The arithmetic is the same as in TpRem2: raw x shows as x / 100, with the short
                // cast giving the sign.
                double value = (Convert.ToDouble(~num41 + 2L) / -100.0) + 0.01;
                CreateAndRegisterVariables(decplaces6);
                mDriver.UpdateItem(mStatusItem);
                long num42 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                if ((num42 & 15) == 0L)
                {
                    Tb_Rem3_ShowPlace.Text = "0";
                }
                if ((num42 & 15) == 1L)
                {
                    Tb_Rem3_ShowPlace.Text = "1";
                }
                if ((num42 & 15) == 2L)
                {
                    Tb_Rem3_ShowPlace.Text = "2";
                }
                if ((num42 & 0xf00L) == 0L)
                {
                    Tb_Rem3_SetPlace.Text = "0";
                    Tb_Rem3_Value.Text = $"{value:F2}";
                }
                if ((num42 & 0xf00L) == 0x100L)
                {
                    Tb_Rem3_SetPlace.Text = "1";
                    Tb_Rem3_Value.Text = $"{value:F2}";
                }
                if ((num42 & 0xf00L) == 0x200L)
                {
                    Tb_Rem3_SetPlace.Text = "2";
                    Tb_Rem3_Value.Text = $"{value:F2}";
                }
                CreateAndRegisterVariables(remote3symbols0);
                mDriver.UpdateItem(mStatusItem);
                num42 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote3.SymbolRegisterAllow0 = 0xffffL;
                display_Remote3.SymbolRegister0 = num42;
                CreateAndRegisterVariables(remote3symbols1);
                mDriver.UpdateItem(mStatusItem);
                num42 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote3.SymbolRegisterAllow1 = 0xffffL;
                display_Remote3.SymbolRegister1 = num42;
                CreateAndRegisterVariables(remote3symbols2);
                mDriver.UpdateItem(mStatusItem);
                num42 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote3.SymbolRegisterAllow2 = 0xffffL;
                display_Remote3.SymbolRegister2 = num42;
                CreateAndRegisterVariables(minremote3);
                mDriver.UpdateItem(mStatusItem);
                long num43 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double min = Convert.ToDouble(~num43 + 1L) / -100.0;
                Tb_Rem3_Min.Text = $"{min:F2}";
                CreateAndRegisterVariables(maxremote3);
                mDriver.UpdateItem(mStatusItem);
                long num45 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double max = Convert.ToDouble(~num45 + 1L) / -100.0;
                Tb_Rem3_Max.Text = $"{max:F2}";
                CreateAndRegisterVariables(step3);
                mDriver.UpdateItem(mStatusItem);
                long num47 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // This is the high byte of step3, the register whose low byte TpRem2 reads.
                double step = Convert.ToDouble((num47 & 0xff00L) >> 8) / 100.0;
                Tb_Rem3_Step.Text = $"{step:F2}";
            }
            if (tabControl1.SelectedTab.Name.Equals("TpRem4"))
            {
                CreateAndRegisterVariables(remote4);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                short num50 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Remote 4's value uses the same ~x + 2 and + 0.01 form as remotes 2 and 3.
                double value = (Convert.ToDouble(~num50 + 2L) / -100.0) + 0.01;
                CreateAndRegisterVariables(decplaces7);
                mDriver.UpdateItem(mStatusItem);
                long num51 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                if ((num51 & 15) == 0L)
                {
                    Tb_Rem4_ShowPlace.Text = "0";
                }
                if ((num51 & 15) == 1L)
                {
                    Tb_Rem4_ShowPlace.Text = "1";
                }
                if ((num51 & 15) == 2L)
                {
                    Tb_Rem4_ShowPlace.Text = "2";
                }
                if ((num51 & 0xf00L) == 0L)
                {
                    Tb_Rem4_SetPlace.Text = "0";
                    Tb_Rem4_Value.Text = $"{value:F2}";
                }
                if ((num51 & 0xf00L) == 0x100L)
                {
                    Tb_Rem4_SetPlace.Text = "1";
                    Tb_Rem4_Value.Text = $"{value:F2}";
                }
                if ((num51 & 0xf00L) == 0x200L)
                {
                    Tb_Rem4_SetPlace.Text = "2";
                    Tb_Rem4_Value.Text = $"{value:F2}";
                }
                CreateAndRegisterVariables(remote4symbols0);
                mDriver.UpdateItem(mStatusItem);
                num51 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote4.SymbolRegisterAllow0 = 0xffffL;
                display_Remote4.SymbolRegister0 = num51;
                CreateAndRegisterVariables(remote4symbols1);
                mDriver.UpdateItem(mStatusItem);
                num51 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote4.SymbolRegisterAllow1 = 0xffffL;
                display_Remote4.SymbolRegister1 = num51;
                CreateAndRegisterVariables(remote4symbols2);
                mDriver.UpdateItem(mStatusItem);
                num51 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote4.SymbolRegisterAllow2 = 0xffffL;
                display_Remote4.SymbolRegister2 = num51;
                CreateAndRegisterVariables(minremote4);
                mDriver.UpdateItem(mStatusItem);
                long num52 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double min = Convert.ToDouble(~num52 + 1L) / -100.0;
                Tb_Rem4_Min.Text = $"{min:F2}";
                CreateAndRegisterVariables(maxremote4);
                mDriver.UpdateItem(mStatusItem);
                long num54 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double max = Convert.ToDouble(~num54 + 1L) / -100.0;
                Tb_Rem4_Max.Text = $"{max:F2}";
                CreateAndRegisterVariables(step4);
                mDriver.UpdateItem(mStatusItem);
                long num56 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // step4 is read for remote 4 from bits 8 to 15: raw 0x1400 gives 20 and shows
                // "0.20".
                double step = Convert.ToDouble((num56 & 0xff00L) >> 8) / 100.0;
                Tb_Rem4_Step.Text = $"{step:F2}";
            }
            if (tabControl1.SelectedTab.Name.Equals("TpRem0"))
            {
                CreateAndRegisterVariables(remote0);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                short num59 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Remote 0 uses the ~x + 1 form, like remote 1, so raw x shows as x / 100.
                double value = Convert.ToDouble(~num59 + 1L) / -100.0;
                CreateAndRegisterVariables(decplaces3);
                mDriver.UpdateItem(mStatusItem);
                long num60 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                if ((num60 & 15) == 0L)
                {
                    Tb_Rem0_ShowPlace.Text = "0";
                }
                if ((num60 & 15) == 1L)
                {
                    Tb_Rem0_ShowPlace.Text = "1";
                }
                if ((num60 & 15) == 2L)
                {
                    Tb_Rem0_ShowPlace.Text = "2";
                }
                if ((num60 & 0xf00L) == 0L)
                {
                    Tb_Rem0_SetPlace.Text = "0";
                    Tb_Rem0_Value.Text = $"{value:F2}";
                }
                if ((num60 & 0xf00L) == 0x100L)
                {
                    Tb_Rem0_SetPlace.Text = "1";
                    Tb_Rem0_Value.Text = $"{value:F2}";
                }
                if ((num60 & 0xf00L) == 0x200L)
                {
                    Tb_Rem0_SetPlace.Text = "2";
                    Tb_Rem0_Value.Text = $"{value:F2}";
                }
                // Three symbol registers for remote 0 fill display_Remote0 in the same way as for
                // the other remotes.
                CreateAndRegisterVariables(remote0symbols0);
                mDriver.UpdateItem(mStatusItem);
                num60 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote0.SymbolRegisterAllow0 = 0xffffL;
                display_Remote0.SymbolRegister0 = num60;
                CreateAndRegisterVariables(remote0symbols1);
                mDriver.UpdateItem(mStatusItem);
                num60 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote0.SymbolRegisterAllow1 = 0xffffL;
                display_Remote0.SymbolRegister1 = num60;
                CreateAndRegisterVariables(remote0symbols2);
                mDriver.UpdateItem(mStatusItem);
                num60 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                display_Remote0.SymbolRegisterAllow2 = 0xffffL;
                display_Remote0.SymbolRegister2 = num60;
                CreateAndRegisterVariables(minremote0);
                mDriver.UpdateItem(mStatusItem);
                long num61 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double min = Convert.ToDouble(~num61 + 1L) / -100.0;
                Tb_Rem0_Min.Text = $"{min:F2}";
                CreateAndRegisterVariables(maxremote0);
                mDriver.UpdateItem(mStatusItem);
                long num63 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                double max = Convert.ToDouble(~num63 + 1L) / -100.0;
                Tb_Rem0_Max.Text = $"{max:F2}";
                CreateAndRegisterVariables(step2);
                mDriver.UpdateItem(mStatusItem);
                long num65 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // This is the low byte of step2; TpRem1 uses the high byte of the same register.
                // Raw 0x0A05 gives 5, shown as "0.05".
                double step = Convert.ToDouble(num65 & 0xffL) / 100.0;
                Tb_Rem0_Step.Text = $"{step:F2}";
            }
            if (tabControl1.SelectedTab.Name.Equals("TpModes"))
            {
                // Locks the form instance for the whole block. allowwrite stays false throughout,
                // from the handler's first line.
                Monitor.Enter(this);
                // Bits 8, 9 and 10 of register 0x40 (64) enable TPG, Time and user pattern. A set
                // bit writes "Enabled", and a clear bit leaves the text as it was. Every flag in
                // this block works in the same only-set way, whether it sets text, Checked or
                // Enabled.
                CreateAndRegisterVariables(0x40);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                long num67 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                if ((num67 & 0x100L) > 0L)
                {
                    Cb_Modes_TPG.Text = "Enabled";
                }
                if ((num67 & 0x200L) > 0L)
                {
                    Cb_Modes_Time.Text = "Enabled";
                }
                if ((num67 & 0x400L) > 0L)
                {
                    CbModesUserPaternEnable.Text = "Enabled";
                }
                CreateAndRegisterVariables(allowedoperationmodes);
                mDriver.UpdateItem(mStatusItem);
                num67 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // allowedoperationmodes uses all sixteen low bits, one per combo, from Temp at bit
                // 0 to Remote4 at bit 15. Example: 0x1803 sets bits 0, 1, 11 and 12, which enables
                // Temp, Humidity, Remote0 and Remote1.
                if ((num67 & 1L) > 0L)
                {
                    Cb_Modes_Temp.Text = "Enabled";
                }
                if ((num67 & 2L) > 0L)
                {
                    Cb_Modes_Humidity.Text = "Enabled";
                }
                if ((num67 & 4L) > 0L)
                {
                    Cb_Modes_DayTemp.Text = "Enabled";
                }
                if ((num67 & 8L) > 0L)
                {
                    Cb_Modes_NightTemp.Text = "Enabled";
                }
                if ((num67 & 0x10L) > 0L)
                {
                    Cb_Modes_OutsideTemp.Text = "Enabled";
                }
                if ((num67 & 0x20L) > 0L)
                {
                    Cb_Modes_DHWTemp.Text = "Enabled";
                }
                if ((num67 & 0x40L) > 0L)
                {
                    CbModesFan.Text = "Enabled";
                }
                if ((num67 & 0x80L) > 0L)
                {
                    Cb_Modes_HeatingCurve.Text = "Enabled";
                }
                if ((num67 & 0x100L) > 0L)
                {
                    CbModesPresencemode.Text = "Enabled";
                }
                if ((num67 & 0x200L) > 0L)
                {
                    CbModesDaynightmode.Text = "Enabled";
                }
                if ((num67 & 0x400L) > 0L)
                {
                    CbModesHeatcoolmode.Text = "Enabled";
                }
                if ((num67 & 0x800L) > 0L)
                {
                    Cb_Modes_Remote0.Text = "Enabled";
                }
                if ((num67 & 0x1000L) > 0L)
                {
                    Cb_Modes_Remote1.Text = "Enabled";
                }
                if ((num67 & 0x2000L) > 0L)
                {
                    Cb_Modes_Remote2.Text = "Enabled";
                }
                if ((num67 & 0x4000L) > 0L)
                {
                    Cb_Modes_Remote3.Text = "Enabled";
                }
                if ((num67 & 0x8000L) > 0L)
                {
                    Cb_Modes_Remote4.Text = "Enabled";
                }
                CreateAndRegisterVariables(presencemodeeditmask);
                mDriver.UpdateItem(mStatusItem);
                num67 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // For presencemodeeditmask, bits 0 to 5 tick the six presence check boxes in
                // order: Comfort, Standby, Off, Party, Auto and Vacation.
                if ((num67 & 1L) > 0L)
                {
                    ChbModesPresenceComfort.Checked = true;
                }
                if ((num67 & 2L) > 0L)
                {
                    ChbModesPresenceStandby.Checked = true;
                }
                if ((num67 & 4L) > 0L)
                {
                    ChbModesPresenceOff.Checked = true;
                }
                if ((num67 & 8L) > 0L)
                {
                    ChbModesPresenceParty.Checked = true;
                }
                if ((num67 & 0x10L) > 0L)
                {
                    ChbModesPresenceAuto.Checked = true;
                }
                if ((num67 & 0x20L) > 0L)
                {
                    ChbModesPresenceVacation.Checked = true;
                }
                // Bits 8 to 14 tick the seven day/night check boxes and also enable the matching
                // radio buttons. The setdaynightmode read below then selects among these same
                // radios, so this enabling has to happen first.
                if ((num67 & 0x100L) > 0L)
                {
                    ChB_Modes_DayNight_DayAuto.Checked = true;
                    Rb_Modes_DayNight_DayAuto.Enabled = true;
                }
                if ((num67 & 0x200L) > 0L)
                {
                    ChB_Modes_DayNight_Nightauto.Checked = true;
                    Rb_Modes_DayNight_Nightauto.Enabled = true;
                }
                if ((num67 & 0x400L) > 0L)
                {
                    ChB_Modes_DayNight_DayManual.Checked = true;
                    Rb_Modes_DayNight_DayManual.Enabled = true;
                }
                if ((num67 & 0x800L) > 0L)
                {
                    ChB_Modes_DayNight_NightManual.Checked = true;
                    Rb_Modes_DayNight_NightManual.Enabled = true;
                }
                if ((num67 & 0x1000L) > 0L)
                {
                    ChB_Modes_DayNight_Off.Checked = true;
                    Rb_Modes_DayNight_Off.Enabled = true;
                }
                if ((num67 & 0x2000L) > 0L)
                {
                    ChB_Modes_DayNight_Automode.Checked = true;
                    Rb_Modes_DayNight_Automode.Enabled = true;
                }
                if ((num67 & 0x4000L) > 0L)
                {
                    ChB_Modes_DayNight_Holiday.Checked = true;
                    Rb_Modes_DayNight_Holiday.Enabled = true;
                }
                CreateAndRegisterVariables(fanmodeeditmask);
                mDriver.UpdateItem(mStatusItem);
                num67 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // fanmodeeditmask uses bits 0 to 4 for the five fan check boxes and bits 8 to 12
                // for the five heat/cool check boxes.
                if ((num67 & 1L) > 0L)
                {
                    ChbModesFanAuto.Checked = true;
                }
                if ((num67 & 2L) > 0L)
                {
                    ChbModesFanOff.Checked = true;
                }
                if ((num67 & 4L) > 0L)
                {
                    ChbModesFanMan1.Checked = true;
                }
                if ((num67 & 8L) > 0L)
                {
                    ChbModesFanMan2.Checked = true;
                }
                if ((num67 & 0x10L) > 0L)
                {
                    ChbModesFanMan3.Checked = true;
                }
                if ((num67 & 0x100L) > 0L)
                {
                    ChbModesHeatCoolOff.Checked = true;
                }
                if ((num67 & 0x200L) > 0L)
                {
                    ChbModesHeatCoolHeatonly.Checked = true;
                }
                if ((num67 & 0x400L) > 0L)
                {
                    ChbModesHeatCoolCoolonly.Checked = true;
                }
                if ((num67 & 0x800L) > 0L)
                {
                    ChbModesHeatCoolFanonly.Checked = true;
                }
                if ((num67 & 0x1000L) > 0L)
                {
                    ChbModesHeatCoolAuto.Checked = true;
                }
                CreateAndRegisterVariables(setdaynightmode);
                mDriver.UpdateItem(mStatusItem);
                num67 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Each else-if chain selects one radio per group, and the lowest set bit wins.
                // Example: 0x0206 has bits 1 and 2 set in the presence group, so Standby is chosen
                // and bit 2 is never tested. A group with no bit set changes no radio.
                if ((num67 & 1L) > 0L)
                {
                    RbModesPresenceSetComfort.Checked = true;
                }
                else if ((num67 & 2L) > 0L)
                {
                    RbModesPresenceSetStandby.Checked = true;
                }
                else if ((num67 & 4L) > 0L)
                {
                    RbModesPresenceSetOff.Checked = true;
                }
                else if ((num67 & 8L) > 0L)
                {
                    RbModesPresenceSetParty.Checked = true;
                }
                else if ((num67 & 0x10L) > 0L)
                {
                    RbModesPresenceSetAuto.Checked = true;
                }
                else if ((num67 & 0x20L) > 0L)
                {
                    RbModesPresenceSetVacation.Checked = true;
                }
                // Day/night uses bits 8 to 14, again with the lowest set bit winning: 0x0206 has
                // only bit 9 set here and selects Nightauto.
                if ((num67 & 0x100L) > 0L)
                {
                    Rb_Modes_DayNight_DayAuto.Checked = true;
                }
                else if ((num67 & 0x200L) > 0L)
                {
                    Rb_Modes_DayNight_Nightauto.Checked = true;
                }
                else if ((num67 & 0x400L) > 0L)
                {
                    Rb_Modes_DayNight_DayManual.Checked = true;
                }
                else if ((num67 & 0x800L) > 0L)
                {
                    Rb_Modes_DayNight_NightManual.Checked = true;
                }
                else if ((num67 & 0x1000L) > 0L)
                {
                    Rb_Modes_DayNight_Off.Checked = true;
                }
                else if ((num67 & 0x2000L) > 0L)
                {
                    Rb_Modes_DayNight_Automode.Checked = true;
                }
                else if ((num67 & 0x4000L) > 0L)
                {
                    Rb_Modes_DayNight_Holiday.Checked = true;
                }
                CreateAndRegisterVariables(setfanmode);
                mDriver.UpdateItem(mStatusItem);
                num67 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // setfanmode works the same way. The lowest set bit among bits 0 to 4 picks the
                // fan radio, for example 0x0408 has bit 3 set and selects Man2.
                if ((num67 & 1L) > 0L)
                {
                    RbModesFanSetAuto.Checked = true;
                }
                else if ((num67 & 2L) > 0L)
                {
                    RbModesFanSetOff.Checked = true;
                }
                else if ((num67 & 4L) > 0L)
                {
                    RbModesFanSetMan1.Checked = true;
                }
                else if ((num67 & 8L) > 0L)
                {
                    RbModesFanSetMan2.Checked = true;
                }
                else if ((num67 & 0x10L) > 0L)
                {
                    RbModesFanSetMan3.Checked = true;
                }
                // Heat/cool takes the lowest set bit from 8 upward: in 0x0408, bit 10 selects
                // Coolonly.
                if ((num67 & 0x100L) > 0L)
                {
                    RbModesHeatCoolSetOff.Checked = true;
                }
                else if ((num67 & 0x200L) > 0L)
                {
                    RbModesHeatCoolSetHeatonly.Checked = true;
                }
                else if ((num67 & 0x400L) > 0L)
                {
                    RbModesHeatCoolSetCoolonly.Checked = true;
                }
                else if ((num67 & 0x800L) > 0L)
                {
                    RbModesHeatCoolSetFanonly.Checked = true;
                }
                else if ((num67 & 0x1000L) > 0L)
                {
                    RbModesHeatCoolSetAuto.Checked = true;
                }
                else if ((num67 & 0x2000L) > 0L)
                {
                    Rb_Modes_DayNight_Automode.Checked = true;
                }
                CreateAndRegisterVariables(0x44);
                mDriver.UpdateItem(mStatusItem);
                num67 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Bits 0 to 4 of register 0x44 (68) tick user patterns 1 to 5 and enable their
                // radios. This happens before register 0x15 chooses one of those radios.
                if ((num67 & 1L) > 0L)
                {
                    CbModesUserPatern1.Checked = true;
                    RbModesUserPaternSet1.Enabled = true;
                }
                if ((num67 & 2L) > 0L)
                {
                    CbModesUserPatern2.Checked = true;
                    RbModesUserPaternSet2.Enabled = true;
                }
                if ((num67 & 4L) > 0L)
                {
                    CbModesUserPatern3.Checked = true;
                    RbModesUserPaternSet3.Enabled = true;
                }
                if ((num67 & 8L) > 0L)
                {
                    CbModesUserPatern4.Checked = true;
                    RbModesUserPaternSet4.Enabled = true;
                }
                if ((num67 & 0x10L) > 0L)
                {
                    CbModesUserPatern5.Checked = true;
                    RbModesUserPaternSet5.Enabled = true;
                }
                CreateAndRegisterVariables(0x15);
                mDriver.UpdateItem(mStatusItem);
                num67 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Register 0x15 (21) is the same register that TpSettings reads as 21 for its
                // delay time in bits 8 to 15. Only bits 0 to 4 matter here, and the lowest set bit
                // picks the pattern: 0x0C has bits 2 and 3 set and selects pattern 3.
                if ((num67 & 1L) > 0L)
                {
                    RbModesUserPaternSet1.Checked = true;
                }
                else if ((num67 & 2L) > 0L)
                {
                    RbModesUserPaternSet2.Checked = true;
                }
                else if ((num67 & 4L) > 0L)
                {
                    RbModesUserPaternSet3.Checked = true;
                }
                else if ((num67 & 8L) > 0L)
                {
                    RbModesUserPaternSet4.Checked = true;
                }
                else if ((num67 & 0x10L) > 0L)
                {
                    RbModesUserPaternSet5.Checked = true;
                }
                Monitor.Exit(this);
            }
            if (tabControl1.SelectedTab.Name.Equals("TpSymbolControl"))
            {
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                long num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Each remotelocalsymbols value has two roles. It becomes Display_Display's allow
                // mask and also Display_Remote's register value, the latter with an allow mask of
                // 0xffff.
                Display_Display.SymbolRegisterAllow0 = num68;
                Display_Remote.SymbolRegisterAllow0 = 0xffffL;
                Display_Remote.SymbolRegister0 = num68;
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegisterAllow1 = num68;
                Display_Remote.SymbolRegisterAllow1 = 0xffffL;
                Display_Remote.SymbolRegister1 = num68;
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegisterAllow2 = num68;
                Display_Remote.SymbolRegisterAllow2 = 0xffffL;
                Display_Remote.SymbolRegister2 = num68;
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // displaysymbols0 to 2 fill Display_Display's registers, pairing with the allow
                // masks taken from the remotelocalsymbols reads.
                Display_Display.SymbolRegister0 = num68;
                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegister1 = num68;
                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegister2 = num68;
                // The same six reads run again in the same order. Each property ends up with the
                // value from this second pass.
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegisterAllow0 = num68;
                Display_Remote.SymbolRegisterAllow0 = 0xffffL;
                Display_Remote.SymbolRegister0 = num68;
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegisterAllow1 = num68;
                Display_Remote.SymbolRegisterAllow1 = 0xffffL;
                Display_Remote.SymbolRegister1 = num68;
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegisterAllow2 = num68;
                Display_Remote.SymbolRegisterAllow2 = 0xffffL;
                Display_Remote.SymbolRegister2 = num68;
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegister0 = num68;
                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegister1 = num68;
                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                num68 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Display_Display.SymbolRegister2 = num68;
                // Control.Refresh invalidates the control and repaints it at once, so both
                // displays draw the new registers before the handler returns.
                Display_Display.Refresh();
                Display_Remote.Refresh();
            }
            if (tabControl1.SelectedTab.Name.Equals("TpSettings"))
            {
                // allowwrite is cleared again, and the form stays locked for the whole block,
                // including the serialport call at its end.
                allowwrite = false;
                Monitor.Enter(this);
                CreateAndRegisterVariables(showmode);
                mDriver.UpdateItem(mStatusItem);
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attrs;
                long num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // showmode bits 0 to 13 and bit 15 tick the show-mode check boxes, and bit 14
                // (0x4000) is not read. Here a clear bit never unticks a box.
                if ((num69 & 1L) > 0L)
                {
                    Chb_Settings_ShowMode_Temperature.Checked = true;
                }
                if ((num69 & 2L) > 0L)
                {
                    Chb_Settings_ShowMode_Humidity.Checked = true;
                }
                if ((num69 & 4L) > 0L)
                {
                    Chb_Settings_ShowMode_Time.Checked = true;
                }
                if ((num69 & 8L) > 0L)
                {
                    Chb_Settings_ShowMode_DayTemp.Checked = true;
                }
                if ((num69 & 0x10L) > 0L)
                {
                    Chb_Settings_ShowMode_NightTemp.Checked = true;
                }
                if ((num69 & 0x20L) > 0L)
                {
                    Chb_Settings_ShowMode_OutsideTemp.Checked = true;
                }
                if ((num69 & 0x40L) > 0L)
                {
                    Chb_Settings_ShowMode_DHWTemp.Checked = true;
                }
                if ((num69 & 0x80L) > 0L)
                {
                    Chb_Settings_ShowMode_HeatingCurve.Checked = true;
                }
                if ((num69 & 0x100L) > 0L)
                {
                    Chb_Settings_ShowMode_Remote0.Checked = true;
                }
                if ((num69 & 0x200L) > 0L)
                {
                    Chb_Settings_ShowMode_Remote1.Checked = true;
                }
                if ((num69 & 0x400L) > 0L)
                {
                    Chb_Settings_ShowMode_Remote2.Checked = true;
                }
                if ((num69 & 0x800L) > 0L)
                {
                    Chb_Settings_ShowMode_Remote3.Checked = true;
                }
                if ((num69 & 0x1000L) > 0L)
                {
                    Chb_Settings_ShowMode_Remote4.Checked = true;
                }
                if ((num69 & 0x2000L) > 0L)
                {
                    Chb_Settings_ShowMode_TPO.Checked = true;
                }
                if ((num69 & 0x8000L) > 0L)
                {
                    Chb_Settings_ShowMode_SetTemp.Checked = true;
                }
                CreateAndRegisterVariables(showtime);
                mDriver.UpdateItem(mStatusItem);
                num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // showtime holds two values in tenths: the low byte goes to ShowTime and the high
                // byte to EditReturnTime. Example: 0x1E32 gives 50 / 10, shown as "5.00", and 30 /
                // 10, shown as "3.00".
                double showTime = Convert.ToDouble(num69 & 0xffL) / 10.0;
                Tb_Settings_ShowTime.Text = $"{showTime:F2}";
                double editReturnTime = Convert.ToDouble((num69 & 0xff00L) >> 8) / 10.0;
                Tb_Settings_EditReturnTime.Text = $"{editReturnTime:F2}";
                CreateAndRegisterVariables(mbtimeout);
                mDriver.UpdateItem(mStatusItem);
                num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // mbtimeout also holds two bytes, each multiplied by 5. Raw 0x040A gives an answer
                // delay of 4 × 5 = 20 and a timeout of 10 × 5 = 50. Convert.ToString prints a
                // whole double without a decimal part, so the text is "20".
                double mbReceiveAnswerDelay = Convert.ToDouble((num69 & 0xff00L) >> 8);
                Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(mbReceiveAnswerDelay * 5.0);
                double mbReceiveTimeout = Convert.ToDouble(num69 & 0xffL);
                Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(mbReceiveTimeout * 5.0);
                CreateAndRegisterVariables(quckeditmodenumber);
                mDriver.UpdateItem(mStatusItem);
                num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // The quick edit mode is bits 8 to 15 compared as a whole, so 0x0300 selects Fan.
                // The low byte is ignored, and values above 0x0600 match no case and leave every
                // radio as it was.
                if ((num69 & 0xff00L) == 0L)
                {
                    Rb_Settings_QuickEditMode_None.Checked = true;
                }
                if ((num69 & 0xff00L) == 0x100L)
                {
                    Rb_Settings_QuickEditMode_PresenceMode.Checked = true;
                }
                if ((num69 & 0xff00L) == 0x200L)
                {
                    Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true;
                }
                if ((num69 & 0xff00L) == 0x300L)
                {
                    Rb_Settings_QuickEditMode_Fan.Checked = true;
                }
                if ((num69 & 0xff00L) == 0x400L)
                {
                    Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true;
                }
                if ((num69 & 0xff00L) == 0x500L)
                {
                    Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true;
                }
                if ((num69 & 0xff00L) == 0x600L)
                {
                    Rb_Settings_QuickEditMode_UserPatternMode.Checked = true;
                }
                CreateAndRegisterVariables(instantedit);
                mDriver.UpdateItem(mStatusItem);
                num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // The instant edit target is the low byte. Values 0 to 11 map in order, 10 and 11
                // being remotes 3 and 4.
                if ((num69 & 0xffL) == 0L)
                {
                    Rb_Settings_InstantEdit_Temp.Checked = true;
                }
                if ((num69 & 0xffL) == 1L)
                {
                    Rb_Settings_InstantEdit_Humidity.Checked = true;
                }
                if ((num69 & 0xffL) == 2L)
                {
                    Rb_Settings_InstantEdit_DayTemp.Checked = true;
                }
                if ((num69 & 0xffL) == 3L)
                {
                    Rb_Settings_InstantEdit_NightTemp.Checked = true;
                }
                if ((num69 & 0xffL) == 4L)
                {
                    Rb_Settings_InstantEdit_OutsideTemp.Checked = true;
                }
                if ((num69 & 0xffL) == 5L)
                {
                    Rb_Settings_InstantEdit_DHWTemp.Checked = true;
                }
                if ((num69 & 0xffL) == 6L)
                {
                    Rb_Settings_InstantEdit_HeatingCurve.Checked = true;
                }
                if ((num69 & 0xffL) == 7L)
                {
                    Rb_Settings_InstantEdit_Remote0.Checked = true;
                }
                if ((num69 & 0xffL) == 8L)
                {
                    Rb_Settings_InstantEdit_Remote1.Checked = true;
                }
                if ((num69 & 0xffL) == 9L)
                {
                    Rb_Settings_InstantEdit_Remote2.Checked = true;
                }
                if ((num69 & 0xffL) == 10L)
                {
                    Rb_Settings_InstantEdit_Remote3.Checked = true;
                }
                if ((num69 & 0xffL) == 11L)
                {
                    Rb_Settings_InstantEdit_Remote4.Checked = true;
                }
                CreateAndRegisterVariables(longpushtime);
                mDriver.UpdateItem(mStatusItem);
                num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // The long push time is the low byte in tenths: 15 shows as "1.50".
                double longPushTime = Convert.ToDouble(num69 & 0xffL) / 10.0;
                Tb_Settings_LongPushTime.Text = $"{longPushTime:F2}";
                CreateAndRegisterVariables(settings);
                mDriver.UpdateItem(mStatusItem);
                num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Bits 8 to 11 of settings are written as a plain number: 0x0300 shows "3".
                Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString((long) ((num69 & 0xf00L) >> 8));
                // settings is read a second time. This value supplies bits 12 to 15 and the flags
                // at bits 1 and 4.
                CreateAndRegisterVariables(settings);
                mDriver.UpdateItem(mStatusItem);
                num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                // Example: 0x5012 gives LongEdit "5", with PerPartes ticked from bit 1 and
                // WriteProtect ticked from bit 4.
                Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString((long) ((num69 & 0xf000L) >> 12));
                // Unlike the only-set flags elsewhere in this handler, bits 1 and 4 both set and
                // clear their check box, so a tick left from an earlier load is removed.
                if ((num69 & 2L) > 0L)
                {
                    Chb_Settings_MBReceive_PerPartes.Checked = true;
                }
                else
                {
                    Chb_Settings_MBReceive_PerPartes.Checked = false;
                }
                if ((num69 & 0x10L) > 0L)
                {
                    Chb_Settings_WriteProtect_Enable.Checked = true;
                }
                else
                {
                    Chb_Settings_WriteProtect_Enable.Checked = false;
                }
                // Register 21 is the same register read as 0x15 in TpModes. Its bits 8 to 15 are
                // the delay time, shown unscaled: 0x0A00 shows "10".
                CreateAndRegisterVariables(21);
                mDriver.UpdateItem(mStatusItem);
                num69 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.RawValue, out attrs, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Exact);
                Tb_Settings_DelayTime.Text = Convert.ToString((long) ((num69 & 0xff00L) >> 8));
                // serialport runs with allowwrite false. The flag is set true right after, while
                // the lock is still held.
                allowwrite = false;
                serialport();
                allowwrite = true;
                Monitor.Exit(this);
            }
            // The final reset runs on every path, including pages with no block here. For blocks
            // that already set allowwrite true, it changes nothing.
            allowwrite = true;
        }
    }
}
