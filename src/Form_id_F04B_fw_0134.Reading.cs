/*
 * Runs a diagnostic and settings form for one module, addressed by channel and
 * realadresamoduluUC220. A timer polls the module through a reused Register object, refreshing
 * status-strip indicators, input and output highlights, the clock, PID percentages, temperatures
 * and uptime, and hands several of these values to op. Switching tabs loads a settings page:
 * CreateAndRegisterVariables100 selects a block into m100Variables, mDriver.UpdateItem refreshes
 * mStatusItem, and the block's last good values are decoded into controls. The shared allowwrite
 * flag is cleared while a page loads, so change handlers such as the baud-rate combo do not write
 * back values that are only being displayed.
 */
using System.Windows.Forms;
using System;
namespace Caldelio
{
	public partial class Form_id_F04B_fw_0134 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens a non-modal FormRegisterList for this module. It passes the transfer channel, the
		/// module label text, the address and the channel, with false as the last argument.
		/// </summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList frmregisters = new Caldelio.FormRegisterList(this.frmTransfer, this.LbModul.Text, realadresamoduluUC220, this.channel, false);
			frmregisters.Show();
		}

		/// <summary>
		/// This is the same call as the create item. Only the final flag differs, here true.
		/// </summary>
		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList frmregisters = new Caldelio.FormRegisterList(this.frmTransfer, this.LbModul.Text, realadresamoduluUC220, this.channel, true);
			frmregisters.Show();
		}

		/// <summary>
		/// Re-reads the settings, then runs both tab handlers with the tabs that are already
		/// selected. This reloads whatever pages are visible without the user switching tabs.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			readsettings();
			tabControl1_SelectedIndexChanged(sender, e);
			tabControl2_SelectedIndexChanged(sender, e);
		}

		/// <summary>
		/// Widens the form to the full layout. The service user gets a taller window so that the
		/// initialization group box fits.
		/// </summary>
		private void PbMaxSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(720, 510);
			PbMaxSize.Visible = false;
			PbMinSize.Visible = true;
			// This check runs after the default resize, so for the service user the form is
			// resized a second time to 720x630.
			if (FormMain.programuser ==  "service")
			{
				ChangeFormSize(720, 630);
				GbInitialization.Visible = true;
			}
		}

		/// <summary>
		/// Returns to the compact layout. It always hides the initialization group, whichever user
		/// is logged in.
		/// </summary>
		private void PbMinSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(310, 510);
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
			GbInitialization.Visible = false;
		}

		/// <summary>
		/// Pins the form to one size by making the minimum, the maximum and the current size equal,
		/// so the user cannot drag-resize it. The width adds FormMain.BorderWidth to the requested
		/// client-style width, while the height is used as given.
		/// </summary>
		private void ChangeFormSize(int width, int height)
		{
			// The minimum is set first. When growing, WinForms raises the maximum to match, and
			// when shrinking, the old larger maximum still allows the new minimum.
			this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
			this.MaximumSize = this.MinimumSize;
			this.Size = this.MinimumSize;
		}

		/// <summary>
		/// Polls the module on each tick. One Register object is re-pointed with Update to
		/// successive register numbers, and each Update replaces LongValue. For that reason every
		/// value must be decoded before the next Update call, and the order of the blocks below
		/// matters.
		/// </summary>
		private void ReadingTimer_Tick(object sender, System.EventArgs e)
		{
			// Register 3 supplies both the connection state and the commissioning bit. Register 2
			// supplies the init flag.
			Register reg = new Register(channel, realadresamoduluUC220, 3);
			Register init = new Register(channel, realadresamoduluUC220, 2);
			Popis op = new Popis();

			// Only an ErrorValue of exactly 1 shows the red "Disconnected!" state. Any other value
			// counts as connected.
			if (reg.ErrorValue == 1)
			{
				// Disconnected
				toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
				toolStripStatusSTATUS.Text = "Disconnected!";
			}
			else
			{
				toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
				toolStripStatusSTATUS.Text = "Connected...";
			}
			// status
			if ((init.LongValue & 0x100) == 0)
			{
				toolStripStatusINIT.Visible = false;
			}
			else
			{
				toolStripStatusINIT.Visible = true;
			}
			// The top bit 0x8000 of register 3 shows the commissioning indicator.
			if ((reg.LongValue & 0x8000) > 0)
			{
				toolStripStatusCOMMISSIONING.Visible = true;
			}
			else
			{
				toolStripStatusCOMMISSIONING.Visible = false;
			}

			// Register 7 packs I/O states into single bits. Bit 0 lights DO1, and bits 8 and 9
			// light DI1 and DI2 green. Each state is also sent to op as the text "1" or "0"
			// together with a slot number.
			reg.Update(channel, realadresamoduluUC220, 7);

			if ((reg.LongValue & 0x0001) > 0)
			{
				BtDO1CO.BackColor = System.Drawing.Color.LightGreen;
				op.Update(channel, realadresamoduluUC220, "1", 0);
			}
			else
			{
				BtDO1CO.BackColor = System.Drawing.Color.Empty;
				op.Update(channel, realadresamoduluUC220, "0", 0);
			}
			if ((reg.LongValue & 0x0100) > 0)
			{
				btdi1.BackColor = System.Drawing.Color.LightGreen;
				op.Update(channel, realadresamoduluUC220, "1", 0);
			}
			else
			{
				btdi1.BackColor = System.Drawing.Color.Empty;
				op.Update(channel, realadresamoduluUC220, "0", 0);
			}
			if ((reg.LongValue & 0x0200) > 0)
			{
				btdi2.BackColor = System.Drawing.Color.LightGreen;
				op.Update(channel, realadresamoduluUC220, "1", 1);
			}
			else
			{
				btdi2.BackColor = System.Drawing.Color.Empty;
				op.Update(channel, realadresamoduluUC220, "0", 1);
			}
			// Registers 49 to 52 hold the clock in packed BCD, with two decimal digits per byte.
			// In each digit pair the low nibble holds the units and the high nibble holds the
			// tens.
			reg.Update(channel, realadresamoduluUC220, 49);
			// The low byte of register 49 holds the seconds. For example, 0x4537 gives 7 + 3*10 =
			// 37 seconds. Values below 10 get a leading zero, so 7 becomes "07".
			double casSS1 = ((reg.LongValue & 0x0f) + (((reg.LongValue & 0xf0) >> 4) * 10));
			if (casSS1 < 10) cassec = "0" + Convert.ToString(casSS1); else cassec = Convert.ToString(casSS1);

			// The high byte of the same register holds the minutes. With 0x4537 this is 5 + 4*10 =
			// 45.
			double casMM1 = ((reg.LongValue & 0x0f00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);
			if (casMM1 < 10) casmin = "0" + Convert.ToString(casMM1); else casmin = Convert.ToString(casMM1);

			// The hours come from the low byte of register 50. They have no leading zero, unlike
			// the minutes and seconds.
			reg.Update(channel, realadresamoduluUC220, 50);
			double casHH1 = ((reg.LongValue & 0x0f) + (((reg.LongValue & 0xf0) >> 4) * 10));
			Tb_RTC_Time.Text = Convert.ToString(casHH1) + ":" + casmin + ":" + cassec;

			// The high byte of register 50 holds the weekday number 1–7. This local den hides the
			// field of the same name, so the field is not changed here. The weekday must be taken
			// before reg moves on to register 51.
			double den = ((reg.LongValue & 0x0f00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);
			// Register 51 holds the day in its low byte and the month in its high byte. For
			// example, 0x0317 gives day 17 and month 3.
			reg.Update(channel, realadresamoduluUC220, 51);
			double datumDD = ((reg.LongValue & 0x0f) + (((reg.LongValue & 0xf0) >> 4) * 10));
			double datumMM = ((reg.LongValue & 0x0f00) >> 8) + (((reg.LongValue & 0xf000) >> 12) * 10);
			// Register 52's low byte holds a two-digit BCD year, which is added to 2000 when the
			// date text is built.
			reg.Update(channel, realadresamoduluUC220, 52);
			double datumRR = ((reg.LongValue & 0x0f) + (((reg.LongValue & 0xf0) >> 4) * 10));
			// Only the weekday numbers 1 to 7 are mapped to names. Any other value leaves the
			// previous day text unchanged.
			if (den == 1) Tb_RTC_Day.Text = "Monday";
			if (den == 2) Tb_RTC_Day.Text = "Tuesday";
			if (den == 3) Tb_RTC_Day.Text = "Wednesday";
			if (den == 4) Tb_RTC_Day.Text = "Thursday";
			if (den == 5) Tb_RTC_Day.Text = "Friday";
			if (den == 6) Tb_RTC_Day.Text = "Saturday";
			if (den == 7) Tb_RTC_Day.Text = "Sunday";
			// The date is shown as day.month.year with no zero padding, for example "17.3."
			// followed by the four-digit year.
			Tb_RTC_Date.Text = System.Convert.ToString((datumDD).ToString() + "." + (datumMM).ToString() + ".") + System.Convert.ToString(2000 + datumRR);
			// While PC-time synchronization is ticked, the synchronize fields are refilled from
			// the local clock on every tick. The hour, minute and second are padded to two digits,
			// and the weekday is filled with the DayOfWeek enum name, for example "Monday".
			if (Chb_RTC_SynchronizePCTime.Checked == true)
			{
				TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
				TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
				TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
				TbSynchronizeDaynumber.Text = Convert.ToString(System.DateTime.Now.Day);
				TbSynchronizeMonth.Text = Convert.ToString(System.DateTime.Now.Month);
				TbSynchronizeYear.Text = Convert.ToString(System.DateTime.Now.Year);
				CbSynchronizeDay.Text = Convert.ToString(System.DateTime.Now.DayOfWeek);
			}

			// Register 8 holds two signed 8-bit percentages. The low byte is shown as the heating
			// percentage and sent to op slot 7.
			reg.Update(channel, realadresamoduluUC220, 8);
			// Masking keeps only the low byte, and the sbyte cast restores its sign. For example,
			// 0x05F6 gives low byte 0xF6, which is -10, so the text is "-10%".
			long BTDITPOMV = ((short)reg.LongValue) & 0x00FF;
			SByte BTDITPOMVS = (SByte)BTDITPOMV;
			TbPIDHeat.Text = Convert.ToString(BTDITPOMVS) + "%";
			op.Update(channel, realadresamoduluUC220, Convert.ToString(BTDITPOMVS), 7);

			// Register 8 is read again, and its high byte is shown as the cooling percentage and
			// sent to op slot 8.
			reg.Update(channel, realadresamoduluUC220, 8);// 8
			// Masking with 0xFF00 before the shift removes the sign extension that the short cast
			// leaves above bit 15. For example, 0xF005 gives 0xF000, which shifts to 0xF0 = 240,
			// and the sbyte cast makes this -16.
			long BTDITPOMIV = ((short)reg.LongValue) & 0xFF00;
			BTDITPOMIV = BTDITPOMIV >> 8;
			SByte BTDITPOMIVS = (SByte)BTDITPOMIV;
			TbPIDCool.Text = Convert.ToString(BTDITPOMIVS) + "%";
			op.Update(channel, realadresamoduluUC220, Convert.ToString(BTDITPOMIVS), 8);

			// Register 21 holds the actual temperature as a signed value in hundredths of a
			// degree. It is shown with two decimals and also sent to op slot 11.
			reg.Update(channel, realadresamoduluUC220, 21); // x15
			long BTDITT15V = ((short)reg.LongValue);
			// ~x + 1 is the two's-complement negation of x, and dividing by -100 negates it back.
			// The result is therefore x/100. For example, 2150 gives 21.50 and 0xFF38, which is
			// -200, gives -2.00.
			double BTDITT15 = Convert.ToDouble(~BTDITT15V + 1) / (-100);
			TbActTemp.Text = String.Format("{0:F2}", BTDITT15) + "°C";
			op.Update(channel, realadresamoduluUC220, String.Format("{0:F2}", BTDITT15), 11);

			// Register 22 holds the outside temperature, using the same hundredths scaling. It is
			// sent to op slot 12.
			reg.Update(channel, realadresamoduluUC220, 22);
			long BTDITT16V = ((short)reg.LongValue);
			double BTDITT16 = Convert.ToDouble(~BTDITT16V + 1) / (-100);
			TbOutsideTemp.Text = String.Format("{0:F2}", BTDITT16) + "°C";
			op.Update(channel, realadresamoduluUC220, String.Format("{0:F2}", BTDITT16), 12);

			// The mode bits of register 25 are checked in priority order: bit 0, then bit 1, then
			// bit 2. If none is set, the previous mode text stays.
			reg.Update(channel, realadresamoduluUC220, 25);
			if ((reg.LongValue & 0x0001) > 0) TbActMode.Text = "Comfort/Day";
			else if ((reg.LongValue & 0x0002) > 0) TbActMode.Text = "Precomfort/Night";
			else if ((reg.LongValue & 0x0004) > 0) TbActMode.Text = "Economy/Depress";

			// Registers 13, 14 and 12 hold the heating setpoint, the cooling setpoint and the
			// temperature correction. All three use the signed hundredths scaling and are only
			// shown on the form.
			reg.Update(channel, realadresamoduluUC220, 13);
			long BTDI_MAINNTT13 = ((short)reg.LongValue);
			double BTDI_MAINNT13 = Convert.ToDouble(~BTDI_MAINNTT13 + 1) / (-100);
			TbSetptHeat.Text = String.Format("{0:F2}", BTDI_MAINNT13) + "°C";

			reg.Update(channel, realadresamoduluUC220, 14);
			long BTDI_MAINNTT14 = ((short)reg.LongValue);
			double BTDI_MAINNT14 = Convert.ToDouble(~BTDI_MAINNTT14 + 1) / (-100);
			TbSetptCool.Text = String.Format("{0:F2}", BTDI_MAINNT14) + "°C";

			reg.Update(channel, realadresamoduluUC220, 12);
			long BTDI_MAINNTT12 = ((short)reg.LongValue);
			double BTDI_MAINNT12 = Convert.ToDouble(~BTDI_MAINNTT12 + 1) / (-100);
			TbSetTempCorr.Text = String.Format("{0:F2}", BTDI_MAINNT12) + "°C";  

			// The uptime is split across two registers, with 1000 as the low word and 1001 as the
			// high word. For example, a high word of 2 and a low word of 16 give 2*65536 + 16 =
			// 131088.
			reg.Update(channel, realadresamoduluUC220, 1000);
			long time = (reg.LongValue);
			reg.Update(channel, realadresamoduluUC220, 1001);
			long time2 = reg.LongValue << 16;
			toolStripStatusUPTIME.Text = Convert.ToString((time + time2));
		}

		/// <summary>
		/// Converts the chosen baud rate to a code from 0x0A (1200) to 0x11 (115200) and writes it
		/// into the high byte of setting 0x03 through SetMaskValue with mask 0xFF00.
		/// </summary>
		private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// allowwrite is false while the tab loaders fill controls. Only changes made while it
			// is true send a write.
			if (allowwrite == true)
			{
				// Text that matches none of the listed rates leaves br at its previous value,
				// which is then written again.
				if (CbBaudrate.Text == "1200") br = 0x0A;
				if (CbBaudrate.Text == "2400") br = 0x0B;
				if (CbBaudrate.Text == "4800") br = 0x0C;
				if (CbBaudrate.Text == "9600") br = 0x0D;
				if (CbBaudrate.Text == "19200") br = 0x0E;
				if (CbBaudrate.Text == "38400") br = 0x0F;
				if (CbBaudrate.Text == "57600") br = 0x10;
				if (CbBaudrate.Text == "115200") br = 0x11;
				// Shifting moves the code into the high byte. For example, 9600 gives 0x0D, which
				// becomes 0x0D00 and fits the 0xFF00 mask.
				UInt16 BDItempr = (UInt16)(br << 8);
				SetMaskValue(0xFF00, BDItempr, 0x03);
				CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			}
		}

		/// <summary>
		/// Sets bit 0 of setting 2 through SetMaskValue. The timer's INIT indicator reads a
		/// different bit, 0x100, of register 2.
		/// </summary>
		private void iniceprom()
		{
			SetMaskValue(0x0001, 1, 2);
		}

		/// <summary>
		/// Loads the temperature tab from two blocks. The first block, selected with (11, 9), holds
		/// the correction and the heating and cooling setpoints at indices 0 and 3–8. The second
		/// block, selected with (32, 7), holds the limits at indices 0–3. mDriver.UpdateItem must
		/// run after each CreateAndRegisterVariables100 call, before the values are read.
		/// </summary>
		private void temperature()
		{
      // This call replaces the contents of m100Variables, so the indices below refer to this block
      // only until the next call.
      CreateAndRegisterVariables100(11, 9);
    	mDriver.UpdateItem(mStatusItem);
    	long wdata;
      ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes rvstatus;
      // Each value is the last good value with signed conversion. Casting it to short keeps a
      // 16-bit signed reading, and dividing by 100 gives degrees. For example, 2250 gives "22.50".
      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double wsetcor = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", wsetcor);

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double wsetheatday = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", wsetheatday);

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double wsetheatnight = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", wsetheatnight);

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double wsetheatdepr = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", wsetheatdepr);

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[6]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double wsetcooldayy = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_SetDayCoolingTemp.Text = string.Format("{0:F2}", wsetcooldayy);

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[7]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double wsetcoolnighty = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_SetNightCoolingTemp.Text = string.Format("{0:F2}", wsetcoolnighty);

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[8]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double wsetcooldepry = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_SetDepressionCoolingTemp.Text = string.Format("{0:F2}", wsetcooldepry);

      // Reselecting reuses m100Variables, so index 0 now refers to the first entry of the (32, 7)
      // block and no longer to the correction value.
      CreateAndRegisterVariables100(32, 7);
      mDriver.UpdateItem(mStatusItem);

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      // Unlike the other limits, this one is divided by -100, so its sign is flipped. For example,
      // a raw 300 is shown as "-3.00".
      double whbmint = Convert.ToDouble(wdata) / (-100);
      Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", whbmint);
      // The displayed min and max texts are kept in fields alongside the text boxes.
      valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double whbmaxt = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", whbmaxt);
      valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double whbSMINt = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", whbSMINt);

      wdata = (short)((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out rvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      double whbSMAXt = Convert.ToDouble(wdata) / 100;
      Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", whbSMAXt);
		}

		/// <summary>
		/// Loads the outputs tab from the two-entry block selected with (9, 2). allowwrite is
		/// cleared by the caller while this runs.
		/// </summary>
		private void outputs()
		{
      CreateAndRegisterVariables100(9, 2);
    	mDriver.UpdateItem(mStatusItem);
    	long wdata;
      ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes wrvstatus;
    
      // In entry 0, bit 1 sets the manual-overheat check box and bit 2 sets the manual-overcool
      // check box.
      wdata = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out wrvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      if ((wdata & 0x0002) > 0)
        Tb_Outputs_ManualOverheat.Checked = true;
      else
        Tb_Outputs_ManualOverheat.Checked = false;
      if ((wdata & 0x0004) > 0)
        ChbManualOverCool.Checked = true;
      else
      {
        ChbManualOverCool.Checked = false;
      }
      wdata = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out wrvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      // Entry 1 packs two unsigned byte values. For example, 0x1E32 gives heat 0x32 = 50 and cool
      // 0x1E = 30.
      Tb_Outputs_ManualOverheat_Value.Text = Convert.ToString(wdata & 0x00FF);
      Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((wdata & 0xFF00) >> 8);
		}

		/// <summary>
		/// Loads the serial-port parity and stop-bit choices from the single entry of block (4, 1).
		/// </summary>
		private void serialport()
		{
			CreateAndRegisterVariables100(4,1);
    	mDriver.UpdateItem(mStatusItem);
    	long wdata;
     	ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes wrvstatus;
    
     	wdata=((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue,out wrvstatus,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      // Bit 0 gives Even and bit 1 gives Odd, and Odd wins if both are set because it is assigned
      // later. When both bits are clear, the parity is None.
      if ((wdata & 0x0001) > 0)
        CbSerialPortSettingsParity.Text = "Even";
      if ((wdata & 0x0002) > 0)
         CbSerialPortSettingsParity.Text = "Odd";
      if ((wdata & 0x0003) == 0)
        CbSerialPortSettingsParity.Text = "None";
       // Bit 2 alone selects two stop bits or one.
       if ((wdata & 0x0004) > 0)
        CbSerialPortSettingsStopBits.Text = "Two";
      if ((wdata & 0x0004) == 0)
        CbSerialPortSettingsStopBits.Text = "One";
		}

		/// <summary>
		/// Loads the digital-input options from bits 8–11 of the single entry of block (25, 1).
		/// This is the same selection that presencemode uses for bit 0.
		/// </summary>
		private void inputss()
		{
			CreateAndRegisterVariables100(25,1);
    	mDriver.UpdateItem(mStatusItem);
    	long wdata;
    	ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes wrvstatus;
    
    	wdata = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out wrvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      // Bits 8 and 9 show whether DI1 and DI2 enable regulation. Bits 10 and 11 show whether each
      // input is normally open or normally closed.
      if ((wdata & 0x0100) > 0)
        CbInputsDI1regulationDI1.Text = "Regulation enable";
      else
        CbInputsDI1regulationDI1.Text = "Regulation disable";
      if ((wdata & 0x0200) > 0)
        CbInputsDI1regulationDI2.Text = "Regulation enable";
      else
        CbInputsDI1regulationDI2.Text = "Regulation disable";
       if ((wdata & 0x0400) > 0)
        CbInputsNormalStateDI1.Text = "Normally open";
      else
        CbInputsNormalStateDI1.Text = "Normally close";
       if ((wdata & 0x0800) > 0)
        CbInputsNormalStateDI2.Text = "Normally open";
      else
        CbInputsNormalStateDI2.Text = "Normally close";
		}

		/// <summary>
		/// Enables each presence-mode radio button, along with its pictures, only when block (45,
		/// 1) allows that mode. It then checks the buttons that match the mode bits of block (22,
		/// 1). The order of these two steps matters, because m100Variables is replaced between
		/// them.
		/// </summary>
		private void setmodes()
		{
      CreateAndRegisterVariables100(45,1);
    	mDriver.UpdateItem(mStatusItem);
    	long wdata;
    	ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes wrvstatus;
    
    	wdata=((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue,out wrvstatus,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      // Bit 0 covers both the Day and the Comfort buttons, so the two names always change
      // together.
      if ((wdata & 0x0001) > 0)
      {
        Rb_PresenceMode_SET_Day.Enabled = true;
      		pictureBox29.Enabled = true;
          pictureBox28.Enabled = true;
          pictureBox30.Enabled = true;

        Rb_PresenceMode_SET_Comfort.Enabled = true;
				pictureBox4.Enabled = true;
          pictureBox1.Enabled = true;

      }
      else
      {
        Rb_PresenceMode_SET_Day.Enabled = false;
          pictureBox29.Enabled = false;
          pictureBox28.Enabled = false;
          pictureBox30.Enabled = false;

        Rb_PresenceMode_SET_Comfort.Enabled = false;
          pictureBox4.Enabled = false;
          pictureBox1.Enabled = false;
      }
      // Bit 1 covers Night and Precomfort.
      if ((wdata & 0x0002) > 0)
      {
        Rb_PresenceMode_SET_Night.Enabled = true;
          pictureBox27.Enabled = true;
          pictureBox26.Enabled = true;
          pictureBox20.Enabled = true;

        Rb_PresenceMode_SET_Precomfort.Enabled = true;
          pictureBox3.Enabled = true;

      }
      else
      {
        Rb_PresenceMode_SET_Night.Enabled = false;
          pictureBox27.Enabled = false;
          pictureBox26.Enabled = false;
          pictureBox20.Enabled = false;

        Rb_PresenceMode_SET_Precomfort.Enabled = false;
          pictureBox3.Enabled = false;
      }
      // Bit 2 covers Depression and Economy.
      if ((wdata & 0x0004) > 0)
      {
        Rb_PresenceMode_SET_Depression.Enabled = true;
          pictureBox9.Enabled = true;

        Rb_PresenceMode_SET_Economy.Enabled = true;
          pictureBox2.Enabled = true;
      }
      else
      {
        Rb_PresenceMode_SET_Depression.Enabled = false;
          pictureBox9.Enabled = false;

        Rb_PresenceMode_SET_Economy.Enabled = false;
          pictureBox2.Enabled = false;
      }
       // Bit 3 covers Auto, and bit 4 below covers Party.
       if ((wdata & 0x0008) > 0)
      {
        Rb_PresenceMode_SET_Auto.Enabled = true;
          pictureBox8.Enabled = true;
      }
      else
      {
        Rb_PresenceMode_SET_Auto.Enabled = false;
          pictureBox8.Enabled = false;
      }
       if ((wdata & 0x0010) > 0)
      {
        Rb_PresenceMode_SET_Party.Enabled = true;
          pictureBox7.Enabled = true;
          pictureBox6.Enabled = true;
          pictureBox5.Enabled = true;
      }
      else
      {
        Rb_PresenceMode_SET_Party.Enabled = false;
          pictureBox7.Enabled = false;
          pictureBox6.Enabled = false;
          pictureBox5.Enabled = false;
      }

      // Switches to block (22, 1), which holds the active mode bits, using the same bit layout as
      // the allowed mask.
      CreateAndRegisterVariables100(22,1);
    	mDriver.UpdateItem(mStatusItem);

    	wdata = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue, out wrvstatus, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      if ((wdata & 0x0001) > 0)
      {
      	Rb_PresenceMode_SET_Comfort.Checked = true;
          Rb_PresenceMode_SET_Day.Checked = true;
      }
      else
      {
      	Rb_PresenceMode_SET_Comfort.Checked = false;
          Rb_PresenceMode_SET_Day.Checked = false;
      }

       if ((wdata & 0x0002) > 0)
      {
        Rb_PresenceMode_SET_Precomfort.Checked = true;
          Rb_PresenceMode_SET_Night.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Precomfort.Checked = false;
          Rb_PresenceMode_SET_Night.Checked = false;
      }

      if ((wdata & 0x0004) > 0)
      {
        Rb_PresenceMode_SET_Economy.Checked = true;
          Rb_PresenceMode_SET_Depression.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Economy.Checked = false;
          Rb_PresenceMode_SET_Depression.Checked = false;
      }

      if ((wdata & 0x0008) > 0)
      {
        Rb_PresenceMode_SET_Auto.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Auto.Checked = false;
      }

       if ((wdata & 0x0010) > 0)
      {
        Rb_PresenceMode_SET_Party.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Party.Checked = false;
      }
		}

		/// <summary>
		/// Shows which presence modes are allowed, reading the same block (45, 1) and bit layout
		/// that setmodes uses to enable the radio buttons.
		/// </summary>
		private void allowedmodes()
		{
      CreateAndRegisterVariables100(45,1);
    	mDriver.UpdateItem(mStatusItem);
    	long wdata;
    	ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes wrvstatus;
    
    	wdata=((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue,out wrvstatus,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      if ((wdata & 0x0001) > 0)
      {
        Chb_PresenceMode_Allowed_Comfort.Checked = true;
        Chb_PresenceMode_Allowed_Day.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Comfort.Checked = false;
        Chb_PresenceMode_Allowed_Day.Checked = false;
      }

       if ((wdata & 0x0002) > 0)
      {
        Chb_PresenceMode_Allowed_Night.Checked = true;
        Chb_PresenceMode_Allowed_Precomfort.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Night.Checked = false;
        Chb_PresenceMode_Allowed_Precomfort.Checked = false;
      }

      if ((wdata & 0x0004) > 0)
      {
        Chb_PresenceMode_Allowed_Depression.Checked = true;
        Chb_PresenceMode_Allowed_Economy.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Depression.Checked = false;
        Chb_PresenceMode_Allowed_Economy.Checked = false;
      }

      if ((wdata & 0x0008) > 0)
      {
        Chb_PresenceMode_Allowed_Auto.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Auto.Checked = false;
      }

       if ((wdata & 0x0010) > 0)
      {
         Chb_PresenceMode_Allowed_Party.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Party.Checked = false;
      }
		}

		private void allowedoperationsmodes()
		{
      // Block (44, 1) is a bit mask of the settings that may be edited. Bits 0–8 and bit 10 each
      // drive one check box.
      CreateAndRegisterVariables100(44,1);
    	mDriver.UpdateItem(mStatusItem);
    	long wdata;
    	ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes wrvstatus;
    
    	wdata=((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue,out wrvstatus,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      if ((wdata & 0x0001) > 0)
      {
        Chb_EditModes_TempCorrection.Checked = true;
      }
      else
      {
        Chb_EditModes_TempCorrection.Checked = false;
      }

       if ((wdata & 0x0002) > 0)
      {
        Chb_EditModes_DayTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_DayTemp.Checked = false;
      }

      if ((wdata & 0x0004) > 0)
      {
        Chb_EditModes_NightTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_NightTemp.Checked = false;
      }

      if ((wdata & 0x0008) > 0)
      {
        Chb_EditModes_DepressTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_DepressTemp.Checked = false;
      }

       if ((wdata & 0x0010) > 0)
      {
         Chb_EditModes_CoolingDayTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingDayTemp.Checked = false;
      }

       if ((wdata & 0x0020) > 0)
      {
         Chb_EditModes_CoolingNightTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingNightTemp.Checked = false;
      }

       if ((wdata & 0x0040) > 0)
      {
         Chb_EditModes_CoolingDepressTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingDepressTemp.Checked = false;
      }

       if ((wdata & 0x0080) > 0)
      {
         Chb_EditModes_Time.Checked = true;
      }
      else
      {
        Chb_EditModes_Time.Checked = false;
      }

       if ((wdata & 0x0100) > 0)
      {
         Chb_EditModes_PresenceMode.Checked = true;
      }
      else
      {
        Chb_EditModes_PresenceMode.Checked = false;
      }

       if ((wdata & 0x0400) > 0)
      {
         Chb_EditModes_TimeProgram.Checked = true;
      }
      else
      {
        Chb_EditModes_TimeProgram.Checked = false;
      }
		}

		/// <summary>
		/// Enables either the groupBox10/groupBox13 pair or the groupBox9/groupBox12 pair,
		/// depending on bit 0 of block (25, 1). Only one pair is enabled at a time.
		/// </summary>
		private void presencemode()
		{
			// The caller's allowwrite is saved and restored, so this method also works when called
			// while writes are enabled. Writes are blocked only while it runs.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;
      CreateAndRegisterVariables100(25,1 );
    	mDriver.UpdateItem(mStatusItem);
    	long wdata;
     	ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes wrvstatus;
    
     	wdata=((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastGoodValue,out wrvstatus,ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.SignedConversion);
      if ((wdata & 0x0001) > 0)
      {
      	groupBox10.Enabled = true;
          groupBox9.Enabled = false;
          groupBox13.Enabled = true;
          groupBox12.Enabled = false;
      }
      else
      {
      	groupBox9.Enabled = true;
      	groupBox10.Enabled = false;
          groupBox12.Enabled = true;
          groupBox13.Enabled = false;
      }
			allowwrite = previousAllowWrite;
		}

    /// <summary>
    /// Loads the page for the selected tab. allowwrite is cleared during each load and set to true
    /// afterwards, whatever it was before. At index 0 the presence data is loaded in three passes,
    /// each of which replaces m100Variables.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (tabControl1.SelectedIndex == 0)
      {
        allowwrite = false;
        presencemode();
      	allowedmodes();
      	setmodes();
      	allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 1)
      {
        allowwrite = false;
      	allowedoperationsmodes();
        allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 2)
      {
        allowwrite = false;
        readnastaveni();
      	allowwrite = true;
      }
      // The temperature page is loaded without clearing allowwrite.
      if (tabControl1.SelectedIndex == 3)
      {
      	temperature();
      }
       if (tabControl1.SelectedIndex == 4)
      {
        allowwrite = false;
        outputs();
        allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 5)
      {
        allowwrite = false;
      	serialport();
      	allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 6)
      {
        allowwrite = false;
      	inputss();
      	allowwrite = true;
      }
    }

    /// <summary>
    /// Reloads the inner presence tab, either the allowed modes or the set modes, with writes
    /// blocked while it loads.
    /// </summary>
    private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (tabControl2.SelectedIndex == 0)
      {
        allowwrite = false;
      	allowedmodes();
      	allowwrite = true;
      }
      if (tabControl2.SelectedIndex == 1)
      {
        allowwrite = false;
      	setmodes();
      	allowwrite = true;
      }
    }

    /// <summary>
    /// Each relay button passes a different single bit to SetRelayValue: 1 for heat, 2 for cool,
    /// and 4, 8 and 16 for fans 1–3.
    /// </summary>
    private void btoutheat_Click(object sender, System.EventArgs e)
    {
    	SetRelayValue(1);
    }

    private void btoutcool_Click(object sender, System.EventArgs e)
    {
    	SetRelayValue(2);
    }

    private void btoutfan1_Click(object sender, System.EventArgs e)
    {
    	SetRelayValue(4);
    }

    private void btoutfan2_Click(object sender, System.EventArgs e)
    {
    	SetRelayValue(8);
    }

    private void btoutfan3_Click(object sender, System.EventArgs e)
    {
    	SetRelayValue(16);
    }
  }
}
