/*
 * Turns user edits on the controller-settings controls into calls to SetMaskValue, each passing a
 * mask, a value lying inside that mask, and a numeric index, so only the selected bits at that
 * index are targeted. Check boxes and radio buttons set or clear single bits, or replace a whole
 * byte or word with a code, and the combo boxes pick a serial parity or stop-bit code. The
 * check-box, radio and combo handlers write only while allowwrite is true; the text-box handlers
 * do not consult it. Text boxes share the lastvalue field: Enter saves the current text, then
 * KeyDown on Return and Leave parse, range-check and scale the number before writing it inside
 * Monitor.Enter/Exit on the form. Any rejected or unparsable input shows a message box and
 * restores the saved text.
 */
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using System;
using System.IO.Ports;
using System.Net.Mime;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class Form_id_F021_fw_0113 : Form
	{
		/// <summary>
		/// Index 44 holds one enable bit per edit mode: 2 day, 4 night, 8 depress, 16 cooling day,
		/// 32 cooling night, 64 cooling depress, 128 time, 256 presence, 512 fan, 1024 time
		/// program. Each handler here passes its bit as the mask, and either the same bit (checked)
		/// or 0 (unchecked) as the value, so bit 1 and the other bits are outside the mask. While
		/// allowwrite is false, changing Checked only changes the control.
		/// </summary>
		private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_DayTemp.Checked)
				{
					// For example, checking gives mask 2 with value 2, and unchecking gives mask 2
					// with value 0.
					SetMaskValue(2L, 2L, 44);
				}
				else
				{
					SetMaskValue(2L, 0L, 44);
				}
			}
		}

		private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_NightTemp.Checked)
				{
					SetMaskValue(4L, 4L, 44);
				}
				else
				{
					SetMaskValue(4L, 0L, 44);
				}
			}
		}

		private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_DepressTemp.Checked)
				{
					SetMaskValue(8L, 8L, 44);
				}
				else
				{
					SetMaskValue(8L, 0L, 44);
				}
			}
		}

		private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDayTemp.Checked)
				{
					SetMaskValue(16L, 16L, 44);
				}
				else
				{
					SetMaskValue(16L, 0L, 44);
				}
			}
		}

		private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingNightTemp.Checked)
				{
					SetMaskValue(32L, 32L, 44);
				}
				else
				{
					SetMaskValue(32L, 0L, 44);
				}
			}
		}

		private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_CoolingDepressTemp.Checked)
				{
					SetMaskValue(64L, 64L, 44);
				}
				else
				{
					SetMaskValue(64L, 0L, 44);
				}
			}
		}

		private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_Time.Checked)
				{
					SetMaskValue(128L, 128L, 44);
				}
				else
				{
					SetMaskValue(128L, 0L, 44);
				}
			}
		}

		/// <summary>
		/// Time program uses bit 1024 and presence mode uses 256, so the bit order does not follow
		/// the order of these handlers.
		/// </summary>
		private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_TimeProgram.Checked)
				{
					SetMaskValue(1024L, 1024L, 44);
				}
				else
				{
					SetMaskValue(1024L, 0L, 44);
				}
			}
		}

		private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_PresenceMode.Checked)
				{
					SetMaskValue(256L, 256L, 44);
				}
				else
				{
					SetMaskValue(256L, 0L, 44);
				}
			}
		}

		private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_EditModes_FanMode.Checked)
				{
					SetMaskValue(512L, 512L, 44);
				}
				else
				{
					SetMaskValue(512L, 0L, 44);
				}
			}
		}

		/// <summary>
		/// Index 46 holds the set of allowed fan modes, one bit each: 1 auto, 2 off, 4 manual 1, 8
		/// manual 2, 16 manual 3. Several can be set at once, unlike the single current fan mode
		/// written to index 23 below.
		/// </summary>
		private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Auto.Checked)
				{
					SetMaskValue(1L, 1L, 46);
				}
				else
				{
					SetMaskValue(1L, 0L, 46);
				}
			}
		}

		private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Off.Checked)
				{
					SetMaskValue(2L, 2L, 46);
				}
				else
				{
					SetMaskValue(2L, 0L, 46);
				}
			}
		}

		private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man1.Checked)
				{
					SetMaskValue(4L, 4L, 46);
				}
				else
				{
					SetMaskValue(4L, 0L, 46);
				}
			}
		}

		private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man2.Checked)
				{
					SetMaskValue(8L, 8L, 46);
				}
				else
				{
					SetMaskValue(8L, 0L, 46);
				}
			}
		}

		private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_FanMode_Allowed_Man3.Checked)
				{
					SetMaskValue(16L, 16L, 46);
				}
				else
				{
					SetMaskValue(16L, 0L, 46);
				}
			}
		}

		/// <summary>
		/// The fan-mode radios replace the whole 16-bit word at index 23 (mask 65535). Bit 32768 is
		/// set in every case, plus the one bit that matches the allowed-mode bit at index 46; for
		/// example, Man2 gives 32768 + 8 = 32776.
		/// </summary>
		private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
		{
			// Switching radios raises CheckedChanged on both the old and the new button. The old
			// button's event arrives with Checked false and is ignored, so one write happens per
			// change.
			if (allowwrite && Rb_FanMode_Set_Auto.Checked)
			{
				SetMaskValue(65535L, 32769L, 23);
			}
		}

		private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Off.Checked)
			{
				SetMaskValue(65535L, 32770L, 23);
			}
		}

		private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Man1.Checked)
			{
				SetMaskValue(65535L, 32772L, 23);
			}
		}

		private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Man2.Checked)
			{
				SetMaskValue(65535L, 32776L, 23);
			}
		}

		private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_FanMode_Set_Man3.Checked)
			{
				SetMaskValue(65535L, 32784L, 23);
			}
		}

		/// <summary>
		/// Parity uses the low two bits of index 4 (mask 3): None 0, Even 1, Odd 2. Text matching
		/// none of these strings writes nothing, and the separate ifs can match at most one.
		/// </summary>
		private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_SerialPortSettings_Parity.Text == "None")
				{
					SetMaskValue(3L, 0L, 4);
				}
				if (Cb_SerialPortSettings_Parity.Text == "Even")
				{
					SetMaskValue(3L, 1L, 4);
				}
				if (Cb_SerialPortSettings_Parity.Text == "Odd")
				{
					SetMaskValue(3L, 2L, 4);
				}
			}
		}

		/// <summary>
		/// Stop bits share index 4 with parity but use bit 4 alone, so the two masks do not
		/// overlap: One clears it, Two sets it, and any other text writes nothing.
		/// </summary>
		private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Cb_SerialPortSettings_StopBits.Text == "One")
				{
					SetMaskValue(4L, 0L, 4);
				}
				if (Cb_SerialPortSettings_StopBits.Text == "Two")
				{
					SetMaskValue(4L, 4L, 4);
				}
			}
		}

		/// <summary>
		/// Presence mode is inverted compared with the other flags: Hotel clears bit 1 of index 25
		/// and any other choice sets it. The matching group box is enabled and the other disabled,
		/// but only while allowwrite is true, so changes made with the flag off leave the group
		/// boxes as they were.
		/// </summary>
		private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
				{
					SetMaskValue(1L, 0L, 25);
					groupBox9.Enabled = true;
					groupBox10.Enabled = false;
				}
				else
				{
					SetMaskValue(1L, 1L, 25);
					groupBox10.Enabled = true;
					groupBox9.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Index 25 packs more yes/no options as single bits: 2 absolute temperature correction, 4
		/// stop fan when heating, 8 stop fan when cooling, 64 valve exercise, 128 normally-open
		/// valve polarity. Each is set when its radio is checked and cleared otherwise.
		/// </summary>
		private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_TempCorr_Absolute.Checked)
				{
					SetMaskValue(2L, 2L, 25);
				}
				else
				{
					SetMaskValue(2L, 0L, 25);
				}
			}
		}

		private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
				{
					SetMaskValue(4L, 4L, 25);
				}
				else
				{
					SetMaskValue(4L, 0L, 25);
				}
			}
		}

		private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
				{
					SetMaskValue(8L, 8L, 25);
				}
				else
				{
					SetMaskValue(8L, 0L, 25);
				}
			}
		}

		private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValveExercise_On.Checked)
				{
					SetMaskValue(64L, 64L, 25);
				}
				else
				{
					SetMaskValue(64L, 0L, 25);
				}
			}
		}

		private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
				{
					SetMaskValue(128L, 128L, 25);
				}
				else
				{
					SetMaskValue(128L, 0L, 25);
				}
			}
		}

		/// <summary>
		/// Index 28 collects further flags: 1 auto-reset fan, 2 slave, 4 DI2 alarm function, 8
		/// reset temperature correction.
		/// </summary>
		private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_AutoResetFan_Enable.Checked)
				{
					SetMaskValue(1L, 1L, 28);
				}
				else
				{
					SetMaskValue(1L, 0L, 28);
				}
			}
		}

		private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
		{
			// The early return has the same effect as the nested allowwrite checks in the other
			// handlers.
			if (!allowwrite) return;
			if (Rb_ControllerSettings_Slave_Enable.Checked)
			{
				// Mask 65282 is 65280 + 2, covering the whole high byte plus bit 2. Enabling slave
				// mode therefore sets bit 2 and writes 0 into bits 8–15 in one call, while the
				// number-of-slaves box is set to "0" and locked.
				SetMaskValue(65282L, 2L, 28);
				Tb_ControllerSettings_NumberOfSlave.Text = "0";
				Tb_ControllerSettings_NumberOfSlave.Enabled = false;
			}
			else
			{
				// Disabling slave mode masks only bit 2, so the high byte is outside this write,
				// and the box is unlocked for editing.
				SetMaskValue(2L, 0L, 28);
				Tb_ControllerSettings_NumberOfSlave.Enabled = true;
			}
		}

		/// <summary>
		/// Index 40 display flags: 1 temperature, 2 outside temperature, 4 time; any combination
		/// can be selected.
		/// </summary>
		private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Temp.Checked)
				{
					SetMaskValue(1L, 1L, 40);
				}
				else
				{
					SetMaskValue(1L, 0L, 40);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_OutTemp.Checked)
				{
					SetMaskValue(2L, 2L, 40);
				}
				else
				{
					SetMaskValue(2L, 0L, 40);
				}
			}
		}

		private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Chb_ControllerSettings_ShowMode_Time.Checked)
				{
					SetMaskValue(4L, 4L, 40);
				}
				else
				{
					SetMaskValue(4L, 0L, 40);
				}
			}
		}

		private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
				{
					SetMaskValue(4L, 4L, 28);
				}
				else
				{
					SetMaskValue(4L, 0L, 28);
				}
			}
		}

		private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite)
			{
				if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
				{
					SetMaskValue(8L, 8L, 28);
				}
				else
				{
					SetMaskValue(8L, 0L, 28);
				}
			}
		}

		/// <summary>
		/// Quick edit mode replaces the low byte of index 42 (mask 255) with a code rather than a
		/// bit: None 0, Presence 1, Fan 2. As with the fan radios, only the newly checked button
		/// writes.
		/// </summary>
		private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_QuickEditMode_None.Checked)
			{
				SetMaskValue(255L, 0L, 42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_QuickEditMode_Presence.Checked)
			{
				SetMaskValue(255L, 1L, 42);
			}
		}

		private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
		{
			if (allowwrite && Rb_ControllerSettings_QuickEditMode_Fan.Checked)
			{
				SetMaskValue(255L, 2L, 42);
			}
		}

		/// <summary>
		/// lastvalue is one field shared by every text box in this class. Each Enter overwrites it,
		/// so it holds the text of whichever box was last entered, and that text is the fallback
		/// when the box's input is rejected.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_ShowTime.Text;
		}

		/// <summary>
		/// Only Return is acted on; other keys pass through unchecked. Leave runs the same
		/// validation, so confirming with Return and then moving focus writes the same value twice.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
					{
						// The write and the update of lastvalue happen while holding the lock on
						// the form instance.
						Monitor.Enter(this);
						// Scaling by ten stores tenths as an integer. Convert.ToInt64 rounds to
						// the nearest whole number, which absorbs binary error such as 0.7 × 10 =
						// 7.000000000000001 → 7. Halfway cases round to even, so 0.25 becomes 2.5
						// and then 2.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0));
						// Mask 255 limits this write to the low byte of index 41.
						SetMaskValue(255L, value, 41);
						lastvalue = Tb_ControllerSettings_ShowTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25.5)";
						string caption = "Show time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						// Putting lastvalue back removes the rejected text from the box.
						Tb_ControllerSettings_ShowTime.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// Reached when parsing or conversion throws; the user sees the same message as for
				// an out-of-range number, and the text reverts.
				string message = "Only number (0 -> 25.5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leave repeats the Return-key path without the key check, so tabbing or clicking away
		/// commits or rejects the box's text.
		/// </summary>
		private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10.0));
					SetMaskValue(255L, value, 41);
					lastvalue = Tb_ControllerSettings_ShowTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25.5)";
					string caption = "Show time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_ShowTime.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 25.5)";
				string caption = "Show time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_ShowTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Long push time uses the same tenths scaling as show time but writes the low byte of
		/// index 43. Super long push time shares index 43 in its high byte.
		/// </summary>
		private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_LongPushTime.Text;
		}

		private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
					{
						Monitor.Enter(this);
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0));
						// Mask 255 keeps this write to bits 0–7 of index 43, away from the super
						// long push time in bits 8–15.
						SetMaskValue(255L, value, 43);
						lastvalue = Tb_ControllerSettings_LongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_LongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10.0));
					SetMaskValue(255L, value, 43);
					lastvalue = Tb_ControllerSettings_LongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25,5)";
					string caption = "Long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_LongPushTime.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_LongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
		}

		private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// The scaled tenths are shifted into the high byte: 1.5 → 15 → 15 << 8 =
						// 3840, written with mask 65280 so the low byte is outside the mask. 25.5
						// gives 255 << 8 = 65280, the largest value that fits.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
						SetMaskValue(65280L, value, 43);
						lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 25,5)";
						string caption = "Super long push time";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
				{
					Monitor.Enter(this);
					// Uses the same high-byte packing as the Return path, e.g. 0.4 → 4 → 1024.
					ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
					SetMaskValue(65280L, value, 43);
					lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 25,5)";
					string caption = "Super long push time";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 25,5)";
				string caption = "Super long push time";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// P band is stored as tenths across all 16 bits of index 26. Its upper limit, 6553.5 × 10
		/// = 65535, is the largest unsigned 16-bit value.
		/// </summary>
		private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_PBand.Text;
		}

		private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Kept as a long rather than cast to ushort; the range check above bounds
						// it to 0–65535. For example, 12.3 → 123.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0);
						SetMaskValue(65535L, value, 26);
						lastvalue = Tb_ControllerSettings_PBand.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 6553,5)";
						string caption = "P band";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_PBand.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 65535)";
				string caption = "P band";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10.0);
					SetMaskValue(65535L, value, 26);
					lastvalue = Tb_ControllerSettings_PBand.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 6553,5)";
					string caption = "P band";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_PBand.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 65535)";
				string caption = "P band";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_PBand.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_Iconst.Text;
		}

		private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Fractional input is rounded by Convert.ToInt64, e.g. 100.6 → 101, and
						// 0.5 → 0 by round-to-even.
						long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
						SetMaskValue(65535L, value, 27);
						lastvalue = Tb_ControllerSettings_Iconst.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 65535)";
						string caption = "I const";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_Iconst.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 65535)";
				string caption = "I const";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535.0 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)
				{
					Monitor.Enter(this);
					long value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
					SetMaskValue(65535L, value, 27);
					lastvalue = Tb_ControllerSettings_Iconst.Text;
					Monitor.Exit(this);
				}
				else
				{
					string text = "Only number (0 -> 65535)";
					string caption = "I const";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
					Tb_ControllerSettings_Iconst.Text = lastvalue;
				}
			}
			catch (Exception ex)
			{
				string message = "Only number (0 -> 65535)";
				string caption = "I const";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_Iconst.Text = lastvalue;
			}
		}

		/// <summary>
		/// Time scheduling step takes a count from 0 to 255 and writes it to the high byte of index
		/// 38 (mask 65280). For example, 10 → 10 &lt;&lt; 8 = 2560.
		/// </summary>
		private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
		{
			lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
		}

		private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0)
					{
						Monitor.Enter(this);
						// Rounding happens before the shift, so a fraction such as 2.5 becomes 2
						// and lands as 512 in bits 8–15.
						ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
						SetMaskValue(65280L, value, 38);
						lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
						Monitor.Exit(this);
					}
					else
					{
						string text = "Only number (0 -> 255)";
						string caption = "Time sched. step";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
						Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
					}
				}
			}
			catch (Exception ex)
			{
				// The catch follows the same revert path as the out-of-range branch, restoring the
				// text saved on Enter.
				string message = "Only number (0 -> 255)";
				string caption = "Time sched. step";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult dialogResult = MessageBox.Show(message, caption, buttons);
				Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
			}
		}
	}
}
