/*
 * Partial form logic for one controller module, driven mainly by a WinForms timer whose tick reads
 * status registers one after another and shows them: connection, flags, digital inputs and
 * outputs, a BCD real-time clock, PID outputs, temperatures, active mode and uptime. Most values
 * are also passed to popis.Update. Write paths, such as the baud-rate combo and the
 * outside-temperature box, go through SetMaskValue. They switch ReadingTimer off so polling
 * neither runs during the write nor overwrites text being typed. Settings readers (temperature,
 * fanmode, outputs) each register a block of variables, refresh it through
 * mDriver.UpdateItem(mStatusItem), and then index m100Variables.
 */
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormFA010_fw_0104 : Form
	{
		/// <summary>
		/// Widens the form to 715x515. For programuser "service" it is resized again to 715x640, so
		/// the initialization group fits below the normal panel.
		/// </summary>
		private void PbMaxSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(715, 515);
			PbMaxSize.Visible = false;
			PbMinSize.Visible = true;
			if (FormMain.programuser == "service")
			{
				ChangeFormSize(715, 640);
				GbInitialization.Visible = true;
			}
		}

		/// <summary>
		/// Collapses to the narrow layout and always hides the initialization group, whoever the
		/// user is.
		/// </summary>
		private void PbMinSize_Click(object sender, EventArgs e)
		{
			ChangeFormSize(310, 515);
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;
			GbInitialization.Visible = false;
		}

		/// <summary>
		/// This handler polls the controller on each tick. Bit 8 of register 2 shows the INIT flag
		/// and bit 15 of register 3 the COMMISSIONING flag. ErrorValue equal to 1 marks the
		/// link as down.
		/// </summary>
		private void ReadingTimer_Tick(object sender, EventArgs e)
		{
			// The object built here for register 3 is reused through Update for every later
			// address. Each block must read LongValue before the next Update, because the next
			// Update replaces it.
			Register register = new Register(channel, realadresamoduluFA010, 3);
			Register init = new Register(channel, realadresamoduluFA010, 2);
			Popis popis = new Popis();
			if (register.ErrorValue == 1)
			{
				toolStripStatusSTATUS.BackColor = Color.Red;
				toolStripStatusSTATUS.Text = "Disconnected!";
			}
			else
			{
				toolStripStatusSTATUS.BackColor = Color.Transparent;
				toolStripStatusSTATUS.Text = "Connected...";
			}
			// Each popis.Update call in this handler passes a different trailing number, 0 through
			// 12. Each state is therefore reported under its own number, sent as "1" or "0" for
			// bits.
			if ((init.LongValue & 256L) == 0L)
			{
				toolStripStatusINIT.Visible = false;
			}
			else
			{
				toolStripStatusINIT.Visible = true;
			}
			if ((register.LongValue & 32768L) > 0L)
			{
				toolStripStatusCOMMISSIONING.Visible = true;
			}
			else
			{
				toolStripStatusCOMMISSIONING.Visible = false;
			}
			// Register 7 carries two digital inputs in bits 8 and 9 (256, 512) and four outputs in
			// bits 0 to 3 (1, 2, 4, 8). Bit 4 (16) carries a fifth output. A set bit paints its
			// button LightGreen and a clear bit resets it to Color.Empty.
			register.Update(channel, realadresamoduluFA010, 7 + FA_MB_OFFSET);
			if ((register.LongValue & 256L) > 0L)
			{
				btdi1.BackColor = Color.LightGreen;
				BtInputsDI1.BackColor = Color.LightGreen;
				popis.Update(channel, realadresamoduluFA010, "1", 0);
			}
			else
			{
				btdi1.BackColor = Color.Empty;
				BtInputsDI1.BackColor = Color.Empty;
				popis.Update(channel, realadresamoduluFA010, "0", 0);
			}
			if ((register.LongValue & 512L) > 0L)
			{
				btdi2.BackColor = Color.LightGreen;
				BtInputsDI2.BackColor = Color.LightGreen;
				popis.Update(channel, realadresamoduluFA010, "1", 1);
			}
			else
			{
				btdi2.BackColor = Color.Empty;
				BtInputsDI2.BackColor = Color.Empty;
				popis.Update(channel, realadresamoduluFA010, "0", 1);
			}
			if ((register.LongValue & 1L) > 0L)
			{
				btoutheat.BackColor = Color.LightGreen;
				popis.Update(channel, realadresamoduluFA010, "1", 2);
			}
			else
			{
				btoutheat.BackColor = Color.Empty;
				popis.Update(channel, realadresamoduluFA010, "0", 2);
			}
			if ((register.LongValue & 2L) > 0L)
			{
				btoutcool.BackColor = Color.LightGreen;
				popis.Update(channel, realadresamoduluFA010, "1", 3);
			}
			else
			{
				btoutcool.BackColor = Color.Empty;
				popis.Update(channel, realadresamoduluFA010, "0", 3);
			}
			if ((register.LongValue & 4L) > 0L)
			{
				btoutfan1.BackColor = Color.LightGreen;
				popis.Update(channel, realadresamoduluFA010, "1", 4);
			}
			else
			{
				btoutfan1.BackColor = Color.Empty;
				popis.Update(channel, realadresamoduluFA010, "0", 4);
			}
			if ((register.LongValue & 8L) > 0L)
			{
				btoutfan2.BackColor = Color.LightGreen;
				popis.Update(channel, realadresamoduluFA010, "1", 5);
			}
			else
			{
				btoutfan2.BackColor = Color.Empty;
				popis.Update(channel, realadresamoduluFA010, "0", 5);
			}
			if ((register.LongValue & 16L) > 0L)
			{
				btoutfan3.BackColor = Color.LightGreen;
				popis.Update(channel, realadresamoduluFA010, "1", 6);
			}
			else
			{
				btoutfan3.BackColor = Color.Empty;
				popis.Update(channel, realadresamoduluFA010, "0", 6);
			}
			// Latch bits are read only while tab index 4 is selected. On other tabs the latch
			// buttons keep their last colours.
			if (tabControl1.SelectedIndex == 4)
			{
				register.Update(channel, realadresamoduluFA010, 32 + FA_MB_OFFSET);
				if ((register.LongValue & 1L) > 0L)
				{
					BtLatchDI1.BackColor = Color.LightGreen;
				}
				else
				{
					BtLatchDI1.BackColor = Color.Empty;
				}
				if ((register.LongValue & 2L) > 0L)
				{
					BtLatchDI2.BackColor = Color.LightGreen;
				}
				else
				{
					BtLatchDI2.BackColor = Color.Empty;
				}
			}
			// Clock registers hold packed BCD, one decimal digit per nibble. For example 0x59
			// decodes as 9 + 5*10 = 59. Seconds and minutes get a leading "0" below 10; hours do
			// not.
			register.Update(channel, realadresamoduluFA010, 49 + FA_MB_OFFSET);
			double seconds = (register.LongValue & 0xF) + ((register.LongValue & 0xF0) >> 4) * 10;
			if (seconds < 10.0)
			{
				cassec = "0" + Convert.ToString(seconds);
			}
			else
			{
				cassec = Convert.ToString(seconds);
			}
			double minutes = ((register.LongValue & 0xF00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
			if (minutes < 10.0)
			{
				casmin = "0" + Convert.ToString(minutes);
			}
			else
			{
				casmin = Convert.ToString(minutes);
			}
			register.Update(channel, realadresamoduluFA010, 50 + FA_MB_OFFSET);
			double hours = (register.LongValue & 0xF) + ((register.LongValue & 0xF0) >> 4) * 10;
			Tb_RTC_Time.Text = Convert.ToString(hours) + ":" + casmin + ":" + cassec;
			// The high byte of register 50 holds the weekday, decoded with the same nibble rule.
			double weekday = ((register.LongValue & 0xF00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
			register.Update(channel, realadresamoduluFA010, 51 + FA_MB_OFFSET);
			double day = (register.LongValue & 0xF) + ((register.LongValue & 0xF0) >> 4) * 10;
			double month = ((register.LongValue & 0xF00) >> 8) + ((register.LongValue & 0xF000) >> 12) * 10;
			register.Update(channel, realadresamoduluFA010, 52 + FA_MB_OFFSET);
			double year = (register.LongValue & 0xF) + ((register.LongValue & 0xF0) >> 4) * 10;
			// Weekdays 1 to 7 map to Monday through Sunday. Any other value leaves Tb_RTC_Day
			// showing its previous text.
			if (weekday == 1.0)
			{
				Tb_RTC_Day.Text = "Monday";
			}
			else if (weekday == 2.0)
			{
				Tb_RTC_Day.Text = "Tuesday";
			}
			else if (weekday == 3.0)
			{
				Tb_RTC_Day.Text = "Wednesday";
			}
			else if (weekday == 4.0)
			{
				Tb_RTC_Day.Text = "Thursday";
			}
			else if (weekday == 5.0)
			{
				Tb_RTC_Day.Text = "Friday";
			}
			else if (weekday == 6.0)
			{
				Tb_RTC_Day.Text = "Saturday";
			}
			else if (weekday == 7.0)
			{
				Tb_RTC_Day.Text = "Sunday";
			}
			// Day and month are not zero-padded. The two-digit BCD year is offset by 2000.
			Tb_RTC_Date.Text = Convert.ToString(day + "." + month + ".") + Convert.ToString(2000.0 + year);
			// While the box is checked, the synchronize fields follow the PC clock on every tick.
			// Only hour, minute and second are padded to two digits. DayOfWeek.ToString gives the
			// English enum name.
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
			// The low byte of register 8 is the heat output as a signed byte. For example 0xFE
			// casts to sbyte -2, and 0x64 gives 100.
			register.Update(channel, realadresamoduluFA010, 8 + FA_MB_OFFSET);
			long heatRaw = (short)register.LongValue & 0xFF;
			sbyte heatOutput = (sbyte)heatRaw;
			TbPIDHeat.Text = Convert.ToString(heatOutput) + "%";
			popis.Update(channel, realadresamoduluFA010, Convert.ToString(heatOutput), 7);
			register.Update(channel, realadresamoduluFA010, 8 + FA_MB_OFFSET);
			// The high byte of the same register is masked, shifted down 8 bits and cast to sbyte,
			// giving the cool output.
			long coolRaw = (short)register.LongValue & 0xFF00;
			coolRaw >>= 8;
			sbyte coolOutput = (sbyte)coolRaw;
			TbPIDCool.Text = Convert.ToString(coolOutput) + "%";
			popis.Update(channel, realadresamoduluFA010, Convert.ToString(coolOutput), 8);
			register.Update(channel, realadresamoduluFA010, 9 + FA_MB_OFFSET);
			// Register 9 holds the fan speed in its low byte. Its high byte holds a
			// communication-state code, checked in the blocks below.
			long fanRaw = (short)register.LongValue & 0xFF;
			sbyte fanSpeed = (sbyte)fanRaw;
			TbFanspeed.Text = Convert.ToString(fanSpeed);
			popis.Update(channel, realadresamoduluFA010, TbFanspeed.Text, 9);
			if ((register.LongValue & 0L) >> 8 == 0)
			{
				TbUCcommstate.Text = "OK";
				popis.Update(channel, realadresamoduluFA010, "0", 10);
			}
			// High-byte codes 1, 2 and 3 map to Timeout, MB exception and MB error. The same code
			// is sent to popis as text.
			if ((register.LongValue & 0xFF00) >> 8 == 1)
			{
				TbUCcommstate.Text = "Timeout";
				popis.Update(channel, realadresamoduluFA010, "1", 10);
			}
			if ((register.LongValue & 0xFF00) >> 8 == 2)
			{
				TbUCcommstate.Text = "MB exception";
				popis.Update(channel, realadresamoduluFA010, "2", 10);
			}
			if ((register.LongValue & 0xFF00) >> 8 == 3)
			{
				TbUCcommstate.Text = "MB error";
				popis.Update(channel, realadresamoduluFA010, "3", 10);
			}
			register.Update(channel, realadresamoduluFA010, 21 + FA_MB_OFFSET);
			// Temperatures are signed hundredths of a degree. The (short) cast sign-extends, ~x +
			// 1 equals -x, and dividing by -100 gives x/100. For example 0xFF38 becomes -200, then
			// 200, then -2.00°C.
			long actualRaw = (short)register.LongValue;
			double actualTemp = Convert.ToDouble(~actualRaw + 1) / -100.0;
			TbActTemp.Text = $"{actualTemp:F2}" + "°C";
			popis.Update(channel, realadresamoduluFA010, $"{actualTemp:F2}", 11);
			register.Update(channel, realadresamoduluFA010, 22 + FA_MB_OFFSET);
			long outsideRaw = (short)register.LongValue;
			double outsideTemp = Convert.ToDouble(~outsideRaw + 1) / -100.0;
			TbOutsideTemp.Text = $"{outsideTemp:F2}" + "°C";
			popis.Update(channel, realadresamoduluFA010, $"{outsideTemp:F2}", 12);
			// Bit 0 of register 26 chooses which set of names describes register 25. Clear gives
			// Comfort/Precomfort/Economy and set gives Day/Night/Depress. In register 25 the
			// lowest set bit among bits 0 to 2 wins. If none is set, TbActMode keeps its old text.
			register.Update(channel, realadresamoduluFA010, 26 + FA_MB_OFFSET);
			if ((register.LongValue & 1) == 0)
			{
				register.Update(channel, realadresamoduluFA010, 25 + FA_MB_OFFSET);
				if ((register.LongValue & 1) > 0)
				{
					TbActMode.Text = "Comfort";
				}
				else if ((register.LongValue & 2) > 0)
				{
					TbActMode.Text = "Precomfort";
				}
				else if ((register.LongValue & 4) > 0)
				{
					TbActMode.Text = "Economy";
				}
			}
			else if ((register.LongValue & 1) > 0)
			{
				register.Update(channel, realadresamoduluFA010, 25 + FA_MB_OFFSET);
				if ((register.LongValue & 1) > 0)
				{
					TbActMode.Text = "Day";
				}
				else if ((register.LongValue & 2) > 0)
				{
					TbActMode.Text = "Night";
				}
				else if ((register.LongValue & 4) > 0)
				{
					TbActMode.Text = "Depress";
				}
			}
			// The register object now holds register 25, since either branch above updated it. Its
			// high byte is appended to the comm state, for example 0x02 gives ",ERR2".
			if ((register.LongValue & 65280) >> 8 == 0)
			{
				TbUCcommstate.Text += ",OK";
			}
			else
			{
				TbUCcommstate.Text = TbUCcommstate.Text + ",ERR" + Convert.ToString((register.LongValue & 65280) >> 8);
			}
			// Heat and cool setpoints and the temperature correction use the same
			// signed-hundredths decoding as the temperatures above.
			register.Update(channel, realadresamoduluFA010, 13 + FA_MB_OFFSET);
			long heatSetpointRaw = (short)register.LongValue;
			double heatSetpoint = Convert.ToDouble(~heatSetpointRaw + 1) / -100.0;
			TbSetptHeat.Text = $"{heatSetpoint:F2}" + "°C";
			register.Update(channel, realadresamoduluFA010, 14 + FA_MB_OFFSET);
			long coolSetpointRaw = (short)register.LongValue;
			double coolSetpoint = Convert.ToDouble(~coolSetpointRaw + 1) / -100.0;
			TbSetptCool.Text = $"{coolSetpoint:F2}" + "°C";
			register.Update(channel, realadresamoduluFA010, 12 + FA_MB_OFFSET);
			long tempCorrectionRaw = (short)register.LongValue;
			double tempCorrection = Convert.ToDouble(~tempCorrectionRaw + 1) / -100.0;
			TbSetTempCorr.Text = $"{tempCorrection:F2}" + "°C";
			// The raw value of register 6 is shown as a number, without decoding.
			register.Update(channel, realadresamoduluFA010, 6 + FA_MB_OFFSET);
			PictureEepromWrite.Text = register.LongValue.ToString();
			// Uptime spans two registers: 1000 is the low word and 1001 the high word, shifted up
			// 16 bits. For example low 5 and high 1 gives 65541.
			register.Update(channel, realadresamoduluFA010, 1000);
			long longValue = register.LongValue;
			register.Update(channel, realadresamoduluFA010, 1001);
			long highWord = register.LongValue << 16;
			toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(longValue + highWord);
		}

		/// <summary>
		/// Runs only while allowwrite is true; otherwise a selection change writes nothing. Text
		/// that matches none of the listed rates leaves br at its previous value.
		/// </summary>
		private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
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
				// The code goes into the high byte and is written under mask 0xFF00 to register 3.
				// For example, 9600 gives 13, so the value sent is 0x0D00 (3328).
				ushort value = (ushort)(br << 8);
				SetMaskValue(65280L, value, 3);
				CbBaudrate.BackColor = SystemColors.Window;
			}
		}

		/// <summary>
		/// Minimum, maximum and current size are pinned to the same value, so the user cannot
		/// resize the form. FormMain.BorderWidth is added to the width only.
		/// </summary>
		private void ChangeFormSize(int width, int height)
		{
			base.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
			base.MaximumSize = base.MinimumSize;
			base.Size = base.MinimumSize;
		}

		private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
		{
			writealltoeeprom();
		}

		/// <summary>
		/// Polling is stopped so tick reads do not interleave with the init sequence. The sequence
		/// sets bit 4 of register 2, then sleeps 500 ms on the UI thread before reading the result.
		/// </summary>
		private void BtInitialization_Click(object sender, EventArgs e)
		{
			ReadingTimer.Enabled = false;
			TbInitialization.AppendText("");
			TbInitialization.AppendText("Initializating eeprom...\r\n");
			SetMaskValue(16L, 16L, 2);
			Thread.Sleep(500);
			CreateAndRegisterVariables100(2, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			// Bit 10 (0x400) of register 2 marks success. Only then is readsettings called to
			// reload the settings. The timer is re-enabled after either outcome.
			long int64 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			if ((int64 & 0x400) > 0)
			{
				readsettings();
				TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
			}
			else
			{
				TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
			}
			ReadingTimer.Enabled = true;
		}

		private void BtSynchronize_Click(object sender, EventArgs e)
		{
			TimeSynchronize();
		}

		/// <summary>
		/// Stops polling while the box has focus. Otherwise the tick would overwrite the user's
		/// text with the measured value.
		/// </summary>
		private void TbOutsideTemp_Enter(object sender, EventArgs e)
		{
			ReadingTimer.Enabled = false;
		}

		/// <summary>
		/// Every key press keeps polling off. Only Return validates, writes and restarts the timer,
		/// or a parse exception does so through the catch.
		/// </summary>
		private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
		{
			ReadingTimer.Enabled = false;
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200.0)
					{
						Monitor.Enter(this);
						// The value is scaled to hundredths and written with a full 16-bit mask.
						// For example 21.5 becomes 2150. lastvalue keeps the accepted text so a
						// rejected entry can be restored.
						long value = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100.0);
						SetMaskValue(65535L, value, 21 + FA_MB_OFFSET);
						lastvalue = TbOutsideTemp.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (-199,99 -> +199,99)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, text, buttons);
						TbOutsideTemp.Text = lastvalue;
					}
					ReadingTimer.Enabled = true;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, text, buttons);
				TbOutsideTemp.Text = lastvalue;
				ReadingTimer.Enabled = true;
			}
		}

		/// <summary>
		/// The "°C" suffix the tick appends is stripped before parsing, so text left unedited can
		/// still parse. The timer restarts whether the write succeeded or not.
		/// </summary>
		private void TbOutsideTemp_Leave(object sender, EventArgs e)
		{
			try
			{
				TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
				if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(TbOutsideTemp.Text) <= -200.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(TbOutsideTemp.Text) * 100.0);
					SetMaskValue(65535L, value, 21 + FA_MB_OFFSET);
					lastvalue = TbOutsideTemp.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (-199,99 -> +199,99)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, text, buttons);
					TbOutsideTemp.Text = lastvalue;
				}
			}
			catch (Exception)
			{
				string text = "Only number (-199,99 -> +199,99)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(text, text, buttons);
				TbOutsideTemp.Text = lastvalue;
			}
			ReadingTimer.Enabled = true;
		}

		/// <summary>
		/// Sets only bit 0 of register 2, leaving the other bits as SetMaskValue's mask allows.
		/// </summary>
		private void iniceprom()
		{
			SetMaskValue(1L, 1L, 2);
		}

		/// <summary>
		/// Reads a block of 9 values starting at 11 + FA_MB_OFFSET, then a block of 7 starting at
		/// 32 + FA_MB_OFFSET. Indices refer to positions in the block last registered. The (short)
		/// cast sign-extends before dividing by 100, so 0xFF38 shows as -2.00.
		/// </summary>
		private void temperature()
		{
			CreateAndRegisterVariables100(11 + FA_MB_OFFSET, 9);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			long tempCorrectionRaw = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double tempCorrection = Convert.ToDouble(tempCorrectionRaw) / 100.0;
			Tb_Temperature_SetTempCorrection.Text = $"{tempCorrection:F2}";
			long dayHeatingRaw = (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double dayHeating = Convert.ToDouble(dayHeatingRaw) / 100.0;
			Tb_Temperature_SetDayHeatingTemp.Text = $"{dayHeating:F2}";
			long nightHeatingRaw = (short)((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double nightHeating = Convert.ToDouble(nightHeatingRaw) / 100.0;
			Tb_Temperature_SetNightHeatingTemp.Text = $"{nightHeating:F2}";
			long depressionHeatingRaw = (short)((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double depressionHeating = Convert.ToDouble(depressionHeatingRaw) / 100.0;
			Tb_Temperature_SetDepressionHeatingTemp.Text = $"{depressionHeating:F2}";
			long dayCoolingRaw = (short)((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double dayCooling = Convert.ToDouble(dayCoolingRaw) / 100.0;
			Tb_Temperature_SetDayCoolingTemp.Text = $"{dayCooling:F2}";
			long nightCoolingRaw = (short)((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double nightCooling = Convert.ToDouble(nightCoolingRaw) / 100.0;
			Tb_Temperature_SetNightCoolingTemp.Text = $"{nightCooling:F2}";
			long depressionCoolingRaw = (short)((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double depressionCooling = Convert.ToDouble(depressionCoolingRaw) / 100.0;
			Tb_Temperature_SetDepressionCoolingTemp.Text = $"{depressionCooling:F2}";
			CreateAndRegisterVariables100(32 + FA_MB_OFFSET, 7);
			mDriver.UpdateItem(mStatusItem);
			long minRelativeCorrectionRaw = (short)((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			// The minimum relative correction is divided by -100, which flips its sign. For
			// example raw 150 shows as -1.50. Its text and the maximum's are kept in
			// valueminreltempcorr and valuemaxreltempcorr.
			double minRelativeCorrection = Convert.ToDouble(minRelativeCorrectionRaw) / -100.0;
			Tb_Temperature_MinRelativeTempCorrection.Text = $"{minRelativeCorrection:F2}";
			valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
			long maxRelativeCorrectionRaw = (short)((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double maxRelativeCorrection = Convert.ToDouble(maxRelativeCorrectionRaw) / 100.0;
			Tb_Temperature_MaxRelativeTempCorrection.Text = $"{maxRelativeCorrection:F2}";
			valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
			long minUserTempRaw = (short)((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double minUserTemp = Convert.ToDouble(minUserTempRaw) / 100.0;
			Tb_Temperature_MinUserSettingsTemp.Text = $"{minUserTemp:F2}";
			long maxUserTempRaw = (short)((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			double maxUserTemp = Convert.ToDouble(maxUserTempRaw) / 100.0;
			Tb_Temperature_MaxUserSettingsTemp.Text = $"{maxUserTemp:F2}";
		}

		/// <summary>
		/// Bits 0 to 4 of the value at 46 + FA_MB_OFFSET mark Auto, Off, Man1, Man2 and Man3 as
		/// allowed. Each bit ticks its checkbox and enables its radio button and picture boxes.
		/// </summary>
		private void fanmode()
		{
			CreateAndRegisterVariables100(46 + FA_MB_OFFSET, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			long int64 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			if ((int64 & 1) > 0)
			{
				Chb_FanMode_Allowed_Auto.Checked = true;
				Rb_FanMode_Set_Auto.Enabled = true;
				pictureBox40.Enabled = true;
				pictureBox41.Enabled = true;
			}
			else
			{
				Chb_FanMode_Allowed_Auto.Checked = false;
				Rb_FanMode_Set_Auto.Enabled = false;
				pictureBox40.Enabled = false;
				pictureBox41.Enabled = false;
			}
			if ((int64 & 2) > 0)
			{
				Chb_FanMode_Allowed_Off.Checked = true;
				Rb_FanMode_Set_Off.Enabled = true;
				pictureBox38.Enabled = true;
				pictureBox36.Enabled = true;
			}
			else
			{
				Chb_FanMode_Allowed_Off.Checked = false;
				Rb_FanMode_Set_Off.Enabled = false;
				pictureBox38.Enabled = false;
				pictureBox36.Enabled = false;
			}
			if ((int64 & 4) > 0)
			{
				Chb_FanMode_Allowed_Man1.Checked = true;
				Rb_FanMode_Set_Man1.Enabled = true;
				pictureBox34.Enabled = true;
				pictureBox35.Enabled = true;
				pictureBox37.Enabled = true;
			}
			else
			{
				Chb_FanMode_Allowed_Man1.Checked = false;
				Rb_FanMode_Set_Man1.Enabled = false;
				pictureBox34.Enabled = false;
				pictureBox35.Enabled = false;
				pictureBox37.Enabled = false;
			}
			if ((int64 & 8) > 0)
			{
				Chb_FanMode_Allowed_Man2.Checked = true;
				Rb_FanMode_Set_Man2.Enabled = true;
				pictureBox31.Enabled = true;
				pictureBox32.Enabled = true;
				pictureBox33.Enabled = true;
				pictureBox39.Enabled = true;
			}
			else
			{
				Chb_FanMode_Allowed_Man2.Checked = false;
				Rb_FanMode_Set_Man2.Enabled = false;
				pictureBox31.Enabled = false;
				pictureBox32.Enabled = false;
				pictureBox33.Enabled = false;
				pictureBox39.Enabled = false;
			}
			if ((int64 & 0x10) > 0)
			{
				Chb_FanMode_Allowed_Man3.Checked = true;
				Rb_FanMode_Set_Man3.Enabled = true;
				pictureBox43.Enabled = true;
				pictureBox44.Enabled = true;
				pictureBox45.Enabled = true;
				pictureBox46.Enabled = true;
				pictureBox47.Enabled = true;
			}
			else
			{
				Chb_FanMode_Allowed_Man3.Checked = false;
				Rb_FanMode_Set_Man3.Enabled = false;
				pictureBox43.Enabled = false;
				pictureBox44.Enabled = false;
				pictureBox45.Enabled = false;
				pictureBox46.Enabled = false;
				pictureBox47.Enabled = false;
			}
			// The value at 23 + FA_MB_OFFSET uses the same bit order to set which mode radio
			// buttons are checked.
			CreateAndRegisterVariables100(23 + FA_MB_OFFSET, 1);
			mDriver.UpdateItem(mStatusItem);
			int64 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			if ((int64 & 1) > 0)
			{
				Rb_FanMode_Set_Auto.Checked = true;
			}
			else
			{
				Rb_FanMode_Set_Auto.Checked = false;
			}
			if ((int64 & 2) > 0)
			{
				Rb_FanMode_Set_Off.Checked = true;
			}
			else
			{
				Rb_FanMode_Set_Off.Checked = false;
			}
			if ((int64 & 4) > 0)
			{
				Rb_FanMode_Set_Man1.Checked = true;
			}
			else
			{
				Rb_FanMode_Set_Man1.Checked = false;
			}
			if ((int64 & 8) > 0)
			{
				Rb_FanMode_Set_Man2.Checked = true;
			}
			else
			{
				Rb_FanMode_Set_Man2.Checked = false;
			}
			if ((int64 & 0x10) > 0)
			{
				Rb_FanMode_Set_Man3.Checked = true;
			}
			else
			{
				Rb_FanMode_Set_Man3.Checked = false;
			}
		}

		/// <summary>
		/// Reads two values at 9 + FA_MB_OFFSET. In the first, bits 0, 1, 2 and 5 are the
		/// manual-override flags and the high byte is the fan stage.
		/// </summary>
		private void outputs()
		{
			CreateAndRegisterVariables100(9 + FA_MB_OFFSET, 2);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			long int64 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			if ((int64 & 1) > 0)
			{
				Chb_Outputs_ManualOverFan.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverFan.Checked = false;
			}
			if ((int64 & 2) > 0)
			{
				Chb_Outputs_ManualOverHeat.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverHeat.Checked = false;
			}
			if ((int64 & 4) > 0)
			{
				Chb_Outputs_ManualOverCool.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverCool.Checked = false;
			}
			if ((int64 & 0x20) > 0)
			{
				ChbOutputsManualSWCO.Checked = true;
			}
			else
			{
				ChbOutputsManualSWCO.Checked = false;
			}
			// High-byte values 0 to 3 (0, 256, 512, 768 after masking) select Off or Stage 1 to 3.
			// Any other value leaves the combo text unchanged.
			if ((int64 & 0xFF00) == 0)
			{
				Cb_Outputs_ManualOverFan_Stage.Text = "Off";
			}
			if ((int64 & 0xFF00) == 256)
			{
				Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
			}
			if ((int64 & 0xFF00) == 512)
			{
				Cb_Outputs_ManualOverFan_Stage.Text = "Stage 2";
			}
			if ((int64 & 0xFF00) == 768)
			{
				Cb_Outputs_ManualOverFan_Stage.Text = "Stage 3";
			}
			// The second value packs the manual heat value in its low byte and the cool value in
			// its high byte. For example 0x3214 shows heat 20 and cool 50.
			int64 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.DefaultValue, out attributes, ValueTransformation.TransformedValue);
			Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(int64 & 0xFF);
			Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((int64 & 0xFF00) >> 8);
		}
	}
}
