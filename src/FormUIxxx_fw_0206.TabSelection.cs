/*
 * Refreshes the controls of the tab that was just selected by reading values one at a time through
 * the Modbus driver and decoding them into text, check boxes, radio buttons and symbol displays.
 * Every read uses the same three calls in the same order: CreateAndRegisterVariables picks the
 * value by number or by a named field, mDriver.UpdateItem(mStatusItem) updates the shared item,
 * and mStatus.GetInt64 returns its current value. Scaled values are divided by 10 or 100 and shown
 * with two decimals, and signed values pass through a 16-bit cast first. The allowwrite flag is
 * cleared on entry and set again at the end, and several tabs hold a Monitor lock on the form
 * while they read.
 */
using System;
using System.IO.Ports;
using System.Resources;
using System.Runtime.Remoting.Contexts;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0206 : Form
    {
		/// <summary>
		/// Runs on every tab change and fills only the tab whose index matches; indexes 0 to 13
		/// each have a block below, and any other index only clears and resets allowwrite. The
		/// reads run one after another on the calling thread, so the tab's controls are filled when
		/// the handler returns. Most controls are only ever set when a bit is present, so a control
		/// whose bit is clear keeps the state it had before.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// allowwrite is cleared first, so any code that checks it sees false while the blocks
			// below change control values; the last statement of the method sets it back to true.
			allowwrite = false;
			// Index 13 only calls SBdata; this block reads nothing itself.
			if (tabControl1.SelectedIndex == 13)
			{
				SBdata();
			}
			// Index 12 loads five user patterns, three symbol registers each, from the consecutive
			// numbers 184 to 198. Pattern k takes register j (0 to 2) from 184 + 3 × (k − 1) + j;
			// for example pattern 4, register 1 comes from 184 + 9 + 1 = 194.
			if (tabControl1.SelectedIndex == 12)
			{
				// The first read of each block declares runtimeValueAttributes and int64, and
				// every later read in that block reuses both; the attributes are never examined.
				CreateAndRegisterVariables(184);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Each slot gets an allow mask of 65535, all sixteen low bits set, before its
				// register value is assigned; the value itself is passed whole with no masking.
				display_V2_UserPattern1.SymbolRegisterAllow0 = 65535L;
				display_V2_UserPattern1.SymbolRegister0 = int64;
				CreateAndRegisterVariables(185);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern1.SymbolRegisterAllow1 = 65535L;
				display_V2_UserPattern1.SymbolRegister1 = int64;
				CreateAndRegisterVariables(186);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern1.SymbolRegisterAllow2 = 65535L;
				display_V2_UserPattern1.SymbolRegister2 = int64;
				CreateAndRegisterVariables(187);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern2.SymbolRegisterAllow0 = 65535L;
				display_V2_UserPattern2.SymbolRegister0 = int64;
				CreateAndRegisterVariables(188);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern2.SymbolRegisterAllow1 = 65535L;
				display_V2_UserPattern2.SymbolRegister1 = int64;
				CreateAndRegisterVariables(189);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern2.SymbolRegisterAllow2 = 65535L;
				display_V2_UserPattern2.SymbolRegister2 = int64;
				CreateAndRegisterVariables(190);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern3.SymbolRegisterAllow0 = 65535L;
				display_V2_UserPattern3.SymbolRegister0 = int64;
				CreateAndRegisterVariables(191);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern3.SymbolRegisterAllow1 = 65535L;
				display_V2_UserPattern3.SymbolRegister1 = int64;
				CreateAndRegisterVariables(192);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern3.SymbolRegisterAllow2 = 65535L;
				display_V2_UserPattern3.SymbolRegister2 = int64;
				CreateAndRegisterVariables(193);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern4.SymbolRegisterAllow0 = 65535L;
				display_V2_UserPattern4.SymbolRegister0 = int64;
				CreateAndRegisterVariables(194);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern4.SymbolRegisterAllow1 = 65535L;
				display_V2_UserPattern4.SymbolRegister1 = int64;
				CreateAndRegisterVariables(195);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern4.SymbolRegisterAllow2 = 65535L;
				display_V2_UserPattern4.SymbolRegister2 = int64;
				CreateAndRegisterVariables(196);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern5.SymbolRegisterAllow0 = 65535L;
				display_V2_UserPattern5.SymbolRegister0 = int64;
				CreateAndRegisterVariables(197);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern5.SymbolRegisterAllow1 = 65535L;
				display_V2_UserPattern5.SymbolRegister1 = int64;
				CreateAndRegisterVariables(198);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_V2_UserPattern5.SymbolRegisterAllow2 = 65535L;
				display_V2_UserPattern5.SymbolRegister2 = int64;
			}
			// Index 0 only calls readtemperature; this block reads nothing itself.
			if (tabControl1.SelectedIndex == 0)
			{
				readtemperature();
			}
			// Index 11 reads register 22 for the mode bits, 46 and 47 for the minimum and maximum
			// times, 59 for the step, and 55 twice, first for the decimal places in its low nibble
			// and then for the minutes in its high byte.
			if (tabControl1.SelectedIndex == 11)
			{
				// allowwrite is already false at this point, so this assignment changes nothing;
				// the flag stays false only until it is set true further down in this block.
				allowwrite = false;
				CreateAndRegisterVariables(22);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Bits 2 and 3 are tested separately and then together. With 0x04 only Presence is
				// checked, with 0x08 only DayNight, and with 0x0C all three assignments run in
				// turn, the last one checking Rb_TPG_Analog. With neither bit set no button is
				// touched.
				if ((int64 & 0x4L) > 0L)
				{
					Rb_TPG_Presence.Checked = true;
				}
				if ((int64 & 0x8L) > 0L)
				{
					Rb_TPG_DayNight.Checked = true;
				}
				if (((int64 & 0x4L) > 0L) & ((int64 & 0x8L) > 0L))
				{
					Rb_TPG_Analog.Checked = true;
				}
				// allowwrite turns true here, before the time, step and decimal boxes below are
				// filled, so those text changes happen with the flag set.
				allowwrite = true;
				CreateAndRegisterVariables(46);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Register 46 holds hundredths: 1234 shows as 12.34. The F2 format uses the
				// current culture's decimal separator.
				double d = Convert.ToDouble(int64) / 100;
				Tb_TPG_MinTime.Text = $"{d:F2}";
				CreateAndRegisterVariables(47);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Register 47 uses the same scale as register 46: 500 shows as 5.00.
				double maxTime = Convert.ToDouble(int64) / 100;
				Tb_TPG_MaxTime.Text = $"{maxTime:F2}";
				CreateAndRegisterVariables(55);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Only the low nibble of register 55 is used here, and only 0, 1 and 2 change the
				// text. With 0x0203 the nibble is 3 and the box keeps its old value.
				if ((int64 & 0xFL) == 0L)
				{
					Tb_TPG_TimeDecPlaces.Text = "0";
				}
				if ((int64 & 0xFL) == 1L)
				{
					Tb_TPG_TimeDecPlaces.Text = "1";
				}
				if ((int64 & 0xFL) == 2L)
				{
					Tb_TPG_TimeDecPlaces.Text = "2";
				}
				CreateAndRegisterVariables(59);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// The step is the high byte of register 59 in hundredths: 0x1900 gives 25, shown
				// as 0.25. The low byte is not used.
				double timeStep = Convert.ToDouble((int64 & 0xFF00) >> 8) / 100.0;
				Tb_TPG_TimeStep.Text = $"{timeStep:F2}";
				// Register 55 is read again for its high byte, which is shown unscaled. 0x0A02
				// gives 10 here, while the earlier read took 2 from the low nibble of the same
				// value.
				CreateAndRegisterVariables(55);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double d4 = Convert.ToDouble((int64 & 0xFF00) >> 8);
				TPG_Step_Minutes.Text = d4.ToString();
			}
			// Index 2 decodes the digital inputs and relay outputs from latchstate, latchenable,
			// relaystart and relaystate, and reads latchstate a second time at the end. Later
			// reads overwrite text set by earlier ones, so the order of these reads decides the
			// final text of each box.
			if (tabControl1.SelectedIndex == 2)
			{
				allowwrite = false;
				// The form itself is the lock object and stays held until the end of this block;
				// other code that locks the form waits until the Exit below.
				Monitor.Enter(this);
				CreateAndRegisterVariables(latchstate);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Bits 0 and 1 set the DI1 and DI2 boxes to Log(0) or Log(1). For the PUSH box
				// only the case of bit 2 clear is handled, and it writes Log(1).
				if ((int64 & 0x1L) == 0L)
				{
					Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
				}
				if ((int64 & 0x1L) > 0L)
				{
					Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
				}
				if ((int64 & 0x2L) == 0L)
				{
					Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
				}
				if ((int64 & 0x2L) > 0L)
				{
					Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
				}
				if ((int64 & 0x4L) == 0L)
				{
					Cb_Digital_LatchStatePUSHEnabled.Text = "Log(1)";
				}
				CreateAndRegisterVariables(latchenable);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// latchenable bits 8, 9 and 10 override the text set above: a clear bit makes the
				// matching box read Disabled. With 0x0300, DI1 and DI2 keep their Log text and
				// PUSH reads Disabled.
				if ((int64 & 0x100) == 0L)
				{
					Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
				}
				if ((int64 & 0x200) == 0L)
				{
					Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
				}
				if ((int64 & 0x400) == 0L)
				{
					Cb_Digital_LatchStatePUSHEnabled.Text = "Disabled";
				}
				CreateAndRegisterVariables(relaystart);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Bits 8 and 9 choose Relay On or Relay Off for DO1 and DO2, then bits 0 and 1
				// being clear replace that with None. For 0x0101, DO1 reads Relay On and DO2 reads
				// None. Each None test must stay after its On/Off tests, or it would be
				// overwritten.
				if ((int64 & 0x100) > 0L)
				{
					Cb_Digital_DO1_StartAction.Text = "Relay On";
				}
				if ((int64 & 0x100) == 0L)
				{
					Cb_Digital_DO1_StartAction.Text = "Relay Off";
				}
				if ((int64 & 0x1L) == 0L)
				{
					Cb_Digital_DO1_StartAction.Text = "None";
				}
				if ((int64 & 0x200) > 0L)
				{
					Cb_Digital_DO2_StartAction.Text = "Relay On";
				}
				if ((int64 & 0x200) == 0L)
				{
					Cb_Digital_DO2_StartAction.Text = "Relay Off";
				}
				if ((int64 & 0x2L) == 0L)
				{
					Cb_Digital_DO2_StartAction.Text = "None";
				}
				CreateAndRegisterVariables(relaystate);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Bits 0 and 1 of relaystate give the offline action for DO1 and DO2. The set and
				// clear tests are split but together cover every case, so each box gets Relay On
				// or Relay Off.
				if ((int64 & 0x1L) > 0L)
				{
					Cb_Digital_DO1_OfflineAction.Text = "Relay On";
				}
				if ((int64 & 0x2L) > 0L)
				{
					Cb_Digital_DO2_OfflineAction.Text = "Relay On";
				}
				if ((int64 & 0x1L) == 0L)
				{
					Cb_Digital_DO1_OfflineAction.Text = "Relay Off";
				}
				if ((int64 & 0x2L) == 0L)
				{
					Cb_Digital_DO2_OfflineAction.Text = "Relay Off";
				}
				// The wait time is every bit above bit 7, shifted down with no mask: 0x0503 shows
				// 5, with both relays on.
				Cb_Digital_WaitTime.Text = Convert.ToString(int64 >> 8);
				// latchstate is read again so that its bits 8 and 9 can turn the offline actions
				// set above into None: with bit 8 clear, DO1 reads None whatever relaystate said.
				// This read must stay after the relaystate block.
				CreateAndRegisterVariables(latchstate);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0x100) == 0L)
				{
					Cb_Digital_DO1_OfflineAction.Text = "None";
				}
				if ((int64 & 0x200) == 0L)
				{
					Cb_Digital_DO2_OfflineAction.Text = "None";
				}
				Monitor.Exit(this);
				allowwrite = true;
			}
			// Index 1 fills the humidity boxes from setrh, minrh, maxrh, corrh, decplaces2 and
			// step1, under the same form lock as index 2.
			if (tabControl1.SelectedIndex == 1)
			{
				// Unlike indexes 2 and 3, this block does not touch allowwrite, so the flag stays
				// false until the end of the method.
				Monitor.Enter(this);
				CreateAndRegisterVariables(setrh);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Set, minimum and maximum are read as unsigned hundredths: 5000 shows as 50.00.
				double d = Convert.ToDouble(int64) / 100.0;
				Tb_Humidity_SetRH.Text = $"{d:F2}";
				CreateAndRegisterVariables(minrh);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double minRH = Convert.ToDouble(int64) / 100.0;
				Tb_Humidity_MinRH.Text = $"{minRH:F2}";
				CreateAndRegisterVariables(maxrh);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double maxRH = Convert.ToDouble(int64) / 100.0;
				Tb_Humidity_MaxRH.Text = $"{maxRH:F2}";
				CreateAndRegisterVariables(corrh);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// ~int64 + 1 equals -int64, so the result is int64 / 100; for example, 4550 shows
				// 45.50. The 16-bit cast gives the register its sign, so 65386 shows -1.50.
				double corrRH = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Humidity_CorrRH.Text = $"{corrRH:F2}";
				CreateAndRegisterVariables(decplaces2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// The low nibble of decplaces2 gives the shown decimals, and bits 8 to 11 give the
				// set decimals, compared as whole multiples of 256. For 0x0201 the boxes show 1
				// and 2; a nibble above 2 leaves its box unchanged.
				if ((int64 & 0xFL) == 0L)
				{
					Tb_Humidity_DecShowPlace.Text = "0";
				}
				if ((int64 & 0xFL) == 1L)
				{
					Tb_Humidity_DecShowPlace.Text = "1";
				}
				if ((int64 & 0xFL) == 2L)
				{
					Tb_Humidity_DecShowPlace.Text = "2";
				}
				if ((int64 & 0xF00) == 0L)
				{
					Tb_Humidity_DecSetPlaces.Text = "0";
				}
				if ((int64 & 0xF00) == 256)
				{
					Tb_Humidity_DecSetPlaces.Text = "1";
				}
				if ((int64 & 0xF00) == 512)
				{
					Tb_Humidity_DecSetPlaces.Text = "2";
				}
				CreateAndRegisterVariables(step1);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// step1 keeps its step in the high byte, in hundredths: 0x0A00 shows 0.10.
				double d5 = Convert.ToDouble((int64 & 0xFF00) >> 8) / 100.0;
				Tb_Humidity_Step1.Text = $"{d5:F2}";
				Monitor.Exit(this);
			}
			// Index 7 fills remote 1: its value, decimal places, three symbol registers, signed
			// limits and step. The value is computed first but written only after its
			// decimal-place field has been read.
			if (tabControl1.SelectedIndex == 7)
			{
				CreateAndRegisterVariables(remote1);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				// The 16-bit cast makes the value signed, and ~num + 1 is its negation, so
				// dividing by −100 gives num / 100: 0xFF38 becomes −200 and shows −2.00.
				short num = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double d = Convert.ToDouble(~num + 1) / -100.0;
				CreateAndRegisterVariables(decplaces4);
				mDriver.UpdateItem(mStatusItem);
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0xFL) == 0L)
				{
					Tb_Rem1_ShowPlace.Text = "0";
				}
				if ((int64 & 0xFL) == 1L)
				{
					Tb_Rem1_ShowPlace.Text = "1";
				}
				if ((int64 & 0xFL) == 2L)
				{
					Tb_Rem1_ShowPlace.Text = "2";
				}
				// All three set-place branches write the same value text, so the set-place nibble
				// only decides whether Tb_Rem1_Value is written at all; with a nibble of 3 or more
				// the box keeps its old text.
				if ((int64 & 0xF00) == 0L)
				{
					Tb_Rem1_SetPlace.Text = "0";
					Tb_Rem1_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 256)
				{
					Tb_Rem1_SetPlace.Text = "1";
					Tb_Rem1_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 512)
				{
					Tb_Rem1_SetPlace.Text = "2";
					Tb_Rem1_Value.Text = $"{d:F2}";
				}
				// The three symbol fields go into slots 0 to 2 of display_Remote1, each with a
				// full 16-bit allow mask and its value unmasked.
				CreateAndRegisterVariables(remote1symbols0);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote1.SymbolRegisterAllow0 = 65535L;
				display_Remote1.SymbolRegister0 = int64;
				CreateAndRegisterVariables(remote1symbols1);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote1.SymbolRegisterAllow1 = 65535L;
				display_Remote1.SymbolRegister1 = int64;
				CreateAndRegisterVariables(remote1symbols2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote1.SymbolRegisterAllow2 = 65535L;
				display_Remote1.SymbolRegister2 = int64;
				CreateAndRegisterVariables(minremote1);
				mDriver.UpdateItem(mStatusItem);
				// Minimum and maximum use the same signed form as the value: 0xFFCE is −50 and
				// shows −0.50.
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double min = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem1_Min.Text = $"{min:F2}";
				CreateAndRegisterVariables(maxremote1);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double max = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem1_Max.Text = $"{max:F2}";
				CreateAndRegisterVariables(step2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// step2 holds two steps: remote 1 uses its high byte here, and remote 0 uses its
				// low byte in the index 6 block. For 0x0A05, remote 1 shows 0.10 and remote 0
				// shows 0.05.
				double step = Convert.ToDouble((int64 & 0xFF00) >> 8) / 100.0;
				Tb_Rem1_Step.Text = $"{step:F2}";
			}
			// Index 8 repeats the remote 1 layout for remote 2, with decplaces5, the remote2
			// symbol fields and the low byte of step3.
			if (tabControl1.SelectedIndex == 8)
			{
				CreateAndRegisterVariables(remote2);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				short num2 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// ~num2 + 2 equals 1 − num2, so the division gives (num2 − 1) / 100, and adding
				// 0.01 brings it back to num2 / 100. For 250: ~250 is −251, plus 2 is −249,
				// divided by −100 is 2.49, plus 0.01 is 2.50.
				double d = Convert.ToDouble(~num2 + 2) / -100.0 + 0.01;
				CreateAndRegisterVariables(decplaces5);
				mDriver.UpdateItem(mStatusItem);
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0xFL) == 0L)
				{
					Tb_Rem2_ShowPlace.Text = "0";
				}
				if ((int64 & 0xFL) == 1L)
				{
					Tb_Rem2_ShowPlace.Text = "1";
				}
				if ((int64 & 0xFL) == 2L)
				{
					Tb_Rem2_ShowPlace.Text = "2";
				}
				if ((int64 & 0xF00) == 0L)
				{
					Tb_Rem2_SetPlace.Text = "0";
					Tb_Rem2_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 256)
				{
					Tb_Rem2_SetPlace.Text = "1";
					Tb_Rem2_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 512)
				{
					Tb_Rem2_SetPlace.Text = "2";
					Tb_Rem2_Value.Text = $"{d:F2}";
				}
				CreateAndRegisterVariables(remote2symbols0);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote2.SymbolRegisterAllow0 = 65535L;
				display_Remote2.SymbolRegister0 = int64;
				CreateAndRegisterVariables(remote2symbols1);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote2.SymbolRegisterAllow1 = 65535L;
				display_Remote2.SymbolRegister1 = int64;
				CreateAndRegisterVariables(remote2symbols2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote2.SymbolRegisterAllow2 = 65535L;
				display_Remote2.SymbolRegister2 = int64;
				CreateAndRegisterVariables(minremote2);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double min = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem2_Min.Text = $"{min:F2}";
				CreateAndRegisterVariables(maxremote2);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double max = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem2_Max.Text = $"{max:F2}";
				CreateAndRegisterVariables(step3);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Remote 2 takes the low byte of step3, and remote 3 takes its high byte in the
				// index 9 block, so 0x1405 shows 0.05 here and 0.20 there.
				double step = Convert.ToDouble(int64 & 0xFF) / 100.0;
				Tb_Rem2_Step.Text = $"{step:F2}";
			}
			// Index 9 does the same for remote 3, with decplaces6, the remote3 symbol fields and
			// the high byte of step3.
			if (tabControl1.SelectedIndex == 9)
			{
				CreateAndRegisterVariables(remote3);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				short num3 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Same form as for remote 2. A negative register such as 0xFF9C (−100) gives
				// ~(−100) + 2 = 101, divided by −100 is −1.01, plus 0.01 is −1.00.
				double d = Convert.ToDouble(~num3 + 2) / -100.0 + 0.01;
				CreateAndRegisterVariables(decplaces6);
				mDriver.UpdateItem(mStatusItem);
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0xFL) == 0L)
				{
					Tb_Rem3_ShowPlace.Text = "0";
				}
				if ((int64 & 0xFL) == 1L)
				{
					Tb_Rem3_ShowPlace.Text = "1";
				}
				if ((int64 & 0xFL) == 2L)
				{
					Tb_Rem3_ShowPlace.Text = "2";
				}
				if ((int64 & 0xF00) == 0L)
				{
					Tb_Rem3_SetPlace.Text = "0";
					Tb_Rem3_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 256)
				{
					Tb_Rem3_SetPlace.Text = "1";
					Tb_Rem3_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 512)
				{
					Tb_Rem3_SetPlace.Text = "2";
					Tb_Rem3_Value.Text = $"{d:F2}";
				}
				CreateAndRegisterVariables(remote3symbols0);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote3.SymbolRegisterAllow0 = 65535L;
				display_Remote3.SymbolRegister0 = int64;
				CreateAndRegisterVariables(remote3symbols1);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote3.SymbolRegisterAllow1 = 65535L;
				display_Remote3.SymbolRegister1 = int64;
				CreateAndRegisterVariables(remote3symbols2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote3.SymbolRegisterAllow2 = 65535L;
				display_Remote3.SymbolRegister2 = int64;
				CreateAndRegisterVariables(minremote3);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double min = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem3_Min.Text = $"{min:F2}";
				CreateAndRegisterVariables(maxremote3);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double max = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem3_Max.Text = $"{max:F2}";
				CreateAndRegisterVariables(step3);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double step = Convert.ToDouble((int64 & 0xFF00) >> 8) / 100.0;
				Tb_Rem3_Step.Text = $"{step:F2}";
			}
			// Index 10 covers remote 4 with decplaces7, the remote4 symbol fields and the high
			// byte of step4, using the same offset form for the value as indexes 8 and 9.
			if (tabControl1.SelectedIndex == 10)
			{
				CreateAndRegisterVariables(remote4);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				short num4 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double d = Convert.ToDouble(~num4 + 2) / -100.0 + 0.01;
				CreateAndRegisterVariables(decplaces7);
				mDriver.UpdateItem(mStatusItem);
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0xFL) == 0L)
				{
					Tb_Rem4_ShowPlace.Text = "0";
				}
				if ((int64 & 0xFL) == 1L)
				{
					Tb_Rem4_ShowPlace.Text = "1";
				}
				if ((int64 & 0xFL) == 2L)
				{
					Tb_Rem4_ShowPlace.Text = "2";
				}
				if ((int64 & 0xF00) == 0L)
				{
					Tb_Rem4_SetPlace.Text = "0";
					Tb_Rem4_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 256)
				{
					Tb_Rem4_SetPlace.Text = "1";
					Tb_Rem4_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 512)
				{
					Tb_Rem4_SetPlace.Text = "2";
					Tb_Rem4_Value.Text = $"{d:F2}";
				}
				CreateAndRegisterVariables(remote4symbols0);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote4.SymbolRegisterAllow0 = 65535L;
				display_Remote4.SymbolRegister0 = int64;
				CreateAndRegisterVariables(remote4symbols1);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote4.SymbolRegisterAllow1 = 65535L;
				display_Remote4.SymbolRegister1 = int64;
				CreateAndRegisterVariables(remote4symbols2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote4.SymbolRegisterAllow2 = 65535L;
				display_Remote4.SymbolRegister2 = int64;
				CreateAndRegisterVariables(minremote4);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double min = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem4_Min.Text = $"{min:F2}";
				CreateAndRegisterVariables(maxremote4);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double max = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem4_Max.Text = $"{max:F2}";
				CreateAndRegisterVariables(step4);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// step4 keeps the remote 4 step in its high byte: 0x3200 shows 0.50.
				double step = Convert.ToDouble((int64 & 0xFF00) >> 8) / 100.0;
				Tb_Rem4_Step.Text = $"{step:F2}";
			}
			// Index 6 covers remote 0, with decplaces3, the remote0 symbol fields and the low byte
			// of step2, and uses the plain negation form of remote 1 for the value.
			if (tabControl1.SelectedIndex == 6)
			{
				CreateAndRegisterVariables(remote0);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				short num5 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double d = Convert.ToDouble(~num5 + 1) / -100.0;
				CreateAndRegisterVariables(decplaces3);
				mDriver.UpdateItem(mStatusItem);
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0xFL) == 0L)
				{
					Tb_Rem0_ShowPlace.Text = "0";
				}
				if ((int64 & 0xFL) == 1L)
				{
					Tb_Rem0_ShowPlace.Text = "1";
				}
				if ((int64 & 0xFL) == 2L)
				{
					Tb_Rem0_ShowPlace.Text = "2";
				}
				if ((int64 & 0xF00) == 0L)
				{
					Tb_Rem0_SetPlace.Text = "0";
					Tb_Rem0_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 256)
				{
					Tb_Rem0_SetPlace.Text = "1";
					Tb_Rem0_Value.Text = $"{d:F2}";
				}
				if ((int64 & 0xF00) == 512)
				{
					Tb_Rem0_SetPlace.Text = "2";
					Tb_Rem0_Value.Text = $"{d:F2}";
				}
				CreateAndRegisterVariables(remote0symbols0);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote0.SymbolRegisterAllow0 = 65535L;
				display_Remote0.SymbolRegister0 = int64;
				CreateAndRegisterVariables(remote0symbols1);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote0.SymbolRegisterAllow1 = 65535L;
				display_Remote0.SymbolRegister1 = int64;
				CreateAndRegisterVariables(remote0symbols2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				display_Remote0.SymbolRegisterAllow2 = 65535L;
				display_Remote0.SymbolRegister2 = int64;
				CreateAndRegisterVariables(minremote0);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double min = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem0_Min.Text = $"{min:F2}";
				CreateAndRegisterVariables(maxremote0);
				mDriver.UpdateItem(mStatusItem);
				int64 = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				double max = Convert.ToDouble(~int64 + 1) / -100.0;
				Tb_Rem0_Max.Text = $"{max:F2}";
				CreateAndRegisterVariables(step2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Remote 0 shares step2 with remote 1 and reads its low byte: 0x0A05 shows 0.05.
				double step = Convert.ToDouble(int64 & 0xFF) / 100.0;
				Tb_Rem0_Step.Text = $"{step:F2}";
			}
			// Index 4 decodes the operating-mode fields under the form lock: which modes are
			// allowed, which options may be edited, and which option in each group is set. Boxes
			// are only ever checked and combo texts only set to Enabled here, so a clear bit
			// leaves its control as it was.
			if (tabControl1.SelectedIndex == 4)
			{
				Monitor.Enter(this);
				// Register 64 is used only for bits 8, 9 and 10, for TPG, Time and user pattern:
				// 0x0500 enables TPG and user pattern.
				CreateAndRegisterVariables(64);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0x100) > 0L)
				{
					Cb_Modes_TPG.Text = "Enabled";
				}
				if ((int64 & 0x200) > 0L)
				{
					Cb_Modes_Time.Text = "Enabled";
				}
				if ((int64 & 0x400) > 0L)
				{
					CbModesUserPaternEnable.Text = "Enabled";
				}
				CreateAndRegisterVariables(allowedoperationmodes);
				mDriver.UpdateItem(mStatusItem);
				// allowedoperationmodes maps bits 0 to 15 one to one onto sixteen combo boxes,
				// from Temp at bit 0 to Remote4 at bit 15: 0x0803 enables Temp, Humidity and
				// Remote0.
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0x1L) > 0L)
				{
					Cb_Modes_Temp.Text = "Enabled";
				}
				if ((int64 & 0x2L) > 0L)
				{
					Cb_Modes_Humidity.Text = "Enabled";
				}
				if ((int64 & 0x4L) > 0L)
				{
					Cb_Modes_DayTemp.Text = "Enabled";
				}
				if ((int64 & 0x8L) > 0L)
				{
					Cb_Modes_NightTemp.Text = "Enabled";
				}
				if ((int64 & 0x10L) > 0L)
				{
					Cb_Modes_OutsideTemp.Text = "Enabled";
				}
				if ((int64 & 0x20L) > 0L)
				{
					Cb_Modes_DHWTemp.Text = "Enabled";
				}
				if ((int64 & 0x40L) > 0L)
				{
					CbModesFan.Text = "Enabled";
				}
				if ((int64 & 0x80L) > 0L)
				{
					Cb_Modes_HeatingCurve.Text = "Enabled";
				}
				if ((int64 & 0x100) > 0L)
				{
					CbModesPresencemode.Text = "Enabled";
				}
				if ((int64 & 0x200) > 0L)
				{
					CbModesDaynightmode.Text = "Enabled";
				}
				if ((int64 & 0x400) > 0L)
				{
					CbModesHeatcoolmode.Text = "Enabled";
				}
				if ((int64 & 0x800) > 0L)
				{
					Cb_Modes_Remote0.Text = "Enabled";
				}
				if ((int64 & 0x1000) > 0L)
				{
					Cb_Modes_Remote1.Text = "Enabled";
				}
				if ((int64 & 0x2000) > 0L)
				{
					Cb_Modes_Remote2.Text = "Enabled";
				}
				if ((int64 & 0x4000) > 0L)
				{
					Cb_Modes_Remote3.Text = "Enabled";
				}
				if ((int64 & 0x8000) > 0L)
				{
					Cb_Modes_Remote4.Text = "Enabled";
				}
				CreateAndRegisterVariables(presencemodeeditmask);
				mDriver.UpdateItem(mStatusItem);
				// presencemodeeditmask keeps six presence options in bits 0 to 5 and seven
				// day/night options in bits 8 to 14. A day/night bit both checks its box and
				// enables the matching radio button.
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0x1L) > 0L)
				{
					ChbModesPresenceComfort.Checked = true;
				}
				if ((int64 & 0x2L) > 0L)
				{
					ChbModesPresenceStandby.Checked = true;
				}
				if ((int64 & 0x4L) > 0L)
				{
					ChbModesPresenceOff.Checked = true;
				}
				if ((int64 & 0x8L) > 0L)
				{
					ChbModesPresenceParty.Checked = true;
				}
				if ((int64 & 0x10L) > 0L)
				{
					ChbModesPresenceAuto.Checked = true;
				}
				if ((int64 & 0x20L) > 0L)
				{
					ChbModesPresenceVacation.Checked = true;
				}
				if ((int64 & 0x100) > 0L)
				{
					ChB_Modes_DayNight_DayAuto.Checked = true;
					Rb_Modes_DayNight_DayAuto.Enabled = true;
				}
				if ((int64 & 0x200) > 0L)
				{
					ChB_Modes_DayNight_Nightauto.Checked = true;
					Rb_Modes_DayNight_Nightauto.Enabled = true;
				}
				if ((int64 & 0x400) > 0L)
				{
					ChB_Modes_DayNight_DayManual.Checked = true;
					Rb_Modes_DayNight_DayManual.Enabled = true;
				}
				if ((int64 & 0x800) > 0L)
				{
					ChB_Modes_DayNight_NightManual.Checked = true;
					Rb_Modes_DayNight_NightManual.Enabled = true;
				}
				if ((int64 & 0x1000) > 0L)
				{
					ChB_Modes_DayNight_Off.Checked = true;
					Rb_Modes_DayNight_Off.Enabled = true;
				}
				if ((int64 & 0x2000) > 0L)
				{
					ChB_Modes_DayNight_Automode.Checked = true;
					Rb_Modes_DayNight_Automode.Enabled = true;
				}
				if ((int64 & 0x4000) > 0L)
				{
					ChB_Modes_DayNight_Holiday.Checked = true;
					Rb_Modes_DayNight_Holiday.Enabled = true;
				}
				CreateAndRegisterVariables(fanmodeeditmask);
				mDriver.UpdateItem(mStatusItem);
				// fanmodeeditmask likewise holds five fan options in bits 0 to 4 and five
				// heat/cool options in bits 8 to 12; here only the check boxes change.
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0x1L) > 0L)
				{
					ChbModesFanAuto.Checked = true;
				}
				if ((int64 & 0x2L) > 0L)
				{
					ChbModesFanOff.Checked = true;
				}
				if ((int64 & 0x4L) > 0L)
				{
					ChbModesFanMan1.Checked = true;
				}
				if ((int64 & 0x8L) > 0L)
				{
					ChbModesFanMan2.Checked = true;
				}
				if ((int64 & 0x10L) > 0L)
				{
					ChbModesFanMan3.Checked = true;
				}
				if ((int64 & 0x100) > 0L)
				{
					ChbModesHeatCoolOff.Checked = true;
				}
				if ((int64 & 0x200) > 0L)
				{
					ChbModesHeatCoolHeatonly.Checked = true;
				}
				if ((int64 & 0x400) > 0L)
				{
					ChbModesHeatCoolCoolonly.Checked = true;
				}
				if ((int64 & 0x800) > 0L)
				{
					ChbModesHeatCoolFanonly.Checked = true;
				}
				if ((int64 & 0x1000) > 0L)
				{
					ChbModesHeatCoolAuto.Checked = true;
				}
				CreateAndRegisterVariables(setdaynightmode);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// In setdaynightmode each group is an else-if chain, so the lowest set bit wins
				// and at most one assignment per group runs: 0x0106 checks Standby (bit 1, not bit
				// 2) and DayAuto. A group with no bit set checks nothing.
				if ((int64 & 0x1L) > 0L)
				{
					RbModesPresenceSetComfort.Checked = true;
				}
				else if ((int64 & 0x2L) > 0L)
				{
					RbModesPresenceSetStandby.Checked = true;
				}
				else if ((int64 & 0x4L) > 0L)
				{
					RbModesPresenceSetOff.Checked = true;
				}
				else if ((int64 & 0x8L) > 0L)
				{
					RbModesPresenceSetParty.Checked = true;
				}
				else if ((int64 & 0x10L) > 0L)
				{
					RbModesPresenceSetAuto.Checked = true;
				}
				else if ((int64 & 0x20L) > 0L)
				{
					RbModesPresenceSetVacation.Checked = true;
				}
				if ((int64 & 0x100) > 0L)
				{
					Rb_Modes_DayNight_DayAuto.Checked = true;
				}
				else if ((int64 & 0x200) > 0L)
				{
					Rb_Modes_DayNight_Nightauto.Checked = true;
				}
				else if ((int64 & 0x400) > 0L)
				{
					Rb_Modes_DayNight_DayManual.Checked = true;
				}
				else if ((int64 & 0x800) > 0L)
				{
					Rb_Modes_DayNight_NightManual.Checked = true;
				}
				else if ((int64 & 0x1000) > 0L)
				{
					Rb_Modes_DayNight_Off.Checked = true;
				}
				else if ((int64 & 0x2000) > 0L)
				{
					Rb_Modes_DayNight_Automode.Checked = true;
				}
				else if ((int64 & 0x4000) > 0L)
				{
					Rb_Modes_DayNight_Holiday.Checked = true;
				}
				CreateAndRegisterVariables(setfanmode);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// setfanmode uses the same lowest-bit rule, with fan in bits 0 to 4 and heat/cool
				// in bits 8 to 13: 0x0204 checks Man1 and Heatonly.
				if ((int64 & 0x1L) > 0L)
				{
					RbModesFanSetAuto.Checked = true;
				}
				else if ((int64 & 0x2L) > 0L)
				{
					RbModesFanSetOff.Checked = true;
				}
				else if ((int64 & 0x4L) > 0L)
				{
					RbModesFanSetMan1.Checked = true;
				}
				else if ((int64 & 0x8L) > 0L)
				{
					RbModesFanSetMan2.Checked = true;
				}
				else if ((int64 & 0x10L) > 0L)
				{
					RbModesFanSetMan3.Checked = true;
				}
				if ((int64 & 0x100) > 0L)
				{
					RbModesHeatCoolSetOff.Checked = true;
				}
				else if ((int64 & 0x200) > 0L)
				{
					RbModesHeatCoolSetHeatonly.Checked = true;
				}
				else if ((int64 & 0x400) > 0L)
				{
					RbModesHeatCoolSetCoolonly.Checked = true;
				}
				else if ((int64 & 0x800) > 0L)
				{
					RbModesHeatCoolSetFanonly.Checked = true;
				}
				else if ((int64 & 0x1000) > 0L)
				{
					RbModesHeatCoolSetAuto.Checked = true;
				}
				else if ((int64 & 0x2000) > 0L)
				{
					// Bit 13 is reached only when bits 8 to 12 are all clear, and it checks the
					// day/night Automode button rather than a heat/cool one.
					Rb_Modes_DayNight_Automode.Checked = true;
				}
				// Register 68 bits 0 to 4 enable user patterns 1 to 5, checking each box and
				// enabling its set button: 0x05 enables patterns 1 and 3.
				CreateAndRegisterVariables(68);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0x1L) > 0L)
				{
					CbModesUserPatern1.Checked = true;
					RbModesUserPaternSet1.Enabled = true;
				}
				if ((int64 & 0x2L) > 0L)
				{
					CbModesUserPatern2.Checked = true;
					RbModesUserPaternSet2.Enabled = true;
				}
				if ((int64 & 0x4L) > 0L)
				{
					CbModesUserPatern3.Checked = true;
					RbModesUserPaternSet3.Enabled = true;
				}
				if ((int64 & 0x8L) > 0L)
				{
					CbModesUserPatern4.Checked = true;
					RbModesUserPaternSet4.Enabled = true;
				}
				if ((int64 & 0x10L) > 0L)
				{
					CbModesUserPatern5.Checked = true;
					RbModesUserPaternSet5.Enabled = true;
				}
				// Register 21 selects the active pattern by the lowest set bit among bits 0 to 4.
				// The index 3 block reads its high byte as the delay time.
				CreateAndRegisterVariables(21);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				if ((int64 & 0x1L) > 0L)
				{
					RbModesUserPaternSet1.Checked = true;
				}
				else if ((int64 & 0x2L) > 0L)
				{
					RbModesUserPaternSet2.Checked = true;
				}
				else if ((int64 & 0x4L) > 0L)
				{
					RbModesUserPaternSet3.Checked = true;
				}
				else if ((int64 & 0x8L) > 0L)
				{
					RbModesUserPaternSet4.Checked = true;
				}
				else if ((int64 & 0x10L) > 0L)
				{
					RbModesUserPaternSet5.Checked = true;
				}
				Monitor.Exit(this);
			}
			// Index 5 fills two symbol displays without taking the lock. Slot n of Display_Display
			// gets displaysymbols n as its register and remotelocalsymbols n as its allow mask,
			// while Display_Remote gets remotelocalsymbols n as its register with a full mask.
			if (tabControl1.SelectedIndex == 5)
			{
				CreateAndRegisterVariables(remotelocalsymbols0);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// The same remote-local value serves twice: as the mask here and as
				// Display_Remote's register just below.
				Display_Display.SymbolRegisterAllow0 = int64;
				Display_Remote.SymbolRegisterAllow0 = 65535L;
				Display_Remote.SymbolRegister0 = int64;
				CreateAndRegisterVariables(remotelocalsymbols1);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				Display_Display.SymbolRegisterAllow1 = int64;
				Display_Remote.SymbolRegisterAllow1 = 65535L;
				Display_Remote.SymbolRegister1 = int64;
				CreateAndRegisterVariables(remotelocalsymbols2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				Display_Display.SymbolRegisterAllow2 = int64;
				Display_Remote.SymbolRegisterAllow2 = 65535L;
				Display_Remote.SymbolRegister2 = int64;
				CreateAndRegisterVariables(displaysymbols0);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				Display_Display.SymbolRegister0 = int64;
				CreateAndRegisterVariables(displaysymbols1);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				Display_Display.SymbolRegister1 = int64;
				CreateAndRegisterVariables(displaysymbols2);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				Display_Display.SymbolRegister2 = int64;
			}
			// Index 3 reads the settings page under the form lock with allowwrite cleared, then
			// calls serialport before releasing the lock.
			if (tabControl1.SelectedIndex == 3)
			{
				allowwrite = false;
				Monitor.Enter(this);
				CreateAndRegisterVariables(showmode);
				mDriver.UpdateItem(mStatusItem);
				RuntimeValueAttributes runtimeValueAttributes;
				long int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// showmode bits 0 to 13 and bit 15 each check one box; bit 14 is not read. 0x8001
				// checks Temperature and SetTemp.
				if ((int64 & 0x1L) > 0L)
				{
					Chb_Settings_ShowMode_Temperature.Checked = true;
				}
				if ((int64 & 0x2L) > 0L)
				{
					Chb_Settings_ShowMode_Humidity.Checked = true;
				}
				if ((int64 & 0x4L) > 0L)
				{
					Chb_Settings_ShowMode_Time.Checked = true;
				}
				if ((int64 & 0x8L) > 0L)
				{
					Chb_Settings_ShowMode_DayTemp.Checked = true;
				}
				if ((int64 & 0x10L) > 0L)
				{
					Chb_Settings_ShowMode_NightTemp.Checked = true;
				}
				if ((int64 & 0x20L) > 0L)
				{
					Chb_Settings_ShowMode_OutsideTemp.Checked = true;
				}
				if ((int64 & 0x40L) > 0L)
				{
					Chb_Settings_ShowMode_DHWTemp.Checked = true;
				}
				if ((int64 & 0x80L) > 0L)
				{
					Chb_Settings_ShowMode_HeatingCurve.Checked = true;
				}
				if ((int64 & 0x100) > 0L)
				{
					Chb_Settings_ShowMode_Remote0.Checked = true;
				}
				if ((int64 & 0x200) > 0L)
				{
					Chb_Settings_ShowMode_Remote1.Checked = true;
				}
				if ((int64 & 0x400) > 0L)
				{
					Chb_Settings_ShowMode_Remote2.Checked = true;
				}
				if ((int64 & 0x800) > 0L)
				{
					Chb_Settings_ShowMode_Remote3.Checked = true;
				}
				if ((int64 & 0x1000) > 0L)
				{
					Chb_Settings_ShowMode_Remote4.Checked = true;
				}
				if ((int64 & 0x2000) > 0L)
				{
					Chb_Settings_ShowMode_TPO.Checked = true;
				}
				if ((int64 & 0x8000) > 0L)
				{
					Chb_Settings_ShowMode_SetTemp.Checked = true;
				}
				CreateAndRegisterVariables(showtime);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// showtime packs two times in tenths: the low byte is the show time and the high
				// byte the edit return time. 0x1E32 gives 50 and 30, shown as 5.00 and 3.00.
				double d = Convert.ToDouble(int64 & 0xFF) / 10.0;
				Tb_Settings_ShowTime.Text = $"{d:F2}";
				double editReturnTime = Convert.ToDouble((int64 & 0xFF00) >> 8) / 10.0;
				Tb_Settings_EditReturnTime.Text = $"{editReturnTime:F2}";
				CreateAndRegisterVariables(mbtimeout);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// mbtimeout packs two counts that are each multiplied by 5 for display: the high
				// byte for the answer delay and the low byte for the timeout. 0x0A14 shows 50 and
				// 100, and Convert.ToString prints whole results with no decimals.
				double mbReceiveAnswerDelay = Convert.ToDouble((int64 & 0xFF00) >> 8);
				Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(mbReceiveAnswerDelay * 5.0);
				double mbReceiveTimeout = Convert.ToDouble(int64 & 0xFF);
				Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(mbReceiveTimeout * 5.0);
				CreateAndRegisterVariables(quckeditmodenumber);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// The quick edit mode sits in the high byte, 0 to 6, compared as multiples of 256:
				// 0x0300 checks Fan. A high byte above 6 checks nothing, and the low byte is
				// ignored.
				if ((int64 & 0xFF00) == 0L)
				{
					Rb_Settings_QuickEditMode_None.Checked = true;
				}
				if ((int64 & 0xFF00) == 256)
				{
					Rb_Settings_QuickEditMode_PresenceMode.Checked = true;
				}
				if ((int64 & 0xFF00) == 512)
				{
					Rb_Settings_QuickEditMode_DayNIghtMode.Checked = true;
				}
				if ((int64 & 0xFF00) == 768)
				{
					Rb_Settings_QuickEditMode_Fan.Checked = true;
				}
				if ((int64 & 0xFF00) == 1024)
				{
					Rb_Settings_QuickEditMode_HeatCoolMode.Checked = true;
				}
				if ((int64 & 0xFF00) == 1280)
				{
					Rb_Settings_QuickEditMode_ChangeShowMode.Checked = true;
				}
				if ((int64 & 0xFF00) == 1536)
				{
					Rb_Settings_QuickEditMode_UserPatternMode.Checked = true;
				}
				CreateAndRegisterVariables(instantedit);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// The instant edit target is in the low byte. It runs 0 to 11, Temp to Remote4, as
				// the Rb_Settings_InstantEdit handlers write it. Values above 11 check nothing.
				if ((int64 & 0xFF) == 0L)
				{
					Rb_Settings_InstantEdit_Temp.Checked = true;
				}
				if ((int64 & 0xFF) == 1L)
				{
					Rb_Settings_InstantEdit_Humidity.Checked = true;
				}
				if ((int64 & 0xFF) == 2L)
				{
					Rb_Settings_InstantEdit_DayTemp.Checked = true;
				}
				if ((int64 & 0xFF) == 3L)
				{
					Rb_Settings_InstantEdit_NightTemp.Checked = true;
				}
				if ((int64 & 0xFF) == 4L)
				{
					Rb_Settings_InstantEdit_OutsideTemp.Checked = true;
				}
				if ((int64 & 0xFF) == 5L)
				{
					Rb_Settings_InstantEdit_DHWTemp.Checked = true;
				}
				if ((int64 & 0xFF) == 6L)
				{
					Rb_Settings_InstantEdit_HeatingCurve.Checked = true;
				}
				if ((int64 & 0xFF) == 7L)
				{
					Rb_Settings_InstantEdit_Remote0.Checked = true;
				}
				if ((int64 & 0xFF) == 8L)
				{
					Rb_Settings_InstantEdit_Remote1.Checked = true;
				}
				if ((int64 & 0xFF) == 9L)
				{
					Rb_Settings_InstantEdit_Remote2.Checked = true;
				}
				if ((int64 & 0xFF) == 10L)
				{
					Rb_Settings_InstantEdit_Remote3.Checked = true;
				}
				if ((int64 & 0xFF) == 11L)
				{
					Rb_Settings_InstantEdit_Remote4.Checked = true;
				}
				CreateAndRegisterVariables(longpushtime);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// longpushtime keeps the time in its low byte, in tenths: 15 shows 1.50.
				double longPushTime = Convert.ToDouble(int64 & 0xFF) / 10.0;
				Tb_Settings_LongPushTime.Text = $"{longPushTime:F2}";
				CreateAndRegisterVariables(settings);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// Bits 8 to 11 and 12 to 15 of settings are shown as plain numbers: 0x3212 gives 2
				// and 3. The second read of settings refreshes int64 before bits 1 and 4 are
				// tested.
				Chb_Settings_KnobSettings_InstantEdit.Text = Convert.ToString((int64 & 0xF00) >> 8);
				CreateAndRegisterVariables(settings);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				Chb_Settings_KnobSettings_LongEdit.Text = Convert.ToString((int64 & 0xF000) >> 12);
				// Unlike most bits in this method, bits 1 and 4 set their boxes both ways, so a
				// clear bit unchecks them; with 0x3212 both boxes are checked.
				if ((int64 & 0x2L) > 0L)
				{
					Chb_Settings_MBReceive_PerPartes.Checked = true;
				}
				else
				{
					Chb_Settings_MBReceive_PerPartes.Checked = false;
				}
				if ((int64 & 0x10L) > 0L)
				{
					Chb_Settings_WriteProtect_Enable.Checked = true;
				}
				else
				{
					Chb_Settings_WriteProtect_Enable.Checked = false;
				}
				CreateAndRegisterVariables(21);
				mDriver.UpdateItem(mStatusItem);
				int64 = mStatus.GetInt64(ValueSelection.CurrentValue, out runtimeValueAttributes, ValueTransformation.UnchangedIfNotScaled);
				// The high byte of register 21 is shown as the delay time, and its low bits are
				// the user pattern choice read by index 4: 0x0501 shows 5.
				Tb_Settings_DelayTime.Text = Convert.ToString((int64 & 0xFF00) >> 8);
				// allowwrite is cleared around the serialport call and set true right after it,
				// still inside the lock; the final statement of the method sets it true again.
				allowwrite = false;
				serialport();
				allowwrite = true;
				Monitor.Exit(this);
			}
			// Runs after whichever block matched, so when the method completes allowwrite is true,
			// including for index 1 and the other indexes whose blocks never set it themselves.
			allowwrite = true;
		}
    }
}
