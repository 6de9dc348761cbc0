/*
 * Reads a module's registers over `channel` at address `realadresamoduluUC200` and shows them on
 * this form, and handles its menu, resize and baud-rate events. ReadingTimer_Tick does the live
 * poll: a single `Register` object is re-pointed with `Update` at each register in turn, its
 * `LongValue` is decoded into labels, colors and status-bar items, and most values are also passed
 * to `pp` as text with a slot index from 0 to 8. The settings readers (temperature, outputs,
 * serialport and the rest) each call `CreateAndRegisterVariables100`, then
 * `mDriver.UpdateItem(mStatusItem)`, and only then read `m100Variables`; that order matters, and
 * because they share `m100Variables`, each call replaces the block read before it. Writes go
 * through `SetMaskValue`, and the baud-rate handler only writes while `allowwrite` is true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
	public partial class Form_id_0301_fw_0201 : System.Windows.Forms.Form
	{
		#region Class Handle

		private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList form = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, false);
			form.Show();
		}

		private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormRegisterList form = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUC200, channel, true);
			form.Show();
		}

		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.readsettings();
			tabControl1_SelectedIndexChanged(sender, e);
			tabControl2_SelectedIndexChanged(sender, e);
		}

		private void PbMaxSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(720, 515);
			PbMaxSize.Visible = false;
			PbMinSize.Visible = true;

			if (FormMain.programuser == "service")
			{
				ChangeFormSize(720, 630);
				GbInitialization.Visible = true;
			}
		}

		private void PbMinSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(310, 515);
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
			GbInitialization.Visible = false;
		}

		private void ReadingTimer_Tick(object sender, EventArgs e)
		{

			Form_id_0301_fw_0201.Register register = new Form_id_0301_fw_0201.Register(channel, realadresamoduluUC200, 3);
			Form_id_0301_fw_0201.Popis pp = new Form_id_0301_fw_0201.Popis();

			//Status Connection
			if (register.ErrorValue == 1)
			{
				toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
				toolStripStatusSTATUS.Text = "Disconnected!";
			}
			else
			{
				toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
				toolStripStatusSTATUS.Text = "Connected...";
			}

			//Initialization flag
			if ((register.LongValue & 0x0100) == 0)
				toolStripStatusINIT.Visible = false;
			else
				toolStripStatusINIT.Visible = true;

			//Commissioning flag
			if ((register.LongValue & 0x8000) > 0)
			{
				toolStripStatusCOMMISSIONING.Visible = true;
			}
			else
			{
				toolStripStatusCOMMISSIONING.Visible = false;
			}

			register.Update(channel, realadresamoduluUC200, 4);
			uptime = Convert.ToInt32(register.LongValue);

			// HEAT COOL STATUS

			register.Update(channel, realadresamoduluUC200, 7);
			if ((register.LongValue & 0x100) > 0)
			{
				btdi1.BackColor = System.Drawing.Color.LightGreen;
				pp.Update(channel, realadresamoduluUC200, "1", 0);
			}
			else
			{
				btdi1.BackColor = System.Drawing.Color.Empty;
				pp.Update(channel, realadresamoduluUC200, "0", 0);
			}
			if ((register.LongValue & 0x200) > 0)
			{
				btdi2.BackColor = System.Drawing.Color.LightGreen;
				pp.Update(channel, realadresamoduluUC200, "1", 1);
			}
			else
			{
				btdi2.BackColor = System.Drawing.Color.Empty;
				pp.Update(channel, realadresamoduluUC200, "0", 1);
			}
			if ((register.LongValue & 0x1) > 0)
			{
				btoutheat.BackColor = System.Drawing.Color.LightGreen;
				pp.Update(channel, realadresamoduluUC200, "1", 2);
			}
			else
			{
				btoutheat.BackColor = System.Drawing.Color.Empty;
				pp.Update(channel, realadresamoduluUC200, "0", 2);
			}
			if ((register.LongValue & 0x2) > 0)
			{
				btoutcool.BackColor = System.Drawing.Color.LightGreen;
				pp.Update(channel, realadresamoduluUC200, "1", 3);
			}
			else
			{
				btoutcool.BackColor = System.Drawing.Color.Empty;
				pp.Update(channel, realadresamoduluUC200, "0", 3);
			}

			// Register 8 holds two signed percentages: heat in the low byte and cool in the high
			// byte. For example, 0x0AF6 gives low byte 0xF6 → sbyte -10 and high byte 0x0A → 10.
			register.Update(channel, realadresamoduluUC200, 8);
			long heatByte = (Int16)register.LongValue & 0xFF;
			sbyte pidHeat = (sbyte)heatByte;
			TbPIDHeat.Text = Convert.ToString(pidHeat) + "%";
			pp.Update(channel, realadresamoduluUC200, Convert.ToString(pidHeat), 4);

			register.Update(channel, realadresamoduluUC200, 8);
			// After the cast to Int16, a negative value is sign-extended to int, but the 0xFF00
			// mask still keeps only bits 8–15, so the shift leaves a value from 0 to 255 before
			// the sbyte cast.
			long coolByte = (Int16)register.LongValue & 0xFF00;
			coolByte = coolByte >> 8;
			sbyte pidCool = (sbyte)coolByte;
			TbPIDCool.Text = Convert.ToString(pidCool) + "%";
			pp.Update(channel, realadresamoduluUC200, Convert.ToString(pidCool), 5);

			register.Update(channel, realadresamoduluUC200, 12);
			Int16 tempsetcorr = (Int16)register.LongValue;
			// The raw value is signed hundredths of a degree. `~x + 1` is -x in int arithmetic, so
			// dividing by -100 gives x/100. For example, raw -250 → 250 / -100 = -2.50 °C.
			double tempsetcorrv = Convert.ToDouble((~tempsetcorr + 1) / -100.0);
			TbSetTempCorr.Text = String.Format("{0:F2}", tempsetcorrv) + "°C";

			register.Update(channel, realadresamoduluUC200, 13);
			Int16 temptempsetpheat = (Int16)register.LongValue;
			double temptempsetpheatv = Convert.ToDouble((~temptempsetpheat + 1) / -100.0);
			TbSetptHeat.Text = String.Format("{0:F2}", temptempsetpheatv) + "°C";

			register.Update(channel, realadresamoduluUC200, 14);
			Int16 itempI1high = (Int16)register.LongValue;
			double temptempI2highv = Convert.ToDouble((~itempI1high + 1) / -100.0);
			TbSetptCool.Text = String.Format("{0:F2}", temptempI2highv) + "°C";

			register.Update(channel, realadresamoduluUC200, 21);
			Int16 iact = (Int16)register.LongValue;
			double actt = Convert.ToDouble((~iact + 1) / -100.0);
			TbActTemp.Text = String.Format("{0:F2}", actt) + "°C";
			pp.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", actt), 6);

			register.Update(channel, realadresamoduluUC200, 22);
			Int16 iout = (Int16)register.LongValue;
			double outt = Convert.ToDouble((~iout + 1) / -100.0);
			TbOutsideTemp.Text = String.Format("{0:F2}", outt) + "°C";
			pp.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", outt), 7);

			// Register 25 is checked in the order bit 0, bit 1, bit 2, so a lower bit wins. If
			// none of the three is set, TbActMode keeps the text it had before.
			register.Update(channel, realadresamoduluUC200, 25);
			if ((register.LongValue & 0x1) > 0)
			{
				TbActMode.Text = "Comfort/Day";
			}
			else if ((register.LongValue & 0x2) > 0)
			{
				TbActMode.Text = "Precomfort/Night";
			}
			else if ((register.LongValue & 0x4) > 0)
			{
				TbActMode.Text = "Economy/Depress";
			}

			register.Update(channel, realadresamoduluUC200, 29);
			// The outside-info icon and label are shown when bit 4 or bit 5 of register 29 is set.
			if (((register.LongValue & 0x0010) > 0) | ((register.LongValue & 0x0020) > 0))
			{
				PbOutInfo.Visible = true;
				LbOutInfo.Visible = true;
			}
			else
			{
				PbOutInfo.Visible = false;
				LbOutInfo.Visible = false;
			}

			// cass 
			register.Update(channel, realadresamoduluUC200, 49);
			// Register 49 holds BCD time: seconds in the low byte and minutes in the high byte,
			// one decimal digit per nibble. For example, 0x3507 → seconds 0 + 7 = 7, padded to
			// "07", and minutes 5 + 3×10 = 35.
			double timessec = ((register.LongValue & 0x000F)) + ((register.LongValue & 0x00F0) >> 4) * 10;
			if (timessec < 10)
			{
				cassec = "0" + Convert.ToString(timessec);
			}
			else
			{
				cassec = Convert.ToString(timessec);
			}
			double timesmin = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
			if (timesmin < 10)
			{
				casmin = "0" + Convert.ToString(timesmin);
			}
			else
			{
				casmin = Convert.ToString(timesmin);
			}

			register.Update(channel, realadresamoduluUC200, 50);
			// Register 50 has the hour in its low byte, not zero-padded, and the weekday number in
			// its high byte. `casmin` and `cassec` must already be set from register 49 above.
			double timeshod = ((register.LongValue & 0x000F)) + ((register.LongValue & 0x00F0) >> 4) * 10;
			TbRTCTime.Text = Convert.ToString(timeshod) + ":" + casmin + ":" + cassec;

			// den
			double timesden = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;

			register.Update(channel, realadresamoduluUC200, 51);
			// Register 51's low and high BCD bytes form the first two parts of the date text.
			// Register 52's low BCD byte is the year offset from 2000.
			double timesmesic = ((register.LongValue & 0x000F)) + ((register.LongValue & 0x00F0) >> 4) * 10;
			double timesrok = ((register.LongValue & 0x0F00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;


			register.Update(channel, realadresamoduluUC200, 52);
			double year = ((register.LongValue & 0x000F)) + ((register.LongValue & 0x00F0) >> 4) * 10;

			// Weekday numbers 1–7 map to Monday–Sunday. Any other value leaves TbRTCDay unchanged.
			if (timesden == 1)
			{
				TbRTCDay.Text = "Monday";
			}
			else if (timesden == 2)
			{
				TbRTCDay.Text = "Tuesday";
			}
			else if (timesden == 3)
			{
				TbRTCDay.Text = "Wednesday";
			}
			else if (timesden == 4)
			{
				TbRTCDay.Text = "Thursday";
			}
			else if (timesden == 5)
			{
				TbRTCDay.Text = "Friday";
			}
			else if (timesden == 6)
			{
				TbRTCDay.Text = "Saturday";
			}
			else if (timesden == 7)
			{
				TbRTCDay.Text = "Sunday";
			}

			TbRTCDate.Text = Convert.ToString((timesmesic).ToString() + "." + (timesrok).ToString() + ".") + Convert.ToString(2000 + year);


			// While the box is checked, every tick overwrites the sync fields with the PC clock.
			// Hour, minute and second are padded to two digits; day and month are not. The weekday
			// box gets the English `DayOfWeek` name.
			if (ChbSynchronizePCTime.Checked)
			{
				TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
				TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
				TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
				TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
				TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
				TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
				CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
			}

			register.Update(channel, realadresamoduluUC200, 140);
			// Humidity is unsigned hundredths with no Int16 cast. For example, 4520 → 45.20%.
			long tmpRH = register.LongValue;
			double RH = Convert.ToDouble(tmpRH / 100.0);
			TbActualRH.Text = String.Format("{0:F2}", RH) + "%";
			pp.Update(channel, realadresamoduluUC200, String.Format("{0:F2}", RH), 8);


			// Uptime is split across two 16-bit registers: 1000 is the low word and 1001 is the
			// high word. For example, low 0x0010 and high 0x0002 → 0x20010 = 131088.
			register.Update(channel, realadresamoduluUC200, 1000);
			long tmpup = register.LongValue;

			register.Update(channel, realadresamoduluUC200, 1001);
			long uptimeHigh = register.LongValue << 16;
			toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(tmpup + uptimeHigh);
		}

		private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			// `allowwrite` gates the write, so the device is only written while the flag is set;
			// `presencemode` clears the flag during its refresh.
			if (allowwrite == true)
			{
				// The baud rates 1200 through 115200 map to codes 10 through 17. Text that matches
				// none of them leaves `br` at its previous value, and that value is still written.
				if (CbBaudrate.Text == "1200")
				{
					br = 10;
				}
				if (CbBaudrate.Text == "2400")
				{
					br = 11;
				}
				if (CbBaudrate.Text == "4800")
				{
					br = 12;
				}
				if (CbBaudrate.Text == "9600")
				{
					br = 13;
				}
				if (CbBaudrate.Text == "19200")
				{
					br = 14;
				}
				if (CbBaudrate.Text == "38400")
				{
					br = 15;
				}
				if (CbBaudrate.Text == "57600")
				{
					br = 16;
				}
				if (CbBaudrate.Text == "115200")
				{
					br = 17;
				}
				// The code is placed in the high byte. For example, 9600 → 13 << 8 = 0x0D00,
				// passed with mask 0xff00 for register 3.
				UInt16 tmp = (UInt16)(br << 8);

				SetMaskValue(0xff00, tmp, 3);
				CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			}
		}

		#endregion

		private void ChangeFormSize(int width, int height)
		{
			// Setting minimum, maximum and current size to the same value locks the window size.
			// Only the width gets `FormMain.BorderWidth` added.
			this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
			this.MaximumSize = this.MinimumSize;
			this.Size = this.MinimumSize;
		}

		private void iniceprom()
		{
			// Same argument order as the baud-rate write: mask 1, value 1, register 2.
			SetMaskValue(1, 1, 2);
		}

		private void temperature()
		{
			// Registers the (11, 9) block and refreshes it before any read. Index 0 is read, then
			// indices 3 through 8. Each raw value is cast to Int16 so that negative values keep
			// their sign; for example, 0xFF38 → -200 → "-2.00".
			CreateAndRegisterVariables100(11, 9);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;
			Int64 StatusAI47 = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI47u = Convert.ToDouble(StatusAI47 / 100.0);
			Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", StatusAI47u);

			Int64 StatusAI48 = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI48u = Convert.ToDouble(StatusAI48 / 100.0);
			Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", StatusAI48u);

			Int64 StatusAI49 = (Int16)((CommunicationVariable)m100Variables[4]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI49u = Convert.ToDouble(StatusAI49 / 100.0);
			Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", StatusAI49u);

			Int64 StatusAI50 = (Int16)((CommunicationVariable)m100Variables[5]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI50u = Convert.ToDouble(StatusAI50 / 100.0);
			Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", StatusAI50u);

			Int64 StatusAI51 = (Int16)((CommunicationVariable)m100Variables[6]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI51u = Convert.ToDouble(StatusAI51 / 100.0);
			Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", StatusAI51u);

			Int64 StatusAI52 = (Int16)((CommunicationVariable)m100Variables[7]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI52u = Convert.ToDouble(StatusAI52 / 100.0);
			Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", StatusAI52u);

			Int64 StatusAI53 = (Int16)((CommunicationVariable)m100Variables[8]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI53u = Convert.ToDouble(StatusAI53 / 100.0);
			Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", StatusAI53u);

			// Registering the (32, 7) block replaces `m100Variables`, so the indices start again
			// at 0 and it must be updated before reading.
			CreateAndRegisterVariables100(32, 7);
			mDriver.UpdateItem(mStatusItem);

			Int64 StatusAI64 = (Int16)((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);
			// This value alone is divided by -100, which flips its sign. For example, raw 150 →
			// "-1.50". The displayed text is also kept in `valueminreltempcorr`, and the max value
			// below is kept in `valuemaxreltempcorr`.
			double StatusAI64u = Convert.ToDouble(StatusAI64 / -100.0);
			Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", StatusAI64u);
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

			Int64 StatusAI65 = (Int16)((CommunicationVariable)m100Variables[1]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI65u = Convert.ToDouble(StatusAI65 / 100.0);
			Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", StatusAI65u);
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

			Int64 StatusAI66 = (Int16)((CommunicationVariable)m100Variables[2]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI66u = Convert.ToDouble(StatusAI66 / 100.0);
			Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", StatusAI66u);

			Int64 StatusAI67 = (Int16)((CommunicationVariable)m100Variables[3]).GetInt64(0, out attr, ValueTransformation.None);
			double StatusAI67u = Convert.ToDouble(StatusAI67 / 100.0);
			Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", StatusAI67u);
		}

		private void outputs()
		{
			CreateAndRegisterVariables100(9, 2);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;

			// This value is read raw, with no Int16 cast. Bit 1 is manual heat override and bit 2
			// is manual cool override.
			Int64 StatusAI55 = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);

			// heat/cool manual control
			if ((StatusAI55 & 0b000000000010) > 0)
			{
				ChbManualOverheat.Checked = true;
			}
			else
			{
				ChbManualOverheat.Checked = false;
			}

			if ((StatusAI55 & 0b000000000100) > 0)
			{
				ChbManualOverCool.Checked = true;
			}
			else
			{
				ChbManualOverCool.Checked = false;
			}

			Int64 StatusAI56 = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out attr, ValueTransformation.None);

			// outputs manual
			Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(StatusAI56 & 0xFF);
			// The second value packs both manual levels: heat in the low byte and cool in the high
			// byte. For example, 0x3219 → heat 25, cool 50.
			Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((StatusAI56 & 0xFF00) >> 8);
		}

		private void serialport()
		{
			CreateAndRegisterVariables100(4, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;

			Int64 StatusAI12 = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);

			// The parity checks run in sequence, so Mark (bit 4) overrides Even (bit 0). None is
			// shown when neither parity bit is set.
			if ((StatusAI12 & 0b000000000001) > 0)
			{
				CbSerialPortSettingsParity.Text = "Even";
			}
			if ((StatusAI12 & 0b000000010000) > 0)
			{
				CbSerialPortSettingsParity.Text = "Mark";
			}
			if ((StatusAI12 & 0b000000010001) == 0)
			{
				CbSerialPortSettingsParity.Text = "None";
			}

			// Bit 1 alone sets the stop bits: Two when it is set, One when it is clear.
			if ((StatusAI12 & 0b000000000010) > 0)
			{
				CbSerialPortSettingsStopBits.Text = "Two";
			}
			if ((StatusAI12 & 0b000000000010) == 0)
			{
				CbSerialPortSettingsStopBits.Text = "One";
			}
		}

		private void setmodes()
		{
			// Bits 0–4 of the (45, 1) value enable the mode radio buttons and their pictures. Each
			// of bits 0–2 covers a pair of buttons (Day/Comfort, Night/Precomfort,
			// Depression/Economy); bit 3 covers Auto and bit 4 covers Party.
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;

			Int64 StatusAI54 = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);
			if ((StatusAI54 & 0b000000000001) > 0)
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

			if ((StatusAI54 & 0b00000000010) > 0)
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

			if ((StatusAI54 & 0b00000000100) > 0)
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

			if ((StatusAI54 & 0b00000001000) > 0)
			{
				Rb_PresenceMode_SET_Auto.Enabled = true;
				pictureBox8.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Enabled = false;
				pictureBox8.Enabled = false;
			}

			if ((StatusAI54 & 0b00000010000) > 0)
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

			// The (22, 1) value then sets which mode buttons are checked, with the same bit
			// layout. The paired buttons are always set together, and more than one pair can end
			// up checked if several bits are set.
			CreateAndRegisterVariables100(22, 1);
			mDriver.UpdateItem(mStatusItem);
			Int64 StatusAI29 = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);

			if ((StatusAI29 & 0b000000000001) > 0)
			{
				Rb_PresenceMode_SET_Comfort.Checked = true;
				Rb_PresenceMode_SET_Day.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Comfort.Checked = false;
				Rb_PresenceMode_SET_Day.Checked = false;
			}

			if ((StatusAI29 & 0b000000000010) > 0)
			{
				Rb_PresenceMode_SET_Precomfort.Checked = true;
				Rb_PresenceMode_SET_Night.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Precomfort.Checked = false;
				Rb_PresenceMode_SET_Night.Checked = false;
			}

			if ((StatusAI29 & 0b000000000100) > 0)
			{
				Rb_PresenceMode_SET_Economy.Checked = true;
				Rb_PresenceMode_SET_Depression.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Economy.Checked = false;
				Rb_PresenceMode_SET_Depression.Checked = false;
			}

			if ((StatusAI29 & 0b000000001000) > 0)
			{
				Rb_PresenceMode_SET_Auto.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Checked = false;
			}

			if ((StatusAI29 & 0b000000010000) > 0)
			{
				Rb_PresenceMode_SET_Party.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Checked = false;
			}
		}

		private void allowedmodes()
		{
			// Reads the same (45, 1) value as `setmodes`, here shown as allowed-mode checkboxes,
			// with paired boxes set together from bits 0–2.
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;

			Int64 StatusAI45 = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);

			if ((StatusAI45 & 0b000000000001) > 0)
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = true;
				Chb_PresenceMode_Allowed_Day.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = false;
				Chb_PresenceMode_Allowed_Day.Checked = false;
			}

			if ((StatusAI45 & 0b000000000010) > 0)
			{
				Chb_PresenceMode_Allowed_Night.Checked = true;
				Chb_PresenceMode_Allowed_Precomfort.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Night.Checked = false;
				Chb_PresenceMode_Allowed_Precomfort.Checked = false;
			}

			if ((StatusAI45 & 0b000000000100) > 0)
			{
				Chb_PresenceMode_Allowed_Depression.Checked = true;
				Chb_PresenceMode_Allowed_Economy.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Depression.Checked = false;
				Chb_PresenceMode_Allowed_Economy.Checked = false;
			}

			if ((StatusAI45 & 0b000000001000) > 0)
			{
				Chb_PresenceMode_Allowed_Auto.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Auto.Checked = false;
			}

			if ((StatusAI45 & 0b000000010000) > 0)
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
			// Bits 0–8 and bit 10 each drive one edit-permission checkbox. Bit 9 (0x200) is not
			// examined.
			CreateAndRegisterVariables100(44, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;

			Int64 StatusAI44 = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);

			if ((StatusAI44 & 0b000000000001) > 0)
			{
				Chb_EditModes_TempCorrection.Checked = true;
			}
			else
			{
				Chb_EditModes_TempCorrection.Checked = false;
			}

			if ((StatusAI44 & 0b000000000010) > 0)
			{
				Chb_EditModes_DayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DayTemp.Checked = false;
			}

			if ((StatusAI44 & 0b000000000100) > 0)
			{
				Chb_EditModes_NightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_NightTemp.Checked = false;
			}

			if ((StatusAI44 & 0b000000001000) > 0)
			{
				Chb_EditModes_DepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DepressTemp.Checked = false;
			}

			if ((StatusAI44 & 0b000000010000) > 0)
			{
				Chb_EditModes_CoolingDayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDayTemp.Checked = false;
			}

			if ((StatusAI44 & 0b000000100000) > 0)
			{
				Chb_EditModes_CoolingNightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingNightTemp.Checked = false;
			}

			if ((StatusAI44 & 0b000001000000) > 0)
			{
				Chb_EditModes_CoolingDepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDepressTemp.Checked = false;
			}

			if ((StatusAI44 & 0b000010000000) > 0)
			{
				Chb_EditModes_Time.Checked = true;
			}
			else
			{
				Chb_EditModes_Time.Checked = false;
			}

			if ((StatusAI44 & 0b000100000000) > 0)
			{
				Chb_EditModes_PresenceMode.Checked = true;
			}
			else
			{
				Chb_EditModes_PresenceMode.Checked = false;
			}

			if ((StatusAI44 & 0b010000000000) > 0)
			{
				Chb_EditModes_TimeProgram.Checked = true;
			}
			else
			{
				Chb_EditModes_TimeProgram.Checked = false;
			}
		}

		private void presencemode()
		{
			// The previous `allowwrite` value is saved and restored at the end, so callers that
			// had writing disabled keep it disabled.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;
			Int64 StatusAI25 = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);

			// Bit 0 of the (25, 1) value picks which group-box pair is enabled. groupBox10 and
			// groupBox13 are enabled when the bit is set, groupBox9 and groupBox12 when it is
			// clear, and the other pair is disabled.
			if ((StatusAI25 & 0b000000000001) > 0)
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

		private void inputss()
		{
			// Reads the same (25, 1) value as `presencemode`. Bits 8 and 9 give regulation enable
			// for DI1 and DI2, and bits 10 and 11 give the normal state of DI1 and DI2, where a
			// set bit means normally open.
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attr;
			Int64 StatusAI26 = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out attr, ValueTransformation.None);

			if ((StatusAI26 & 0b000100000000) > 0)
			{
				CbInputsDI1regulationDI1.Text = "Regulation enable";
			}
			else
			{
				CbInputsDI1regulationDI1.Text = "Regulation disable";
			}

			if ((StatusAI26 & 0b001000000000) > 0)
			{
				CbInputsDI1regulationDI2.Text = "Regulation enable";
			}
			else
			{
				CbInputsDI1regulationDI2.Text = "Regulation disable";
			}

			if ((StatusAI26 & 0b0010000000000) > 0)
			{
				CbInputsNormalStateDI1.Text = "Normally open";
			}
			else
			{
				CbInputsNormalStateDI1.Text = "Normally close";
			}

			if ((StatusAI26 & 0b00100000000000) > 0)
			{
				CbInputsNormalStateDI2.Text = "Normally open";
			}
			else
			{
				CbInputsNormalStateDI2.Text = "Normally close";
			}
		}
	}
}
